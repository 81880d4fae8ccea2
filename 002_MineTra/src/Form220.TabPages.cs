using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
namespace MineTra;

public partial class Form220 : FormTransmitter
{
    
    public void CheckSensorBreak_CheckedChanged(object sender, EventArgs e)
    {
        // Switchover needs both sensor break and short circuit monitoring. Clearing either one
        // also unticks and locks switchover. Ticking one only re-enables switchover when the other
        // is already ticked.
        var bChecked = CheckSensorBreak.Checked;

        if (!bChecked)
        {
            CheckBoxSwitchover.Checked = false;
            CheckBoxSwitchover.Enabled = false;
        }
        else if (CheckSensorShortCircuit.Checked)
        {
            CheckBoxSwitchover.Enabled = true;
        }

        RadioSensorBreakDown.Enabled = bChecked;
        RadioSensorBreakUp.Enabled = bChecked;
        RadioSensorBreakOther.Enabled = bChecked;

        // The mA value is only editable when the "Other" output option is chosen. The fixed down
        // and up options need no value.
        TextSensorBreakOutput.Enabled = bChecked && RadioSensorBreakOther.Checked;
        LabelSensorBreakmA.Enabled = bChecked && RadioSensorBreakOther.Checked;

        if (!bChecked)
        {
            // A disabled box would otherwise keep its error mark, leaving a stale error on a field
            // the user can no longer change.
            ClearError(TextSensorBreakOutput);
        }
    }

    public void CheckSensorShortCircuit_CheckedChanged(object sender, EventArgs e)
    {
        // Mirror of CheckSensorBreak_CheckedChanged: switchover stays available only while both
        // break and short circuit are ticked.
        var bChecked = CheckSensorShortCircuit.Checked;

        if (!bChecked)
        {
            CheckBoxSwitchover.Checked = false;
            CheckBoxSwitchover.Enabled = false;
        }
        else if (CheckSensorBreak.Checked)
        {
            CheckBoxSwitchover.Enabled = true;
        }

        RadioSensorShortCircuitDown.Enabled = bChecked;
        RadioSensorShortCircuitUp.Enabled = bChecked;
        RadioSensorShortCircuitOther.Enabled = bChecked;

        TextSensorShortCircuitOutput.Enabled = bChecked && RadioSensorShortCircuitOther.Checked;
        LabelSensorShortCircuitmA.Enabled = bChecked && RadioSensorShortCircuitOther.Checked;

        if (!bChecked)
        {
            ClearError(TextSensorShortCircuitOutput);
        }
    }

    public void CheckSensorLowIsolation_CheckedChanged(object sender, EventArgs e)
    {
        // Low-isolation monitoring also owns the isolation limit field, so the limit is enabled
        // and cleared together with the output choices.
        var bChecked = CheckSensorLowIsolation.Checked;

        LabelLimitIsolation.Enabled = bChecked;
        TextLimitIsolation.Enabled = bChecked;
        LabelLimitIsolationUnit.Enabled = bChecked;

        RadioSensorLowIsolationDown.Enabled = bChecked;
        RadioSensorLowIsolationUp.Enabled = bChecked;
        RadioSensorLowIsolationOther.Enabled = bChecked;

        TextSensorLowIsolationOutput.Enabled = bChecked && RadioSensorLowIsolationOther.Checked;
        LabelSensorLowIsolationmA.Enabled = bChecked && RadioSensorLowIsolationOther.Checked;

        if (!bChecked)
        {
            ClearError(TextLimitIsolation);
            ClearError(TextSensorLowIsolationOutput);
        }
    }

    public void CheckSensorDrift_CheckedChanged(object sender, EventArgs e)
    {
        var bChecked = CheckSensorDrift.Checked;

        LabelTemperatureDifference.Enabled = bChecked;
        TextSensorDrift.Enabled = bChecked;
        LabelDriftUnit.Enabled = bChecked;

        RadioSensorDriftDown.Enabled = bChecked;
        RadioSensorDriftUp.Enabled = bChecked;
        TextSensorDriftOutput.Enabled = bChecked && RadioSensorDriftOther.Checked;
        LabelSensorDriftmA.Enabled = bChecked && RadioSensorDriftOther.Checked;

        // With SIL on, the "Other" output value is not offered for drift, whatever the drift check
        // box says.
        if (CheckBoxSILOn.Checked)
        {
            RadioSensorDriftOther.Enabled = false;
        }
        else
        {
            RadioSensorDriftOther.Enabled = bChecked;
        }

        if (bChecked)
        {
            // Turning drift monitoring on forces error indication on. Turning it off leaves the
            // indication settings as they were.
            RadioIndicateError.Checked = true;
            CheckBoxIndicateError.Checked = true;
        }
        else
        {
            ClearError(TextSensorDrift);
            ClearError(TextSensorDriftOutput);
        }
    }

