/*
 * Links the calibration program to a transmitter, either over "SPI" with tab-separated text
 * commands that begin with MICROPAQSOFT, or over "RS485" with STX/ETX framed packets, depending on
 * TypeOf201. ReadRegister loads factory and customer settings from a per-user registry key,
 * creating the key with defaults when it is missing, and copies them into FormCalibration. Each
 * read or write method builds a payload, wraps it for the active link and passes it to
 * FormCommunication.OpenMicoPaqPortComport. It then sets MicroPaqCommand to the matching request
 * code and calls StartMicroPaqAnswer. Every message box is shown only when
 * FormCalibrationControl.CheckBoxMessage is ticked, and some error paths also stop
 * FormCalibration.TimerNextCommand.
 */
using Microsoft.VisualBasic;
using System;

using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime;



using Microsoft.VisualBasic.ApplicationServices;

using MineTra;

namespace MineTra
{
    sealed partial class ModuleMicoPAQ
    {

        // Variable declarations
        private static string Test_XTR;
        /// <summary>
        /// Test_EE holds the last complete EEPROM packet built by the RS485 paths, with checksum
        /// and tab, and WriteCorrectionRegToEEprom sends this field itself. Test_XTR, declared just
        /// above, holds a trimmed copy of the last XTR108 register frame.
        /// </summary>
        private static string Test_EE;

        public static int LastCharInInBuffer,
        RangeIndex, GainIndex, SpannIndex, PcRangeIndex, PcGainIndex, PcSpannIndex, CustomSpann;
        public static int MyHighBaseSpann;

        public static float MyErrorCorrectionFactor;
        public static int CustomTemp;

        public static float MyOffsetZero, MyOffsetIref;
        public static int OffsetInSpann;
        public static int MyStartIref, MyStartZero;
        public static int MyZero, MyIref;
        public static int MyZeroSave, MyIrefSave;
        public static string MyDate;

        private static int ExtraTime;
        /// <summary>
        /// Two-digit text of the software version as shown on FormCalibration. WriteInitToEEprom
        /// case 2 joins it into the init record.
        /// </summary>
        public static string SoftWareVersion;
        /// <summary>
        /// Two-digit text of the PC number, padded the same way as SoftWareVersion and also used by
        /// WriteInitToEEprom case 2.
        /// </summary>
        public static string PcNumber;
        /// <summary>
        /// Read from the registry with defaults of 20020 and 19980, which lie 20 either side of
        /// 20000.
        /// </summary>
        public static int MaxLimit;
        public static int MinLimit;

        /// <summary>
        /// Holds the text "Select comport" until a port name has been stored in the registry.
        /// </summary>
        public static string MyComPort;
        /// <summary>
        /// The first-run branch of ReadRegister writes no value for this name, so the default text
        /// "Select file" is what gets read back on a fresh key.
        /// </summary>
        public static string MySerialNumberFile;

        public static ulong PcCalibrationChecksum;


        public static CalibrationDataDef PresentMeasure;
        public static CalibrationDataDef MyTestValue;

        // End variable declarations

        //Define EEPROM structure and addresses to the sections
        //SHARP
        const int SHARP_ADDRESS = 0;
        /// <summary>
        /// Each of the five range blocks takes 72 bytes, so they start at 48, 120, 192, 264 and
        /// 336. NEXT_FREE_X comes to 408, which is below CUSTOM_ADDRESS at 448.
        /// </summary>
        const int BASE_SIZE = 72;

        const int RANGE_1_ADDRESS = 48;
        const int RANGE_2_ADDRESS = RANGE_1_ADDRESS + BASE_SIZE;
        const int RANGE_3_ADDRESS = RANGE_2_ADDRESS + BASE_SIZE;
        const int RANGE_4_ADDRESS = RANGE_3_ADDRESS + BASE_SIZE;
        const int RANGE_5_ADDRESS = RANGE_4_ADDRESS + BASE_SIZE;
        const int NEXT_FREE_X = RANGE_5_ADDRESS + BASE_SIZE;


        //CUSTOM
        const int CUSTOM_ADDRESS = 448;

        public static CustomSettingDef CustomerSetting;
        /// <summary>
        /// The custom section begins with a 16-byte tag at 448. The lower and upper range fields
        /// follow at 464 and 468, and under/over scale at 472. The one-byte connection,
        /// compensation and RTD type fields sit at 476, 477 and 478, leaving 479 as the next free
        /// address.
        /// </summary>
        const int TAG_ADDRESS = 448;
        const int LOWER_RANGE_ADDRESS = TAG_ADDRESS + 16;
        const int HIGER_RANGE_ADDRESS = LOWER_RANGE_ADDRESS + 4;
        const int UNDER_OVER_SCALE = HIGER_RANGE_ADDRESS + 4;
        const int CONNECTION = UNDER_OVER_SCALE + 4;
        const int R_COMPENSATION = CONNECTION + 1;
        const int RTD_TYPE = R_COMPENSATION + 1;
        const int NEXT_FREE_CUSTOM = RTD_TYPE + 1;

