using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MineTra;
using Newtonsoft.Json.Linq;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The 520 calibration (FormCalibration520 and ModuleCalibration's manager, tested as a form: no
    /// screen opens it) on the bench: the C520 of stubs/interface/dev_c520cal.py (its loop current
    /// follows the DAC count P0418) read by the Agilent stand-in, the user file and the HART serial
    /// number of DialogCalibration from the registry.
    /// </summary>
    [Collection("Interface stand-in")]
    public class Calibration520Tests : IDisposable
    {
        static readonly string state = Path.Combine(Instruments.Dir, "c520.json");
        static Calibration520Tests() => Environment.SetEnvironmentVariable("C220_STATE", state);
        readonly Instruments bench = new Instruments();  // before the stand-in: its loop_mA; the Martel sources the voltages
        readonly StandIn standIn = new StandIn("C220X     ", play: "C520CAL");
        readonly string user = Path.Combine(Instruments.Dir, "C520.usr");
        readonly FormCalibration520 form = FormCalibration520.Default;
        readonly Timer answer = new Timer { Interval = 50 };
        readonly List<string> shown = new List<string>();
        // Mono's SerialPort.ReceivedBytesThreshold setter throws: OpenAndSendTo_C220Comport says so each time
        const string MonoThreshold = "Couldn't find comport in OpenAndSendTo_C220Comport";
        readonly string hartKey = DialogCalibration.Default.RegString;

        public Calibration520Tests()
        {
            Module1.ComPortNameText = StandIn.Port;
            Module1.BaudrateGlobal = 19200;
            FormCommunication.Default.Timer_500.Enabled = false;
            var unused = FormCommunication.Default.Handle;
            ModuleFormParameter.ClearCommandArray();
            Module220Global.StationErrString = "";
            answer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    var text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                    if (text != MonoThreshold) shown.Add(text ?? f.Text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            FormMartel3001.Default.Show();  // the bench's voltage source, its port from CalibParameter\ComPort
            StartCalibration201.Default.RadioButtonAgilent33410.Checked = true;
            FormAgilent.Default.SelfTest();     // the meter's identity heads the log
            File.WriteAllText(user, "P0103 TANK 7\r\nP0101 7\r\n");
            Registry.SetValue(form.RegisterParameters, "UserFile", user);
            Registry.SetValue(form.RegisterParameters, "HART_Use_SerialFile", "false");
            Registry.SetValue(hartKey, "PC_P0605", "41");
            form.Show();    // Load: the products and the user file
            form.ComboBoxProductSelect.Text = "C520";
            form.TextBoxDeviceVersion.Text = "01.03";
            form.TextBoxDeviceSerialNumber.Text = "2026000077";
            form.TextBoxDeviceVONumber.Text = "VO4712";
        }

        public void Dispose()
        {
            answer.Dispose();
            Registry.SetValue(form.RegisterParameters, "HART_Use_SerialFile", "false");  // the registry outlives the class
            form.Close();
            FormMartel3001.Default.CloseMartelComPort();
            FormCommunication.Default.CloseC220Comport();
            standIn.Dispose();
            bench.Dispose();
        }

        /// <summary>Runs the timers until done or 40 s; Mono raises no DataReceived: the C220 channel's handler is called.</summary>
        static bool Run(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(40); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(2))
            {
                Application.DoEvents();
                FormCommunication.Default.Serialport_DataReceived_C220(null, null);
            }
            return done();
        }

        /// <summary>The operator has done what the status line asked: the run goes on to its next request.</summary>
        void Continue(string next)
        {
            form.ButtonContinue_Click(null, null);
            Assert.True(Run(() => form.TextBoxStatusCalibration.Text == next && form.ButtonContinue.Enabled), form.RichTextBoxAutoCalibration_520.Text);
        }

        JObject Device() => JObject.Parse(File.ReadAllText(state));

        [Fact]
        public void C520OutputIsCalibratedAgainstTheMeter()
        {
            FormParameter.Default.TextBoxNumberOfSamples.Text = "300";  // the operator's log length per IPM point
            form.ButtonStart_Click(null, null);
            Assert.True(Run(() => form.ButtonContinue.Enabled), form.RichTextBoxAutoCalibration_520.Text);
            // the OPM is calibrated; the IPM waits for the voltage source (the Martel, driven by the program)
            Assert.Equal("CONNECT VOLTAGE", form.TextBoxStatusCalibration.Text);
            Continue("CONNECT RESISTANCE");
            bench.Write("input_volt", "0");     // the operator takes the Martel off the input
            bench.Write("input_ohm", "400");    // and connects the 400 ohm resistor
            Continue("DISCONNECT INSTRUMENTS");
            form.ButtonContinue_Click(null, null);
            Assert.True(Run(() => !form.TimerCalibrationManager.Enabled), form.RichTextBoxAutoCalibration_520.Text);
            Assert.Equal("READY", form.TextBoxStatusCalibration.Text);

            string log = form.RichTextBoxAutoCalibration_520.Text;
            Assert.Contains("Agilent Technologies", log);
            Assert.Contains("SerialNumber=2026000077", log);
            Assert.Contains("OPM HART number= 42", log);      // the stored 41 + 1
            Assert.Contains("StartCurrent(4mA)= 39956", log);
            Assert.Contains("FinalCurrent(4mA)= 40000", log);
            Assert.Contains("FinalCurrent(20mA)= 200000", log);
            Assert.Contains("Checked 20mA current = 20000", log);
            Assert.Contains("END OPM CALIBRATION", log);
            // the medians of the device's log (its converter counts 2.5 V / 1.0004 full scale), the references
            // 2.5 V / 1.0004 and their slopes over temperature (negative: two's complement)
            Assert.Contains("Median100mV = 671357", log);
            Assert.Contains("P0239 = 002621B8", log);
            Assert.Contains("P0247 = FFFF95BA", log);
            Assert.Contains("Median1000mV = 6713571", log);
            Assert.Contains("P0228 = 002621B8", log);
            Assert.Contains("P0209 = 007AB5E7", log);          // 8050 ohm / 1.001
            Assert.Contains("Transfer User parameters ready", log);
            var saved = Device()["saved"];                      // the references and the user file saved in the device
            Assert.Equal("002621B8", (string)saved["P0239"]);
            Assert.Equal("007AB5E7", (string)saved["P0209"]);
            Assert.Equal("TANK 7", (string)Device()["params"]["P0103"]);
            Assert.Equal("TANK 7", ModuleUser.PC_P0103.Value.ToString().Trim());  // from the user file
            // the trims the stand-in's OPM needs for 4 and 20 mA; the DAC back on the measurement
            var device = Device()["params"];
            Assert.Equal(2740, Convert.ToInt32((string)device["P0417"], 16));
            Assert.Equal(13732, Convert.ToInt32((string)device["P0416"], 16));
            Assert.Equal(0xFFFFFFFF, Convert.ToUInt32((string)device["P0418"], 16));
            Assert.Empty(shown);
        }

        [Fact]
        public void MissingUserFileStopsTheRunBeforeTheDeviceIsRead()
        {
            File.Delete(user);
            form.ButtonStart_Click(null, null);
            Assert.True(Run(() => !form.TimerCalibrationManager.Enabled));
            Assert.Equal("ERROR: READING USER FILE", form.TextBoxStatusCalibration.Text);
            Assert.DoesNotContain("END SETUP", form.RichTextBoxAutoCalibration_520.Text);
        }

        [Fact]
        public void C520SetupFilesAreTakenIntoTheParameters()
        {
            // UpDateC520 reads C:\IntellIPAQSetupFiles\: under MONO_IOMAP=all, C:/IntellIPAQSetupFiles/ of the current folder
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Instruments.Dir;
            try
            {
                Module220Global.AutoProductionCalibration = true;
                Assert.False(ModuleCalibration.UpDateC520());
                Directory.CreateDirectory("C:/IntellIPAQSetupFiles");
                File.WriteAllText("C:/IntellIPAQSetupFiles/C520_OPM_1x4.usr", "P0505 2\r\nP0103 OPM 1X4\r\n");
                File.WriteAllText("C:/IntellIPAQSetupFiles/C520_IPM.fact", "P0237 32DCF\r\nP9999 1\r\n");
                Assert.True(ModuleCalibration.UpDateC520());
                Assert.Equal(2, Convert.ToInt32(ModuleUser.PC_P0505.Value));
                Assert.Equal("OPM 1X4", ModuleUser.PC_P0103.Value.ToString().Trim());
                Assert.Equal(208335u, Convert.ToUInt32(ModuleFactory.PC_P0237.Value));
                Assert.Equal("Parameter is not valid / P9999", Module220Global.StationErrString);  // reported, the rest is taken
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void WrongHartSerialNumberInItsFileStopsTheRun()
        {
            string numbers = Path.Combine(Instruments.Dir, "hart.txt");
            File.WriteAllText(numbers, "1001\r\n1002\r\n10O3\r\n");  // the last line is the next number
            Registry.SetValue(form.RegisterParameters, "HART_Use_SerialFile", "true");
            Registry.SetValue(form.RegisterParameters, "HART_SerialFile", numbers);
            Registry.SetValue(hartKey, "HART_SerialNumber", "0");
            form.ButtonStart_Click(null, null);
            Assert.True(Run(() => !form.TimerCalibrationManager.Enabled));
            Assert.Equal("ERROR: IN HART NUMBER FILE", form.TextBoxStatusCalibration.Text);
            Assert.Equal("Error in Hart number", Module220Global.StationErrString);
            Assert.DoesNotContain("OPM CALIBRATION", form.RichTextBoxAutoCalibration_520.Text);
        }
    }
}