    public void RadioSensorBreakOther_CheckedChanged(object sender,
                                                     EventArgs e)
    {
        // Only the "Other" choice uses a custom mA output value. Switching to another choice
        // disables the field and drops any pending error on it.
        var bChecked = RadioSensorBreakOther.Checked;

        TextSensorBreakOutput.Enabled = bChecked;
        LabelSensorBreakmA.Enabled = bChecked;

        if (!bChecked)
        {
            ClearError(TextSensorBreakOutput);
        }
    }


    public void RadioSensorShortCircuitOther_CheckedChanged(object sender,
                                                            EventArgs e)
    {
        var bChecked = RadioSensorShortCircuitOther.Checked;

        TextSensorShortCircuitOutput.Enabled = bChecked;
        LabelSensorShortCircuitmA.Enabled = bChecked;

        if (!bChecked)
        {
            ClearError(TextSensorShortCircuitOutput);
        }
    }


    public void RadioSensorLowIsolationOther_CheckedChanged(object sender,
                                                            EventArgs e)
    {
        var bChecked = RadioSensorLowIsolationOther.Checked;

        TextSensorLowIsolationOutput.Enabled = bChecked;
        LabelSensorLowIsolationmA.Enabled = bChecked;

        if (!bChecked)
        {
            ClearError(TextSensorLowIsolationOutput);
        }
    }


    public void RadioSensorDriftOther_CheckedChanged(object sender,
                                                     EventArgs e)
    {
        var bChecked = RadioSensorDriftOther.Checked;

        TextSensorDriftOutput.Enabled = bChecked;
        LabelSensorDriftmA.Enabled = bChecked;

        if (!bChecked)
        {
            ClearError(TextSensorDriftOutput);
        }
    }


    public void RadioSwitchover_CheckedChanged(object sender, EventArgs e)
    {
        _ = RadioSwitchover.Checked;
    }