        // FACTORY
        public static FactorySettingsDef FactorySettings;
        /// <summary>
        /// Factory layout: factory ID at 480, product ID at 482 and software ID at 484, each two
        /// bytes. The calibration date takes six bytes at 486 and the serial number six at 492, so
        /// the next free address is 498.
        /// </summary>
        const int FACTORY_ADDRESS = 480;
        const int FACTORY_ID = FACTORY_ADDRESS ;
        const int PRODUCT_ID = FACTORY_ID + 2;
        const int SOFTWARE_ID = PRODUCT_ID + 2;
        const int CALIBRATION_DATE = SOFTWARE_ID + 2; 
        const int SERIAL_NUMBER = CALIBRATION_DATE + 6; 
        const int NEXT_FREE_FACTORY = SERIAL_NUMBER + 6; 
        /// <summary>
        /// Full key name built by ReadRegister, in the absolute form that Registry.GetValue and
        /// Registry.SetValue accept.
        /// </summary>
        public static string RegisterPath;
        public static int MicroPAQPresentActivetyCounter;
        public static int MicroPAQLastActivetyCounter;
        public static bool MicroPAQMessageReady;
        /// <summary>
        /// Each send path sets this to one of the request codes below after the port call and
        /// before StartMicroPaqAnswer, so it names the last request sent when that call runs.
        /// </summary>
        public static int MicroPaqCommand;
        public static bool MicroPaqCommandStatus;
        /// <summary>
        /// Request codes for MicroPaqCommand. The RS485 calibration write and
        /// WriteCalibrationBlockEEprom both use WRITE_CALIBRATION_BLOCK, while the SPI calibration
        /// write uses WRITE_CALIBRATION_EEPROM.
        /// </summary>
        public const int READ_ALL_EEPROM = 1;
        public const int WRITE_ALL_EEPROM = 2;
        public const int READ_SECTOR_EEPROM = 3;
        public const int WRITE_SECTOR_EEPROM = 4;
        public const int READ_XTR108_REGISTER = 5;
        public const int WRITE_XTR108_REGISTER = 6;
        public const int WRITE_SHARP_EEPROM = 7;
        public const int WRITE_INIT_EEPROM = 8;
        public const int WRITE_CUSTOM_EEPROM = 9;
        public const int WRITE_CALIBRATION_EEPROM = 10;
        public const int READ_CUSTOM_EEPROM = 11;
        public const int WRITE_CLEAR_EEPROM = 12;
        public const int READ_INIT_EEPROM = 13;
        public const int WRITE_CALIBRATION_BLOCK = 14;
        public const int WRITE_CORRECTION_EEPROM = 15;

        public static int MicroPAQSerialBufferIndex;
        public static bool MessageReady;

        /// <summary>
        /// Distinct step values spaced ten apart, with TIMER_COMMAND_ERROR set well apart at 999.
        /// </summary>
        const int WAIT_FOR_READ_EE_PROM = 10;
        const int WAIT_FOR_WRITE_XTR108_REGISTER = 20;
        const int WAIT_FOR_WRITE_XTR108_REGISTER_2 = 30;
        const int WAIT_FOR_WRITE_XTR108_REGISTER_3 = 40;
        const int WAIT_FOR_WRITE_EE_SHARP = 50;
        const int TIMER_COMMAND_ERROR = 999;
        public static int TimerCommandCounter,
        TimerCommandMode;


        /// <summary>
        /// Sends the plain text OFF USB through SendCommand rather than the framed
        /// OpenMicoPaqPortComport path, then hides FormMicroPAQSoft. Hide keeps the Default
        /// instance and its state, so the form can be shown again as it was.
        /// </summary>
        public static void EndMicroSoft()
        {
            FormCommunication.Default.SendCommand("OFF USB");
            FormMicroPAQSoft.Default.Hide();
        }

