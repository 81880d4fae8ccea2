using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using MineTra;
using Newtonsoft.Json.Linq;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The XTR108 register sweep (FormRegisterControl) on the bench: the Martel 3001 at the input of
    /// the 201 stand-in (DEV201_INPUT_OHM), the Agilent 34410A in its loop (DEV201_STATE).
    /// </summary>
    [Collection("Interface stand-in")]
    public class CalibrationSweepTests : StandIn201, IDisposable
    {
        /// <summary>
        /// A static constructor runs before the first instance, so the variable is already set when
        /// the base constructor runs.
        /// </summary>
        static CalibrationSweepTests() => Environment.SetEnvironmentVariable("DEV201_INPUT_OHM", Path.Combine(Instruments.Dir, "input_ohm"));

        public CalibrationSweepTests() : base("201SPI", "201     01") { }

        void IDisposable.Dispose()
        {
            // Cleared first so that later classes in the same collection do not inherit it.
            Environment.SetEnvironmentVariable("DEV201_INPUT_OHM", null);
            Dispose();
        }

        [Fact]
        public void SweepSetsTheZeroPointTakesTheRegistersAndLogsTheLoopCurrents()
        {
            Read("201     01", out _);
            using (var bench = new Instruments())
            {
                Process.Start("ln", $"-s {Environment.GetEnvironmentVariable("DEV201_STATE")} {Path.Combine(Instruments.Dir, "loop_mA")}").WaitForExit();
                FormAutoCheck.Default.RadioButtonRTDMartel.Checked = true;  // Martel remote, loop power on
                var martel = FormMartel3001.Default;
                Assert.True(Instruments.Receive(martel, () => !martel.TimerMartel.Enabled));

                var sweep = FormRegisterControl.Default;
                sweep.Show();
                sweep.ButtonStart_Click(null, null);
                // Takes the first line after the "L Lev." header, split on tabs; it is empty while
                // no such line exists.
                Func<string[]> row = () => sweep.RichTextBoxRegisterTest.Lines.SkipWhile(l => !l.StartsWith("L Lev.")).Skip(1).FirstOrDefault()?.Split('\t') ?? new string[0];
                // Pumps until the row has seven cells or 30 s pass.
                for (var end = DateTime.Now.AddSeconds(30); row().Length < 7 && DateTime.Now < end;) StandIn.Pump(() => row().Length >= 7);
                sweep.ButtonStop_Click(null, null);
                StandIn.Pump(() => !sweep.TimerManager.Enabled);

                var cells = row();   // zero point, low level, current at the zero point, current at the low level, Zero, IRef
                Assert.True(cells.Length >= 7, sweep.RichTextBoxRegisterTest.Text);
                Assert.Equal(sweep.ComboBoxLowLevel.Text, cells[0]);
                var state = JObject.Parse(File.ReadAllText(Environment.GetEnvironmentVariable("DEV201_STATE")));
                var reg = state["registers"].Select(r => (string)r).ToArray();
                // Registers 13 and 12 make the Zero cell; 11 and 10 make IRef.
                Assert.Equal(sweep.BuildIntegerRegister(reg[13], reg[12]).ToString(), cells[4]);
                Assert.Equal(sweep.BuildIntegerRegister(reg[11], reg[10]).ToString(), cells[5]);
                Assert.InRange(decimal.Parse(cells[2], CultureInfo.InvariantCulture), 3.99m, 4.01m);  // 4 mA at the zero point
                Assert.InRange(decimal.Parse(cells[3], CultureInfo.InvariantCulture), 16m, 20m);      // following the input up
                sweep.Close();
                martel.CloseMartelComPort();
            }
        }
    }
}
