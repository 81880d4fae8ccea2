using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The TT202 stand-in (stubs/interface/dev_202.py behind the interface stand-in) for the time of a
    /// test, with a calibrator at the module's input (a file the stand-in reads at each reading).
    /// </summary>
    public abstract class StandIn202 : IDisposable
    {
        /// <summary>
        /// A test can pass this to SetInput to return the reading to 100 degC.
        /// </summary>
        protected const double Ohm100C = 138.5055;      // Pt100 (alpha 0.00385) at 100 degC
        readonly StandIn standIn;
        /// <summary>
        /// The calibrator file exists for the whole test and is deleted in Dispose.
        /// </summary>
        readonly string input = Path.GetTempFileName();
        readonly List<string> files = new List<string>();
        bool unplugged;

        protected StandIn202()
        {
            SetInput(Ohm100C);
            Environment.SetEnvironmentVariable("TT202_INPUT_OHM", input);
            standIn = new StandIn("PT1003W_01", "TT202");
            // as FormCommunication_Load does: the port, then the interface goes on (it stops its keep-alive)
            Module1.ComPortNameText = StandIn.Port;
            // The 202 exchanges run on the 9600 channel.
            Module1.BaudrateGlobal = 9600;
            FormCommunication.Default.SendCommand("Symeza USB On");
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        public void Dispose()
        {
            Form202Control.Default.ButtonStopLog_Click(null, null);
            Form202Control.Default.TimerLog.Enabled = false;
            Form202Control.Default.ButtonStop_Click(null, null);
            Form202Control.Default.Hide();
            FormCommunication.Default.Close_RS232_9600_Comport();
            FormCommunication.Default.CloseComport();
            Unplug();
            File.Delete(input);
            foreach (var f in files) File.Delete(f);
        }

        protected string TempFile(string extension)
        {
            // The "N" format gives 32 hex digits with no hyphens, so each test gets its own name.
            // The path is recorded for deletion in Dispose.
            var f = Path.Combine(Path.GetTempPath(), "t202-" + Guid.NewGuid().ToString("N") + extension);
            files.Add(f);
            return f;
        }

        /// <summary>The calibrator's resistance at the module's input.</summary>
        protected void SetInput(double ohm) => File.WriteAllText(input, ohm.ToString(CultureInfo.InvariantCulture));

        /// <summary>The module is taken away: nothing answers any more.</summary>
        protected void Unplug()
        {
            // The flag lets tests unplug early and still have Dispose call this a second time.
            if (!unplugged) standIn.Dispose();
            unplugged = true;
        }

        /// <summary>
        /// Runs the message loop (the timers) until done() or the time is up. Mono's SerialPort raises no
        /// DataReceived event, so the loop calls the 9600 channel's handler as the event would.
        /// </summary>
        protected static bool Pump(Func<bool> done, int seconds = 5)
        {
            // The loop checks done() at most once every 20 ms. With the default of 5 seconds it
            // gives up after the deadline and returns the last done() value, so a caller can still
            // assert on false.
            for (var end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(20))
            {
                try
                {
                    FormCommunication.Default.Serialport_DataReceived_RS232_9600(null, null);
                }
                catch (InvalidOperationException)
                {
                    // the 9600 port is not open
                }
                // This runs the panel's timers, which send commands, repeat them and read the
                // answers.
                Application.DoEvents();
            }
            return done();
        }

        /// <summary>Starts an exchange of the panel and runs the message loop until it has ended.</summary>
        protected static bool Exchange(Action start)
        {
            start();
            // An exchange counts as ended once the communication timer has turned itself off. That
            // happens after an answer, after a final error or when no frame is sent at all.
            return Pump(() => !Form202Control.Default.TimerCommunication.Enabled);
        }
    }

    /// <summary>
    /// The 202 control panel (Form202Control) and Module202's exchanges on the 9600 channel: each button
    /// sends its command and shows the answer, the repeat counter and the command errors.
    /// </summary>
    [Collection("Interface stand-in")]
    public class Control202Tests : StandIn202
    {
        [Fact]
        public void IdentityWrittenIsReadBack()
        {
            var panel = Form202Control.Default;
            StandIn.Call(FormCommunication.Default, "button1_Click_1", null, EventArgs.Empty);   // the communication form's button
            // The button on the communication form has opened the panel.
            Assert.True(panel.Visible);
            Assert.True(Exchange(() => panel.ButtonReadID_Click(null, null)));
            Assert.Equal(Module202.CommunicationStatusDef.ComReady, Module202.ComStatus202);
            // The module returns the ID padded with spaces to a fixed width.
            Assert.Equal("TT202      ", panel.TextBox202_ID.Text);
            Assert.StartsWith("\u000202,00,TT202      ,01,", panel.TextBoxAnswer.Text);
            Assert.Equal("READY", panel.TextBoxTimerStatus.Text);
            // A value of 0 means the exchange needed no repeats.
            Assert.Equal("0", panel.TextBoxRepeatCommandCounter.Text);
            Assert.False(panel.ButtonStop.Enabled);

            panel.TextBox202SerialNumber.Text = "1234567890ABCDEF";
            panel.TextBox202SNaBAtch.Text = "VO42";
            Assert.True(Exchange(() => panel.ButtonWriteID_Click(null, null)));
            // The boxes are emptied so only the following read can fill them again.
            panel.TextBox202SerialNumber.Text = "";
            panel.TextBox202SNaBAtch.Text = "";
            Assert.True(Exchange(() => panel.ButtonReadID_Click(null, null)));
            Assert.Equal("1234567890ABCDEF", panel.TextBox202SerialNumber.Text);
            Assert.Equal("VO42      ", panel.TextBox202SNaBAtch.Text);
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
            // The extremes and the mean are cleared so that only this log's readings count.
            panel.ButtonClearMaxMin_Click(null, null);
            panel.ButtonClearMean_Click(null, null);

            panel.ButtonStartLog_Click(null, null);
            // The first reading is at 100 degC, the value the constructor set.
            Pump(() => panel.TextBoxDegreeC.Text != "");
            SetInput(100);                                   // 0 degC, 4 mA
            // The test waits until the 0 degC reading appears, so both readings are in the min,
            // max and mean.
            Pump(() => panel.TextBoxDegreeC.Text == "0.000");
            panel.ButtonStopLog_Click(null, null);
            // Both timers must stop so that no exchange is still running when the boxes are
            // checked.
            Pump(() => !panel.TimerLog.Enabled && !panel.TimerCommunication.Enabled);
            Assert.False(panel.TimerLog.Enabled);

            Assert.Equal("Sensor Ok", panel.textBoxSensorStatus.Text);
            Assert.Equal("273150", panel.TextBoxLog2.Text);
            // 100 degC is the top of the span, so the maximum is 20 mA. 0 degC is the bottom, so
            // the minimum is 4 mA.
            Assert.Equal("100.000", panel.TextBoxMaxTemperature.Text);
            Assert.Equal("0.000", panel.TextBoxMinTemperature.Text);
            Assert.Equal("20.000", panel.TextBoxMaxCurrent.Text);
            Assert.Equal("4.000", panel.TextBoxMinCurrent.Text);
            decimal mean = decimal.Parse(panel.TextBoxMeanCurrent.Text, CultureInfo.InvariantCulture);
            Assert.InRange(mean, 4.001m, 19.999m);           // between the two readings

            panel.ButtonClearMaxMin_Click(null, null);
            Assert.Equal("", panel.TextBoxMaxTemperature.Text);
            Assert.Equal("", panel.TextBoxMinCurrent.Text);
        }

        [Fact]
        public void AModuleThatDoesNotAnswerIsAskedThreeTimesMoreThenReportedAsAnError()
        {
            var panel = Form202Control.Default;
            Unplug();
            var transmitter = new Transmitter_202("");
            transmitter.InitReadFromTransmitter();                    // command 04
            var status = CommunicationStatus.Wait;
            // A limit of 10 s leaves time for the first try and its repeats to time out.
            Assert.True(Pump(() => (status = transmitter.TryReadFromTransmitter()) != CommunicationStatus.Wait, 10));
            Assert.Equal(CommunicationStatus.ErrorState, status);
            Assert.Equal("ERROR", panel.TextBoxTimerStatus.Text);
            Assert.Equal("3", panel.TextBoxRepeatCommandCounter.Text);
            // Each try adds one " TimeOut": the first send plus three repeats gives four entries
            // while the counter shows 3.
            Assert.Equal(" TimeOut TimeOut TimeOut TimeOut", panel.TextBoxCommandError.Text);
            Assert.True(panel.ButtonReadConfig.Enabled);              // the buttons are free again
            Assert.False(panel.TimerCommunication.Enabled);
        }

        [Fact]
        public void AReplyWithoutEtxIsAskedForAgainAndNotACrash()
        {
            var panel = Form202Control.Default;
            Unplug();
            panel.ButtonReadConfig_Click(null, null);                 // command 04
            // The answer is put straight into Module202's receive buffer, as if it had come from
            // the port.
            Module202.RS232_9600_Answer = "04,00,garbled\r";          // cut off before ETX
            Assert.True(Pump(() => !panel.TimerCommunication.Enabled, 10));
            // Without an ETX the frame fails as a checksum error, and nothing throws.
            Assert.StartsWith(" CheckSum error", panel.TextBoxCommandError.Text);
            Assert.Equal(Module202.CommunicationStatusDef.ComError, Module202.ComStatus202);
        }

        [Fact]
        public void ANegativeDacOffsetIsCopiedAndWrittenBackAsItWas()
        {
            var panel = Form202Control.Default;
            // The factory values must be read first so that Copy has something to copy.
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            panel.ButtonCopyFactory_Click(null, null);
            panel.TextBoxAdjustCurrent.Text = "-3";
            Assert.True(Exchange(() => panel.ButtonSaveFactory_Click(null, null)));
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            // -3 is stored as one byte in two's complement: 256 - 3 = 253 = 0xFD.
            Assert.Equal("FD", panel.TextBox202DACOffset.Text);

            panel.ButtonCopyFactory_Click(null, null);
            // Copy turns 0xFD back into the signed value -3 for the edit box.
            Assert.Equal("-3", panel.TextBoxAdjustCurrent.Text);
            Assert.True(Exchange(() => panel.ButtonSaveFactory_Click(null, null)));   // the copied values, saved again
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            // Saving the copied -3 again still gives 0xFD, so the value does not drift when it is
            // copied and saved in a loop.
            Assert.Equal("FD", panel.TextBox202DACOffset.Text);
        }

        [Fact]
        public void AFactoryWriteWithAnEmptyCalibrationBoxIsNotSent()
        {
            var panel = Form202Control.Default;
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            panel.ButtonCopyFactory_Click(null, null);
            panel.TextBoxR200.Text = "";
            // The answer box is cleared so that any frame sent would leave text in it.
            panel.TextBoxAnswer.Text = "";
            // Exchange still returns true, because the timer also stops when the send is refused.
            Assert.True(Exchange(() => panel.ButtonSaveFactory_Click(null, null)));
            Assert.Equal(" Error in calibration data", panel.TextBoxCommandError.Text);
            Assert.Equal("", panel.TextBoxAnswer.Text);                 // no frame went out
            Assert.Equal(Module202.CommunicationStatusDef.ComError, Module202.ComStatus202);
            Assert.True(panel.ButtonReadConfig.Enabled);
        }
    }
}
