/*
 * Turns a device reply string into the settings held on an SC1504 object, builds outgoing command
 * strings for reading and writing info and a custom table, and maps the saved temperature-unit
 * setting to a unit code. The parser strips the frame, splits on Checksum.NewcharSeparators and
 * reads fields strictly by position, so the field order in the reply and the order of the
 * assignments must stay in step. Each builder starts from a two-digit command code and the
 * character 0x1E, then hands the growing string by ref to FixedAndAddStingLength or FloatToString.
 * On request a builder wraps the result with STX, ETX, a checksum and a tab, and keeps that framed
 * copy in the shared _newCommandString field. Failures return false: builders leave an error text
 * in NewCommand, and the parser shows a message box naming the field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using MineTra;
using System.Runtime;


using System.Runtime.InteropServices;

namespace MineTra._330
{
    public partial class SC1504
    {
        /// <summary>
        /// Fills MyTransmitter from a reply in one pass and returns true only when every field from
        /// index 4 through HartBusAddress was stored. Fields are assigned as they are read, so on a
        /// false return the fields before the failing one already hold new values and the rest keep
        /// their old ones. Each field has its own try, so the message names the field that failed,
        /// whether the reply ran out of fields (index out of range) or the text would not convert.
        /// </summary>
        public static bool UpDateFromCommand_41_V2_530(string InParameter, SC1504 MyTransmitter)
        {

            string[] Array = default(string[]);
            string DataString = InParameter;
            // Index of the next field to read. It advances only after the field at that index has
            // been stored, so a failure leaves it pointing at the failing field.
            uint StringCounter;
            // Replace the STX*-------------------------------------------------
            try
            {
                // Slut is the length before anything is removed. The last four characters are cut
                // first, which keeps Start valid for the second Remove as long as the STX lies in
                // front of that tail. A reply with no STX gives Start = -1, and a reply shorter
                // than four characters makes the first Remove throw; both cases reach the catch
                // and return false.
                int Slut = DataString.Length;
                int Start = DataString.IndexOf(System.Convert.ToChar(Checksum.STX));
                DataString = DataString.Remove((Slut - 4), 4);//remove CheckSum
                DataString = DataString.Remove(Start, 1);//remove STX
            }
            catch (Exception)
            {
                return false;
            }
            // Split the string
            Array = DataString.Split(Checksum.NewcharSeparators);
            // Split fields 0 to 3 are skipped and parsing starts at index 4 with ProductID; adding
            // or removing a field anywhere shifts every field after it.
            StringCounter = 4;

            try
            {

                // ----------------------------------------2516
                try
                {
                    // Text fields like this are copied with no conversion, so they fail only when
                    // the reply has no field left at this index.
                    MyTransmitter.ProductID = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {

                    MessageBox.Show("Error / ProductID");
                    return false; ;
                }
                // ----------------------------------------        
                try
                {
                    // The five text fields from HWVersion to APIVersion follow ProductID in a
                    // fixed order with no checks on their content.
                    MyTransmitter.HWVersion = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / HWVersion");
                    return false;
                }
                // ----------------------------------------        
                try
                {
                    MyTransmitter.SNBatch = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SNBatch");
                    return false;
                }
                // ----------------------------------------        
                try
                {
                    MyTransmitter.PONumber = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / PONumber");
                    return false;
                }
                // ----------------------------------------        
                try
                {
                    MyTransmitter.Firmware = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Firmware");
                    return false;
                }
                // ----------------------------------------        
                try
                {
                    MyTransmitter.APIVersion = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / APIVersion");
                    return false;
                }

                // ----------------------------------------        
                try
                {
                    // Hex text is read with Convert.ToUInt32 base 16, which accepts up to eight
                    // hex digits; "1A2B" gives 6699, while a ninth significant digit or a non-hex
                    // character throws and fails this field.
                    MyTransmitter.HartSerialNumber = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / HartSerialNumber");
                    return false;
                }

                // RUNTIEM counter -------------------------------
                try
                {
                    // RuntimeCounter uses the same unsigned 32-bit hex parse, so "FFFFFFFF" gives
                    // 4294967295.
                    MyTransmitter.RuntimeCounter = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / RuntimeCounter");
                    return false;
                }

                // Ambient Temperature -------------------------------
                try
                {
                    // The minimum and maximum ambient values are both parsed as unsigned 32-bit
                    // hex, so any sign meaning must be applied by whoever reads them.
                    MyTransmitter.AmbientTemperaturMin = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / AmbientTemperaturMin");
                    return false;
                }

                // Ambient Temperaturmax Max
                try
                {
                    MyTransmitter.AmbientTemperaturMax = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / AmbientTemperaturMax");
                    return false;
                }

                // MaxVoltageLoop -------------------------------
                try
                {
                    // Byte fields take at most two significant hex digits; "1F" gives 31 and "100"
                    // overflows the byte and fails this field.
                    MyTransmitter.MaxVoltageLoop = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / MaxVoltageLoop");
                    return false;
                }

                // ----------------------------------------2516
                try
                {
                    // Read as a signed 32-bit value and cast to uint, so "FFFFFFFF" becomes -1 and
                    // then 4294967295; in an unchecked context the cast does not throw.
                    MyTransmitter.ConfigurationCounter = (uint)Convert.ToInt32(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / ConfigurationCounter");
                    return false;
                }
                // -25hex the comma--------------------------------------2516
                try
                {
                    // Tag and the following text fields keep whatever text sits between two
                    // separators, which is an empty string when two separators are adjacent.
                    MyTransmitter.Tag = Array[StringCounter]; StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Tag");
                    return false;
                    ;
                }
                // ----------------------------------------2516
                try
                {
                    MyTransmitter.Message = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / message");
                    return false;
                }
                // ----------------------------------------2516
                try
                {
                    MyTransmitter.Descriptor = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / descriptor");
                    return false;
                }
                // ----------------------------------------2516

                try
                {
                    // ConfigUserSign and ConfigDate are stored as raw text; the date is not parsed
                    // here.
                    MyTransmitter.ConfigUserSign = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / ConfigUserSign");
                    return false;
                }
                // ----------------------------------------2516
                try
                {
                    MyTransmitter.ConfigDate = Array[StringCounter]; StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / ConfigDate");
                    return false;
                }
                // ----------------------------------------2516

                try
                {
                    // Unit is stored as received and is not checked against any known unit code
                    // here.
                    MyTransmitter.Unit = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Unit");
                    return false;
                }

                try
                {
                    // LedMode and the sensor-type bytes that follow use the same two-digit hex
                    // byte parse.
                    MyTransmitter.LedMode = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Led mode");
                    return false;
                }

                //SensorType
                try
                {
                    MyTransmitter.SensorType = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorType");
                    return false;
                }
                //SensorType_ch2
                try
                {

                    MyTransmitter.SensorType_ch2 = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error /Sensor type ch 2");
                    return false;
                }
                //RTD_2wireLoopResistance
                try
                {

                    // The loop-resistance field is unsigned 32-bit hex, up to eight digits.
                    MyTransmitter.RTD_2wireLoopResistance = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / RTD_2wireLoopResistance");
                    return false;
                }


                //CJCSelectType
                try
                {

                    // The three CJC fields arrive in the order select type (byte), fixed value
                    // (32-bit) and unit code (byte).
                    MyTransmitter.CJCSelectType = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CJCSelectType");
                    return false;
                }

                //CJCFixedValue
                try
                {

                    MyTransmitter.CJCFixedValue = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CJCFixedValue");
                    return false;
                }

                //CJCUnitCode
                try
                {

                    MyTransmitter.CJCUnitCode = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CJCUnitCode");
                    return false;
                }

                //SpanHiFloat
                try
                {
                    string InTemp = Array[StringCounter];
                    // The field text and a label string go to MyStringToSingel, and its result
                    // becomes SpanHiFloat; any exception it throws is handled here like a
                    // conversion failure.
                    MyTransmitter.SpanHiFloat = MyStringToSingel(InTemp, "SpannHiFloat"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SpanHiFloat");
                    return false;
                }

                //SpanLoFloat
                try
                {
                    string InTemp = Array[StringCounter];
                    // SpanLoFloat follows SpanHiFloat directly, so the high span value must come
                    // first in the reply.
                    MyTransmitter.SpanLoFloat = MyStringToSingel(InTemp, "SpannLoFloat"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SpanLoFloat");
                    return false;
                }

                //CLSpanHi
                try
                {

                    // Parsed as a signed 16-bit hex value and cast to UInt16, so "FFFF" gives -1
                    // and then 65535, and "8000" gives -32768 and then 32768; more than four
                    // significant digits overflow and fail the field. The outer Convert.ToUInt16
                    // receives a value already in range.
                    MyTransmitter.CLSpanHi = Convert.ToUInt16((UInt16)Convert.ToInt16(Array[StringCounter], 16)); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CLSpanHi");
                    return false;
                }

                //CLSpanLo
                try
                {

                    // This one is read as an unsigned 32-bit value and the cast keeps only the low
                    // 16 bits, so "1FFFF" becomes 65535 rather than failing, and up to eight hex
                    // digits are accepted.
                    MyTransmitter.CLSpanLo = Convert.ToUInt16((UInt16)(Convert.ToUInt32(Array[StringCounter], 16))); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CLSpanLo");
                    return false;
                }

                // Output inverted 
                try
                {
                    // Switch fields such as this one are single hex bytes; each switch byte is
                    // followed by its 16-bit value in the next field.
                    MyTransmitter.OutputInverted = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Output inverted");
                    return false;
                }

                // SensorSCSwitch
                try
                {

                    MyTransmitter.SensorSCSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorSCSwitch");
                    return false;
                }

                //SensorSCValue

                try
                {

                    // Uses the same signed-then-unsigned 16-bit path as CLSpanHi, so "FFFF"
                    // becomes 65535.
                    MyTransmitter.SensorSCValue = Convert.ToUInt16((UInt16)(Convert.ToInt16(Array[StringCounter], 16))); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorSCValue");
                    return false;
                }

                //SensorBreakSwitch
                try
                {
                    MyTransmitter.SensorBreakSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorBreakSwitch");
                    return false;
                }

                //SensorBreakValue 

                try
                {
                    // SensorBreakValue takes the same signed-then-unsigned path.
                    MyTransmitter.SensorBreakValue = Convert.ToUInt16((UInt16)(Convert.ToInt16(Array[StringCounter], 16))); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorBreakValue");
                    return false;
                }

                //TransmitterErrorSwitch

                try
                {

                    MyTransmitter.TransmitterErrorSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / TransmitterErrorSwitch");
                    return false;
                }

                //TransmitterErrorValue
                try
                {

                    // TransmitterErrorValue takes the same path, limited to four hex digits.
                    MyTransmitter.TransmitterErrorValue = Convert.ToUInt16((UInt16)(Convert.ToInt16(Array[StringCounter], 16))); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / TransmitterErrorValue");
                    return false;
                }



                // CustomAlarmSwitch
                try
                {

                    // The custom alarm switch byte comes before its two limits.
                    MyTransmitter.CustomAlarmSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error /Custom alarm switch");
                    return false;
                }


                // CustomAlarmHigh
                try
                {

                    // Kept signed, so "FF9C" gives -100 and "0064" gives 100; the high and low
                    // alarm limits can therefore be negative.
                    MyTransmitter.CustomAlarmHigh = Convert.ToInt16(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Custom alarm high");
                    return false;
                }

                // CustomAlarmLow
                try
                {

                    // The low limit follows the high limit and is parsed the same way.
                    MyTransmitter.CustomAlarmLow = Convert.ToInt16(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Custom alarm low");
                    return false;
                }

                //MainFilter
                try
                {
                    MyTransmitter.MainFilter = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / MainFilter");
                    return false;
                }

                //SpikeFilterSwitch
                try
                {

                    MyTransmitter.SpikeFilterSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SpikeFilterSwitch");
                    return false;
                }

                //SpikeFilterValue
                try
                {
                    // Same signed-then-unsigned 16-bit path as CLSpanHi.
                    MyTransmitter.SpikeFilterValue = Convert.ToUInt16((UInt16)(Convert.ToInt16(Array[StringCounter], 16))); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SpikeFilterValue");
                    return false;
                }

                //High noice enviroment
                try
                {

                    MyTransmitter.HighNoiceEnviroment = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / High noice enviroment");
                    return false;
                }


                //SensorCorrectionSwitch
                try
                {

                    // The correction switch byte comes before the four correction values.
                    MyTransmitter.SensorCorrectionSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorCorrectionSwitch");
                    return false;
                }

                //------------------Tabel--------------------------------------

                //SensorHigh    Reference Value (hex sting to single) 
                try
                {
                    string InTemp = Array[StringCounter];
                    // The four correction values must arrive in the order high reference, high
                    // measured, low reference, low measured; each goes through MyStringToSingel
                    // with its own label.
                    MyTransmitter.SensorCorrectionHiReferenceFloat = MyStringToSingel(InTemp, "SensorCorrectionHiReferenceValueFloat"); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorCorrectionHiReferenceValueFloat");
                    return false;
                }

                //SensorCorrectionHiMeasuredFloat    Measured   Value (hex sting to single) 
                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.SensorCorrectionHiMeasuredFloat = MyStringToSingel(InTemp, "SensorCorrectionHiMeasuredFloat"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorCorrectionHiMeasuredFloat");
                    return false;
                }


                //SensorCorrectionLoReferenceFloat    Reference Value (hex sting to single) 
                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.SensorCorrectionLoReferenceFloat = MyStringToSingel(InTemp, "SensorCorrectionLoReferenceFloat"); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorCorrectionLoReferenceFloat");
                    return false;
                }

                //SensorCorrectionLoMeasuredFloat    Measured   Value (hex sting to single) 
                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.SensorCorrectionLoMeasuredFloat = MyStringToSingel(InTemp, "SensorCorrectionLoMeasuredFloat"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / SensorCorrectionLoMeasuredFloat");
                    return false;
                }

                //---------------------------------CutomTabelSettings
                //CustomTableSwitch
                try
                {

                    // CustomTableSwitch, PtXSwitch and the PtX resistance form the next block, in
                    // that order.
                    MyTransmitter.CustomTableSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CustomTableSwitch");
                    return false;
                }

                //PtXSwitch
                try
                {

                    MyTransmitter.PtXSwitch = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / PtXSwitch");
                    return false;
                }

                //PtXResistanceZeroDegreeCelsius 
                try
                {

                    // The resistance is unsigned 32-bit hex, up to eight digits.
                    MyTransmitter.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / PtXResistanceZeroDegreeCelsius");
                    return false;
                }

                //---------------------------
                //CVD type
                try
                {
                    // The CVD_type byte is followed by four float fields read in the order A, B,
                    // C, R0.
                    MyTransmitter.CVD_type = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CVD_type");
                    return false;
                }

                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.CVD_A = MyStringToSingel(InTemp, "CVD_A"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CVD_A");
                    return false;
                }

                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.CVD_B = MyStringToSingel(InTemp, "CVD_B"); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CVD_B");
                    return false;
                }

                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.CVD_C = MyStringToSingel(InTemp, "CVD_C"); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CVD_C");
                    return false;
                }

                try
                {
                    string InTemp = Array[StringCounter];
                    MyTransmitter.CVD_R0 = MyStringToSingel(InTemp, "CVD_R0"); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / CVD_R0");
                    return false;
                }

                //---------------------------
                //HartFinalAssemblyNumber
                try
                {
                    // HartFinalAssemblyNumber is unsigned 32-bit hex; the following long tag and
                    // date are kept as plain text.
                    MyTransmitter.HartFinalAssemblyNumber = Convert.ToUInt32(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Final Assembly Number");
                    return false;
                }
                //HartLongTag
                try
                {
                    MyTransmitter.HartLongTag = Array[StringCounter]; StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Long Tag");
                    return false;
                }
                //HartDate
                try
                {
                    MyTransmitter.HartDate = Array[StringCounter]; StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Hart HartDate");
                    return false;
                }
                // HartOutputUnitCode
                try
                {
                    // HartOutputUnitCode is stored here and later sent by BuildHartWriteTabel_53
                    // as the adjusted-value unit code.
                    MyTransmitter.HartOutputUnitCode = Convert.ToByte(Array[StringCounter], 16); StringCounter++;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error / HartOutpuUnitCode");
                    return false;

                }
                // HartMultiDropMode
                try
                {

                    MyTransmitter.HartMultiDropMode = Convert.ToByte(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / HartMultiDropMode");
                    return false;
                }
                //HartBusAddress
                try
                {

                    // Last field read; up to four hex digits are accepted, so "FF" gives 255 and
                    // "10000" fails.
                    MyTransmitter.HartBusAddress  = Convert.ToUInt16(Array[StringCounter], 16); StringCounter++;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error / Hart Bus address");
                    return false;
                }

            }// try
            catch (Exception)
            {
                // Catches anything that escapes the per-field handlers and reports it under one
                // general message.
                MessageBox.Show("Error In UpDateFromCommand_41 ");
                return false;
            }
            // Reached only after the last field has been stored; trailing fields beyond it are not
            // examined.
            return true;

        }

        /// <summary>
        /// Builds command 54 with four one-byte fields after the code: transaction number, device
        /// variable code and start index as "00", then "FF" under the rows heading. With
        /// CompleteCommand false the unframed body is returned; with true it is framed here. A
        /// failing step replaces NewCommand with an error text naming that step and returns false,
        /// so the return value must be checked before NewCommand is sent.
        /// </summary>
        public bool BuildHartClearTabel_54(ref string NewCommand, bool CompleteCommand)
        {

            string Order = ",00";
            string Order_sign = ",";

            // NewCommand starts as "54", the character 0x1E, then "00"; the same 0x1E character
            // separates every later field.
            Order = (char)0x1E + "00";
            Order_sign = Convert.ToString((char)0x1E);

            NewCommand = "54" + Order;
            //------------ "53-1E txn
            try
            {
                // Each field goes to FixedAndAddStingLength with the separator and
                // ByteStringLenth; NewCommand is passed by ref, so every call works on the same
                // growing string.
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Transaction number";
                return false;
            }


            //------------ "53-1E0000 DVC
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Device variable code";
                return false;
            }
            //------------ Start Index
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Start Table index";
                return false;
            }
            //------------ RowsToWrite
            try
            {
                // Written through the same call as the other fields; unlike command 52, the start
                // and row values here are fixed rather than taken from arguments.
                FixedAndAddStingLength(ref NewCommand, Order_sign, "FF", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Start Table index";
                return false;
            }
            //------------STX, ETX and checksum

            if (CompleteCommand)
            {
                _newCommandString = NewCommand;

                // The checksum is computed over the body before STX, ETX and the tab are added, so
                // those framing characters are not part of what it covers.
                Checksum NewCesum = new Checksum(NewCommand);


                // Final frame: STX, body, ETX, the checksum text, then a tab. _newCommandString
                // keeps this framed copy after the method returns, and it changes only when
                // CompleteCommand is true.
                _newCommandString = "\u0002" + _newCommandString + "\u0003" + Convert.ToString(NewCesum.AsciiCheckSum) + "\t";

                NewCommand = _newCommandString;
            }
            return true;
        }

        /// <summary>
        /// Builds command 50 with only two fields, transaction number and device variable code,
        /// both "00". Framing and error reporting follow the same pattern as command 54.
        /// </summary>
        public bool BuildHartReadInfo_50(ref string NewCommand, bool CompleteCommand)
        {

            string Order = (char)0x1E + "00";
            string Order_sign = Convert.ToString((char)0x1E);

            NewCommand = "50" + Order;
            //------------ "53-1E txn
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Transaction number";
                return false;
            }

            //------------ "53-1E0000 DVC
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Device variable code";
                return false;
            }

            //------------STX, ETX and checksum

            if (CompleteCommand)
            {
                _newCommandString = NewCommand;

                Checksum NewCesum = new Checksum(NewCommand);


                _newCommandString = "\u0002" + _newCommandString + "\u0003" + Convert.ToString(NewCesum.AsciiCheckSum) + "\t";

                NewCommand = _newCommandString;
            }
            return true;
        }



        /// <summary>
        /// Builds command 51 with transaction number, device variable code, the fixed value "01"
        /// and the row count in hex, then frames it when CompleteCommand is true.
        /// </summary>
        public bool BuildHartWriteInfo_51(ref string NewCommand, int Rows, bool CompleteCommand)
        {

            string Order = (char)0x1E + "00";
            string Order_sign = Convert.ToString((char)0x1E);

            NewCommand = "51" + Order;
            //------------ "53-1E txn
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Transaction number";
                return false;
            }

            //------------ "53-1E0000 DVC
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Device variable code";
                return false;
            }

            //0-Not exist , 01-Exict, FF-all
            try
            {
                // The value is fixed at "01"; the comment above lists the values this field can
                // take.
                FixedAndAddStingLength(ref NewCommand, Order_sign, "01", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Activate Table";
                return false;
            }

            try
            {
                // Rows is written as uppercase hex with no leading zeros at this point, so 10
                // gives "A" and 26 gives "1A"; a negative int formats as eight digits, so -1 gives
                // "FFFFFFFF".
                FixedAndAddStingLength(ref NewCommand, Order_sign, Rows.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Activate Table";
                return false;
            }

            //------------STX, ETX and checksum

            if (CompleteCommand)
            {
                _newCommandString = NewCommand;

                Checksum NewCesum = new Checksum(NewCommand);


                _newCommandString = "\u0002" + _newCommandString + "\u0003" + Convert.ToString(NewCesum.AsciiCheckSum) + "\t";

                NewCommand = _newCommandString;
            }
            return true;
        }


        /// <summary>
        /// Builds command 52 to read RowsToRead rows starting at StartIndex. Both bytes are sent as
        /// uppercase hex, so StartIndex 16 gives "10" and RowsToRead 5 gives "5".
        /// </summary>
        public bool BuildHartReadTabel_52(ref string NewCommand, bool CompleteCommand, ref CustomTabel Tabel, byte RowsToRead, byte StartIndex)
        {

            string Order = ",00";
            string Order_sign = ",";

            Order = (char)0x1E + "00";
            Order_sign = Convert.ToString((char)0x1E);

            NewCommand = "52" + Order;
            //------------ "53-1E txn
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Transaction number";
                return false;
            }


            //------------ "53-1E0000 DVC
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Device variable code";
                return false;
            }
            //------------ Start Index
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, StartIndex.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error start index";
                return false;
            }
            //------------ RowsToWrite
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, RowsToRead.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Number of rows";
                return false;
            }
            //------------STX, ETX and checksum

            if (CompleteCommand)
            {
                _newCommandString = NewCommand;

                Checksum NewCesum = new Checksum(NewCommand);


                _newCommandString = "\u0002" + _newCommandString + "\u0003" + Convert.ToString(NewCesum.AsciiCheckSum) + "\t";

                NewCommand = _newCommandString;
            }
            return true;
        }
        /// <summary>
        /// Builds command 53: header fields, unit classes and codes taken from my530, then two
        /// floats for each row written. Row data and unit codes come from my530, while the framed
        /// result is stored in this instance's _newCommandString.
        /// </summary>
        public bool BuildHartWriteTabel_53(ref string NewCommand, bool CompleteCommand, SC1504 my530, byte StartIndex, byte NumberOfRows)
        {

            string Order = ",00";
            string Order_sign = ",";

            Order = (char)0x1E + "00";
            Order_sign = Convert.ToString((char)0x1E);

            NewCommand = "53" + Order;
            //------------ "53-1E txn
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Transaction number";
                return false;
            }


            //------------ "53-1E0000 DVC
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Device variable code";
                return false;
            }
            //------------ Start Index
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, StartIndex.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Starting index";
                return false;
            }
            //------------ RowsToWrite
            try
            {
                // NumberOfRows uses lowercase "x", so 10 gives "a" here, while StartIndex 10 gives
                // "A" above.
                FixedAndAddStingLength(ref NewCommand, Order_sign, NumberOfRows.ToString("x"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Number of entries";
                return false;
            }
            //------------ NumberOfEntries
            try
            {
                // The table's row count is cast to byte, which keeps only the low eight bits: 12
                // rows gives "c", and 300 rows gives 44, sent as "2c".
                byte temp = (byte)my530.MainCustomTabel.MyCustomTabel.Rows.Count;
                FixedAndAddStingLength(ref NewCommand, Order_sign, temp.ToString("x"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Number of entries";
                return false;
            }
            //------------ Raw Value Unit Class
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Raw Value Unit Class";
                return false;
            }
            //------------ Raw Value Unit Code
            try
            {
                // HartRawUnitCode is sent as the raw-value unit code; the same value later decides
                // whether column 0 is scaled.
                FixedAndAddStingLength(ref NewCommand, Order_sign, my530.HartRawUnitCode.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Raw Value Unit Code";
                return false;
            }
            //------------ Adjusted Value Unit Class
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, "00", ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Adjusted Value Unit Class";
                return false;
            }
            //------------Adjusted Value Unit Code
            try
            {
                FixedAndAddStingLength(ref NewCommand, Order_sign, my530.HartOutputUnitCode.ToString("X"), ByteStringLenth);

            }
            catch (Exception)
            {
                NewCommand = "Error Adjusted Value Unit Code";
                return false;
            }

            // Number of data to written--------
            int NumOfRows = (my530.MainCustomTabel.ActualRows);
            // StrtIndex walks the table rows in step with Index, starting at StartIndex.
            int StrtIndex = StartIndex;
            int StopIndex;
            // With StartIndex 0 the first branch gives NumberOfRows, which equals the sum in the
            // second branch, so the loop always runs NumberOfRows times. For example, StartIndex 2
            // with 3 rows reads rows 2, 3 and 4, and NumberOfRows 0 writes no rows.
            if (StartIndex == 0)
            {
                StopIndex = NumberOfRows;
            }
            else
            {
                StopIndex = StartIndex + NumberOfRows;
            }
            for (int Index = StartIndex; Index < StopIndex; Index++)
            {
                try
                {
                    // A row index at or past the table's row count throws here and ends the build
                    // through the catch.
                    DataRow IndexDataRow = my530.MainCustomTabel.MyCustomTabel.Rows[StrtIndex];

                    // Columns 0 and 1 are read as floats; a DBNull or non-numeric cell throws and
                    // is handled like a missing row.
                    float Col0Value = System.Convert.ToSingle(IndexDataRow[0]);
                    float Col1Value = System.Convert.ToSingle(IndexDataRow[1]);
                    // When the raw unit is C41.C41_Unit.MicroAmp, column 0 is divided by 1000
                    // before sending, so 4000 becomes 4 and 20000 becomes 20; column 1 is never
                    // scaled.
                    if(my530.HartRawUnitCode==((byte)C41.C41_Unit.MicroAmp))
                    Col0Value = Col0Value / 1000;
                    // Column 0 and then column 1 go to FloatToString with the separator, so each
                    // row adds two values in that order.
                    FloatToString(ref NewCommand, Order_sign, (Col0Value));
                    FloatToString(ref NewCommand, Order_sign, (Col1Value));
                    StrtIndex++;
                }
                catch (Exception)
                {
                    // A row that fails shows a message and the method returns false.
                    MessageBox.Show("Error in data tabel");
                    // The error text overwrites NewCommand, which drops every field already built.
                    NewCommand = "Error in data tabel";
                    return false;
                }
            }
            //------------STX, ETX and checksum

            if (CompleteCommand)
            {
                _newCommandString = NewCommand;
                // As in the other builders, the checksum covers only the body, and the frame is
                // stored in _newCommandString.
                Checksum NewCesum = new Checksum(NewCommand);

                _newCommandString = "\u0002" + _newCommandString + "\u0003" + Convert.ToString(NewCesum.AsciiCheckSum) + "\t";

                NewCommand = _newCommandString;
            }
            return true;
        }
        /// <summary>
        /// Maps the saved CurrentTemperatureUnit setting to a REG___00 unit code returned as a
        /// byte. Matching is exact and case-sensitive, so only "°C", "°F" and "K" choose a unit.
        /// "k", "C" or any other text, and a null setting, fall to the default and give the Celsius
        /// code.
        /// </summary>
        public byte GetCurrentSettingsTemperatureUnit()
        {
            switch (Properties.Settings.Default.CurrentTemperatureUnit)
            {
                case "°C":
                    return((byte)REG___00._32_Degree_Celsius);
                case "°F":
                    return ((byte)REG___00._33_Degree_Fahrenheit);
                case "K":
                    return ((byte)REG___00._35_Degree_Kelvin);
                default:
                    return ((byte)REG___00._32_Degree_Celsius);
            }
        }

    }//class




}//namespace
