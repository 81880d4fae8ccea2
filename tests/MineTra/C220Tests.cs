using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The C220X and the C520/R520/TT 51 family (Transmitter220, Form220, FormMCC, FormParameter and
    /// ModuleFormParameter's C220 channel) against the stand-in stubs/interface/dev_c220.py.
    /// </summary>
    [Collection("Interface stand-in")]
    public class C220Tests : C220StandIn
    {
        // ---- identify and read

        [Fact]
        public void C520IsIdentifiedReadAndShown()
        {
            FormCommunication.Default.TimerC220Start_Tick(null, null);
            Assert.True(Pump(() => !Module1.VersionRequest));
            Assert.StartsWith("70C520", Module1.ConnectedDeviceText);

            var t = Read();
            Assert.Empty(shown);
            Assert.Equal(3, t.ConnectionSensor1.Wires);
            Assert.Contains("Pt100", t.Channel1.Name);
            Assert.Equal("TAG 1", t.Tag.Trim());
            // Form220 itself cannot be made under Mono: its constructor hands the password to the
            // WPF MainView (UpdateFormPassword).
        }

        // ---- Form220's sensor choice: SensorDialog, then CustomSensorDialog on the chosen sensor

        [Fact]
        public void AMistakeInTheCustomSensorIsShownAndNotKept()
        {
            // ButtonSensor1Change_Click: the dialog on the channel's sensor (the stand-in's Pt100);
            // the user picks the custom one
            var pt100 = PredefinedSensors220.ThePt100_385();
            using (var choice = new SensorDialog(pt100))
            {
                choice.Show();
                Assert.Equal(pt100.Name, choice.ListBoxSensor.SelectedItem.ToString());
                choice.ListBoxSensor.SelectedIndex = choice.ListBoxSensor.Items.Count - 1;
                choice.ButtonOK_Click(null, null);
                var custom = Assert.IsType<CustomSensor>(choice.Sensor);
                // ButtonDetails1_Click: its details; a letter in the range is refused
                using (var details = new CustomSensorDialog(custom))
                {
                    details.Show();
                    details.TextBoxMaxLimit.Text = "6OO";
                    details.ButtonOK_Click(null, null);
                    Assert.Equal(new[] { "The range and output values must be numbers" }, shown);
                    Assert.Equal(DialogResult.None, details.DialogResult);
                    Assert.Equal(850m, custom.MaxLimit[TemperatureUnit.C]);
                    details.TextBoxMaxLimit.Text = "600";
                    details.ButtonOK_Click(null, null);
                    Assert.Equal(DialogResult.OK, details.DialogResult);
                    Assert.Equal(600m, custom.MaxLimit[TemperatureUnit.C]);
                }
            }
        }

        // ---- write (C520: the password and the SIL check first, as MainView does), read back

        static string ReadUser(int id, TextBox box)
        {
            box.Text = "";
            FormParameter.Default.ReadUserDevice(id);
            Assert.True(Pump(() => box.Text != ""));
            return box.Text;
        }

        [Fact]
        public void WrittenConfigurationIsReadBackWithItsPassword()
        {
            var t = Read();
            // MainView.WriteSILSupportedTransmitterAsync: the device's password (P0108) as read into
            // TextBox255 is the one typed in Form220 (its FormPassword), untrimmed ...
            Assert.Equal("0000", ReadUser(MainViewButtonCheckPasswordId, FormParameter.Default.TextBox255));
            // ... and the device text (P0002) for the SIL check
            FormParameter.Default.TextBox3.Text = "";
            FormParameter.Default.ReadFactoryDevice(6, null);
            Assert.True(Pump(() => FormParameter.Default.TextBox3.Text != ""));
            Assert.StartsWith("70C520", FormParameter.Default.TextBox3.Text);

            t.Tag = "Boiler 3";
            t.Password = "2468";
            t.RangeUpperCK = 42315;
            Assert.Equal(CommunicationStatus.Wait, t.InitWriteToTransmitter());
            var status = CommunicationStatus.Wait;
            for (int i = 0; i < 4 && status == CommunicationStatus.Wait; i++)
                Pump(() => (status = t.TryWaitForWriteComplete()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, status);

            Assert.Equal("2468", ReadUser(MainViewButtonCheckPasswordId, FormParameter.Default.TextBox255));
            var again = Read();
            Assert.Equal("Boiler 3", again.Tag.Trim());
            Assert.Equal(42315, again.RangeUpperCK);
            Assert.Empty(shown);
        }

        const int MainViewButtonCheckPasswordId = 488;

        // ---- FormParameter: a .usr parameter file is loaded and written to the device

        [Fact]
        public void LoadedUserFileIsWrittenToTheDevice()
        {
            Read();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".usr");
            System.IO.File.WriteAllText(file, "P0103 Boiler 7\r\nP0518 05\r\n");
            choose = () => Choose(FormParameter.Default.OpenFileDialogUserPM, file);
            FormParameter.Default.ButtonLoadUserFile_Click(null, null);
            choose = null;
            System.IO.File.Delete(file);
            Assert.Equal("Boiler 7", ModuleUser.PC_P0103.Value.ToString().Trim());

            ModuleC220Globals.ParameterStatus = 0;
            FormMCC.Default.ButtonWriteField_Click(null, null);
            for (int i = 0; i < 4 && ModuleC220Globals.ParameterStatus != ModuleC220Globals.PARAMETER_READY; i++)
                Pump(() => ModuleC220Globals.ParameterStatus == ModuleC220Globals.PARAMETER_READY);
            ModuleUser.PC_P0103.Value = "";
            var again = Read();
            Assert.Equal("Boiler 7", again.Tag.Trim());
            Assert.Equal(5, Convert.ToInt32(ModuleUser.PC_P0518.Value));
            Assert.Empty(shown);
        }

        // ---- project file (BinaryFormatter, as MainView saves it), its JSON part, the protocol page

        [Fact]
        public void ProjectFileJsonAndProtocolPageKeepTheReadConfiguration()
        {
            var t = Read();
            var stream = new System.IO.MemoryStream();
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, new Version(2, 0));
            formatter.Serialize(stream, t);
            stream.Position = 0;
            Assert.Equal(2, ((Version)formatter.Deserialize(stream)).Major);
            var back = (Transmitter220)formatter.Deserialize(stream);
            Assert.Equal("TAG 1", back.Tag.Trim());
            Assert.Equal(3, back.ConnectionSensor1.Wires);
            Assert.Equal(t.RangeUpperCK, back.RangeUpperCK);

            var json = (string[])typeof(Transmitter220).Assembly.GetType("MineTra.Utilities.ExportJson")
                .GetMethod("GetTransmitterSettings", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(string), typeof(object) }, null)
                .Invoke(null, new object[] { "C520", back });
            Assert.Contains(json, line => line.StartsWith("\"Tag\":\"TAG 1"));

            using (var sheet = new System.Drawing.Bitmap(850, 1100))
            using (var g = System.Drawing.Graphics.FromImage(sheet))
            {
                g.Clear(System.Drawing.Color.White);
                StandIn.Call(back, "OnPrintProtocolPage", null, new System.Drawing.Printing.PrintPageEventArgs(g,
                    new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null));
                bool inked = false;
                for (int x = 100; x < 750 && !inked; x += 2)
                    for (int y = 100; y < 400 && !inked; y += 2)
                        inked = sheet.GetPixel(x, y).R < 128;
                Assert.True(inked);
            }
        }

        // ---- monitor: live values from the user log, and the CSV file it writes

        [Fact]
        public void MonitorShowsAndLogsTheLiveValuesOfTheUserLog()
        {
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            var t = Read();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            using (var monitor = new FormMonitoring220(t))
            {
                monitor.Show();
                Assert.True(Pump(() => monitor.TextBoxInputSignalsCh1.Text != ""));
                // the stand-in measures its input (25 degC) on channel 1, 296.15 K on the
                // terminals and 8 mA on the loop (0..100 degC span)
                Assert.Equal("25", monitor.TextBoxInputSignalsCh1.Text);
                Assert.True(ModuleFormParameter.LogMode);
                SetInput(50);
                Assert.True(Pump(() => monitor.TextBoxInputSignalsCh1.Text == "50"));

                monitor.TextBox3.Text = 0.5m.ToString();   // the log interval, s
                choose = () => Choose(monitor.SaveFileDialog, file);
                monitor.Button2_Click(null, null);
                choose = null;
                Assert.True(Pump(() => monitor.LineText != null));
                monitor.TextBox3.Text = "x";   // an invalid interval does not keep the file open
                monitor.Close();   // stops the log and closes the file
                Assert.False(ModuleFormParameter.LogMode);
            }
            var lines = System.IO.File.ReadAllLines(file).Where(l => l != "").ToArray();
            System.IO.File.Delete(file);
            // no channel 2 on this C520, so neither it nor the difference is logged
            Assert.Equal("Time;Channel 1;;Current loop;;Terminal temp;;Sensor 1", lines[0]);
            Assert.EndsWith(";50;Celsius;12;mA;23;Celsius;Sensor Ok", lines[1]);
            Assert.Empty(shown);
        }

        // ---- the protocol sheet of a transmitter whose channel 1 is off

        [Fact]
        public void SheetWithOnlyAPt1000OnChannel2IsPrinted()
        {
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            // the codes a device set so reports (SetSensorType_ch1/ch2, as a read does)
            var t = new Transmitter220("");
            t.SetSensorType_ch1(0);
            t.SetSensorType_ch2((int)SensorNumber220.PT1000_385_NO);
            Assert.StartsWith("Pt1000", t.Channel2.Name);
            using (var sheet = new System.Drawing.Bitmap(850, 1100))
            using (var g = System.Drawing.Graphics.FromImage(sheet))
                StandIn.Call(t, "OnPrintProtocolPage", null, new System.Drawing.Printing.PrintPageEventArgs(g,
                    new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null));
        }

        // ---- Form220. Its constructor's last step (UpdateFormPassword) names the WPF MainView,
        // which Mono cannot load; Make220 runs the constructor on the form and lets that one step fail.

        static Form220 Make220(Transmitter220 t)
        {
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            var form = (Form220)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form220));
            var failed = Assert.Throws<TargetInvocationException>(() =>
                typeof(Form220).GetConstructor(new[] { typeof(Transmitter220) }).Invoke(form, new object[] { t }));
            Assert.IsType<System.IO.FileNotFoundException>(failed.InnerException);
            return form;
        }

        [Fact]
        public void Form220KeepsAFractionalIsolationLimit()
        {
            var form = Make220(new Transmitter220(""));
            form.CheckSensorLowIsolation.Checked = true;
            form.TextLimitIsolation.Text = 12.5m.ToString();
            var t = (Transmitter220)form.Transmitter;
            Assert.Equal(12.5m, t.IsolationLimit);
            Assert.Equal(12, t.IsolationLimitkOhm);
        }

        [Fact]
        public void Form220OpensAMinimumOfUnlikeSensors()
        {
            // Pt100 and a voltage: the output function list offers channel 1 and 2 only
            var t = new Transmitter220("");
            t.SetSensorType_ch2((int)SensorNumber220.SENSOR_VOLT_NO);
            t.OutputFunction = Transmitter220.OutputFunctionType.Minimum;
            var form = Make220(t);
            Assert.Equal(2, form.ComboOutputFunction.Items.Count);
            Assert.Null(form.ComboOutputFunction.SelectedItem);
        }

        [Fact]
        public void Form220ChecksOutputsAndReferencesAsNumbers()
        {
            var t = new Transmitter220("");
            t.RangeLowerCK = 27315;   // 0 .. 700 degC
            t.RangeUpperCK = 97315;
            var form = Make220(t);
            // an error output while the output minimum is empty: shown, not thrown
            form.TextOutputMin.Text = "";
            form.TextSensorBreakOutput.Text = "3.6";
            form.TextErrorOutput_Validating(form.TextSensorBreakOutput, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(System.Drawing.Color.LightCoral, form.TextSensorBreakOutput.BackColor);
            // a reference of 720 degC (993.15 K) lies within 10 % of the span around 700 degC
            form.TextBoxCh1MaxR.Text = "720";
            form.TextBoxCh1MaxR_Validating(form.TextBoxCh1MaxR, new System.ComponentModel.CancelEventArgs());
            Assert.NotEqual(System.Drawing.Color.LightCoral, form.TextBoxCh1MaxR.BackColor);
        }

        [Fact]
        public void Form220CalculatesChannel1WhileAChannel2FieldIsNoNumber()
        {
            var t = new Transmitter220("");
            t.RangeLowerCK = 27315;   // 0 .. 100 degC
            t.RangeUpperCK = 37315;
            var form = Make220(t);
            form.TextBoxCh1MaxR.Text = "100";
            form.TextBoxCh1MaxM.Text = 100.5m.ToString();
            form.TextBoxCh1MinR.Text = "0";
            form.TextBoxCh1MinM.Text = 0.5m.ToString();
            form.TextBoxCh2MaxR.Text = "1O0";
            form.ButtonCalculate_Click(null, null);
            var corrected = (Transmitter220)form.Transmitter;
            Assert.Equal(0.5m, corrected.ErrorCorrectionCh1Lower);
            Assert.Equal(0.5m, corrected.ErrorCorrectionCh1Upper);
        }
    }

    /// <summary>
    /// The stand-in playing a C520 and the program's C220 channel on its port, for the C220 test
    /// classes (no tests of its own).
    /// </summary>
    public abstract class C220StandIn : IDisposable
    {
        readonly StandIn standIn;
        readonly string input = System.IO.Path.GetTempFileName();
        readonly Timer answer = new Timer { Interval = 50 };
        // The messages shown. Mono's SerialPort.ReceivedBytesThreshold setter throws, and
        // OpenAndSendTo_C220Comport says so in a message box each time it opens the port.
        protected readonly List<string> shown = new List<string>();
        // types a file name into Mono's file dialog when it shows
        protected Action choose;
        const string MonoThreshold = "Couldn't find comport in OpenAndSendTo_C220Comport";

        protected C220StandIn()
        {
            SetInput(25);
            Environment.SetEnvironmentVariable("C220_INPUT_C", input);
            standIn = new StandIn("C220X     ", play: "C520");
            Module1.ComPortNameText = StandIn.Port;
            Module1.BaudrateGlobal = 19200;
            FormCommunication.Default.Timer_500.Enabled = false;
            // the answers are handed on by BeginInvoke: the form needs its window
            var unused = FormCommunication.Default.Handle;
            ModuleFormParameter.ClearCommandArray();
            ModuleC220Globals.ParameterStatus = 0;
            Module220Global.StationErrString = "";
            answer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                    if (choose != null)
                    {
                        choose();
                        continue;
                    }
                    if (!MonoThreshold.Equals(text)) shown.Add((string)text ?? form.Text);
                    form.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            // the main view's data context is the temperature service (App.OnStartup)
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<global::MineTra.Services.ITemperatureService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<global::MineTra.Services.ITemperatureService>(() => Units);
        }

        /// <summary>Stands for MainView's temperature scale.</summary>
        sealed class Scale : global::MineTra.Services.ITemperatureService
        {
            public string Unit;
            public bool SelectTemperature(string unit) { Unit = unit; return true; }
        }
        static readonly Scale Units = new Scale();

        public void Dispose()
        {
            answer.Dispose();
            FormCommunication.Default.CloseC220Comport();
            standIn.Dispose();
            Environment.SetEnvironmentVariable("C220_INPUT_C", null);
            System.IO.File.Delete(input);
        }

        /// <summary>What the stand-in's sensor measures, degC (C220_INPUT_C names this file).</summary>
        protected void SetInput(int celsius) => System.IO.File.WriteAllText(input, celsius.ToString());

        /// <summary>
        /// Runs the message loop until done or 5 s; Mono's SerialPort raises no DataReceived, so
        /// the loop calls the C220 channel's handler as the event would.
        /// </summary>
        protected static bool Pump(Func<bool> done) => StandIn.Pump(() =>
        {
            FormCommunication.Default.Serialport_DataReceived_C220(null, null);
            return done();
        });

        /// <summary>A whole parameter list takes longer than one Pump: up to 20 s.</summary>
        protected static bool Done(Func<bool> done)
        {
            for (int i = 0; i < 4; i++)
                if (Pump(done)) return true;
            return false;
        }

        protected static Transmitter220 Read()
        {
            var t = (Transmitter220)Activator.CreateInstance(typeof(Transmitter220), "");
            t.InitReadFromTransmitter();
            var status = CommunicationStatus.Wait;
            for (int i = 0; i < 4 && status == CommunicationStatus.Wait; i++)
                Pump(() => (status = t.TryReadFromTransmitter()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, status);
            return t;
        }

        /// <summary>Types the file name into Mono's file dialog and presses its Save/Open button.</summary>
        protected static void Choose(FileDialog dialog, string file)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
        }
    }
}
