/*
 * Parses a text reply into the properties of an SC1504 object. It first strips one framing
 * character and a four-character trailer, then splits the rest into tokens and copies tokens 4
 * through 64 into the transmitter's fields, one field at a time. Most numeric tokens are read as
 * hexadecimal, a block near the end is read as decimal, and seven tokens go through
 * MyStringToSingel. The outcome is reported through the bool result and the transmitter's
 * _ErrorInformation. Fields are assigned in order and nothing is rolled back, so a false result
 * can leave the earlier properties already updated.
 */
using System;

namespace MineTra._330
{
    public partial class SC1504
    {
        /// <summary>
        /// Returns true only when every field from offset 0 to offset 60 parsed. It returns false
        /// on the first token that is missing or fails conversion, and that field's try block
        /// writes a message into MyTransmitter._ErrorInformation naming the field. If the framing
        /// step fails, the method returns false without touching _ErrorInformation.
        /// </summary>
        public static bool UpDateFromReadUserCommand_41_330_Hart(string InParameter, SC1504 MyTransmitter)
        {
            string InParameterIn = InParameter;
            // Base offset of the first field within the token array. Tokens 0 to 3 are skipped,
            // and every field below is read at RecStartIndex plus a fixed offset, so field offset
            // k lives at token 4 + k.
            UInt32 NewstartIndexOut = 4;
            try
            {

                // The length is taken before anything is removed, so Count - 4 marks the start of
                // the last four characters. For example, with a 20-character reply, Remove(16, 4)
                // keeps characters 0 to 15.
                int Count = InParameterIn.Length;
                // IndexOf returns -1 when the STX character is absent. Remove(-1, 1) then throws,
                // which lands in the catch and returns false.
                int Index = InParameterIn.IndexOf(Convert.ToChar(Checksum.STX));
                // Throws when the reply has fewer than four characters, because Count - 4 would be
                // negative.
                InParameterIn = InParameterIn.Remove(Count - 4, 4);             //Bytecount and CRC Removed     
                // Index was found in the untrimmed string, which still works because trimming only
                // drops characters after it. If the STX character sat inside the removed trailer,
                // Index is now past the end, Remove throws, and the method returns false.
                InParameterIn = InParameterIn.Remove(Index, 1);
            }
            catch (Exception)
            {
                // Also reached for a null reply, since reading Length on null throws.
                // _ErrorInformation keeps whatever value it had before the call.
                return false;
            }
            // The separator characters come from Checksum.NewcharSeparators. Empty tokens are
            // kept, so adjacent separators still count as positions and do not shift later
            // offsets.
            string[] OutParameterOut = InParameterIn.Split(Checksum.NewcharSeparators);

            UInt32 RecStartIndex = NewstartIndexOut;
            try
            {
                int Number = System.Linq.Enumerable.Count(OutParameterOut);
                OutParameterOut.GetLength(0);
                int n = System.Linq.Enumerable.Count(OutParameterOut);
                // This threshold only rejects very short replies. A reply with 10 to 64 tokens
                // passes here and then stops at its first missing offset, reporting that field's
                // error. For example, with 30 tokens the last readable token is 29 (offset 25), so
                // offset 26 raises IndexOutOfRangeException and the method returns "Error /
                // RTD_2wireLoopResistance" after SpikeFilterValue and all earlier fields were
                // already assigned.
                if (n < 10)
                {
                    MyTransmitter._ErrorInformation = "Please update this transmitters firmware";
                    return false;
                }
            }
            catch (Exception)
            {
            }


            // Each field has its own try block, so a failure is reported under that field's name.
            // Assignments made before the failure stay in place.
            try
            {
                try
                {
                    // The token is read as up to eight hex digits into a signed Int32, then cast
                    // to UInt32. In the default unchecked context this keeps the full 32-bit
                    // pattern: "FFFFFFFF" becomes -1 and then 4294967295.
                    MyTransmitter.ConfigurationCounter = (UInt32)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex)], 16);

                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigurationCounter";
                    return false;
                }
                try
                {
                    // Text fields are copied verbatim. The only way they fail is a missing token.
                    MyTransmitter.Tag = OutParameterOut[Convert.ToInt32(RecStartIndex + 1)];
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Tag";
                    return false;
                }

                try
                {
                    MyTransmitter.Message = OutParameterOut[Convert.ToInt32(RecStartIndex + 2)];
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / message";
                    return false;
                }

