/*
 * Drives FormParameter and the static ModuleFormParameter and ModuleCalibration state against a
 * C220 device: it writes and reads back a software value, feeds framed log replies straight into
 * the decoder, and steps the OPM calibration timer by hand. Most of what these tests touch is
 * static or a Default form instance. Each test therefore saves and restores what it changes. The
 * xUnit collection keeps these tests from running in parallel with the others that share the
 * interface device.
 */
using System;
using System.IO;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// FormParameter's parameter pages, the log replies ModuleFormParameter decodes into its log
    /// fields and file, and its OPM calibration loop, with the C520 of stubs/interface/dev_c220.py.
    /// </summary>
    [Collection("Interface stand-in")]
    public class FormParameterTests : C220StandIn
    {
        [Fact]
        public void WriteButtonOfAnIPMSoftwareValueWritesTheEditedValue()
        {
            // The value is written as hex text, the box cleared and the value read back, so the
            // final check sees only what the device returned: "4D2" parsed in base 16.
            var form = FormParameter.Default;
            form.TextBox199.Text = "4D2";
            form.ButtonWrite9000_Click(form.ButtonWriteP9651, EventArgs.Empty);
            Assert.True(Pump(() => ModuleFormParameter.MessageReady_C220));
            form.TextBox199.Text = "";
            form.ButtonRead9000_Click(form.ButtonReadP9651, EventArgs.Empty);
            Assert.True(Pump(() => form.TextBox199.Text != ""));
            Assert.Equal(0x4D2u, Convert.ToUInt32(form.TextBox199.Text.Trim(), 16));
        }

        /// <summary>
        /// Wraps the fields between STX and ETX and hands them to the private static decoder,
        /// bypassing the serial port.
        /// </summary>
        static void Reply(string fields) =>
            StandIn.Call(typeof(ModuleFormParameter), "DoLogCommand", "\x02" + fields + "\x03");

        [Fact]
        public void AnELayoutReplyShowsBothSensorValues()
        {
            // 30055, then the sensors 30000 and 30100 (cK), the temperature after '@', 8000 uA
            Reply("EZ00<00>T09007567@7567,007530,007594@7530,1F40");
            var form = FormParameter.Default;
            // The trailing space after each sensor value shows a unit follows it; the loop current
            // field holds the bare number.
            Assert.StartsWith("30000 ", form.TextBoxLogFiled_2.Text);
            Assert.StartsWith("30100 ", form.TextBoxLogFiled_3.Text);
            Assert.Equal("8000", form.TextBoxLogFiled_5.Text);
        }

        [Fact]
        public void AQReplyWithoutItsSecondSensorIsDecodedAndLoggedWithItsUnits()
        {
            // PC_P0505, the checkbox caption and LogWriter are shared state, so their old values
            // are kept and put back in finally even if decoding throws.
            var form = FormParameter.Default;
            object function = ModuleUser.PC_P0505.Value, caption = form.CheckBoxLogToFile.Text;
            var stream = new MemoryStream();
            ModuleUser.PC_P0505.Value = 1;       // only the temperature sensor
            ModuleFormParameter.Acknowledge = false;
            // The log goes to a memory stream; Flush is needed because StreamWriter buffers, and
            // the stream could otherwise still be empty.
            ModuleFormParameter.LogWriter = new StreamWriter(stream);
            form.CheckBoxLogToFile.Text = "File open";
            form.TextBoxLogFiled_4.Text = "";
            try
            {
                // channel 1 Q 0, sensor 1 100000, sensor 2 all ones (no Q signal), 8000 uA
                Reply("2Z00<00>Q09000000@7567,0186A0,FFFFFF,1F40,7567,0000");
                ModuleFormParameter.LogWriter.Flush();
            }
            finally
            {
                form.CheckBoxLogToFile.Text = (string)caption;
                ModuleFormParameter.LogWriter = null;
                ModuleUser.PC_P0505.Value = function;
            }
            // A sensor with no signal is shown as "No value" instead of a number.
            Assert.Equal("No value", form.TextBoxLogFiled_3.Text);
            Assert.StartsWith("8000 ", form.TextBoxLogFiled_4.Text);
            // ToArray copies what was written, so a new reader starts at the beginning whatever
            // the stream's position.
            string line = new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd();
            Assert.Contains("\t00000000\t(", line);     // channel 1's value and its unit
            Assert.Contains("\t8000\t(", line);         // the loop current
        }

        [Fact]
        public void ALogEndingInAnAcknowledgementIsReadToItsEnd()
        {
            // Read All, Read UserLog (the file it loads) and the calibration's log read
            var form = FormParameter.Default;
            // The IPM calibration mode is static and changed by these reads, so it is restored in
            // finally along with deleting the file.
            var mode = ModuleCalibration.IPMCalibrationMode;
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "ACK");
            try
            {
                FormDebugView.Default.RichTextBoxAnswer.Text = "ACK";
                form.ButtonReadAll_Click(null, null);
                Assert.Equal("Read All", form.ButtonReadAll.Text);
                form.OpenFileDialogTabFile.FileName = file;
                ModuleCalibration.MakeTabFile(file);
                FormDebugView.Default.RichTextBoxAnswer.Text = "ACK";
                form.ButtonRead100_Click(null, null);
            }
            finally
            {
                ModuleCalibration.IPMCalibrationMode = mode;
                File.Delete(file);
            }
            Assert.Equal(new[] { "There is insufficientlely samples in file Samples = 0" }, shown);
        }

        [Fact]
        public void AReadingThatIsNotANumberStopsTheOPMCalibration()
        {
            // A non-numeric current reading must walk the state machine one tick per step. It goes
            // from ReadCurrentValue_2 to CalculateCurrentValue_2 and then to
            // CalibrationCurrentError. The last tick sets ErrorCalibrationCurrent and stops the
            // timer.
            var form = FormParameter.Default;
            var manager = ModuleCalibration.StatusDeviceManager;
            FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "Low value";
            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.ReadCurrentValue_2;
            try
            {
                // Up to ten ticks are allowed for the read step, and the loop ends as soon as the
                // state moves on, so a stuck state fails the next assert instead of looping
                // forever.
                for (int i = 0; i < 10 && ModuleCalibration.OPMCalibrationMode == ModuleCalibration.OPMCalibrationState.ReadCurrentValue_2; i++)
                    form.TimerOPMCalibrationStateManager_Tick(null, null);
                Assert.Equal(ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_2, ModuleCalibration.OPMCalibrationMode);
                form.TimerOPMCalibrationStateManager_Tick(null, null);
                Assert.Equal(ModuleCalibration.OPMCalibrationState.CalibrationCurrentError, ModuleCalibration.OPMCalibrationMode);
                form.TimerOPMCalibrationStateManager_Tick(null, null);
                Assert.Equal(ModuleCalibration.StatusDeviceManagerStates.ErrorCalibrationCurrent, ModuleCalibration.StatusDeviceManager);
                Assert.False(form.TimerOPMCalibrationStateManager.Enabled);
            }
            finally
            {
                // The calibration is forced back to CalibrationStop and its timer switched off so
                // no later test inherits a running calibration.
                ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
                form.TimerOPMCalibrationStateManager.Enabled = false;
                ModuleCalibration.StatusDeviceManager = manager;
                FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "";
            }
        }
    }
}
