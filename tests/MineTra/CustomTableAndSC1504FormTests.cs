using System;
using System.Data;
using MineTra;
using MineTra._330;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The custom linearisation table dialog of the SC1504 forms, and the forms of the SC1504
    /// family built from their layout resources.
    /// </summary>
    public class CustomTableAndSC1504FormTests
    {
        private static DialogTabel OpenDialog(SC1504 transmitter, string connection)
        {
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            var dialog = new DialogTabel(ref transmitter, ref connection);
            var handle = dialog.Handle;
            return dialog;
        }

        /// <summary>
        /// What the OK button does (the dialog is not shown, so its click handler is called).
        /// </summary>
        private static void Save(DialogTabel dialog)
        {
            typeof(DialogTabel).GetMethod("buttonSaveTabel_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dialog, new object[] { dialog.buttonSaveTabel, EventArgs.Empty });
        }

        [Fact]
        public void SavedTableIsStoredInMyCompleteTabelWithLimitsInThousandthsOfKelvin()
        {
            var transmitter = new SC1504();
            transmitter.MyCompleteSensor = new global::MineTra._330.Sensor(203, true);
            using (var dialog = OpenDialog(transmitter, "3 wire"))
            {
                var data = (DataTable)dialog.DataGridViewCustomTab.DataSource;
                Assert.Equal("Resistance(ohm)", data.Columns[0].ColumnName);
                Assert.Equal("3 wire", dialog.Text);

                data.Rows.Add("100", "0");
                data.Rows.Add("119.4", "50");
                data.Rows.Add("138.5", "100");
                Save(dialog);

                Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
            }

            CustomTabel tabel = transmitter.MyCompleteTabel;
            Assert.Equal(3, tabel.ActualRows);
            Assert.True(tabel.IsTemperature);
            Assert.Equal(64, tabel.UnitClass);
            Assert.Equal(273150, tabel.MaxLower);   // 0 °C
            Assert.Equal(373150, tabel.MaxUpper);   // 100 °C
            Assert.Equal(203, tabel.TabelNumber);
            Assert.True(tabel.TabelComplete);

            // Opening the dialog again shows the stored pairs.
            using (var again = OpenDialog(transmitter, "3 wire"))
            {
                var data = (DataTable)again.DataGridViewCustomTab.DataSource;
                Assert.Equal(3, data.Rows.Count);
                Assert.Equal("119.4", data.Rows[1][0]);
            }
        }

        [Fact]
        public void EngineeringUnitTableKeepsTheChosenUnitAndThousandths()
        {
            var transmitter = new SC1504();
            transmitter.MyCompleteSensor = new global::MineTra._330.Sensor(201, true);
            using (var dialog = OpenDialog(transmitter, ""))
            {
                var data = (DataTable)dialog.DataGridViewCustomTab.DataSource;
                Assert.Equal("mV", data.Columns[0].ColumnName);
                dialog.checkBoxEngineering.Checked = true;
                for (int i = 0; i < dialog.ComboOtherUnit.Items.Count; i++)
                {
                    if (((Unit)dialog.ComboOtherUnit.Items[i]).Id == ModuleC220Globals.UNIT_PERCENT)
                    {
                        dialog.ComboOtherUnit.SelectedIndex = i;
                    }
                }
                data.Rows.Add("0", "0");
                data.Rows.Add("10", "100");
                Save(dialog);
            }

            CustomTabel tabel = transmitter.MyCompleteTabel;
            Assert.False(tabel.IsTemperature);
            Assert.Equal(ModuleC220Globals.UNIT_PERCENT, tabel.UnitNumber);
            Assert.Equal(0, tabel.MaxLower);
            Assert.Equal(100000, tabel.MaxUpper);
        }

        [Fact]
        public void SwitchSettingFollowsTheDeviceSwitchCodes()
        {
            Assert.Equal(Transmitter_530.SwitchSetting.None, (Transmitter_530.SwitchSetting)0);
            Assert.Equal(Transmitter_530.SwitchSetting.DownScale, (Transmitter_530.SwitchSetting)1);
            Assert.Equal(Transmitter_530.SwitchSetting.UpScale, (Transmitter_530.SwitchSetting)2);
        }

        [Theory]
        [InlineData(typeof(Form_450), typeof(Transmitter_450), "C/R450")]
        [InlineData(typeof(Form_530), typeof(Transmitter_530), "C/R 530")]
        [InlineData(typeof(Form_330_G2), typeof(Transmitter_330_G2), "C/R330_G2")]
        [InlineData(typeof(Form_230), typeof(Transmitter_230), "C/R230")]
        [InlineData(typeof(Form_310), typeof(Transmitter_310), "C/R310")]
        [InlineData(typeof(Form_330), typeof(Transmitter_330), "C/R 330")]
        public void FormIsBuiltFromItsLayoutAndGivesItsTransmitterBack(Type formType, Type transmitterType, string name)
        {
            var transmitter = (TransmitterBase)Activator.CreateInstance(transmitterType, name);
            using (var form = (FormTransmitter)Activator.CreateInstance(formType, transmitter))
            {
                var sensors = (System.Windows.Forms.ComboBox)form.Controls.Find("comboBoxSensors", true)[0];
                Assert.True(sensors.Items.Count >= 9);
                Assert.IsType(transmitterType, form.Transmitter);
            }
        }
    }
}
