using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// Firmware downloads through the monitors (ModuleImon's state machines, FormMCC, FormUpdateUSB)
    /// against stubs/interface/dev_monitor.py: the interface's own monitor and the C220's IPM and
    /// OPM monitors. Each monitor writes its flash to IMON_STATE/&lt;tag&gt;.hex.
    /// </summary>
    [Collection("Interface stand-in")]
    public class FirmwareDownloadTests : IDisposable
    {
        static readonly FormCommunication Com = FormCommunication.Default;
        static readonly FormMCC Mcc = FormMCC.Default;
        readonly string state = Path.Combine(Path.GetTempPath(), "imon-" + Guid.NewGuid().ToString("N"));
        int files;
        readonly Timer dialogs = new Timer { Interval = 50 };
        readonly List<string> shown = new List<string>();
        StandIn standIn;
        string choose;   // the file typed into the next file dialog

        public FirmwareDownloadTests()
        {
            Directory.CreateDirectory(state);
            Environment.SetEnvironmentVariable("IMON_STATE", state);
            Module1.ComPortNameText = StandIn.Port;
            Module1.BaudrateGlobal = 19200;
            // the port FormCommunication_Load found (its port check looks for it)
            typeof(FormCommunication).GetField("ComPortName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Com, StandIn.Port);
            var unused = Com.Handle;   // answers are handed on by BeginInvoke
            dialogs.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                    if (text == null && choose != null)
                    {
                        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(Mcc.OpenFileDialogFirmWare)).Text = choose;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(Mcc.OpenFileDialogFirmWare)).PerformClick();
                        choose = null;
                        continue;
                    }
                    // Mono's SerialPort.ReceivedBytesThreshold setter throws; the C220 channel says so each time
                    if (text != "Couldn't find comport in OpenAndSendTo_C220Comport") shown.Add(text ?? form.Text);
                    form.DialogResult = DialogResult.OK;
                }
            };
            dialogs.Start();
        }

        public void Dispose()
        {
            dialogs.Dispose();
            foreach (var timer in new[] { Mcc.TimerUSBSoftwareUpDate, Mcc.TimerIpmSoftwareUpDate, Mcc.TimerOpmSoftwareUpDate, Mcc.TimerMonitor, Com.Timer_500, Com.TimerC220Timeout })
                timer.Enabled = false;
            ModuleImon.TestReader?.Close();
            File.Delete(ModuleImon.WORKING_FILE);   // left by a stream that was broken off
            ModuleImon.MonitorStreamMode = "";
            ModuleImon.ApplicationInMonitorMode = false;
            ModuleImon.USBSoftwareState = ModuleImon.USBSoftwareDownLoad.WaitingForStart;
            ModuleImon.IPMSoftwareState = ModuleImon.IPMSoftwareDownLoad.WaitingForStart;
            ModuleImon.OPMSoftwareState = ModuleImon.OPMSoftwareDownLoad.WaitingForStart;
            Mcc.ButtonUpDateUSBSoftware.Text = "Update USB kit software";
            Mcc.ButtonUpDateIPMSoftware.Text = "Update IPM software";
            Mcc.ButtonUpDateOPMSoftware.Text = "Update OPM software";
            Com.CloseC220Comport();
            Com.Close_RS232_9600_Comport();
            Com.CloseComport();
            standIn?.Dispose();
            Environment.SetEnvironmentVariable("IMON_STATE", null);
            Directory.Delete(state, true);
        }

        /// <summary>
        /// Runs the message loop until done (30 s at most). Mono's SerialPort raises no DataReceived,
        /// so the loop calls the handlers of the interface's port and of the C220 channel as the
        /// events would.
        /// </summary>
        static bool Pump(Func<bool> done)
        {
            for (int i = 0; i < 6; i++)
                if (StandIn.Pump(() =>
                {
                    var kit = (System.IO.Ports.SerialPort)StandIn.Field(Com, "Serialport");
                    if (kit.IsOpen && kit.BytesToRead > 0)
                        StandIn.Call(Com, "Serialport_DataReceived", null, null);
                    Com.Serialport_DataReceived_C220(null, null);
                    return done();
                })) return true;
            return false;
        }

        /// <summary>
        /// A firmware file as LoadFirmwareFile reads it: address lines, lines of 16 data bytes, "q".
        /// Code at 1100, the program's name and version records at F790, the reset vector at FFFE.
        /// Returns the file's name; Image is what it holds for the flash.
        /// </summary>
        string Firmware(string name, string version, string code = "31 40 00 0A B2 40 80 5A 20 01 3F 40 00 00 0F 93\n30 41", bool vector = true)
        {
            Func<string, string> record = text => string.Join(" ", text.PadRight(16, '\0').Select(c => ((int)c).ToString("X2")));
            string file = Path.Combine(state, "firmware" + files++ + ".hex");   // its command file goes beside it
            Image = "@1100\n" + code + "\n@F790\n" + record(name) + "\n" + record(version) + "\n" + (vector ? "@FFFE\n00 11\n" : "") + "q\n";
            // the interface's update wants a versioned file ("VER <name>_<program><hardware><update>")
            File.WriteAllText(file, (name.StartsWith("USB") ? "VER USB_010207\n" : "") + Image);
            return file;
        }

        string Image;

        string Flash(string tag) => File.ReadAllText(Path.Combine(state, tag + ".hex"));

        void Start(string identity)
        {
            standIn = new StandIn(identity);
            Com.SendCommand("Symeza USB On");   // connected as FormCommunication_Load leaves it
            // the keep-alive it may have sent before it went on is read up to its version line
            Com.SendCommand("VER.CONF");
            Com.Timer_500.Enabled = false;
            var kit = (System.IO.Ports.SerialPort)StandIn.Field(Com, "Serialport");
            kit.ReadTimeout = 5000;
            while (!kit.ReadLine().StartsWith("V ")) { }
            kit.ReadTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;
        }

        /// <summary>MainView's Update USB command: FormUpdateUSB's Start, the file, Continue.</summary>
        void UpdateUsb(FormUpdateUSB form, string file)
        {
            choose = file;
            form.ButtonStart_Click(null, null);
            Assert.True(Pump(() => ModuleImon.USBSoftwareState == ModuleImon.USBSoftwareDownLoad.WaitAccept), Mcc.TextBoxImonStatus.Text);
            Assert.True(Pump(() => form.ButtonContinue.Enabled));
            form.ButtonContinue_Click(null, null);
        }

        // ---- the interface's software

        [Fact]
        public void UsbKitSoftwareIsUpdatedFromAHexFile()
        {
            Start("NONE      ");
            // hardware 3 (the stand-in starts as "V  1.2.07E"), the software this program is made for
            string file = Firmware("USB-CK", "V  1.3.07E");
            using (var form = new FormUpdateUSB())
            {
                UpdateUsb(form, file);
                Assert.True(Pump(() => form.TextBoxStatus.Text.StartsWith("Ready USB")), Mcc.TextBoxImonStatus.Text);
                Assert.Equal("Ready USB V  1.3.07E", form.TextBoxStatus.Text);
                Assert.True(form.ButtonStart.Enabled);
            }
            Assert.Equal(Image, Flash("93"));
            Assert.Empty(shown);
        }

        // ---- the C220's input and output modules

        /// <summary>FormMCC's update of a module: its update button, the file, Continue, until it ends.</summary>
        void UpdateModule(Action start, Action accept, Func<object> state, string file)
        {
            Start("C220X     ");
            choose = file;
            start();
            Assert.True(Pump(() => state().ToString() == "WaitAccept"), Mcc.TextBoxImonStatus.Text);
            accept();
            // the application is started ("G", no answer): the time-out says Done, then the version is read
            Assert.True(Pump(() => state().ToString() == "WaitingForStart"), state() + " | " + Mcc.TextBoxImonStatus.Text + " | " + FormParameter.Default.LabelAnswerString.Text);
        }

        [Fact]
        public void IpmSoftwareIsDownloadedAndStarted()
        {
            string file = Firmware("IPM", "01.01.07");
            UpdateModule(() => Mcc.ButtonUpDateIPMSoftware_Click(null, null), () => Mcc.ButtonContinueDownLoadIPM_Click(null, null),
                () => ModuleImon.IPMSoftwareState, file);
            Assert.Equal("Ready IPM 01.01.07", Mcc.TextBoxImonStatus.Text);
            Assert.Equal(Image, Flash("91"));
            Assert.Empty(shown);
        }

        [Fact]
        public void OpmSoftwareIsDownloadedAndStarted()
        {
            string file = Firmware("OPM HART", "01.01.03");
            UpdateModule(() => Mcc.ButtonUpDateOPMSoftware_Click(null, null), () => Mcc.ButtonContinueDownLoadOPM_Click(null, null),
                () => ModuleImon.OPMSoftwareState, file);
            Assert.Equal("Ready OPM 01.01.03", Mcc.TextBoxImonStatus.Text);
            Assert.Equal(Image, Flash("92"));
            Assert.Empty(shown);
        }

        // ---- the rules and error paths

        [Fact]
        public void FileWritingIntoTheMonitorGivesNoCommandFile()
        {
            Start("NONE      ");
            string before = Flash("93");
            string file = Firmware("USB-CK", "V  1.2.07E");
            File.WriteAllText(file, File.ReadAllText(file).Replace("@1100", "@FA00\n00 11\n@1100"));
            using (var form = new FormUpdateUSB())
            {
                choose = file;
                form.ButtonStart_Click(null, null);
                Assert.True(Pump(() => ModuleImon.USBSoftwareState == ModuleImon.USBSoftwareDownLoad.WaitAccept));
                Assert.StartsWith(ModuleImon.IMON_ADDRESS_IN_FIRMWAREFILE, Assert.Single(shown));
                Assert.Equal("", ModuleImon.MonitorFirmwareFileName);
                form.ButtonCancel_Click(null, null);
                Assert.True(Pump(() => ModuleImon.USBSoftwareState == ModuleImon.USBSoftwareDownLoad.WaitingForStart));
            }
            Assert.Equal("Stopped by user", Mcc.TextBoxImonStatus.Text);
            Assert.Equal(before, Flash("93"));
        }

        [Fact]
        public void BadRecordStopsTheStreamAndTheKitLeftInItsMonitorIsUpdatedNext()
        {
            Start("NONE      ");
            using (var form = new FormUpdateUSB())
            {
                UpdateUsb(form, Firmware("USB-CK", "V  1.2.07E", code: "31 40 00 0A B2 40 80 5A 20 01 3F 40 00 00 0F 93\n30 4G"));
                Assert.True(Pump(() => shown.Count > 0));
                Assert.StartsWith(ModuleImon.ERROR_IN_MONITOR_STREAM_ASNSWER_DATA_INVALID, shown[0]);
                Assert.False(Mcc.TimerMonitor.Enabled);
                // stopped by the user: the half-written kit cannot start its application ("G")
                form.ButtonCancel_Click(null, null);
                Assert.True(Pump(() => FormParameter.Default.LabelAnswerString.Text == "Done"));
                Assert.Equal("Stopped by user", form.TextBoxStatus.Text);

                // the next update finds the kit in its monitor (no application answers)
                shown.Clear();
                string file = Firmware("USB-CK", "V  1.2.07E");
                UpdateUsb(form, file);
                Assert.Equal("USB CK Monitor", Module1.ConnectedDeviceText);
                Assert.True(ModuleImon.ApplicationInMonitorMode);
                Assert.True(Pump(() => form.TextBoxStatus.Text.StartsWith("Ready USB")), Mcc.TextBoxImonStatus.Text);
                Assert.Equal(Image, Flash("93"));
            }
            Assert.Empty(shown);
        }

        [Fact]
        public void ImageWithoutStartVectorFailsVerification()
        {
            string file = Firmware("OPM HART", "01.01.03", vector: false);
            UpdateModule(() => Mcc.ButtonUpDateOPMSoftware_Click(null, null), () => Mcc.ButtonContinueDownLoadOPM_Click(null, null),
                () => ModuleImon.OPMSoftwareState, file);
            Assert.Equal("Error Verify", Mcc.TextBoxImonStatus.Text);
            Assert.Equal(Image, Flash("92"));
        }

        [Fact]
        public void CommandTabChecksumCountsEveryCharacterOfTheMode()
        {
            Mcc.TextBox_Command_String.Text = "";
            Mcc.TextBox_Command_Type.Text = "93";
            Mcc.TextBox_Command_Mode.Text = "FZ";
            string frame = Mcc.Label_COMMAND_STRING.Text;
            Assert.Equal("\u0002FZ<93>\u0003", frame.Substring(0, frame.Length - 2));
            Assert.Equal((frame.Take(frame.Length - 2).Sum(c => c) & 0xFF).ToString("X2"), frame.Substring(frame.Length - 2));
        }

        [Fact]
        public void MonitorAnswerWithoutEtxFailsItsCheck()
        {
            Func<string, object[], bool> check = (name, args) => (bool)StandIn.Call(typeof(ModuleImon), name, args);
            string answer = "\u0002FZ00<91>";   // cut off before its ETX
            Assert.False(check("CheckMonitorVersion", new object[] { "C220-IPM", answer + "IMON_02.01.03 C220-IPM" }));
            Assert.Equal(new[] { ModuleImon.MESSAGE_ERROR_NO_PROMPT_ETX }, shown);
            Assert.False(check("ReadVerifyMonitorAnswer", new object[] { answer + "VERIFY_OK" }));
            Assert.False(check("ReadEraseMonitorAnswer", new object[] { answer + "FLASH_BLANK" }));
            Assert.False(check("CheckMonitorPromptStreaming", new object[] { "C220-IPM", answer + "UPDATE C220-IPM" }));
        }
    }
}