                try
                {
                    MyTransmitter.Descriptor = OutParameterOut[Convert.ToInt32(RecStartIndex + 3)];
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / descriptor";
                    return false;
                }
                try
                {
                    MyTransmitter.ConfigUserSign = OutParameterOut[Convert.ToInt32(RecStartIndex + 4)];
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigUserSign";
                    return false;
                }
                try
                {
                    MyTransmitter.ConfigDate = OutParameterOut[Convert.ToInt32(RecStartIndex + 5)];
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigDate";
                    return false;
                }

                try
                {
                    // Convert.ToByte with base 16 accepts "0" through "FF", giving 0 to 255. A
                    // token such as "100" overflows a byte, and the catch reports the field.
                    MyTransmitter.Unit = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 6)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Unit";
                    return false;
                }
                try
                {
                    MyTransmitter.SensorType = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 7)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorType";
                    return false;
                }

                try
                {
                    // Read as a signed 32-bit two's-complement value, so negative spans arrive as
                    // eight hex digits. For example, "FFFFFF9C" gives -100.
                    MyTransmitter.SpanHi = (int)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 8)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpanHi";
                    return false;
                }
                try
                {
                    MyTransmitter.SpanLo = (int)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 9)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpanLo";
                    return false;
                }

                try
                {
                    // The token is parsed as a signed 16-bit value and cast to UInt16: "FFFF"
                    // gives -1, then 65535. More than four significant hex digits overflow and
                    // fail.
                    MyTransmitter.CLSpanHi = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 10)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CLSpanHi";
                    return false;
                }
                try
                {
                    // This path differs from CLSpanHi. The token is parsed as UInt32 and then
                    // narrowed, which in the default unchecked context keeps only the low 16 bits.
                    // For example, "12345" gives 0x12345, then 0x2345 = 9029.
                    MyTransmitter.CLSpanLo = (UInt16)Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 11)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CLSpanLo";
                    return false;
                }
                try
                {
                    // Switch fields are single hex bytes.
                    MyTransmitter.SensorCorrectionSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 12)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionSwitch";
                    return false;
                }

                try
                {
                    // The high correction pair at offsets 13 and 14 is signed 32-bit hex. The low
                    // pair is read separately at offsets 30 and 31.
                    MyTransmitter.SensorCorrectionHiReferenceValue = (int)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 13)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiReferenceValue";
                    return false;
                }
                try
                {
                    MyTransmitter.SensorCorrectionHiMeasuredValue = (int)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 14)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiMeasuredValue";
                    return false;
                }

                try
                {
                    // Offsets 15 to 22 form four switch/value pairs (SC, break, transmitter error,
                    // low isolation). Each switch is a hex byte and each value is a signed 16-bit
                    // hex reinterpreted as UInt16.
                    MyTransmitter.SensorSCSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 15)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorSCSwitch";
                    return false;
                }
                try
                {
                    // Same Int16-to-UInt16 route as CLSpanHi, so "8000" gives -32768, then 32768.
                    MyTransmitter.SensorSCValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 16)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorSCValue";
                    return false;
                }

                try
                {

                    MyTransmitter.SensorBreakSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 17)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorBreakSwitch";
                    return false;
                }
                try
                {

                    MyTransmitter.SensorBreakValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 18)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorBreakValue";
                    return false;
                }

                try
                {
                    MyTransmitter.TransmitterErrorSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 19)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / TransmitterErrorSwitch";
                    return false;
                }
                try
                {
                    MyTransmitter.TransmitterErrorValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 20)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / TransmitterErrorValue";
                    return false;
                }
                try
                {
                    MyTransmitter.SensorLowIsolationSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 21)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorLowIsolationSwitch";
                    return false;
                }

                try
                {
                    MyTransmitter.SensorLowIsolationValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 22)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorLowIsolationValue";
                    return false;
                }
                try
                {
                    // Offset 23 is a single hex byte. Offsets 24 and 25 form another switch/value
                    // pair with the same conversions as above.
                    MyTransmitter.MainFilter = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 23)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / MainFilter";
                    return false;
                }

                try
                {

                    MyTransmitter.SpikeFilterSwitch = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 24)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SpikeFilterSwitch";
                    return false;
                }
                try
                {

                    MyTransmitter.SpikeFilterValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 25)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SpikeFilterValue";
                    return false;
                }
                try
                {

                    // Parsed directly as unsigned 32-bit hex rather than through Int32. "FFFFFFFF"
                    // therefore yields 4294967295 without a sign step.
                    MyTransmitter._RTD_2wireLoopResistance = Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 26)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / RTD_2wireLoopResistance";
                    return false;
                }

                try
                {
                    // Offsets 27 to 29 are a hex byte, a 32-bit hex value cast to UInt32, and a
                    // 16-bit hex value cast to UInt16, in that order.
                    MyTransmitter.CJCSelectType = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 27)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CJCSelectType";
                    return false;
                }
                try
                {
                    MyTransmitter.CJCFixedValue = (UInt32)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 28)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CJCFixedValue";
                    return false;
                }
                try
                {
                    MyTransmitter.CJCOffsetValue = (UInt16)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 29)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CJCOffsetValue";
                    return false;
                }

                try
                {
                    // The low correction pair uses the same signed 32-bit hex reading as the high
                    // pair at offsets 13 and 14.
                    MyTransmitter.SensorCorrectionLoReferenceValue = (int)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 30)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionLLoReferenceValue";
                    return false;
                }
                try
                {
                    MyTransmitter.SensorCorrectionLoMeasuredValue = Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 31)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionLoMeasuredValue";
                    return false;
                }

                try
                {
                    // Signed Int32 hex cast to UInt32, with the same bit-preserving behaviour as
                    // ConfigurationCounter.
                    MyTransmitter.PtXResistanceZeroDegreeCelsius = (UInt32)Convert.ToInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 32)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / PtXResistanceZeroDegreeCelsius";
                    return false;
                }
                try
                {
                    // Offset 33 is a hex byte. Offsets 34 to 40 hold seven coefficient tokens,
                    // each converted by MyStringToSingel.
                    MyTransmitter.CVD_type = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 33)], 16);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_type";
                    return false;
                }
                try
                {
                    string A = OutParameterOut[Convert.ToInt32(RecStartIndex + 34)];
                    // Any exception thrown inside MyStringToSingel is caught here and reported as
                    // a CVD_A error, the same as a missing token.
                    MyTransmitter.CVD_A = MyStringToSingel(A);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_A";
                    return false;
                }
                try
                {
                    string B = OutParameterOut[Convert.ToInt32(RecStartIndex + 35)];
                    MyTransmitter.CVD_B = MyStringToSingel(B);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_B";
                    return false;
                }

                try
                {
                    string C = OutParameterOut[Convert.ToInt32(RecStartIndex + 36)];
                    MyTransmitter.CVD_C = MyStringToSingel(C);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_C";
                    return false;
                }

                try
                {
                    string R0 = OutParameterOut[Convert.ToInt32(RecStartIndex + 37)];
                    MyTransmitter.CVD_R0 = MyStringToSingel(R0);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_R0";
                    return false;
                }

                try
                {
                    string alpha = OutParameterOut[Convert.ToInt32(RecStartIndex + 38)];
                    // Offsets 38 to 40 continue the coefficient block with the same conversion and
                    // error handling as CVD_A.
                    MyTransmitter.CVD_alpha = MyStringToSingel(alpha);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_alpha";
                    return false;
                }

                try
                {
                    string Beta = OutParameterOut[Convert.ToInt32(RecStartIndex + 39)];
                    MyTransmitter.CVD_beta = MyStringToSingel(Beta);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_beta";
                    return false;
                }

                try
                {
                    string delta = OutParameterOut[Convert.ToInt32(RecStartIndex + 40)];
                    MyTransmitter.CVD_delta = MyStringToSingel(delta);
                }
                catch (Exception)
                {

                    MyTransmitter._ErrorInformation = "Error / CVD_delta";
                    return false;
                }
                try
                {
                    // From offset 41 the numeric tokens carry no base argument, so they are parsed
                    // as decimal text. For example, "10" gives 10 here, whereas the hex fields
                    // above would read it as 16.
                    MyTransmitter.EngineeringUnit = (byte)Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 41)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / EngineeringUnit";
                    return false;
                }

                try
                {
                    // Offsets 42 to 44 follow the same decimal byte parsing, accepting "0" to
                    // "255".
                    MyTransmitter.LedMode = (byte)Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 42)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Led mode";
                    return false;
                }

                try
                {
                    MyTransmitter.HighNoiceEnviroment = (byte)Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 43)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / High noice enviroment";
                    return false;
                }

                try
                {
                    MyTransmitter.CustomAlarmSwitch = (byte)Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 44)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error /Custom alarm switch";
                    return false;
                }
                try
                {
                    // Decimal Int16 parsing accepts -32768 to 32767 before the value is widened to
                    // int. A token outside that range fails as a custom alarm error.
                    MyTransmitter.CustomAlarmHigh = (int)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 45)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Custom alarm high";
                    return false;
                }

                try
                {
                    MyTransmitter.CustomAlarmLow = (int)Convert.ToInt16(OutParameterOut[Convert.ToInt32(RecStartIndex + 46)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Custom alarm low";
                    return false;
                }
                try
                {
                    // Offset 47 is not read by this method. The assembly number comes from offset
                    // 48 (token 52), parsed as a decimal unsigned 32-bit value.
                    MyTransmitter.HartFinalAssemblyNumber = (UInt32)Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex + 48)]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Custom alarm low";
                    return false;
                }

                try
                {
                    // Parsing returns to hexadecimal for the bus address, so "0F" gives 15.
                    MyTransmitter.HartBusAddress = Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 49)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Hart Address";
                    return false;
                }


                try
                {

                    // Offsets 50 to 56 are text fields copied verbatim, and they fail only when
                    // the token is missing.
                    MyTransmitter.LongTag = OutParameterOut[Convert.ToInt32(RecStartIndex + 50)];
                }
                catch (Exception exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Long Tag";


                    return false;
                }


                try
                {
                    MyTransmitter.ProductID = OutParameterOut[Convert.ToInt32(RecStartIndex + 51)];
                }
                catch (Exception exception)
                {

                    MyTransmitter._ErrorInformation = "Error / ProductID";


                    return false;
                }


                try
                {
                    MyTransmitter.HWVersion = OutParameterOut[Convert.ToInt32(RecStartIndex + 52)];
                }
                catch (Exception exception)
                {

                    MyTransmitter._ErrorInformation = "Error / HWVersion";


                    return false;
                }

                try
                {
                    MyTransmitter.SNBatch = OutParameterOut[Convert.ToInt32(RecStartIndex + 53)];
                }
                catch (Exception exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SNBatch";


                    return false;
                }
                try
                {
                    MyTransmitter.PONumber = OutParameterOut[Convert.ToInt32(RecStartIndex + 54)];
                }
                catch (Exception exception)
                {
                    MyTransmitter._ErrorInformation = "Error / VONumber";


                    return false;
                }
                try
                {
                    MyTransmitter.Firmware = OutParameterOut[Convert.ToInt32(RecStartIndex + 55)];
                }
                catch (Exception exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Firmware";


                    return false;
                }
                try
                {
                    MyTransmitter.APIVersion = OutParameterOut[Convert.ToInt32(RecStartIndex + 56)];
                }
                catch (Exception exception)
                {
                    MyTransmitter._ErrorInformation = "Error / APIVersion";


                    return false;
                }

                try
                {
                    // The offset is added after converting RecStartIndex, which gives the same
                    // token as the other fields: offset 57 is token 61. Offsets 57 to 59 are
                    // unsigned 32-bit hex.
                    MyTransmitter.RuntimeCounter = (UInt32)Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex) + 57], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / RuntimeCounter";
                    return false;
                }
                try
                {
                    MyTransmitter.AmbientTemperaturMax = (UInt32)Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex) + 58], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMax";
                    return false;
                }
                try
                {
                    MyTransmitter.AmbientTemperaturMin = (UInt32)Convert.ToUInt32(OutParameterOut[Convert.ToInt32(RecStartIndex) + 59], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMin";
                    return false;
                }

                try
                {
                    // The last field is at offset 60, which is token 64, so a successful parse
                    // needs at least 65 tokens after splitting.
                    MyTransmitter.MaxVoltageLoop = (byte)Convert.ToByte(OutParameterOut[Convert.ToInt32(RecStartIndex + 60)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / MaxVoltageLoop";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Used as a general fallback message when an exception escapes the per-field
                // blocks.
                MyTransmitter._ErrorInformation = "Error In UpDateFromCommand_41 ";
                return false;
            }
            // Reached only after every field above parsed, so "Ok" means all offsets 0 to 60
            // (except 47) were assigned from this reply.
            MyTransmitter._ErrorInformation = "Ok";
            return true;
        }
    }
}
