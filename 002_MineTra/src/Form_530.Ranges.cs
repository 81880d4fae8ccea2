/*
 * Shows and checks the measuring range, the error-correction points, the ambient temperatures and
 * a fixed temperature on the transmitter form, and filters characters typed or pasted into some
 * text boxes. UpdateTemperatureValues fills the boxes and unit labels from the form's fields. When
 * the Temperature flag is set, it shows kelvin values in the unit saved in the application
 * settings; otherwise it shows plain numbers, with the unit chosen by the sensor type and the
 * linearize and engineering check boxes. The Validating handlers parse a box, check it against the
 * sensor limits and the minimum span, and report through SetError and ClearError. The Leave
 * handlers round the value, store it in rangeUpper, rangeLower or fixedTemperature, and rewrite
 * the box in a normalised form. A range validation that passes ends by refreshing the error-limit
 * label through UpdateErrorLimitLabel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_530 : FormTransmitter
    {
        /// <summary>
        /// Renders every range, reference, measured, ambient and limit field into its control. In
        /// temperature mode the stored values are kelvin and are formatted in the user's unit: the
        /// range with "0.#", the reference and measured points with "0.##", and the ambient values
        /// with "0." (whole degrees). The last step always refreshes the error-limit label, after
        /// any change this method makes to Temperature.
        /// </summary>
        protected override void UpdateTemperatureValues()
        {
            if (Temperature)
            {
                // The unit is rebuilt from settings on each call, so a unit change takes effect
                // the next time this runs.
                TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                TextBoxLowerRange.Text = new AbsoluteTemperature(this.rangeLower, TemperatureUnit.K).ToString("0.#", CurrentUnit);
                TextBoxRangeUpper.Text = new AbsoluteTemperature(this.rangeUpper, TemperatureUnit.K).ToString("0.#", CurrentUnit);
                TextBoxReferenceHigh.Text = new AbsoluteTemperature(this.errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", CurrentUnit);
                TextBoxReferenceLow.Text = new AbsoluteTemperature(this.errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", CurrentUnit);
                TextBoxMeasuredHigh.Text = new AbsoluteTemperature(this.errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", CurrentUnit);
                TextBoxMeasuredLow.Text = new AbsoluteTemperature(this.errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", CurrentUnit);
                // If one ambient conversion throws, the boxes after it keep their old text, but
                // the catch lets the unit labels below still update.
                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
                LabelRangeLowerUnit.Text = CurrentUnit.ToString();
                LabelRangeUpperUnit.Text = CurrentUnit.ToString();
                LabelErrorLowerUnit.Text = CurrentUnit.ToString();
                LabelErrorUpperUnit.Text = CurrentUnit.ToString();
                labelLogTemperature.Text = CurrentUnit.ToString();
                labelPlintTempUnit.Text = CurrentUnit.ToString();
                labelUnitMaxAmbient.Text = CurrentUnit.ToString();
                labelUnitMinAmbient.Text = CurrentUnit.ToString();
                labelUnitCurrent.Text = CurrentUnit.ToString();

                LabelErrorCorrectionLowerReferenceUnit.Text = CurrentUnit.ToString();
                LabelErrorCorrectionUpperReferenceUnit.Text = CurrentUnit.ToString();

                // MinSpann is a temperature difference, so building it in Celsius gives the same
                // magnitude in kelvin: a span of 10 is 10 °C and 10 K.
                DifferenceTemperature min = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
                AbsoluteTemperature max = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature min2 = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
                // The current unit is passed as the format provider for the temperature arguments,
                // and the resource strings supply the surrounding text.
                LabelSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.UpperSensorMaxValue, max);
                LabeLowerSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.LowerSensorLimits, min2, min);
                TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", CurrentUnit);
                LabelFixedUnit.Text = CurrentUnit.ToString();
            }
            else
            { 
                // Non-temperature mode: range values are shown as raw decimals in the sensor's own
                // unit, with no unit conversion.
                TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                TextBoxLowerRange.Text = Convert.ToString(rangeLower);
                TextBoxRangeUpper.Text = Convert.ToString(rangeUpper);
                // The measured boxes are first filled with the device's error-correction values,
                // rounded to 3 places, so that their text can be captured into the
                // DeviceErrorCorrection strings.
                TextBoxMeasuredLow.Text = Convert.ToString(decimal.Round(errorCorrectionLower, 3));
                TextBoxMeasuredHigh.Text = Convert.ToString(decimal.Round(errorCorrectionUpper, 3));

                DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
                DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;

                // The same boxes are then overwritten with the measured values, so the device
                // values survive only in the two string fields.
                TextBoxMeasuredLow.Text = Convert.ToString(decimal.Round(measuredValueLower, 3));
                TextBoxMeasuredHigh.Text = Convert.ToString(decimal.Round(measuredValueUpper, 3));
                // In this mode the reference points simply mirror the range ends.
                TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                // Default unit: whatever UpDateUnit returns for the sensor type. It is replaced by
                // the table's unit for sensor types from 205 upward, or when both linearize and
                // engineering are checked.
                PhysicalQuantity MinValue = new PhysicalQuantity(0, UpDateUnit(SensorType));

                if (FormTransmitter.SensorType >= 205)
                {
                    MinValue = new PhysicalQuantity((decimal)FormTransmitter.MyCompleteTabel.UnitNumber, FormTransmitter.MyCompleteTabel.UnitName);
                }
                if (checkBoxLinearize.Checked == true)
                {
                    if (checkBoxEngineering.Checked == true)
                    {
                        MinValue = new PhysicalQuantity((decimal)FormTransmitter.MyCompleteTabel.UnitNumber, FormTransmitter.MyCompleteTabel.UnitName);
                        LabelRangeLowerUnit.Text = MinValue.Unit.ToString();
                        LabelRangeUpperUnit.Text = MinValue.Unit.ToString();
                        LabelErrorLowerUnit.Text = MinValue.Unit.ToString();
                        LabelErrorUpperUnit.Text = MinValue.Unit.ToString();
                        labelLogTemperature.Text = MinValue.Unit.ToString();
                        labelPlintTempUnit.Text = MinValue.Unit.ToString();
                        labelUnitMaxAmbient.Text = CurrentUnit.ToString();
                        labelUnitMinAmbient.Text = CurrentUnit.ToString();
                        labelUnitCurrent.Text = CurrentUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text = MinValue.Unit.ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = MinValue.Unit.ToString();
                        // If the combo's selection cannot be cast to Unit, the exception is
                        // swallowed and SelectedUnit keeps its default value.
                        Unit SelectedUnit = default(Unit);
                        try
                        {
                            SelectedUnit = (Unit)ComboOtherUnit.SelectedItem;
                        }
                        catch (Exception Ex)
                        {
                        }
                        // In engineering mode the limits come from FormTabel and are shown in the
                        // unit chosen in ComboOtherUnit; the null provider means default
                        // formatting.
                        PhysicalQuantity max = new PhysicalQuantity((decimal)FormTabel.MaxUpper, SelectedUnit);
                        PhysicalQuantity min1 = new PhysicalQuantity((decimal)FormTabel.MaxLower, SelectedUnit);
                        PhysicalQuantity mins = new PhysicalQuantity((decimal)FormTabel.MinSpann, SelectedUnit);
                        LabelSensorLimit.Text = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(null, My.Resources.Resources.LowerSensorLimits, min1, mins);
                    }
                    else
                    {
                        // Linearized without engineering units: the labels show the settings
                        // temperature unit, and the limits are built in Celsius from the stored
                        // values.
                        LabelRangeLowerUnit.Text = CurrentUnit.ToString();
                        LabelRangeUpperUnit.Text = CurrentUnit.ToString();
                        LabelErrorLowerUnit.Text = CurrentUnit.ToString();
                        LabelErrorUpperUnit.Text = CurrentUnit.ToString();
                        labelLogTemperature.Text = CurrentUnit.ToString();
                        labelPlintTempUnit.Text = CurrentUnit.ToString();
                        labelUnitMaxAmbient.Text = CurrentUnit.ToString();
                        labelUnitMinAmbient.Text = CurrentUnit.ToString();
                        labelUnitCurrent.Text = CurrentUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text = CurrentUnit.ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = CurrentUnit.ToString();
                        DifferenceTemperature min = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
                        AbsoluteTemperature max = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.C);
                        AbsoluteTemperature min1 = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.C);
                        LabelSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.LowerSensorLimits, min1, min);
                    }
                }
                else
                {
                    // Not linearized: the range and error labels take the unit of MinValue, but
                    // the ambient labels stay in the temperature unit because ambient values are
                    // always temperatures.
                    string unit = MinValue.Unit.ToString();
                    LabelRangeLowerUnit.Text = unit;
                    LabelRangeUpperUnit.Text = unit;
                    LabelErrorLowerUnit.Text = unit;
                    LabelErrorUpperUnit.Text = unit;
                    labelLogTemperature.Text = unit;
                    labelPlintTempUnit.Text = unit;
                    labelUnitMaxAmbient.Text = CurrentUnit.ToString();
                    labelUnitMinAmbient.Text = CurrentUnit.ToString();
                    labelUnitCurrent.Text = CurrentUnit.ToString();
                    LabelErrorCorrectionLowerReferenceUnit.Text = unit;
                    LabelErrorCorrectionUpperReferenceUnit.Text = unit;

                    // For these two sensor types the limits are reloaded from a freshly built
                    // Sensor, replacing rangeMaxUpper, rangeMinLower and MinSpann.
                    if (FormTransmitter.SensorType == 0x53 || FormTransmitter.SensorType == 0x4)
                    {
                        MineTra._330.Sensor MyNewSensor = new MineTra._330.Sensor();
                        MyNewSensor = new MineTra._330.Sensor((byte)SensorType, true);
                        // The Sensor limits are divided by 1000 before use; for example, a
                        // MaxUpper of 20000 becomes 20.
                        rangeMaxUpper = (decimal)MyNewSensor.MaxUpper/1000;
                        rangeMinLower = (decimal)MyNewSensor.MaxLower/1000;
                        MinSpann = (decimal) MyNewSensor.Spann/1000;
                        
                        // This can switch the form into temperature mode. Because
                        // UpdateErrorLimitLabel runs at the end of this method, the error label
                        // then takes its temperature branch.
                        this.Temperature = MyNewSensor.Temperature;
                        PhysicalQuantity max = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
                        PhysicalQuantity min1 = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
                        PhysicalQuantity mins = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));

                        LabelSensorLimit.Text = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(null, My.Resources.Resources.LowerSensorLimits, min1, mins);
                    }
                    else
                    {
                        // The remaining sensor types show their stored limits as absolute
                        // temperatures in the current unit.
                        AbsoluteTemperature min = new AbsoluteTemperature(MinSpann, CurrentUnit);
                        AbsoluteTemperature max = new AbsoluteTemperature(rangeMaxUpper, CurrentUnit);
                        AbsoluteTemperature min1 = new AbsoluteTemperature(rangeMinLower, CurrentUnit);
                        LabelSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.LowerSensorLimits, min1, min);
                    }
                }
                // The ambient readings are always temperatures, so they are converted from kelvin
                // even when the range is not.
                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", CurrentUnit);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
            }
            UpdateErrorLimitLabel();
        }

        /// <summary>
        /// Re-rendering all the values is how this form applies changed resources such as the
        /// display unit or the language.
        /// </summary>
        public override void ApplyDynamicResources()
        {
            UpdateTemperatureValues();
        }

        /// <summary>
        /// The largest error correction allowed is 10% of the configured span. In temperature mode
        /// it is also capped at 5 K; outside that mode there is no cap and it is shown in the
        /// sensor's unit.
        /// </summary>
        private void UpdateErrorLimitLabel()
        {
            if (Temperature)
            {
                TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                // Example: a range of 273.15 to 373.15 K gives a span of 100 K, so 10% is 10 K;
                // that is above 5 K, so the label shows 5 K in the user's unit.
                DifferenceTemperature maxDelta = new DifferenceTemperature(((double)(this.rangeUpper - this.rangeLower)) * 0.1, TemperatureUnit.K);
                DifferenceTemperature maxDelta2 = new DifferenceTemperature(5, TemperatureUnit.K);
                // The casts to PhysicalQuantity select its comparison operator, which decides
                // between the two differences.
                if ((PhysicalQuantity)maxDelta > (PhysicalQuantity)maxDelta2)
                {
                    maxDelta = maxDelta2;
                }
                LabelErrorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.MaxErrorCorrectionIs, maxDelta);
            }
            else
            {
                // Example: a range of 4 to 20 gives 1.6 in the unit from UpDateUnit. The double
                // multiply is converted back to decimal.
                PhysicalQuantity maxDelta2 = new PhysicalQuantity((decimal)(((double)(this.rangeUpper - this.rangeLower)) * 0.1), UpDateUnit(SensorType));
                LabelErrorLimit.Text = string.Format(null, My.Resources.Resources.MaxErrorCorrectionIs, maxDelta2);
            }
        }

        /// <summary>
        /// Checks the upper range box when focus leaves it. Errors are reported through SetError
        /// and the handler returns; e.Cancel is not set, so focus still moves on. The rules used
        /// depend on the mode: temperature, raw, linearized, or linearized with engineering units.
        /// </summary>
        public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
        {
            TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal newValue = default(decimal);
            // Temperature mode: the typed value is in the user's unit and is converted to kelvin
            // before it is compared with the kelvin limits.
            if (Temperature)
            {
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                decimal newKValue = new AbsoluteTemperature(newValue, CurrentUnit)[TemperatureUnit.K];
                newValue = decimal.Round(newKValue, 3);
                newValue = newKValue;
                // rangeUpper takes the new value before the limit and span checks, so it keeps the
                // value even when an error is then shown.
                rangeUpper = newValue;
                if (newValue > rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                // Example: with rangeLower 273.15 K and MinSpann 10, an upper value of 280.15 K
                // leaves a span of 7, so SpanTooNarrow is shown.
                if ((newValue - rangeLower < MinSpann))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else
            {
                // Raw mode uses the same rules without unit conversion: the sensor maximum first,
                // then the minimum span.
                if (checkBoxLinearize.Checked == false)
                {

                    if (!decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    rangeUpper = newValue;
                    if (newValue > rangeMaxUpper)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if ((newValue - rangeLower < MinSpann))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                        return;
                    }
                }
                else
                {
                    // Linearized without engineering units: the value is checked against the
                    // table's maximum and against the value in the lower box. The minimum span is
                    // not checked here.
                    if (checkBoxEngineering.Checked == false)
                    {

                        if (!decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                            return;
                        }

                        // The lower box is parsed here as well, so a non-numeric lower value is
                        // reported on the upper box.
                        if (!decimal.TryParse(TextBoxLowerRange.Text, out decimal LowerValue))
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                            return;
                        }

                        rangeUpper = newValue;
                        if (newValue > (decimal)FormTabel.MaxUpper)
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        if (newValue > (decimal)FormTabel.MaxUpper)
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        if (newValue < LowerValue)
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                            return;
                        }
                    }
                    else
                    {
                        // Engineering units: both the upper limit and the minimum span come from
                        // FormTabel rather than from the sensor fields.
                        if (!decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                            return;
                        }
                        rangeUpper = newValue;
                        if (newValue > (decimal)FormTabel.MaxUpper)
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        if ((newValue - rangeLower < (decimal)FormTabel.MinSpann))
                        {
                            SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                            return;
                        }
                    }
                }
            }
            // Only reached when every check passes, so the error-limit label reflects the accepted
            // range.
            UpdateErrorLimitLabel();
            ClearError(TextBoxRangeUpper);
        }
        /// <summary>
        /// Stores the upper range, rounded to 3 decimals, and rewrites the box in a normalised
        /// form. If the reference-high box is empty, it is seeded with the same text. Text that
        /// does not parse is left as it is.
        /// </summary>
        public void TextRangeUpper_Leave(object sender, EventArgs e)
        {
            TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal newValue = default(decimal);
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                {
                    // Example: with Celsius selected, 25.04 becomes 298.19 K and is stored as
                    // such. The box is then rewritten with "0.#" and shows 25.
                    decimal temp = decimal.Round(new AbsoluteTemperature(newValue, currentUnit)[TemperatureUnit.K], 3);
                    rangeUpper = temp;
                    TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", currentUnit);
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
            else
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out newValue))
                {
                    // decimal.Round uses banker's rounding, so 1.2345 is stored as 1.234 and
                    // 1.2355 as 1.236. The box is then rewritten with the culture's default
                    // decimal format.
                    decimal Temp = decimal.Round(newValue, 3);
                    rangeUpper = Temp;
                    TextBoxRangeUpper.Text = rangeUpper.ToString();
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the lower range box with rules that depend on the mode, and refreshes the
        /// sensor-limit labels when the value passes. Unlike the upper handler, this one never
        /// writes rangeLower; TextRangeLowerNew_Leave stores it.
        /// </summary>
        public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
        {
            if (Temperature)
            {
                TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                decimal newValue = default(decimal);
                if (!decimal.TryParse(TextBoxLowerRange.Text, out newValue))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                // Converted to kelvin, so that the minimum-limit and span checks compare like with
                // like.
                newValue = new AbsoluteTemperature(newValue, CurrentUnit)[TemperatureUnit.K];
                if (newValue < rangeMinLower)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                // Example: with rangeUpper 373.15 K and MinSpann 10, a lower value of 368.15 K
                // leaves a span of 5, so SpanTooNarrow is shown.
                if ((rangeUpper - newValue < MinSpann))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
                DifferenceTemperature min = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
                AbsoluteTemperature max = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature min1 = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
                LabelSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.UpperSensorMaxValue, max);
                LabeLowerSensorLimit.Text = string.Format(CurrentUnit, My.Resources.Resources.LowerSensorLimits, min1, min);

            }
            else
            {
                // Raw mode: the value is checked against the sensor minimum, then checked by
                // sensor type, then the span is checked.
                if (checkBoxLinearize.Checked == false)
                {
                    decimal newValue = default(decimal);
                    if (!decimal.TryParse(TextBoxLowerRange.Text, out newValue))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                        return;
                    }

                    if (newValue < rangeMinLower)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    // Only sensor types 2, 3 and 4 also reject a lower value above the current
                    // upper value. The other cases add no extra rule here, though the span check
                    // below still applies to them.
                    switch (SensorType)
                    {
                        case 2:
                        case 3:
                        case 4:
                            if (newValue > rangeUpper)
                            {
                                SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                                return;
                            }

                            break;
                        case 0x53: case 207:
                            break;
                        default:
                            break;
                    }
                    if ((rangeUpper - newValue < MinSpann))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                        return;
                    }

                    // The limit labels are rebuilt in the sensor's own unit, with the default
                    // formatting from the null provider.
                    PhysicalQuantity max = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
                    PhysicalQuantity min = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
                    PhysicalQuantity mins = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));
                    LabelSensorLimit.Text = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, max);
                    LabeLowerSensorLimit.Text = string.Format(null, My.Resources.Resources.LowerSensorLimits, min, mins);
                }
                else
                {
                    // Linearized without engineering units: the value must lie between
                    // rangeMinLower and rangeUpper, and no span check is made.
                    if (checkBoxEngineering.Checked == false)
                    {
                        decimal newValue = default(decimal);
                        if (!decimal.TryParse(TextBoxLowerRange.Text, out newValue))
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                            return;
                        }

                        if (newValue < rangeMinLower)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        
                        if (newValue > rangeUpper)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }

                        // The FormTabel limits are shown here as absolute temperatures in the
                        // current settings unit.
                        TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        AbsoluteTemperature min = new AbsoluteTemperature((decimal) FormTabel.MinSpann, currentUnit);
                        AbsoluteTemperature max = new AbsoluteTemperature((decimal) FormTabel.MaxUpper, currentUnit);
                        AbsoluteTemperature min1 = new AbsoluteTemperature((decimal)FormTabel.MaxLower, currentUnit);
                        LabelSensorLimit.Text = string.Format(currentUnit, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(currentUnit, My.Resources.Resources.LowerSensorLimits, min1, min);
                    }
                    else
                    {
                        // Engineering units: both boxes are parsed, and a bad upper box is
                        // reported on the lower box.
                        if (!decimal.TryParse(TextBoxLowerRange.Text, out decimal newValue))
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                            return;
                        }

                        if (!decimal.TryParse(TextBoxRangeUpper.Text, out decimal UpperValue))
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                            return;
                        }

                        // The lower value must lie within FormTabel.MaxLower to FormTabel.MaxUpper
                        // and must not exceed the typed upper value.
                        if (newValue < (decimal)FormTabel.MaxLower)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        if (newValue > (decimal)FormTabel.MaxUpper)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        if (newValue > UpperValue)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }
                        // As in UpdateTemperatureValues, a failed cast of the combo selection
                        // leaves SelectedUnit at its default value.
                        Unit SelectedUnit = default(Unit);
                        try
                        {
                            SelectedUnit = (Unit)ComboOtherUnit.SelectedItem;
                        }
                        catch (Exception Ex)
                        {
                        }
                        PhysicalQuantity max = new PhysicalQuantity((decimal)FormTabel.MaxUpper, SelectedUnit);
                        PhysicalQuantity min = new PhysicalQuantity((decimal)FormTabel.MaxLower, SelectedUnit);
                        PhysicalQuantity mins = new PhysicalQuantity((decimal)FormTabel.MinSpann, SelectedUnit);
                        LabelSensorLimit.Text = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, max);
                        LabeLowerSensorLimit.Text = string.Format(null, My.Resources.Resources.LowerSensorLimits, min, mins);
                    }
                }
            }
            // Reached only when the value passed every check for its mode.
            UpdateErrorLimitLabel();
            ClearError(TextBoxLowerRange);
        }
        /// <summary>
        /// Mirror of TextRangeUpper_Leave for the lower end. It stores rangeLower rounded to 3
        /// decimals, in kelvin in temperature mode, and seeds the reference-low box when that box
        /// is empty.
        /// </summary>
        public void TextRangeLowerNew_Leave(object sender, EventArgs e)
        {
            TemperatureUnit CurrentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal newValue = default(decimal);
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxLowerRange.Text, out newValue))
                {
                    // Rounding happens after the conversion to kelvin. The box is rewritten with
                    // "0.#", so it can show less precision than the stored value.
                    decimal temp = decimal.Round(new AbsoluteTemperature(newValue, CurrentUnit)[TemperatureUnit.K], 3);
                    rangeLower = temp;
                    TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", CurrentUnit);
                    if (TextBoxReferenceLow.Text == "")
                    {
                        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }
            else
            {
                // Raw mode only rounds the value; for example, 3.99951 is stored and shown as
                // 4.000.
                if (decimal.TryParse(TextBoxLowerRange.Text, out newValue))
                {
                    decimal Temp = decimal.Round(newValue, 3);
                    rangeLower = Temp;
                    TextBoxLowerRange.Text = rangeLower.ToString();
                    if (TextBoxReferenceLow.Text == "")
                    {
                        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }

        }
        /// <summary>
        /// Accepts a fixed temperature from 233.15 K to 358.15 K inclusive, which is -40 °C to 85
        /// °C, entered in the user's unit. It stores the accepted value in kelvin with two
        /// decimals.
        /// </summary>
        public void TextFixedCJC_Validating(object sender, CancelEventArgs e)
        {
            decimal newValue = default(decimal);
            if (!decimal.TryParse(TextFixedCJC.Text, out newValue))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }

            // The typed number is read in the settings unit, so the limits hold whatever unit is
            // selected.
            AbsoluteTemperature x = new AbsoluteTemperature(newValue, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit));
            if (x < new AbsoluteTemperature(233.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }

            if (x > new AbsoluteTemperature(358.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }

            // If the conversion or the parse fails, the exception is swallowed and
            // fixedTemperature keeps its previous value, while the error is still cleared.
            try
            {
                TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                // The value is stored by formatting it in kelvin with "0.##" and parsing that text
                // back, which rounds it to 2 decimals; for example, 25 °C becomes "298.15" and
                // then 298.15.
                fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), currentUnit).ToString("0.##", TemperatureUnit.K));
            }
            catch (Exception Ex)
            {
            }
            ClearError(TextFixedCJC);
        }
        /// <summary>
        /// Stores the fixed temperature again when focus leaves the box. Unlike the Validating
        /// handler, it only rejects values below absolute zero, so the -40 to 85 °C window is
        /// checked only there.
        /// </summary>
        public void TextFixedCJC_Leave(object sender, EventArgs e)
        {
            decimal newValue = default(decimal);
            if (!decimal.TryParse(TextFixedCJC.Text, out newValue))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }
            // Example: with Celsius selected, -274 lies below 0 K and is rejected.
            if (new AbsoluteTemperature(newValue, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit)) < new AbsoluteTemperature(0, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), currentUnit).ToString("0.##", TemperatureUnit.K));
            // The box keeps the user's unit and is rounded to 2 places with banker's rounding, so
            // 25.125 shows as 25.12.
            TextFixedCJC.Text = Convert.ToString(System.Math.Round(newValue, 2));
            ClearError(TextFixedCJC);
        }

        /// <summary>
        /// Handles the paste shortcuts Ctrl+V and Shift+Insert. If the clipboard text holds any
        /// character with a code below 32 or above 127, the keystroke is suppressed.
        /// </summary>
        public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Because & binds tighter than ||, this reads as (V with Ctrl) or (Insert with Shift).
            if (e.KeyCode == Keys.V & e.Control || e.KeyCode == Keys.Insert & e.Shift)
            {
                if (Clipboard.ContainsText() == true)
                {
                    string s = Clipboard.GetText();
                    // The loop is 1-based and indexes with i - 1, so it covers every character;
                    // empty text runs no iterations and the key is allowed.
                    var loopTo = s.Length;
                    for (var i = 1; i <= loopTo; i++)
                    {
                        var c = s[i - 1];
                        if (Strings.AscW(c) < 32 | Strings.AscW(c) > 127)
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Allows only character codes 32 to 126, plus code 8 (backspace). Any other character is
        /// marked handled, so the box does not insert it.
        /// </summary>
        public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 126 | Strings.AscW(e.KeyChar) < 32)
            {
                if ((Strings.AscW(e.KeyChar) != 8))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as TextDevInfo_KeyPress, except that the lower bound is 33, so a space is
        /// also refused. Backspace is still allowed.
        /// </summary>
        public void PasswordText_KeyPress(object sender, KeyPressEventArgs e)
        {
             if (Strings.AscW(e.KeyChar) > 126 | Strings.AscW(e.KeyChar) < 33)
            {
                if ((Strings.AscW(e.KeyChar) != 8))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