    public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
    {
        // Operator precedence makes this (Ctrl+V) or (Shift+Insert), the two paste shortcuts. The
        // non-short-circuit & and | still evaluate every operand, so the clipboard is only read
        // when one of them matches.
        if ((e.KeyCode == Keys.V & e.Control |
             e.KeyCode == Keys.Insert & e.Shift) &&
            Clipboard.ContainsText())
        {
            var szStr = Clipboard.GetText();
            {
                // The whole paste is refused if any single character falls outside 32..127.
                // Control characters such as tabs and line breaks count as outside, so a
                // multi-line clipboard is never pasted.
                var withBlock = szStr.Length;
                for (int i = 0, loopTo = withBlock - 1;
                     i <= loopTo;
                     i++)
                {
                    var c = szStr[i];
                    if (Strings.AscW(c) < 32 | Strings.AscW(c) > 127)
                    {
                        // SuppressKeyPress also marks the key as handled, so the paste never
                        // reaches the text box.
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
        }
    }


    public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only characters above 127 are blocked while typing. Control keys below 32, such as
        // Backspace, still get through, so editing keeps working.
        if (Strings.AscW(e.KeyChar) > 127)
            e.Handled = true;
    }


    public void TextPassword_KeyDown(object sender, KeyEventArgs e)
    {
        // Same paste filter as TextDevInfo_KeyDown. Ctrl+V or Shift+Insert is dropped whenever the
        // clipboard text holds any character outside 32..127.
        if ((e.KeyCode == Keys.V & e.Control |
             e.KeyCode == Keys.Insert & e.Shift) &&
            Clipboard.ContainsText())
        {
            var szStr = Clipboard.GetText();
            {
                var withBlock = szStr.Length;
                for (int i = 0, loopTo = withBlock - 1;
                     i <= loopTo;
                     i++)
                {
                    var c = szStr[i];
                    if (Strings.AscW(c) < 32 | Strings.AscW(c) > 127)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
        }
    }


    public void TextPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same rule as TextDevInfo_KeyPress: characters above 127 are swallowed and control keys
        // pass.
        if (Strings.AscW(e.KeyChar) > 127)
            e.Handled = true;
    }

    protected override void UpdateTemperatureValues()
    {
        // Stored values are kept in kelvin and converted to the unit chosen in the settings only
        // for display, with at most two decimals. For example, 273.15 K becomes "0" when the
        // chosen unit is °C.
        var currentTemperatureUnit = new TemperatureUnit(global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

        // Range, unit, error-correction and drift fields are only rewritten for temperature input.
        // Other inputs keep the text set in UpdateFunctionTab.
        if (inputQuantity == InputType.Temperature)
        {
            TextLowerValue.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            TextUpperValue.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            LabelRangeLowerUnit.Text = currentTemperatureUnit.ToString();
            LabelRangeUpperUnit.Text = currentTemperatureUnit.ToString();
            LabelRangeLowerUnit2.Text = currentTemperatureUnit.ToString();
            LabelRangeUpperUnit2.Text = currentTemperatureUnit.ToString();
            ValueLabelRangeLimits.DisplayUnit = currentTemperatureUnit;
            LabelDriftUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel1MaxReferenceUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel1MaxMeasuredUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel1MinReferenceUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel1MinMeasuredUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2MaxReferenceUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2MaxMeasuredUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2MinReferenceUnit.Text = currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2MinMeasuredUnit.Text = currentTemperatureUnit.ToString();
            // Error-correction limits are tolerances, hence the "± " prefix on their unit labels.
            LabelErrorCorrectionChannel1LowerUnit.Text = "± " + currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel1UpperUnit.Text = "± " + currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2LowerUnit.Text = "± " + currentTemperatureUnit.ToString();
            LabelErrorCorrectionChannel2UpperUnit.Text = "± " + currentTemperatureUnit.ToString();
            // An empty KShow string means no reference or measured value, and the box is left
            // blank. A non-empty one is parsed as kelvin with decimal.Parse, which uses the
            // current culture and throws on text it cannot read.
            if (string.IsNullOrEmpty(Ch1MaxRKShow))
            {
                TextBoxCh1MaxR.Text = "";
            }
            else
            {
                TextBoxCh1MaxR.Text = new AbsoluteTemperature(decimal.Parse(Ch1MaxRKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch1MaxMKShow))
            {
                TextBoxCh1MaxM.Text = "";
            }
            else
            {
                TextBoxCh1MaxM.Text = new AbsoluteTemperature(decimal.Parse(Ch1MaxMKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch1MinRKShow))
            {
                TextBoxCh1MinR.Text = "";
            }
            else
            {
                TextBoxCh1MinR.Text = new AbsoluteTemperature(decimal.Parse(Ch1MinRKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch1MinMKShow))
            {
                TextBoxCh1MinM.Text = "";
            }
            else
            {
                TextBoxCh1MinM.Text = new AbsoluteTemperature(decimal.Parse(Ch1MinMKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch2MaxRKShow))
            {
                TextBoxCh2MaxR.Text = "";
            }
            else
            {
                TextBoxCh2MaxR.Text = new AbsoluteTemperature(decimal.Parse(Ch2MaxRKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch2MaxMKShow))
            {
                TextBoxCh2MaxM.Text = "";
            }
            else
            {
                TextBoxCh2MaxM.Text = new AbsoluteTemperature(decimal.Parse(Ch2MaxMKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch2MinRKShow))
            {
                TextBoxCh2MinR.Text = "";
            }
            else
            {
                TextBoxCh2MinR.Text = new AbsoluteTemperature(decimal.Parse(Ch2MinRKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            if (string.IsNullOrEmpty(Ch2MinMKShow))
            {
                TextBoxCh2MinM.Text = "";
            }
            else
            {
                TextBoxCh2MinM.Text = new AbsoluteTemperature(decimal.Parse(Ch2MinMKShow), TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            // Error-correction offsets and drift are temperature differences, so they go through
            // DifferenceTemperature rather than AbsoluteTemperature.
            TextBoxSensorErrorLower.Text = new DifferenceTemperature((double)ErrorCorrectionCh1Lower,
                                                          TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            TextBoxSensorErrorUpper.Text = new DifferenceTemperature((double)ErrorCorrectionCh1Upper,
                                                          TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);

            TextBoxSensorErrorLower2.Text = new DifferenceTemperature((double)ErrorCorrectionCh2Lower,
                                                           TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            TextBoxSensorErrorUpper2.Text = new DifferenceTemperature((double)ErrorCorrectionCh2Upper,
                                                           TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);

            // With inverted output, the lower range value sits at the maximum output and the upper
            // one at the minimum.
            if (CheckInvertOutput.Checked)
            {
                LabelOutputMaxValue.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
                LabelOutputMinValue.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }
            else
            {
                LabelOutputMinValue.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
                LabelOutputMaxValue.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
            }

            TextSensorDrift.Text = new DifferenceTemperature((double)sensorDrift, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
        }

        // The fixed CJC temperature is refreshed for every input type, not just temperature.
        TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", currentTemperatureUnit);
        LabelFixedUnit.Text = currentTemperatureUnit.ToString();

    }

    private void UpdateAllTabPages()
    {
        // Re-entrancy guard. Control events raised while the tabs are refreshed can call back into
        // this method.
        if (UpdateAllTabPages_isUpdating)
        {
            return;
        }

        UpdateAllTabPages_isUpdating = true;
        UpdateSensorTab();
        UpdateFunctionTab();
        UpdateErrorMonitoringTab();
        UpdateDeviceInformationTab();

        // Validation runs only after all four tabs are refreshed, so it checks the final values
        // rather than a half-updated form.
        ValidateChildren();

        UpdateAllTabPages_isUpdating = false;
    }

    private void UpdateSensorTab()
    {
        // Re-entrancy guard. Changing combo items and selections below raises events that can lead
        // back here.
        if (UpdateSensorTab_isUpdating)
        {
            return;
        }

        UpdateSensorTab_isUpdating = true;

        var sensor1Enabled = false;
        var sensor2Enabled = false;
        // A missing sensor shows the "None" resource text, and its channel and error-correction
        // groups are disabled.
        if (Sensor1 == null)
        {
            LabelSensor1.Text = global::MineTra.My.Resources.Resources.None;
            sensor1Enabled = false;
            GroupBoxChannel1.Enabled = false;
            GroupBoxErrorCorrection1.Enabled = false;
        }
        else
        {
            LabelSensor1.Text = Sensor1.Name;
            sensor1Enabled = true;
            GroupBoxChannel1.Enabled = true;
            GroupBoxErrorCorrection1.Enabled = true;
        }
        if (Sensor2 == null)
        {
            LabelSensor2.Text = global::MineTra.My.Resources.Resources.None;
            sensor2Enabled = false;
            GroupBoxChannel2.Enabled = false;
            GroupBoxErrorCorrection2.Enabled = false;
        }
        else
        {
            LabelSensor2.Text = Sensor2.Name;
            sensor2Enabled = true;
            GroupBoxChannel2.Enabled = true;
            GroupBoxErrorCorrection2.Enabled = true;
        }

        ButtonDetails1.Visible = Sensor1 is CustomSensor;
        ButtonDetails2.Visible = Sensor2 is CustomSensor;

        // Custom sensors and other-standard sensors are shown, but their channel settings and
        // error correction are never editable. These checks override the enabling done above.
        if (Sensor1 is CustomSensor)
        {
            sensor1Enabled = false;
            GroupBoxChannel1.Enabled = false;
            GroupBoxErrorCorrection1.Enabled = false;
        }
        if (Sensor2 is CustomSensor)
        {
            sensor2Enabled = false;
            GroupBoxChannel2.Enabled = false;
            GroupBoxErrorCorrection2.Enabled = false;
        }
        if (Sensor1 is OtherStandard)
        {
            sensor1Enabled = false;
            GroupBoxChannel1.Enabled = false;
            GroupBoxErrorCorrection1.Enabled = false;
        }
        if (Sensor2 is OtherStandard)
        {
            sensor2Enabled = false;
            GroupBoxChannel2.Enabled = false;
            GroupBoxErrorCorrection2.Enabled = false;
        }
        // The shared groups stay enabled as long as at least one channel is still editable.
        if (!sensor1Enabled && !sensor2Enabled)
        {
            GroupBox14.Enabled = false;
            GroupBoxErrorCorrection.Enabled = false;
        }
        else
        {
            GroupBox14.Enabled = true;
            GroupBoxErrorCorrection.Enabled = true;
        }

        // The CJC group is only shown when at least one channel has a thermocouple. It is enabled
        // only when some thermocouple is not type B.
        if (!IsSensorTC(1) && !IsSensorTC(2))
        {
            GroupCJC.Visible = false;
        }
        else
        {
            var tcSensor1IsTypeB = Sensor1 is ThermocoupleStandard && ((ThermocoupleStandard)Sensor1).TCType == 'B';
            var tcSensor2IsTypeB = Sensor2 is ThermocoupleStandard && ((ThermocoupleStandard)Sensor2).TCType == 'B';
            GroupCJC.Visible = true;
            GroupCJC.Enabled = Convert.ToBoolean(IsSensorTC(1) && !tcSensor1IsTypeB ||
                                 IsSensorTC(2) && !tcSensor2IsTypeB);
            // External CJC is offered only when one channel has a thermocouple and the other a
            // resistance sensor, which then serves as the reference.
            if (IsSensorTC(1) && IsSensorResistance(2))
            {
                RadioExternal.Text = "External sensor on Channel 2";
                RadioExternal.Enabled = true;
            }
            else if (IsSensorTC(2) && IsSensorResistance(1))
            {
                RadioExternal.Text = "External sensor on Channel 1";
                RadioExternal.Enabled = true;
            }
            else
            {
                RadioExternal.Text = "External sensor";
                RadioExternal.Enabled = false;
                // A disabled radio button must not stay selected, so the choice falls back to
                // internal CJC.
                if (RadioExternal.Checked)
                {
                    RadioInternal.Checked = true;
                }
            }
        }

        if (IsSensorResistance(1))
        {
            ComboConnection1.BeginUpdate();
            // The selection is read before Items.Clear, because Clear resets it to -1. With no
            // previous selection, index 1 (three-wire) is the default.
            var connection = ComboConnection1.SelectedIndex;
            if (connection == -1)
            {
                connection = 1;
            }
            ComboConnection1.Items.Clear();
            ComboConnection1.Items.Add(global::MineTra.My.Resources.Resources.TwoWire);
            ComboConnection1.Items.Add(global::MineTra.My.Resources.Resources.ThreeWire);
            // Four-wire is always offered on R520 and TT 51 R. Other transmitters offer it only
            // when channel 2 has no sensor.
            if (Module1.transmitterName == "R520" || Module1.transmitterName == "TT 51 R")
            {
                ComboConnection1.Items.Add(global::MineTra.My.Resources.Resources.FourWire);
            }
            if (Module1.transmitterName != "R520" && Module1.transmitterName != "TT 51 R")
            {
                if (Sensor2 == null)
                {
                    ComboConnection1.Items.Add(global::MineTra.My.Resources.Resources.FourWire);
                }
                else if (connection == 2)
                {
                    connection = 1;
                }
            }
            ComboConnection1.SelectedIndex = connection;
            ComboConnection1.Visible = true;

            ComboConnection1.EndUpdate();
            // Potentiometer and voltage inputs take the resistance path but have no wire
            // connection choice, so the combo is hidden after it is filled.
            if (Sensor1.Number == SensorNumber220.SENSOR_POT_NO)
            {
                ComboConnection1.Visible = false;
            }
            if (Sensor1.Number == SensorNumber220.SENSOR_VOLT_NO)
            {
                ComboConnection1.Visible = false;
            }
            if (Sensor1.Number == SensorNumber220.SENSOR_VOLT_HI_NO)
            {
                ComboConnection1.Visible = false;
            }
            // Lead resistance is only entered for two-wire (index 0). Three-wire and four-wire
            // need no value.
            TextWireResistance1.Visible = ComboConnection1.SelectedIndex == 0;
            TextWireResistance1.Enabled = ComboConnection1.SelectedIndex == 0;
            LabelOhm1.Visible = ComboConnection1.SelectedIndex == 0;
        }
        else
        {
            ComboConnection1.Visible = false;
            TextWireResistance1.Visible = false;
            TextWireResistance1.Enabled = false;
            LabelOhm1.Visible = false;
        }

        if (IsSensorResistance(2))
        {
            ComboConnection2.BeginUpdate();
            // Same rules as channel 1, with the roles of the two sensors swapped. Four-wire is
            // only offered here when channel 1 is empty, except on R520 and TT 51 R.
            var connection = ComboConnection2.SelectedIndex;
            if (connection == -1)
            {
                connection = 1;
            }

            ComboConnection2.Items.Clear();
            ComboConnection2.Items.Add(global::MineTra.My.Resources.Resources.TwoWire);
            ComboConnection2.Items.Add(global::MineTra.My.Resources.Resources.ThreeWire);
            if (Module1.transmitterName == "R520" || Module1.transmitterName == "TT 51 R")
            {
                ComboConnection2.Items.Add(global::MineTra.My.Resources.Resources.FourWire);
            }
            if (Module1.transmitterName != "R520" && Module1.transmitterName != "TT 51 R")
            {
                if (Sensor1 == null)
                {
                    ComboConnection2.Items.Add(global::MineTra.My.Resources.Resources.FourWire);
                }
                else if (connection == 2)
                {
                    connection = 1;
                }
            }
            ComboConnection2.SelectedIndex = connection;
            ComboConnection2.Visible = true;

            ComboConnection2.EndUpdate();
            if (Sensor2.Number == SensorNumber220.SENSOR_POT_NO)
            {
                ComboConnection2.Visible = false;
            }
            if (Sensor2.Number == SensorNumber220.SENSOR_VOLT_NO)
            {
                ComboConnection2.Visible = false;
            }
            if (Sensor2.Number == SensorNumber220.SENSOR_VOLT_HI_NO)
            {
                ComboConnection2.Visible = false;
            }
            TextWireResistance2.Visible = ComboConnection2.SelectedIndex == 0;
            TextWireResistance2.Enabled = ComboConnection2.SelectedIndex == 0;
            LabelOhm2.Visible = ComboConnection2.SelectedIndex == 0;
        }
        else
        {
            ComboConnection2.Visible = false;
            TextWireResistance2.Visible = false;
            TextWireResistance2.Enabled = false;
            LabelOhm2.Visible = false;
        }

        LabelConnection.Visible = Convert.ToBoolean(IsSensorResistance(1) || IsSensorResistance(2));
        // The shared label follows the displayed text, so it shows when either resistance channel
        // is set to two-wire.
        LabelWireResistance.Visible = (IsSensorResistance(1) && ComboConnection1.SelectedItem != null && ComboConnection1.SelectedItem.ToString() == global::MineTra.My.Resources.Resources.TwoWire) ||
                                       (IsSensorResistance(2) && ComboConnection2.SelectedItem != null && ComboConnection2.SelectedItem.ToString() == global::MineTra.My.Resources.Resources.TwoWire);
        // Forces the connection chart to redraw for the new connection choices.
        GroupConnectionChart.Invalidate();
        UpdateSensorTab_isUpdating = false;
    }

    private void UpdateFunctionTab()
    {
        if (UpdateFunctionTab_isUpdating)
        {
            return;
        }

        // Combined output functions are only offered when both sensors measure the same input type
        // in the same limit unit.
        var input1Input2Same = false;
        if (NoOfSensors == 2)
        {
            if (Sensor1.Input != Sensor2.Input)
            {
                input1Input2Same = false;
            }
            else if (Sensor1.MaxLimit.Unit.ToString() != Sensor2.MinLimit.Unit.ToString())
            {
                input1Input2Same = false;
            }
            else
            {
                input1Input2Same = true;
            }
        }

        UpdateFunctionTab_isUpdating = true;
        // The old index is kept because the item list is rebuilt below.
        var iIndex = ComboOutputFunction.SelectedIndex;
        ComboOutputFunction.BeginUpdate();

        if (NoOfSensors == 2)
        {
            // With external CJC, one sensor is the cold-junction reference, so only the
            // thermocouple channel can drive the output.
            if (!IsExternalCJC)
            {
                if (!input1Input2Same)
                {
                    // Only the two single-channel functions are offered here. An old index above 1
                    // would point past the list, so it is reset to channel 1.
                    ComboOutputFunction.Items.Clear();
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel1);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel2);
                    if (iIndex > 1)
                    {
                        ComboOutputFunction.SelectedIndex = 0;
                    }

                    // The combo indices must match the item order added just above. Reordering the
                    // items means updating both switches.
                    switch (outputFunction)
                    {
                        case Transmitter220.OutputFunctionType.Channel1:
                            {
                                ComboOutputFunction.SelectedIndex = 0;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Channel2:
                            {
                                ComboOutputFunction.SelectedIndex = 1;
                                break;
                            }
                    }
                }
                else
                {
                    ComboOutputFunction.Items.Clear();
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel1);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel2);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Ch1MinusCh2);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Ch2MinusCh1);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Minimum);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Maximum);
                    ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Average);

                    switch (outputFunction)
                    {
                        case Transmitter220.OutputFunctionType.Channel1:
                            {
                                ComboOutputFunction.SelectedIndex = 0;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Channel2:
                            {
                                ComboOutputFunction.SelectedIndex = 1;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Channel1MinusChannel2:
                            {
                                ComboOutputFunction.SelectedIndex = 2;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Channel2MinusChannel1:
                            {
                                ComboOutputFunction.SelectedIndex = 3;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Minimum:
                            {
                                ComboOutputFunction.SelectedIndex = 4;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Maximum:
                            {
                                ComboOutputFunction.SelectedIndex = 5;
                                break;
                            }

                        case Transmitter220.OutputFunctionType.Average:
                            {
                                ComboOutputFunction.SelectedIndex = 6;
                                break;
                            }
                    }
                }
            }
            else if (IsSensorTC(1))
            {
                ComboOutputFunction.Items.Clear();
                ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel1);
                ComboOutputFunction.SelectedIndex = 0;
                outputFunction = Transmitter220.OutputFunctionType.Channel1;
            }
            else
            {
                ComboOutputFunction.Items.Clear();
                ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel2);
                ComboOutputFunction.SelectedIndex = 0;
                outputFunction = Transmitter220.OutputFunctionType.Channel2;
            }
        }
        else if (Sensor1 != null)
        {
            ComboOutputFunction.Items.Clear();
            ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel1);
            ComboOutputFunction.SelectedIndex = 0;
            outputFunction = Transmitter220.OutputFunctionType.Channel1;
        }
        else if (Sensor2 != null)
        {
            ComboOutputFunction.Items.Clear();
            ComboOutputFunction.Items.Add(global::MineTra.My.Resources.Resources.Channel2);
            ComboOutputFunction.SelectedIndex = 0;
            outputFunction = Transmitter220.OutputFunctionType.Channel2;
        }
        else
        {
            ComboOutputFunction.Items.Clear();
        }

        ComboOutputFunction.EndUpdate();

        PhysicalQuantity newRangeMinLimit = null;
        PhysicalQuantity newRangeMaxLimit = null;
        PhysicalQuantity newRangeMinValue = null;

        var measureRangeValid = true;

        // Selection is matched by resource text, not by index, so the comparison must use the same
        // resource strings that filled the list.
        if ((string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Channel1)
        {
            newRangeMinLimit = Sensor1.MinLimit;
            newRangeMaxLimit = Sensor1.MaxLimit;
            newRangeMinValue = Transmitter220.MinRange(Sensor1);
            inputQuantity = Sensor1.Input;
        }
        else if ((string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Channel2)
        {
            newRangeMinLimit = Sensor2.MinLimit;
            newRangeMaxLimit = Sensor2.MaxLimit;
            newRangeMinValue = Transmitter220.MinRange(Sensor2);
            inputQuantity = Sensor2.Input;
        }
        else if ((string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Ch1MinusCh2 || (string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Ch2MinusCh1 || (string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Minimum || (string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Maximum || (string)ComboOutputFunction.SelectedItem == global::MineTra.My.Resources.Resources.Average)
        {
            // X Ch 1 - Ch 2 oder X Ch 2 - Ch 1; X minimum; X maximum; X average
            if (Sensor1.Input == InputType.Temperature & Sensor2.Input == InputType.Temperature || Sensor1.Input == InputType.Other & Sensor2.Input == InputType.Other ||
                Sensor1 is CustomSensor && Sensor2 is CustomSensor && ((CustomSensor)Sensor1).MeasurementUnit == ((CustomSensor)Sensor2).MeasurementUnit)
            {
                inputQuantity = Sensor1.Input;
                // The allowed range is the overlap of both sensors: the larger minimum, the
                // smaller maximum and the larger minimum span. For example, limits -200..850 and
                // -50..500 give -50..500.
                if (Sensor1.MinLimit < Sensor2.MinLimit)
                {
                    newRangeMinLimit = Sensor2.MinLimit;
                }
                else
                {
                    newRangeMinLimit = Sensor1.MinLimit;
                }
                if (Sensor1.MaxLimit < Sensor2.MaxLimit)
                {
                    newRangeMaxLimit = Sensor1.MaxLimit;
                }
                else
                {
                    newRangeMaxLimit = Sensor2.MaxLimit;
                }
                if (Transmitter220.MinRange(Sensor1) < Transmitter220.MinRange(Sensor2))
                {
                    newRangeMinValue = Transmitter220.MinRange(Sensor2);
                }
                else
                {
                    newRangeMinValue = Transmitter220.MinRange(Sensor1);
                }
            }
            else
            {
                measureRangeValid = false;
                UpdateFunctionTab();
            }
        }

        // A valid range refreshes the limits display. Temperatures are reformatted in the display
        // unit, and other inputs show the raw values with the sensor unit.
        if (measureRangeValid)
        {
            ValueLabelRangeLimits.PhysicalQuantities = new PhysicalQuantity[] { newRangeMinLimit, newRangeMaxLimit, newRangeMinValue };

            if (inputQuantity == InputType.Temperature)
            {
                UpdateTemperatureValues();
            }
            else
            {
                ValueLabelRangeLimits.DisplayUnit = null;
                TextLowerValue.Text = rangeLower.ToString();
                TextUpperValue.Text = rangeUpper.ToString();
                LabelRangeLowerUnit.Text = newRangeMinLimit?.Unit.ToString();
                LabelRangeUpperUnit.Text = newRangeMaxLimit?.Unit.ToString();
                LabelRangeLowerUnit2.Text = newRangeMinLimit?.Unit.ToString();
                LabelRangeUpperUnit2.Text = newRangeMaxLimit?.Unit.ToString();
            }
            GroupMeasureRange.Enabled = true;
            ValueLabelRangeLimits.Visible = true;
        }
        else
        {
            // Without a comparable range, the input is treated as "Other" and every range field is
            // blanked and disabled.
            inputQuantity = InputType.Other;
            ValueLabelRangeLimits.PhysicalQuantities = null;
            TextLowerValue.Text = "";
            TextUpperValue.Text = "";
            LabelRangeLowerUnit.Text = "";
            LabelRangeUpperUnit.Text = "";
            LabelRangeLowerUnit2.Text = "";
            LabelRangeUpperUnit2.Text = "";
            ValueLabelRangeLimits.DisplayUnit = null;
            ValueLabelRangeLimits.Visible = false;
            GroupMeasureRange.Enabled = false;
        }


        if (!(Sensor1 is CustomSensor) & Sensor1 is not null)
        {
            TextLowerValue.Enabled = true;
            TextUpperValue.Enabled = true;
        }

        if (!(Sensor2 is CustomSensor) & Sensor2 is not null)
        {
            TextLowerValue.Enabled = true;
            TextUpperValue.Enabled = true;
        }

        if (ComboOutputFunction.SelectedIndex == 0)
        {
            if (!(Sensor1 is CustomSensor) & Sensor1 is not null)
            {
                TextLowerValue.Enabled = true;
                TextUpperValue.Enabled = true;
            }
        }
        else if (ComboOutputFunction.SelectedIndex == 1)
        {
            if (!(Sensor2 is CustomSensor) & Sensor2 is not null)
            {
                TextLowerValue.Enabled = true;
                TextUpperValue.Enabled = true;
            }
        }

        UpdateFunctionTab_isUpdating = false;
    }
}
