using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MineTra;
using Tests.WelbeRel;
using Xunit;
using static Tests.MineTra.SC1504Tests;

namespace Tests.MineTra
{
    /// <summary>
    /// Password, monitor with its samples file, simulation and the linearisation table, through
    /// each SC1504 form's own code (TT 33 and TT 53 use the forms of the 330 and the 530).
    /// </summary>
    [Collection("Interface stand-in")]
    public class SC1504MoreTests
    {
        /// <summary>play, catalogue device id, product id the stand-in reports</summary>
        public static IEnumerable<object[]> Forms => new[]
        {
            new object[] { "C230", "IPAQ_C/R230", "IPAQ C230" }, new object[] { "C310", "IPAQ_C/R310", "IPAQ C310" },
            new object[] { "C330", "IPAQ_C/R330", "IPAQ C330" }, new object[] { "C330G2", "G2_IPAQ_C/R330", "IPAQ C330" },
            new object[] { "C450", "IPAQ_C/R450", "IPAQ C450" }, new object[] { "C530", "IPAQ_C/R530", "IPAQ C530" },
            new object[] { "1601", "PT1003W", "OEM 1601" },
        };

        /// <summary>The interface on again after the form disconnected (its connect timer left off).</summary>
        static void On()
        {
            FormCommunication.Default.SendCommand("Symeza USB On");
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        static void ChangePassword(Form form, string deviceId, string old)
        {
            On();
            Module1.ConnectedDeviceText = deviceId;            // connected, as MainView left it
            Get(form, "textBoxPassword").Text = old;
            Get(form, "textBoxNewPassword").Text = Get(form, "textBoxNewPassword_2").Text = "4321";
            Click(form, "buttonSaveNewPassword_Click");
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        /// <summary>MainView's end of a job: OFF USB, then the interface's disconnect (escapes, OFF USB, escape).</summary>
        static void Disconnect()
        {
            FormCommunication.Default.OpenComport("OFF USB", false);
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        /// <summary>The password is changed (07; a wrong old one is refused) and unlocks a write;
        /// after a new connect and read the transmitter is locked again: the old one is refused.</summary>
        [Theory, MemberData(nameof(Forms))]
        public void PasswordChanged(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    ChangePassword(form, deviceId, "1111");
                    Assert.Equal(new[] { "Invalid password" }, SC1504StandIn.Shown);
                    SC1504StandIn.Shown.Clear();
                    ChangePassword(form, deviceId, "1234");
                    Assert.Empty(SC1504StandIn.Shown);
                    Assert.Equal("4321", Module1.Password);

                    On();
                    Get(form, "textBoxPassword").Text = "4321";
                    SC1504StandIn.Done(form.Transmitter.InitWriteToTransmitter());
                    Disconnect();
                }
                On();
                t = SC1504StandIn.Read<TransmitterBase>(deviceId, out status);
                Disconnect();
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    On();
                    Get(form, "textBoxPassword").Text = "1234";      // the old one no longer unlocks
                    Assert.Equal(CommunicationStatus.ErrorState, form.Transmitter.InitWriteToTransmitter());
                    Assert.Equal(new[] { "Invalid password" }, SC1504StandIn.Shown);
                }
            }
        }

