/*
 * Builds ASCII command frames for a transmitter and decodes its replies. Each Build method joins a
 * two-character command code, a packet id and parameters with Checksum.NewcharSeparators. When
 * asked for a complete command it wraps that body as STX, body, ETX, checksum and HT, and also
 * stores the result in the shared _newCommandString field. The reply parsers strip the leading STX
 * and the last four characters, split on the same separator and read fields by position.
 * CheckAnswer turns status codes into text, and the two SortLogAnswer variants fill log data
 * blocks from groups of three fields.
 */
#region "Imports"
using System;
using System.Linq;
using System.Windows;
using MessageBox = System.Windows.Forms.MessageBox; // the Windows Forms box, as the other SC1504 files use (WPF is not there under Mono)
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
#endregion
namespace MineTra._330
{
    public partial class SC1504
    {
        #region "Private part"
        #region "Declarations"
        #endregion
        #region "Private functions"
        #endregion
        #endregion
        
		/// <summary>
		/// Decodes a reply into a response text and a device status text. It returns true only when
		/// the response code is "00" and the reply has a third field. Field 0 is the response code,
		/// field 1 is not read, and field 2 is the device status. An unknown device status code is
		/// reported as text but does not count as an error, while a missing status field does.
		/// </summary>
		public bool CheckAnswer(
            string Answer, 
            ref string status,
            ref string DeviceStatus
            )
        {

            bool bError = false;

            // Both outputs are cleared first, so an early return leaves them empty.
            status = "";
            DeviceStatus = "";

            // An empty reply is rejected. Any reply that does not start with STX is
            // rejected before its status is decoded.
            if (string.IsNullOrEmpty(Answer) || Answer[0] != Checksum.STX)
            {
                return false;
            }

            try
            {
                // Removes the leading STX and the last four characters. For example, a
                // 12-character reply keeps the 7 characters at positions 1 to 7. A reply shorter
                // than 5 characters makes Substring throw, the message box shows it, and parsing
                // goes on with the reply as received.
                Answer = Answer.Substring(1, Answer.Length - 5);
            }
            catch (Exception)
            {
                MessageBox.Show("Error convert answer " + Answer);
            }

            // Split keeps empty entries, so an empty field between two separators still counts and
            // the field positions do not shift.
            var sort = Answer.Split(Checksum.NewcharSeparators);

            try
            {
                // Matching is exact and case-sensitive, so "0a" falls to the default branch and
                // counts as an error. Only "00" leaves bError false.
                switch (sort[0])
                {
                    case "00":
                        status = "Success";
                        break;
                    case "01":
                        status = "Crc error";
                        bError = true;
                        break;
                    case "02":
                        status = "Unsupported command";
                        bError = true;
                        break;
                    case "03":
                        status = "Unsupported in current state";
                        bError = true;
                        break;
                    case "04":
                        status = "Write error, memory fault";
                        bError = true;
                        break;
                    case "05":
                        status = "Read error, memory fault";
                        bError = true;
                        break;
                    case "06":
                        status = "Write error, parameter error";
                        bError = true;
                        break;
                    case "07":
                        status = "Write error, parameter checksum error";
                        bError = true;
                        break;
                    case "08":
                        status = "Buffer overflow";
                        bError = true;
                        break;
                    case "09":
                        status = "Password protected";
                        bError = true;
                        break;
                    case "0A":
                        status = "Invalid password";
                        bError = true;
                        break;
                    case "0B":
                        status = "Write protected";
                        bError = true;
                        break;
                    case "0C":
                        status = "Mode locked";
                        bError = true;
                        break;
                    case "0D":
                        status = "Invalid format";
                        bError = true;
                        break;
                    case "0E":
                        status = "Local terminal disabled";
                        bError = true;
                        break;
                    case "80":
                        status = "Table invalid";
                        bError = true;
                        break;
                    case "81":
                        status = "Table index invalid";
                        bError = true;
                        break;
                    case "82":
                        status = "Table data entry warning";
                        bError = true;
                        break;
                    case "83":
                        status = "Table raw value to large";
                        bError = true;
                        break;
                    case "84":
                        status = "Table raw value to small";
                        bError = true;
                        break;
                    case "85":
                        status = "Table adjusted value to large";
                        bError = true;
                        break;
                    case "86":
                        status = "Table adjusted value to small";
                        bError = true;
                        break;
                    case "87":
                        status = "Table invalid raw class";
                        bError = true;
                        break;
                    case "88":
                        status = "Table invalid raw unit";
                        bError = true;
                        break;
                    case "89":
                        status = "Table invalid adjusted class";
                        bError = true;
                        break;
                    case "8A":
                        status = "Table invalid adjusted unit";
                        bError = true;
                        break;
                    case "8B":
                        status = "Table invalid transaction";
                        bError = true;
                        break;
                    default:
                        // An unknown code keeps the raw field in the text, for example "7F
                        // Unknown".
                        status = sort[0] + " Unknown";
                        bError = true;
                        break;

                }//SWITCH
            }
            catch (Exception)
            {
                bError = true;
                status = "Error in response code / " + sort[0];
            }

            try
            {
                DeviceStatus = "Device status = ";
                DeviceStatus = "";
                // Field 2 holds the device status. A reply with fewer than three fields throws
                // here, and the catch below marks it as an error.
                switch (sort[2])
                {
                    case "00":
                        DeviceStatus += "Ok";
                        break;
                    case "01":
                        DeviceStatus += "Analog output saturated";
                        break;
                    // The 2x and 4x codes map onto largely the same texts, and codes 26 and 28,
                    // and 27 and 29, share texts as well.
                    case "21":
                        DeviceStatus += "R_ISOL";
                        break;
                    case "22":
                        DeviceStatus += "R_LEAD";
                        break;
                    case "23":
                        DeviceStatus += "R_LOOP";
                        break;
                    case "24":
                        DeviceStatus += "Underrange";
                        break;
                    case "25":
                        DeviceStatus += "Overrange";
                        break;
                    case "26":
                        DeviceStatus += "Sensor short";
                        break;
                    case "27":
                        DeviceStatus += "Sensor open";
                        break;
                    case "28":
                        DeviceStatus += "Sensor short";
                        break;
                    case "29":
                        DeviceStatus += "Sensor open";
                        break;
                    case "2A":
                        DeviceStatus += "Sensor invalid";
                        break;
                    case "2B":
                        DeviceStatus += "LIN_TABLE_INVALID";
                        break;
                    case "41":
                        DeviceStatus += "R_ISOL";
                        break;
                    case "42":
                        DeviceStatus += "R_LEAD";
                        break;
                    case "43":
                        DeviceStatus += "R_LOOP";
                        break;
                    case "44":
                        DeviceStatus += "Underrange";
                        break;
                    case "45":
                        DeviceStatus += "Overrange";
                        break;
                    case "46":
                        DeviceStatus += "Sensor short";
                        break;
                    case "47":
                        DeviceStatus += "Sensor open";
                        break;
                    case "48":
                        DeviceStatus += "Sensor short";
                        break;
                    case "49":
                        DeviceStatus += "Sensor open";
                        break;
                    case "4A":
                        DeviceStatus += "SENSOR_INVALID";
                        break;
                    case "4B":
                        DeviceStatus += "LIN_TABLE_INVALID";
                        break;
                    case "A2":
                        DeviceStatus += "Vs_LOW";
                        break;
                    case "A3":
                        DeviceStatus += "Vs_HI";
                        break;
                    case "A4":
                        DeviceStatus += "DAC_RANGE";
                        break;
                    case "A5":
                        DeviceStatus += "DAC_FEEDBACK";
                        break;
                    case "A6":
                        DeviceStatus += "LOOP_RESISTANCE";
                        break;
                    case "A7":
                        DeviceStatus += "DAC_ACK";
                        break;
                    case "E2":
                        DeviceStatus += "Amb_Low";
                        break;
                    case "E3":
                        DeviceStatus += "Amb_Hi";
                        break;
                    case "E4":
                        DeviceStatus += "HW_CJC";
                        break;
                    case "E5":
                        DeviceStatus += "HW_ADC";
                        break;
                    case "E9":
                        DeviceStatus += "HW_RAM";
                        break;
                    case "ED":
                        DeviceStatus += "CODE_CRC";
                        break;
                    case "EE":
                        DeviceStatus += "HW_FLASH";
                        break;
                    case "EF":
                        DeviceStatus += "HW_MCU";
                        break;
                    default:
                        // Unlike an unknown response code, an unknown device status only changes
                        // the text and does not make the method return false. This text starts
                        // with a space.
                        DeviceStatus += " " + sort[2] + " Unknown";
                        break;

                }//SWITCH

            }
            catch (Exception)
            {
                // When field 2 is missing, reading it again for this message throws, so the inner
                // catch shows the second message instead.
                try { System.Windows.Forms.MessageBox.Show("Error in Device status / " + sort[2]); }
                catch (Exception) { System.Windows.Forms.MessageBox.Show("Unknon error in Checkanswer"); }
                   
                bError = true;
            }


            if (bError) {return false;}
            return true;
        }

