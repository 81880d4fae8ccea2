/*
 * Exercises the program's calibration forms and the ModuleCalibration state machines against
 * instruments.py, a Python process that serves two serial device paths and exchanges values with
 * the tests as small text files in a per-port temporary directory. Instruments owns that directory
 * and process. Its constructor empties the directory, starts the script, waits for the script's
 * first output line and writes both port names to the registry before any form is shown. Read,
 * Write and Wait then move values through the files. Because serial data events are not raised
 * here, Receive, Answer and the nested Boxes class pump the message loop and call handlers, file
 * dialogs and modal boxes by hand. Several tests also set shared static state and reset it
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>Runs stubs/instruments/instruments.py (Fluke 525A and Martel 3001) on a fresh bench.</summary>
    sealed class Instruments : IDisposable
    {
        /// <summary>
        /// Keeps only the digits of StandIn.Port, so each port gets its own directory and device
        /// paths. For example, a port name whose digits are 3 gives "bench3", "/dev/ttyACM30" and
        /// "/dev/ttyACM31".
        /// </summary>
        static readonly string Number = new string(StandIn.Port.Where(char.IsDigit).ToArray());
        /// <summary>
        /// Static, so the static constructor and the static helpers can use the folder without an
        /// Instruments instance.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "bench" + Number);
        /// <summary>
        /// The trailing "0" and "1" keep the two instruments' device paths apart. These are the
        /// paths handed to the script and written to the registry.
        /// </summary>
        public readonly string Fluke = "/dev/ttyACM" + Number + "0", Martel = "/dev/ttyACM" + Number + "1";
        /// <summary>
        /// Stays null when the constructor is called with calibrators false, and Dispose checks for
        /// that.
        /// </summary>
        readonly Process process;

        /// <summary>
        /// Runs before the first instance is made, so any process started later, instruments.py
        /// included, inherits STANDIN_BENCH through the environment.
        /// </summary>
        static Instruments() => Environment.SetEnvironmentVariable("STANDIN_BENCH", Dir);

        public Instruments(bool calibrators = true)
        {
            // Deleting and recreating the folder gives each test an empty directory. Read then
            // returns "" for any value not yet written in this run, rather than a leftover from an
            // earlier test.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            // With calibrators false, only the directory is prepared: no script runs, the registry
            // is untouched and Dispose does nothing.
            if (!calibrators) return;
            // Walks up from the test binaries' folder to the first ancestor holding the script. If
            // none holds it, GetDirectoryName reaches null and Path.Combine throws, which fails
            // the test.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/instruments/instruments.py"))) root = Path.GetDirectoryName(root);
            // Standard output is redirected so that the constructor can block on the script's
            // first line.
            process = Process.Start(new ProcessStartInfo("python3", $"{root}/stubs/instruments/instruments.py --fluke {Fluke} --martel {Martel}")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the script prints, so no form opens a port before the script
            // is serving it.
            process.StandardOutput.ReadLine(); // "ready ..."
            // what the stand-in writes to the registry files, here also in this process (Mono caches read keys)
            Registry.SetValue(FormCalibration520.Default.RegisterParameters, "RtdSimulatorPort", Fluke);
            // FormMartel3001 opens the port named by this value.
            Registry.SetValue(Registry.CurrentUser.Name + "\\Software\\Symeza\\\\CalibParameter", "ComPort", Martel);
        }

        /// <summary>
        /// Trims the file text so that a trailing newline written by the script does not break
        /// comparisons. A missing file reads as "", so asserts fail instead of throwing.
        /// </summary>
        public string Read(string name) => File.Exists(Path.Combine(Dir, name)) ? File.ReadAllText(Path.Combine(Dir, name)).Trim() : "";
        /// <summary>
        /// Overwrites the whole file; tests use it to set the readings the script reports, such as
        /// loop_mA.
        /// </summary>
        public void Write(string name, string text) => File.WriteAllText(Path.Combine(Dir, name), text);
        /// <summary>
        /// Hands the comparison to StandIn.Pump and returns its result. Because Read trims, the
        /// expected text must be given without a trailing newline.
        /// </summary>
        public bool Wait(string name, string text) => StandIn.Pump(() => Read(name) == text);

        public void Dispose()
        {
            if (process == null) return;
            // Sends SIGTERM through the kill command and waits for kill itself, then waits for
            // python3. The script has therefore ended before the next test's constructor deletes
            // the directory.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }

        /// <summary>Mono's SerialPort raises no DataReceived: the test raises the Martel form's handler.</summary>
        public static bool Receive(FormMartel3001 martel, Func<bool> done) => StandIn.Pump(() =>
        {
            // The handler is called only when the port is open and holds bytes, with null event
            // args in place of the event. The done check runs after every attempt.
            if (martel.Martel_3001ComPort.IsOpen && martel.Martel_3001ComPort.BytesToRead > 0)
                martel.Serialport_DataReceived_Martel_3001_Comport(martel.Martel_3001ComPort, null);
            return done();
        });

        /// <summary>Answers the next file dialog with path, as the user would type it and press Open/Save.</summary>
        public static void Answer(FileDialog dialog, string path)
        {
            // A WinForms Timer ticks on the UI thread inside the dialog's own message loop. That
            // is why it must be started before the click that calls ShowDialog and blocks.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks before any modal form is open return at once, so the timer waits for the
                // dialog to appear.
                if (!Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
                // Disposed at the first modal form, so each call answers exactly one dialog.
                timer.Dispose();
                // The private member names must match the FileDialog implementation in use;
                // otherwise GetField or GetMethod returns null and the tick throws.
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
        }
    }

    /// <summary>
    /// The calibration instruments (Fluke 525A and Martel 3001 on the stand-in of
    /// stubs/instruments/, the Agilent meter of stubs/AgilentStandIn.cs made through its ProgId), the
    /// automatic range check, the HART serial number of the calibration dialog and the 520
    /// calibration screen driving ModuleCalibration's managers.
    /// </summary>
    [Collection("Interface stand-in")]
    public class CalibrationInstrumentTests
    {
        /// <summary>
        /// Sends a resistance in emulation mode, then a voltage in the instrument's own mode, and
        /// checks what the script records. After the voltage, input_ohm is expected to read "1e9".
        /// </summary>
        [Fact]
        public void FlukeSourcesResistanceAndVoltageAndTakesADirectCommand()
        {
            using (var bench = new Instruments())
            {
                var fluke = FormFluke525A.Default;
                fluke.Show();   // its port from RtdSimulatorPort
                fluke.TextBoxCommand.Text = "138.506";
                fluke.ButtonSendToFluke525A_Click(null, null);  // Martel emulation: 9600
                Assert.True(bench.Wait("input_ohm", "138.506"));

                fluke.CheckBoxEmulMartel.Checked = false;       // the Fluke's own 19200
                fluke.RadioButtonVoltage.Checked = true;
                fluke.TextBoxCommand.Text = "1.5";
                fluke.ButtonSendToFluke525A_Click(null, null);
                Assert.True(bench.Wait("input_volt", "1.5"));
                Assert.Equal("1e9", bench.Read("input_ohm"));

                fluke.ButtonDirectCommand_Click(null, null);    // "F": the function is answered
                // Waits for the three bytes of "F0\r" before ReadExisting, so a partly arrived
                // answer does not fail the comparison.
                Assert.True(StandIn.Pump(() => fluke.Fluke525APort.BytesToRead >= 3));
                Assert.Equal("F0\r", fluke.Fluke525APort.ReadExisting());
                fluke.CloseFluke525APort();
                fluke.Close();
            }
        }

        /// <summary>
        /// Takes the Martel form through its timed remote sequence, sources a resistance and a
        /// voltage, and reads the loop current with loop power on and off.
        /// </summary>
        [Fact]
        public void MartelGoesRemoteSourcesAndReadsTheLoopCurrent()
        {
            using (var bench = new Instruments())
            {
                var martel = FormMartel3001.Default;
                martel.Show();  // its port from CalibParameter\ComPort
                // Setting the state first and then enabling the timer starts the form's sequence.
                // Receive pumps until the form disables its own timer.
                martel.StateMartel = FormMartel3001.StateTimerMartel.REMOTE;
                martel.TimerMartel.Enabled = true;  // remote, 100 ohm, loop power on, identity
                Assert.True(Instruments.Receive(martel, () => !martel.TimerMartel.Enabled));
                Assert.StartsWith("MARTEL,3001,", martel.MartelID);
                Assert.Equal("100", bench.Read("input_ohm"));

                // The value is given with a decimal comma, and the script is expected to record
                // "138.506".
                martel.SetupRTD("Low resistance", "138,506");
                Assert.True(bench.Wait("input_ohm", "138.506"));
                martel.RadioButtonVoltage.Checked = true;
                martel.TextBoxCommand.Text = "0.1";
                martel.ButtonSendCommand_Click(null, null);
                Assert.True(bench.Wait("input_volt", "0.1"));

                bench.Write("loop_mA", "12.3456");  // the transmitter's output
                martel.ButtonReadMartel_Click(null, null);
                Assert.True(Instruments.Receive(martel, () => martel.TextBoxMartelAnswer.Text.Contains("Ready")));
                // Both the box text "123456" and the decimal 12.3456 are expected from the 12.3456
                // written to loop_mA.
                Assert.Equal("123456", martel.TextBoxMartelCurrentmicroA.Text);
                Assert.Equal(12.3456m, martel.mACurrent);

                // Checking On and then Off makes the Off button's change fire even if Off was
                // already checked, because checking On clears it first.
                martel.RadioButtonOn.Checked = true;
                martel.RadioButtonOff.Checked = true;   // loop power off: no current
                martel.ButtonReadMartel_Click(null, null);
                Assert.True(Instruments.Receive(martel, () => martel.TextBoxMartelAnswer.Text.Contains("Ready")));
                Assert.Equal("Low value", martel.TextBoxMartelCurrentmicroA.Text);
                martel.CloseMartelComPort();
                martel.Close();
            }
        }

        [Fact]
        public void MartelPortChosenWhileTheOldOneIsOpenTakesTheNextCommand()
        {
            using (var bench = new Instruments())
            {
                var martel = FormMartel3001.Default;
                martel.Show();  // its port from CalibParameter\ComPort
                // Opens the first port so that the port change below happens while a port is
                // already open.
                martel.OpenAndSendTo_Martel_3001_Comport("REMOTE");
                Assert.True(martel.Martel_3001ComPort.IsOpen);
                ModuleCalibration.MartelOnLine = true;  // the choice is applied at once
                martel.ComboBoxSerialPort.Text = bench.Fluke;
                martel.ComboBoxSerialPort_SelectedIndexChanged(null, null);
                martel.updateLabel();   // a receive queued before the change finds the port closed
                // bench.Fluke simply serves as a second live device path here.
                martel.OpenAndSendTo_Martel_3001_Comport("REMOTE");
                Assert.Equal(bench.Fluke, martel.Martel_3001ComPort.PortName);
                Assert.True(martel.Martel_3001ComPort.IsOpen);
                ModuleCalibration.MartelOnLine = false; // the choice is applied by the send
                martel.ComboBoxSerialPort.Text = bench.Martel;
                martel.OpenAndSendTo_Martel_3001_Comport("REMOTE");
                Assert.Equal(bench.Martel, martel.Martel_3001ComPort.PortName);
                Assert.True(martel.Martel_3001ComPort.IsOpen);
                martel.CloseMartelComPort();
                martel.Close();
            }
        }

        [Fact]
        public void AgilentMeterIsIdentifiedAndReadsTheLoopCurrent()
        {
            using (var bench = new Instruments(calibrators: false))
            {
                // This static radio selection picks the meter model; the test sets it back to
                // 34410 at the end for later tests.
                StartCalibration201.Default.RadioButtonAgilent33410.Checked = true;
                var meter = FormAgilent.Default;
                // The meter is expected to take its reading from loop_mA in the same directory,
                // even though no script runs.
                bench.Write("loop_mA", "4.00123");  // across the 10 ohm shunt

                meter.SelfTest();
                Assert.True(meter.UsbInstrument);
                Assert.Equal("Agilent Technologies", meter.LabelVendor.Text);
                Assert.Contains("34410A", meter.LabelDescrition.Text);
                Assert.Contains("Self test passed", meter.LabelSelfTest.Text);

                // Setting "Start" first shows that the "Ready" asserted below comes from GetDCV.
                meter.LabelStatus.Text = "Start";
                meter.GetDCV(null, null);
                Assert.Equal("Ready", meter.LabelStatus.Text);
                Assert.Equal("40012", meter.TextBoxDCV.Text);

                StartCalibration201.Default.RadioButtonAgilent33405.Checked = true;  // the other model
                meter.SelfTest();
                bench.Write("loop_mA", "20");
                meter.ButtonGetDCV_Click(null, null);
                Assert.Contains("34405A", meter.LabelDescrition.Text);
                Assert.Equal("200000", meter.TextBoxDCV.Text);
                StartCalibration201.Default.RadioButtonAgilent33410.Checked = true;
            }
        }

        /// <summary>
        /// Saves two ranges to a file, clears them and loads them back, then runs a two-point check
        /// at a fixed 12 mA and saves the run log.
        /// </summary>
        [Fact]
        public void AutoCheckKeepsRangesInAFileAndLogsARun()
        {
            using (var bench = new Instruments())
            {
                var check = FormAutoCheck.Default;
                check.Show();   // Mea Test + Agilent 34410A: the Fluke form at 19200
                check.TextBoxAddRange.Text = "-50 - 150";
                check.ButtonAddRange_Click(null, null);
                check.TextBoxAddRange.Text = "0 - 100";
                check.ButtonAddRange_Click(null, null);
                // The ranges file lives in Dir, so the next test's bench deletes it.
                string ranges = Path.Combine(Instruments.Dir, "a.range");
                // Answer is armed before the click, because the click blocks inside ShowDialog.
                Instruments.Answer(check.SaveFileDialog1, ranges);
                check.ButtonSaveRange_Click(null, null);
                // Ranges are expected in the order they were added, each ending in CRLF.
                Assert.Equal("-50 - 150\r\n0 - 100\r\n", File.ReadAllText(ranges));
                // Clearing first means the loaded items can only have come from the file.
                check.ButtonClearRange_Click(null, null);
                Instruments.Answer(check.OpenFileDialog1, ranges);
                check.ButtonLoadRange_Click(null, null);
                Assert.Equal(new[] { "-50 - 150", "0 - 100" }, check.ComboBox1.Items.Cast<object>().Select(o => o.ToString()));

                bench.Write("loop_mA", "12");
                check.TextBox1.Text = "0";      // no settling time
                check.TextBoxStep.Text = "2";   // 0 and 100 degC
                check.ButtonTestDefault_Click(check.ButtonTestDefault, EventArgs.Empty);
                // Pump is called repeatedly until the state-machine timer stops or 20 s pass,
                // since a single Pump may return before the run ends.
                for (var end = DateTime.Now.AddSeconds(20); check.TimerStateMaskin.Enabled && DateTime.Now < end;) StandIn.Pump(() => !check.TimerStateMaskin.Enabled);
                Assert.False(check.TimerStateMaskin.Enabled);
                Assert.Equal("138.506", bench.Read("input_ohm"));
                // Two readings of 12.000 match the two points set by the step of 2.
                Assert.Contains("Up\t12.000\t12.000\t", check.RichTextBox1.Text);

                string log = Path.Combine(Instruments.Dir, "run.txt");
                Instruments.Answer(check.SaveFileDialog1, log);
                check.ButtonSaveToFile_Click(null, null);
                Assert.Contains("Up\t12.000\t12.000\t", File.ReadAllText(log));
                // The check form opened FormFluke525A's port, so it is closed here before the
                // form.
                FormFluke525A.Default.CloseFluke525APort();
                check.Close();
            }
        }

        /// <summary>Answers every modal box (Mono's MessageBox keeps its text in msgbox_text) and keeps the texts.</summary>
        sealed class Boxes : IDisposable
        {
            /// <summary>
            /// Ticks every 50 ms on the UI thread, including inside a modal box's loop.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            public readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();

            public Boxes()
            {
                timer.Tick += (s, e) =>
                {
                    // ToArray takes a snapshot, because answering a box closes it and changes
                    // OpenForms during the loop.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // When there is no msgbox_text field, ?. yields null and the form's
                        // caption is recorded instead.
                        Shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text);
                        // Setting DialogResult on a modal form ends its ShowDialog with OK.
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Only stops the timer; boxes opened afterwards are no longer answered.
            /// </summary>
            public void Dispose() => timer.Dispose();
        }

        [Fact]
        public void FlukeFormWithoutItsPortIsMadeAfreshAfterAFailedSend()
        {
            using (new Instruments(calibrators: false))
            using (var boxes = new Boxes())
            {
                // Points the port at a path inside Dir that is never created, so opening it fails.
                Registry.SetValue(FormCalibration520.Default.RegisterParameters, "RtdSimulatorPort", Path.Combine(Instruments.Dir, "nofluke"));
                var fluke = FormFluke525A.Default;
                fluke.Show();   // the port is not there: the form shows all the same
                Assert.False(fluke.Fluke525APort.IsOpen);
                fluke.TextBoxCommand.Text = "100";
                fluke.ButtonSendToFluke525A_Click(null, null);
                Assert.Contains("Comport is not available, select another port", boxes.Shown);
                // After the failed send, Default is expected to return a new instance; the fresh
                // instance must then show and close without error.
                Assert.NotSame(fluke, FormFluke525A.Default);      // the disposed form is not handed out again
                FormFluke525A.Default.Show();
                FormFluke525A.Default.Close();
            }
        }

        [Fact]
        public void AutoCheckStopsOnAMeanSampleCountThatIsNotAWholeNumber()
        {
            using (new Instruments())
            using (var boxes = new Boxes())
            {
                var check = FormAutoCheck.Default;
                check.Show();
                // A non-integer sample count must be rejected before the run logs "START".
                check.TextBoxMeanSample.Text = "2.5";
                try
                {
                    check.ButtonTestDefault_Click(check.ButtonTestDefault, EventArgs.Empty);
                    Assert.True(StandIn.Pump(() => !check.TimerStateMaskin.Enabled));
                    Assert.Contains("Input value is not correct", boxes.Shown);
                    Assert.DoesNotContain("START", check.RichTextBox1.Text);
                }
                finally
                {
                    // Runs even when an assertion fails, so the state machine does not keep
                    // ticking into later tests.
                    check.TimerStateMaskin.Enabled = false;
                    FormFluke525A.Default.CloseFluke525APort();
                    check.Close();
                }
            }
        }

        [Fact]
        public void AutoCheckMeasuresTheTopPointWhenTheStepDoesNotDivideTheRange()
        {
            using (var bench = new Instruments())
            {
                var check = FormAutoCheck.Default;
                check.Show();
                bench.Write("loop_mA", "12");
                check.TextBox1.Text = "0";      // no settling time
                // Seven points span 0 to 100 degC, spaced 100 / 6 ≈ 16.67 apart.
                check.TextBoxStep.Text = "7";   // 0 .. 100 degC in steps of 16.67
                try
                {
                    check.ButtonTestDefault_Click(check.ButtonTestDefault, EventArgs.Empty);
                    for (var end = DateTime.Now.AddSeconds(60); check.TimerStateMaskin.Enabled && DateTime.Now < end;) StandIn.Pump(() => !check.TimerStateMaskin.Enabled);
                    Assert.False(check.TimerStateMaskin.Enabled);
                    string up = check.RichTextBox1.Lines.Single(l => l.StartsWith("Up\t"));
                    // Splitting on tabs without empty entries and dropping the "Up" label leaves
                    // one field per point, so seven.
                    Assert.Equal(7, up.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Length - 1);
                    Assert.Equal("138.506", bench.Read("input_ohm"));   // the last point is 100 degC
                }
                finally
                {
                    check.TimerStateMaskin.Enabled = false;
                    FormFluke525A.Default.CloseFluke525APort();
                    check.Close();
                }
            }
        }

        [Fact]
        public void EmptyFiftyMillivoltResultStopsAnAutomaticRun()
        {
            // The flag is static, so its value is saved here and restored in finally.
            bool auto = Module220Global.AutoProductionCalibration;
            Module220Global.AutoProductionCalibration = true;
            FormParameter.Default.TextBoxResult50mV.Text = "";
            // Starting from Idle shows that ErrorIPMLogFile was set by this call.
            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Idle;
            try
            {
                ModuleCalibration.Calculate50mVReferansParameter();
                Assert.Equal(ModuleCalibration.Calibration520ManagerStates.ErrorIPMLogFile, ModuleCalibration.StatusCalibration520Manager);
                Assert.Equal(ModuleCalibration.IPMCalibrationState.CalibrationStop, ModuleCalibration.IPMCalibrationMode);
                Assert.Equal("There must be a value in MV_ADC_50", Module220Global.StationErrString);
            }
            finally
            {
                Module220Global.AutoProductionCalibration = auto;
                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Idle;
                Module220Global.StationErrString = "";
            }
        }

        [Fact]
        public void IPMRunGoesFromTheFinished100mVPointToTheStartOfThe1000mVPoint()
        {
            ModuleCalibration.NextStateIPM(ModuleCalibration.IPMCalibrationState.Ready100mV);
            Assert.Equal(ModuleCalibration.IPMCalibrationState.Start1000mV, ModuleCalibration.IPMCalibrationMode);
            // Leaves the shared IPM mode stopped for later tests.
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationStop;
        }

        [Fact]
        public void Calibrated201TakesTheNextSerialNumberAndItsWarmUpIsLogged()
        {
            using (new Instruments(calibrators: false))
            {
                const string key = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
                string snr = Path.Combine(Instruments.Dir, "a.snr"), temp = Path.Combine(Instruments.Dir, "a.temp");
                // Keeps the registry values so that finally can put them back, or "Select file"
                // when none were set.
                object oldSnr = Registry.GetValue(key, "MySerialNumberFile", null), oldTemp = Registry.GetValue(key, "MyTempLogFile", null);
                // The last serial number in the file is 00000041, so the next one expected is
                // 00000042, appended as the third line.
                File.WriteAllText(snr, "00000040\t01.12.2026\r\n00000041\t02.12.2026\r\n");
                Registry.SetValue(key, "MySerialNumberFile", snr);
                Registry.SetValue(key, "MyTempLogFile", temp);
                try
                {
                    var control = FormCalibrationControl.Default;
                    Assert.Equal("00000042", control.UpDateSerialNumberFromFile());
                    Assert.StartsWith("00000042\t", File.ReadAllLines(snr)[2]);
                    Assert.Equal("00000041", Registry.GetValue(key, "MySerialNumber", null));
                    Assert.True(control.UpDateTempLogFile("00000042\t4001\t4001"));
                    // The log line is expected with a CRLF ending in a file that was empty.
                    Assert.Equal("00000042\t4001\t4001\r\n", File.ReadAllText(temp));
                }
                finally
                {
                    Registry.SetValue(key, "MySerialNumberFile", oldSnr ?? "Select file");
                    Registry.SetValue(key, "MyTempLogFile", oldTemp ?? "Select file");
                }
            }
        }

        [Fact]
        public void NextHartSerialNumberFollowsTheStoredOne()
        {
            var dialog = new DialogCalibration();
            // A new GUID per run gives a registry key no other run shares.
            dialog.RegString = Registry.CurrentUser.Name + "\\Software\\MineTraTests\\Calibration" + Guid.NewGuid().ToString("N");

            Registry.SetValue(dialog.RegString, "PC_P0605", "41");
            Assert.True(dialog.SetupNewHartSerialNumber());
            Assert.Equal("42", dialog.TextBox_PC_0605.Text);

            // 24-bit numbers, 0 is never handed out
            Registry.SetValue(dialog.RegString, "PC_P0605", (0xFFFFFF).ToString());
            Assert.True(dialog.SetupNewHartSerialNumber());
            Assert.Equal("1", dialog.TextBox_PC_0605.Text);

            // With updating switched off, the call is still expected to return true.
            dialog.CheckBoxUpdateHARTSerialNumber.Checked = false;
            Assert.False(dialog.UpdateHARTSerialNumber);
            Assert.True(dialog.SetupNewHartSerialNumber());
            dialog.Dispose();
        }

        [Fact]
        public void StopEndsTheAutoCalibrationThroughFinish()
        {
            var form = FormCalibration520.Default;
            // Starting arms the manager timer, which the test then disables.
            form.ButtonStart_Click(null, null);
            form.TimerCalibrationManager.Enabled = false;   // the test ticks the manager itself
            Assert.Equal(ModuleCalibration.Calibration520ManagerStates.Start, ModuleCalibration.StatusCalibration520Manager);
            Assert.False(form.ButtonStart.Enabled);
            Assert.True(form.ButtonStop.Enabled);

            form.ButtonStop_Click(null, null);
            form.TimerCalibrationManager.Enabled = false;
            Assert.Equal(ModuleCalibration.Calibration520ManagerStates.Stopped, ModuleCalibration.StatusCalibration520Manager);

            ModuleCalibration.AutoCalibrationManager();     // Stopped -> Finish
            Assert.Equal("STOP", form.TextBoxStatusCalibration.Text);
            ModuleCalibration.AutoCalibrationManager();     // Finish -> WaitForStart
            Assert.Equal(ModuleCalibration.Calibration520ManagerStates.Idle, ModuleCalibration.StatusCalibration520Manager);
            Assert.True(form.ButtonStart.Enabled);
            Assert.False(form.ButtonStop.Enabled);
            Assert.False(form.TimerCalibrationManager.Enabled);
        }

        [Fact]
        public void DeviceButtonsStartTheDeviceManager()
        {
            var form = FormCalibration520.Default;
            // The non-zero value shows that the button resets the timeout counter to 0.
            ModuleCalibration.ICTTimeOutMangaer = 50;
            form.Button_INIT_IPM_2x3_Click(null, null);
            // Disabling the timer stops the device manager from moving past its first state before
            // the asserts.
            form.TimerInitDevice.Enabled = false;
            Assert.Equal(ModuleCalibration.StatusDeviceManagerStates.LoadIPMParameters_2x3, ModuleCalibration.StatusDeviceManager);
            Assert.Equal(0, ModuleCalibration.ICTTimeOutMangaer);
            Assert.False(form.Button_INIT_OPM_1CH.Enabled);
            Assert.False(form.ButtonHARTCommunication.Enabled);
            // Puts the shared device manager back to Idle for later tests.
            ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.Idle;
        }
    }
}
