using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using MineTra;
using Newtonsoft.Json.Linq;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The 201 factory calibration (StartCalibration201, FormCalibrationControl,
    /// FormFacoryCalibrationMicroPAQ) on the bench: the Martel 3001 sources the input of the OEM 201
    /// stand-in (DEV201_INPUT_OHM) and reads its loop current (DEV201_STATE).
    /// </summary>
    [Collection("Interface stand-in")]
    public class Calibration201Tests : StandIn201, IDisposable
    {
        const string Key = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
        static readonly string[] Names = { "MySerialNumberFile", "MyTempLogFile", "MicroPaqLastSerialNumber", "MinLimit", "MaxLimit", "MyComPort" };
        readonly object[] saved = Array.ConvertAll(Names, n => Registry.GetValue(Key, n, null));
        readonly string dir = Environment.CurrentDirectory;
        readonly string snr = Path.Combine(Instruments.Dir, "a.snr"), temp = Path.Combine(Instruments.Dir, "a.temp");
        readonly Instruments bench = new Instruments();

        static Calibration201Tests() => Environment.SetEnvironmentVariable("DEV201_INPUT_OHM", Path.Combine(Instruments.Dir, "input_ohm"));

        public Calibration201Tests() : base("201RS485", "201 OEM 01")
        {
            Process.Start("ln", $"-s {Environment.GetEnvironmentVariable("DEV201_STATE")} {Path.Combine(Instruments.Dir, "loop_mA")}").WaitForExit();
            File.WriteAllText(snr, "00000041\t02.12.2026\r\n");
            Registry.SetValue(Key, "MySerialNumberFile", snr);
            Registry.SetValue(Key, "MyTempLogFile", temp);
            Registry.SetValue(Key, "MicroPaqLastSerialNumber", "41");
            Registry.SetValue(Registry.CurrentUser.Name + "\\Software\\Symeza\\\\201_CalibrationParameters\\201", "TypeOf201", "Static 201");
            Environment.CurrentDirectory = Instruments.Dir;     // the run's log goes to yyMMdd/<serial>.txt
        }

        void IDisposable.Dispose()
        {
            FormAgilent.Default.GetDCVStop(null, null);
            FormFacoryCalibrationMicroPAQ.Default.ButtonStopCalibration_Click(null, null);
            if (FormFacoryCalibrationMicroPAQ.Default.Visible)
                FormFacoryCalibrationMicroPAQ.Default.Close();  // loaded afresh by the next run
            FormMartel3001.Default.CloseMartelComPort();
            if (FormMartel3001.Default.Visible)
                FormMartel3001.Default.Close();                 // the next bench's Martel starts with its loop off
            FormFluke525A.Default.CloseFluke525APort();
            if (FormFluke525A.Default.Visible)
                FormFluke525A.Default.Close();
            var communication = FormCommunication.Default;
            communication.Hide();
            communication.Load -= communication.FormCommunication_Load;
            communication.Load += communication.FormCommunication_Load;
            Module1.CalibrationProgramRunning = false;
            ModuleXTR108.TYPE = ModuleXTR108.STATIC_ZERO;       // as at start: the form's Load knows no one-point type
            Environment.CurrentDirectory = dir;
            using (var key = Registry.CurrentUser.OpenSubKey("Software\\Symeza\\201_CalibrationParameters\\201", true))
                for (int i = 0; i < Names.Length; i++)
                    if (saved[i] != null) key.SetValue(Names[i], saved[i]); else key.DeleteValue(Names[i], false);
            bench.Dispose();
            Dispose();
        }

        /// <summary>
        /// A new device (factory record all F) calibrated as the technician starts it: the Martel (or
        /// the Fluke 525A with the Agilent 34410A) chosen on StartCalibration201, the product on FormCalibrationControl, Start; the run is
        /// pumped until it waits (done or failed), the Martel's answers handed to its form (Mono
        /// raises no DataReceived) and the warm-up sampled every 50 ms instead of every 10 s.
        /// </summary>
        FormFacoryCalibrationMicroPAQ Calibrate(string product, bool martel = true)
        {
            using (var answer = new Answer(DialogResult.OK))
            {
                var run = Run(product, martel);
                Assert.Empty(answer.Shown);
                return run;
            }
        }

        static FormFacoryCalibrationMicroPAQ Run(string product, bool martel)
        {
            ModuleMicoPAQ.TypeOf201 = "RS485";
            FormCalibration.Default.ButtonClearFacory_Click(null, null);
            Assert.True(StandIn.Pump(() => Module1.CommandStatus == "DONE"));
            var communication = FormCommunication.Default;     // set up by the base as its Load would; no WPF view
            communication.Load -= communication.FormCommunication_Load;
            (martel ? StartCalibration201.Default.RadioButtonMartel : StartCalibration201.Default.RadioButtonAgilent33410).Checked = true;
            StartCalibration201.Default.ButtonStart_Click(null, null);
            FormCalibrationControl.Default.ComboBoxTypeOf201.SelectedItem = product;
            FormCalibrationControl.Default.ButtonStart_Click(null, null);

            var run = FormFacoryCalibrationMicroPAQ.Default;
            var form = FormMartel3001.Default;
            Func<bool> waiting = () =>
            {
                if (run.WarmingUpStateMode == FormFacoryCalibrationMicroPAQ.WarmingUpStateDef.Measuring && run.TimerWarmingUp.Interval > 50)
                    run.TimerWarmingUp.Interval = 50;
                if (form.Martel_3001ComPort.IsOpen && form.Martel_3001ComPort.BytesToRead > 0)
                    form.Serialport_DataReceived_Martel_3001_Comport(form.Martel_3001ComPort, null);
                return run.TimerCalibrationMode == FormFacoryCalibrationMicroPAQ.CalibrationWait;
            };
            for (var end = DateTime.Now.AddSeconds(60); !waiting() && DateTime.Now < end;) StandIn.Pump(waiting);
            Assert.True(waiting(), FormCalibrationControl.Default.TextBoxCalibrationStatus.Text);
            return run;
        }

        [Fact]
        public void NewDeviceIsWarmedUpCalibratedAtOnePointAndTakesTheNextSerialNumber()
        {
            var run = Calibrate("OEM 201 - Fixed 0 - 100");
            var log = FormCalibrationControl.Default.RichTextBoxInfo.Text;
            Assert.True(FormCalibrationControl.Default.TextBoxCalibrationStatus.Text == "READY OK", log);
            Assert.Contains("Warming Up Ok", log);

            // measured at 0 and 100 degC, corrected; the output at 100 degC is within 20 mA +- 20 uA
            var state = JObject.Parse(File.ReadAllText(Environment.GetEnvironmentVariable("DEV201_STATE")));
            Assert.Equal("138.51", run.TextBoxRTDHigh.Text);
            Assert.Equal(138.51, (double)state["input_ohm"]);
            Assert.InRange((double)state["current_ma"], 19.98, 20.02);
            Assert.Equal(Registers + Registers, EE.Substring(0, 64));  // the corrected registers in the SHARP area

            Assert.StartsWith("00000042\t", File.ReadAllLines(snr)[1]);
            Assert.Equal("42", FormCalibration.Default.TextBoxSerialNumber.Text);
            Assert.Equal(6, File.ReadAllLines(temp)[0].Split('\t').Length);   // serial, start, current, stop, current, time
        }

        [Fact]
        public void WithTheFlukeAndAgilentEachPointIsMeasuredThroughTheMeter()
        {
            Registry.SetValue(Key, "MyComPort", bench.Fluke);     // the Fluke's port as its form stores it
            var run = Calibrate("OEM 201 - Fixed 0 - 100", martel: false);
            Assert.True(FormCalibrationControl.Default.TextBoxCalibrationStatus.Text == "READY OK", FormCalibrationControl.Default.RichTextBoxInfo.Text);
            Assert.Equal("138.51", File.ReadAllText(Path.Combine(Instruments.Dir, "input_ohm")).Trim());   // sourced by the Fluke
            Assert.InRange(int.Parse(FormAgilent.Default.TextBoxDCV.Text), 199800, 200200);    // 20 mA across the meter's 10 ohm shunt
            Assert.Equal(decimal.Parse(FormAgilent.Default.TextBoxDCV.Text) / 10000m, decimal.Parse(run.LabelFinallyResult.Text, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(Registers + Registers, EE.Substring(0, 64));
        }

        [Fact]
        public void AFinalCurrentOutsideTheLimitsStopsTheRunBeforeAnythingIsWritten()
        {
            Registry.SetValue(Key, "MinLimit", "20100");   // 20.100 .. 20.200 mA
            Registry.SetValue(Key, "MaxLimit", "20200");
            Calibrate("OEM 201 - Fixed 0 - 100");
            Assert.StartsWith("ERROR MEASURING RESULT 61", FormCalibrationControl.Default.TextBoxCalibrationStatus.Text);
            Assert.InRange(decimal.Parse(ModuleMicoPAQ.TestResult[61].Result_4, System.Globalization.CultureInfo.InvariantCulture), 19.98m, 20.02m);   // measured, refused
            Assert.NotEqual(Registers + Registers, EE.Substring(0, 64));
            Assert.Single(File.ReadAllLines(snr));
        }

        [Fact]
        public void OnAPcWithADecimalCommaTheWarmUpReadsTheCurrentAsThePointMeans()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Registry.SetValue(Key, "MyComPort", bench.Fluke);
                Calibrate("OEM 201 - Fixed 0 - 100", martel: false);
                var log = FormCalibrationControl.Default.RichTextBoxInfo.Text;
                Assert.True(FormCalibrationControl.Default.TextBoxCalibrationStatus.Text == "READY OK", log);
                Assert.Contains("StartCurrent = 2   StopCurrent = 2 ", log);    // about 20 mA, counted in tens of mA as on any PC
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AProductTypeWithoutRangesLeavesStartOff()
        {
            ModuleXTR108.TYPE = ModuleXTR108.UNDEFINED;      // kept by a product name SetupProductParameters does not know
            var control = FormCalibrationControl.Default;
            using (var answer = new Answer(DialogResult.OK))
            {
                control.ComboBoxTypeOf201.Text = "201 unknown";
                control.ComboBoxTypeOf201_SelectedIndexChanged(null, null);
                Assert.Empty(FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items);
                Assert.False(control.ButtonStart.Enabled);
            }
        }

        [Fact]
        public void ACommandWhosePortCannotBeOpenedEndsInErrorAndLeavesTheButtonsOn()
        {
            var port = Module1.ComPortNameText;
            FormCommunication.Default.CloseMicroPaqComport();
            Module1.ComPortNameText = "";           // nothing to open
            Module1.CommandStatus = "DONE";          // left by the last command
            try
            {
                ModuleMicoPAQ.TypeOf201 = "RS485";
                FormCalibration.Default.ButtonRead_Click(null, null);
                Assert.Equal("ERROR", Module1.CommandStatus);    // not the last command's DONE, nor a START never answered
                Assert.True(FormCalibration.Default.ButtonRead.Enabled);
            }
            finally
            {
                Module1.ComPortNameText = port;
            }
        }

        [Fact]
        public void TheRunFormBuiltWithNewAndClosedIsNotHandedOutAgain()
        {
            var shown = FormFacoryCalibrationMicroPAQ.Default;
            shown.Show();
            shown.Close();                                   // Default is cleared
            var form = new FormFacoryCalibrationMicroPAQ();  // the first one built becomes Default
            Assert.Same(form, FormFacoryCalibrationMicroPAQ.Default);
            form.Show();
            form.Close();
            Assert.NotSame(form, FormFacoryCalibrationMicroPAQ.Default);
            FormFacoryCalibrationMicroPAQ.Default.Show();    // a fresh form, not the disposed one
        }

        [Fact]
        public void ANewDeviceWithoutSerialNumberFileIsNotReleased()
        {
            Registry.SetValue(Key, "MySerialNumberFile", "Select file");
            var run = FormFacoryCalibrationMicroPAQ.Default;
            run.TimerCalibration.Enabled = false;     // the test ticks the state machine
            ModuleMicoPAQ.NewDevice = true;
            run.TimerCalibrationMode = FormFacoryCalibrationMicroPAQ.CalibrationCorrectionByte_OK;
            run.TimerCalibration_Tick(null, null);
            run.TimerCalibration_Tick(null, null);
            Assert.Equal("ERROR UPDATING SERIAL NUMBER", run.TextBoxErrorCode.Text);
            Assert.Equal("ERROR UPDATING SERIAL NUMBER", FormCalibrationControl.Default.TextBoxCalibrationStatus.Text);
            Assert.True(ModuleMicoPAQ.NewDevice);
            Assert.Equal("41", Registry.GetValue(Key, "MicroPaqLastSerialNumber", null));
        }
    }
}