        // This sub populates  all local parameters from the register.
        public static void ReadRegister()
        {
            String SubKeyString = null;

            String ReadKeyCompany = null, ReadKeyProduct = null;

            string Wote;

            // Registry.CurrentUser.Name yields the root name HKEY_CURRENT_USER, so the resulting
            // path is an absolute key name and not a path relative to CurrentUser.
            SubKeyString = Registry.CurrentUser.Name + "\\Software\\Symeza\\";
            ReadKeyCompany = "\\201_CalibrationParameters";
            ReadKeyProduct = "\\201";

            // Store the search string
            RegisterPath = SubKeyString + ReadKeyCompany + ReadKeyProduct;


            //Check if Registry exists, if not, create one on first time
            if (!(Registry.GetValue(SubKeyString + ReadKeyCompany + ReadKeyProduct, "FirstTime", "Never") == null))
            {
                // Registry.GetValue returns null only when the key itself is missing. If the key
                // exists but FirstTime is absent, it returns the default "Never", so this branch
                // runs whenever the key exists.
                SubKeyString = SubKeyString + ReadKeyCompany + ReadKeyProduct;
                // The factory, product and software identifiers are forced. If a stored value
                // differs from FACTORY, 4 or 6, that expected value is written back and read
                // again, so these three hold those values after this branch.
                FactorySettings.FactoryId = Convert.ToByte(Registry.GetValue(SubKeyString, "ManufactoryID", FACTORY));              
                if (FactorySettings.FactoryId != FACTORY)
                {
                    Registry.SetValue(SubKeyString, "ManufactoryID", FACTORY);
                    FactorySettings.FactoryId = Convert.ToByte(Registry.GetValue(SubKeyString, "ManufactoryID", FACTORY));
                }
                FactorySettings.ProductId = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqProductId", "4"));
                if (FactorySettings.ProductId != 4)
                {
                    Registry.SetValue(SubKeyString, "MicroPaqProductId", 4);
                    FactorySettings.ProductId = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqProductId", "4"));
                }


                FactorySettings.SoftWareVer = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqSOFTVer", "6"));
                if (FactorySettings.SoftWareVer != 6)
                {
                    Registry.SetValue(SubKeyString, "MicroPaqSOFTVer", 6);
                    FactorySettings.SoftWareVer = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqSOFTVer", "6"));
                }


                // The remaining values are taken as stored. The last argument of Registry.GetValue
                // is used only when the named value is missing.
                FactorySettings.SerialNumber = Convert.ToInt32(Registry.GetValue(SubKeyString, "MicroPaqLastSerialNumber", "FFFF"));
                FactorySettings.PcNumber = Convert.ToByte(Registry.GetValue(SubKeyString, "PcNumber", "0"));
                // Tag, both range values and both error corrections are kept as strings. The byte
                // and int fields go through Convert, which needs text holding a decimal number
                // that fits the target type.
                CustomerSetting.Tag = Registry.GetValue(SubKeyString , "Tag", "Factory Tag").ToString();
                CustomerSetting.LowerRange = Registry.GetValue(SubKeyString, "MicroPaqLowerRange", "273").ToString();
                CustomerSetting.UpperRange = Registry.GetValue(SubKeyString, "MicroPaqUpperRange", "373").ToString();
                CustomerSetting.UnderOverScale = Convert.ToByte(Registry.GetValue(SubKeyString, "Under_OverScale", "255"));
                CustomerSetting.Connection = Convert.ToByte(Registry.GetValue(SubKeyString, "Connection", "3"));
                CustomerSetting.RCompensation = Convert.ToInt32(Registry.GetValue(SubKeyString, "RCompensation", "0000"));
                CustomerSetting.RTDType = Convert.ToByte(Registry.GetValue(SubKeyString, "RTDType", "1"));
                CustomerSetting.ErrorCorrectionLower = Registry.GetValue(SubKeyString, "ErrorCorrectionLower", "0.00").ToString();
                CustomerSetting.ErrorCorrectionUpper = Registry.GetValue(SubKeyString, "ErrorCorrectionUpper", "0.00").ToString();
                ExtraTime = Convert.ToInt32(Registry.GetValue(SubKeyString, "ExtraTime", "0"));
                MaxLimit = Convert.ToInt32(Registry.GetValue(SubKeyString, "MaxLimit", "20020"));
                MinLimit = Convert.ToInt32(Registry.GetValue(SubKeyString, "MinLimit", "19980"));
                MyComPort = Registry.GetValue(SubKeyString, "MyComPort", "Select comport").ToString();
                MySerialNumberFile = Registry.GetValue(SubKeyString, "MySerialNumberFile", "Select file").ToString();
            }
            else
            {
                // First run: the key is created and filled with defaults, and every field is then
                // read back through Registry.GetValue, so both branches end with the same fields
                // set.
                Registry.CurrentUser.CreateSubKey(SubKeyString + ReadKeyCompany + ReadKeyProduct);

                SubKeyString = SubKeyString + ReadKeyCompany + ReadKeyProduct;

                Registry.SetValue(SubKeyString, "ManufactoryID", FACTORY);
                Registry.SetValue(SubKeyString, "MicroPaqProductId", 4); //Product register 
                Registry.SetValue(SubKeyString, "MicroPaqSOFTVer", 6); //Product register 
                // The serial number starts at 1 on a fresh key. ErrorCorrectionLower,
                // ErrorCorrectionUpper and MySerialNumberFile get no value here, so the read-back
                // below falls to their defaults.
                Registry.SetValue(SubKeyString, "MicroPaqLastSerialNumber", "1");
                Registry.SetValue(SubKeyString, "MicroPaqUpperRange", "373");
                Registry.SetValue(SubKeyString, "MicroPaqLowerRange", "273");
                Registry.SetValue(SubKeyString, "Tag", "Factory Tag");
                Registry.SetValue(SubKeyString, "Under_OverScale", "255");
                Registry.SetValue(SubKeyString, "Connection", "3");
                Registry.SetValue(SubKeyString, "RCompensation", "0000");
                Registry.SetValue(SubKeyString, "RTDType", "1");
                Registry.SetValue(SubKeyString, "FirstTime", "Second");
                Registry.SetValue(SubKeyString, "PcNumber", "0");
                Registry.SetValue(SubKeyString, "ExtraTime", "0");
                Registry.SetValue(SubKeyString, "MaxLimit", "20020");
                Registry.SetValue(SubKeyString, "MinLimit", "19980");
                Registry.SetValue(SubKeyString, "MyComPort", "Select comport");

                FactorySettings.FactoryId = Convert.ToByte(Registry.GetValue(SubKeyString, "ManufactoryID", FACTORY));
                FactorySettings.ProductId = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqProductId", "4"));
                FactorySettings.SoftWareVer = Convert.ToByte(Registry.GetValue(SubKeyString, "MicroPaqSOFTVer", "6"));
                FactorySettings.SerialNumber = Convert.ToInt32(Registry.GetValue(SubKeyString, "MicroPaqLastSerialNumber", "0"));
                FactorySettings.PcNumber = Convert.ToByte(Registry.GetValue(SubKeyString, "PcNumber", "0"));
                CustomerSetting.Tag = Registry.GetValue(SubKeyString, "Tag", "Factory Tag").ToString();
                CustomerSetting.LowerRange = Registry.GetValue(SubKeyString, "MicroPaqLowerRange", "273").ToString();
                CustomerSetting.UpperRange = Registry.GetValue(SubKeyString, "MicroPaqUpperRange", "373").ToString();
                CustomerSetting.UnderOverScale = Convert.ToByte(Registry.GetValue(SubKeyString, "Under_OverScale", "255"));
                CustomerSetting.Connection = Convert.ToByte(Registry.GetValue(SubKeyString, "Connection", "3"));
                CustomerSetting.RCompensation = Convert.ToInt32(Registry.GetValue(SubKeyString, "RCompensation", "0000"));
                CustomerSetting.RTDType = Convert.ToByte(Registry.GetValue(SubKeyString, "RTDType", "1"));
                CustomerSetting.ErrorCorrectionLower = Registry.GetValue(SubKeyString, "ErrorCorrectionLower", "0.00").ToString();
                CustomerSetting.ErrorCorrectionUpper = Registry.GetValue(SubKeyString, "ErrorCorrectionUpper", "0.00").ToString(); ;
                ExtraTime = Convert.ToInt32(Registry.GetValue(SubKeyString, "ExtraTime", "0"));
                MaxLimit = Convert.ToInt32(Registry.GetValue(SubKeyString, "MaxLimit", "20020"));
                MinLimit = Convert.ToInt32(Registry.GetValue(SubKeyString, "MinLimit", "19980"));
                MyComPort = Registry.GetValue(SubKeyString, "MyComPort", "Select comport").ToString();
                MySerialNumberFile = Registry.GetValue(SubKeyString, "MySerialNumberFile", "Select file").ToString();
            }

            // Both range boxes show the stored value plus 0.15. Conversion.Str puts a leading
            // space before non-negative numbers, so a stored lower range of 273 appears as "
            // 273.15".
            FormCalibration.Default.TextBoxMinTemp.Text = Conversion.Str(double.Parse(CustomerSetting.LowerRange) + 0.15);
            FormCalibration.Default.TextBoxMaxTemp.Text = Conversion.Str(double.Parse(CustomerSetting.UpperRange) + 0.15) ;


            FormCalibration.Default.TextBoxFactoryId.Text = FactorySettings.FactoryId.ToString();
     
            FormCalibration.Default.TextBoxProductId.Text = "";
            Wote = FactorySettings.ProductId.ToString();
            // Left-pads to two digits by taking the missing count of zeros from "00". ProductId 4
            // gives "4", Substring(0, 1) gives "0", and the result is "04". A value with more
            // digits than the width gives Substring a negative length, which throws
            // ArgumentOutOfRangeException.
            FormCalibration.Default.TextBoxProductId.Text = ("00".Substring(0, (2 - Wote.Length)) + Wote); 


            FormCalibration.Default.TextBoxSoftWare.Text = ""; 
            Wote = FactorySettings.SoftWareVer.ToString();
            FormCalibration.Default.TextBoxSoftWare.Text = ("00".Substring(0, (2 - Wote.Length)) + Wote); 
            // SoftWareVersion and PcNumber keep the padded form text, not the raw byte, so the
            // init record in WriteInitToEEprom gets fixed-width digits.
            SoftWareVersion = FormCalibration.Default.TextBoxSoftWare.Text;
      
            FormCalibration.Default.TextBoxSerialNumber.Text = "" ;
            Wote = FactorySettings.SerialNumber.ToString();
            // Same padding at six digits: serial number 123 becomes "000123".
            FormCalibration.Default.TextBoxSerialNumber.Text = ("000000".Substring(0, (6 - Wote.Length)) + Wote); 

            FormCalibration.Default.TextBoxPcNumber.Text = ""; 
            Wote = FactorySettings.PcNumber.ToString();
            FormCalibration.Default.TextBoxPcNumber.Text = ("00".Substring(0, (2 - Wote.Length)) + Wote); 
            PcNumber = FormCalibration.Default.TextBoxPcNumber.Text;

            FormCalibration.Default.TextBoxTag.Text = CustomerSetting.Tag.ToString();
            FormCalibration.Default.TextBoxUpperRange.Text = CustomerSetting.UpperRange.ToString();
            FormCalibration.Default.TextBoxLowerRange.Text = CustomerSetting.LowerRange.ToString();
            FormCalibration.Default.TextBoxConnection.Text = CustomerSetting.Connection.ToString();
            FormCalibration.Default.TextBoxRCompensation.Text = CustomerSetting.RCompensation.ToString();
            FormCalibration.Default.TextBoxRTDType.Text = CustomerSetting.RTDType.ToString();
            FormCalibration.Default.TextBoxErrorCorrectionLower.Text = CustomerSetting.ErrorCorrectionLower;
            FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = CustomerSetting.ErrorCorrectionUpper;
            FormCalibration.Default.TextBoxSensorBrak.Text = "1";

            // Today's date as yyMMdd, six characters. WriteInitToEEprom case 2 puts it into the
            // init record.
            MyDate = Strings.Format(DateTime.Now, "yyMMdd");

            FormCalibration.Default.TextBoxCalibrationDate.Text = MyDate;

            String Heppe = Strings.Format(DateTime.Now, "HH:mm:ss");


            FormFacoryCalibrationMicroPAQ.Default.TextBoxSerialNumber.Text = FormCalibration.Default.TextBoxSerialNumber.Text;


            // LoadDefault runs only after every field above has been filled from the registry.
            LoadDefault();



            // These controls are disabled after loading, so the PC number, date and serial number
            // cannot be edited on the form and come from the registry and the clock.
            FormCalibration.Default.TextBoxPcNumber.Enabled = false;
            FormCalibration.Default.TextBoxCalibrationDate.Enabled = false;
            FormCalibration.Default.TextBoxSerialNumber.Enabled = false;
            FormCalibration.Default.ButtonUpDateFactoryData.Enabled = false;

        }

