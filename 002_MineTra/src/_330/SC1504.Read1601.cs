/*
 * Parses the text reply to user command 41 (a configuration read) into the properties of one
 * SC1504 transmitter object. The reply is first stripped of its STX marker and its last four
 * characters, then split into tokens. Tokens from index 4 onward are assigned in a fixed order:
 * most are parsed as hexadecimal, a few as decimal, some are kept as raw strings, and the CVD
 * coefficients go through MyStringToSingel. The only state touched is the MyTransmitter instance:
 * its properties are overwritten one by one, and _ErrorInformation records either the first field
 * that failed or "Ok".
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace MineTra._330
{
    public partial class SC1504
    {
        #region Methods

        /// <summary>
        /// User Command 41 (Read)
        /// Supported on Minetra Ver 3.2.0
        /// </summary>
        public static bool UpDateFromReadUserCommand_41_1601(string InParameter, SC1504 MyTransmitter)
       {
            // Works on a local copy, so the frame cleanup below reassigns TempStr and leaves the
            // caller's string reference alone.
            string TempStr = InParameter;
            try
            {
                // Captures the full frame length before anything is removed, so the trailing cut
                // is measured from the original end.
                int EndPos = TempStr.Length;
                // Finds the first STX character in the untouched frame; if there is none, IndexOf
                // returns -1 and the Remove call two lines down throws.
                int StartPos = TempStr.IndexOf(System.Convert.ToChar(Checksum.STX));
                // Drops the last four characters first; this does not shift StartPos as long as
                // STX lies before them. For a 30 character frame with STX at 0, the characters at
                // 26 through 29 go, and then index 0 goes, leaving 25 characters of payload. A
                // frame shorter than four characters throws here.
                TempStr = TempStr.Remove(EndPos - 4, 4);
                // Removes the single STX character. If STX was missing (StartPos -1), or sat
                // inside the four characters already cut, the Remove throws and the catch below
                // ends the parse.
                TempStr = TempStr.Remove(StartPos, 1);
            }
            catch (System.Exception e)
            {
                // Returns false without touching _ErrorInformation, so any earlier message stays
                // in place when the frame has no STX or is too short.
                return false;
            }

            // Empty entries between adjacent separators are kept as empty strings, so every field
            // keeps its position in the list. An empty token then fails the numeric parse for its
            // field but is accepted as-is by the string fields.
            string[] TempList = TempStr.Split(Checksum.NewcharSeparators);
            // Data tokens start at index 4, so field N below reads TempList[4 + N].
            // ConfigurationCounter is TempList[4], and the last token read is TempList[68], or
            // TempList[69] when the private label code is read.
            UInt32 i = 4; //This command use alwey return the same first 4 bites

            try
            {
                Int32 Count = TempList.Count();
                Int32 Length = TempList.GetLength(0);
                // Fewer than ten tokens is taken as a reply from older firmware and rejected with
                // an update hint. Lists with ten or more tokens pass this check, and any field
                // past the end of the list fails on its own through the index exception inside its
                // try block.
                if (TempList.Count() < 10)
                { 
                    MyTransmitter._ErrorInformation = ("Please update this transmitters firmware");
                    return false;
                }


            }
            catch (System.Exception e)
            {
            }


            try
            {
                // From here on, each field has its own try block and returns at the first failure.
                // Fields assigned before the failing one keep their new values, so a false result
                // can leave the transmitter partly updated, with _ErrorInformation naming the
                // field that stopped the parse.
                try
            {
                  // The token is parsed as signed 32-bit hexadecimal and then reinterpreted as
                  // unsigned. "80000000" gives the int -2147483648, which becomes 2147483648, and
                  // "FFFFFFFF" becomes 4294967295. More than eight hex digits, or a non-hex
                  // character, throws.
                  MyTransmitter.ConfigurationCounter = (System.Convert.ToUInt32((UInt32)Convert.ToInt32(TempList[Convert.ToInt32(i)], 16)));
               }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / ConfigurationCounter");
                    return false;
                }
                try
                {
                // String fields are copied as raw token text with no parsing, so the only way this
                // step can fail is an index past the end of the list.
                MyTransmitter.Tag = TempList[Convert.ToInt32(i + 1)];  
               }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Tag"); return false;
                }
                try
                {
                    MyTransmitter.Message = TempList[Convert.ToInt32(i + 2)];
               }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / message"); return false;
                }
                try
                {
                MyTransmitter.Descriptor = TempList[Convert.ToInt32(i + 3)];
               }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / descriptor"); return false;
                }
                try
                {
                    MyTransmitter.ConfigUserSign = TempList[Convert.ToInt32(i + 4)];
               }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / ConfigUserSign"); return false;
                }
                try
                {
                MyTransmitter.ConfigDate = TempList[Convert.ToInt32(i + 5)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / ConfigDate"); return false;
                }
                try
                {
                // Convert.ToByte with base 16 accepts one or two hex digits ("FF" gives 255).
                // "100" overflows and is reported as a Unit error.
                MyTransmitter.Unit = Convert.ToByte(TempList[Convert.ToInt32(i + 6)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Unit"); return false;
                }
                try
                {
                MyTransmitter.SensorType = Convert.ToByte(TempList[Convert.ToInt32(i + 7)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorType") ; return false;
                }
                try
                {
                // Signed 32-bit hex, so a negative span arrives in two's complement: "FFFFFFFF"
                // gives -1 and "0000000A" gives 10.
                MyTransmitter.SpanHi = System.Convert.ToInt32(TempList[Convert.ToInt32(i + 8)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SpanHi"); return false;
                }
                try
                {
                MyTransmitter.SpanLo =  System.Convert.ToInt32(TempList[Convert.ToInt32(i + 9)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SpanLo"); return false;
                }
                try
                {
                // Parsed as signed 16-bit hex and then reinterpreted as unsigned: "FFFF" gives -1,
                // which is stored as 65535. Any token longer than four hex digits overflows Int16
                // and fails this field.
                MyTransmitter.CLSpanHi = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 10)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CLSpanHi"); return false;
                }
                try
                {
                     // Unlike CLSpanHi, the token goes through a 32-bit unsigned parse before the
                     // 16-bit cast. Up to eight hex digits therefore get past the parse step here,
                     // while the Int16 route rejects anything over four.
                     MyTransmitter.CLSpanLo = (System.Convert.ToUInt16((UInt16)Convert.ToUInt32(TempList[Convert.ToInt32(i + 11)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CLSpanLo"); return false;
                }
                try
                {
                // The switch byte and its paired reference and measured values come from
                // consecutive tokens, so the order of these reads must match the order the device
                // sends them in.
                MyTransmitter.SensorCorrectionSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 12)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorCorrectionSwitch"); return false;
                }
                try
                {
                // Signed 32-bit hex, so "FFFFFFF6" gives -10. This field pairs with
                // SensorCorrectionHiMeasuredValue on the next token.
                MyTransmitter.SensorCorrectionHiReferenceValue = Convert.ToInt32(TempList[Convert.ToInt32(i + 13)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorCorrectionHiReferenceValue"); return false;
                }
                try
                {
                MyTransmitter.SensorCorrectionHiMeasuredValue = Convert.ToInt32(TempList[Convert.ToInt32(i + 14)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorCorrectionHiMeasuredValue"); return false;
                }
                try
                {
                MyTransmitter.SensorSCSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 15)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorSCSwitch"); return false;
                }
                try
                {
                // Uses the same Int16-then-UInt16 route as CLSpanHi: "8000" gives -32768, which is
                // stored as 32768.
                MyTransmitter.SensorSCValue = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 16)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorSCValue"); return false;
                }
                try
                {
                    MyTransmitter.SensorBreakSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 17)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorBreakSwitch"); return false;
                }
                try
                {
                    // Same 16-bit route as the other fault values. Every switch byte in this block
                    // is immediately followed by its value token.
                    MyTransmitter.SensorBreakValue = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 18)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorBreakValue"); return false;
                }
                try
                {
                    MyTransmitter.TransmitterErrorSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 19)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / TransmitterErrorSwitch"); return false; 
                }
                try
                {
                MyTransmitter.TransmitterErrorValue = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 20)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / TransmitterErrorValue"); return false;
                }
                try
                {
                MyTransmitter.SensorLowIsolationSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 21)],16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorLowIsolationSwitch"); return false;
                }
                try
                {
                MyTransmitter.SensorLowIsolationValue =(System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 22)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorLowIsolationValue"); return false;
                }
                try
                {
                MyTransmitter.MainFilter = Convert.ToByte(TempList[Convert.ToInt32(i + 23)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / MainFilter"); return false;
                }
                try
                {
                MyTransmitter.SpikeFilterSwitch = Convert.ToByte(TempList[Convert.ToInt32(i + 24)], 16); 
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SpikeFilterSwitch"); return false;
                }
                try
                {
                MyTransmitter.SpikeFilterValue = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 25)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SpikeFilterValue"); return false;
                }
                try
                {
                // Unsigned 32-bit hex. A leading minus sign is not accepted in base 16, so
                // negative text fails rather than wrapping.
                MyTransmitter._RTD_2wireLoopResistance = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 26)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / RTD_2wireLoopResistance"); return false;
                }
                try
                {
                MyTransmitter.CJCSelectType = Convert.ToByte(TempList[Convert.ToInt32(i + 27)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CJCSelectType"); return false;
                }
                try
                {
                // Unsigned 32-bit hex, parsed the same way as the loop resistance above:
                // "000003E8" gives 1000.
                MyTransmitter.CJCFixedValue = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 28)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CJCFixedValue"); return false;
                }
                try
                {
                MyTransmitter.CJCOffsetValue = (System.Convert.ToUInt16((UInt16)Convert.ToInt16(TempList[Convert.ToInt32(i + 29)], 16)));
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CJCOffsetValue"); return false;
                }
                try
                {
                // This is the low counterpart of the Hi correction pair, but it sits after the CJC
                // block in the token order, not next to the Hi pair.
                MyTransmitter.SensorCorrectionLoReferenceValue = Convert.ToInt32(TempList[Convert.ToInt32(i + 30)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorCorrectionLLoReferenceValue"); return false;
                }
                try
                {
                MyTransmitter.SensorCorrectionLoMeasuredValue = Convert.ToInt32(TempList[Convert.ToInt32(i + 31)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SensorCorrectionLoMeasuredValue"); return false;
                }
                try
                {
                // Unsigned 32-bit hex, with the same digit limits as the other UInt32 fields.
                MyTransmitter.PtXResistanceZeroDegreeCelsius = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 32)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / PtXResistanceZeroDegreeCelsius"); return false;
                }
                try
                {
                    MyTransmitter.CVD_type = Convert.ToByte(TempList[Convert.ToInt32(i + 33)],16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_type"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 34)]; 
                    // Whatever MyStringToSingel throws for a token it cannot convert is caught
                    // here and reported as a CVD_A error. The six coefficient fields that follow
                    // are handled the same way.
                    MyTransmitter.CVD_A = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_A"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 35)];
                    MyTransmitter.CVD_B = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_B"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 36)];
                    MyTransmitter.CVD_C = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_C"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 37)];
                    MyTransmitter.CVD_R0 = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_R0"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 38)];
                    MyTransmitter.CVD_alpha = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_alpha"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 39)];
                    MyTransmitter.CVD_beta = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_beta"); return false;
                }
                try
                {
                    string Temp = TempList[Convert.ToInt32(i + 40)];
                    MyTransmitter.CVD_delta = MyStringToSingel(Temp);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / CVD_delta"); return false;
                }
                try
                {
                    // No base is given, so this and the next five fields are parsed as decimal
                    // text in the current culture. "12" gives 12, and a hex token such as "0C"
                    // throws FormatException.
                    MyTransmitter.EngineeringUnit = System.Convert.ToByte(TempList[Convert.ToInt32(i+41)]);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / EngineeringUnit"); return false;

                }
                try
                {
                    // Decimal byte: "0" through "255" are accepted, and "256" overflows.
                    MyTransmitter.LedMode = System.Convert.ToByte(TempList[Convert.ToInt32(i+42)]);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation =("Error / Led mode"); return false;
                }
                try
                {
                    MyTransmitter.HighNoiceEnviroment = System.Convert.ToByte(TempList[Convert.ToInt32(i+43)]);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation =("Error / High noice enviroment"); return false; 

                }
                try
                {
                    MyTransmitter.CustomAlarmSwitch = System.Convert.ToByte(TempList[Convert.ToInt32(i+44)]);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error /Custom alarm switch"); return false;
                }
                try
                {
                    // Signed decimal 16-bit, so "-40" gives -40. The accepted range is -32768 to
                    // 32767.
                    MyTransmitter.CustomAlarmHigh = System.Convert.ToInt16(TempList[Convert.ToInt32(i +45)]);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation =("Error / Custom alarm high"); return false;
                }
                try
                {
                    // Same signed decimal parse as CustomAlarmHigh, taken from the next token.
                    MyTransmitter.CustomAlarmLow = System.Convert.ToInt16(TempList[Convert.ToInt32(i + 46)]); 
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Custom alarm low"); return false;
                }
                try
                {
                // The index jumps from i + 46 to i + 51, so TempList[51] through TempList[54] are
                // not read by this method.
                MyTransmitter.ProductID = TempList[Convert.ToInt32(i + 51)]; 
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / ProductID"); return false;
                }
                try
                {
                MyTransmitter.HWVersion = TempList[Convert.ToInt32(i + 52)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / HWVersion"); return false;
                }
                try
                {
                MyTransmitter.SNBatch = TempList[Convert.ToInt32(i + 53)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / SNBatch"); return false;
                }
                try
                {
                MyTransmitter.PONumber = TempList[Convert.ToInt32(i + 54)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / VONumber"); return false;
                }
                try
                {
                // Firmware and APIVersion are kept as text. APIVersion is compared further down to
                // decide whether one extra token is read.
                MyTransmitter.Firmware = TempList[Convert.ToInt32(i + 55)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Firmware"); return false;
                }
                try
                {
                MyTransmitter.APIVersion = TempList[Convert.ToInt32(i + 56)];
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / APIVersion"); return false;
                }
                try
                {
                // Unsigned 32-bit hex, as are the two ambient temperature fields that follow.
                MyTransmitter.RuntimeCounter =System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 57)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / RuntimeCounter"); return false;
                }
                try
                {
                MyTransmitter.AmbientTemperaturMax = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 58)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / AmbientTemperaturMax"); return false;
                }
                try
                {
                MyTransmitter.AmbientTemperaturMin = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 59)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / AmbientTemperaturMin"); return false;
                }
                try
                {
                // The feature and spare bytes from here on are hexadecimal again, unlike the
                // decimal block above.
                MyTransmitter.MaxVoltageLoop = Convert.ToByte(TempList[Convert.ToInt32(i + 60)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / MaxVoltageLoop"); return false; ;
                }
                try
                {
                MyTransmitter.FeatureSensorLock = Convert.ToByte(TempList[Convert.ToInt32(i + 61)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Sensor Lock"); return false;
                }
                try
                {
                // Unsigned 32-bit hex span limit. It pairs with FeatureLimitSpanLo on the next
                // token.
                MyTransmitter.FeatureLimitSpanHi = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 62)], 16);
                }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Feature limit span high"); return false;
                }
                try
                {
                MyTransmitter.FeatureLimitSpanLo = System.Convert.ToUInt32(TempList[Convert.ToInt32(i + 63)], 16);
                 }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Feature limit span low"); return false;
                }
                try
                {
                // Last field read for every API version. When the version is below "1.2.0",
                // parsing stops here with TempList[68].
                MyTransmitter.Spare_1601 = Convert.ToByte(TempList[Convert.ToInt32(i + 64)], 16);
                 }
                catch (System.Exception)
                {
                    MyTransmitter._ErrorInformation = ("Error / Spare 1601"); return false;
                }
                // string.Compare compares the strings as text in the current culture, not as
                // numbers. "1.2.0" gives 0 and "1.3.1" gives a positive result, so both read the
                // extra token, while "1.1.9" gives a negative result and skips it.
                if (string.Compare(MyTransmitter.APIVersion, "1.2.0") >= 0)
                {
                    try
                    {
                        // Only this optional field depends on the version check. When it is
                        // skipped, the property keeps whatever value it had before.
                        MyTransmitter.Private_label_distribute_code = TempList[Convert.ToInt32(i + 65)];

                    }
                    catch (System.Exception)
                    {
                        MyTransmitter._ErrorInformation = ("Error / Private Label distribute code"); return false;
                    }
                }

            }
            catch (System.Exception)
            {
                // Every field has its own catch, so this outer handler is reached only by
                // statements outside those blocks, such as the version comparison.
                MyTransmitter._ErrorInformation = ("Error In UpDateFromCommand_41 ") ; return false;
            }
            // Reached only when every required field parsed, so "Ok" means the whole reply was
            // applied to the transmitter.
            MyTransmitter._ErrorInformation = ("Ok") ;
            return true;
            //End UpdateFromCommand_41
        }
        #endregion
    }
}
