/*
 * Builds command queues that push factory and calibration parameters to a connected device, and
 * holds the shared static state of the calibration module. Each transfer method stages a value in
 * a ModuleFactory or ModuleUser parameter object, calls ModuleFormParameter.GetParameter with that
 * parameter's name, and copies the object's StringValue into AnswerText. It then lists
 * "Factory\Pxxxx\Write" entries in ModuleFormParameter.CommandArray starting at index 1, and
 * closes the list with two empty entries. UpdateSerialNumber and UpdateOPMCalibrationParameters
 * also queue "SystemOPMFactoryWrite" and enable TimerCommandArray themselves, while the two
 * TransferParameterToDevice variants only fill the array. NextStateOPM moves OPMCalibrationMode
 * from a wait state to the next step, or to CalibrationError when the last parameter exchange
 * ended in error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace MineTra
{
    sealed partial class ModuleCalibration
    {
        /// <summary>
        /// Connection flags and instrument or port name strings. Being static, each has one copy
        /// shared by every caller, and each starts as false or an empty string.
        /// </summary>
        public static bool IsReferensConnectedTest = false;
        public static string Martel_Is_Measuring = "";
        public static string Agilent_34405A = "";
        public static string Agilent_34410A = "";
        /// <summary>
        /// CurrentUSBName and the instrument names below start empty, like the port names
        /// RtdComPort and MartelComPort.
        /// </summary>
        public static string CurrentUSBName = "";
        public static string Fluke_525A = "";
        public static string MeaTest_M612 = "";
        public static string RtdComPort = "";
        public static string MartelComPort = "";
        /// <summary>
        /// Five string buffers with 201 slots each, so valid indexes run from 0 to 200. The four
        /// MedianCounter fields that follow start at 0.
        /// </summary>
        public static string[] Array_1 = new string[201];
        public static string[] Array_2 = new string[201];
        public static string[] Array_3 = new string[201];
        public static string[] Array_4 = new string[201];
        public static string[] Array_5 = new string[201];
        public static int MedianCounter_C1 = 0;
        public static int MedianCounter_C2 = 0;
        public static int MedianCounter_C3 = 0;
        public static int MedianCounter_C4 = 0;
        /// <summary>
        /// Private to ModuleCalibration. MVCurrent is a uint holding 0 to 4294967295, while
        /// MVCounter is a ushort holding only 0 to 65535.
        /// </summary>
        private static uint MVCurrent = 0;
        private static ushort MVCounter = 0;
        private static int TimeOutCheckingCurrent = 0;
        /// <summary>
        /// PlintTemp starts as an empty string.
        /// </summary>
        public static string PlintTemp = "";

        /// <summary>
        /// Delay counters for the IPM save, the OPM save and the user parameter transfer, all
        /// starting at 0.
        /// </summary>
        public static int DelayBeforeSaveIPMCounter = 0;
        public static int DelayBeforeSaveOPMCounter = 0;
        public static int DelayBeforeTransferUserParameters = 0;

        public static string MeasRange = "";
        /// <summary>
        /// InstrumentConnected starts true, while the three OnLine flags for the reference
        /// instruments start false.
        /// </summary>
        public static bool InstrumentConnected = true;
        public static bool MartelOnLine = false;
        public static bool FlukeOnLine = false;
        public static bool MeaTestOnLine = false;
        public static bool KeepSerialNumber = false;
        public static bool RunningIPMCalibration = false;
        /// <summary>
        /// Both the IPM and the OPM state machines start at CalibrationReady. In this file,
        /// NextStateOPM is the one that changes OPMCalibrationMode.
        /// </summary>
        public static IPMCalibrationState IPMCalibrationMode = IPMCalibrationState.CalibrationReady;
        public static bool RunningOPMCalibration = false; 
        public static OPMCalibrationState OPMCalibrationMode = OPMCalibrationState.CalibrationReady;
        /// <summary>
        /// SamplesCounter starts at 0.
        /// </summary>
        public static int SamplesCounter = 0;

        /// <summary>
        /// CALIBRATION_RESISTOR is a uint with the value 400000, used as given.
        /// </summary>
        public static uint CALIBRATION_RESISTOR = 400000;
        /// <summary>
        /// Decimal literals in exponent form. 1000713E-6M is exactly 1.000713, 100022E-5M is
        /// 1.00022 and 999621E-6M is 0.999621. The M suffix keeps each value decimal, so none picks
        /// up binary rounding. In every group of four, the _25 entry is exactly 1.
        /// </summary>
        public static decimal TCAL_R_n40 = 1000713E-6M;
        public static decimal TCAL_R_0 = 100022E-5M;
        public static decimal TCAL_R_25 = 1M;
        public static decimal TCAL_R_85 = 999621E-6M;

        /// <summary>
        /// These values are 1.000638, 1.000244, 1 and 0.999342.
        /// </summary>
        public static decimal TCAL_1V_n40 = 1000638E-6M;
        public static decimal TCAL_1V_0 = 1000244E-6M;
        public static decimal TCAL_1V_25 = 1M;
        public static decimal TCAL_1V_85 = 999342E-6M;

        /// <summary>
        /// These values are 1.002269, 1.00094, 1 and 0.997572.
        /// </summary>
        public static decimal TCAL_100mV_n40 = 1002269E-6M;
        public static decimal TCAL_100mV_0 = 100094E-5M;
        public static decimal TCAL_100mV_25 = 1M;
        public static decimal TCAL_100mV_85 = 997572E-6M;


        /// <summary>
        /// A status flag paired with its text, both starting cleared.
        /// </summary>
        public static bool StatusChanged = false;
        public static string StatusLine = "";

        /// <summary>
        /// Counters for HART tries and the ICT timeout manager, starting at 0.
        /// </summary>
        public static int NumberOfHartTry = 0;
        public static int ICTTimeOutMangaer = 0;

        /// <summary>
        /// HartTimeout starts at 0 and HartAnswerString starts empty.
        /// </summary>
        public static int HartTimeout = 0;

        public static string HartAnswerString = "";

        /// <summary>
        /// Byte and string buffers with 101 slots each, so indexes run from 0 to 100. InBufferIndex
        /// starts at 0, and all three are private to the class.
        /// </summary>
        static byte[] SendBuffer = new byte[101];
        static string[] InBuffer = new string[101];
        static int InBufferIndex = 0;
        /// <summary>
        /// AutoCalibrationStatusLineChanged is set to false by UpdateSerialNumber and
        /// UpdateOPMCalibrationParameters before they write "WAIT" into the status box.
        /// </summary>
        public static bool AutoCalibrationStatusLineChanged = false;
        public static string AutoCalibrationStatusLine = "";
        public static bool AutoCalibrationRunning = false;
        /// <summary>
        /// Timeout counters and StartCurrent are uints starting at 0, so they cannot go negative.
        /// </summary>
        public static uint AutoCalibrationTimeot = 0;
        public static uint AutoManagerCalibrationTimeot = 0;
        public static uint StartCurrent = 0;
        public static bool FirstCurrent = false;
        public static byte NumberOfTryReadingFactoryParameters = 0;
        /// <summary>
        /// Private flag, starting false.
        /// </summary>
        static bool Four_mA_Calibration = false;

        //=====================================================================================================
        public static void TransferParameterToDevice()
        {	// This function update parameter from EEprom to slave object dictionary
	        // Stages channel and factory defaults, then fills CommandArray[1..40] with 40 write
	        // commands and puts empty entries at 41 and 42. TimerCommandArray is not enabled here,
	        // unlike in UpdateSerialNumber. CommandIndex is incremented before every assignment,
	        // so index 0 is never written.
	        int CommandIndex = 0;
            // Holds the CalStation registry value as text. It stays "0" if the registry block
            // below throws.
            string DecisionTimeToEnableOnlyParameterUpdate = "0";
	        DateTime todayDate;
	        string timeTemp;

            todayDate = DateTime.Now.Date;

	        timeTemp = todayDate.ToString();
            ModuleFormParameter.NoAnswerIsExpected = "Done";

	        // Builds a six-character date string, two digits each for year, month and day.
	        // Year.ToString().Substring(2) keeps the last two digits of a four-digit year, and the
	        // "00" format pads month and day, so month 3 becomes "03" and day 7 becomes "07". The
	        // same string is later staged into both P0206 and P0403.
	        todayDate = DateTime.Now;
	        timeTemp = todayDate.Year.ToString().Substring(2);
	        timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Month,"00");
	        timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Day,"00");

            try
            {
                // Registry.GetValue returns null when the key named by RegString does not exist.
                // It returns the default "" when the key exists but has no CalStation value. In
                // both cases "0" is written first and then read back, so the station becomes 0. A
                // stored value that is not a string makes the string cast throw, and the empty
                // catch then leaves the local at "0".
                object Key = Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "");
                if(Key == null)
                {
                    Registry.SetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                }
                else if (String.IsNullOrEmpty((string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "")))
                {
                    Registry.SetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                }
                else
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
            }
            catch(Exception) { }

	        // Channel 1 is set to gain G1, four-wire connection and Pt100_385 through the form's
	        // combo boxes. SetUserLinBit_32 is then called with false for P1002, which is written
	        // last in the queue below.
	        FormParameter.Default.ComboBoxGain_CH1_32.Text = "G1";
	        FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Four Wire";
	        FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Pt100_385";
	        ModuleFormParameter.SetUserLinBit_32(false, ModuleUser.PC_P1002, null, null);
            // Every staging step uses the same three calls: assign Value, call GetParameter with
            // the parameter name, then copy StringValue into AnswerText. P0511 receives 27315 and
            // P0510 receives 37315 as given.
            ModuleUser.PC_P0511.Value = 27315;
            ModuleFormParameter.GetParameter("P0511");
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            ModuleUser.PC_P0510.Value = 37315;
            ModuleFormParameter.GetParameter("P0510");
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;

            // Channel 2 is switched off in all three combo boxes, P2002 gets false through
            // SetUserLinBit_32, and P0505 is zeroed.
            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            ModuleFormParameter.SetUserLinBit_32(false, ModuleUser.PC_P2002, null, null);
            ModuleUser.PC_P0505.Value = 0;
            ModuleFormParameter.GetParameter("P0505");
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;

	        // P0206 and P0403 both receive the six-character date string built above.
	        ModuleFactory.PC_P0206.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0206");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0206.StringValue;

	        ModuleFactory.PC_P0403.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0403");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0403.StringValue;

            // byte.Parse accepts only whole numbers from 0 to 255, so a value such as "300" or
            // "abc" throws and P0207 keeps whatever value it held before. The error goes to a
            // message box in interactive use, or to StationErrString in automatic production,
            // where no modal dialog is shown. GetParameter and the queued write still happen
            // either way.
            try
            {
                ModuleFactory.PC_P0207.Value = byte.Parse(DecisionTimeToEnableOnlyParameterUpdate);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                    MessageBox.Show("Calibration station must be 0-255 / " + DecisionTimeToEnableOnlyParameterUpdate);
                else
                    Module220Global.StationErrString = "Calibration station must be 0-255 / " + DecisionTimeToEnableOnlyParameterUpdate;
            }
            ModuleFormParameter.GetParameter("P0207");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0207.StringValue;

            // The same station text goes into P0419. A parse failure here is ignored without a
            // second report.
            try
            {
                ModuleFactory.PC_P0419.Value = byte.Parse(DecisionTimeToEnableOnlyParameterUpdate);
            }
            catch (Exception)
            {
            }
            ModuleFormParameter.GetParameter("P0419");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0419.StringValue;


	        // P0248 takes P0002's current value, so P0002 must already hold the intended value
	        // before this method runs. Both are queued for writing below.
	        ModuleFactory.PC_P0248.Value = ModuleFactory.PC_P0002.Value;
            ModuleFormParameter.GetParameter("P0248");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0248.StringValue;


            // P0215, P0217, P0219 and P0221 are each set to 0xFFFFFFFF (all 32 bits set). They
            // become the first four writes in the queue.
            ModuleFactory.PC_P0215.Value =  0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0215");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0215.StringValue;

            ModuleFactory.PC_P0217.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0217");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0217.StringValue;

            ModuleFactory.PC_P0219.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0219");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0219.StringValue; 
            
            ModuleFactory.PC_P0221.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0221");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0221.StringValue;     

	        // The queue order here sets the order of the writes. P0003, P0005, P0605, P0226 to
	        // P0247 and P0208 to P0214 are not staged in this method, so they are written with
	        // whatever values their objects already hold.
	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0215\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0217\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0219\\Write";

	        CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0221\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0002\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0003\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0004\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0005\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0605\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0206\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0207\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0403\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0419\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0248\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0226\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0228\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0230\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0232\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0234\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0235\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0236\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0237\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0239\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0241\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0243\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0245\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0246\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0247\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0208\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0209\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0210\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0211\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0212\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0213\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0214\\Write";

	        CommandIndex = CommandIndex + 1;
	        // P0505, P0510 and P0511, staged above for the channel setup, are written near the
	        // end, followed by P2002 and P1002.
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0505\\Write";

	        CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0510\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0511\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P2002\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P1002\\Write";

	        // With writes at indexes 1 to 40, these two empty entries land at 41 and 42. Slots
	        // beyond 42 left by a longer earlier list are not cleared.
	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "";

	        CommandIndex = CommandIndex + 1;
        }
        //=====================================================================================================
        public static void TransferParameterToDeviceNoDefault()
        {	// This function update parameter from EEprom to slave object dictionary
	        // Works like TransferParameterToDevice, but leaves the channel combo boxes and P0505,
	        // P0510, P0511, P1002 and P2002 untouched. Instead it zeroes P9704 and P9705, and also
	        // queues P0204, P0405 and P0602 to P0604. Its 42 writes fill CommandArray[1..42], with
	        // empty entries at 43 and 44, and the timer is again not enabled here.
	        int CommandIndex = 0;
            string DecisionTimeToEnableOnlyParameterUpdate = "0";
	        DateTime todayDate;
	        string timeTemp;

            todayDate = DateTime.Now.Date;
	        timeTemp = todayDate.ToString();
            ModuleFormParameter.NoAnswerIsExpected = "Done";

	        // Same two-digit year, month and day string as in TransferParameterToDevice, staged
	        // into P0206 and P0403 below.
	        todayDate = DateTime.Now;
	        timeTemp = todayDate.Year.ToString().Substring(2);
	        timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Month,"00");
	        timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Day,"00");

            try
            {
                // Same CalStation lookup as in TransferParameterToDevice: a missing key or an
                // empty value is replaced by "0" in the registry before it is read.
                object Key = Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "");
                if (Key == null)
                {
                    Registry.SetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                }
                else if (String.IsNullOrEmpty((string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "")))
                {
                    Registry.SetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
                }
                else
                    DecisionTimeToEnableOnlyParameterUpdate = (string)Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0");
            }
            catch (Exception) { }

	        ModuleFactory.PC_P0206.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0206");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0206.StringValue;

	        ModuleFactory.PC_P0403.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0403");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0403.StringValue;

            // P9704 and P9705 are both zeroed here, and they are written as the 9th and 10th
            // commands.
            ModuleFactory.PC_P9704.Value = 0;
            ModuleFormParameter.GetParameter("P9704");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P9704.StringValue;

            ModuleFactory.PC_P9705.Value = 0;
            ModuleFormParameter.GetParameter("P9705");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P9705.StringValue;

            // Station text that is out of range or not numeric leaves P0207 unchanged and is
            // reported once. The P0419 parse below fails quietly.
            try
            {
                ModuleFactory.PC_P0207.Value = byte.Parse(DecisionTimeToEnableOnlyParameterUpdate);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                    MessageBox.Show("Calibration station must be 0-255 / " + DecisionTimeToEnableOnlyParameterUpdate);
                else
                    Module220Global.StationErrString = "Calibration station must be 0-255 / " + DecisionTimeToEnableOnlyParameterUpdate;
            }
            ModuleFormParameter.GetParameter("P0207");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0207.StringValue;

            try
            {
                ModuleFactory.PC_P0419.Value = byte.Parse(DecisionTimeToEnableOnlyParameterUpdate);
            }
            catch (Exception)
            {
            }
            ModuleFormParameter.GetParameter("P0419");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0419.StringValue;

	        // P0248 copies P0002's value, as in the other transfer method.
	        ModuleFactory.PC_P0248.Value = ModuleFactory.PC_P0002.Value;
            ModuleFormParameter.GetParameter("P0248");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0248.StringValue;


            // All four parameters get 0xFFFFFFFF and head the queue.
            ModuleFactory.PC_P0215.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0215");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0215.StringValue;

            ModuleFactory.PC_P0217.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0217");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0217.StringValue;

            ModuleFactory.PC_P0219.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0219");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0219.StringValue;

            ModuleFactory.PC_P0221.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0221");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0221.StringValue;


	        // Writes begin at index 1. P0002 to P0005, P0602 to P0605, P0204, P0405 and the P0208
	        // to P0247 group are written with whatever values they already hold, since none of
	        // them is staged here.
	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0215\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0217\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0219\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0221\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0002\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0003\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0004\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0005\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P9704\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P9705\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0602\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0603\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0604\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0605\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0204\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0206\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0207\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0248\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0403\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0405\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0419\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0226\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0228\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0230\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0232\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0234\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0235\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0236\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0237\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0239\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0241\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0243\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0245\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0246\\Write";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0247\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0208\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0209\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0210\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0211\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0212\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0213\\Write";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0214\\Write";

	        // With 42 writes, these empty entries occupy indexes 43 and 44.
	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "";

	        CommandIndex = CommandIndex + 1;
	        ModuleFormParameter.CommandArray[CommandIndex] = "";

	        CommandIndex = CommandIndex + 1;
        }

        //==============================================================
        public static void OPMInitParameters()
        {
            // Stages OPM defaults into ModuleFactory objects without queuing any write or touching
            // the timer. P0416 gets 13744 (0x35B0) and P0417 gets 2736 (0xAB0), the same numbers
            // UpdateOPMCalibrationParameters would parse from the hex text "35B0" and "AB0".
            DateTime todayDate;
            string timeTemp;

            todayDate = DateTime.Now.Date;
            timeTemp = todayDate.ToString();

            todayDate = DateTime.Now;
            timeTemp = todayDate.Year.ToString().Substring(2);
            timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Month, "00");
            timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Day, "00");

            ModuleFactory.PC_P0416.Value = 13744;
            ModuleFormParameter.GetParameter("P0416");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0416.StringValue;
            ModuleFactory.PC_P0417.Value = 2736;
            ModuleFormParameter.GetParameter("P0417");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0417.StringValue;


            // P0403 gets the date string, and P0404 and P0405 get fixed text.
            ModuleFactory.PC_P0403.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0403");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0403.StringValue;

            ModuleFactory.PC_P0404.Value = "OPM HART";
            ModuleFormParameter.GetParameter("P0404");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0404.StringValue;

            ModuleFactory.PC_P0405.Value = "OPM Version";
            ModuleFormParameter.GetParameter("P0405");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0405.StringValue;

            if ((int)ModuleFactory.PC_P0604.Value != 0xFFFFFFFF)
            {
                decimal temp = (int)ModuleFactory.PC_P0604.Value;
            }
        }
        //==============================================================
        public static void OPMInitCalibrationParameters()
        {	// Finish all parameter 

            // The steps here match OPMInitParameters one for one, so the two methods leave the
            // same staged values.
            DateTime todayDate;
            string timeTemp;

            todayDate = DateTime.Now.Date;
            timeTemp = todayDate.ToString();

            todayDate = DateTime.Now;
            timeTemp = todayDate.Year.ToString().Substring(2);
            timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Month, "00");
            timeTemp = timeTemp + Strings.Format(DateAndTime.Now.Day, "00");

            ModuleFactory.PC_P0416.Value = 13744;
            ModuleFormParameter.GetParameter("P0416");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0416.StringValue;
            ModuleFactory.PC_P0417.Value = 2736;
            ModuleFormParameter.GetParameter("P0417");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0417.StringValue;


            ModuleFactory.PC_P0403.Value = timeTemp;
            ModuleFormParameter.GetParameter("P0403");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0403.StringValue;


            ModuleFactory.PC_P0404.Value = "OPM HART";
            ModuleFormParameter.GetParameter("P0404");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0404.StringValue;

            ModuleFactory.PC_P0405.Value = "OPM Version";
            ModuleFormParameter.GetParameter("P0405");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0405.StringValue;

            if ((int)ModuleFactory.PC_P0604.Value != 0xFFFFFFFF)
            {
                decimal temp = (int)ModuleFactory.PC_P0604.Value;
            }
        }
        //==============================================================
        public static void NextStateOPM(OPMCalibrationState PresentState)
        {	// Calibration State machine OPM calibration 
	        // Maps the state passed in, not the current OPMCalibrationMode, to the next step. Each
	        // WaitParameterCommandUpdate_n goes to WaitStabilCurrentValue_n, and each
	        // WaitForBackCommand_n goes to CalibrationStartWriteParameters_(n+1). When
	        // ParameterStatus equals parameterStatusERROR, the switch is skipped and the mode
	        // becomes CalibrationError.
	        if (ModuleC220Globals.ParameterStatus != parameterStatusERROR)
	        {
		        switch (PresentState)
		        {
		        // For example, a call with WaitInitCalibration sets
		        // CalibrationStartWriteParameters_1.
		        case OPMCalibrationState.WaitInitCalibration:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationStartWriteParameters_1;
			        break;
		        case OPMCalibrationState.WaitParameterCommandUpdate_1:
			        OPMCalibrationMode = OPMCalibrationState.WaitStabilCurrentValue_1;
			        break;
		        case OPMCalibrationState.WaitForBackCommand_1:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationStartWriteParameters_2;
			        break;

		        case OPMCalibrationState.WaitParameterCommandUpdate_2:
			        OPMCalibrationMode = OPMCalibrationState.WaitStabilCurrentValue_2;
			        break;
		        case OPMCalibrationState.WaitForBackCommand_2:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationStartWriteParameters_3;
			        break;

		        case OPMCalibrationState.WaitParameterCommandUpdate_3:
			        OPMCalibrationMode = OPMCalibrationState.WaitStabilCurrentValue_3;
			        break;
		        case OPMCalibrationState.WaitForBackCommand_3:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationStartWriteParameters_4;
			        break;

		        case OPMCalibrationState.WaitParameterCommandUpdate_4:
			        OPMCalibrationMode = OPMCalibrationState.WaitStabilCurrentValue_4;
			        break;
		        // After the fourth point, the machine moves to Ready_4mA_Calibration instead of a
		        // fifth write step.
		        case OPMCalibrationState.WaitForBackCommand_4:
			        OPMCalibrationMode = OPMCalibrationState.Ready_4mA_Calibration;
			        break;

		        // Only WaitSaveCalibrationParameters returns the machine to CalibrationReady.
		        case OPMCalibrationState.WaitSaveCalibrationParameters:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationReady;
			        break;
		        // Any other state, such as a WaitStabilCurrentValue_n or
		        // CalibrationStartWriteParameters_n passed in, counts as invalid. The mode becomes
		        // CalibrationError, and the message goes to a dialog or, in automatic production,
		        // to StationErrString.
		        default:
			        OPMCalibrationMode = OPMCalibrationState.CalibrationError;
                    if (!Module220Global.AutoProductionCalibration)
                        MessageBox.Show("Error in NexrStateOPM. Not a valid state ");
                    else
                        Module220Global.StationErrString = "Error in NexrStateOPM. Not a valid state ";

			        break;
		        }
	        }
	        else // Error in Comm
		        OPMCalibrationMode = OPMCalibrationState.CalibrationError;
        }
        //==============================================================
        public static void UpdateSerialNumber()
        {
            // Queues a write of the serial number text into P0004, followed by
            // SystemOPMFactoryWrite, and then starts TimerCommandArray. The text box content is
            // used as typed, with no length or format check here.
            int CommandIndex = 0;

            // ParameterStatus becomes WAIT and the status box shows "WAIT" before the queue is
            // built. Because WAIT is not the error status, NextStateOPM will no longer treat the
            // exchange as failed.
            ModuleC220Globals.ParameterStatus = parameterStatusWAIT;

            AutoCalibrationStatusLineChanged = false;
            FormCalibration520.Default.TextBoxStatusCalibration.Text = "WAIT";

            ModuleFactory.PC_P0004.Value = FormCalibration520.Default.TextBoxDeviceSerialNumber.Text; 
            ModuleFormParameter.GetParameter("P0004");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0004.StringValue;
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0004\\Write";

            // SystemOPMFactoryWrite follows the P0004 write at index 2, and two empty entries at
            // indexes 3 and 4 close the list.
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "SystemOPMFactoryWrite";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "";

            // The timer is enabled only after every entry is in place.
            FormParameter.Default.TimerCommandArray.Enabled = true;
        }
        //==============================================================
        public static void UpdateOPMCalibrationParameters()
        {
            // Writes the OPM calibration pair typed as hex into P0416 and P0417, resets P0418,
            // then queues the writes plus SystemOPMFactoryWrite and starts the timer.
            int CommandIndex = 0;

            ModuleC220Globals.ParameterStatus = parameterStatusWAIT;

            AutoCalibrationStatusLineChanged = false;
            FormCalibration520.Default.TextBoxStatusCalibration.Text = "WAIT";

            // The text boxes are parsed as hexadecimal with no prefix, so "35B0" gives 13744 and
            // "AB0" gives 2736. An empty box, a "0x" prefix, any non-hex character or more than
            // eight hex digits makes uint.Parse throw. Nothing here catches it, so the method
            // stops with ParameterStatus already at WAIT, the timer not enabled, and CommandArray
            // possibly holding the P0416 entry at index 1.
            ModuleFactory.PC_P0416.Value = uint.Parse(FormParameter.Default.TextBoxCalibration20mA.Text, System.Globalization.NumberStyles.HexNumber);
            ModuleFormParameter.GetParameter("P0416");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0416.StringValue;
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0416\\Write";

            ModuleFactory.PC_P0417.Value = uint.Parse(FormParameter.Default.TextBoxCalibration4mA.Text, System.Globalization.NumberStyles.HexNumber);
            ModuleFormParameter.GetParameter("P0417");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0417.StringValue;
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0417\\Write";

            // P0418 is set to 0xFFFFFFFF (all 32 bits set) and queued as the third write.
            ModuleFactory.PC_P0418.Value = 0xFFFFFFFF;
            ModuleFormParameter.GetParameter("P0418");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "Factory\\P0418\\Write";

            // SystemOPMFactoryWrite sits at index 4 after the three parameter writes, and empty
            // entries at 5 and 6 end the list.
            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "SystemOPMFactoryWrite";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "";

            CommandIndex = CommandIndex + 1;
            ModuleFormParameter.CommandArray[CommandIndex] = "";

            // Starting the timer last means the queue is complete before it is enabled.
            FormParameter.Default.TimerCommandArray.Enabled = true;
        }

    }
}