        public static void ReadFromDevice()
        {
            // Asks for the whole EEPROM. Both links clear LabelBufferSize first, and both set
            // READ_ALL_EEPROM before StartMicroPaqAnswer.
            switch (ModuleMicoPAQ.TypeOf201)
            {
                case "SPI":
                    // Clear the label top show the amount of buffers
                    FormCommunication.Default.LabelBufferSize.Text = "";

                    //Read for register
                    //Define the command to be sent to the MicroPAQSOFT
                    FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT" + "\t" + "READ" + "\t" + "EE_MEMORY" + "\t" + "ALL" );
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.READ_ALL_EEPROM;
                    ModuleMicoPAQ.StartMicroPaqAnswer();
                    break;
                case "RS485":
                    // Clear the label top show the amount of buffers
                    FormCommunication.Default.LabelBufferSize.Text = "";

                    //Define the command to be sent to the Transmitter 
                    FormCommunication.Default.OpenMicoPaqPortComport((Strings.Chr(ModuleFormParameter.STX).ToString() + "EA" + "00" + Strings.Chr(ModuleFormParameter.ETX).ToString()) + "EB" + "\t") ;
                    // The RS485 request is STX, EA, 00, ETX, followed by the literal EB and a tab.
                    // It does not call CalculateByteChecksum, unlike the other RS485 packets in
                    // this class.
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.READ_ALL_EEPROM;
                    ModuleMicoPAQ.StartMicroPaqAnswer();
                    break;
                default:
                    // An unknown TypeOf201 sends nothing and leaves MicroPaqCommand unchanged.
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true && FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        MessageBox.Show("Fatal Error in ReadFromDevice");
                    }
                    break;
            }


        }