        /// <summary>
        /// Parses a log reply into integer log blocks. Fields 6, 7 and 8 give the temperature
        /// block's number, unit and value. Starting at field 9, or at field 12 when field 9 is
        /// "FB", the rest is read as groups of three hex fields: a type code, a number and a value.
        /// Returns false when the reply does not start with STX, has 15 fields or fewer, or a
        /// conversion throws. Blocks filled before a throw keep their new values.
        /// </summary>
        public bool SortLogAnswer(
            string Answer,
            ref string MyCurrent,
            ref string MyTemperature,
            ref LogDataBlock CurrentBlock,
            ref LogDataBlock TempBlock,
            ref LogDataBlock UnCurrectedTemp,
            ref LogDataBlock CJCTemp
            )
        {

            bool bError = false;

            // MyCurrent stays "No value" unless a group with type code "00" is found.
            MyCurrent = "No value";
            MyTemperature = "No value";

            if (Answer[0] != Checksum.STX)
            {
                return false;
            }

            try
            {
                Answer = Answer.Substring(1, Answer.Length - 5);
            }
            catch (Exception)
            {
                MessageBox.Show("Error convert answer " + Answer);
            }

            var sort = Answer.Split(Checksum.NewcharSeparators);

            int InCount = sort.Count();
            int iRun = 0;
            //The answer is a list of samples labeled as irun-1, irun and Irun+1
            //But the permant sampels 3, 4 and 5 defines the sample measurment , Current, Temperature,uncorrected temperature or CJC.

            if (InCount > 15) // only to get all data
            {
                // Example: with 18 fields and field 9 equal to "FB", groups start at 12 and 15 and
                // the loop stops at 18. Without "FB", groups start at 9, 12 and 15.
                iRun = 9; // here can start the loop
                if (sort[iRun] == "FB") // this is the FB_EndData frame type in the answer
                {
                    iRun = 12;
                }
            }
            else
            {
                // Setting iRun to InCount makes the check below fail, so a short reply returns
                // false without touching any block.
                iRun = InCount;
            }

            try
            {
                if (iRun < InCount)
                {

                    // The temperature block comes from fixed fields before the group loop.
                    // Convert.ToInt32 with base 16 throws on a field that is not valid hex, and
                    // the catch turns that into false.
                    TempBlock.MessuredValue = Convert.ToInt32(sort[8], 16);
                    TempBlock.Unit = Convert.ToInt32(sort[7], 16);
                    TempBlock.Number = Convert.ToInt32(sort[6], 16);

                    do
                    {
                        // Codes 0A to 15 and any unlisted code are skipped without reading the
                        // other two fields of their group.
                        switch (sort[iRun])
                        {
                            case "00":
                                // If fewer than three fields remain in a 00, 08 or 09 group, the
                                // index iRun + 2 is out of range and the method returns false.
                                CurrentBlock.MessuredValue = Convert.ToInt32(sort[iRun + 2], 16);
                                CurrentBlock.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                // Unit takes the type code field itself: 0 here, 8 for the CJC
                                // group and 9 for the uncorrected temperature.
                                CurrentBlock.Unit = Convert.ToInt32(sort[iRun], 16);
                                // MyCurrent gets the raw hex text of the value, not the converted
                                // number.
                                MyCurrent = sort[iRun + 2];
                                break;
                            case "08":
                                CJCTemp.MessuredValue = Convert.ToInt32(sort[iRun + 2], 16);
                                CJCTemp.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                CJCTemp.Unit = Convert.ToInt32(sort[iRun], 16);
                                break;
                            case "09":
                                UnCurrectedTemp.MessuredValue = Convert.ToInt32(sort[iRun + 2], 16);
                                UnCurrectedTemp.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                UnCurrectedTemp.Unit = Convert.ToInt32(sort[iRun], 16);
                                break;
                            case "0A":
                                break;
                            case "0B":
                                break;
                            case "0C":
                                break;
                            case "0D":
                                break;
                            case "0E":
                                break;
                            case "0F":
                                break;
                            case "10":
                                break;
                            case "11":
                                break;
                            case "12":
                                break;
                            case "13":
                                break;
                            case "14":
                                break;
                            case "15":
                                break;
                        }
                        //loop 
                        iRun = iRun + 3;
                    } while (iRun < InCount);

                }
                else { bError = true; }
            }
            catch (Exception) { bError = true; }

            if (bError) { return false; }
            return true;
        }

