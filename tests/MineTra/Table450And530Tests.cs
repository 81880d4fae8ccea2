using System;
using System.Data;
using System.Windows.Forms;
using MineTra;
using Xunit;
using static Tests.MineTra.CustomTableAndSC1504FormTests;

namespace Tests.MineTra
{
    /// <summary>
    /// The C/R450 and C/R 530 forms: pasting rows into the linearisation table, and the
    /// calibration measurement of a sensor that is not read in kelvin.
    /// </summary>
    public class Table450And530Tests
    {
        [Theory]
        [InlineData(typeof(Form_450), typeof(Transmitter_450), "C/R450")]
        [InlineData(typeof(Form_530), typeof(Transmitter_530), "C/R 530")]
        public void PastedRowsAfterABlankLineAreAllAdded(Type formType, Type transmitterType, string name)
        {
            using (var form = LoadedForm(formType, transmitterType, name))
            {
                var data = Field<DataTable>(form, "InPutTabelData");
                data.Clear();
                Clipboard.SetText("0\t0\r\n\r\n10\t100\r\n20\t200\r\n");
                Call(form, "pasterows");

                Assert.Equal(3, data.Rows.Count);
                Assert.Equal("10", data.Rows[1][0]);
                Assert.Equal("200", data.Rows[2][1]);
            }
        }

        /// <summary>
        /// The linearisation tab of a table sensor entered with engineering units ticked and no unit
        /// picked yet keeps the resistance code (37); picking a unit afterwards sets its code.
        /// </summary>
        [Theory]
        [InlineData(typeof(Form_450), typeof(Transmitter_450), "C/R450")]
        [InlineData(typeof(Form_530), typeof(Transmitter_530), "C/R 530")]
        [InlineData(typeof(Form_330_G2), typeof(Transmitter_330_G2), "C/R330_G2")]
        [InlineData(typeof(Form_230), typeof(Transmitter_230), "C/R230")]
        [InlineData(typeof(Form_310), typeof(Transmitter_310), "C/R310")]
        public void LinearizationTabEnteredBeforeAnEngineeringUnitIsPicked(Type formType, Type transmitterType, string name)
        {
            using (var form = LoadedForm(formType, transmitterType, name))
            {
                FieldOf(form, "SensorType").SetValue(form, (byte)202);
                Field<CheckBox>(form, "checkBoxEngineering").Checked = true;
                var units = Field<ComboBox>(form, "ComboOtherUnit");
                units.SelectedIndex = -1;
                Call(form, "TabLinearization_Enter", form, EventArgs.Empty);
                Assert.Equal(37, Field<byte>(form, "HartSensorCode"));

                units.SelectedIndex = 0;
                Assert.Equal(((Unit)units.SelectedItem).Id, Field<byte>(form, "HartSensorCode"));
            }
        }

        /// <summary>
        /// A log answer of a second-generation transmitter as the interface stand-in frames it:
        /// sensor number 2 (resistance) and its reading as a float, 110.5 ohm.
        /// </summary>
        private const string ResistanceLogAnswer =
            "\u000200,00,00,02,01,01,02,25,0000DD42,00,01,00002EE0,08,02,66129543,09,03,0000DD42\u000300\u0004";

        [Theory]
        [InlineData(typeof(Form_450), typeof(Transmitter_450), "C/R450")]
        [InlineData(typeof(Form_530), typeof(Transmitter_530), "C/R 530")]
        public void CalibrationOfAResistanceSensorStoresTheReadingAndFinishes(Type formType, Type transmitterType, string name)
        {
            using (var form = LoadedForm(formType, transmitterType, name))
            {
                var mode = FieldOf(form, "SysMode330");
                mode.SetValue(form, Enum.Parse(mode.FieldType, "SysWaitingAnswer"));
                FieldOf(form, "UpperMeasuring").SetValue(form, false);
                FormCommunication.AnswerFrom_9600_Port = ResistanceLogAnswer;

                Call(form, "timerMeasure_Tick_1", null, EventArgs.Empty);

                Assert.Equal("SysFinishOk", mode.GetValue(form).ToString());
                Assert.Equal(110.5m, Field<decimal>(form, "errorCorrectionMeasuringLower"));
            }
        }
    }
}
