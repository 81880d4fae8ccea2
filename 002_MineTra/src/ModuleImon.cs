using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.IO;
using System.Globalization;

namespace MineTra
{
	sealed class ModuleImon
	{
        public static string MyCommandFrame;

        public const string MONITORVERSION = "IMON_1.X";
        public const string MONITORVERSION_1 = "IMON_01.XX";
        /// <summary>
        /// CheckMonitorVersion takes this constant apart. The text before its first dot, "IMON_02",
        /// selects the version rule. The text between its first and last dot, "01", is the highest
        /// middle version field it accepts from the device, so editing this string changes both the
        /// rule and the limit.
        /// </summary>
        public const string MONITORVERSION_2 = "IMON_02.01.XX";
        /// <summary>
        /// Message texts for MessageBox. Several end in a space, "/ " or "Answer = " so that
        /// monitor text can follow them, and CheckMonitorVersion and CheckMonitorPromptStreaming
        /// append the offending monitor text that way.
        /// </summary>
        public const string ERROR_IN_FIRMWAREFILE_START = "ERROR in Firmware file, missing Startcommand";
        public const string ERROR_IN_FIRMWAREFILE_END = "ERROR in Firmware file, missing end of File";
        public const string MISSING_SYSTEM_COMMAND_IN_ANSWER = "ERROR missing system command in answer";

        // Answerstring -------------------------------------------------------------------------------------------------
        public const string ERROR_IN_ANSWER_STRING = "Answer string is missing character ";
        public const string ERROR_IN_ANSWER_STRING_COMMAND_SEP = "Answer string missing command sep. <";
        public const string MESSAGE_ERROR_NO_DATA_FIELD_SEP = "Answer string missing Field sep. >";

        public const string MESSAGE_ERROR_NO_PROMPT_SEP = "Monitor prompt missing separator";
        public const string MESSAGE_ERROR_NO_PROMPT_ETX = "Monitor prompt missing ETX";
        public const string MESSAGE_ERROR_WRONG_MONITOR_VERSION = "Wrong monitor version in device / ";
        public const string MESSAGE_ERROR_WRONG_MONITOR_TYPE = "Wrong monitor type / ";

        public const string ERROR_IN_MONITOR_VERIFY_ASNSWER = "Internal error: The command VERIFY:s answer is not valid";
        public const string ERROR_IN_MONITOR_ERASE_ASNSWER = "Internal error: The command ERASE:s answer is not valid";

        public const string LOAD_FIRMWARE = "Firmware is missing";
        public const string IMON_ADDRESS_IN_FIRMWAREFILE = "Firmware contains a pointer to a monitoraddress";
        public const string UNDEFINED_DATA_IN_FIRMWAREFILE = "Firmware contains undefined data";


        public const string UNIT_IS_IN_MONITORMODE = "Target is in monitor mode OR wrong parametername ";

        public const string ERROR_IN_MONITOR_ERASE_BEFORE_PROGRAMING = "Unit must be empty before programing Answer = ";

        public const string ERROR_IN_MONITOR_STREAM_ASNSWER = "The answer is not expected. Answer = ";

        public const string ERROR_IN_MONITOR_STREAM_ASNSWER_WRONG_ADDRESS = "Address pointer is wrong. Answer = ";

        public const string ERROR_IN_MONITOR_STREAM_ASNSWER_DATA_INVALID = "Wrong data. Answer = ";

        public const string ERROR_IN_MONITOR_UPDATE_MODE_LOST = "Monitor lost streaming mode. Answer = ";
        public const string ERROR_IN_MONITOR_SOURCE = "Wrong Monitor source";

        static Stream FirmWareStream = null;
        /// <summary>
        /// Reader over the command lines that are streamed to the monitor.
        /// Command_Monitor_Program_Application takes one line from it for each answer that passes.
        /// The DoMonitor*Command methods close it when a stream ends or is aborted, and
        /// LoadFirmwareFile closes it before deleting an old .mon_00 file.
        /// </summary>
        public static StreamReader TestReader = null;
        public static OpenFileDialog openFileFirmWare = new OpenFileDialog();
        /// <summary>
        /// A relative name, so it resolves against the process's current directory.
        /// Command_Monitor_Program_Application deletes it once the command stream runs dry and
        /// ignores any error from the delete.
        /// </summary>
        public static string WORKING_FILE = "Temp.txt";
        /// <summary>
        /// Line counter kept by LoadFirmwareFile. The first pass counts every ReadLine, including
        /// the final one that returns null, so a 10-line file leaves 11. The counter is then reset,
        /// and the packing pass counts only address lines, start lines and data blocks that filled
        /// all four lines.
        /// </summary>
        public static int NumberOfRawInFirmware = 0;
        /// <summary>
        /// Chooses the unit number that SetMonitorTab puts into every command and into the output
        /// file name. "USB_CK" gives 93, "C220_OPM" gives 92 and "C220_IPM" gives 91; any other
        /// value makes SetMonitorTab return the bare text "USB_CK" with no separators.
        /// </summary>
        public static string MonitorTab = "USB_CK";
        public static string MonitorCommand = "";
        public static bool MonitorMode = true;
        public static string MonitorFirmwareFileName = "";
        public static string MonitorFirmWareFileWorking = "";
        /// <summary>
        /// Holds "PROGRAM" while firmware lines are being streamed and "" otherwise.
        /// Command_Monitor_Program_Application sets it on each successful read and clears it when
        /// the reader runs dry. The DoMonitor*Command methods use it to choose between stream
        /// handling and single-command handling.
        /// </summary>
        public static string MonitorStreamMode = "";
        /// <summary>
        /// Next command line to send during streaming, filled by
        /// Command_Monitor_Program_Application. It becomes "q" once the monitor has accepted the
        /// closing q command, and null or "" once the reader has no more lines.
        /// </summary>
        public static string MonitorProgramNextLine = "";
        /// <summary>
        /// Set by DoMonitorIPMCommand when an answer fails its check. It is cleared when a single
        /// command passes, or in stream mode when a U answer passes. While it stays true, any other
        /// passing stream answer still makes DoMonitorIPMCommand return false.
        /// </summary>
        public static bool MonitorPollMode = false;
        public static bool MonitorRequest = false;
        public static bool MonitorProgram = false;
        /// <summary>
        /// Set to true by Command_Monitor_Start when it is called with "C220_OPM". No code in this
        /// class clears it.
        /// </summary>
        public static bool StartOPMMonitor = false;
        /// <summary>
        /// True once a manager has seen that the device is running its monitor, either in the
        /// disconnect reply or as a prompt. StartPrompt then sends no start-monitor command. Finish
        /// and DirectStop clear it and press start-application so the device leaves the monitor,
        /// and each manager's Init clears it at the start of a run.
        /// </summary>
        public static bool ApplicationInMonitorMode = false;
        /// <summary>
        /// Retry counter shared by the three managers. In WaitPrompt it lets only the first UPDATE
        /// reply trigger a quit-stream press. In the OPM and IPM WaitStartNewConnection it is
        /// compared with 4. No Init state resets it; only the explicit assignments to 0 do.
        /// </summary>
        static int ErrorCounter = 0;
        /// <summary>
        /// Call counter behind TimeOutFunction. It is shared, so starting a timeout in one manager
        /// also restarts the count for any other manager that is running at the same time.
        /// </summary>
        static int LocalTimeOut = 0;

        /// <summary>
        /// States of USBSoftwareUpdateManager. Each Wait* state polls the answer label. The error
        /// states, NoFile and ErrorWrongFile each run once, show a status text and drop to
        /// WaitingForStart, where calls do nothing. The manager never sets Init, StartPrompt or
        /// DirectStop itself, so starting a run, accepting the file and stopping by hand are done
        /// by assigning USBSoftwareState from outside the manager.
        /// </summary>
        public enum USBSoftwareDownLoad
        {
            WaitingForStart,
            Init,
            DisConnect,
            WaitDisconnect,
            WaitAccept,
            StartPrompt,
            WaitPrompt,
            CheckUSBMode,
            WaitCheckUSBMode,
            OpenFile,
            TestVersion,
            TestCommunication,
            WaitTestCommunication,
            EraseProgram,
            WaitEraseProgram,
            StartProgramming,
            WaitProgramming,
            VerifyProgram,
            WaitVerifyProgram,
            DownLoadError,
            ErrorConnect,
            ErrorCommunication,
            ErrorWrongFile,
            ErrorVerify,
            Finish,
            DirectStop,
            WaitReconnect,
            StartNewConnection,
            WaitStartNewConnection,
            NoFile,
            OffInstalltion
        }
        /// <summary>
        /// Besides the manager, DoMonitorUSBkitCommand reads this field: it shows its "Program
        /// ready" message only while the state is WaitingForStart, that is, when the q answer
        /// arrives with no update run active.
        /// </summary>
        public static USBSoftwareDownLoad USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
        /// <summary>
        /// Same states as USBSoftwareDownLoad, driven by OPMSoftwareUpdateManager. CheckUSBMode,
        /// WaitCheckUSBMode, DownLoadError and OffInstalltion have no case in that manager, so its
        /// default branch sends them to Finish.
        /// </summary>
        public enum OPMSoftwareDownLoad
        {
            WaitingForStart,
            Init,
            DisConnect,
            WaitDisconnect,
            WaitAccept,
            StartPrompt,
            WaitPrompt,
            CheckUSBMode,
            WaitCheckUSBMode,
            OpenFile,
            TestVersion,
            TestCommunication,
            WaitTestCommunication,
            EraseProgram,
            WaitEraseProgram,
            StartProgramming,
            WaitProgramming,
            VerifyProgram,
            WaitVerifyProgram,
            DownLoadError,
            ErrorConnect,
            ErrorCommunication,
            ErrorWrongFile,
            ErrorVerify,
            Finish,
            DirectStop,
            WaitReconnect,
            StartNewConnection,
            WaitStartNewConnection,
            NoFile,
            OffInstalltion
        }
        /// <summary>
        /// DoMonitorOPMCommand reads this field and shows its "Program ready" message only while
        /// the state is WaitingForStart.
        /// </summary>
        public static OPMSoftwareDownLoad OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;

        /// <summary>
        /// The same list without OffInstalltion. IPMSoftwareUpdateManager has no case for
        /// CheckUSBMode, WaitCheckUSBMode or DownLoadError, so its default branch turns them into
        /// Finish.
        /// </summary>
        public enum IPMSoftwareDownLoad
        {
            WaitingForStart,
            Init,
            DisConnect,
            WaitDisconnect,
            WaitAccept,
            StartPrompt,
            WaitPrompt,
            CheckUSBMode,
            WaitCheckUSBMode,
            OpenFile,
            TestVersion,
            TestCommunication,
            WaitTestCommunication,
            EraseProgram,
            WaitEraseProgram,
            StartProgramming,
            WaitProgramming,
            VerifyProgram,
            WaitVerifyProgram,
            DownLoadError,
            ErrorConnect,
            ErrorCommunication,
            ErrorWrongFile,
            ErrorVerify,
            Finish,
            DirectStop,
            WaitReconnect,
            StartNewConnection,
            WaitStartNewConnection,
            NoFile
        }
        /// <summary>
        /// DoMonitorIPMCommand reads and writes this field. When the closing q answer passes while
        /// the state is WaitProgramming, it sets VerifyProgram, so the IPM run can move on even
        /// without an "IMON" reply in the label.
        /// </summary>
        public static IPMSoftwareDownLoad IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
        static bool ReadVersion = false;
        static bool StartReadVersion = false;
        /// <summary>
        /// Copy of the framed command line passed to UpDateProgramAndVersion.
        /// </summary>
        static string ProgramAndVersionLine = "";
        static string ProgramType = "";
        static string ProgramVersion = "";

        /// <summary>
        /// Parsed by LoadFirmwareFile from a leading "VER" line. Each manager's Init clears them,
        /// so TestVersion sees an empty FirmFileName when no VER header was read in this run.
        /// </summary>
        public static string FirmFileName;
        public static string FirmProgramVersion;
        public static string FirmHardwareVersion;
        public static string FirmUpdateVersion;
        public static string FirmWareProgram = "";
 
        public static string FirmWareProgramVersion = "";