        /// <summary>
        /// Uses the same framing, start position and three-field grouping as SortLogAnswer, but
        /// passes temperature values through MyStringToSingel into MessuredValueFloat. The current
        /// group is still read as an integer. The CJC group fills both the float value and the
        /// integer value, while the uncorrected temperature group fills only the float value.
        /// </summary>
        public bool SortLogAnswer_530(
            string Answer,
            ref string MyCurrent,
            ref string MyTemperature,
            ref LogDataBlockFloat CurrentBlock,
            ref LogDataBlockFloat TempBlock,
            ref LogDataBlockFloat UnCurrectedTemp,
            ref LogDataBlockFloat CJCTemp
            )
        {

            bool bError = false;

            MyCurrent = "No value";
            MyTemperature = "No value";
            string tmp = "";

            if (Answer[0] != Checksum.STX)
            {
                return false;
            }

            try
            {
                Answer = Answer.Substring(1, Answer.Length - 5);
            }
            catch (Exception)
            {
                MessageBox.Show("Error convert answer " + Answer);
            }

            var sort = Answer.Split(Checksum.NewcharSeparators);

            int InCount = sort.Count();
            int iRun = 0;
            //The answer is a list of samples labeled as irun-1, irun and Irun+1
            //But the permant sampels 3, 4 and 5 defines the sample measurment , Current, Temperature,uncorrected temperature or CJC.

            if (InCount > 15) // only to get all data
            {
                // As in SortLogAnswer, groups start at field 9, or at 12 when field 9 is "FB", and
                // a reply of 15 fields or fewer returns false.
                iRun = 9; // here can start the loop
                if (sort[iRun] == "FB") // this is the FB_EndData frame type in the answer
                {
                    iRun = 12;
                }
            }
            else
            {
                iRun = InCount;
            }

            try
            {
                if (iRun < InCount)
                {
                    tmp = sort[8];
                    // Field 8 goes through MyStringToSingel here, whereas SortLogAnswer converts
                    // it as a hex integer.
                    TempBlock.MessuredValueFloat = MyStringToSingel(tmp, "Temp value");  
                    TempBlock.Unit = Convert.ToInt32(sort[7], 16);
                    TempBlock.Number = Convert.ToInt32(sort[6], 16);

                    do
                    {
                        switch (sort[iRun])
                        {

                            case "00":
                                CurrentBlock.MessuredValue = Convert.ToInt32(sort[iRun + 2], 16);
                                CurrentBlock.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                CurrentBlock.Unit = Convert.ToInt32(sort[iRun], 16);
                                MyCurrent = sort[iRun + 2];
                                break;
                            case "08":
                                tmp = sort[iRun + 2];
                                CJCTemp.MessuredValueFloat = MyStringToSingel(tmp, "CJC value");  
                                // The CJC field is converted twice. It must satisfy
                                // MyStringToSingel and also be valid hex, otherwise
                                // Convert.ToInt32 throws and the method returns false.
                                CJCTemp.MessuredValue = Convert.ToInt32(sort[iRun + 2], 16);
                                CJCTemp.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                CJCTemp.Unit = Convert.ToInt32(sort[iRun], 16);
                                break;
                            case "09":
                                tmp = sort[iRun + 2];
                                UnCurrectedTemp.MessuredValueFloat = MyStringToSingel(tmp, "Uncorrected temp Ch1"); 
                              
                                UnCurrectedTemp.Number = Convert.ToInt32(sort[iRun + 1], 16);
                                UnCurrectedTemp.Unit = Convert.ToInt32(sort[iRun], 16);
                                break;
                            case "0A":
                                break;
                            case "0B":
                                break;
                            case "0C":
                                break;
                            case "0D":
                                break;
                            case "0E":
                                break;
                            case "0F":
                                break;
                            case "10":
                                break;
                            case "11":
                                break;
                            case "12":
                                break;
                            case "13":
                                break;
                            case "14":
                                break;
                            case "15":
                                break;
                        }
                        //loop 
                        iRun = iRun + 3;
                    } while (iRun < InCount);

                }
                else { bError = true; }
            }
            catch (Exception) { bError = true; }

            if (bError) { return false; }
            return true;
        }
        /// <summary>
        /// Packet id a transmitter on the RS-485 line (1601) answers to whatever bus address it
        /// is configured with. The builders put it in place of Packet_ID when called with
        /// useFixedAddress, so the one transmitter on the configuration kit answers.
        /// </summary>
        private const string FIXED_ADDRESS = "FF";

