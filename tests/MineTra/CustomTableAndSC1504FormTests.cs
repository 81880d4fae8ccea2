/*
 * Tests the SC1504 custom table dialog and the transmitter forms without showing them on screen.
 * Each test builds a dialog or form, forces its window handle, and drives private handlers and
 * fields by reflection. It then checks what the UI wrote into the transmitter model. Call, FieldOf
 * and Field are internal so other test classes can share them.
 * Settings.Default.CurrentTemperatureUnit is process-wide, so OpenDialog and LoadedForm set it to
 * °C before every construction to keep temperature texts and limits predictable.
 */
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
            // The unit setting is global, so it is fixed before the dialog is built.
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            // Passing by ref hands the dialog this method's own parameters, so any reassignment it
            // makes is not seen by the caller; the tests read results back through the transmitter
            // object itself.
            var dialog = new DialogTabel(ref transmitter, ref connection);
            // Reading Handle creates the window without showing it, so handle-dependent setup runs
            // as it would on screen.
            var handle = dialog.Handle;
            return dialog;
        }

        /// <summary>
        /// What the OK button does (the dialog is not shown, so its click handler is called).
        /// </summary>
        private static void Save(DialogTabel dialog)
        {
            // If the private handler is renamed, GetMethod returns null and the test fails here
            // with a NullReferenceException; the button is passed as sender, as a real click
            // would.
            typeof(DialogTabel).GetMethod("buttonSaveTabel_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dialog, new object[] { dialog.buttonSaveTabel, EventArgs.Empty });
        }

        /// <summary>
        /// Three resistance pairs in ohms against °C are saved for sensor 203. Limits are kept in
        /// thousandths of kelvin, so 100 °C becomes (100 + 273.15) × 1000 = 373150, and the table
        /// number equals the sensor number.
        /// </summary>
        [Fact]
        public void SavedTableIsStoredInMyCompleteTabelWithLimitsInThousandthsOfKelvin()
        {
            var transmitter = new SC1504();
            transmitter.MyCompleteSensor = new global::MineTra._330.Sensor(203, true);
            using (var dialog = OpenDialog(transmitter, "3 wire"))
            {
                var data = (DataTable)dialog.DataGridViewCustomTab.DataSource;
                Assert.Equal("Resistance(ohm)", data.Columns[0].ColumnName);
                // The connection string passed in becomes the dialog's title.
                Assert.Equal("3 wire", dialog.Text);

                // Rows go straight into the DataTable bound to the grid, and the values are
                // strings.
                data.Rows.Add("100", "0");
                data.Rows.Add("119.4", "50");
                data.Rows.Add("138.5", "100");
                Save(dialog);

                // A successful save sets DialogResult to OK even though the dialog was never shown
                // modally.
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
                // The stored resistance comes back as the same string it was entered as, not as a
                // reformatted number.
                Assert.Equal("119.4", data.Rows[1][0]);
            }
        }

        /// <summary>
        /// Sensor 201 in an engineering unit has mV as its first column. Its limits are the output
        /// values in thousandths with no kelvin offset: 0 gives 0 and 100 gives 100 × 1000 =
        /// 100000.
        /// </summary>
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
                // Every item is compared, so if several carry UNIT_PERCENT the last one stays
                // selected; if none does, the selection is left as it was.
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
        public void UnitNameOfATableSensorIsTheConfiguredTablesUnit()
        {
            var transmitter = new Transmitter_330("C/R 330");
            // The unit name of a table sensor is taken from the main custom table of the 330
            // model, set directly here.
            transmitter.My330.MainCustomTabel.UnitName = "bar";
            Assert.Equal("bar", transmitter.UnitName(new global::MineTra._330.Sensor(203, true)));
        }

        [Fact]
        public void SwitchSettingFollowsTheDeviceSwitchCodes()
        {
            // Pins the enum's numeric values, since casting a switch code relies on None = 0,
            // DownScale = 1 and UpScale = 2.
            Assert.Equal(Transmitter_530.SwitchSetting.None, (Transmitter_530.SwitchSetting)0);
            Assert.Equal(Transmitter_530.SwitchSetting.DownScale, (Transmitter_530.SwitchSetting)1);
            Assert.Equal(Transmitter_530.SwitchSetting.UpScale, (Transmitter_530.SwitchSetting)2);
        }

        /// <summary>
        /// Each form type is constructed with a matching transmitter built from the name string.
        /// Find searches all child controls, and [0] throws if the layout has no sensor combo. At
        /// least nine sensor entries must load, and the form must give back a transmitter of the
        /// type it was given.
        /// </summary>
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

        /// <summary>
        /// Looks the method up by name on the runtime type, public or not. Overloads sharing the
        /// name make GetMethod throw AmbiguousMatchException, and a missing name gives a
        /// NullReferenceException at Invoke.
        /// </summary>
        internal static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Invoke(target, args);

        /// <summary>
        /// Private fields declared in a base class are not found this way, only fields visible on
        /// the runtime type.
        /// </summary>
        internal static System.Reflection.FieldInfo FieldOf(object target, string name) =>
            target.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

        /// <summary>
        /// A missing field throws NullReferenceException and a wrong T throws InvalidCastException.
        /// </summary>
        internal static T Field<T>(object target, string name) => (T)FieldOf(target, name).GetValue(target);

        /// <summary>
        /// Builds a form around a fresh transmitter, creates its handle and runs its Load step by
        /// invoking the method named Form530_Load, which every form type given here must declare;
        /// the form is not shown.
        /// </summary>
        internal static FormTransmitter LoadedForm(Type formType, Type transmitterType, string name)
        {
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            var form = (FormTransmitter)Activator.CreateInstance(formType, Activator.CreateInstance(transmitterType, name));
            var handle = form.Handle;
            Call(form, "Form530_Load", form, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Form_230's table page in an engineering unit: after saving 0..100 and entering the lower
        /// range, the sensor limit text shows the table's upper value (100), not its thousandths.
        /// </summary>
        [Fact]
        public void Form230EngineeringTableShowsItsUpperValueAsSensorLimit()
        {
            // After the three pairs are saved, the limit label must contain " 100 ". The
            // surrounding spaces keep the thousandths value 100000 from matching.
            using (var form = LoadedForm(typeof(Form_230), typeof(Transmitter_230), "C/R230"))
            {
                Field<System.Windows.Forms.CheckBox>(form, "checkBoxLinearize").Checked = true;
                Field<System.Windows.Forms.CheckBox>(form, "checkBoxEngineering").Checked = true;
                Field<System.Windows.Forms.ComboBox>(form, "ComboOtherUnit").SelectedIndex = 0;
                var data = Field<DataTable>(form, "InPutTabelData");
                data.Rows.Add("0", "0");
                data.Rows.Add("5", "50");
                data.Rows.Add("10", "100");
                Call(form, "buttonSaveTabel_Click", form, EventArgs.Empty);
                var limit = Field<System.Windows.Forms.Label>(form, "LabelSensorLimit");
                Assert.Contains(" 100 ", limit.Text);

                // Entering a range and validating the lower bound must leave the label showing the
                // table value rather than thousandths.
                Field<System.Windows.Forms.TextBox>(form, "TextBoxLowerRange").Text = "0";
                Field<System.Windows.Forms.TextBox>(form, "TextBoxRangeUpper").Text = "100";
                Call(form, "TextRangeLowerNew_Validating", form, new System.ComponentModel.CancelEventArgs());
                Assert.Contains(" 100 ", limit.Text);
            }
        }

        /// <summary>
        /// A calibration reading (measure lower point) whose answer comes from a mV input (sensor
        /// number 200): the reading is kept as the measured point and the measurement finishes.
        /// </summary>
        [Theory]
        [InlineData(typeof(Form_230), typeof(Transmitter_230), "C/R230", "SysMode230")]
        [InlineData(typeof(Form_310), typeof(Transmitter_310), "C/R310", "SysMode300")]
        public void CalibrationReadingOfAmVInputFinishes(Type formType, Type transmitterType, string name, string state)
        {
            using (var form = LoadedForm(formType, transmitterType, name))
            {
                // The form is put into its waiting state through its private state field, whose
                // enum type differs per form and is parsed by name.
                var mode = FieldOf(form, state);
                mode.SetValue(form, Enum.Parse(mode.FieldType, "SysWaitingAnswer"));
                // The measured field is cleared so the asserted 12.5 can only come from this
                // reply.
                Field<System.Windows.Forms.TextBox>(form, "TextBoxMeasuredLow").Text = "";
                // status, packet, device status, log command, one sample: temperature block (sensor
                // 200, unit mV), loop current, cold junction, uncorrected input
                string body = "00,00,00,0A,01,01,C8,24,00004841,00,01,00002EE0,08,02,00000000,09,03,00000000";
                // The reply body sits between STX and ETX, followed by two characters and EOT, in
                // the static answer buffer for the 9600 channel.
                FormCommunication.AnswerFrom_9600_Port = "\u0002" + body + "\u000300\u0004";
                // One tick consumes the reply: the state must reach SysFinishOk and the reading
                // must land in the lower measured field.
                Call(form, "timerMeasure_Tick_1", form, EventArgs.Empty);
                Assert.Equal("SysFinishOk", mode.GetValue(form).ToString());
                Assert.Equal("12.5", Field<System.Windows.Forms.TextBox>(form, "TextBoxMeasuredLow").Text);
            }
            // The answer buffer is static, so it is emptied for the tests that follow.
            FormCommunication.AnswerFrom_9600_Port = "";
        }

        /// <summary>
        /// Error correction switched on with "system" chosen on a temperature sensor: the transmitter
        /// the form gives back carries correction switch 2 (1 is sensor correction).
        /// </summary>
        [Theory]
        [InlineData(typeof(Form_230), typeof(Transmitter_230), "C/R230")]
        [InlineData(typeof(Form_310), typeof(Transmitter_310), "C/R310")]
        public void SystemErrorCorrectionIsGivenBackAsSwitch2(Type formType, Type transmitterType, string name)
        {
            using (var form = LoadedForm(formType, transmitterType, name))
            {
                // The transmitter is read from the form only after both controls change. Asserting
                // Temperature first makes sure the case under test is a temperature sensor.
                Field<System.Windows.Forms.CheckBox>(form, "CheckBoxErrorCorrection").Checked = true;
                Field<System.Windows.Forms.RadioButton>(form, "RadioButtonSystemErrorCorrection").Checked = true;
                var transmitter = form.Transmitter;
                // Transmitter_230 keeps its model in My230 and Transmitter_310 in My300; any other
                // type fails the cast.
                var model = transmitter is Transmitter_230 t230 ? t230.My230 : ((Transmitter_310)transmitter).My300;
                Assert.True(model.MyCompleteSensor.Temperature);
                Assert.Equal(2, (int)model.SensorCorrectionSwitch);
            }
        }
    }
}