        /// <summary>Live values (0A) in the form, logged to the samples file the user names; a
        /// simulated current (42) is what the loop then reads, until the simulation stops. Once the
        /// monitor stops the form is valid again and a save keeps the values read.</summary>
        [Theory, MemberData(nameof(Forms))]
        public void MonitoredLoggedAndSimulated(string play, string deviceId, string product)
        {
            string file = Path.Combine(Path.GetTempPath(), "samples-" + play + ".csv"), project = Path.GetTempFileName();
            File.Delete(file);
            using (Play(play))
            {
                TransmitterBase opened;
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    var loop = Get(form, "textBoxMonitorCurrentLoop");
                    Click(form, "buttonStartMonitor_Click");
                    Assert.True(StandIn.Pump(() => loop.Text != ""), string.Join(" | ", SC1504StandIn.Shown));
                    Assert.Equal("8.000", loop.Text);               // 25 degC on a 0..100 degC span
                    Assert.Equal("25.00", Text(form, "textBoxMonitorTemperature"));

                    int samples = 0;
                    ((Timer)StandIn.Field(form, "TimerLogToFile")).Tick += (s, e) => samples++;
                    Get(form, "textBoxSampling").Text = "0.1";
                    SC1504StandIn.SaveAs = file;
                    Click(form, "buttonSave330Samples_Click");
                    Assert.True(StandIn.Pump(() => samples > 0));

                    form.ValidateChildren();                        // takes the simulation current, 12 mA
                    Click(form, "buttonStartSimulation_Click");
                    Assert.True(StandIn.Pump(() => loop.Text == "12.000"), loop.Text);
                    int mark = samples;
                    Assert.True(StandIn.Pump(() => samples > mark));
                    Click(form, "buttonStopSimulation_Click");
                    Assert.True(StandIn.Pump(() => loop.Text == "8.000"), loop.Text);
                    Click(form, "buttonSave330Samples_Click");      // the file is closed
                    Click(form, "buttonStopMonitor_Click");
                    Assert.Empty(SC1504StandIn.Shown);
                    Assert.Equal("", Errors(form));
                    opened = SavedAndOpened(form, project);
                }
                using (var form = SC1504StandIn.Show<FormTransmitter>(opened, deviceId))
                {
                    Assert.Equal("Tag", Text(form, "TextTag"));
                    Assert.Equal("100", Text(form, "TextBoxRangeUpper"));
                }
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            File.Delete(project);
            Assert.StartsWith("Id: " + product + ";PO number: PO000001;SN:12345678", lines[0]);
            string rows = string.Join("\n", lines);
            Assert.Contains(";25.00;Celsius;8.000;mA;", rows);
            Assert.Contains(";25.00;Celsius;12.000;mA;", rows);
        }