        /// <summary>
        /// This command should send a 41 code to request the transmitter start sending unsolicited Measured Response frames.
        /// </summary>        
        /// <param name="Packet_ID"></param>        
        /// <param name="Active_history"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>
        public string BuildReadDeviceCommand_41( 
            string Packet_ID,
            string Active_history,           
            bool CompleteCommand = true,
            bool useFixedAddress = false)
        {
            // With useFixedAddress the given Packet_ID is ignored and FIXED_ADDRESS goes into the
            // frame.
            if (useFixedAddress)
            {
                Packet_ID = FIXED_ADDRESS;
            }
            string GetString = "";
            string tmpString = "";
            // The text "True" is returned when Active_history fails to parse. A caller can tell it
            // apart from a result, because a complete frame starts with STX and a bare body starts
            // with "41".
            GetString = System.Convert.ToString(true);

            try
            {
                // Convert.ToUInt16 parses decimal text only as a check. The result is discarded
                // and Active_history goes into the body as given. For example, "0100" passes and
                // is sent as "0100", while "1A" or "70000" returns "True".
                Convert.ToUInt16(Active_history);
            }
            catch (Exception)
            {
                return GetString;
            }

            // Example body: Packet_ID "05" and Active_history "1" give 41, 05 and 1 joined by the
            // separator.
            tmpString = "41" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + Active_history;  


            // Only a complete command updates _newCommandString. With CompleteCommand false, the
            // bare body comes back and the field keeps its previous value.
            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                // The checksum is computed over the body alone, so the STX, ETX and HT added
                // around it are not included in it.
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }


        /// <summary>
        /// this command should send an 02 request to the transmitter that it should reply with an FD response
        /// </summary>        
        /// <param name="Packet_ID"></param>
        /// <param name="Samples"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>        
        public string BuildLogCommand(
            string Packet_ID,            
            string Samples,
            bool CompleteCommand)
        {         
            // There is no useFixedAddress option here, so the caller's Packet_ID is always used.
            string GetString = "";
            string tmpString = "";
            GetString = System.Convert.ToString(true);

            try
            {
                // Samples must parse as a decimal UInt16, otherwise the text "True" comes back
                // instead of a command.
                Convert.ToUInt16(Samples);
            }
            catch (Exception)
            {
                return GetString;
            }

            // Example body: Packet_ID "05" and Samples "10" give 02, 05 and 10 joined by the
            // separator.
            tmpString = "02" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + Samples;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }



        /// <summary>
        /// this command should send an 0A request to the transmitter that it should reply with an FE response
        /// </summary>        
        /// <param name="Packet_ID"></param>
        /// <param name="Samples"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>        
        public string BuildExtendedLogCommand(
            string Packet_ID,
            string Samples,
            bool CompleteCommand)
        {    
            string GetString = "";
            string tmpString = "";
            GetString = System.Convert.ToString(true);

            try
            {
                // Same check as BuildLogCommand: text that does not parse as a decimal UInt16
                // returns "True".
                Convert.ToUInt16(Samples);
            }
            catch (Exception)
            {
                return GetString;
            }

            // The body differs from BuildLogCommand only in the command code.
            tmpString = "0A" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + Samples;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }


