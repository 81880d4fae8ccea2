/*
 * Turns a device response string into property values on an SC1504 object. The one static method
 * strips the STX character and the last four characters from the string. It then splits the rest
 * on Checksum.NewcharSeparators and reads a fixed run of positions starting at index 4. Each
 * position is converted as hex, decimal or text and assigned to a property of the supplied
 * transmitter, in address order. The first field that fails to convert stops the parse, writes a
 * message naming that field to _ErrorInformation and returns false. A complete pass sets "Ok" and
 * returns true.
 */
namespace MineTra._330
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class SC1504
    {
        /// <summary>
        /// Returns true only when every field from index 4 through index 64 converted and was
        /// assigned. The transmitter is changed in place, one property at a time. A false return
        /// can therefore leave the properties before the failing field already overwritten, while
        /// the rest keep their earlier values. The framing failure and the too-few-fields check
        /// return false without writing _ErrorInformation, so it then still holds whatever an
        /// earlier call left there.
        /// </summary>
        public static bool UpDateFromReadUserCommand_41_330(string InParameter, SC1504 MyTransmitter)
        {
            string SustainedPartMessage = InParameter;
            string[] NewSplitString;

            // Both removals share one catch, so any problem with the framing gives false before
            // anything is split or assigned.
            try
            {
                // 330 adds a STX to the Response String at it's beginning
                int i = SustainedPartMessage.Length;
                // IndexOf returns the first STX. If there is none, j is -1 and the Remove below
                // throws, which the catch turns into false. j is taken from the untrimmed string
                // and stays usable because only characters after it are cut first.
                int j = SustainedPartMessage.IndexOf(Convert.ToChar(Checksum.STX));

                // Cutting the tail first leaves everything before index i-4 in place, so j still
                // marks the STX. Example: a 30-character string with STX at 0 becomes 26
                // characters here and 25 after the next line. A string shorter than four
                // characters gives a negative start index and throws.
                SustainedPartMessage = SustainedPartMessage.Remove(i - 4, 4);
                // If the STX lay inside the last four characters, j is now at or past the end, so
                // this Remove throws and the method returns false.
                SustainedPartMessage = SustainedPartMessage.Remove(j, 1);
            }
            catch (Exception)
            {
                // A null InParameter also ends here, through the Length access. This path does not
                // touch the transmitter.
                return false;    
            }


            // Split keeps empty entries, so two adjacent separators produce an empty field. Any
            // numeric conversion rejects an empty field, but the text fields store it as it is.
            NewSplitString = SustainedPartMessage.Split(Checksum.NewcharSeparators);

            // Every field is read at StartAdress plus a fixed offset, so indices 0 to 3 are never
            // read. The highest offset, 60 for MaxVoltageLoop, lands on index 64.
            UInt32 StartAdress = 4;

            try
            {
                int iLen = NewSplitString.Count();

                // 65 elements is exactly enough to reach index 64. Because of this check, none of
                // the indexing below can go out of range. A shorter split returns false here
                // before any property is changed.
                if (NewSplitString.GetLength(0) < 65)
                {
                    return false;
                }

                if (NewSplitString.Count() < 10)
                {
                    MyTransmitter._ErrorInformation = "Please update this transmitters firmware";
                    return false;
                } 
            }
            catch (Exception)
            {
                                
            }

            try
            {


                // Each field has its own try so the catch can name the field in _ErrorInformation.
                // Every catch returns, so the fields after a failing one are not attempted.
                try
                {
                    // The hex parse into Int32 takes up to eight digits as two's complement, so
                    // "FFFFFFFF" gives -1. Under the default unchecked context, the cast to uint
                    // turns that back into 4294967295, so the whole unsigned range comes through.
                    // Nine or more digits overflow and give false.
                    MyTransmitter.ConfigurationCounter = Convert.ToUInt32((uint)Convert.ToInt32(NewSplitString[Convert.ToInt32(StartAdress)], 16));
                    
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigurationCounter";
                    return false;
                }

                try
                {
                    // Convert.ToString on a string returns it unchanged, so Tag and the text
                    // fields that follow keep the received characters exactly, empty ones
                    // included.
                    MyTransmitter.Tag = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 1))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Tag";
                    return false;
                }

                try
                {
                    MyTransmitter.Message = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 2))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / message";
                    return false;
                }

                try
                {
                    MyTransmitter.Descriptor = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 3))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / descriptor";
                    return false;
                }

                try
                {
                    MyTransmitter.ConfigUserSign = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 4))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigUserSign";
                    return false;
                }

                try
                {
                    MyTransmitter.ConfigDate = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 5))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ConfigDate";
                    return false;
                }

                try
                {
                    // One hex byte, "00" to "FF". A value such as "100" overflows and gives false
                    // with the Unit message.
                    MyTransmitter.Unit = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 6))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Unit";
                    return false;
                }

                try
                {
                    MyTransmitter.SensorType = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 7))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorType";
                    return false;
                }

                try
                {
                    // Signed 32-bit hex read as two's complement: "FFFFFF9C" gives -100, and "64"
                    // gives 100.
                    MyTransmitter.SpanHi = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 8))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpanHi";
                    return false;
                }

                try
                {
                    MyTransmitter.SpanLo = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 9))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpanLo";
                    return false;
                }

                try
                {
                    // Parsed as a signed 16-bit hex value, then stored as its unsigned bit
                    // pattern: "FFFF" gives -1 and then 65535, "8000" gives -32768 and then 32768.
                    // More than four hex digits throws. SensorSCValue, SensorBreakValue,
                    // TransmitterErrorValue, SensorLowIsolationValue, SpikeFilterValue and
                    // CJCOffsetValue use the same path.
                    MyTransmitter.CLSpanHi = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 10))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CLSpanHi";
                    return false;
                }

                try
                {
                    // Parsed as UInt32 first, so up to eight hex digits are accepted, and the cast
                    // keeps only the low 16 bits. Example: "12345" is 0x12345, and the cast leaves
                    // 0x2345, which is 9029. CLSpanHi instead throws on more than four digits.
                    MyTransmitter.CLSpanLo = Convert.ToUInt16((ushort)Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 11))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CLSpanLo";
                    return false;
                }


                
                try
                {
                    MyTransmitter.SensorCorrectionSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 12))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionSwitch";
                    return false;
                }

                try
                {
                    // The high reference and measured values are at offsets 13 and 14. Their low
                    // counterparts are read much later, at offsets 30 and 31. Both use signed
                    // 32-bit hex.
                    MyTransmitter.SensorCorrectionHiReferenceValue = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 13))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiReferenceValue";
                    return false;
                }
                try
                {
                    MyTransmitter.SensorCorrectionHiMeasuredValue = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 14))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiMeasuredValue";
                    return false;
                }
              
                try
                {
                    // Each switch byte is followed by its value at the next offset: 15/16 here,
                    // then 17/18, 19/20, 21/22, and 24/25 for the spike filter.
                    MyTransmitter.SensorSCSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 15))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorSCSwitch";
                    return false;
                }

                try
                {
                    // Same 16-bit pattern as CLSpanHi: "FFF6" is -10 as Int16 and is stored as
                    // 65526.
                    MyTransmitter.SensorSCValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 16))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorSCValue";
                    return false;
                }

               
                
                try
                {
                    MyTransmitter.SensorBreakSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 17))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorBreakSwitch";
                    return false;
                }

                try
                {
                    MyTransmitter.SensorBreakValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 18))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorBreakValue";
                    return false;
                }

                
                try
                {
                    MyTransmitter.TransmitterErrorSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 19))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / TransmitterErrorSwitch";
                    return false;
                }

                try
                {
                    MyTransmitter.TransmitterErrorValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 20))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / TransmitterErrorValue";
                    return false;
                }

               
                
                try
                {
                    MyTransmitter.SensorLowIsolationSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 21))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorLowIsolationSwitch";
                    return false;
                }

                try
                {
                    MyTransmitter.SensorLowIsolationValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 22))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorLowIsolationValue";
                    return false;
                }
                
                
                try
                {
                    // MainFilter is a single hex byte at offset 23 with no paired value field.
                    MyTransmitter.MainFilter = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 23))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / MainFilter";
                    return false;
                }

                try
                {
                    MyTransmitter.SpikeFilterSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 24))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpikeFilterSwitch";
                    return false;
                }

                try
                {
                    MyTransmitter.SpikeFilterValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 25))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SpikeFilterValue";
                    return false;
                }

                try
                {
                    // Parsed straight into an unsigned 32-bit value, with no signed step, so
                    // "FFFFFFFF" is stored as 4294967295. CJCFixedValue,
                    // PtXResistanceZeroDegreeCelsius and the runtime and ambient fields use the
                    // same conversion.
                    MyTransmitter._RTD_2wireLoopResistance = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 26))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / RTD_2wireLoopResistance";
                    return false;
                }

                try
                {
                    MyTransmitter.CJCSelectType = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 27))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CJCSelectType";
                    return false;
                }

                try
                {
                    MyTransmitter.CJCFixedValue = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 28))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CJCFixedValue";
                    return false;
                }

                try
                {
                    // Stored as the raw 16-bit pattern of a signed hex value, so a negative value
                    // arrives as a number above 32767.
                    MyTransmitter.CJCOffsetValue = Convert.ToUInt16((ushort)Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 29))], 16));
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CJCOffsetValue";
                    return false;
                }

                try
                {
                    // Offset 30 is index 34, the low-side partner of the reference value read at
                    // offset 13.
                    MyTransmitter.SensorCorrectionLoReferenceValue = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 30))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionLLoReferenceValue";
                    return false;
                }

                try
                {
                    MyTransmitter.SensorCorrectionLoMeasuredValue = Convert.ToInt32(NewSplitString[Convert.ToInt32((StartAdress + 31))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SensorCorrectionLoMeasuredValue";
                    return false;
                }

                try
                {
                    MyTransmitter.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 32))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / PtXResistanceZeroDegreeCelsius";
                    return false;
                }

                                 
                try
                {
                    // CVD_type is one hex byte and comes just before the seven coefficient fields
                    // at offsets 34 to 40.
                    MyTransmitter.CVD_type = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 33))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_type";
                    return false;
                }

                try
                {
                    // Unlike the other fields, the raw text is passed to MyStringToSingel instead
                    // of being converted inline. Any exception from that call or from the
                    // assignment gives false with the CVD_A message.
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 34))];
                    MyTransmitter.CVD_A = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_A";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 35))];
                    // Offset 35, index 39. Same handling as CVD_A, and the same follows for CVD_C,
                    // CVD_R0, CVD_alpha, CVD_beta and CVD_delta at the next offsets.
                    MyTransmitter.CVD_B = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_B";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 36))];
                    MyTransmitter.CVD_C = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_C";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 37))];
                    MyTransmitter.CVD_R0 = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_R0";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 38))];
                    MyTransmitter.CVD_alpha = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_alpha";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 39))];
                    MyTransmitter.CVD_beta = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_beta";
                    return false;
                }

                try
                {
                    string Help = NewSplitString[Convert.ToInt32((StartAdress + 40))];
                    MyTransmitter.CVD_delta = MyStringToSingel(Help);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / CVD_delta";
                    return false;
                }

                try
                {
                    // Without a base, Convert.ToByte parses decimal text using the current
                    // culture. "10" gives 10 here but would give 16 in the hex fields above, and
                    // "FF" throws. LedMode, HighNoiceEnviroment and CustomAlarmSwitch are read the
                    // same way.
                    MyTransmitter.EngineeringUnit = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 41))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / EngineeringUnit";
                    return false;
                }


                try
                {
                    MyTransmitter.LedMode = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 42))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Led mode";
                    return false;
                      
                }

                try
                {
                    MyTransmitter.HighNoiceEnviroment = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 43))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / High noice enviroment";
                    return false;
                    
                }

                try
                {
                    MyTransmitter.CustomAlarmSwitch = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 44))]);
                }
                catch (Exception)
                {
                     MyTransmitter._ErrorInformation = "Error /Custom alarm switch";
                    return false;
                       
                }

               

                try
                {
                    // Decimal signed 16-bit, so a leading minus is accepted: "-40" gives -40. The
                    // range is -32768 to 32767, and anything outside it gives false.
                    MyTransmitter.CustomAlarmHigh = Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 45))]);
                }
                catch (Exception)
                {
                     MyTransmitter._ErrorInformation = "Error / Custom alarm high";
                    return false;
                      
                }

                try
                {
                    MyTransmitter.CustomAlarmLow = Convert.ToInt16(NewSplitString[Convert.ToInt32((StartAdress + 46))]);
                }
                catch (Exception)
                {
                     MyTransmitter._ErrorInformation = "Error / Custom alarm low";
                    return false;
                       
                }

                try
                {
                    // Offsets 47 to 50, indices 51 to 54, are not read. ProductID resumes at
                    // offset 51, index 55, and the text fields continue up to APIVersion at offset
                    // 56.
                    MyTransmitter.ProductID = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 51))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / ProductID";
                    return false;

                }

                try
                {
                    MyTransmitter.HWVersion = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 52))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / HWVersion";
                    return false;
                }

                try
                {
                    MyTransmitter.SNBatch = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 53))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / SNBatch";
                    return false;
                }

                try
                {
                    MyTransmitter.PONumber = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 54))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / VONumber";
                    return false;
                }

                try
                {
                    MyTransmitter.Firmware = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 55))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Firmware";
                    return false;
                }

                try
                {
                    MyTransmitter.APIVersion = Convert.ToString(NewSplitString[Convert.ToInt32((StartAdress + 56))]);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / APIVersion";
                    return false;
                }

                try
                {
                    // RuntimeCounter and the two ambient values at offsets 58 and 59 are unsigned
                    // 32-bit hex, so negative readings only appear as large numbers.
                    MyTransmitter.RuntimeCounter = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 57))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / RuntimeCounter";
                    return false;
                }

                try
                {
                    MyTransmitter.AmbientTemperaturMax = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 58))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMax";
                    return false;
                }

                try
                {
                    MyTransmitter.AmbientTemperaturMin = Convert.ToUInt32(NewSplitString[Convert.ToInt32((StartAdress + 59))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMin";
                    return false;
                }

                try
                {
                    // This is the last field read, at offset 60 and index 64, which is why the
                    // length check needs 65 elements. It is one hex byte, so "100" or more gives
                    // false.
                    MyTransmitter.MaxVoltageLoop = Convert.ToByte(NewSplitString[Convert.ToInt32((StartAdress + 60))], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / MaxVoltageLoop";
                    return false;
                }

            }
            catch (Exception)
            {

                // Any exception that escapes the per-field blocks is reported with this general
                // message instead of a field name.
                MyTransmitter._ErrorInformation = "Error In UpDateFromCommand_41 ";
                return false;
            }

            // "Ok" is written only after every field has been assigned, so it marks a complete
            // update of the transmitter.
            MyTransmitter._ErrorInformation = "Ok";
            return true;
        }
    }

}