        public static void WriteToDevice()
        {
            // Only the SPI link sends anything here: a WRITE EE_MEMORY ALL command tagged
            // WRITE_ALL_EEPROM. RS485 and any other value only show a message.
            switch (ModuleMicoPAQ.TypeOf201)
            {
                case "SPI":
                        FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "ALL");
                        ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_ALL_EEPROM;
                        ModuleMicoPAQ.StartMicroPaqAnswer();

                    break;
                case "RS485":
                    if ((FormCalibrationControl.Default.CheckBoxMessage.Checked == true))
                    {
                        System.Windows.Forms.MessageBox.Show("NO RS485 communication / WriteToDevice");
                    }


                    break;
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        System.Windows.Forms.MessageBox.Show("Fatal Error in WriteToDevice");
                    }
                    break;
            }
        }


        public static void UpDateXTR108Register(int UseRegister)
        {
            String SendRegister;

            SendRegister="";
            
            // Nothing is built or sent unless ModuleXTR108.Set_resistors returns true. On false,
            // the command timer stops and the locked-transmitter message may appear.
            if (!ModuleXTR108.Set_resistors())
            {
                    FormCalibration.Default.TimerNextCommand.Enabled = false;

                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        MessageBox.Show(My.Resources.Resources.TransmitterLocked);
                    }
                    return;
            }

            // UseRegister chooses the builder: 0 SetupRegisterString, 1
            // SetupFromGlobalRegisterString and 2 SetupNewCustumRange. Any other value leaves
            // SendRegister empty.
            switch (UseRegister)
            {
                case 0:
                    SendRegister = SetupRegisterString();
                    break;
                case 1:
                    SendRegister = SetupFromGlobalRegisterString(); 
                    break;
                case 2:
                    SendRegister = SetupNewCustumRange();
                    break;
            }

            // The form is updated before the link switch, so it shows the register text even when
            // that text is empty or the SPI branch declines to send it.
            UpDateFormXTRRegister (SendRegister);
            

            switch (ModuleMicoPAQ.TypeOf201)
            {
                case "SPI":
              
                    // On SPI, an empty register stops the command timer instead of sending, so no
                    // request code is set and StartMicroPaqAnswer is not called.
                    if ((string.IsNullOrEmpty(SendRegister)) == false)
                        {
                            FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "REGISTER" + "\t" +  "ALL" + "\t" +  SendRegister);
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_XTR108_REGISTER;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                        }
                        else
                        {
                            FormCalibration.Default.TimerNextCommand.Enabled = false;
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                            {
                              System.Windows.Forms.MessageBox.Show("Internal Error Sendregister is empthy from SetupNewCustumRange");
                            }
                        }
                  
                    break;

                case "RS485":
                   // The RS485 branch has no empty check. CalculateByteChecksum runs over the
                   // whole frame from STX to ETX, and its result is placed after ETX and followed
                   // by a tab. The RS485 writes below frame their packets the same way.
                   string MyChecksum = ( CalculateByteChecksum (Strings.Chr(ModuleFormParameter.STX ) + "XW" + SendRegister + Strings.Chr(ModuleFormParameter.ETX )));
                    //Used fo Test

                        Test_XTR = ((Strings.Chr(ModuleFormParameter.STX).ToString() + "XW" + SendRegister  + Strings.Chr(ModuleFormParameter.ETX).ToString()) + MyChecksum + "\t").Trim();

                    // The packet sent here is rebuilt untrimmed with its trailing tab; only the
                    // Test_XTR copy above is trimmed.
                    FormCommunication.Default.OpenMicoPaqPortComport((Strings.Chr(ModuleFormParameter.STX ) + "XW" + SendRegister  + Strings.Chr(ModuleFormParameter.ETX ) + MyChecksum + "\t") );
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_XTR108_REGISTER;
                    ModuleMicoPAQ.StartMicroPaqAnswer();

                     break;

                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }
                     break;
            }

        }


        /// <summary>
        /// Writes register text to EEPROM sector 0 over SPI, or at address 00 over RS485. Both
        /// links tag the request WRITE_SHARP_EEPROM, and any UserRegister other than 0, 1 or 2
        /// leaves the text empty.
        /// </summary>
        public static void WriteRegToEEprom(int UserRegister)
        {
         
            string SendRegister;
            SendRegister = "";

            switch (UserRegister)
            {
                case 0:
               SendRegister = "";
               SendRegister = SetupRegisterString();
               break;
                case 1:
                     // A fixed 24-character register string, sent as is, in place of a built one.
                     SendRegister = "017F04FF0303731114FC8857";
                break;
                case 2:
                SendRegister = SetupNewCustumRange();
                break;
        }

            // As in UpDateXTR108Register, the form shows the text before any link check.
            UpDateFormXTRRegister(SendRegister);
            

            switch (ModuleMicoPAQ.TypeOf201)
                    {
                        case "SPI":

                            if ((string.IsNullOrEmpty(SendRegister)) == false)
                            {
                                FormCommunication.Default.OpenMicoPaqPortComport(("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "SECTOR" + "\t" + "0" + "\t" + SendRegister));
                                ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_SHARP_EEPROM;
                                ModuleMicoPAQ.StartMicroPaqAnswer();
                            }
                            else
                            {
                                FormCalibration.Default.TimerNextCommand.Enabled = false;
                                if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                                {
                                    System.Windows.Forms.MessageBox.Show("Internal Error Sendregister is empthy from WriteRegToEEprom");
                                }
                            }
                            break;

                        case "RS485":
                            // RS485 prefixes eight zeros, so the 24-character fixed register
                            // becomes a 32-character payload after the 00 address. This branch
                            // sends even an empty register.
                            SendRegister = "00000000" + SendRegister ;
                             SendRegister = SendRegister;
          
                            string MyChecksum = (CalculateByteChecksum(Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "00" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString()));

                            // The framed packet with checksum and tab is kept in Test_EE and sent
                            // unchanged.
                            string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "00" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString()) + MyChecksum + "\t";
                            //Used fo Test
                            Test_EE = PacketToSend;

                
                            // Send Command

                            FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);

                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_SHARP_EEPROM;

                            ModuleMicoPAQ.StartMicroPaqAnswer();

                            break;
                        default:
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                            {
                              System.Windows.Forms.MessageBox.Show("Fatal Error in WriteToDevice");
                            }
                     break;
                    }
        }



        /// <summary>
        /// Always builds the register with SetupRegisterString, like case 0 of WriteRegToEEprom,
        /// and writes it to the same place with the same request code.
        /// </summary>
        public static void WriteOnePointRegToEEprom()
        {

            string SendRegister;
            SendRegister = "";
            SendRegister = SetupRegisterString();

            switch (ModuleMicoPAQ.TypeOf201)
            {
                 case "SPI":

                    if ((string.IsNullOrEmpty(SendRegister)) == false)
                    {
                        FormCommunication.Default.OpenMicoPaqPortComport(("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "SECTOR" + "\t" + "0" + "\t" + SendRegister));
                        ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_SHARP_EEPROM;
                        ModuleMicoPAQ.StartMicroPaqAnswer();
                    }
                    else
                    {
                        FormCalibration.Default.TimerNextCommand.Enabled = false;
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                        {
                            Interaction.MsgBox("Internal Error Sendregister is empthy from WriteRegToEEprom", MsgBoxStyle.OkOnly, null);
                        }
                    }
                    break;

                case "RS485":
                    // The RS485 payload is the eight-zero prefix plus the register, and then that
                    // whole string repeated. Register AB becomes 00000000AB00000000AB.
                    SendRegister = "00000000" + SendRegister;
                    SendRegister = SendRegister + SendRegister ;
                    string MyChecksum = (CalculateByteChecksum(Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "00" + SendRegister  + Strings.Chr(ModuleFormParameter.ETX).ToString()));

                    string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "00" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString()) + MyChecksum + "\t";
                    //Used fo Test
                    Test_EE = PacketToSend;


                    // Send Command
                    
                    FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_SHARP_EEPROM;
                    ModuleMicoPAQ.StartMicroPaqAnswer();

                    break;
                default:
                  if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                  {
                      Interaction.MsgBox("Fatal Error in WriteToDevice", MsgBoxStyle.OkOnly, null);
                  }
                  break;
            }
        }

        /// <summary>
        /// UserRegister only matters when it is 0, and then it only sets SendRegister to empty
        /// again. The payload is built from the form in the RS485 branch.
        /// </summary>
        public static void WriteCorrectionRegToEEprom(int UserRegister)
        {

            string SendRegister;
            SendRegister = "";
            if (UserRegister == 0)
            {
                SendRegister = "";
            }
            


            if(TypeOf201 == "RS485"){
            // Set the error correction factor
            FormCalibration.Default.TextBoxPCorrection.Text = ("FF");
            SendRegister = ("01" + FormCalibration.Default.TextBoxICorrection.Text + FormCalibration.Default.TextBoxPCorrection.Text);
                
            string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "01" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString());

            string MyChecksum = (CalculateByteChecksum(PacketToSend));
            Test_EE = (PacketToSend + MyChecksum + "\t");

            FormCommunication.Default.OpenMicoPaqPortComport(Test_EE) ;
            ModuleMicoPAQ.MicroPaqCommand = WRITE_CORRECTION_EEPROM;
            ModuleMicoPAQ.StartMicroPaqAnswer();
            return;
            }
            // Any other link, SPI included, reaches only this default and sends nothing.
            switch (ModuleMicoPAQ.TypeOf201)
            {
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }
                    break;
            }
        }

        public static void WriteInitToEEprom(int UserRegister)
        {
            String SendRegister;
            SendRegister = "";
            // UserRegister selects the init payload: 0 SetupInitParameterString, 1 and 3 fixed
            // strings, 2 joined from the form and shared fields, 4 UpDateInitParameterString. Any
            // other value leaves it empty.
            switch (UserRegister)
            {
                case 0:
                SendRegister = "";
                SendRegister = SetupInitParameterString();
                break;
                case 1:
                SendRegister = "" ;
                SendRegister = "85010107030700006700";
                break;
                case 2:
                SendRegister = "" ;
                // Joins factory ID, product ID, software version, today's date, serial number, PC
                // number and PRODUCT_NAME in that order. The serial number is also copied to the
                // factory calibration form.
                SendRegister = FormCalibration.Default.TextBoxFactoryId.Text + FormCalibration.Default.TextBoxProductId.Text + SoftWareVersion + MyDate + FormCalibration.Default.TextBoxSerialNumber.Text + PcNumber + ModuleMicoPAQ.PRODUCT_NAME;
                FormFacoryCalibrationMicroPAQ.Default.TextBoxSerialNumber.Text = FormCalibration.Default.TextBoxSerialNumber.Text;
                break;
                case 3:
                SendRegister = "" ;
                SendRegister = "FFFFFFFFFFFFFFFFFFFF";
                break;
                case 4:
                SendRegister = "";
                SendRegister = UpDateInitParameterString();
                break;
        }
          
            switch (ModuleMicoPAQ.TypeOf201)
                    {
                        case "SPI":
                            // SPI writes the payload to sector 1 as given, with no empty check or
                            // padding.
                            FormCommunication.Default.OpenMicoPaqPortComport(("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "SECTOR" + "\t" + "1" + "\t" + SendRegister));
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_INIT_EEPROM;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                            break;

                        case "RS485":
                         // RS485 pads with F up to 31 characters by taking the missing count from
                         // a longer run of Fs, so a 20-character payload gains 11 Fs. A payload
                         // longer than 31 gives Substring a negative length and throws.
                         SendRegister = SendRegister + "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF".Substring(0, (31 - SendRegister.Length));
                        
                            string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SW1E" + "" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString());
                            // The frame is built once without the checksum so
                            // CalculateByteChecksum can cover it. It is then rebuilt with the
                            // checksum and tab appended.
                            string MyChecksum = (CalculateByteChecksum(PacketToSend));
                            PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SW1E" + "" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString() + MyChecksum + "\t");
                            FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_INIT_EEPROM;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                            break;

                        default:
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                            {
                                System.Windows.Forms.MessageBox.Show("Fatal Error in WriteToDevice");
                            }
                            break;
                    }
        }



        public static void ReadInitFromEEprom()
        {
            // Reads the init record: SPI asks for sector 1, and RS485 sends SR with 1E, the same
            // 1E that the init write uses after SW. Both links tag the request READ_INIT_EEPROM.
            switch (ModuleMicoPAQ.TypeOf201)
            {
                case "SPI":
                    //Read for register
                    //Define the command to be sent to the MicroPAQSOFT
                    FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT" + "\t" + "READ" + "\t" + "EE_MEMORY" + "\t" + "SECTOR" + "\t" + "1");
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.READ_INIT_EEPROM;
                    ModuleMicoPAQ.StartMicroPaqAnswer();
                    break;
                case "RS485":
                    //Define the command to be sent to the Transmitter 
                    string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SR" + "1E" + Strings.Chr(ModuleFormParameter.ETX).ToString());
                    string MyChecksum = (CalculateByteChecksum(PacketToSend));
                    PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SR" + "1E" +  Strings.Chr(ModuleFormParameter.ETX).ToString() + MyChecksum + "\t");
                    FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
                    ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.READ_INIT_EEPROM;
                    ModuleMicoPAQ.StartMicroPaqAnswer();
                    break;
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        System.Windows.Forms.MessageBox.Show("Fatal Error in WriteToDevice");
                    }
                    break;
            }


        }

        public static void WriteCustomEEprom()
        {
            string SendRegister;
            SendRegister = "";

            SendRegister = SetupCustomParameterString();

            switch (ModuleMicoPAQ.TypeOf201)
                    {
                        case "SPI":
                            // MicroPaqCommand is set both before and after the port call, so it
                            // already holds WRITE_CUSTOM_EEPROM while OpenMicoPaqPortComport runs.
                            // SPI writes sector 2.
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_CUSTOM_EEPROM;
                               FormCommunication.Default.OpenMicoPaqPortComport(("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "SECTOR" + "\t" + "2" + "\t" + SendRegister));
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_CUSTOM_EEPROM;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                            break;

                        case "RS485":


                // RS485 pads with F up to 63 characters, so 40 characters gain 23 Fs. Anything
                // longer than 63 makes Substring throw. The frame command is SW1A.
                SendRegister = SendRegister + "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF".Substring(0, (63 - SendRegister.Length) );

                string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SW1A" + "" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString());
                string MyChecksum = (CalculateByteChecksum(PacketToSend));
                PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "SW1A" + "" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString() + MyChecksum + "\t");
                FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
                ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_CUSTOM_EEPROM;
                ModuleMicoPAQ.StartMicroPaqAnswer();
                break;
                        default:
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                            {
                                MessageBox.Show("Fatal Error in WriteToDevice");
                            }
                            break;
                    }
        }

        public static void WriteCalibrationEEprom()
        {
            string SendRegister;
            SendRegister = "";

            // SetupCalibrationParameterString runs before ParameterError is tested on either link.
            SendRegister = SetupCalibrationParameterString();

            switch (ModuleMicoPAQ.TypeOf201)
                    {
                        case "SPI":
                            // On SPI nothing is sent when ParameterError is set. The RS485 branch
                            // tests it too.
                            if (ModuleMicoPAQ.ParameterError == true)
                            {
                                return;
                            }
                            // SPI sends the whole calibration string in one FACTORY command tagged
                            // WRITE_CALIBRATION_EEPROM.
                            FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT" + "\t" + "WRITE" + "\t" + "EE_MEMORY" + "\t" + "FACTORY" + "\t" + SendRegister);
                            ModuleMicoPAQ.MicroPaqCommand = ModuleMicoPAQ.WRITE_CALIBRATION_EEPROM;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                            break;


                        case "RS485":
                            if (ModuleMicoPAQ.ParameterError == true)
                            {
                                return;
                            }
                            // RS485 sends only the first 64 characters now, at address 00, and
                            // leaves the rest in CalibrationString. With 160 characters, 64 go now
                            // and 96 remain. A string shorter than 64 makes Substring throw.
                            ModuleMicoPAQ.CalibrationString =  SendRegister ;
                            SendRegister = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.CalibrationString = ModuleMicoPAQ.CalibrationString.Substring(64);


                            string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + "00" + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString());

                            string MyChecksum = (CalculateByteChecksum(PacketToSend));
                            PacketToSend = (PacketToSend + MyChecksum + "\t");

                            // Send Command

                            FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
                            // This tag is WRITE_CALIBRATION_BLOCK, the same code
                            // WriteCalibrationBlockEEprom sets, and not WRITE_CALIBRATION_EEPROM.
                            ModuleMicoPAQ.MicroPaqCommand = WRITE_CALIBRATION_BLOCK;
                            ModuleMicoPAQ.StartMicroPaqAnswer();
                            break;
                        default:
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                            {
                                MessageBox.Show("Fatal Error in WriteToDevice");
                            }
                            break;
                    }
        }

        /// <summary>
        /// Sends one block in the RS485 frame whatever TypeOf201 holds: STX, EW, Addres, Block,
        /// ETX, checksum and tab. Addres goes in unpadded and unchecked, in the slot where the
        /// other writes put 00 or 01, and Block is sent exactly as given.
        /// </summary>
        public static void WriteCalibrationBlockEEprom(string Addres, string Block)
        {
          
            string SendRegister;
            SendRegister = Block;
            string PacketToSend = (Strings.Chr(ModuleFormParameter.STX).ToString() + "EW" + Addres + SendRegister + Strings.Chr(ModuleFormParameter.ETX).ToString());

            string MyChecksum = (CalculateByteChecksum(PacketToSend));
            PacketToSend = (PacketToSend + MyChecksum + "\t");

            // Send Command

            FormCommunication.Default.OpenMicoPaqPortComport(PacketToSend);
            ModuleMicoPAQ.MicroPaqCommand = WRITE_CALIBRATION_BLOCK;
            ModuleMicoPAQ.StartMicroPaqAnswer();
            
        }

    }
}