        /// <summary>
        /// this command should send an 44 request to the transmitter that it should reply with a 45 response.  
        /// </summary>
        /// <param name="Packet_ID"></param>
        /// <param name="Part"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>
        public string BuildReadTabelCommand(
            string Packet_ID,
            string Part,
            bool CompleteCommand = true,
            bool useFixedAddress = false)
        {
            // With useFixedAddress the caller's Packet_ID is replaced by FIXED_ADDRESS.
            if (useFixedAddress)
            {
                Packet_ID = FIXED_ADDRESS;
            }
            string GetString = "";
            string tmpString = "";
            GetString = System.Convert.ToString(true);

            try
            {
                // Part must parse as a decimal UInt16 and is then inserted as given.
                Convert.ToUInt16(Part);
            }
            catch (Exception)
            {
                return GetString;
            }

            // A fixed "00" field sits between the packet id and Part, so the body has four fields,
            // for example 44, 05, 00 and 1.
            tmpString = "44" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + "00" + Checksum.NewcharSeparators + Part;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }


        /// <summary>
        /// this command should send an 01 request to the transmitter that it should reply with an 03 response.  
        /// This should send the Status response packet, as defined in the 520D protocol specification to the Terminal
        /// </summary>        
        /// <param name="Packet_ID"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>
        public string BuildReadDeviceStatus(
            string Packet_ID,            
            bool CompleteCommand = true,
            bool useFixedAddress = false)
        {
            if (useFixedAddress)
            {
                Packet_ID = FIXED_ADDRESS;
            }
            // No argument is checked, so this builder never returns "True".
            string GetString = "";
            string tmpString = "";

            // The body ends with a separator after the packet id and carries no data field. The
            // checksum covers that trailing separator too.
            tmpString = "01" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators;

            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;             
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }

        /// <summary>
        /// This command should send a 42 request to switch the current simulation on or off with the given current.
        /// </summary>        
        /// <param name="Packet_ID"></param>
        /// <param name="OnOff"></param>
        /// <param name="Current"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>
        public string BuildSimulationCommand(
            string Packet_ID,            
            string OnOff,
            int Current,
            bool CompleteCommand)
        {
            string GetString = "";
            string tmpString = "";

            GetString = System.Convert.ToString(true);

            try
            {
                // OnOff must parse as a decimal UInt16. It goes into the frame as given.
                Convert.ToUInt16(OnOff);
            }
            catch (Exception)
            {
                return GetString;
            }

            try
            {
                // Current is written as uppercase hex and passed to FixedStingLength with 4. For
                // example, 1000 gives "3E8" before that call. A negative Current gives eight hex
                // digits, such as "FFFFFFFF" for -1.
                string hex = Current.ToString("X");
                FixedStingLength(ref hex, 4);
                tmpString = hex;
            }
            catch (Exception)
            {
                return GetString;
            }

            // At this point tmpString still holds the hex current, so it becomes the last field
            // after OnOff.
            tmpString = "42" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + OnOff + Checksum.NewcharSeparators + tmpString;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }

        /// <summary>
        /// Unlock command
        /// </summary>
        /// <param name="Packet_ID"></param>
        /// <param name="Password"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns> 
        public string BuildWriteUnLockCommand_08(
            string Packet_ID,            
            string Password,
            bool CompleteCommand = true,
            bool useFixedAddress = false)
        {
            if (useFixedAddress)
            {
                Packet_ID = FIXED_ADDRESS;
            }

            string GetString = "";
            string tmpString = "";
            
            // Password is inserted as given with no check, so this builder never returns "True".
            tmpString = "08" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + Password;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
            
          
        }



        /// <summary>
        /// Has the same shape as BuildReadDeviceStatus, with code "FF" and a trailing separator,
        /// but has no useFixedAddress option.
        /// </summary>
        public string BuildReadManufactoryID_FF(
            string Packet_ID,            
            bool CompleteCommand)
        {
            string GetString = "";
            string tmpString = "";

            tmpString = "FF" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators;

            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;                
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;
        }



