using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MineTra;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The 202 control panel (Form202Control) and Module202's exchanges on the 9600 channel of
    /// FormCommunication, against the TT202 stand-in (stubs/interface/dev_202.py, played behind the
    /// interface stand-in): what is written is read back, the log shows what the module measures,
    /// and Transmitter_202 reads and writes its configuration through the panel.
    /// </summary>
    [Collection("Serial202")]
    public class Control202Tests : IDisposable
    {
        const string Port = "/dev/ttyUSB7";
        const double Ohm100C = 138.5055;      // Pt100 (alpha 0.00385) at 100 degC
        readonly Process standIn;
        readonly string registry = Path.Combine(Path.GetTempPath(), "registry202-" + Guid.NewGuid().ToString("N"));

        public Control202Tests()
        {
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libmodemlines.so"))
                throw new InvalidOperationException("run the tests with LD_PRELOAD=stubs/modemlines/libmodemlines.so");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/interface/interface.py"))) dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("python3", $"{dir}/stubs/interface/interface.py --port {Port} --device PT1003W_01 --play TT202")
                { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["TT202_INPUT_OHM"] = Ohm100C.ToString(System.Globalization.CultureInfo.InvariantCulture);
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;   // keeps the FTDI keys of the other tests
            standIn = Process.Start(start);
            standIn.StandardOutput.ReadLine(); // "ready <port> <pts>"
            // as FormCommunication_Load does: the port, then the interface goes on (it stops its keep-alive)
            Module1.ComPortNameText = Port;
            Module1.BaudrateGlobal = 9600;
            FormCommunication.Default.SendCommand("Symeza USB On");
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        public void Dispose()
        {
            FormCommunication.Default.Close_RS232_9600_Comport();
            Process.Start("kill", "-TERM " + standIn.Id).WaitForExit();
            standIn.WaitForExit();
            if (Directory.Exists(registry)) Directory.Delete(registry, true);
        }

        /// <summary>
        /// Runs the message loop (the panel's timers) once. Mono's SerialPort raises no DataReceived
        /// event, so the loop calls the 9600 channel's handler as the event would when bytes wait.
        /// </summary>
        static void Pump()
        {
            try
            {
                FormCommunication.Default.Serialport_DataReceived_RS232_9600(null, null);
            }
            catch (InvalidOperationException)
            {
                // the 9600 port is not open
            }
            Application.DoEvents();
        }

        static bool PumpUntil(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(20))
                Pump();
            return done();
        }

        /// <summary>Starts an exchange and runs the message loop until it has ended or 5 s.</summary>
        static bool Exchange(Action start)
        {
            start();
            return PumpUntil(() => !Form202Control.Default.TimerCommunication.Enabled);
        }

        [Fact]
        public void IdentityWrittenIsReadBack()
        {
            var panel = Form202Control.Default;
            Assert.True(Exchange(() => panel.ButtonReadID_Click(null, null)));
            Assert.Equal(Module202.CommunicationStatusDef.ComReady, Module202.ComStatus202);
            Assert.Equal("TT202      ", panel.TextBox202_ID.Text);
            Assert.Equal("READY", panel.TextBoxTimerStatus.Text);
            Assert.Equal("0", panel.TextBoxRepeatCommandCounter.Text);
            Assert.False(panel.ButtonStop.Enabled);

            panel.TextBox202SerialNumber.Text = "1234567890ABCDEF";
            panel.TextBox202SNaBAtch.Text = "VO42";
            Assert.True(Exchange(() => panel.ButtonWriteID_Click(null, null)));
            panel.TextBox202SerialNumber.Text = "";
            panel.TextBox202SNaBAtch.Text = "";
            Assert.True(Exchange(() => panel.ButtonReadID_Click(null, null)));
            Assert.Equal("1234567890ABCDEF", panel.TextBox202SerialNumber.Text);
            Assert.Equal("VO42      ", panel.TextBox202SNaBAtch.Text);
        }

        [Fact]
        public void TransmitterConfigurationWrittenIsReadBack()
        {
            var written = new Transmitter_202("TT202") { RangeLower = 263.15m, RangeUpper = 423.15m, Tag = "Boiler 3", UserSign = "ABCD",
                SensorBreak = Transmitter_202.ErrorIndication.DownScale, FilterLevel = 5 };
            Assert.Equal(CommunicationStatus.Done, written.InitWriteToTransmitter());
            PumpUntil(() => Module202.ComStatus202 == Module202.CommunicationStatusDef.ComReady);
            Assert.Equal(Module202.CommunicationStatusDef.ComReady, Module202.ComStatus202);

            var read = new Transmitter_202("TT202");
            read.InitReadFromTransmitter();
            var status = CommunicationStatus.Wait;
            PumpUntil(() => (status = read.TryReadFromTransmitter()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, status);
            Assert.Equal(263.15m, read.RangeLower);
            Assert.Equal(423.15m, read.RangeUpper);
            Assert.Equal("Boiler 3        ", read.Tag);
            Assert.Equal("ABCD", read.UserSign);
            Assert.Equal(Transmitter_202.ErrorIndication.DownScale, read.SensorBreak);
            Assert.Equal(5, read.FilterLevel);
            Assert.Equal(written.ConfigDate, read.ConfigDate);
        }

        [Fact]
        public void LogShowsTheMeasuredValuesWithMinMaxAndMean()
        {
            var panel = Form202Control.Default;
            // the span 0..100 degC, so 100 degC gives 20 mA
            Module202.Write202Device = Module202.Read202Device;
            Module202.Write202Device.SpannLo = 273150;
            Module202.Write202Device.SpannHi = 373150;
            Module202.Write202Device.Tag = "Log";
            Module202.Write202Device.ConfigUserSignn = "";
            Module202.Write202Device.ConfigDate = "20240101";
            Assert.True(Exchange(() => panel.ButtonWriteConfig_Click(null, null)));
            panel.ButtonClearMaxMin_Click(null, null);
            panel.ButtonClearMean_Click(null, null);

            panel.ButtonStartLog_Click(null, null);
            PumpUntil(() => panel.TextBoxDegreeC.Text != "");
            panel.ButtonStopLog_Click(null, null);
            PumpUntil(() => !panel.TimerLog.Enabled && !panel.TimerCommunication.Enabled);
            Assert.False(panel.TimerLog.Enabled);

            Assert.Equal("Sensor Ok", panel.textBoxSensorStatus.Text);
            Assert.Equal("373150", panel.TextBoxLog2.Text);
            Assert.Equal("100.000", panel.TextBoxDegreeC.Text);
            Assert.Equal("100.000", panel.TextBoxMaxTemperature.Text);
            Assert.Equal("100.000", panel.TextBoxMinTemperature.Text);
            Assert.Equal("100.000", panel.TextBoxMeanTemperature.Text);
            Assert.Equal("20.000", panel.TextBoxmA.Text);

            panel.ButtonClearMaxMin_Click(null, null);
            Assert.Equal("", panel.TextBoxMaxTemperature.Text);
            Assert.Equal("", panel.TextBoxMinCurrent.Text);
        }

        [Fact]
        public void SimulatedCurrentIsWhatTheLogReads()
        {
            var panel = Form202Control.Default;
            panel.TextBoxOutputCurrent.Text = "12000";
            Assert.True(Exchange(() => panel.ButtonStartSimulation_Click(null, null)));
            panel.TextBoxmA.Text = "";
            panel.ButtonStartLog_Click(null, null);
            PumpUntil(() => panel.TextBoxmA.Text != "");
            panel.ButtonStopLog_Click(null, null);
            PumpUntil(() => !panel.TimerLog.Enabled && !panel.TimerCommunication.Enabled);
            Assert.Equal("12.000", panel.TextBoxmA.Text);
            Assert.True(Exchange(() => panel.ButtonStopSimulation_Click(null, null)));
        }

        [Fact]
        public void CalibrationReadingGoesToTheChosenPoint()
        {
            var panel = Form202Control.Default;
            panel.TextBoxCalibrationSamples.Text = "10";
            panel.TextBoxR400.Text = "";
            Assert.True(Exchange(() => panel.ButtonWrite400R_Click(null, null)));
            Assert.Equal("200", panel.TextBoxCalibrationSamples.Text);   // at least 200 samples
            Assert.Equal("2770110", panel.TextBoxR400.Text);             // the stand-in's AD counts: 20000 per ohm
            panel.ButtonClearCalibration_Click(null, null);
            Assert.Equal("", panel.TextBoxR400.Text);
        }
    }
}
