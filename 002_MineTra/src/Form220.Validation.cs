using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form220 : FormTransmitter
    {

        /// <summary>
        /// Guards against re-entry: setting Checked or Enabled below raises control events. Every
        /// exit must reach the reset at the end, or later calls are ignored.
        /// </summary>
        void UpdateErrorMonitoringTab()
        {
            if (UpdateErrorMonitoringTab_isUpdating)
                return;
            UpdateErrorMonitoringTab_isUpdating = true;
            // Redundancy is offered only with two sensors and no external CJC.
            GroupRedundancy.Visible = NoOfSensors == 2 & !IsExternalCJC;
            bool isResistance1 = false;
            bool isResistance2 = false;
            bool isTC1 = false;
            bool isTC2 = false;
            bool connectionIsThreeWire = false;
            bool connectionIsFourWire = false;
            bool lidVisible = false;
            bool sbVisible = false;
            isResistance1 = IsSensorResistance(1);
            isResistance2 = IsSensorResistance(2);
            connectionIsThreeWire = ComboConnection1.SelectedIndex == 1;
            connectionIsFourWire = ComboConnection1.SelectedIndex == 2;
            isTC1 = IsSensorTC(1);
            isTC2 = IsSensorTC(2);

            // Hidden only when both channels are resistance sensors on three-wire connection
            // (index 1). Otherwise it stays visible if either channel is a thermocouple or
            // resistance, and is hidden for any other mix.
            lidVisible = !(isResistance1 & isResistance2 & connectionIsThreeWire);
            if (lidVisible)
            {
                if (isTC1 | isTC2)
                {
                    lidVisible = true;
                }
                else if (isResistance1 | isResistance2)
                {
                    lidVisible = true;
                }
                else
                {
                    lidVisible = false;
                }
            }
            // Same rule as above, but for four-wire connection (index 2).
            sbVisible = !(isResistance1 & isResistance2 & connectionIsFourWire);
            if (sbVisible)
            {
                if (isTC1 | isTC2)
                {
                    sbVisible = true;
                }
                else if (isResistance1 | isResistance2)
                {
                    sbVisible = true;
                }
                else
                {
                    sbVisible = false;
                }
            }
            // R520 and TT 51 R use the four-wire result; every other transmitter uses the
            // three-wire result. Showing the group also checks it, and hiding it unchecks it.
            if (Module1.transmitterName == "R520" | Module1.transmitterName == "TT 51 R")
            {
                GroupSensorLowIsolation.Visible = sbVisible;
                CheckSensorLowIsolation.Checked = sbVisible;
            }
            else
            {
                GroupSensorLowIsolation.Visible = lidVisible;
                CheckSensorLowIsolation.Checked = lidVisible;
            }

            // These two overrides must run after the visibility block, because that block sets
            // Checked. An empty isolation limit or SIL mode always leaves it unchecked.
            if (TextLimitIsolation.Text == "")
            {
                CheckSensorLowIsolation.Checked = false;
            }
            if (CheckBoxSILOn.Checked)
            {
                CheckSensorLowIsolation.Checked = false;
            }

            bool otherRelevantOutputFunction = (string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch1MinusCh2 & (string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch2MinusCh1 & (string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Minimum & (string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Maximum;

            // Switchover and drift are unavailable when the output function is one of the four
            // listed.
            CheckBoxSwitchover.Enabled = otherRelevantOutputFunction;
            RadioSwitchover.Enabled = otherRelevantOutputFunction;
            CheckBoxSwitchover.Enabled = ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch1MinusCh2) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch2MinusCh1) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Minimum) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Maximum);
            // Switchover also requires both sensor break and short circuit monitoring to be
            // checked.
            if (!CheckSensorBreak.Checked | !CheckSensorShortCircuit.Checked)
            {
                CheckBoxSwitchover.Enabled = false;
            }
            // A disabled option is never left checked.
            if (!CheckBoxSwitchover.Enabled)
            {
                CheckBoxSwitchover.Checked = false;
            }
            // If switchover is selected but no longer allowed, the selection falls back to
            // indicating an error.
            if (RadioSwitchover.Checked & !otherRelevantOutputFunction)
            {
                RadioIndicateError.Checked = true;
            }

            CheckSensorDrift.Enabled = ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch1MinusCh2) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Ch2MinusCh1) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Minimum) & ((string)ComboOutputFunction.SelectedItem != My.Resources.Resources.Maximum);
            if (!CheckSensorDrift.Enabled)
            {
                CheckSensorDrift.Checked = false;
            }

            // Any exception while reading Sensor1 or Sensor2 is swallowed, and drift keeps the
            // state set just above.
            if (NoOfSensors == 2)
            {
                try
                {
                    if (Sensor1.Number == SensorNumber220.SENSOR_RES_NO & Sensor2.Number == SensorNumber220.SENSOR_RES_NO | Sensor1.Number == SensorNumber220.SENSOR_VOLT_NO & Sensor2.Number == SensorNumber220.SENSOR_VOLT_NO)
                    {
                        // Inside this branch the expression is always false. So two resistance
                        // sensors or two voltage sensors always get drift disabled and unchecked.
                        CheckSensorDrift.Enabled = !(Sensor1.Number == SensorNumber220.SENSOR_RES_NO & Sensor2.Number == SensorNumber220.SENSOR_RES_NO | Sensor1.Number == SensorNumber220.SENSOR_VOLT_NO & Sensor2.Number == SensorNumber220.SENSOR_VOLT_NO);
                        if (!CheckSensorDrift.Enabled)
                        {
                            CheckSensorDrift.Checked = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            UpdateErrorMonitoringTab_isUpdating = false;
        }

        void UpdateDeviceInformationTab()
        {
        }

        /// <summary>
        /// The limit is inclusive from 0: 100 for R520 and TT 51 R, 40 for C520 and TT 51 C, and 25
        /// otherwise. The Leave handler repeats these limits, so both must change together.
        /// e.Cancel is never set, so invalid input is only marked through SetError.
        /// </summary>
        public void TextWireResistance_Validating(object sender, CancelEventArgs e)
        {
            var textBox = (TextBox)sender;
            decimal outputValue;
            int maxValue = 25;
            if (Module1.transmitterName == "R520" || Module1.transmitterName == "TT 51 R")
            {
                maxValue = 100;
            }
            else if (Module1.transmitterName == "C520" || Module1.transmitterName == "TT 51 C")
            {
                maxValue = 40;
            }
            else
            {
                maxValue = 25;
            }

            if (!decimal.TryParse(textBox.Text, out outputValue))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }

            if (outputValue < 0 | outputValue > maxValue)
            {
                SetError((Control)sender, My.Resources.Resources.OutsideRange);
                return;
            }

            ClearError((Control)sender);
        }

        public void TextWireResistance_Leave(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;
            decimal outputValueWireResistance;
            int maxmValueWireResistance = 25;
            if (Module1.transmitterName == "R520" || Module1.transmitterName == "TT 51 R")
            {
                maxmValueWireResistance = 100;
            }
            else if (Module1.transmitterName == "C520" || Module1.transmitterName == "TT 51 C")
            {
                maxmValueWireResistance = 40;
            }
            else
            {
                maxmValueWireResistance = 25;
            }

            if (!decimal.TryParse(textBox.Text, out outputValueWireResistance))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }

            if (outputValueWireResistance < 0 | outputValueWireResistance > maxmValueWireResistance)
            {
                SetError((Control)sender, My.Resources.Resources.OutsideRange);
                return;
            }

            // Math.Round on decimal rounds half to even. Example: 12.34567 becomes 12.346, and
            // 0.0125 becomes 0.012.
            textBox.Text = Convert.ToString(Math.Round(outputValueWireResistance, 3));
            ClearError((Control)sender);
        }

        public void TextFixedCJC_Validating(object sender, CancelEventArgs e)
        {
            decimal outputFixedCJC = 0;

            if (!decimal.TryParse(TextFixedCJC.Text, out outputFixedCJC))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }

            var ValueUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            // Rejects values below absolute zero, compared in the user's current unit against 0 K.
            if (new AbsoluteTemperature(outputFixedCJC, ValueUnit) < new AbsoluteTemperature(0, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }

            var u = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            // fixedTemperature is kept in kelvin, rounded to two decimals through the "0.##" text.
            // Example: 25 °C is stored as 298.15.
            fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), u).ToString("0.##", TemperatureUnit.K));

            ClearError(TextFixedCJC);
        }

        public void TextFixedCJC_Leave(object sender, EventArgs e)
        {
            decimal outputFixedCJC = 0;

            if (!decimal.TryParse(TextFixedCJC.Text, out outputFixedCJC))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }

            var ValueUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            if (new AbsoluteTemperature(outputFixedCJC, ValueUnit) < new AbsoluteTemperature(0, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }

            var u = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), u).ToString("0.##", TemperatureUnit.K));
            // The field shows the entered value rounded to two decimals in the user's unit, while
            // the stored value stays in kelvin.
            TextFixedCJC.Text = Convert.ToString(Math.Round(outputFixedCJC, 2));

            ClearError(TextFixedCJC);
        }


        public void TextValue_Validating(object sender, CancelEventArgs e)
        {
            object u = null;
            var ValueUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

            bool error1 = false;
            bool error2 = false;
            string message1 = "";
            string message2 = "";
            if (IsTemperature)
            {
                u = TemperatureUnit.K;
            }
            else
            {
                u = null;
            }

            decimal outputValue = default;

            if (!decimal.TryParse(TextLowerValue.Text, out outputValue))
            {
                message1 = My.Resources.Resources.MustBeNumeric;
                error1 = true;
            }
            else
            {
                if (IsTemperature)
                {
                    // rangeLower and rangeUpper are assigned before the limit check, so they keep
                    // out-of-limit values too. When parsing fails, the previous value is kept.
                    // Temperatures are held in kelvin and compared with MinLimit and MaxLimit in
                    // kelvin.
                    rangeLower = (new AbsoluteTemperature(outputValue, ValueUnit))[u];
                }
                else
                {
                    rangeLower = outputValue;
                }

                if (rangeLower < MinLimit)
                {
                    message1 = My.Resources.Resources.OutsideRange;
                    error1 = true;
                }
            }

            if (!decimal.TryParse(TextUpperValue.Text, out outputValue))
            {
                message2 = My.Resources.Resources.MustBeNumeric;
                error2 = true;
            }
            else
            {
                if (IsTemperature)
                {
                    rangeUpper = (new AbsoluteTemperature(outputValue, ValueUnit))[u];
                }
                else
                {
                    rangeUpper = outputValue;
                }

                if (rangeUpper > MaxLimit)
                {
                    message2 = My.Resources.Resources.OutsideRange;
                    error2 = true;
                }
            }

            // The cross checks run only when both fields passed on their own. A failure then marks
            // both fields with the same message.
            if (error1 == false & error2 == false)
            {
                if (rangeUpper < rangeLower)
                {
                    message1 = My.Resources.Resources.LowerExceedsUpper;
                    message2 = My.Resources.Resources.LowerExceedsUpper;
                    error1 = true;
                    error2 = true;
                }
                else if (rangeUpper - rangeLower < MinSpan)
                {
                    message1 = My.Resources.Resources.SpanTooNarrow;
                    message2 = My.Resources.Resources.SpanTooNarrow;
                    error1 = true;
                    error2 = true;
                }
            }

            if (error1 == true)
            {
                SetError(TextLowerValue, message1);
            }
            else
            {
                ClearError(TextLowerValue);
            }

            if (error2 == true)
            {
                SetError(TextUpperValue, message2);
            }
            else
            {
                ClearError(TextUpperValue);
            }

            var u1 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

            // With inverted output the lower range value maps to the maximum output, so the labels
            // are swapped.
            if (CheckInvertOutput.Checked)
            {
                LabelOutputMaxValue.Text = TextLowerValue.Text;
                LabelOutputMinValue.Text = TextUpperValue.Text;
            }
            else
            {
                LabelOutputMinValue.Text = TextLowerValue.Text;
                LabelOutputMaxValue.Text = TextUpperValue.Text;
            }
        }

        public void TextValue_Leave(object sender, EventArgs e)
        {
            var ValueUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            var source = (TextBox)sender;
            decimal inputvalue = default;
            decimal result = default;

            // Unparseable text is left as typed, and the stored range is not changed.
            if (decimal.TryParse(source.Text, out inputvalue))
            {
                if (IsTemperature)
                {
                    // Rounds in kelvin to two decimals and converts back for display, so the text
                    // matches the stored value. Non-temperature values are rounded to three
                    // decimals instead.
                    result = decimal.Round((new AbsoluteTemperature((decimal)inputvalue, ValueUnit))[TemperatureUnit.K], 2);
                    source.Text = (new AbsoluteTemperature(result, TemperatureUnit.K))[ValueUnit].ToString("0.##");
                }
                else
                {
                    result = decimal.Round(inputvalue, 3);
                    source.Text = result.ToString("0.###");
                }

                // Any sender other than TextLowerValue is treated as the upper field.
                if (sender.Equals(TextLowerValue))
                {
                    rangeLower = result;
                }
                else
                {
                    rangeUpper = result;
                }
            }

            var u = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

            if (CheckInvertOutput.Checked)
            {
                LabelOutputMaxValue.Text = TextLowerValue.Text;
                LabelOutputMinValue.Text = TextUpperValue.Text;
            }
            else
            {
                LabelOutputMinValue.Text = TextLowerValue.Text;
                LabelOutputMaxValue.Text = TextUpperValue.Text;
            }
        }


        public void TextOutput_Validating(object sender, CancelEventArgs e)
        {
            decimal outputMin = 0;
            decimal outputMax = 0;
            bool error1 = false;
            bool error2 = false;
            string message1 = "";
            string message2 = "";

            if (!decimal.TryParse(TextOutputMin.Text, out outputMin))
            {
                message1 = My.Resources.Resources.MustBeNumeric;
                error1 = true;
            }
            else
            {
                // Both values are rounded to one decimal before checking. Example: 3.96 becomes
                // 4.0 and passes the lower bound; 20.04 becomes 20.0 and passes the upper bound.
                outputMin = decimal.Round(outputMin, 1);
                if (outputMin < new decimal(4))
                {
                    message1 = My.Resources.Resources.OutputMinTooSmall;
                    error1 = true;
                }
            }

            if (!decimal.TryParse(TextOutputMax.Text, out outputMax))
            {
                message2 = My.Resources.Resources.MustBeNumeric;
                error2 = true;
            }
            else
            {
                outputMax = decimal.Round(outputMax, 1);
                if (outputMax > new decimal(20))
                {
                    message2 = "";
                    error2 = true;
                }
            }

            // The minimum must be strictly below the maximum; equal values mark both fields.
            if (!error1 && !error2 && outputMin >= outputMax)
            {
                message1 = My.Resources.Resources.MustBeLessThanMax;
                message2 = My.Resources.Resources.MustBeGreaterThanMin;
                error1 = true;
                error2 = true;
            }

            if (error1 == true)
            {
                SetError(TextOutputMin, message1);
            }
            else
            {
                ClearError(TextOutputMin);
            }

            if (error2 == true)
            {
                SetError(TextOutputMax, message2);
            }
            else
            {
                ClearError(TextOutputMax);
            }
        }

        public void TextOutput_Leave(object sender, EventArgs e)
        {
            decimal result = default;
            var source = (TextBox)sender;
            if (decimal.TryParse(source.Text, out result))
            {
                // Unparseable text is left unchanged.
                source.Text = Convert.ToString(decimal.Round(result, 1));
            }
        }

        public void TextErrorOutput_Validating(object sender, CancelEventArgs e)
        {
            decimal valueError = 0;
            var source = (TextBox)sender;
            decimal valueMin;
            // The working range is read from the output fields. If either field is not numeric,
            // this field is marked invalid whatever it holds.
            if (!decimal.TryParse(TextOutputMin.Text, out valueMin))
            {
                SetError(source, My.Resources.Resources.InvalidValue);
                return;
            }
            if (!decimal.TryParse(source.Text, out valueError))
            {
                SetError(source, My.Resources.Resources.MustBeNumeric);
                return;
            }
            // Rounding comes before the limit checks and uses banker's rounding. So 3.55 becomes
            // 3.6 and passes, while 3.54 becomes 3.5 and fails.
            valueError = decimal.Round(valueError, 1);

            valueMin = decimal.Round(valueMin, 1);
            decimal valueMax;
            if (!decimal.TryParse(TextOutputMax.Text, out valueMax))
            {
                SetError(source, My.Resources.Resources.InvalidValue);
                return;
            }
            valueMax = decimal.Round(valueMax, 1);
            // The error current must lie outside the working range [min, max] and inside [3.55,
            // 22]. Example with min 4.0 and max 20.0: 3.6 and 21 pass, while 12, 4.0 and 3.5 fail.
            if (valueError < valueMin | valueError > valueMax)
            {
                if ((double)valueError < 3.55 | valueError > new decimal(22))
                {
                    SetError(source, My.Resources.Resources.InvalidValue);
                    return;
                }
            }
            else
            {
                SetError(source, My.Resources.Resources.InvalidValue);
                return;
            }

            ClearError(source);
        }

        public void TextErrorOutput_Leave(object sender, EventArgs e)
        {
            decimal value = default;
            var source = (TextBox)sender;
            if (decimal.TryParse(source.Text, out value))
            {
                value = decimal.Round(value, 1);
                source.Text = value.ToString();
            }
        }

        public void TextLimitIsolation_Validating(object sender, CancelEventArgs e)
        {
            int outputLI = 0;

            if (!int.TryParse(TextLimitIsolation.Text, out outputLI))
            {
                SetError(TextLimitIsolation, My.Resources.Resources.MustBeNumeric);
                return;
            }

            // Accepts whole numbers from 10 to 1000 inclusive. Decimal text fails the integer
            // parse and gets the numeric message.
            if (!(outputLI >= 10 & outputLI <= 1000))
            {
                SetError(TextLimitIsolation, My.Resources.Resources.InvalidValue);
                return;
            }

            ClearError(TextLimitIsolation);
        }


        public void TextSensorDrift_Validating(object sender, CancelEventArgs e)
        {
            var uc = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

            decimal minvalue;
            if (!decimal.TryParse(TextSensorDrift.Text, out minvalue))
            {
                SetError(TextSensorDrift, My.Resources.Resources.MustBeNumeric);
                return;
            }

            // The entry is a temperature difference, so no offset is applied on conversion.
            // Accepted range is 0.1 to 20 K inclusive; in °F, 36 equals 20 K.
            var value = (new DifferenceTemperature((double)minvalue, uc))[TemperatureUnit.K];

            if ((double)value < 0.1 | value > new decimal(20))
            {
                SetError(TextSensorDrift, My.Resources.Resources.OutsideRange);
                return;
            }

            // sensorDrift is stored in kelvin and is only updated when the value is accepted.
            sensorDrift = value;
            ClearError(TextSensorDrift);
        }

        public void RadioSensor_Validating(object sender, CancelEventArgs e)
        {
            int visible = 0;
            if (RadioSensorBreakOther.Checked && CheckSensorBreak.Checked)
                visible += 1;
            if (RadioSensorDriftOther.Checked && CheckSensorDrift.Checked)
                visible += 1;
            if (RadioSensorLowIsolationOther.Checked && CheckSensorLowIsolation.Checked)
                visible += 1;
            if (RadioSensorShortCircuitOther.Checked && CheckSensorShortCircuit.Checked)
                visible += 1;

            // The NAMUR panel is shown only if at least one monitored error is both checked and
            // set to its "Other" option.
            if (visible == 0)
            {
                PanelNamur.Visible = false;
            }
            else
            {
                PanelNamur.Visible = true;
            }
        }

        public void TextBoxCh1MaxR_Validating(object sender, CancelEventArgs e)
        {
            // An empty field is allowed and clears any earlier error.
            if (!string.IsNullOrEmpty(TextBoxCh1MaxR.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh1MaxR.Text, out decimal output1))
                {
                    SetError(TextBoxCh1MaxR, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                string value = new AbsoluteTemperature(decimal.Parse(TextBoxCh1MaxR.Text), System).ToString("0.##", TemperatureUnit.K);
                // The accepted band is rangeUpper plus or minus a tenth of the span, in kelvin,
                // bounds inclusive. Example with range 273.15 to 373.15 K: span 100, so 363.15 to
                // 383.15 is accepted. It relies on rangeLower and rangeUpper already being set by
                // the range handlers.
                var dif = (rangeUpper - rangeLower) / new decimal(10);
                var min = rangeUpper - dif;
                var max = rangeUpper + dif;

                if (!string.IsNullOrEmpty(TextBoxCh1MaxR.Text))
                {
                    if (decimal.Parse(value) < min)
                    {
                        SetError(TextBoxCh1MaxR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    else if (decimal.Parse(value) > max)
                    {
                        SetError(TextBoxCh1MaxR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                }
            }

            ClearError(TextBoxCh1MaxR);
        }

        public void TextBoxCh1MaxM_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh1MaxM.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                // Only a numeric check is made here; no range applies.
                if (!decimal.TryParse(TextBoxCh1MaxM.Text, out decimal output1))
                {
                    SetError(TextBoxCh1MaxM, My.Resources.Resources.MustBeNumeric);
                    return;
                }
            }

            ClearError(TextBoxCh1MaxM);
        }

        public void TextBoxCh1MinR_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh1MinR.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh1MinR.Text, out decimal output1))
                {
                    SetError(TextBoxCh1MinR, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                string value = new AbsoluteTemperature(decimal.Parse(TextBoxCh1MinR.Text), System).ToString("0.##", TemperatureUnit.K);
                // Same band as the maximum check, but centred on rangeLower. Example with range
                // 273.15 to 373.15 K: 263.15 to 283.15 is accepted.
                var dif = (rangeUpper - rangeLower) / new decimal(10);
                var min = rangeLower - dif;
                var max = rangeLower + dif;

                if (!string.IsNullOrEmpty(TextBoxCh1MinR.Text))
                {
                    if (decimal.Parse(value) > max)
                    {
                        SetError(TextBoxCh1MinR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    else if (decimal.Parse(value) < min)
                    {
                        SetError(TextBoxCh1MinR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                }
            }

            ClearError(TextBoxCh1MinR);
        }

        public void TextBoxCh1MinM_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh1MinM.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh1MinM.Text, out decimal output1))
                {
                    SetError(TextBoxCh1MinM, My.Resources.Resources.MustBeNumeric);
                    return;
                }
            }

            ClearError(TextBoxCh1MinM);
        }

        public void TextBoxCh2MaxR_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh2MaxR.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh2MaxR.Text, out decimal output1))
                {
                    SetError(TextBoxCh2MaxR, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                string value = new AbsoluteTemperature(decimal.Parse(TextBoxCh2MaxR.Text), System).ToString("0.##", TemperatureUnit.K);
                // Channel 2 is checked against the same shared range as channel 1.
                var dif = (rangeUpper - rangeLower) / new decimal(10);
                var min = rangeUpper - dif;
                var max = rangeUpper + dif;

                if (!string.IsNullOrEmpty(TextBoxCh2MaxR.Text))
                {
                    if (decimal.Parse(value) < min)
                    {
                        SetError(TextBoxCh2MaxR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    else if (decimal.Parse(value) > max)
                    {
                        SetError(TextBoxCh2MaxR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                }
            }

            ClearError(TextBoxCh2MaxR);
        }

        public void TextBoxCh2MaxM_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh2MaxM.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh2MaxM.Text, out decimal output1))
                {
                    SetError(TextBoxCh2MaxM, My.Resources.Resources.MustBeNumeric);
                    return;
                }
            }

            ClearError(TextBoxCh2MaxM);
        }

        public void TextBoxCh2MinR_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh2MinR.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh2MinR.Text, out decimal output1))
                {
                    SetError(TextBoxCh2MinR, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                string value = new AbsoluteTemperature(decimal.Parse(TextBoxCh2MinR.Text), System).ToString("0.##", TemperatureUnit.K);
                // Channel 2 is checked against the same shared range as channel 1.
                var dif = (rangeUpper - rangeLower) / new decimal(10);
                var min = rangeLower - dif;
                var max = rangeLower + dif;

                if (!string.IsNullOrEmpty(TextBoxCh2MinR.Text))
                {
                    if (decimal.Parse(value) > max)
                    {
                        SetError(TextBoxCh2MinR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    else if (decimal.Parse(value) < min)
                    {
                        SetError(TextBoxCh2MinR, My.Resources.Resources.OutsideRange);
                        return;
                    }
                }
            }

            ClearError(TextBoxCh2MinR);
        }

        public void TextBoxCh2MinM_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxCh2MinM.Text))
            {
                var System = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                if (!decimal.TryParse(TextBoxCh2MinM.Text, out decimal output1))
                {
                    SetError(TextBoxCh2MinM, My.Resources.Resources.MustBeNumeric);
                    return;
                }
            }

            ClearError(TextBoxCh2MinM);
        }

        public void TextBoxCh1MaxRall_Validating(object sender, CancelEventArgs e)
        {
            var source = (TextBox)sender;
            if (!string.IsNullOrEmpty(source.Text))
            {
                if (!decimal.TryParse(source.Text, out decimal output1))
                {
                    SetError(source, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                // Valid numeric input triggers a recalculation. Empty input clears the error
                // without recalculating.
                ButtonCalculate_Click(sender, e);
            }

            ClearError(source);
        }

        public void TextBoxHART_Validating(object sender, CancelEventArgs e)
        {
            int value = 0;

            if (!int.TryParse(TextBoxHART.Text, out value))
            {
                SetError(TextBoxHART, My.Resources.Resources.MustBeNumeric);
                return;
            }

            // Accepts whole numbers from 0 to 63 inclusive.
            if (!(value >= 0 & value <= 63))
            {
                SetError(TextBoxHART, My.Resources.Resources.InvalidValue);
                return;
            }

            ClearError(TextBoxHART);
        }

        public void TextBoxChangePassword2_Validating(object sender, CancelEventArgs e)
        {
            // The comparison is exact and case-sensitive. Two empty fields count as a match.
            if (TextBoxChangePassword2.Text != TextBoxChangePasswor1.Text)
            {
                SetError(TextBoxChangePassword2, My.Resources.Resources.InvalidValue);
                return;
            }

            ClearError(TextBoxChangePassword2);
        }
    }
}