        /// <summary>
        /// Write new password command
        /// </summary>
        /// <param name="Packet_ID"></param>
        /// <param name="Password"></param>
        /// <param name="NewPassword"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns> 
        public string BuildWriteNewPasswordCommand_07(
            string Packet_ID,           
            string Password,
            string NewPassword,
            bool CompleteCommand)
        {

            string GetString = "";
            string tmpString = "";

            // The old and new passwords go in as given, in that order, after the packet id.
            tmpString = "07" + Checksum.NewcharSeparators + Packet_ID + Checksum.NewcharSeparators + Password + Checksum.NewcharSeparators + NewPassword;


            if (CompleteCommand)
            {
                _newCommandString = tmpString;
                Checksum checksum = new Checksum(tmpString);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                tmpString = _newCommandString;
            }

            GetString = tmpString;
            return GetString;


        }


        /// <summary>
        /// Sending one or two 43 command.
        /// The tabel consist if 25 values in a row with a maximum split and send to command ones the 25 values are exchaust
        /// 
        /// </summary>
        /// <param name="MyTabel"></param>
        /// <param name="NewCommand1"></param>
        /// <param name="NewCommand2"></param>
        /// <param name="CompleteCommand"></param>
        /// <returns></returns>
        public bool BuilNewWriteUserTabel(
            CustomTabel MyTabel,
            ref string NewCommand1,
            ref string NewCommand2,
            bool CompleteCommand)
        {
            // This method returns false when a row fails to convert. Such a row is also missing
            // from the commands.
            bool MyReturn = false;
            MyReturn = true;

            NewCommand1 = "";
            NewCommand2 = "";
            string Zero = ",00";
            string Comma = ",";
            Zero = Checksum.NewcharSeparators + "00";
            Comma = System.Convert.ToString(Checksum.NewcharSeparators);

            // Both commands start with "43", a "00" field and a separator. Unlike the other
            // builders, no Packet_ID is placed in the body.
            NewCommand1 = "43" + Zero + Comma;

            string tmpInput = "";
            string tmpOutput = "";

            string AppendText = "";
            string Append2 = "";

            int Run = 0;
            int index = 0;
            string itm = "";
            decimal tmp = 0;

            // Rows are read through Rows[Run] rather than through row. Run goes up in both the
            // success path and the catch path, so it always equals the position of row.
            foreach (System.Data.DataRow row in MyTabel.MyCustomTabel.Rows)
            {
                System.Data.DataRow ScalingRow = null;
                try
                {
                    ScalingRow = MyTabel.MyCustomTabel.Rows[Run];

                    // Column 0 is scaled by 1000 and truncated toward zero by the int cast. A
                    // result outside the int range throws, and the row is dropped. Example: 4.0
                    // gives 4000, hex "FA0", which is then passed to FixedStingLength with 8.
                    tmp = Convert.ToDecimal(ScalingRow.ItemArray[0]) * 1000;
                    int int_tmp = (int)tmp;
                    tmpInput = System.Convert.ToString(int_tmp.ToString("X"));
                    FixedStingLength(ref tmpInput, 8);

                    if (MyTabel.IsTemperature)
                    {
                        // Units 32, 33 and 35 add 273150 to the scaled value. Example: 25.5 gives
                        // 25500 + 273150 = 298650, hex "48E9A". Any other temperature unit shows a
                        // message box for every row and gets no offset.
                        switch (MyTabel.UnitNumber)
                        {
                            case 32:
                                tmp = Convert.ToDecimal(ScalingRow.ItemArray[1]) * 1000;
                                tmp += Convert.ToDecimal(273150); //Coefficient Units °C to K
                                break;
                            case 33:  
                                tmp = Convert.ToDecimal(ScalingRow.ItemArray[1]) * 1000;
                                tmp += Convert.ToDecimal(273150); //Coefficient Units °C to K
                                break;
                            case 35: 
                                tmp = Convert.ToDecimal(ScalingRow.ItemArray[1]) * 1000;
                                tmp += Convert.ToDecimal(273150); //Coefficient Units °C to K
                                break;
                            default: 
                                System.Windows.Forms.MessageBox.Show("No temperature");                                                              
                                tmp = Convert.ToDecimal(ScalingRow.ItemArray[1]) * 1000;                               
                                break;
                        }

                    }
                    else
                    {
                        // Tables that are not temperature tables scale column 1 the same way, with
                        // no offset.
                        tmp = Convert.ToDecimal(ScalingRow.ItemArray[1]) * 1000;
                    }

                    int_tmp = (int)tmp;
                    tmpOutput = System.Convert.ToString(int_tmp.ToString("X"));
                    FixedStingLength(ref tmpOutput, 8);


                    // index only advances after both values of a row have converted. A row
                    // that throws is dropped and Run still moves on to the next row, so
                    // index counts only the rows that converted.
                    Run += 1;
                    index += 1;

                    // The first 25 converted rows go to the first command, and every later row,
                    // however many there are, goes to the second. Each pair is written after a
                    // separator as input:output.
                    if (index <= 25)
                    {
                        AppendText += Comma + tmpInput + ":" + tmpOutput;
                    }
                    else
                    {
                        Append2 += Comma + tmpInput + ":" + tmpOutput;
                    }


                }
                catch (Exception)
                {
                    Run += 1;
                    MyReturn = false;
                }

            }

            //put the 25 values in the first command string
            if(index <= 25)
            {    
                // The count in each command is the total number of converted rows, not the rows in
                // that command. Example: 30 rows give "1E", with 25 pairs in part "00" and 5 pairs
                // in part "01".
                itm = index.ToString("X");
                FixedStingLength(ref itm, 2);           

                // With no converted rows, index is 0, so the first command carries a zero count
                // and no pairs.
                NewCommand1 = NewCommand1 + "00" + Comma + itm + Comma + "00" + AppendText;

            }
            else            
            {
                itm = index.ToString("X");
                FixedStingLength(ref itm, 2);                 


                NewCommand2 = NewCommand1;   // double create part 2 and1 for sending two commands
                NewCommand1 = NewCommand1 + "00" + Comma + itm + Comma + "00" + AppendText;
                // The last field before the pairs is the part number: "00" in the first command
                // and "01" in the second.
                NewCommand2 = NewCommand2 + "00" + Comma + itm + Comma + "01" + Append2;                
            }
           

            // Without CompleteCommand both bodies come back unframed, and NewCommand2 is empty
            // unless more than 25 rows converted.
            if (CompleteCommand)
            {           
                _newCommandString = NewCommand1;
                Checksum checksum = new Checksum(NewCommand1);
                _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;              
                NewCommand1 = _newCommandString;
               

                if (index > 25)
                {              
                    _newCommandString = NewCommand2;
                    checksum = new Checksum(NewCommand2);
                    _newCommandString = Checksum.STX + _newCommandString + Checksum.ETX + checksum.AsciiCheckSum + Checksum.HT;
                   
                    NewCommand2 = _newCommandString;

                }
                else
                {
                    // For a single-part table NewCommand2 ends up empty, which tells the caller
                    // that only one command needs sending.
                    NewCommand2 = "";                  
                }
            }

            return MyReturn;
        }



    /// <summary>
    /// Writes four bytes as uppercase hex, passes each to FixedStingLength with 2, and joins them
    /// in argument order. Example: the bytes 10 and 255 start out as "A" and "FF". If anything
    /// throws, the empty string comes back.
    /// </summary>
    public string Build4DecimalBytestring(byte In_0, byte In_1, byte  In_2, byte In_3  )
    {
        string GetString = "";

        try
        {
            string Data = In_0.ToString("X");
            FixedStingLength(ref Data, 2);

            string Data1 = In_1.ToString("X");
            FixedStingLength(ref Data1, 2);

            string Data2 = In_2.ToString("X");
            FixedStingLength(ref Data2, 2);

            string Data3 = In_3.ToString("X");
            FixedStingLength(ref Data3, 2);

            GetString =(Data + Data1 + Data2 + Data3);
            return GetString;

        }
        catch (Exception)
        {
            return GetString;
        }

       

    }

    }

   
       
}//Namespace