        // =========================================================================================
        public static void USBSoftwareUpdateManager()
        {
            // Takes one step of the USB kit update per call. The usual path is Init, DisConnect,
            // WaitDisconnect, OpenFile, TestVersion and WaitAccept. After StartPrompt is set from
            // outside, it continues through WaitPrompt, a communication test, erase, programming
            // and verify, then reads the new version back through StartNewConnection. Each command
            // state clears or reuses the label, presses one button and moves on; each wait state
            // matches substrings of the label text.
            switch (USBSoftwareState)
            {
                            // Clearing FirmFileName here means TestVersion reports NoFile when the
                            // dialog in OpenFile is cancelled or the chosen file has no VER
                            // header, instead of reusing a name from an earlier run.
                            case USBSoftwareDownLoad.Init:
                    FirmFileName = "";
                    FirmProgramVersion = "";
                    FirmHardwareVersion = "";
                    FirmUpdateVersion = "";

                                    FormMCC.Default.TextBoxImonStatus.Text = "Start";
                     ApplicationInMonitorMode = false;
                                    USBSoftwareState = USBSoftwareDownLoad.DisConnect;
                                    break;
                case USBSoftwareDownLoad.DisConnect:
                                    // TimeOutFunction(50, true) resets the shared call counter,
                                    // which gives WaitDisconnect 50 further calls to see a reply.
                                    TimeOutFunction(50, true);
                    FormCommunication.Default.ButtonDisConnect_Click(null, null);
                    FormParameter.Default.LabelAnswerString.Text = "";
                                    USBSoftwareState = USBSoftwareDownLoad.WaitDisconnect;
                                    break;
                case USBSoftwareDownLoad.WaitDisconnect:
                    // An empty label means no reply yet. "NONE" and a reply tagged with unit 93
                    // (the USB_CK number in SetMonitorTab) both let the run open the file. The 93
                    // case also means the kit is already in its monitor, so
                    // ApplicationInMonitorMode is set and ErrorCounter is zeroed. Any other text
                    // goes to ErrorConnect.
                    if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("NONE"))
                        {
                            FormMCC.Default.TextBoxImonStatus.Text = "OK nothing connected";
                            USBSoftwareState = USBSoftwareDownLoad.OpenFile;
                        }
                        else
                        {
                            if (FormParameter.Default.LabelAnswerString.Text.Contains("<93>"))
                            {
                                ErrorCounter = 0;
                                FormMCC.Default.TextBoxImonStatus.Text = "OK nothing connected";
                                USBSoftwareState = USBSoftwareDownLoad.OpenFile;
                                ApplicationInMonitorMode = true;
                            }
                            else
                            {
                                USBSoftwareState = USBSoftwareDownLoad.ErrorConnect;
                            }
                        }
                    }
                    // The counter is checked on every call, after the reply tests. Fifty calls
                    // after DisConnect without a handled reply end in ErrorConnect.
                    if (TimeOutFunction(50, false))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.ErrorConnect;
                    }
                    break;
                case USBSoftwareDownLoad.OpenFile:
                    // TimerUSBSoftwareUpDate is stopped while LoadFirmwareFile shows its modal
                    // dialog, because a WinForms timer keeps firing while a modal dialog pumps
                    // messages. The state is set to TestVersion whether or not a file was chosen.
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    LoadFirmwareFile();
                    // read producttype, programversion and Hardwareversion 
                    USBSoftwareState = USBSoftwareDownLoad.TestVersion;
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = true;
                    break;
                // Decides from what LoadFirmwareFile left behind. An empty FirmFileName, or a
                // program name still containing "Not" (from "Not defined"), means NoFile. A VER
                // name that is exactly "USB", or a program name containing "USB", enables
                // Cancel/Continue and parks the run in WaitAccept. Anything else is
                // ErrorWrongFile.
                case USBSoftwareDownLoad.TestVersion:
                    // check for correct version
                    if (FirmFileName == "" | FirmWareProgram.Contains("Not"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.NoFile;
                    }
                    else
                    {
                        if (FirmFileName == "USB" | FirmWareProgram.Contains("USB"))
                        {
                            FormMCC.Default.ButtonCancelDownLoadUSB.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadUSB.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadUSB.Focus();
                            FormMCC.Default.TextBoxImonStatus.Text = "WaitAccept";
                            USBSoftwareState = USBSoftwareDownLoad.WaitAccept;
                        }
                        else
                        {
                            USBSoftwareState = USBSoftwareDownLoad.ErrorWrongFile;
                        }
                    }
                    break;
                // Nothing happens here. The run stays parked until USBSoftwareState is set to
                // StartPrompt or another state from outside this method.
                case USBSoftwareDownLoad.WaitAccept:
                    break;
                case USBSoftwareDownLoad.StartPrompt:
                    // Cancel and Continue are disabled so neither can be pressed again during the
                    // run. If the kit is not yet in its monitor, the timeout restarts, the label
                    // is cleared so an old reply cannot match, and start-monitor is pressed. If it
                    // already is, WaitPrompt is entered with no new command, no cleared label and
                    // no restarted timeout.
                    FormMCC.Default.ButtonCancelDownLoadUSB.Enabled = false;
                    FormMCC.Default.ButtonContinueDownLoadUSB.Enabled = false;
                    if (!ApplicationInMonitorMode)
                    {
                        TimeOutFunction(50, true);
                        FormParameter.Default.LabelAnswerString.Text = "";
                        FormMCC.Default.ButtonStartUSBMonitor_Click(null, null);
                        USBSoftwareState = USBSoftwareDownLoad.WaitPrompt;
                    }
                    else
                    {
                        USBSoftwareState = USBSoftwareDownLoad.WaitPrompt;
                    }
                    break;
                case USBSoftwareDownLoad.WaitPrompt:
                    // A reply containing "IMON_1." is the USB monitor's prompt. An "UPDATE" reply
                    // means the monitor is still in streaming mode. Only when ErrorCounter was 0
                    // before the increment does it clear the label, restart the timeout and press
                    // quit-stream. Later UPDATE replies just let the timeout run into
                    // ErrorCommunication.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("IMON_1."))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Monitor mode";
                        ApplicationInMonitorMode = true;
                        USBSoftwareState = USBSoftwareDownLoad.TestCommunication;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("UPDATE"))
                    {
                        ErrorCounter++;
                        if (ErrorCounter < 2)
                        {
                            FormParameter.Default.LabelAnswerString.Text = "";
                            TimeOutFunction(50, true);
                            FormMCC.Default.ButtonQuitStreamMode_Click(null, null);
                            USBSoftwareState = USBSoftwareDownLoad.WaitPrompt;
                        }
                    }
                    if (TimeOutFunction(50, false))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.ErrorCommunication;
                    }
                    break;
                // The verify press works as a connection test here. WaitTestCommunication only
                // looks for the unit 93 tag in the reply, not for a verify result, and it has no
                // timeout.
                case USBSoftwareDownLoad.TestCommunication:
                    USBSoftwareState = USBSoftwareDownLoad.WaitTestCommunication;
                     FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    break;
                case USBSoftwareDownLoad.WaitTestCommunication:
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("<93>"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.EraseProgram;
                    }
                    break;
                // The label is cleared first so that the FLASH_BLANK or NOT_BLANK tested in
                // WaitEraseProgram comes from the reply to this erase.
                case USBSoftwareDownLoad.EraseProgram:
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonEraseMonitor_Click(null, null);
                    USBSoftwareState = USBSoftwareDownLoad.WaitEraseProgram;
                    break;
                case USBSoftwareDownLoad.WaitEraseProgram:
                    // NOT_BLANK sends the run back to EraseProgram for another erase, with no
                    // limit on the number of rounds. Any other reply leaves the state waiting, and
                    // there is no timeout here.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("FLASH_BLANK"))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Flash blank";
                        USBSoftwareState = USBSoftwareDownLoad.StartProgramming;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("NOT_BLANK"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.EraseProgram;
                    }
                    break;
                case USBSoftwareDownLoad.StartProgramming:
                    FormMCC.Default.ButtonProgramMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Programming";
                    USBSoftwareState = USBSoftwareDownLoad.WaitProgramming;
                    break;
                case USBSoftwareDownLoad.WaitProgramming:
                    // Any reply containing "IMON" ends programming. This manager has neither a
                    // timeout nor an error branch in this state.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("IMON"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.VerifyProgram;
                    }
                    break;
                case USBSoftwareDownLoad.VerifyProgram:
                    // Cleared so that only the reply to this verify can satisfy WaitVerifyProgram.
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Verify";
                    USBSoftwareState = USBSoftwareDownLoad.WaitVerifyProgram;
                    break;
                case USBSoftwareDownLoad.WaitVerifyProgram:
                    // VERIFY_OK goes straight to StartNewConnection, so in this manager a good run
                    // passes neither Finish nor WaitReconnect. Any other non-empty reply,
                    // including FLASH_BLANK, is treated as a verify error.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("VERIFY_OK"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.StartNewConnection;
                        FormMCC.Default.TextBoxImonStatus.Text = "Verify Ok";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                        {
                            USBSoftwareState = USBSoftwareDownLoad.ErrorVerify;
                        }
                    }
                    break;
                // The five end states from here on share one pattern: a status text, a return to
                // WaitingForStart, the update timer stopped, TabPageF's cursor reset from the
                // AppStarting cursor that LoadFirmwareFile set, and the USB update button handler
                // called.
                case USBSoftwareDownLoad.ErrorConnect:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error connect";
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    break;
                case USBSoftwareDownLoad.ErrorCommunication:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error communication";
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    break;
                case USBSoftwareDownLoad.NoFile:
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no file";
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    break;
                case USBSoftwareDownLoad.ErrorWrongFile:
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no USB file";
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    break;
                case USBSoftwareDownLoad.ErrorVerify:
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error Verify";
                    FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    break;
                // In this manager only the default branch leads here. If the kit was left in its
                // monitor, start-application is pressed to leave it. USBSoftwareState is assigned
                // again after the update button handler runs, so the step ends in WaitReconnect
                // whatever that handler did to the state.
                case USBSoftwareDownLoad.Finish:
                    USBSoftwareState = USBSoftwareDownLoad.WaitReconnect;
                    FormMCC.Default.TextBoxImonStatus.Text = FormMCC.Default.TextBoxImonStatus.Text + " Wait";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    USBSoftwareState = USBSoftwareDownLoad.WaitReconnect;
                    break;
                // A stop by hand. Unlike the error states, it does not stop the timer, reset the
                // cursor or call the update button handler; it only returns to WaitingForStart
                // and, if needed, starts the application.
                case USBSoftwareDownLoad.DirectStop:
                    USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Stopped by user";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    break;
                case USBSoftwareDownLoad.WaitReconnect:
                    // Waits for "Done" in the label. There is no timeout here.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("Done"))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.StartNewConnection;
                    }
                    break;
                case USBSoftwareDownLoad.StartNewConnection:
                    // Asks for the kit's version through FormCommunication and gives
                    // WaitStartNewConnection 50 calls to get the reply.
                    USBSoftwareState = USBSoftwareDownLoad.WaitStartNewConnection;

                    FormCommunication.Default.ButtonVersionConfigurationKit_Click(null, null);
                    TimeOutFunction(50, true);
                    break;
                case USBSoftwareDownLoad.WaitStartNewConnection:
                    // A reply containing "1." counts as the version answer. The status shows 10
                    // characters starting two places after the first "=": with "=" at index 20,
                    // characters 22 to 31 are shown. Without "=", IndexOf gives -1 and the text
                    // starts at index 1.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("1."))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.WaitingForStart;
                        int include;
                        include = FormParameter.Default.LabelAnswerString.Text.IndexOf("=");

                        FormMCC.Default.TextBoxImonStatus.Text = "Ready USB " + FormParameter.Default.LabelAnswerString.Text.Substring(include + 3 -1 , 10 );

                        FormMCC.Default.TimerUSBSoftwareUpDate.Enabled = false;
                        FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                        // the update is done: the button goes back to starting the next one
                        FormMCC.Default.ButtonUpDateUSBSoftware_Click(null, null);
                    }
                    else if (TimeOutFunction(50, false))
                    {
                        USBSoftwareState = USBSoftwareDownLoad.ErrorCommunication;
                    }


                    break;
                case USBSoftwareDownLoad.WaitingForStart:
                    break;
                // States without a case here (CheckUSBMode, WaitCheckUSBMode, DownLoadError,
                // OffInstalltion) all lead to Finish.
                default:
                    USBSoftwareState = USBSoftwareDownLoad.Finish;
                    break;
            }
        }

        /// <summary>
        /// Takes one step of the OPM update per call. It follows the same structure as
        /// USBSoftwareUpdateManager, with these differences. The ready reply contains "C220X" or
        /// the unit 92 prompt "&lt;92&gt;IMON_02.01.". The file must name both OPM and HART. A
        /// monitor that is already running skips WaitPrompt. Erase and verify retry on unexpected
        /// replies. A good verify passes Finish and WaitReconnect before the version read-back,
        /// which retries after a timeout.
        /// </summary>
        public static void OPMSoftwareUpdateManager()
        {
            switch (OPMSoftwareState)
            {
                case OPMSoftwareDownLoad.Init:
                    FirmFileName = "";
                    FirmProgramVersion = "";
                    FirmHardwareVersion = "";
                    FirmUpdateVersion = "";

                    FormMCC.Default.TextBoxImonStatus.Text = "Start";
                    ApplicationInMonitorMode = false;
                    OPMSoftwareState = OPMSoftwareDownLoad.DisConnect;
                    break;
                case OPMSoftwareDownLoad.DisConnect:
                    // The label is cleared before the disconnect press, so a reply written by that
                    // press stays in place for WaitDisconnect.
                    TimeOutFunction(50, true); 
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormCommunication.Default.ButtonDisConnect_Click(null, null);
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitDisconnect;
                    break;
                case OPMSoftwareDownLoad.WaitDisconnect:
                    // "C220X" in the reply is taken as a connected device. "<92>IMON_02.01." means
                    // the OPM monitor (unit 92) is already active, so ApplicationInMonitorMode is
                    // set. ErrorCounter is not touched in this state.
                    if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("C220X"))
                        {
                            FormMCC.Default.TextBoxImonStatus.Text = "OK IntelllIPAQ connected";
                            OPMSoftwareState = OPMSoftwareDownLoad.OpenFile;
                        }
                        else
                        {
                            if (FormParameter.Default.LabelAnswerString.Text.Contains("<92>IMON_02.01."))
                            {
                                FormMCC.Default.TextBoxImonStatus.Text = "OK monitor connected";
                                OPMSoftwareState = OPMSoftwareDownLoad.OpenFile;
                                ApplicationInMonitorMode = true;
                            }
                            else
                            {
                                OPMSoftwareState = OPMSoftwareDownLoad.ErrorConnect;
                            }

                        }
                    }
                    if (TimeOutFunction(50, false))
                        {
                        OPMSoftwareState = OPMSoftwareDownLoad.ErrorConnect;
                    }
                    break;
                case OPMSoftwareDownLoad.OpenFile:
                    // The timer is stopped around the modal file dialog, as in the USB OpenFile
                    // state.
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    LoadFirmwareFile();
                    // read producttype, programversion and Hardwareversion 
                    OPMSoftwareState = OPMSoftwareDownLoad.TestVersion;
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = true;
                    break;
                // Only FirmWareProgram is tested, so a program name that comes from the @F790
                // block is enough even without a VER header. A name without "OPM" is NoFile; an
                // OPM name without "HART" is ErrorWrongFile.
                case OPMSoftwareDownLoad.TestVersion:
                    // check for correct version
                    if (!FirmWareProgram.Contains("OPM"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.NoFile;
                    }
                    else
                    {
                        if (FirmWareProgram.Contains("HART"))
                        {
                            FormMCC.Default.ButtonCancelDownLoadOPM.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadOPM.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadOPM.Focus();
                            FormMCC.Default.TextBoxImonStatus.Text = "WaitAccept";
                            OPMSoftwareState = OPMSoftwareDownLoad.WaitAccept;
                        }
                        else
                        {
                            OPMSoftwareState = OPMSoftwareDownLoad.ErrorWrongFile;
                        }
                    }
                    break;
                case OPMSoftwareDownLoad.WaitAccept:
                    break;
                case OPMSoftwareDownLoad.StartPrompt:
                    FormMCC.Default.ButtonCancelDownLoadOPM.Enabled = false;
                    FormMCC.Default.ButtonContinueDownLoadOPM.Enabled = false;
                    // If the monitor is not running, ErrorCounter is zeroed here, which lets the
                    // first UPDATE reply in WaitPrompt press quit-stream. If it is already
                    // running, the label is cleared and the run jumps to TestCommunication without
                    // waiting for a prompt.
                    if (!ApplicationInMonitorMode)
                    {
                        TimeOutFunction(50, true);
                        ErrorCounter = 0;
                        FormParameter.Default.LabelAnswerString.Text = "";
                        FormMCC.Default.ButtonStartUSBMonitor_Click(null, null);
                        OPMSoftwareState = OPMSoftwareDownLoad.WaitPrompt;
                    }
                    else
                    {
                        FormParameter.Default.LabelAnswerString.Text = "";
                        OPMSoftwareState = OPMSoftwareDownLoad.TestCommunication;
                    }
                    break;
                case OPMSoftwareDownLoad.WaitPrompt:
                    // The same prompt handling as in the USB manager, but matching the unit 92 tag
                    // "<92>" on both the IMON_02.01 prompt and the UPDATE reply.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("<92>IMON_02.01."))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Monitor mode";
                        ApplicationInMonitorMode = true;
                        OPMSoftwareState = OPMSoftwareDownLoad.TestCommunication;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("<92>UPDATE"))
                    {
                        ErrorCounter++;
                        if (ErrorCounter < 2)
                        {
                            FormParameter.Default.LabelAnswerString.Text = "";
                            TimeOutFunction(50, true);
                            FormMCC.Default.ButtonQuitStreamMode_Click(null, null);
                            OPMSoftwareState = OPMSoftwareDownLoad.WaitPrompt;
                        }
                    }
                    if (TimeOutFunction(50, false))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.ErrorCommunication;
                    }
                    break;
                case OPMSoftwareDownLoad.TestCommunication:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitTestCommunication;
                     FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    break;
                case OPMSoftwareDownLoad.WaitTestCommunication:
                    // Any reply that carries the unit 92 tag counts, whatever else it says. There
                    // is no timeout here.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("<92>"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.EraseProgram;
                    }
                    break;
                case OPMSoftwareDownLoad.EraseProgram:
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonEraseMonitor_Click(null, null);
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitEraseProgram;
                    break;
                case OPMSoftwareDownLoad.WaitEraseProgram:
                    // Unlike the USB manager, any non-empty reply other than FLASH_BLANK starts
                    // another erase, so an error reply also loops back, with no limit on rounds.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("FLASH_BLANK"))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Flash blank";
                        OPMSoftwareState = OPMSoftwareDownLoad.StartProgramming;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("NOT_BLANK"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.EraseProgram;
                    }
                    else if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.EraseProgram;
                    }
                    break;
                case OPMSoftwareDownLoad.StartProgramming:
                    FormMCC.Default.ButtonProgramMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Programming";
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitProgramming;
                    break;
                case OPMSoftwareDownLoad.WaitProgramming:
                    // "error" is matched case-sensitively and leads to ErrorCommunication. A reply
                    // containing both "IMON" and "error" counts as finished, because "IMON" is
                    // tested first.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("IMON"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.VerifyProgram;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("error"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.ErrorCommunication;
                    }
                    break;
                case OPMSoftwareDownLoad.VerifyProgram:
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Verify";
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitVerifyProgram;
                    break;
                case OPMSoftwareDownLoad.WaitVerifyProgram:
                    // A non-empty reply without VERIFY_OK is an error only if it contains "ERR",
                    // such as CHECKSUM_ERR or START_VEC_ERR. Any other reply, for example
                    // FLASH_BLANK, sends the run back to VerifyProgram for another verify.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("VERIFY_OK"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.Finish;
                        FormMCC.Default.TextBoxImonStatus.Text = "Verify Ok";
                    }
                    else if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        if(FormParameter.Default.LabelAnswerString.Text.Contains("ERR"))
                        {
                            OPMSoftwareState = OPMSoftwareDownLoad.ErrorVerify;
                        }
                        else
                        {
                            OPMSoftwareState = OPMSoftwareDownLoad.VerifyProgram;
                        }
                    }
                    break;
                // Same end pattern as in the USB manager, using the OPM timer and the OPM update
                // button handler.
                case OPMSoftwareDownLoad.ErrorConnect:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error connect";
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    break;
                case OPMSoftwareDownLoad.ErrorCommunication:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error communication";
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    break;
                case OPMSoftwareDownLoad.NoFile:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no file";
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    break;
                case OPMSoftwareDownLoad.ErrorWrongFile:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no OPM file";
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    break;
                case OPMSoftwareDownLoad.ErrorVerify:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error Verify";
                    FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    break;
                // Reached from a good verify. The sequence is the same as in the USB Finish: leave
                // the monitor if needed, call the update button handler, then set WaitReconnect
                // again.
                case OPMSoftwareDownLoad.Finish:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitReconnect;
                    FormMCC.Default.TextBoxImonStatus.Text = FormMCC.Default.TextBoxImonStatus.Text + " Wait";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    FormMCC.Default.ButtonUpDateOPMSoftware_Click(null, null);
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitReconnect;
                    break;
                case OPMSoftwareDownLoad.DirectStop:
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Stopped by user";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    break;
                case OPMSoftwareDownLoad.WaitReconnect:
                    // Waits for "Done" with no timeout.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("Done"))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.StartNewConnection;
                    }
                    break;
                case OPMSoftwareDownLoad.StartNewConnection:
                    // The label is cleared so that the "01.01." test in WaitStartNewConnection
                    // needs a fresh reply. The OPM communication test is pressed and a 50-call
                    // timeout starts.
                    OPMSoftwareState = OPMSoftwareDownLoad.WaitStartNewConnection;
                    FormParameter.Default.LabelAnswerString.Text = "";
                    ErrorCounter = 0;
                    FormMCC.Default.ButtonTestOPMCommunication_Click(null, null);
                    TimeOutFunction(50, true);
                    break;
                case OPMSoftwareDownLoad.WaitStartNewConnection:
                    // A reply containing "01.01." is the version answer. Its 8 characters from
                    // index 15 are shown, so the reply must be at least 23 characters long. Unlike
                    // the USB manager, the update button handler is not called. On a timeout,
                    // ErrorCounter decides between ErrorCommunication (above 4) and another
                    // StartNewConnection.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("01.01."))
                    {
                        OPMSoftwareState = OPMSoftwareDownLoad.WaitingForStart;
                        FormMCC.Default.TextBoxImonStatus.Text = "Ready OPM " + FormParameter.Default.LabelAnswerString.Text.Substring(15, 8);
                        FormMCC.Default.TimerOpmSoftwareUpDate.Enabled = false;
                        FormMCC.Default.TabPageF.Cursor = Cursors.Default; 
                    }
                    else if (TimeOutFunction(50, false))
                    {
                        ErrorCounter++;
                        if (ErrorCounter > 4)
                        {
                            OPMSoftwareState = OPMSoftwareDownLoad.ErrorCommunication;
                        }
                        else
                        {
                            OPMSoftwareState = OPMSoftwareDownLoad.StartNewConnection;
                        }
                    }

                    break;
                case OPMSoftwareDownLoad.WaitingForStart:
                    break;
                default:
                    OPMSoftwareState = OPMSoftwareDownLoad.Finish;
                    break;
            }
        }

        /// <summary>
        /// Takes one step of the IPM update per call, with the OPM skeleton and unit tag 91.
        /// Differences: any program name containing IPM is accepted. The connection test accepts
        /// several verify-style replies. WaitVerifyProgram retries on "no answer" and "IPM_SW".
        /// WaitReconnect also accepts "IMON" or "VERIFY_OK". The version read-back presses
        /// start-application when it still sees the monitor, and it counts timeouts across rounds.
        /// </summary>
        public static void IPMSoftwareUpdateManager()
        {
            switch (IPMSoftwareState)
            {
                case IPMSoftwareDownLoad.Init:

                    FirmFileName = "";
                    FirmProgramVersion = "";
                    FirmHardwareVersion = "";
                    FirmUpdateVersion = "";

                    FormMCC.Default.TextBoxImonStatus.Text = "Start";
                    ApplicationInMonitorMode = false;
                    IPMSoftwareState = IPMSoftwareDownLoad.DisConnect;
                    break;
                case IPMSoftwareDownLoad.DisConnect:
                    TimeOutFunction(50, true); 
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormCommunication.Default.ButtonDisConnect_Click(null, null);
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitDisconnect;
                    break;
                case IPMSoftwareDownLoad.WaitDisconnect:
                    if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("C220X"))
                        {
                            FormMCC.Default.TextBoxImonStatus.Text = "OK IntelllIPAQ connected";
                            IPMSoftwareState = IPMSoftwareDownLoad.OpenFile;
                        }
                        else
                        {
                            // "<91>IMON_02.01." is the IPM monitor's prompt tagged with unit 91;
                            // seeing it here marks the device as already in monitor mode.
                            if (FormParameter.Default.LabelAnswerString.Text.Contains("<91>IMON_02.01."))
                            {
                                FormMCC.Default.TextBoxImonStatus.Text = "OK monitor connected";
                                IPMSoftwareState = IPMSoftwareDownLoad.OpenFile;
                                ApplicationInMonitorMode = true;
                            }
                            else
                            {
                                IPMSoftwareState = IPMSoftwareDownLoad.ErrorConnect;
                            }

                        }
                    }
                    if (TimeOutFunction(50, false))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.ErrorConnect;
                    }
                    break;
                case IPMSoftwareDownLoad.OpenFile:
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    LoadFirmwareFile();
                    // read producttype, programversion and Hardwareversion 
                    IPMSoftwareState = IPMSoftwareDownLoad.TestVersion;
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = true;
                    break;
                // Any program name containing "IPM" goes to WaitAccept with Cancel/Continue
                // enabled; any other name goes to NoFile.
                case IPMSoftwareDownLoad.TestVersion:
                    // check for correct version
                    if (!FirmWareProgram.Contains("IPM"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.NoFile;
                    }
                    else
                    {
                        if (FirmWareProgram.Contains("IPM"))
                        {
                            FormMCC.Default.ButtonCancelDownLoadIPM.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadIPM.Enabled = true;
                            FormMCC.Default.ButtonContinueDownLoadIPM.Focus();
                            FormMCC.Default.TextBoxImonStatus.Text = "WaitAccept";
                            IPMSoftwareState = IPMSoftwareDownLoad.WaitAccept;
                        }
                        else
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.ErrorWrongFile;
                        }
                    }
                    break;
                case IPMSoftwareDownLoad.WaitAccept:
                    break;
                case IPMSoftwareDownLoad.StartPrompt:
                    FormMCC.Default.ButtonCancelDownLoadIPM.Enabled = false;
                    FormMCC.Default.ButtonContinueDownLoadIPM.Enabled = false;
                    // Same as the OPM StartPrompt: ErrorCounter is zeroed before start-monitor is
                    // pressed, and a monitor that is already running skips straight to
                    // TestCommunication.
                    if (!ApplicationInMonitorMode)
                    {
                        TimeOutFunction(50, true); 
                        ErrorCounter = 0;
                        FormParameter.Default.LabelAnswerString.Text = "";
                        FormMCC.Default.ButtonStartUSBMonitor_Click(null, null);
                        IPMSoftwareState = IPMSoftwareDownLoad.WaitPrompt;
                    }
                    else
                    {
                        FormParameter.Default.LabelAnswerString.Text = "";
                        IPMSoftwareState = IPMSoftwareDownLoad.TestCommunication;
                    }
                    break;
                case IPMSoftwareDownLoad.WaitPrompt:
                    // Same prompt handling as in the OPM manager, with the unit 91 tag.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("<91>IMON_02.01."))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Monitor mode";
                        ApplicationInMonitorMode = true;
                        IPMSoftwareState = IPMSoftwareDownLoad.TestCommunication;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("<91>UPDATE"))
                    {
                        ErrorCounter++;
                        if (ErrorCounter < 2)
                        {
                            FormParameter.Default.LabelAnswerString.Text = "";
                            TimeOutFunction(50, true);
                            FormMCC.Default.ButtonQuitStreamMode_Click(null, null);
                            IPMSoftwareState = IPMSoftwareDownLoad.WaitPrompt;
                        }
                    }
                    if (TimeOutFunction(50, false))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.ErrorCommunication;
                    }
                    break;
                case IPMSoftwareDownLoad.TestCommunication:
                    // Unlike the other two managers, the label is cleared right before the verify
                    // press, so WaitTestCommunication sees only the reply to this command.
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitTestCommunication;
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    break;
                case IPMSoftwareDownLoad.WaitTestCommunication:
                    // Replies containing VERIFY (which includes VERIFY_OK), NOT_BLANK, FLASH_BLANK
                    // or ERR all lead to EraseProgram. Other replies keep waiting, with no
                    // timeout.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("VERIFY"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.EraseProgram;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("NOT_BLANK"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.EraseProgram;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("FLASH_BLANK"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.EraseProgram;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("ERR"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.EraseProgram;
                    }

                    break;
                case IPMSoftwareDownLoad.EraseProgram:
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonEraseMonitor_Click(null, null);
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitEraseProgram;
                    break;
                case IPMSoftwareDownLoad.WaitEraseProgram:
                    // Same as the USB erase wait: NOT_BLANK erases again, and any other text keeps
                    // waiting.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("FLASH_BLANK"))
                    {
                        FormMCC.Default.TextBoxImonStatus.Text = "Flash blank";
                        IPMSoftwareState = IPMSoftwareDownLoad.StartProgramming;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("NOT_BLANK"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.EraseProgram; 
                    }
                    break;
                case IPMSoftwareDownLoad.StartProgramming:
                    FormMCC.Default.ButtonProgramMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Programming";
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitProgramming;
                    break;
                case IPMSoftwareDownLoad.WaitProgramming:
                    // Besides an "IMON" reply, DoMonitorIPMCommand can move the run from here to
                    // VerifyProgram when the closing q answer passes.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("IMON"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.VerifyProgram;
                    }
                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("error"))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.ErrorCommunication;
                    }
                    break;
                case IPMSoftwareDownLoad.VerifyProgram:
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonVerifyMonitor_Click(null, null);
                    FormMCC.Default.TextBoxImonStatus.Text = "Verify";
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitVerifyProgram;
                    break;
                case IPMSoftwareDownLoad.WaitVerifyProgram:
                    // VERIFY_OK is cleared from the label on the way out, because WaitReconnect
                    // accepts VERIFY_OK and would otherwise match this same text.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("VERIFY_OK"))
                    {
                        FormParameter.Default.LabelAnswerString.Text = "";
                        IPMSoftwareState = IPMSoftwareDownLoad.Finish;
                        FormMCC.Default.TextBoxImonStatus.Text = "Verify Ok";
                    }
                    else if (!string.IsNullOrEmpty(FormParameter.Default.LabelAnswerString.Text))
                    {
                        // The three tests are not exclusive and run in order, so the last match
                        // wins. For example, "CHECKSUM_ERR no answer" ends in VerifyProgram, not
                        // ErrorVerify. A non-empty reply that matches none of them leaves the run
                        // in WaitVerifyProgram, with no timeout.
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("ERR"))
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.ErrorVerify;
                        }
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("no answer"))
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.VerifyProgram;
                        }
                        if (FormParameter.Default.LabelAnswerString.Text.Contains("IPM_SW"))
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.VerifyProgram;
                        }
                    }
                    break;
                case IPMSoftwareDownLoad.ErrorConnect:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error connect";
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    break;
                case IPMSoftwareDownLoad.ErrorCommunication:
                    FormMCC.Default.TextBoxImonStatus.Text = "Error communication";
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    break;
                case IPMSoftwareDownLoad.NoFile:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no file";
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    break;
                case IPMSoftwareDownLoad.ErrorWrongFile:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error no IPM file";
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    break;
                case IPMSoftwareDownLoad.ErrorVerify:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Error Verify";
                    FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                    FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    break;
                // The label is cleared so that the "IMON" or "VERIFY_OK" accepted by WaitReconnect
                // must come from a new reply.
                case IPMSoftwareDownLoad.Finish:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitReconnect;
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.TextBoxImonStatus.Text = FormMCC.Default.TextBoxImonStatus.Text + " Wait";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    FormMCC.Default.ButtonUpDateIPMSoftware_Click(null, null);
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitReconnect;
                    break;
                case IPMSoftwareDownLoad.DirectStop:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                    FormMCC.Default.TextBoxImonStatus.Text = "Stopped by user";
                    if (ApplicationInMonitorMode)
                    {
                        ApplicationInMonitorMode = false;
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }
                    break;
                case IPMSoftwareDownLoad.WaitReconnect:
                    // Accepts "Done", an "IMON" prompt or "VERIFY_OK". Before moving on, it stores
                    // "Done" in ModuleFormParameter.NoAnswerIsExpected and zeroes ErrorCounter,
                    // which the timeout retries of WaitStartNewConnection count from.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("Done") | FormParameter.Default.LabelAnswerString.Text.Contains("IMON") | FormParameter.Default.LabelAnswerString.Text.Contains("VERIFY_OK"))
                    {
                        ModuleFormParameter.NoAnswerIsExpected = "Done";
                        IPMSoftwareState = IPMSoftwareDownLoad.StartNewConnection;
                        ErrorCounter = 0;
                    }
                    
                    break;
                case IPMSoftwareDownLoad.StartNewConnection:
                    IPMSoftwareState = IPMSoftwareDownLoad.WaitStartNewConnection;
                    // ErrorCounter is not reset here, so timeouts add up across rounds: the first
                    // four send the run back here, and the fifth ends in ErrorCommunication.
                    FormParameter.Default.LabelAnswerString.Text = "";
                    FormMCC.Default.ButtonTestIPMCommunication_Click(null, null);
                    TimeOutFunction(50, true); 
                    break;
                case IPMSoftwareDownLoad.WaitStartNewConnection:
                    // "01.01." is handled as in the OPM manager. An "IMON" reply means the device
                    // still shows its monitor, so the label is cleared and start-application is
                    // pressed without changing state. Because of the else-if chain,
                    // TimeOutFunction is not called on such calls, so they do not advance the
                    // timeout count.
                    if (FormParameter.Default.LabelAnswerString.Text.Contains("01.01."))
                    {
                        IPMSoftwareState = IPMSoftwareDownLoad.WaitingForStart;
                        
                        FormMCC.Default.TextBoxImonStatus.Text = "Ready IPM " + FormParameter.Default.LabelAnswerString.Text.Substring(15, 8);
                        FormMCC.Default.TimerIpmSoftwareUpDate.Enabled = false;
                        FormMCC.Default.TabPageF.Cursor = Cursors.Default;
                    }

                    else if (FormParameter.Default.LabelAnswerString.Text.Contains("IMON"))
                    {
                        FormParameter.Default.LabelAnswerString.Text = "";
                        FormMCC.Default.ButtonStartApplicationMonitor_Click(null, null);
                    }


                    else if (TimeOutFunction(50, false))
                    {
                        ErrorCounter++;
                        if (ErrorCounter > 4)
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.ErrorCommunication;
                        }
                        else
                        {
                            IPMSoftwareState = IPMSoftwareDownLoad.StartNewConnection;
                        }

                    }


                    break;
                case IPMSoftwareDownLoad.WaitingForStart:
                    break;
                default:
                    IPMSoftwareState = IPMSoftwareDownLoad.Finish;
                    break;
            }
        }


        /// <summary>
        /// Counts calls, not time. Start resets the shared LocalTimeOut to 0, and that call counts
        /// as 1; every call returns true once the count is above MaxTime. With MaxTime 50, the
        /// start call gives 1 and the 50th later call raises it to 51, the first to return true. It
        /// keeps returning true until the next start.
        /// </summary>
        public static bool TimeOutFunction(int MaxTime, bool Start)
        {
            bool TimeOutFunction = false;
            TimeOutFunction = false;
            if (Start)
            {
                LocalTimeOut = 0;
            }
            LocalTimeOut++;
            if (LocalTimeOut > MaxTime)
            {
                TimeOutFunction = true;
            }
            return TimeOutFunction;
        }

    // Module (Modul) "CheckMonitorVersion" 
    // INPUT:         Inkommande text 
    // OUTPUT:        Boolean

    public static bool CheckMonitorVersion(string InString)
		{
			// This overload ignores InString and always returns true; its only effect is clearing
			// MonitorProgram. The two-argument private overload does the real check.
			bool CheckMonitorVersion = true;
            MonitorProgram = false;
            return CheckMonitorVersion;
		} // CheckMonitorVersion

        // Module (Modul) "UnitNumberToString" returns the unit name for a unit number
        // INPUT:         Inkommande number 

        public static string UnitNumberToString(string Instring)
		{
			// Maps unit numbers used in command frames back to names: "91" to IPM, "92" to OPM and
			// "93" to USB_CK. Any other input, including null, which a C# string switch sends past
			// all cases, gives " Unknown" with a leading space.
			string UnitNumberToString = null;
			UnitNumberToString = " Unknown";
			switch (Instring)
			{
                case "91" : 
                    UnitNumberToString = "IPM";                    
					break;
                case "92":
                    UnitNumberToString = "OPM";
                    break;
                case "93" : 
                    UnitNumberToString = "USB_CK";
					break;
			}

			return UnitNumberToString;
		}
		// Module (Modul) "DoMonitorCommand" contains code for 
		// controlling monitor in USB kit
		// INPUT:         Inkommande text 
		// OUTPUT:        Outkommande text

        public static bool DoMonitorIPMCommand(string Answer, string Mycommand)
        {
            // Checks the monitor's Answer to the IPM command Mycommand and updates buttons and
            // stream state. In PROGRAM stream mode, each passing answer loads the next command
            // line into MonitorProgramNextLine. Outside it, each of the single commands (the ETX
            // prompt request, E, U, V and q) gets its own answer check, and any false result
            // enters poll mode.
            bool DoMonitorIPMCommand = false;
            bool MonitorError = false;
            DoMonitorIPMCommand = true;

            // "U" and "q" are the letters that LoadFirmwareFile writes into address frames and
            // into the closing frame; any other Mycommand is treated as a streamed data line.
            if (MonitorStreamMode == "PROGRAM")
            {
                switch (Mycommand)
                {
                    // The answer must carry exactly "UPDATE" between the data separator and the
                    // prompt separator. If it does, the next line is fetched and MonitorPollMode
                    // is cleared. A failure is marked in MonitorError, so the code below keeps the
                    // stream open and only enters poll mode.
                    case "U":
                        if (!ReadUpdateMonitorAnswer(Answer))
                        {
                            MonitorError = true;
                            DoMonitorIPMCommand = false;
                        }
                        else
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                            MonitorPollMode = false;
                        }
                        break;
                    case "q":
                        // The closing q answer closes TestReader and ends stream mode. With no IPM
                        // run active, a message asks for a verify; during WaitProgramming, the
                        // state moves to VerifyProgram so the manager continues.
                        if (CheckMonitorVersion("C220-IPM", Answer))
                        {
                            MonitorButtonEnabled();
                            TestReader.Close();
                            MonitorMode = true;
                            MonitorStreamMode = "";
                            MonitorProgramNextLine = "q";
                            FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                            switch (IPMSoftwareState)
                            {
                                case IPMSoftwareDownLoad.WaitingForStart:
                                    MessageBox.Show(" Program ready. Please Verify program before running application ");
                                    break;
                                case IPMSoftwareDownLoad.WaitProgramming:
                                    IPMSoftwareState = IPMSoftwareDownLoad.VerifyProgram;
                                    break;
                            }
                        }
                        else
                        {
                            DoMonitorIPMCommand = false;
                        }
                        break;
                    default:
                        // Any other streamed answer must pass CheckMonitorPromptStreaming, which
                        // accepts UPDATE-type prompts and rejects NOT_BLANK, ADDRESS_INVALID,
                        // DATA_INVALID and anything unknown.
                        if (CheckMonitorPromptStreaming("C220-IPM", Answer))
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                        }
                        else
                        {
                            DoMonitorIPMCommand = false;
                        }
                        break;
                }
                // Failures take one of two paths. A bad U answer leaves the stream open, sets poll
                // mode and returns false. Any other failure aborts the stream (reader closed,
                // TimerMonitor stopped, buttons enabled) and returns true. A passing answer
                // returns false while MonitorPollMode is still set from an earlier failure, except
                // after U, which clears it.
                if (!DoMonitorIPMCommand)
                {
                    if (MonitorError)
                    {
                        MonitorError = false;
                        MonitorPollMode = true;
                        DoMonitorIPMCommand = false;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        MonitorStreamMode = "";
                        TestReader.Close();
                        FormMCC.Default.TimerMonitor.Enabled = false;
                        MonitorButtonEnabled();
                        DoMonitorIPMCommand = true;
                    }
                }
                else
                {
                    if (MonitorPollMode)
                    {
                        DoMonitorIPMCommand = false;
                    }
                }               
            }
            else
            {
                // Outside stream mode, a Mycommand equal to the ETX character (built with
                // Strings.Chr from ModuleFormParameter.ETX) is handled as the prompt request. This
                // branch returns true whether or not the version check passes; only the buttons
                // differ.
                if (Mycommand == Convert.ToString(Strings.Chr(ModuleFormParameter.ETX)))
                {
                    if (CheckMonitorVersion("C220-IPM", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorIPMCommand = true;
                    }
                }
                else if (Mycommand == "E")
                {
                    // The erase answer passes only when its text between the data separator and
                    // ETX is exactly FLASH_BLANK.
                    if (!ReadEraseMonitorAnswer(Answer))
                    {
                        DoMonitorIPMCommand = false;
                    }
                    FormMCC.Default.ButtonEraseMonitor.Enabled = true;
                }
                else if (Mycommand == "U")
                {
                    // Both branches return false; they differ only in which buttons are enabled.
                    if (CheckMonitorVersion("C220-IPM", Answer))
                    {
                        MonitorButtonEnabled();
                        DoMonitorIPMCommand = false; // Allways fail for the first time
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorIPMCommand = false;
                    }

                    FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                }
                else if (Mycommand == "V")
                {
                    // ReadVerifyMonitorAnswer accepts any of the four known verify results,
                    // including the error ones, so false here means an unrecognised answer rather
                    // than a failed verify.
                    if (!ReadVerifyMonitorAnswer(Answer))
                    {
                        DoMonitorIPMCommand = false;
                    }
                    FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
                }
                else if (Mycommand == "q")
                {
                    if (CheckMonitorVersion("C220-IPM", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorIPMCommand = false;
                    }

                    FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                }
                else
                {
                    DoMonitorIPMCommand = true;
                }
                // Any false result enters poll mode and stops FormCommunication's
                // TimerC220Timeout; a true result leaves poll mode.
                if (!DoMonitorIPMCommand)
                {
                    MonitorPollMode = true;
                    DoMonitorIPMCommand = false;
                    FormCommunication.Default.TimerC220Timeout.Enabled = false;
                }
                else
                {
                    MonitorPollMode = false;
                }
            }
            return DoMonitorIPMCommand;
        } // DoMonitorIPMCommand 

        /// <summary>
        /// OPM counterpart of DoMonitorIPMCommand, with three differences. In stream mode, "U" is
        /// checked like any streamed answer, by CheckMonitorPromptStreaming. Any stream failure
        /// aborts the stream. The q answer never changes OPMSoftwareState. Every path ends by
        /// returning true, so failures show only through the buttons, TestReader and
        /// MonitorStreamMode.
        /// </summary>
        public static bool DoMonitorOPMCommand(string Answer, string Mycommand)
        {
            bool DoMonitorOPMCommand = false;
            DoMonitorOPMCommand = true;
            if (MonitorStreamMode == "PROGRAM")
            {
                switch (Mycommand)
                {
                    case "U":
                        if (CheckMonitorPromptStreaming("C220-OPM", Answer))
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                        }
                        else
                        {
                            DoMonitorOPMCommand = false;
                        }
                        break;
                    case "q":
                        if (CheckMonitorVersion("C220-OPM", Answer))
                        {
                            MonitorButtonEnabled();
                            TestReader.Close();
                            MonitorMode = true;
                            MonitorStreamMode = "";
                            MonitorProgramNextLine = "q";
                            FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                            if (OPMSoftwareState == OPMSoftwareDownLoad.WaitingForStart)
                            {
                                MessageBox.Show(" Program ready. Please Verify program before running application ");
                            }
                        }
                        else
                        {
                            DoMonitorOPMCommand = false;
                        }
                        break;
                    default:
                        if (CheckMonitorPromptStreaming("C220-OPM", Answer))
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                        }
                        else
                        {
                            DoMonitorOPMCommand = false;
                        }
                        break;
                }
                // A failed stream answer always aborts: start button enabled, stream mode cleared,
                // reader closed, TimerMonitor stopped. The result is then forced back to true.
                if (!DoMonitorOPMCommand)
                {
                    FormMCC.Default.ButtonStartMonitor.Enabled = true;
                    MonitorStreamMode = "";
                    TestReader.Close();
                    FormMCC.Default.TimerMonitor.Enabled = false;
                    MonitorButtonEnabled();
                    DoMonitorOPMCommand = true;
                }
            }
            else
            {
                // Single commands are checked as in DoMonitorIPMCommand, but a failure only
                // changes which buttons are enabled; the final block turns any false into true.
                if (Mycommand == Convert.ToString(Strings.Chr(ModuleFormParameter.ETX)))
                {
                    if (CheckMonitorVersion("C220-OPM", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorOPMCommand= true;
                    }
                }
                else if (Mycommand == "E")
                {
                    if (!ReadEraseMonitorAnswer(Answer))
                    {
                        DoMonitorOPMCommand = false;

                    }
                    FormMCC.Default.ButtonEraseMonitor.Enabled = true;
                }
                else if (Mycommand == "U")
                {
                    if (CheckMonitorVersion("C220-OPM", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;                            
                        DoMonitorOPMCommand = false;
                    }
                    FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                }
                else if (Mycommand == "V")
                {
                    if (!ReadVerifyMonitorAnswer(Answer))
                    {
                        DoMonitorOPMCommand = false;
                    }
                    FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
                }
                else if (Mycommand == "q")
                {
                    if (CheckMonitorVersion("C220-OPM", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                     else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true; 
                        DoMonitorOPMCommand = false;
                    }
                    FormMCC.Default.ButtonProgramMonitor.Enabled =  true;
                }
                else
                {
                    DoMonitorOPMCommand = true;
                }
                if (!DoMonitorOPMCommand)
                {
                    DoMonitorOPMCommand = true;
                }
            }
            return DoMonitorOPMCommand;
        }
        /// <summary>
        /// Same logic as DoMonitorOPMCommand, with the type "USB-CK", whose product part after the
        /// dash is "CK", and with USBSoftwareState deciding the ready message. This method also
        /// returns true on every path.
        /// </summary>
        public static bool DoMonitorUSBkitCommand(string Answer, string Mycommand)
        {
            bool DoMonitorUSBkitCommand = false;
            DoMonitorUSBkitCommand = true;
            if (MonitorStreamMode == "PROGRAM")
            {
                switch (Mycommand)
                {
                    case "U":
                        if (CheckMonitorPromptStreaming("USB-CK", Answer))
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                        }
                        else
                        {
                            DoMonitorUSBkitCommand = false;
                        }
                        break;
                    case "q":
                        if (CheckMonitorVersion("USB-CK", Answer))
                        {
                            MonitorButtonEnabled();
                            TestReader.Close();
                                MonitorMode = true;
                                MonitorStreamMode = "";
                                MonitorProgramNextLine = "q";
                                FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                            if (USBSoftwareState == USBSoftwareDownLoad.WaitingForStart)
                            {
                                MessageBox.Show(" Program ready. Please Verify program before running application ");
                            }
                        }
                        else
                        {
                            DoMonitorUSBkitCommand = false;
                        }
                        break;
                    default:
                        if (CheckMonitorPromptStreaming("USB-CK", Answer))
                        {
                            MonitorProgramNextLine = Command_Monitor_Program_Application(MonitorTab);
                            MonitorMode = true;
                        }
                        else
                        {
                            DoMonitorUSBkitCommand = false;
                        }
                        break;
                }
                if (!DoMonitorUSBkitCommand)
                {
                    FormMCC.Default.ButtonStartMonitor.Enabled = true;
                    MonitorStreamMode = "";
                    TestReader.Close();
                    FormMCC.Default.TimerMonitor.Enabled = false;
                    MonitorButtonEnabled();
                    DoMonitorUSBkitCommand = true;
                }
            }
            else
            {
                if (Mycommand == Convert.ToString(Strings.Chr(ModuleFormParameter.ETX)))
                {
                    if (CheckMonitorVersion("USB-CK", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorUSBkitCommand = true;
                    }
                }
                else if (Mycommand == "E")
                {
                    if (!ReadEraseMonitorAnswer(Answer))
                    {
                        DoMonitorUSBkitCommand = false;
                    }
                    FormMCC.Default.ButtonEraseMonitor.Enabled = true;
                }
                else if (Mycommand == "U")
                {
                    if (CheckMonitorVersion("USB-CK", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorUSBkitCommand = false;
                    }

                    FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                }
                else if (Mycommand == "V")
                {
                    if (!ReadVerifyMonitorAnswer(Answer))
                    {
                        DoMonitorUSBkitCommand = false;
                    }
                    FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
                }
                else if (Mycommand == "q")
                {
                    if (CheckMonitorVersion("USB-CK", Answer))
                    {
                        MonitorButtonEnabled();
                        MonitorMode = true;
                    }
                    else
                    {
                        FormMCC.Default.ButtonStartMonitor.Enabled = true;
                        DoMonitorUSBkitCommand = false;
                    }

                    FormMCC.Default.ButtonProgramMonitor.Enabled = true;
                }
                else
                {
                    DoMonitorUSBkitCommand = true;
                }
                if (!DoMonitorUSBkitCommand)
                {
                    DoMonitorUSBkitCommand = true;
                }
            }
            return DoMonitorUSBkitCommand;
        }

        /// <summary>
        /// Checks which unit answered a command. The two characters right after the first
        /// COMMAND_SEP are the answer's source code. If there is no separator, or the source equals
        /// Command, the result depends only on whether an ACK is present: "00" if it is, "" if not.
        /// Otherwise a source differing from Command is returned as is, except in the cases below.
        /// </summary>
        public static string CompareMonitorSource(string Answer, string Command)
        {
            string CompareMonitorSource = null;
            int CommandSeparatorPosition = 0;
            string ControlLength = null;
            CompareMonitorSource = "";
            CommandSeparatorPosition = Answer.IndexOf(Strings.Chr(ModuleFormParameter.COMMAND_SEP)) + 1;
            if (CommandSeparatorPosition == 0)
            {
                // check for ack
                ControlLength = Convert.ToString(Answer.IndexOf(Strings.Chr(ModuleFormParameter.ACK)) + 1);
                // IndexOf + 1 is 0 when there is no ACK character, so a value of 0 or less means
                // absent.
                if (int.Parse(ControlLength) <= 0)
                {
                    CompareMonitorSource = "";
                }
                else
                {
                    CompareMonitorSource = "00";
                }
                return CompareMonitorSource;
            }
            // CommandSeparatorPosition is already one past the separator, so with the separator at
            // index 3 the code is characters 4 and 5.
            ControlLength = Answer.Substring(CommandSeparatorPosition + 1 - 1, 2);
            if (Command != ControlLength)
            {
                // Commands 21, 22, 24, 25 and 28 also accept source 20, and 41, 42, 44 and 48
                // accept 40; both cases return "00". For example, Command "24" with source "20"
                // gives "00", and with source "30" gives "30".
                switch (Command)
                {
                    case "21":
                        if (ControlLength != "20")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "22":
                        if (ControlLength != "20")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "24":
                        if (ControlLength != "20")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "25":
                        if (ControlLength != "20")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "28":
                        if (ControlLength != "20")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "41":
                        if (ControlLength != "40")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "42":
                        if (ControlLength != "40")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "44":
                        if (ControlLength != "40")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    case "48":
                        if (ControlLength != "40")
                        {
                            CompareMonitorSource = ControlLength;
                        }
                        else
                        {
                            CompareMonitorSource = "00";
                        }
                        break;
                    default:
                        CompareMonitorSource = ControlLength;
                        break;
                }

                return CompareMonitorSource;
            }
            // check for ack
            ControlLength = Convert.ToString(Answer.IndexOf(Strings.Chr(ModuleFormParameter.ACK)) + 1);
            if (int.Parse(ControlLength) <= 0)
            {
                CompareMonitorSource = "";
            }
            else
            {
                CompareMonitorSource = "00";
            }
            return CompareMonitorSource;
        }
    
        // Module (Modul) "ReadUpdateMonitorAnswer" Reads answer from monitor command "UPDATE"
        //   INPUT:       Answer from monitor 
        //   OUTPUT:      True if valid answer
        // Last update:   2005-12-11

        private static bool ReadUpdateMonitorAnswer(string Answer)
        {
            // Takes the text between the first DATA_FIELD_SEP and the first IMON_PROMPT_SEP and
            // accepts only exactly "UPDATE", with no trimming. Both positions are IndexOf + 1:
            // with the separators at indexes 4 and 11, characters 5 to 10 are taken. A missing or
            // earlier prompt separator leaves the text "", and a missing data separator makes it
            // start at index 0.
            bool ReadUpdateMonitorAnswer = false;
            string UpdateMonitorAnswerString = "";
            int UpdatePointer = 0;
            int UpdatePromptSeparator = 0;
            ReadUpdateMonitorAnswer = true;

            UpdatePointer = Answer.IndexOf(Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP)) + 1;
            UpdatePromptSeparator = Answer.IndexOf(Strings.Chr(ModuleMCC.IMON_PROMPT_SEP)) + 1;

            if (UpdatePointer != UpdatePromptSeparator)
            {
                if (UpdatePointer < UpdatePromptSeparator)
                {
                    UpdateMonitorAnswerString = Answer.Substring(UpdatePointer + 1 - 1, UpdatePromptSeparator - UpdatePointer - 1);
                }
            }

            if (UpdateMonitorAnswerString != "UPDATE")
            {
                ReadUpdateMonitorAnswer = false;
            }

            return ReadUpdateMonitorAnswer;
        } // ReadUpdateMonitorAnswer

        // Module (Modul) "ReadVerifyMonitorAnswer" Reads answer from monitor command "VERIFY"
        //   INPUT:       Answer from monitor 
        //   OUTPUT:      True if valid answer
        // Last update:   2005-12-11

        private static bool ReadVerifyMonitorAnswer(string Answer)
        {
            // Takes the text between the first DATA_FIELD_SEP and ETX and passes it only if it is
            // VERIFY_OK, FLASH_BLANK, CHECKSUM_ERR or START_VEC_ERR. This checks that the answer
            // is a known verify result, not that the verify succeeded. A missing data separator
            // makes the text start at index 0.
            bool ReadVerifyMonitorAnswer = false;
            string VerifyMonitorAnswerString = "";
            int VerifyPointer = 0;
            int VerifyETX = 0;
            ReadVerifyMonitorAnswer = true;

            VerifyPointer = Answer.IndexOf(Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP)) + 1;
            VerifyETX = Answer.IndexOf(Strings.Chr(ModuleFormParameter.ETX)) + 1;

            // An answer without ETX, or with the data separator after ETX, gives an empty
            // result, which fails the check.
            if (VerifyPointer < VerifyETX)
            {
                VerifyMonitorAnswerString = Answer.Substring(VerifyPointer + 1 - 1, VerifyETX - VerifyPointer - 1);
            }
            if ((VerifyMonitorAnswerString != "VERIFY_OK" & VerifyMonitorAnswerString != "FLASH_BLANK") & VerifyMonitorAnswerString != "CHECKSUM_ERR" & VerifyMonitorAnswerString != "START_VEC_ERR")
            {
                ReadVerifyMonitorAnswer = false;
            }

            return ReadVerifyMonitorAnswer;
        } // ReadVerifyMonitorAnswer

        // Module (Modul) "ReadEraseMonitorAnswer" Reads answer from monitor command "ERASE"
        //   INPUT:       Answer from monitor 
        //   OUTPUT:      True if valid answer
        // Last update:   2005-12-11

        private static bool ReadEraseMonitorAnswer(string Answer)
        {
            // Uses the same cut as ReadVerifyMonitorAnswer, but only FLASH_BLANK passes, so a
            // NOT_BLANK answer counts as a failure.
            bool ReadEraseMonitorAnswer = false;
            string EraseMonitorAnswerString = "";
            int ErasePointer = 0;
            int EraseETX = 0;
            ReadEraseMonitorAnswer = true;

            ErasePointer = Answer.IndexOf(Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP)) + 1;
            EraseETX = Answer.IndexOf(Strings.Chr(ModuleFormParameter.ETX)) + 1;

            if (ErasePointer < EraseETX)
            {
                EraseMonitorAnswerString = Answer.Substring(ErasePointer + 1 - 1, EraseETX - ErasePointer - 1);
            }
            if (EraseMonitorAnswerString != "FLASH_BLANK")
            {
                ReadEraseMonitorAnswer = false;
            }

            return ReadEraseMonitorAnswer;
        } // ReadEraseMonitorAnswer

        /// <summary>
        /// Judges one answer during streaming. MonitorName is the text between the data separator
        /// and ETX; with the separator at 4 and ETX at 20, it covers indexes 5 to 19. If the
        /// separator is missing, the text starts at index 0. Without ETX, MonitorName stays empty,
        /// which ends in the default case. The word before the first space selects the case, and
        /// the text after the first dash is checked against Type.
        /// </summary>
        private static bool CheckMonitorPromptStreaming(string Type, string Answer)
        {
            bool CheckMonitorPromptStreaming = false;
            string MonitorName = "";
            string MonitorMessage = "";
            string MonitorError = "";
            int MonitorStart = 0;
            int MonitorStop = 0;

            CheckMonitorPromptStreaming = true;

            MonitorStart = Answer.IndexOf(Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP)) + 1;
            MonitorStop = Answer.IndexOf(Strings.Chr(ModuleFormParameter.ETX)) + 1;

            if (MonitorStart < MonitorStop)
            {
                MonitorName = Answer.Substring(MonitorStart, MonitorStop - MonitorStart - 1);
            }
            else
            {
                CheckMonitorPromptStreaming = false;
            }
            // MonitorError is everything after the first dash of the name. For a name "UPDATE
            // X-OPM" it is "OPM"; a name without a dash leaves it "".
            MonitorStart = MonitorName.IndexOf("-") + 1;
            if (MonitorStart > 0)
            {
                MonitorError = MonitorName.Substring(MonitorStart);
            }


            // MonitorMessage is the text before the first space, so a bare "UPDATE" with no space
            // gives "" and falls to the default case, which fails.
            MonitorStop = MonitorName.IndexOf(" ") + 1;
            if (MonitorStop > 0)
            {
                MonitorMessage = MonitorName.Substring(0, MonitorStop - 1);
            }

            switch (MonitorMessage)
            {
                // For UPDATE, an OPM, USB_CK or CK suffix fails with the mode-lost message unless
                // Type contains that text; an IPM suffix or any other suffix leaves the result
                // true. For example, "UPDATE X-OPM" passes for "C220-OPM" and fails for
                // "C220-IPM".
                case "UPDATE":
                    switch (MonitorError)
                    {
                        case "OPM":
                            if (!Type.Contains("OPM"))
                            {
                                MessageBox.Show(ERROR_IN_MONITOR_UPDATE_MODE_LOST + " " + MonitorName);
                                CheckMonitorPromptStreaming = false;
                            }
                            break;
                        case "IPM":
                            if (Type.Contains("IPM"))
                            {
                                CheckMonitorPromptStreaming = true;
                            }
                            break;
                        case "USB_CK":
                            if (!Type.Contains("USB_CK"))
                            {
                                MessageBox.Show(ERROR_IN_MONITOR_UPDATE_MODE_LOST + " " + MonitorName);
                                CheckMonitorPromptStreaming = false;
                            }
                            break;
                        case "CK":
                            if (!Type.Contains("CK"))
                            {
                                MessageBox.Show(ERROR_IN_MONITOR_UPDATE_MODE_LOST + " " + MonitorName);
                                CheckMonitorPromptStreaming = false;
                            }
                            break;
                    }

                    break;
                // The three error prompts each show their message followed by the full monitor
                // name and fail the check.
                case "NOT_BLANK":
                    MessageBox.Show(ERROR_IN_MONITOR_ERASE_BEFORE_PROGRAMING + " " + MonitorName);
                    CheckMonitorPromptStreaming = false;
                    break;

                case "ADDRESS_INVALID":
                    MessageBox.Show(ERROR_IN_MONITOR_STREAM_ASNSWER_WRONG_ADDRESS + " " + MonitorName);
                    CheckMonitorPromptStreaming = false;

                    break;
                case "DATA_INVALID":
                    MessageBox.Show(ERROR_IN_MONITOR_STREAM_ASNSWER_DATA_INVALID + " " + MonitorName);
                    CheckMonitorPromptStreaming = false;
                    break;
                default:
                    CheckMonitorPromptStreaming = false;
                    break;
            }
            return CheckMonitorPromptStreaming;
        }

        // Module (Modul) "CheckMonitorVersion" Handles the monitor version output
        //   INPUT:       Answer from monitor 
        //   OUTPUT:      True if valid answer 
        // Last update:   2005-12-11

        private static bool CheckMonitorVersion(string Type, string Answer)
        {
            // Validates a monitor prompt or version answer for the target named by Type, such as
            // "C220-IPM" or "USB-CK". It cuts the answer into MonitorMessage and MonitorText,
            // compares the product type after the first dash with Type's, and checks the version
            // field against MONITORVERSION_2. Each failing step shows a message and clears the
            // result, and later steps run only while it is still true.
            bool CheckMonitorVersion = false;
            string MonitorName = "";
            string MonitorMessage = "";
            string MonitorText = "";
            string ProductType = "";
            string MonitorVersionPart = "";
            string ProductTypePart = "";
            string ProgramVersionPart = "";
            int MonitorPrompt = 0;
            int MonitorSeparator = 0;


            CheckMonitorVersion = true;

            MonitorPrompt = Answer.IndexOf(Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP));

            if (MonitorPrompt == -1)
            {
                MessageBox.Show(MESSAGE_ERROR_NO_DATA_FIELD_SEP);
                CheckMonitorVersion = false;
            }
            if (CheckMonitorVersion)
            {
                MonitorMessage = "";
                MonitorSeparator = Answer.IndexOf(Strings.Chr(ModuleMCC.IMON_PROMPT_SEP));
                if (MonitorSeparator == -1)
                {
                    MessageBox.Show(MESSAGE_ERROR_NO_PROMPT_SEP);
                    CheckMonitorVersion = false;
                }
                else
                {
                    // MonitorMessage covers the characters after the data separator up to and
                    // including the prompt separator, then is trimmed: with them at indexes 3 and
                    // 15, Substring(4, 12) takes indexes 4 to 15.
                    MonitorMessage = Answer.Substring(MonitorPrompt + 1, MonitorSeparator - MonitorPrompt).Trim();
                }
                if (CheckMonitorVersion)
                {
                    MonitorPrompt = Answer.IndexOf(Strings.Chr(ModuleMCC.IMON_PROMPT_SEP));
                    MonitorSeparator = Answer.IndexOf(Strings.Chr(ModuleFormParameter.ETX)) - 1;
                    if (MonitorSeparator < 0)
                    {
                        MessageBox.Show(MESSAGE_ERROR_NO_PROMPT_ETX);
                        CheckMonitorVersion = false;
                    }
                    else
                    {
                        // MonitorText is exactly the text between the prompt separator and ETX:
                        // with them at 15 and 30, Substring(16, 14) takes indexes 16 to 29. An ETX
                        // at index 0 or a missing ETX both give a negative end and the no-ETX
                        // message.
                        MonitorText = Answer.Substring((MonitorPrompt + 2 - 1), MonitorSeparator - MonitorPrompt).Trim();
                    }
                }
                if (CheckMonitorVersion)
                {
                    // IndexOf + 1 is 0 when there is no dash, so Substring(0) then takes the whole
                    // text. Otherwise the product type is the text after the first dash, for
                    // example "IPM" from "C220-IPM".
                    MonitorPrompt = MonitorText.IndexOf("-") + 1;
                    if (MonitorPrompt == -1)
                    {
                        MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_TYPE + MonitorMessage);
                        CheckMonitorVersion = false;
                    }
                    else
                    {
                        ProductType = MonitorText.Substring(MonitorPrompt).Trim();
                    }
                }
                if (CheckMonitorVersion)
                {
                    // Type is split the same way, so "C220-OPM" gives "OPM" and "USB-CK" gives
                    // "CK".
                    MonitorPrompt = Type.IndexOf("-") + 1;
                    if (MonitorPrompt == -1)
                    {
                        MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_TYPE + MonitorMessage);
                        CheckMonitorVersion = false;
                    }
                    else
                    {
                        ProductTypePart = Type.Substring(MonitorPrompt).Trim();
                    }
                }
                if (CheckMonitorVersion)
                {
                    // The device version is the text between the first and last dot of
                    // MonitorMessage. For "AB.03.CD" the dots are at 2 and 5, and Substring(3, 2)
                    // gives "03". With exactly one dot, the limit's own field from
                    // MONITORVERSION_2 is used, so the version always passes. With no dot, only
                    // "UPDATE" is accepted, and it counts as "01".
                    MonitorPrompt = MonitorMessage.IndexOf(".");
                    MonitorSeparator = MonitorMessage.LastIndexOf(".");
                    if (MonitorPrompt == -1 | MonitorSeparator == -1 | MonitorSeparator < MonitorPrompt)
                    {
                        // testar inte f"r UPDATE
                        if (MonitorMessage != "UPDATE")
                        {
                            MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_TYPE + MonitorMessage);
                            CheckMonitorVersion = false;
                        }
                        MonitorVersionPart = "01";
                    }
                    else
                    {
                        if (MonitorPrompt != MonitorSeparator)
                        {
                            MonitorVersionPart = MonitorMessage.Substring(MonitorPrompt + 2 - 1, MonitorSeparator - MonitorPrompt - 1).Trim();
                        }
                        else
                        {
                            MonitorPrompt = MONITORVERSION_2.IndexOf(".");
                            MonitorSeparator = MONITORVERSION_2.LastIndexOf(".");
                            MonitorVersionPart = MONITORVERSION_2.Substring(MonitorPrompt + 2 - 1, MonitorSeparator - MonitorPrompt - 1).Trim();
                        }
                    }
                }

                if (CheckMonitorVersion)
                {
                    // The upper limit is the middle field of MONITORVERSION_2: in "IMON_02.01.XX"
                    // the dots are at 7 and 10, so Substring(8, 2) gives "01".
                    MonitorPrompt = MONITORVERSION_2.IndexOf(".");
                    MonitorSeparator = MONITORVERSION_2.LastIndexOf(".");
                    if (MonitorPrompt == -1 | MonitorSeparator == -1 | MonitorSeparator < MonitorPrompt)
                    {
                        MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_TYPE + MonitorMessage);
                        CheckMonitorVersion = false;
                    }
                    else
                    {
                        ProgramVersionPart = MONITORVERSION_2.Substring(MonitorPrompt + 2 - 1, MonitorSeparator - MonitorPrompt - 1).Trim();
                    }
                }
            }

            if (CheckMonitorVersion)
            {
                // MonitorName is the part of MONITORVERSION_2 before its first dot, "IMON_02", so
                // with this constant the IMON_02 case is the one that runs.
                MonitorPrompt = MONITORVERSION_2.IndexOf(".");
                if (MonitorPrompt > 0)
                {
                    MonitorName = MONITORVERSION_2.Substring(0, MonitorPrompt);
                }
                switch (MonitorName)
                {
                    case "IMON_1":
                        break;
                    case "IMON_01":
                        break;
                    case "IMON_02":

                        // Product types must match exactly and case-sensitively before versions
                        // are compared.
                        if (ProductType != ProductTypePart)
                        {
                            MessageBox.Show("Wrong Monitor source Monitor = " + ProductType + " Program = " + ProductTypePart);
                            CheckMonitorVersion = false;
                        }
                        else
                        {
                            try
                            {
                                // ProgramVersionPart parses to 1, so a device field of "00" or
                                // "01" passes and "02" fails with the wrong-version message. Only
                                // this branch sets MonitorText to Type, which the final test below
                                // requires.
                                if (int.Parse(ProgramVersionPart) >= int.Parse(MonitorVersionPart))
                                {
                                    MonitorText = Type;
                                }
                                else
                                {
                                    MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_VERSION + MonitorMessage + " / " + MONITORVERSION_2);
                                    CheckMonitorVersion = false;
                                }
                            }
                            catch (Exception e)
                            {
                                // A version field that is not a number ends up here. The result is
                                // left true, but MonitorText no longer equals Type, so the final
                                // test normally rejects the answer.
                                MessageBox.Show("Internal Error in Converting ProgramVersions. / CheckMonitorVersion");
                            }
                        }
                        break;
                    case "UPDATE":
                        if (MonitorStreamMode != "PROGRAM")
                        {
                            CheckMonitorVersion = false;
                        }
                        break;
                    default:
                        MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_VERSION + MonitorMessage);
                        CheckMonitorVersion = false;
                        break;
                }
            }
            // MonitorText equals Type only when the version branch above accepted the answer, so
            // this test also catches the parse-failure path.
            if (CheckMonitorVersion & MonitorText != Type)
            {
                MessageBox.Show(MESSAGE_ERROR_WRONG_MONITOR_TYPE + MonitorMessage);
                CheckMonitorVersion = false;
            }

            return CheckMonitorVersion;
        } // CheckMonitorVersion

        // Module (Modul) "MonitorButtonDisabled" Disables monitor commands button
        // Last update:   2005-12-11

        public static void MonitorButtonDisabled()
        {
            // Each of the four command buttons is set twice, and the later value wins. The net
            // result is that Start, Erase, Verify and Quit are enabled and only Program is
            // disabled.
            FormMCC.Default.ButtonStartMonitor.Enabled = true;
            FormMCC.Default.ButtonEraseMonitor.Enabled = false;
            FormMCC.Default.ButtonProgramMonitor.Enabled = false;
            FormMCC.Default.ButtonVerifyMonitor.Enabled = false;
            FormMCC.Default.ButtonQuitMonitor.Enabled = false;
            FormMCC.Default.ButtonEraseMonitor.Enabled = true;
            FormMCC.Default.ButtonProgramMonitor.Enabled = false;
            FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
            FormMCC.Default.ButtonQuitMonitor.Enabled = true;

        } // MonitorButtonDisabled

        // Module (Modul) "MonitorButtonEnabled" Enables monitor commands button
        // Last update:   2005-12-11

        public static void MonitorButtonEnabled()
        {
            // Enables all five monitor buttons. The DoMonitor*Command methods call this after an
            // accepted prompt and after an aborted stream.
            FormMCC.Default.ButtonStartMonitor.Enabled = true;
            FormMCC.Default.ButtonEraseMonitor.Enabled = true;
            FormMCC.Default.ButtonProgramMonitor.Enabled = true;
            FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
            FormMCC.Default.ButtonQuitMonitor.Enabled = true;
        } // MonitorButtonEnabled

        public static string Command_Monitor_Program_Application(string CommandId)
        {
            // Returns the next command line from TestReader and marks stream mode as PROGRAM. At
            // end of data (null or an empty line), it clears stream mode, closes the reader and
            // deletes WORKING_FILE, ignoring delete errors, and returns that null or "". If
            // TestReader is null or the read throws, the error is swallowed, "" is returned and
            // MonitorStreamMode is left unchanged.
            string Command_Monitor_Program_Application = null;
            Command_Monitor_Program_Application = "";

            try
            {
                Command_Monitor_Program_Application = TestReader.ReadLine();
                MonitorStreamMode = "PROGRAM";

                if (string.IsNullOrEmpty(Command_Monitor_Program_Application))
                {
                    MonitorStreamMode = "";
                    TestReader.Close();
                    try
                    {
                        File.Delete(WORKING_FILE);
                    }
                    catch (Exception e)
                    {

                    }
                    return Command_Monitor_Program_Application;

                }
            }
            catch (Exception e)
            {
            }


            return Command_Monitor_Program_Application;
        }

        // Module (Modul) "Command_Monitor_Read_Line"

        public static string Command_Monitor_Read_Line()
		{
            // Reads nothing; it returns "False", the string form of the bool false.
            return false.ToString();
        } // Command_Monitor_Read_Line

        // Module (Modul) "Command_Monitor_Verify_Application" contains code for 
        // Verifies a target application with company software

        public static string Command_Monitor_Verify_Application(string CommandId)
		{
			// Resets ModuleFormParameter.SaveNumberOfTry, then frames "V" as StartCommand("V") +
			// unit id + "V" through EndCommand. For MonitorTab "C220_IPM", the unit id is
			// COMMAND_SEP + "91" + DATA_FIELD_SEP. The frame is also shown in LabelCommandString.
			string Command_Monitor_Verify_Application = null;
			string MonitorCommandId = null;
			
			ModuleFormParameter.SaveNumberOfTry = 0;
			
			MonitorCommandId = "V";
            Command_Monitor_Verify_Application = ModuleFormParameter.EndCommand(ModuleFormParameter.StartCommand(MonitorCommandId) + SetMonitorTab() + MonitorCommandId);
            FormParameter.Default.LabelCommandString.Text = Command_Monitor_Verify_Application;
			return Command_Monitor_Verify_Application;
		} // Command_Monitor_Verify_Application

        // Module (Modul) "Command_Monitor_Stream_mode" contains code to write a stream file

        public static string Command_Monitor_Stream_mode(string CommandId)
        {
            // Builds the same kind of frame with "q" followed by "[]", the same payload that
            // LoadFirmwareFile writes for a q or Q line at the end of a file.
            string Command_Monitor_Stream_mode = null;
            string MonitorCommandId = null;

            ModuleFormParameter.SaveNumberOfTry = 0;

            MonitorCommandId = "q";
            Command_Monitor_Stream_mode = ModuleFormParameter.EndCommand(
                ModuleFormParameter.StartCommand(MonitorCommandId) + SetMonitorTab() + MonitorCommandId + "[]");
            FormParameter.Default.LabelCommandString.Text = Command_Monitor_Stream_mode;
            return Command_Monitor_Stream_mode;
        } // Command_Monitor_Stream_mode


		// Module (Modul) "Command_Monitor_Start_Application" contains code for 
		// Start a target application 
		
		public static string Command_Monitor_Start_Application(string CommandId)
		{
			// Frame with command letter "G", built the same way as the verify frame.
			string Command_Monitor_Start_Application = null;
			string MonitorCommandId = null;
			
			ModuleFormParameter.SaveNumberOfTry = 0;
			
			MonitorCommandId = "G" ;
            Command_Monitor_Start_Application = ModuleFormParameter.EndCommand(ModuleFormParameter.StartCommand(MonitorCommandId) + SetMonitorTab() + MonitorCommandId);
            FormParameter.Default.LabelCommandString.Text = Command_Monitor_Start_Application;
			return Command_Monitor_Start_Application;
		} // Command_Monitor_Start_Application

		// Module (Modul) "Command_Monitor_Erase" Erase application software
		
		public static string Command_Monitor_Erase(string CommandId)
		{
			// Frame with command letter "E", built the same way. DoMonitor*Command checks its
			// reply with ReadEraseMonitorAnswer.
			string Command_Monitor_Erase = null;
			string MonitorCommandId = null;
			
			ModuleFormParameter.SaveNumberOfTry = 0;
			
			MonitorCommandId = "E";
            Command_Monitor_Erase = ModuleFormParameter.EndCommand(ModuleFormParameter.StartCommand(MonitorCommandId) + SetMonitorTab() + MonitorCommandId);
            FormParameter.Default.LabelCommandString.Text = Command_Monitor_Erase;
            return Command_Monitor_Erase;
		} // Command_Monitor_Erase
		
		// Module (Modul) "Command_Monitor_Start" Starts the communication monitor
        public static string Command_Monitor_Start(string CommandId)
        {
            // The letter depends on CommandId, not on MonitorTab: "C220_OPM" gives "C" and also
            // sets StartOPMMonitor, and anything else gives "D". Unlike the other builders, it
            // adds no letter after the unit id and does not reset SaveNumberOfTry.
            string Command_Monitor_Start = null;
            string MonitorCommandId = null;
            if (CommandId == "C220_OPM")
            {
                StartOPMMonitor = true;
                MonitorCommandId = "C";
            }
            else
            {
                MonitorCommandId = "D";
            }
            Command_Monitor_Start = ModuleFormParameter.EndCommand(ModuleFormParameter.StartCommand(MonitorCommandId) + SetMonitorTab());
            FormParameter.Default.LabelCommandString.Text = Command_Monitor_Start;
            return Command_Monitor_Start;
        } // Command_Monitor_Start

        /// <summary>
        /// Sets the string to indentify the monitor
        /// </summary>
        /// <returns></returns>
        public static string SetMonitorTab()
        {
            // Returns the unit id block that goes after the command letter. For "USB_CK" it is
            // COMMAND_SEP + "93" + DATA_FIELD_SEP, so the digits always sit at indexes 1 and 2,
            // which LoadFirmwareFile relies on when naming its output file.
            string SetMonitorTab = null;
            SetMonitorTab = "USB_CK";
            switch (MonitorTab)
            {
                case "USB_CK":
                    SetMonitorTab = Strings.Chr(ModuleFormParameter.COMMAND_SEP) + "93" + Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP);
                    break;
                case "C220_OPM":
                    SetMonitorTab = Strings.Chr(ModuleFormParameter.COMMAND_SEP) + "92" + Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP);
                    break;
                case "C220_IPM":
                    SetMonitorTab = Strings.Chr(ModuleFormParameter.COMMAND_SEP) + "91" + Strings.Chr(ModuleFormParameter.DATA_FIELD_SEP);
                    break;
            }

            return SetMonitorTab;
        }

    // Module (Modul) "LoadFirmwareFile" Laddar PROM-fil som ska kompileras

    public static void LoadFirmwareFile()
        {

            //Variables
            Stream InFileHandle = null;
            // Lets the user pick a firmware file and converts it. The first pass shows each line
            // with a description in RichTextBoxUnPack and checks the header and the end marker.
            // The second pass turns lines into framed command lines in RichTextBoxCommand, reading
            // program name and version on the way. Unless an @FA00 or unclassifiable line stopped
            // it, the command text is saved as a .mon_00 file and the download progress fields are
            // set up.
            string FileToReadLine = null;
            string FileToWriteLine = null;
            string FileLine = null;
            string FileType = null;
            string ReadMode = null;
            string FileCommandLoop = null;
            bool ImonAdressPointer = false;
            string DisplayFormFirmWareFileWorking = null;
            Array filesize = null;
            int PosSlash = 0;
            int PrevPos = 0;

            int Start = 0;
            int Stop = 0;

            // The dialog is set up for .hex files on every call; FileName "*.hex" pre-fills the
            // name box with the filter pattern.
            FormMCC.Default.OpenFileDialogFirmWare.DefaultExt = "hex";
            FormMCC.Default.OpenFileDialogFirmWare.Filter = "Hex files (*.hex)|*.hex|Text files (*.txt)|*.txt";
            FormMCC.Default.OpenFileDialogFirmWare.FileName = "*.hex";
            DialogResult MyResult = FormMCC.Default.OpenFileDialogFirmWare.ShowDialog();
            // The AppStarting cursor is set before the dialog result is checked, so it stays on
            // after a cancel too. The managers' end states and ready branches set TabPageF's
            // cursor back to Default.
            FormMCC.Default.TabPageF.Cursor = Cursors.AppStarting;
            FormMCC.Default.TextBoxImonStatus.Text = "";
            // On Cancel nothing below runs: FirmWareProgram, the Firm* fields and
            // MonitorFirmwareFileName keep their previous values, and the calling manager's
            // TestVersion decides what that means.
            if (MyResult == DialogResult.OK) // not canceled
            {
                // If the file has neither a usable VER line nor an @F790 block, this text remains.
                // The USB TestVersion rejects it through its "Not" test.
                FirmWareProgram = "Not defined";
 
                FirmWareProgramVersion = "Not defined";

                FormMCC.Default.TextBoxFirmWare.Text = FirmWareProgram;                
                FormMCC.Default.TextBoxFirmWareVersion.Text = FirmWareProgramVersion;
                // DoEvents processes pending window messages so that the two text boxes repaint
                // before the blocking file read.
                new Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase().DoEvents();

                // The unit id block from SetMonitorTab is placed after "F" in every command line,
                // and its two digits go into the output file name.
                DisplayFormFirmWareFileWorking = SetMonitorTab();
               
                if (!CheckFileVersion())
                {
                    return;
                }
                NumberOfRawInFirmware = 0;
                FormMCC.Default.RichTextBoxFile.Clear();
                try {
                    InFileHandle = FormMCC.Default.OpenFileDialogFirmWare.OpenFile();
                    if ( InFileHandle != null) {
                    using (StreamReader DataSource = new StreamReader(InFileHandle)) { 
                            
                            // ReadToEnd empties the reader's buffer, so after the underlying
                            // stream is rewound the same reader starts over from the first byte
                            // for the line-by-line pass.
                            FormMCC.Default.RichTextBoxFile.Text = DataSource.ReadToEnd(); // for information
                            InFileHandle.Position = 0; // reset position
                            FormMCC.Default.RichTextBoxUnPack.Clear();
                            // FileType tracks the header check. It is "TRUE" until the first line
                            // is seen, then "VERSION" for a VER header, "FALSE" for a file
                            // starting with "@", or "ERROR". Only "TRUE" triggers the check, so it
                            // runs on the first line alone.
                            FileType = "TRUE";
 
                            // This seed is the first text of the unpack view, and because it is
                            // not null it lets the while loop start before the first read.
                            FileToReadLine = "Start UnPack file\r";
                            FormMCC.Default.RichTextBoxUnPack.Text = FileToReadLine;
 
                            FileLine = "";
                            while  (FileToReadLine != null )  // avsluta vid EOF()
                            {
                                FileToReadLine = DataSource.ReadLine();
                                // Incremented on every read, including the last one that returns
                                // null.
                                NumberOfRawInFirmware++;
                                if (FileToReadLine != null) // read til end of file
                                {
                                    FileLine = FileToReadLine; // save the last line to verify end of file
                                    FileToReadLine = UnPackLine(FileToReadLine);
                                    // The tests look at the UnPackLine text, which begins with the
                                    // raw line, so the first characters are those of the file
                                    // line.
                                    if (FileType == "TRUE")
                                    {
                                        if (FileToReadLine.Substring(0, 1) != "@")
                                        {
                                            if (FileToReadLine.Substring(0, 3) != "VER")
                                            {
                                                MessageBox.Show(ERROR_IN_FIRMWAREFILE_START);
                                                FileType = "ERROR";
                                            }
                                            else
                                            {
                                                FileType = "VERSION";
                                                // Example: "VER ABC_010203" has the space at 3 and
                                                // "_" at 7. FirmFileName is Substring(4, 3) = "ABC",
                                                // and the three version fields are the two-character
                                                // pieces at 8, 10 and 12: "01", "02" and "03".
                                                // FirmWareProgramVersion is then "01.02.03".
                                                PosSlash = FileToReadLine.IndexOf(" ");
                                                PrevPos = FileToReadLine.IndexOf("_");

                                                // IndexOf gives -1 for a missing mark, which passes
                                                // the != 0 tests, so the order test is what rejects
                                                // a line without "_" after the space.
                                                if (PosSlash!=0 & PrevPos!= 0 & PrevPos> PosSlash)
                                                {

                                                    FirmFileName = FileToReadLine.Substring(PosSlash + 2 - 1, PrevPos - PosSlash - 1);
                                                    FirmProgramVersion = FileToReadLine.Substring(PrevPos + 2 - 1, 2);
                                                    FirmHardwareVersion = FileToReadLine.Substring(PrevPos + 4 - 1, 2);
                                                    FirmUpdateVersion = FileToReadLine.Substring(PrevPos + 6 - 1, 2);


                                                    FirmWareProgram = FirmFileName;
                                                    FirmWareProgramVersion = FirmProgramVersion + "." + 
                                                        FirmHardwareVersion + "." + FirmUpdateVersion;
                                                    FormMCC.Default.TextBoxFirmWare.Text = FirmWareProgram;
                                                    FormMCC.Default.TextBoxFirmWareVersion.Text = FirmWareProgramVersion;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Error in file \"_\" or \" \" is missing");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            // A file that starts directly with an address has no
                                            // version header; such a file must end with q or Q,
                                            // which is checked after the loop.
                                            FileType = "FALSE";
                                        }
                                    }

                                    FormMCC.Default.RichTextBoxUnPack.AppendText(FileToReadLine + "\r\n");

                                }
                            }

                            // The end check applies only to files that start with "@": their last
                            // raw line must be exactly q or Q. A file with a VER header is not
                            // checked here.
                            if (FileType == "FALSE" & FileLine != "q" & FileLine != "Q")
                            {
                                MessageBox.Show(ERROR_IN_FIRMWAREFILE_END);
                                FileType = "ERROR";

                            }

                            // Second rewind, for the packing pass. NumberOfRawInFirmware restarts
                            // at 0 below.
                            InFileHandle.Position = 0; // reset position
                            FormMCC.Default.RichTextBoxCommand.Clear();


                            // This seed starts with "S", so TypeOfLine classes it as START on the
                            // first turn. The START case then reads the first file line, and skips
                            // it too if it contains "VER", so the header never becomes a command.
                            FileToReadLine = "Start Command file\r";
                            FileLine = FileToReadLine;
                            NumberOfRawInFirmware = 0;
                            // Packing runs only if the header check did not set ERROR.
                            if (FileType != "ERROR") // check if missing imon line
                            {
                                FormMCC.Default.TextBoxImonStatus.Text = "Ok";
                                while (FileLine != null)
                                {
                                    if (FileLine != null) // read til end of file
                                    {
                                        ReadMode = TypeOfLine(FileLine);
                                        switch (ReadMode)
                                        {
                                            // Address line frame: STX, "F", the unit id, "U ", the
                                            // raw line, "[]" and ETX, followed by the checksum of
                                            // all of that as an ASCII hex byte and a carriage
                                            // return.
                                            case "ADDRESS":
                                                FileToWriteLine = Strings.Chr(ModuleFormParameter.STX) + "F" + DisplayFormFirmWareFileWorking + "U " + FileLine + "[]" + Strings.Chr(ModuleFormParameter.ETX);
                                                FileToWriteLine = FileToWriteLine + ModuleFormParameter.AscIIHexString("Byte", ModuleMCC.ChecksumFromString(FileToWriteLine)); // LRC
                                                FileToWriteLine = FileToWriteLine + "\r";
                                                FormMCC.Default.RichTextBoxCommand.AppendText(FileToWriteLine);
                                                NumberOfRawInFirmware++;

                                                // TypeOfLine has just set ReadVersion if this line
                                                // was @F790. Moving it to StartReadVersion marks the
                                                // next data block ended by a non-data line as the
                                                // program-name block.
                                                if (ReadVersion)
                                                {
                                                    ReadVersion = false;
                                                    StartReadVersion = true;
                                                }

                                                FileLine = DataSource.ReadLine();
                                                break;
                                            // A START line produces no command. The line after it
                                            // is read, and skipped as well if it contains "VER".
                                            case "START":
                                                NumberOfRawInFirmware++;
                                                FileLine = DataSource.ReadLine();
                                                if (FileLine.Contains("VER"))
                                                {
                                                    FileLine = DataSource.ReadLine();
                                                }
                                                break;
                                            // Packs up to four consecutive data lines into one
                                            // frame: the current line plus at most three more read
                                            // by the loop below. Each line is followed by "[]", or
                                            // by " []" for lines of 47 characters or more. For
                                            // example, lines of 47, 47 and 20 characters followed
                                            // by an @ line give "L1 []L2 []L3[]".
                                            case "DATA":
                                                // no data add length to raw
                                                if (FileLine.Length < 47)
                                                {
                                                    FileCommandLoop = FileLine + "[]";
                                                }
                                                else
                                                {
                                                    FileCommandLoop = FileLine + " []";
                                                }
                                                // check NO of strings
                                                for (Start = 0; Start <= 2; Start++)
                                                {

                                                    // The loop index doubles as a flag. The default
                                                    // branch sets it to 10, so after the loop Start is
                                                    // 11 when a non-data line ended the block, and 3
                                                    // when all three extra lines were data.
                                                    FileLine = DataSource.ReadLine();
                                                    switch (TypeOfLine(FileLine))
                                                    {
                                                        case "DATA":
                                                            // add data to string
                                                            if (FileLine.Length >= 47)
                                                            {
                                                                FileCommandLoop = FileCommandLoop + FileLine + " []";
                                                            }
                                                            else
                                                            {
                                                                FileCommandLoop = FileCommandLoop + FileLine + "[]";
                                                            }
                                                            break;
                                                        // The line that ended the block stays in FileLine,
                                                        // and the outer loop classifies it on its next turn,
                                                        // so address, start and end lines are not lost.
                                                        default:
                                                            // add checksum and save
                                                            FileToWriteLine = Strings.Chr(ModuleFormParameter.STX) + "F" + DisplayFormFirmWareFileWorking + FileCommandLoop + Strings.Chr(ModuleFormParameter.ETX);
                                                            FileToWriteLine = FileToWriteLine + ModuleFormParameter.AscIIHexString("Byte", ModuleMCC.ChecksumFromString(FileToWriteLine)); // LRC
                                                            FileToWriteLine = FileToWriteLine + "\r";
                                                            // Only a block ended this way is passed to
                                                            // UpDateProgramAndVersion. A full four-line block
                                                            // flushed below is not, and StartReadVersion then
                                                            // stays set until a block is ended this way.
                                                            if (StartReadVersion)
                                                            {
                                                                StartReadVersion = false;
                                                                ProgramAndVersionLine = FileToWriteLine;
                                                                UpDateProgramAndVersion(ProgramAndVersionLine);
                                                            }
                                                            FormMCC.Default.RichTextBoxCommand.AppendText(FileToWriteLine);
                                                            Start = 10;

                                                            break;
                                                    }


                                                }
                                                // With Start at 3, the block is full. It is flushed
                                                // here and a fresh line is read, which the outer
                                                // loop classifies next.
                                                if (Start<=9) // no other line received so save rest of data
                                                {
                                                    FileToWriteLine = Strings.Chr(ModuleFormParameter.STX) + "F" + DisplayFormFirmWareFileWorking + FileCommandLoop + Strings.Chr(ModuleFormParameter.ETX);
                                                    FileToWriteLine = FileToWriteLine + ModuleFormParameter.AscIIHexString("Byte", ModuleMCC.ChecksumFromString(FileToWriteLine)); // LRC
                                                    FileToWriteLine = FileToWriteLine + "\r";
                                                    FormMCC.Default.RichTextBoxCommand.AppendText(FileToWriteLine);

                                                    FileLine = DataSource.ReadLine();
                                                    NumberOfRawInFirmware++;
                                                }
                                                break;
                                            // q or Q in the file becomes a frame carrying "q[]".
                                            // Setting FileLine to null ends the loop, so any lines
                                            // after it are ignored.
                                            case "END":
                                                FileToWriteLine = Strings.Chr(ModuleFormParameter.STX) + "F" + DisplayFormFirmWareFileWorking + "q[]" + Strings.Chr(ModuleFormParameter.ETX);
                                                FileToWriteLine = FileToWriteLine + ModuleFormParameter.AscIIHexString("Byte", ModuleMCC.ChecksumFromString(FileToWriteLine)); // LRC
                                                FileToWriteLine = FileToWriteLine + "\r";
                                                FormMCC.Default.RichTextBoxCommand.AppendText(FileToWriteLine);
                                                FileLine = null;

                                                break;

                                            // An @FA00 address stops packing: the message names
                                            // the line, the command box is cleared, and
                                            // ImonAdressPointer keeps the file from being saved
                                            // below. Left and Right with the full length return
                                            // the whole strings, so the message is the constant, a
                                            // space and the line.
                                            case "IMON":
                                                ImonAdressPointer = true;
                                                MessageBox.Show(Microsoft.VisualBasic.Strings.Left(IMON_ADDRESS_IN_FIRMWAREFILE, Microsoft.VisualBasic.Strings.Len(IMON_ADDRESS_IN_FIRMWAREFILE)) + " " + Microsoft.VisualBasic.Strings.Right(FileLine, Microsoft.VisualBasic.Strings.Len(FileLine)));

                                                FileLine = null;
                                                FormMCC.Default.RichTextBoxCommand.Clear();
                                                break;
                                            // Any other type reaches this branch, which means the
                                            // "" that TypeOfLine returns for a one-character line
                                            // other than q or Q. Packing stops in the same way,
                                            // with the undefined-data message.
                                            default: // UNDEFINED
                                                ImonAdressPointer = true;
                                                MessageBox.Show(Microsoft.VisualBasic.Strings.Left(UNDEFINED_DATA_IN_FIRMWAREFILE, Microsoft.VisualBasic.Strings.Len(UNDEFINED_DATA_IN_FIRMWAREFILE)) + " " + Microsoft.VisualBasic.Strings.Right(FileLine, Microsoft.VisualBasic.Strings.Len(FileLine)));
                                                FileLine = null;
                                                FormMCC.Default.RichTextBoxCommand.Clear();
                                                break;



                                        }
                                    }
                                }
                            }
                            DataSource.Close();
                        }
                    }                        
                    if (!ImonAdressPointer)
                    {
                        string Saveupdatefile = null;
                        string LoadFileFullname = null;

                        int MyFilePointer = 0;

                        Saveupdatefile = FormMCC.Default.OpenFileDialogFirmWare.FileName;
                        LoadFileFullname = Saveupdatefile;
                        MyFilePointer = Saveupdatefile.LastIndexOf(".");
                        // Inserts "-Imon(" + unit digits + ")" before the last dot of the chosen
                        // path. For example, "C:\fw\app.hex" with unit 93 becomes
                        // "C:\fw\app-Imon(93).hex".
                        Saveupdatefile = Saveupdatefile.Insert(MyFilePointer, "-Imon(" + DisplayFormFirmWareFileWorking.Substring(1, 2) + ")");

                        // Drops the last three characters and appends "mon_00", giving
                        // "C:\fw\app-Imon(93).mon_00" for the example above; this assumes a
                        // three-letter extension.
                        MonitorFirmwareFileName = Saveupdatefile.Substring(0, Saveupdatefile.Length - 3) + "mon_00";

                        // An existing file of that name is deleted first. TestReader is closed
                        // before the delete, and any error from closing it is ignored.
                        if (File.Exists(MonitorFirmwareFileName))
                        {
                            try
                            {
                                try
                                {
                                    if (TestReader != null)
                                    {
                                        TestReader.Close();
                                    }
                                }
                                catch (Exception e)
                                {
 
                                }
                                File.Delete(MonitorFirmwareFileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Cannot delete file from disk. Original error: " + ex.Message);
                            }
                        }
                        try
                        {
                            // Saves the command box as plain text, one framed command per line. If
                            // saving fails, the method returns before the progress fields are set
                            // up.
                            FormMCC.Default.RichTextBoxCommand.SaveFile(MonitorFirmwareFileName, RichTextBoxStreamType.PlainText);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Cannot save file to disk. Original error: " + ex.Message);
                            return;
                        }

                       FormMCC.Default.ProgressBarDownLoad.Visible = true;
                        FormMCC.Default.LabelDownLoad.Visible = true;

                         // The progress bar's maximum is the number of lines in the command box,
                         // and the present line starts at 0.
                         filesize = FormMCC.Default.RichTextBoxCommand.Lines;
                        FormMCC.Default.MaxDownLoadLines = filesize.Length;
                        FormMCC.Default.PresentDownLoadLine = 0;

                        FormMCC.Default.ProgressBarDownLoad.Maximum = FormMCC.Default.MaxDownLoadLines;
                        FormMCC.Default.ProgressBarDownLoad.Value = FormMCC.Default.PresentDownLoadLine;
 
                        FormMCC.Default.TextBoxPresentLine.Text = FormMCC.Default.PresentDownLoadLine.ToString();
                        FormMCC.Default.TextBoxNumberOfLines.Text = FormMCC.Default.MaxDownLoadLines.ToString();


                        // Shows the chosen file's name without its folder or extension: for
                        // "C:\fw\app.hex", the last backslash is at 5 and the last dot at 9, so
                        // Substring(6, 3) gives "app".
                        Start = LoadFileFullname.LastIndexOf("\\");
                        Stop = LoadFileFullname.LastIndexOf(".");
                        if (Start > 0 & Stop > Start)
                        {
                            FormMCC.Default.TextBoxFileVersion.Text = LoadFileFullname.Substring(Start + 2 - 1, Stop - Start - 1);
                        }
                        else
                        {
                            FormMCC.Default.TextBoxFileVersion.Text = "Unknown";
                        }
                    }
                    else
                    {
                        // Nothing was saved, and the empty name records that.
                        MonitorFirmwareFileName = "";
                    }
                } catch ( Exception ex) {
                    // Any exception during reading, packing or saving ends here; the finally block
                    // below still closes the file stream.
                    MessageBox.Show("Cannot read file from disk. Original error: " + ex.Message);
                    return;
                } finally {
                    if (InFileHandle != null) {
                        InFileHandle.Close();
                    }
                }
            }
        }

        // Module (Modul) "CheckFileVersion"
        // OUTPUT:        Always true

        public static bool CheckFileVersion()
        {
            return true;
        } // CheckFileVersion

        // Module (Modul) "TypeOfLine" contains code for 
        // classifying a line in the firmware file
        // INPUT:         Command string 
        // FUNCTIONS:     Check string
        //  FUNCTIONS:    "q" or "Q" / EndOfFile<br>
        // "@xxxx"  / Address<br>
        // "Sxxxx..  / startsequense<br>
        // other / data<br>

        public static string TypeOfLine(string InString)
        {
            // Classifies a firmware line for the packing pass. A one-character line is "END" if it
            // is q or Q, and "" otherwise. Otherwise the first character decides: "@" gives
            // "ADDRESS" ("IMON" for @FA00, and @F790 also sets ReadVersion), "S" gives "START",
            // and anything else gives "DATA". Lines starting with "V", such as a VER header,
            // therefore count as data.
            string TypeOfLine = "";

            TypeOfLine = "";

            if (InString.Length == 1)
            {
                if (InString == "q" | InString == "Q")
                {
                    TypeOfLine = "END";
                }
            }
            else
            {
                switch (InString.Substring(0, 1))
                {
                    case "@":
                        TypeOfLine = "ADDRESS";
                        // Only the four characters after "@" are compared, so "@FA00" and
                        // "@FA001234" are both IMON.
                        if (InString.Substring(1, 4) == "FA00") // only for C220 and C221 should not be in 470
                        {
                            TypeOfLine = "IMON";
                        }
                        // This is a side effect on static state: classifying an @F790 line
                        // anywhere, including inside the data-block loop, arms the version read.
                        if (InString.Substring(1, 4) == "F790") // read monitorprogram and version
                        {
                            ReadVersion = true;
                        }
                        break;
                    case "S":
                        TypeOfLine = "START";
                        break;
                    default:
                        TypeOfLine = "DATA";
                        break;
                }
            }
            return TypeOfLine;


        } // TypeOfLine

        // Module (Modul) "UnPackLine" contains code for 
        // describing a line of the firmware file
        // INPUT:         Inkommande text 

        public static string UnPackLine(string InString)
		{
			// Builds the text for the unpack view: the raw line, its length and a label chosen by
			// its first character (address, program version for "V", program memory otherwise). A
			// q or Q line gets the end-of-file label, and any other one-character line gives "".
			string UnPackLine = "";

            UnPackLine = "";
			
			if (InString.Length == 1)
			{
				if (InString == "q" | InString == "Q")
				{
					UnPackLine = InString + UnPackLine + " *** Length = " + InString.Length + " *** END OF FILE ***";
				}
			}
			else
			{
				switch (InString.Substring(0, 1))
				{
					case "@": // address 
						
                        UnPackLine = InString + " *** Length = " + InString.Length + " *** New Memory location at " + InString.Substring(1);
						break;
					case "V": // Program version size
						
						UnPackLine = InString + " *** Length = " + InString.Length + " *** Program version \"";
						break;
					default: // data
						
						UnPackLine = InString + " *** Length = " + InString.Length + " *** Progarm memory \"";
						break;
				}
			}
			
			return UnPackLine;
		} // UnPackLine

        // Module (Modul) "UpDateProgramAndVersion" contains code for 
        // reading program name and version from a command line
        // INPUT:         Inkommande text

        private static bool UpDateProgramAndVersion(string Input)
        {
            // Reads the program name and version from the framed @F790 data block. The line must
            // be exactly 110 characters long, or false is returned. From just after the first ">"
            // and again after the first "]", it reads 16 two-digit hex values spaced three
            // characters apart. It skips "00" and turns the rest into characters, for example "41"
            // to 65 to 'A'.
            bool UpDateProgramAndVersion = false;
            UpDateProgramAndVersion = true;
            string ReadString = null;
            string Data = "";
            string CompleteData = "";
            int Position = 0;
            int Loop = 0;
            char newchar = '\0';
            try
            {
                ReadString = Input;
                if (ReadString.Length !=110)
                {
                    UpDateProgramAndVersion = false;
                    return UpDateProgramAndVersion;
                }

                Position = ReadString.IndexOf(">");
                Data = "";
                CompleteData = "";
                for (Loop = 0; Loop <= 15; Loop++)
                {
                    // With ">" at index 10, the pairs start at 11, 14, 17 and so on, up to 56 for
                    // the sixteenth. Position + 2 - 1 is the character right after the mark.
                    Data = ReadString.Substring(Position + 2 - 1, 2);
                    if (Data != "00")
                    {
                        newchar = Strings.Chr(int.Parse(Data, System.Globalization.NumberStyles.HexNumber));
                        CompleteData = CompleteData + newchar;
                    }
                    Position = Position + 3;
                }

                // Overwrites the name taken from the VER line, so this block decides what
                // TestVersion sees.
                FirmWareProgram = CompleteData;
                Position = ReadString.IndexOf("]");
                Data = "";
                CompleteData = "";
                for (Loop = 0; Loop <= 15; Loop++)
                {
                    Data = ReadString.Substring(Position + 2 - 1, 2);
                    if (Data != "00")
                    {
                        newchar = Strings.Chr(int.Parse(Data, System.Globalization.NumberStyles.HexNumber));
                        CompleteData = CompleteData + newchar;
                    }
                    Position = Position + 3;
                }

                FirmWareProgramVersion  = CompleteData;

                FormMCC.Default.TextBoxFirmWare.Text = FirmWareProgram;
                FormMCC.Default.TextBoxFirmWareVersion.Text = FirmWareProgramVersion;
            }
            catch (Exception e)
            {
                // A parse error only shows this message; the method still returns true, and
                // LoadFirmwareFile does not use the result.
                MessageBox.Show("Internal Error in hexfile:s ProgramVersion. / UpDateProgramAndVersion");
            }
            return UpDateProgramAndVersion;
        }

	}
    
}
