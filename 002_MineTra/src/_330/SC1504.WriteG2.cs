/*
 * Builds the configuration-write command from a transmitter's current settings, parses two kinds
 * of device replies, and asks a connected device over a serial port which product family it
 * belongs to. The builder takes the settings in a fixed order and hands each one to a helper,
 * formatted as hex text or as a float, together with NewCommand by reference. On the first failure
 * it swaps NewCommand for an error text and returns false; it can also frame the result with STX,
 * ETX, a checksum and a tab. The parsers split a reply on the Checksum separator and read fields
 * by fixed position, and the table parser keeps state in the CustomTabel between its block-0 and
 * block-1 calls. The ID readers share the static answer fields of FormCommunication: each one
 * clears the field, sends, polls for about two seconds, then checks the reply, trims it and splits
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace MineTra._330
{
    public partial class SC1504
    {
        /// <summary>
        /// Returns true with the full payload in NewCommand, or false with NewCommand holding only
        /// an error message, so a caller must test the result before sending the string. When
        /// CompleteCommand is true the payload is also framed and stored in _newCommandString.
        /// </summary>
        public bool BuilWriteUserConfig_330_G2(ref string NewCommand,bool CompleteCommand)
        {
            string SingleByteSeperator = ",00";
            string ByteSeperator = ",";
            // Width argument for the text fields: it is set to 8 for both dates and to 32 for the
            // HART long tag just before each of those calls.
            byte HexStringLength = 0;
            // The separators in effect are built from the ASCII record separator U+001E; the
            // single-byte form is that character followed by the two characters "00".
            SingleByteSeperator = "\u001E00";
            ByteSeperator = Convert.ToString('\u001E');
            // Every field below is handed to a helper with NewCommand by reference, in this order,
            // so moving a block changes where that field sits in the payload.
            NewCommand = "40" + SingleByteSeperator;
                                                                             
            //3.1.2 Date
            try
            {
                //Date  ==> iASCII
                HexStringLength = 8;
                // ConfigDate goes in as text rather than as a hex-formatted number, with a width
                // of 8.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator, ConfigDate, HexStringLength);
            }
            catch (Exception)
            {
                // Same pattern in every block: any exception replaces NewCommand with a message
                // and returns at once, so none of the later fields are processed.
                NewCommand = "Error Config date";
                return false;
            }

            //3.1.3 Unit
            try
            {
                // ToString("X") gives unpadded uppercase hex, for example 32 gives "20" and 10
                // gives "A"; the width of 2 is passed next to it.
                string MyHexString  = GetCurrentSettingsTemperatureUnit().ToString("X");
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, MyHexString, SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert unit";
                return false;
            }

            //Condig LED mode description
            try
            {
                // The LED mode is a byte-width field, so the width is 2 hex characters.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator, LedMode.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert Led mode";
                return false;
            }
            //3.1.4 Sensor type
            ///Sensor ch 1 configuration
            try
            {
                // The unqualified ByteStringLenth is the same static field as
                // SC1504.ByteStringLenth, so the width is still 2.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, SensorType.ToString("X"), ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert sensor type ch 1";
                return false;
            }

            /// Ch 2 configuration
            try
            {
                // Channel 2 sensor type follows channel 1 directly, with the same byte width.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, SensorType_ch2.ToString("X"), ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert sensor type ch 2";
                return false;
            }

            //3.1.4.1 Loop resistance
            try
            {
                // The loop resistance uses the long width of 8 hex characters, which is 4 bytes.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                    RTD_2wireLoopResistance.ToString("X"), SC1504.LongStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert RTD_2wireLoopResistance";
                return false;   
            }

            //3.1.6 CJC select type
            #region CJC
            try
            {
                // CJC select type uses byte width; the fixed value that follows reads the backing
                // field _CJCFixedValue, not a property.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       CJCSelectType.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CJCSelectType";
                return false;
            }

            //CJC Fixed value
            try
            {
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, _CJCFixedValue.ToString("X"), SC1504.LongStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CJCFixedValue";
                return false;
            }

            //CJC Unit 0x32
            try
            {
                // CJC unit code is a byte-width field.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, CJCUnitCode.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CJC Unit Code";
                return false;
            }
            #endregion

            //3.1.6.2 Current loop high
            try
            {
               // Float settings go through FloatToString, which takes no width argument, unlike
               // the integer fields formatted with ToString("X").
               FloatToString(ref NewCommand, ByteSeperator, SpanHiFloat);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Spann Hi Float";
                return false;
            }

            //3.1.6.3 Current loop Low
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, SpanLoFloat);
               
            }
            catch (Exception)
            {

                NewCommand = "Error convert Spann Low Float";
                return false;
            }

            //3.1.6.4 Current loop High
            try
            {
                // The current loop span limits are word-width fields of 4 hex characters; here the
                // high one comes before the low one, the same order as the float spans above.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CLSpanHi.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Current loop Hi";
                return false;
            }

            //3.1.6.5 Current loop Low
            try
            {
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CLSpanLo.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Current loop Low";
                return false;
            }

            //3.1.7 Inverted signal 
            try
            {
                // Each enable or disable switch below is a byte field, and each limit right after
                // it is a word field, so the switch and limit pairs alternate 2 and 4 characters.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       OutputInverted.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error OutPut Inverted";
                return false;
            }

            //3.1.7 Enable/disable Sensor short circuit 
            ///0 = disable 1 = enable
            try
            {
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SensorSCSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert SensorSCSwitch";
                return false;   
            }

            //Sensor short circut limit 
            try
            {
                // The sensor short-circuit limit has word width and follows its switch.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SensorSCValue.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert SensorSCValue";
                return false;   
            }

            //3.1.7 Enable0/disable Sensor break 
            ///0 = disable 1 = enable
            try
            {
                 FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SensorBreakSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert SensorBreakSwitch";
                return false;   
            }

            //Sensor break limit 
             
            try
            {
                // The sensor break limit has word width and follows its switch.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       SensorBreakValue.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert SensorBreakValue";
                return false;   
            }

            //3.1.8 Sensor error switch 
            ///00 = disable 01 = enable
            try
            {
                // The transmitter error switch and the value after it follow the same
                // byte-then-word pattern.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       TransmitterErrorSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert TransmitterErrorSwitch";
                return false;   
            }

            //Transmitter error value 
             try
            {
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       TransmitterErrorValue.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert TransmitterErrorValue";
                return false;   
            }
            
            //3.1.9 CustomAlarm switch
            try
            {
                // The custom alarm block is one switch byte, then a high word and a low word, in
                // that order.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CustomAlarmSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Custom Alarm Switch";
                return false;
            }
            //CustomAlarm limit High
            try
            {
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CustomAlarmHigh.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Custom Alarm High";
                return false;
            }

            //CustomAlarm limit Low
            try
            {
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CustomAlarmLow.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Custom Alarm Low";
                return false;
            }

            
            //3.1.11 Main filter
            try
            {
                // The main filter is a byte field; the spike filter follows as a switch byte plus
                // a value word.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       MainFilter.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert MainFilter";
                return false;
            }

            //3.1.11 Spike filter
            try
            {
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SpikeFilterSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert SpikeFilterSwitch";
                return false;
            }

             //3.1.11 Spike filter 
            try
            {
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SpikeFilterValue.ToString("X"), SC1504.WordStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert SpikeFilterValue";
                return false;   
            }

            //3.1.12 HighNoiceEnviroment
            try
            {
                // The high-noise setting is a single byte field.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       HighNoiceEnviroment.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert High noice enviroment";
                return false;
            }

            //3.1.13 Sensor correction switch
            try
            {
                // The correction switch byte is followed by four floats in this order: high
                // reference, high measured, low reference, low measured.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       SensorCorrectionSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert SensorCorrectionSwitch";
                return false;
            }

            //Sensor correction high reference
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, SensorCorrectionHiReferenceFloat);
            }
            catch (Exception)
            {
                NewCommand = "Error convert SensorCorrectionHiReference";
                return false;
            }

           
            //Sensor correction high Measured
            try
            {
                FloatToString(ref NewCommand,ByteSeperator, SensorCorrectionHiMeasuredFloat);
            }
            catch (Exception)
            {
                NewCommand = "Error convert _sensorCorrectionHiMeasured";
                return false;
            }

            //Sensor correction low reference
            try
            {
                FloatToString(ref NewCommand,ByteSeperator,
                                       SensorCorrectionLoReferenceFloat);
            }
            catch (Exception)
            {
                NewCommand = "Error convert ensor correction low reference Float";
                return false;
            }

            //Sensor correction low measured 
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, 
                                       SensorCorrectionLoMeasuredFloat);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Sensor correction low measured Float";   
                return false;
            }


            //3.1.18 Custom table
            try
            {
                // The custom table switch is a single byte; the table's rows are not part of this
                // command.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       CustomTableSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error convert Custom Table Switch";
                return false;
            }


            //3.1.22 PtX
            try
            {
                // The PtX switch byte is followed by its zero-degree resistance in long width.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       PtXSwitch.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert PtX Switch";
                return false;
            }
            try
            {
                FixedAndAddStingLength(ref NewCommand, ByteSeperator,
                                       PtXResistanceZeroDegreeCelsius.ToString("X"), SC1504.LongStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert PtXResistanceZeroDegreeCelsius";
                return false;
            }


            //3.1.24 RTD Type
                       //CVD Type
            try
            {
                // The CVD type byte is followed by four floats, A, B, C and R0, each through
                // FloatToString.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       CVD_type.ToString("X"), SC1504.ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CVD_type";
                return false;
            }
            //Cvd A const
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, CVD_A);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CVD_A";
                return false;
            }

            //Cvd b const
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, CVD_B);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CVD_B";
                return false;
            }
            //Cvd const
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, CVD_C);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CVD_C";
                return false;
            }

            //Cvd R0 const
            try
            {
                FloatToString(ref NewCommand, ByteSeperator, CVD_R0);
            }
            catch (Exception)
            {

                NewCommand = "Error convert CVD_R0";
                return false;
            }
            

            //3.5 HART Unique
            //3.5.1 Final assembly
            try
            {
                // The HART final assembly number has long width, 8 hex characters.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator,
                                       HartFinalAssemblyNumber.ToString("X"), LongStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Hart Final Assembly Number";
                return false;
            }

            // Long Tag
            try
            {
                HexStringLength = 32;
                // An empty long tag is replaced by one space before it is passed; the assignment
                // stays on the HartLongTag property, so later reads return " " too.
                if (HartLongTag == "")
                {
                    HartLongTag = " ";
                }
                // The long tag goes in as text with a width of 32.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, HartLongTag, HexStringLength);
            }
            catch (Exception)
            {
                
                NewCommand = "Error Hart Long Tag";
                return false;
            }

            //Hart Date
            try
            {
                //Date  ==> iASCII
                HexStringLength = 8;
                // HartDate goes in as text with a width of 8, the same as ConfigDate.
                FixedAndAddStingLength(ref NewCommand,ByteSeperator, HartDate, HexStringLength);
            }
            catch (Exception)
            {
                NewCommand = "Error Hart Config date";
                return false;
            }
            
            //3.5.5 Select output unit Code
           
            try
            {
                // The HART output unit code and the multidrop mode are byte fields.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, HartOutputUnitCode.ToString("X"), ByteStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error Output Unit Code";
                return false;   
            }

            //hart Multi drop
            try
            {
               FixedAndAddStingLength(ref NewCommand, ByteSeperator, HartMultiDropMode.ToString("X"), ByteStringLenth);
            }
            catch (Exception)
            {
                NewCommand = "Error Hart Bus Address";
                return false;   
            }

            //Hart Bus address
            try
            {
                // The HART bus address is the last field of the payload and has word width.
                FixedAndAddStingLength(ref NewCommand, ByteSeperator, HartBusAddress.ToString("X"), WordStringLenth);
            }
            catch (Exception)
            {

                NewCommand = "Error Hart Bus Address";
                return false;    
            }

            // Framing is applied only on request, so a caller can build the bare payload by
            // passing false.
            if(CompleteCommand)
            {
                _newCommandString = NewCommand;
                // The checksum is taken over the unframed payload, before STX and ETX are added.
                Checksum mycheck = new Checksum(NewCommand);
                // Frame layout: STX (U+0002), payload, ETX (U+0003), the checksum's ASCII text,
                // then a tab.
                _newCommandString = "\u0002" + _newCommandString + "\u0003" + mycheck.AsciiCheckSum +
                                    "\t";
                // After framing, NewCommand and _newCommandString hold the same framed string.
                NewCommand = _newCommandString;
            }
            // Reached only when every field step finished without an exception.
            return true;
        }


        /// <summary>
        /// Field widths in hex characters: 2, 4 and 8 stand for 1, 2 and 4 bytes. These are public
        /// static and writable, so changing one changes every command built afterwards.
        /// </summary>
        public static byte ByteStringLenth = 2;
        public static byte WordStringLenth = 4;
        public static byte LongStringLenth = 8;

        static byte DefaultSensor =13;
        
        /// <summary>
        /// Marked Serializable so it can go through runtime serialization; the float variant below
        /// does not carry that attribute.
        /// </summary>
        [Serializable()]
         public struct LogDataBlock
            {
                public int Number;
                public int Unit;
                public int MessuredValue;
            }


         /// <summary>
         /// Same three integer fields as LogDataBlock, plus the measured value as a float.
         /// </summary>
         public struct LogDataBlockFloat
            {
                public int Number;
                public int Unit;
                public int MessuredValue;
                public float MessuredValueFloat;
            }


        /// <summary>
        /// Reads four fixed-position hex fields of a generic reply into the transmitter and reports
        /// the outcome in _ErrorInformation, returning false at the first field that fails.
        /// </summary>
        public static bool UpDateFromReadGeneric_01(string InParameter, SC1504 MyTransmitter)
        {
            // The split is outside every try, so a null InParameter throws straight to the caller
            // instead of returning false.
            string[] RecSplitStrings = InParameter.Split(new char[] {Checksum.NewcharSeparators});
            // Fields are read from elements 4 to 7; the elements before them are not read.
            uint i = 4; // Start read element check befor

            try
            {
                try
                {
                    // If the reply is too short, indexing throws IndexOutOfRangeException, the
                    // catch handles it, and the method returns false with this message.
                    MyTransmitter.LoopVoltage = Convert.ToUInt32(RecSplitStrings[Convert.ToUInt32(i)], 16);
                }
                catch (Exception)
                {
                    // Fields assigned before a failing one keep their new values; nothing is
                    // rolled back.
                    MyTransmitter._ErrorInformation = "Error / LoopVoltage";
                    return false;
                }

                //Temperatur
                //Extract temp. value from 25 / 27 ==> device temp

                try
                {
                    // Convert.ToInt32 with base 16 reads an 8-digit value as two's complement, so
                    // "FFFFFFFF" becomes -1; this lets the device temperature come out negative.
                    MyTransmitter.DeviceTemperature =
                        Convert.ToInt32(RecSplitStrings[Convert.ToInt32(i) + 1], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Device temperature ";
                    return false;
                }


                //read HourCounter from eeprom
                try
                {
                    MyTransmitter.RuntimeCounter = Convert.ToUInt32(RecSplitStrings[Convert.ToUInt32(i) + 2], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / Hour counter";
                    return false;
                }


                //Lockstatus
                try
                {
                    // Element 7, read as a byte; a value above FF throws OverflowException, and
                    // the catch returns false.
                    MyTransmitter.UnLockStatus = Convert.ToByte(RecSplitStrings[Convert.ToByte(i + 3)], 16);
                }
                catch (Exception)
                {
                    MyTransmitter._ErrorInformation = "Error / UnLockStatus";
                    return false;
                }
                
            }
            catch (Exception)
            {
                MyTransmitter._ErrorInformation = "Error In UpDateFromCommand_01 ";
                return false;
            }
            // "Ok" is written only when all four fields were read.
            MyTransmitter._ErrorInformation = "Ok";
            return true;

        }


        /// <summary>
        /// Turns one reply block of custom-table data pairs into DataTable rows in MyTabel. Block 0
        /// replaces the table with up to 25 pairs. Any other block value appends pairs 26 onward
        /// and is accepted only if the table already holds exactly 25 rows. The table's range
        /// limits are updated as the pairs are read.
        /// </summary>
        public static bool UpDateFromReadTabel_44(string InParameter, ref CustomTabel MyTabel, ref int rows,int MyUnit)
        {
            int MaxNumber = 0;
            int Block = 0;

            int RecSplitLength = InParameter.Length;
            
            // Drops the last four characters before splitting; a string shorter than four
            // characters throws ArgumentOutOfRangeException, and no catch handles it.
            string CommandString = InParameter.Remove(RecSplitLength - 4);

            String[] RecSplitStrings = null;
            RecSplitStrings = CommandString.Split(new char[] { Checksum.NewcharSeparators });

            try
            {
                // Element 5 holds the total pair count in hex, for example "1E" for 30.
                MaxNumber = Convert.ToInt32(RecSplitStrings[5], 16);
            }
            catch (Exception)
            {
                MessageBox.Show("Error In number Of datapair");
                return false;
            }

            // rows receives the full count, before block 0 clamps its own copy to 25.
            rows = MaxNumber;

            MyTabel.IsTemperature = false;
            // Units 32, 33 and 35 mark the table as temperature; any other unit leaves
            // IsTemperature false.
            if(MyUnit == 32 ||
                MyUnit == 33 ||
                MyUnit == 35) 
            {
                MyTabel.IsTemperature = true;
            }

             MyTabel.UnitNumber = MyUnit;
             MyTabel.UnitName = ModuleC220Globals.UnitName(MyUnit);


            // Both working tables are schema-only clones of this one, so each row takes exactly
            // two string values.
            DataTable dtCustomTable = new DataTable();
            dtCustomTable.Columns.Add("Resistance(ohm)", typeof(string));
            dtCustomTable.Columns.Add("°C", typeof(string));


            DataTable DefaultTabel = new DataTable();
            DataTable TemperaturTabel = new DataTable();
            

            try
            {
                // A DataTable made with the plain constructor reports IsInitialized as true, so
                // the clones are taken; Clone copies columns, not rows.
                if (dtCustomTable.IsInitialized == true)
                {
                    DefaultTabel = dtCustomTable.Clone();
                    TemperaturTabel = dtCustomTable.Clone();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No customtabel");
                return false;
            }


            try
            {
                // The block selector is parsed as decimal with int.Parse, unlike the hex fields
                // around it.
                Block = int.Parse(RecSplitStrings[6]);
            }
            catch(Exception)
            {

                MessageBox.Show("Error In block selector");
                return false;
            }


            //Start position in Array of text
            //Array String =   {02,6F,72,51,71,00,02,13,88,FF,FE,53,37,00,03,13,88,FF,FE,53,37,00,04,13,88,FF,FE,53,37,00,05,13,88,FF,FE,53,37,00,06,13,88,FF,FE,53,37,00,07,13,88,FF,FE,53,37,00,08,13,88,FF,FE,53,37,00,09,13,88,FF,FE,53,37,00,10,13,88,FF,FE,53,37,00,11,13,88,FF,FE,53,37,03,F2}
            int UserConverterSector = 7;
            //Misc value before the reading start
            int Misc = 0;

            //Temporarily Resistance,ResistanceStr, Temperatur, and limit 
            //is used for convert, rise the datarange on convert, beween teperatur <==> resistance
            decimal Resistance = 0;
            decimal Temperatur = 0;


            #region "Read datablock"

            //Temp Array to build the data table
            String[] NewArr = null;

            DataRow NewTableRow = null;
            // Block 0 and block 1 both read their pairs starting at element 7 of their own reply.
            if (Block == 0) 
            {
                //This block for block 1 , there is 25 dataritemt description, that describe the resitance and its mached temperatur.
                DefaultTabel.Clear();

                // The table is marked complete unless the count is 25 or more; an exact count of
                // 25 also clears the flag and clamps to 25.
                MyTabel.TabelComplete = true;
                //Resistance range Part 1
                if (MaxNumber >= 25)
                {
                    MaxNumber = 25;
                    MyTabel.TabelComplete = false;
                }
               

                #region "Display And Calculate  Resistanc And Temperature part 1"
                //4 bytes resistance and 4 bytes Temperatur //Block 0 First 25
                try
                {
                    // Misc counts pairs from 1, and UserConverterSector moves through elements 7,
                    // 8 and onward, one per pair.
                    for (Misc = 1; Misc <= (MaxNumber); Misc++)
                    {

                        // Each element splits into resistance hex and temperature hex; both are
                        // read as Int32 in thousandths.
                        NewArr = RecSplitStrings[UserConverterSector].Split(new char[] {Checksum.TabelSeparators});

                        //Resitance
                        Resistance = Convert.ToInt32(NewArr[0], 16);
                        Temperatur = Convert.ToInt32(NewArr[1], 16);

                        // The unit chooses how the raw temperature becomes the shown value;
                        // resistance is divided by 1000 in every case.
                        switch (MyTabel.UnitNumber)
                        {
                            case 32:

                                if (Misc == 1)
                                {
                                    // MaxLower and MaxUpper come from the raw value before
                                    // conversion, so for unit 32 they stay in thousandths of
                                    // kelvin.
                                    MyTabel.MaxLower =Convert.ToInt32( Temperatur);
                                }
                                if (Misc == (MaxNumber))
                                {
                                    MyTabel.MaxUpper =Convert.ToInt32(Temperatur);
                                }
                                MyTabel.MinSpann = 10000;
                                //Resitance
                                Resistance = Resistance / 1000;

                              

                                //Kelvin
                                Temperatur = Temperatur - 273150;
                                // Example: raw 373150 minus 273150 gives 100000, and divided by
                                // 1000 gives 100.
                                Temperatur = Temperatur / 1000;
                                
                                break;

                            case 33:
                                if (Misc == 1)
                                {
                                    MyTabel.MaxLower = Convert.ToInt32(Temperatur);
                                }
                                if (Misc == (MaxNumber))
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur);
                                }
                                MyTabel.MinSpann = 10000;

                                //Resitance
                                Resistance = Resistance / 1000;
                                
                                //Fahrenheit
                                Temperatur = ((Temperatur - 273150) * 9) / (decimal)5.0;
                                // Example: raw 373150 gives (100000 × 9) / 5 = 180000, plus 32000
                                // gives 212000, and /1000 gives 212.
                                Temperatur = (Temperatur + 32000);
                                Temperatur = Temperatur / 1000;
                                
                                break;

                            case 35:
                                
                                 if (Misc == 1)
                                {
                                    MyTabel.MaxLower = Convert.ToInt32(Temperatur);
                                }
                                if (Misc == (MaxNumber))
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur);
                                }
                                // Units 32, 33 and 35 all set MinSpann to 10000, while the default
                                // branch sets 0.
                                MyTabel.MinSpann = 10000;
                                //Resitance
                                Resistance = Resistance / 1000;
                                
                                //Ohm
                                Temperatur = Temperatur / 1000;
                                // Unit 35 only rescales from thousandths, for example raw 2500
                                // becomes 2.5.
                                break;

                                

                            default:
                                //Resitance
                                Resistance = Resistance / 1000;

                                //for spann only
                                Temperatur = Temperatur / 1000;
                                
                                if (Misc == 1)
                                {
                                    // Convert.ToInt32 on a decimal rounds half to even: 1.5
                                    // becomes 2 and 2.5 also becomes 2, so both store 2000.
                                    MyTabel.MaxLower = Convert.ToInt32(Temperatur)*1000;
                                }
                                if (Misc == (MaxNumber))
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur)*1000;
                                }
                                MyTabel.MinSpann = 0;
                                break;    

                        }
                        #endregion

                        // Convert.ToString on a decimal uses the current culture, so the decimal
                        // mark in the table text follows the machine settings.
                        NewArr[0] = Convert.ToString(Resistance);
                        NewArr[1] = Convert.ToString(Temperatur);

                        // Rows.Add takes the string array as the row values; an element that
                        // splits into more than two parts throws ArgumentException, and the catch
                        // reports a block 1 error.
                        DefaultTabel.Rows.Add(NewArr);
                        UserConverterSector++;

                    }
                    // Replaces any earlier table, so block 0 always starts a fresh table.
                    MyTabel.MyCustomTabel = DefaultTabel;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error reading datapairs Block 1");
                    return false;
                }

            }
            else
            {

                //Reading Block 2
                #region "read block 2"
                try
                {
                    // Block 1 is accepted only after a block 0 that left exactly 25 rows; fewer or
                    // more rows return false with a message.
                    if (!(MyTabel.MyCustomTabel.Rows.Count == 25))
                    {
                        if (MyTabel.MyCustomTabel.Rows.Count < 25)
                        {
                            MessageBox.Show("Error reading datapairs, Block 1 Is missing. Rows = " + MyTabel.MyCustomTabel.Rows.Count.ToString());
                        }
                        else if (MyTabel.MyCustomTabel.Rows.Count > 25)
                        {
                            MessageBox.Show("Error reading datapairs,Start read Block 1 again. Rows =  " + MyTabel.MyCustomTabel.Rows.Count.ToString());
                        }
                        return false;
                    }
                }
                catch (Exception)
                {

                    // This catch only shows a message and falls through to the block 1 read; the
                    // failure may show up later when rows are merged into MyCustomTabel.
                    MessageBox.Show("Error reading datapairs, Block 1 Is missing");
                }

                #region "Display And Calculate  Resistanc And Temperature part 2"

                TemperaturTabel.Clear();
                try
                {
                    // Misc starts at 26 so it numbers the pairs of the whole table, while the data
                    // still starts at element 7; for example a total of 40 reads 15 pairs from
                    // elements 7 to 21.
                    for (Misc = 26; Misc <= MaxNumber; Misc++)
                    {
                        
                        NewArr = RecSplitStrings[UserConverterSector].Split(new char[] { Checksum.TabelSeparators });

                        //Resitance
                        Resistance = Convert.ToInt32(NewArr[0], 16);
                        Temperatur = Convert.ToInt32(NewArr[1], 16);

                        switch (MyTabel.UnitNumber)
                        {
                            case 32:

                                // Only MaxUpper changes here; MaxLower and MinSpann keep the
                                // values set by block 0.
                                if (Misc == MaxNumber)
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur);
                                }
                               
                                //Resitance
                                Resistance = Resistance / 1000;

                                //Kelvin
                                Temperatur = Temperatur - 273150;
                                Temperatur = Temperatur / 1000;

                                break;

                            case 33:
                              
                                if (Misc == MaxNumber)
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur);
                                }

                                //Resitance
                                Resistance = Resistance / 1000;

                                //Fahrenheit
                                Temperatur = ((Temperatur - 273150) * 9) / (decimal)5.0;
                                Temperatur = (Temperatur + 32000);
                                Temperatur = Temperatur / 1000;

                                break;

                            case 35:

                               
                                if (Misc == MaxNumber)
                                {
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur);
                                }
                                //Resitance
                                Resistance = Resistance / 1000;

                                //Ohm
                                Temperatur = Temperatur / 1000;
                                break;



                            default:
                                //Resitance
                                Resistance = Resistance / 1000;

                                //Celcius (100*1000)/1000 = 100
                                Temperatur = Temperatur / 1000;

                              
                                if (Misc == MaxNumber)
                                {
                                    // The default unit uses the same half-to-even rounding times
                                    // 1000 as in block 0.
                                    MyTabel.MaxUpper = Convert.ToInt32(Temperatur) * 1000;
                                }
                                break;

                        }

                       
                        #endregion

                        NewArr[0] = Convert.ToString(Resistance);
                        NewArr[1] = Convert.ToString(Temperatur);
                        TemperaturTabel.Rows.Add(NewArr);

                        UserConverterSector++;
                    }

                    // Rows are copied through ItemArray because a DataRow can belong to only one
                    // table; indexing with i follows the foreach order.
                    int i = 0;
                    foreach (DataRow item in TemperaturTabel.Rows)
                    {
                        NewTableRow = TemperaturTabel.Rows[i];
                        MyTabel.MyCustomTabel.Rows.Add(NewTableRow.ItemArray);
                        i++;
                    }

                    // Complete is set only after all pairs are appended without an exception.
                    MyTabel.TabelComplete = true;

                }
                catch (Exception)
                {
                    MessageBox.Show("Error reading datapairs Block 2");
                    return false;
                }

            }
                #endregion
            #endregion
            return true;
            
        }

        /// <summary>
        /// Converts eight hex characters into a float by taking four bytes in string order; any
        /// other length returns 0.0. Non-hex text throws FormatException, and null throws
        /// NullReferenceException.
        /// </summary>
        public static float MyStringToSingel(string Instring)
        {
            float Result = 0.0F;
            byte[] MyByteArray = new byte[4];

            if (Instring.Length == 8)
            {
                string Test = Instring.Substring(0, 2);
                MyByteArray[0] = Convert.ToByte(Test, 16);
                
                
                Test = Instring.Substring(2, 2);
                MyByteArray[1] = Convert.ToByte(Test, 16);

                Test = Instring.Substring(4, 2);
                MyByteArray[2] = Convert.ToByte(Test, 16);
                                
               
                Test = Instring.Substring(6, 2);
                MyByteArray[3] = Convert.ToByte(Test, 16);

                // BitConverter uses the machine's byte order; on a little-endian machine
                // "0000803F" gives bytes 00 00 80 3F, read as 0x3F800000, which is 1.0.
                Result = BitConverter.ToSingle(MyByteArray, 0);


            }

            return Result;
        }

        /// <summary>
        /// Sends a read-ID command on the 9600 port and maps element 9 of the reply to a family
        /// label. It returns "" when building, sending, waiting or checking fails, "Not defined"
        /// when the reply is too short, and for an unknown ID it returns whatever ReadManuFactoryId
        /// returns.
        /// </summary>
        public static string Read_330_IdFromDevice()
        {
            // 70C2300011
            // 70C3300010
            //70R2300011
            //70R330X010
            //70R450XX42
            //40052665?0

            //Buil command as string
            string _temp = "";
            string NewCommand = "";
            int TestCounter = 20;


            // A fresh instance is needed only because BuildReadId and CheckAnswer are instance
            // members.
            SC1504 MyCommand_9600 = new SC1504();

            // The shared answer field is cleared before sending, so the poll below reacts only to
            // a new reply.
            FormCommunication.AnswerFrom_9600_Port = "";

            NewCommand = "";

            if (MyCommand_9600.BuildReadId(ref NewCommand, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(NewCommand, false);
            }
            else return _temp;

            TestCounter = 20;
            // Polls up to 20 times with 100 ms waits, about 2 seconds; DoEvents keeps the UI
            // thread handling messages during the wait.
            while ((FormCommunication.AnswerFrom_9600_Port == "") && (TestCounter != 0))
            {
                Application.DoEvents();
                Thread.Sleep(100);
                TestCounter--;
            }
            // On a timeout the caller gets an empty string, with no message shown.
            if (TestCounter == 0)
            {
                return _temp;
            }


            string MyStatus = "";
            string MyCheckSum = "";
            // If the reply fails the checks, the status text from CheckAnswer is shown to the
            // user.
            if (MyCommand_9600.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyStatus, ref MyCheckSum) == false)
            {
                MessageBox.Show(MyStatus);
                return _temp;
            }

            // Indexing [0] is safe here: a counter above zero means the loop stopped because the
            // answer was not empty.
            if (FormCommunication.AnswerFrom_9600_Port[0] != Checksum.STX)  return _temp;


            // Substring(1, Length - 5) drops the first character and the last four; a reply of
            // fewer than five characters throws, and the catch only shows a message, so the
            // untrimmed text is split instead.
            string _TemString = FormCommunication.AnswerFrom_9600_Port;
            //Extract data
            try
            {
                //take away STX + FFAK + ETX + CHeksum amd HT
                _TemString = _TemString.Substring(1, _TemString.Length - 5);
            }
            catch (Exception)
            {
                MessageBox.Show("Error convert answer " + _TemString);
            }

            //remove space from array
            string[] RecSplitStrings = _TemString.Split(new char[] { Checksum.NewcharSeparators });

            //Indesifymanuffactory

            try
            {
                

                //Manufactory dont work
                switch (RecSplitStrings[9])
                {
                        //mA iMod mod300 500
                    case "70C2300011":
                        // Element 9 is matched against fixed ID strings; several IDs share one
                        // label, and IDs listed separately under G2 get labels with a "G2_"
                        // prefix.
                        _temp = "IPAQ_C/R230";
                        break;

                    case "70R2300011":
                        _temp = "IPAQ_C/R230";
                        break;

                    case "70C2300711":
                        _temp = "IPAQ_C/R230";
                        break;
                    case "70R2300711":
                        _temp = "IPAQ_C/R230";
                        break;

                    case "70C3100011":
                        _temp = "IPAQ_C/R310";
                        break;

                    case "70C3100711":
                        _temp = "IPAQ_C/R310";
                        break;

                    case "70R3100011":
                        _temp = "IPAQ_C/R310";
                        break;

                    case "70R3100711":
                        _temp = "IPAQ_C/R310";
                        break;


                    case "70C3300010":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "70C330X010":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "70R3300010":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "70R330X010":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "70C3300011":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "70R3300011":
                        _temp = "IPAQ_C/R330";
                        break;
                    case "4005266590":
                        _temp = "IPAQ_C/R330";
                        break;

                    case "4005266501":
                        _temp = "TT_33_C/R";
                        break;
                    case "4005266502":
                        _temp = "TT_33_C/R";
                        break;
                    case "4005266601":
                        _temp = "TT_33_C/R";
                        break;
                    case "4005266602":
                        _temp = "TT_33_C/R";
                        break;
                    case "70C4500042":
                        _temp = "IPAQ_C/R450";
                        break;

                    case "70R4500042":
                        _temp = "IPAQ_C/R450";
                        break;
                    case "70C4500742":
                        _temp = "IPAQ_C/R450";
                        break;

                    case "70R4500742":
                        _temp = "IPAQ_C/R450";
                        break;


                    //G2 R300

                    //8 bit
                    case "70R3300012":
                        _temp = "G2_IPAQ_C/R330";
                        break;

                    case "70R330X012":
                        _temp = "G2_IPAQ_C/R330";
                        break;

                    case "70C3300012":
                        _temp = "G2_IPAQ_C/R330";
                        break;

                    case "70C330X012":
                        _temp = "G2_IPAQ_C/R330";
                        break;

                    
                  

                    //G2 TT_33

                    //8 bit
                    case "4005266503":
                        _temp = "G2_TT_33_C/R";
                        break;

                    case "4005266540":
                        _temp = "G2_TT_33_C/R";
                        break;

                    case "4005266603":
                        _temp = "G2_TT_33_C/R";
                        break;

                    case "4005266640":
                        _temp = "G2_TT_33_C/R";
                        break;



                    //107 mode
                    case "70C5300010":
                        _temp = "IPAQ_C/R530";
                        break;
                    case "70C530X010":
                        _temp = "IPAQ_C/R530";
                        break;

                    case "70R5300010":
                        _temp = "IPAQ_C/R530";
                        break;
                    case "70R530X010":
                        _temp = "IPAQ_C/R530";
                        break;

                    case "70C5300011":
                        _temp = "IPAQ_C/R530";
                        break;
                    case "70R5300011":
                        _temp = "IPAQ_C/R530";
                        break;


                    case "4006067290":
                        _temp = "IPAQ_C/R530";
                        break;

                    case "4006067201":
                        _temp = "TT_53_C/R";
                        break;
                    case "4006067202":
                        _temp = "TT_53_C/R";
                        break;
                    case "4006067301":
                        _temp = "TT_53_C/R";
                        break;
                    case "4006067302":
                        _temp = "TT_53_C/R";
                        break;
                    default:
                        // An unknown ID triggers a second query, and its result, "Not defined" by
                        // default, becomes the return value.
                        _temp =ReadManuFactoryId();
                        break;
                }
            }
            catch (Exception)
            {
                // A reply with fewer than ten elements throws when element 9 is read; the label
                // then becomes "Not defined", unlike the "" returned on communication failures.
                MessageBox.Show("Error in answer, answer to short", _TemString);
                _temp = "Not defined";
            }

            return _temp;
        }

        /// <summary>
        /// Sends a manufacturer-ID query on the 9600 port and combines elements 6 and 4 of the
        /// reply into a family label. Every failure path, and any combination not listed, returns
        /// "Not defined", and only a failed trim shows a message.
        /// </summary>
        public static string ReadManuFactoryId()
        {
            //Buil command as string
            string _temp = "Not defined";
            string NewCommand = "";
            int TestCounter = 20;
            SC1504 MyCommand_9600 = new SC1504();
            FormCommunication.AnswerFrom_9600_Port = "";

            
            // An empty string from the builder is treated as a failed build, and nothing is sent.
            NewCommand = MyCommand_9600.BuildReadManufactoryID_FF("00", true);
            
            if ( NewCommand != "")
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(NewCommand, false);
            }
            else return _temp;

            TestCounter = 20;
            while ((FormCommunication.AnswerFrom_9600_Port == "") && (TestCounter != 0))
            {

                Application.DoEvents();
                Thread.Sleep(100);
                TestCounter--;
                
            }
            // Same 2-second poll as the read-ID query; a timeout returns "Not defined" without a
            // message.
            if (TestCounter == 0) return _temp;

            string MyStatus = "";
            string MyCheckSum = "";
            if (MyCommand_9600.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyStatus, ref MyCheckSum) == false)
            {
                // Unlike the read-ID path, a failed check is not shown to the user.
                return _temp;
            }
            
            if (FormCommunication.AnswerFrom_9600_Port[0] != Checksum.STX)  return _temp;


            string _TemString = FormCommunication.AnswerFrom_9600_Port;
            //Extract data
            try
            {
               // Index ami 9600 = 4 Index ami 485=3
                
                //take away STX + FFAK + ETX + CHeksum amd HT

                _TemString = _TemString.Substring(1, _TemString.Length - 5);
                

            }
            catch (Exception)
            {
                MessageBox.Show("Error convert answer " + _TemString);
                return _temp;
            }

            //remove space from array
            string[] RecSplitStrings = _TemString.Split(new char[] { Checksum.NewcharSeparators });

            //Indesifymanuffactory

            try
            {
                // Element 6 picks the group and element 4 refines it; for example "005B" with
                // "SC1506" gives "IPAQ_C/R530".
                switch (RecSplitStrings[6])
                {
                        //ipaq loop Power mA output
                    case "005B":
                        // When element 4 matches neither text, the label stays "Not defined".
                        if( RecSplitStrings[4]== "SC1801")
                        {
                             _temp = "G2_IPAQ_C/R330";
                        }
                        else if (RecSplitStrings[4] == "SC1506")
                        {
                            _temp = "IPAQ_C/R530";
                        }
                        
                        break;

                    //G2 ttx33
                    case "0045":
                        if (RecSplitStrings[4] == "SC1801")
                        {
                            _temp = "G2_TT_33_C/R";
                        }
                        else if (RecSplitStrings[4] == "SC1506")
                        {
                            _temp = "TT_53_C/R";
                        }
                        break;

                        //first in iPAQ Graphical
                    case "F001":
                        // "F001" is mapped only together with "SC1801".
                        if (RecSplitStrings[4] == "SC1801")
                        {
                            _temp = "G2_IPAQ_C/R330";
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // A reply with too few elements ends up here and also returns "Not defined".
                return _temp;
            }

            return _temp;
        }

        /// <summary>
        /// Sends the manufacturer-ID query on the RS485 port and returns element 6 of the reply as
        /// raw text, not a family label. It returns "" when building, waiting or checking fails,
        /// and "0000" when the reply has too few elements.
        /// </summary>
        public static string Read_1601_IdFromDevice()
        {
            //Buil command as string
            string _temp = "";
            string NewCommand = "";
            int TestCounter = 20;
            SC1504 MyCommand_9600 = new SC1504();
            FormCommunication.AnswerFrom_9600_Port = "";
            // Both answer fields are cleared, although only the RS485 field is polled and read
            // below.
            FormCommunication.AnswerFrom_RS485_Port = "";

            NewCommand = MyCommand_9600.BuildReadManufactoryID_FF("00", true);
            
            if (NewCommand != "")
            {
                FormCommunication.Default.OpenAndSendTo_485_Comport(NewCommand);
            }
            else return _temp;

            TestCounter = 20;
            // Same 20 × 100 ms poll, but on the RS485 answer field.
            while ((FormCommunication.AnswerFrom_RS485_Port == "") && (TestCounter != 0))
            {
                
               Application.DoEvents();
                Thread.Sleep(100);
                TestCounter--;
                
            } 
            if(TestCounter==0) return _temp;

            string MyStatus = "";
            string MyCheckSum = "";
            if (MyCommand_9600.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref MyStatus, ref MyCheckSum) == false)
            {
                MessageBox.Show(MyStatus);
                return _temp;
            }

           
            // No STX test is made on this path; only CheckAnswer checks the reply before it is
            // trimmed.
            string _TemString = FormCommunication.AnswerFrom_RS485_Port;
            //Extract data
            try
            {
                // Index ami 9600 = 3 Index ami 485=3
                
                //take away STX + FFAK + ETX + CHeksum amd HT
                //  02 		4B 		19 		19 		32 		01 		09 		49 		4D		4841 	5335 	36 		F014 	32 		00 		00 02 		31		-------
                _TemString = _TemString.Substring(1, _TemString.Length - 5);
            }
            catch (Exception)
            {
                // If the trim fails, the message is shown and the untrimmed reply is split.
                MessageBox.Show("Error convert answer " + _TemString);
            }

            //remove space from array
            string[] RecSplitStrings = _TemString.Split(new char[] { Checksum.NewcharSeparators });

            // Element 6 is returned as it is; a reply with seven or fewer elements falls back to
            // "0000".
            try
            {
                //extract last element 
                _temp = RecSplitStrings[6];
            }
            catch (Exception)
            {
                _temp = "0000";
            }

            return _temp;
        }
    }
}