        /// <summary>A linearisation table typed in the form's table tab goes to the HART table (54
        /// clear, 53 write, 51 activate), is read back (50 info, 52 rows) and shown again.</summary>
        [Theory]
        [InlineData("C330G2", "G2_IPAQ_C/R330")] [InlineData("C450", "IPAQ_C/R450")] [InlineData("C530", "IPAQ_C/R530")]
        public void HartTableWrittenAndReadBack(string play, string deviceId)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    ((ComboBox)Get(form, "comboBoxSensors")).SelectedIndex = 21;     // linearised
                    var data = (DataTable)((DataGridView)Get(form, "DataGridViewCustomTab")).DataSource;
                    data.Rows.Add("100", "0");
                    data.Rows.Add("119.4", "50");
                    data.Rows.Add("138.5", "100");
                    Click(form, "buttonSaveTabel_Click");
                    Assert.Equal("", Errors(form));
                    SC1504StandIn.Write(form);
                }
                t = SC1504StandIn.Read<TransmitterBase>(deviceId, out status);
                SC1504StandIn.Done(status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Assert.True(((CheckBox)Get(form, "checkBoxLinearize")).Checked);
                    var rows = ((DataTable)((DataGridView)Get(form, "DataGridViewCustomTab")).DataSource).Rows;
                    Assert.Equal(3, rows.Count);
                    Assert.Equal(new object[] { "119.4", "50" }, rows[1].ItemArray);
                }
            }
        }

        static DataTable Pairs(params string[] cells)
        {
            var table = new DataTable();
            table.Columns.Add("in");
            table.Columns.Add("out");
            for (int i = 0; i < cells.Length; i += 2)
                table.Rows.Add(cells[i], cells[i + 1]);
            return table;
        }

        /// <summary>An empty reply (a read that timed out) is refused, not an exception.</summary>
        [Fact]
        public void EmptyAnswerIsRefused()
        {
            string status = "", device = "";
            Assert.False(new global::MineTra._330.SC1504().CheckAnswer("", ref status, ref device));
        }

        /// <summary>A table row that does not convert makes the 43 build fail, so no table with
        /// rows missing is sent.</summary>
        [Fact]
        public void TableWithBadRowIsNotBuilt()
        {
            var table = new global::MineTra._330.CustomTabel { IsTemperature = false, MyCustomTabel = Pairs("100", "0", "x", "50", "138.5", "100") };
            string first = "", second = "";
            Assert.False(new global::MineTra._330.SC1504().BuilNewWriteUserTabel(table, ref first, ref second, true));
        }

        /// <summary>A HART table row that does not convert: one message, and no 53 command is built.</summary>
        [Fact]
        public void HartTableWithBadRowIsNotBuilt()
        {
            using (Play("C330G2"))
            {
                var device = new global::MineTra._330.SC1504();
                device.MainCustomTabel.MyCustomTabel = Pairs("100", "0", "x", "50", "138.5", "100");
                device.MainCustomTabel.ActualRows = 3;
                string command = "";
                Assert.False(device.BuildHartWriteTabel_53(ref command, true, device, 0, 3));
                Assert.Equal(new[] { "Error in data tabel" }, SC1504StandIn.Shown);
            }
        }

        /// <summary>A table read (44) in Fahrenheit: 298150 mK is shown as 77 degF.</summary>
        [Fact]
        public void FahrenheitTableReadAsFahrenheit()
        {
            var table = new global::MineTra._330.CustomTabel();
            int rows = 0;
            Assert.True(global::MineTra._330.SC1504.UpDateFromReadTabel_44("\u000200,44,00,00,00,01,0,000186A0:00048CA6\u000300\t", ref table, ref rows, 33));
            Assert.Equal(100m, Convert.ToDecimal(table.MyCustomTabel.Rows[0][0]));
            Assert.Equal(77m, Convert.ToDecimal(table.MyCustomTabel.Rows[0][1]));
        }

        /// <summary>Form_330_G2 loads a stored table with a bad middle row: one message, the row is
        /// left out and the rows after it are shown.</summary>
        [Fact]
        public void StoredTableWithBadRowKeepsTheOtherRows()
        {
            using (Play("C330G2"))
            {
                var t = SC1504StandIn.Read<Transmitter_330_G2>("G2_IPAQ_C/R330", out var status);
                t.My330_G2.MainCustomTabel.MyCustomTabel = Pairs("100", "0", "x", "50", "138.5", "100");
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, "G2_IPAQ_C/R330"))
                {
                    var rows = ((DataTable)((DataGridView)Get(form, "DataGridViewCustomTab")).DataSource).Rows;
                    Assert.Equal(new[] { "Error in data tabel" }, SC1504StandIn.Shown);
                    Assert.Equal(2, rows.Count);
                    Assert.Equal("138.5", rows[1][0]);
                }
            }
        }

        /// <summary>Form_330_G2, thermocouple table (208) in engineering units: the table tab
        /// takes the mV unit for the write, class 83 and code 36.</summary>
        [Fact]
        public void MillivoltTableTakesTheMillivoltUnit()
        {
            using (Play("C330G2"))
            {
                var t = SC1504StandIn.Read<Transmitter_330_G2>("G2_IPAQ_C/R330", out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, "G2_IPAQ_C/R330"))
                {
                    ((ComboBox)Get(form, "comboBoxSensors")).SelectedIndex = 21;     // thermocouple table, 208
                    ((CheckBox)Get(form, "checkBoxEngineering")).Checked = true;
                    Click(form, "TabLinearization_Enter");
                    Assert.Equal(new object[] { (byte)83, (byte)36 }, new[] { StandIn.Field(form, "HartSensorClass"), StandIn.Field(form, "HartSensorCode") });
                }
            }
        }
    }
}
