/*
 * Keeps a transmitter form's range, error-correction, fixed cold-junction and ambient temperature
 * fields in step with their text boxes and unit labels. UpdateTemperatureValues writes the stored
 * fields out and rebuilds the sensor-limit texts. When Temperature is set, it reads the values as
 * kelvin and shows them in the unit from settings; otherwise it shows them raw in the sensor,
 * table or temperature unit, depending on the linearize and engineering check boxes. The
 * Validating handlers check typed values against rangeMaxUpper, rangeMinLower, MinSpann and
 * FormTabel limits, report through SetError/ClearError, then refresh the error-limit label. The
 * Leave handlers, which WinForms raises before Validating, round and store the typed value. The
 * key handlers keep typed or pasted characters within printable ASCII.
 */
using MineTra._330;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
    public partial class Form_310 : FormTransmitter
    {

        /// <summary>
        /// Rebuilds every range-related display from the stored fields and ends by refreshing the
        /// error-limit label. ApplyDynamicResources calls it, so any change to the unit setting or
        /// check boxes shows up only after it runs again.
        /// </summary>
        protected override void UpdateTemperatureValues()
        {
            // In this branch every stored value is read as kelvin and formatted in the settings
            // unit. Range bounds use "0.#" (one decimal), while reference and measured values use
            // "0.##" (two decimals), so the same kelvin value can show with different precision in
            // different boxes.
            if (Temperature)
            {
                var myTempUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", myTempUnit);
                TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", myTempUnit);
                TextBoxReferenceHigh.Text = new AbsoluteTemperature(errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", myTempUnit);
                TextBoxReferenceLow.Text = new AbsoluteTemperature(errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", myTempUnit);
                TextBoxMeasuredHigh.Text = new AbsoluteTemperature(errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", myTempUnit);
                TextBoxMeasuredLow.Text = new AbsoluteTemperature(errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", myTempUnit);

                // The three ambient values are converted in one try block. If one conversion
                // throws, the boxes after it keep their old text and a single message box is shown
                // instead of the exception propagating.
                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error in ambient temperature");
                }

                // Every unit label, including the ambient ones, shows the settings temperature
                // unit in this branch.
                LabelRangeLowerUnit.Text = myTempUnit.ToString();
                LabelRangeUpperUnit.Text = myTempUnit.ToString();
                LabelErrorLowerUnit.Text = myTempUnit.ToString();
                LabelErrorUpperUnit.Text = myTempUnit.ToString();
                labelLogTemperature.Text = myTempUnit.ToString();
                labelPlintTempUnit.Text = myTempUnit.ToString();
                labelUnitMaxAmbient.Text = myTempUnit.ToString();
                labelUnitMinAmbient.Text = myTempUnit.ToString();
                labelUnitCurrent.Text = myTempUnit.ToString();
                LabelErrorCorrectionLowerReferenceUnit.Text = myTempUnit.ToString();
                LabelErrorCorrectionUpperReferenceUnit.Text = myTempUnit.ToString();

                // The minimum span is built as a temperature difference, not an absolute
                // temperature, so it is formatted as an interval rather than as a point on the
                // scale.
                var Span = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);

                var MinSpanC = new AbsoluteTemperature(MinSpann, TemperatureUnit.C);


                var SensorTopLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                var SensorBottomLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
                // The TemperatureUnit is passed as the format provider, so the AbsoluteTemperature
                // and DifferenceTemperature arguments inside the resource format strings render in
                // the settings unit.
                SensorUpperLimitText = string.Format(myTempUnit, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                SensorLowerLimitText = string.Format(myTempUnit, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);
                // The fixed cold-junction value is also stored in kelvin and is shown with two
                // decimals in the settings unit.
                TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", myTempUnit);
                LabelFixedUnit.Text = myTempUnit.ToString();
            }
            else
            {
                // The non-temperature branch shows the range bounds unconverted through
                // Convert.ToString, in whatever unit the fields hold.
                var myTempUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                TextBoxLowerRange.Text = Convert.ToString(rangeLower);
                TextBoxRangeUpper.Text = Convert.ToString(rangeUpper);
                // The error-correction values pass through the measured boxes only so that their
                // 3-decimal text can be captured into the DeviceErrorCorrection strings. The next
                // two lines overwrite the boxes with the measured values, so this order must be
                // kept. For example, an errorCorrectionLower of 0.12345 becomes "0.123".
                TextBoxMeasuredLow.Text = Convert.ToString(decimal.Round(errorCorrectionLower, 3));
                TextBoxMeasuredHigh.Text = Convert.ToString(decimal.Round(errorCorrectionUpper, 3));
                DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
                DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;
                TextBoxMeasuredLow.Text =Convert.ToString(decimal.Round(measuredValueLower,3));
                TextBoxMeasuredHigh.Text =Convert.ToString(decimal.Round(measuredValueUpper,3));
                // The reference boxes simply mirror the range boxes here, so reference high and
                // low equal the range bounds.
                TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                TextBoxReferenceLow.Text = TextBoxLowerRange.Text;

                // The sensor's own unit comes from UpDateUnit(SensorType). Sensor types 205 and
                // above replace it with the unit number and name from MyCompleteTabel.
                PhysicalQuantity SensorQuantity = new PhysicalQuantity(0, UpDateUnit(SensorType));

                if (FormTransmitter.SensorType >= 205)
                {
                    SensorQuantity = new PhysicalQuantity(FormTransmitter.MyCompleteTabel.UnitNumber, FormTransmitter.MyCompleteTabel.UnitName);
                }
                // There are three display cases. Linearize with engineering uses the table unit;
                // linearize without engineering uses the settings temperature unit; no linearize
                // uses the sensor unit. The three ambient labels keep the temperature unit in
                // every case.
                if (checkBoxLinearize.Checked)
                {
                    if (checkBoxEngineering.Checked)
                    {
                        SensorQuantity = new PhysicalQuantity(FormTransmitter.MyCompleteTabel.UnitNumber, FormTransmitter.MyCompleteTabel.UnitName);
                        //update all units to the current engineering unit
                        LabelRangeLowerUnit.Text = SensorQuantity.Unit.ToString();
                        LabelRangeUpperUnit.Text = SensorQuantity.Unit.ToString();
                        LabelErrorLowerUnit.Text = SensorQuantity.Unit.ToString();
                        LabelErrorUpperUnit.Text = SensorQuantity.Unit.ToString();
                        labelLogTemperature.Text = SensorQuantity.Unit.ToString();
                        labelPlintTempUnit.Text = SensorQuantity.Unit.ToString();
                        labelUnitMaxAmbient.Text = myTempUnit.ToString();
                        labelUnitMinAmbient.Text = myTempUnit.ToString();
                        labelUnitCurrent.Text = myTempUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text = SensorQuantity.Unit.ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = SensorQuantity.Unit.ToString();


                        // Any exception from casting the combo selection is swallowed, leaving
                        // other_unit at default(Unit), which is then used for the limit texts.
                        Unit other_unit = default(Unit);
                        try
                        {
                            other_unit = (Unit)ComboOtherUnit.SelectedItem;
                        }
                        catch (Exception ex)
                        {
                        }
                        decimal upper = FormTabel.MaxUpper;
                        // The stored limits are divided by 1000 before display in the engineering
                        // unit, while the span uses MinSpann as stored. For example, a
                        // rangeMaxUpper of 20000 is shown as 20.
                        var SensorTopLimit = new PhysicalQuantity((rangeMaxUpper / 1000), other_unit);
                        var SensorBottomLimit = new PhysicalQuantity((rangeMinLower / 1000), other_unit);
                        var Span = new PhysicalQuantity(MinSpann, other_unit);
                        // A null format provider formats the quantities with the current culture
                        // rather than a temperature unit.
                        SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                        SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);
                    }

                    else
                    {

                        //update all units to the current temperature unit
                        LabelRangeLowerUnit.Text = myTempUnit.ToString();
                        LabelRangeUpperUnit.Text = myTempUnit.ToString();
                        LabelErrorLowerUnit.Text = myTempUnit.ToString();
                        LabelErrorUpperUnit.Text = myTempUnit.ToString();
                        labelLogTemperature.Text = myTempUnit.ToString();
                        labelPlintTempUnit.Text = myTempUnit.ToString();
                        labelUnitMaxAmbient.Text = myTempUnit.ToString();
                        labelUnitMinAmbient.Text = myTempUnit.ToString();
                        labelUnitCurrent.Text = myTempUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text = myTempUnit.ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = myTempUnit.ToString();


                        // In the linearized temperature case the limits and span are taken as
                        // Celsius values. In the Temperature branch above they are taken as
                        // kelvin.
                        var Span = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
                        var SensorTopLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.C);
                        var SensorBottomLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.C);
                        SensorUpperLimitText = string.Format(myTempUnit, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                        SensorLowerLimitText = string.Format(myTempUnit, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);

                    }
                }
                else
                {
                    //update all units to the current sensor unit
                    string myUnit = SensorQuantity.Unit.ToString();
                    LabelRangeLowerUnit.Text = myUnit.ToString();
                    LabelRangeUpperUnit.Text = myUnit.ToString();
                    LabelErrorLowerUnit.Text = myUnit.ToString();
                    LabelErrorUpperUnit.Text = myUnit.ToString();
                    labelLogTemperature.Text = myUnit.ToString();
                    labelPlintTempUnit.Text = myUnit.ToString();
                    labelUnitMaxAmbient.Text = myTempUnit.ToString();
                    labelUnitMinAmbient.Text = myTempUnit.ToString();
                    labelUnitCurrent.Text = myTempUnit.ToString();
                    LabelErrorCorrectionLowerReferenceUnit.Text = myUnit.ToString();
                    LabelErrorCorrectionUpperReferenceUnit.Text = myUnit.ToString();

                    // The | operator evaluates both comparisons, giving the same result as ||.
                    // Only sensor types 83 and 4 reload their limits here.
                    if (FormTransmitter.SensorType == 83 | FormTransmitter.SensorType == 4)
                    {
                        var UpSensor = new _330.Sensor();
                        // This overwrites the shared fields rangeMaxUpper, rangeMinLower, MinSpann
                        // and Temperature with values from a freshly built Sensor, each divided by
                        // 1000. Later validation therefore uses these values, and if Temperature
                        // comes back true, the next call takes the kelvin branch.
                        UpSensor = new _330.Sensor(SensorType, true);
                        // The Sensor values are scaled down by 1000. For example, a MaxUpper of
                        // 10000 gives a rangeMaxUpper of 10.
                        rangeMaxUpper = (decimal)UpSensor.MaxUpper / 1000;
                        rangeMinLower = (decimal)UpSensor.MaxLower / 1000;
                        MinSpann = (decimal)UpSensor.Spann / 1000;
                        Temperature = UpSensor.Temperature;

                        var SensorTopLimit = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
                        var SensorBottomLimit = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
                        var Span = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));

                        SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                        SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);
                    }

                    else
                    {
                        // For other sensor types the limits are wrapped as absolute temperatures
                        // in the settings unit without conversion, so the stored numbers are shown
                        // as they are.
                        var Span = new AbsoluteTemperature(MinSpann, myTempUnit);
                        var SensorTopLimit = new AbsoluteTemperature(rangeMaxUpper, myTempUnit);
                        var SensorBottomLimit = new AbsoluteTemperature(rangeMinLower, myTempUnit);

                        SensorUpperLimitText = string.Format(myTempUnit, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                        SensorLowerLimitText = string.Format(myTempUnit, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit,  Span);
                    }
                }
                
                // The ambient temperatures are stored in kelvin whatever the sensor type, so they
                // are converted the same way as in the Temperature branch, with the same
                // swallow-and-notify handling.
                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", myTempUnit);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
            }

            // Both branches end by recomputing the maximum error-correction label from the range
            // just shown.
            UpdateErrorLimitLabel();

        }

        /// <summary>
        /// Reruns the full display rebuild so that all texts, unit labels and limit strings follow
        /// the current settings unit and stored fields.
        /// </summary>
        public override void ApplyDynamicResources()
        {
            UpdateTemperatureValues();
        }

        /// <summary>
        /// Update this label as selections changes
        /// </summary>
        private void UpdateErrorLimitLabel()
        {
            // For temperature sensors the allowed error correction is 10 % of the range, capped at
            // 5 K. For example, 273.15 to 373.15 K gives 10 K, which is capped to 5 K; a 20 K
            // range gives 2 K.
            if (Temperature)
            {
                // The local shares its type's name. Under C#'s rule for that case,
                // TemperatureUnit.K on the next lines still binds to the type's static member,
                // while the local is used as the format provider.
                var TemperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

                DifferenceTemperature range = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
                DifferenceTemperature fifth = new DifferenceTemperature(5, TemperatureUnit.K);
                if (range > fifth)
                    range = fifth;

                LabelErrorLimit.Text = string.Format(TemperatureUnit, My.Resources.Resources.MaxErrorCorrectionIs, range);
            }
            else
            {
                var UnitReceivedFromDevice = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                DifferenceTemperature range = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
                DifferenceTemperature fifth = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
                PhysicalQuantity MinSpaninUnit = new PhysicalQuantity(MinSpann, UpDateUnit( SensorType));
                string myPressureUnit = MinSpaninUnit.Unit.ToString();
                // The label value is 10 % of the range in the sensor unit, with no cap, computed
                // through double and converted back to decimal. For example, a 0 to 10 range gives
                // 1.
                PhysicalQuantity range2 = new PhysicalQuantity((decimal)(0.1 * (double)(rangeUpper - rangeLower)), UpDateUnit(SensorType));
                if (range > fifth)
                    range = fifth;

                // Only range2 reaches the label, formatted with the current culture.
                LabelErrorLimit.Text = string.Format(null, My.Resources.Resources.MaxErrorCorrectionIs, range2);
            }
           
        }
            

        /// <summary>
        /// Each failed check sets an error on the upper box and returns without setting e.Cancel,
        /// so focus can still move away. Only the success path refreshes the error-limit label and
        /// clears the error. In every branch, rangeUpper is assigned before the limit checks, so a
        /// value that then fails stays in the field while the error is shown.
        /// </summary>
        public void TextRangeUpper_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal TempUpper = default(decimal);

           
            TemperatureUnit TemperaturUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            // A value typed in the settings unit is converted to kelvin through the indexer before
            // it is compared with the kelvin limits. For example, 100 typed as Celsius becomes
            // 373.15 K.
            if (Temperature)
            {
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out TempUpper))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                AbsoluteTemperature UpperAbsolute = new AbsoluteTemperature(TempUpper, TemperaturUnit);
                decimal upperAbsolute = UpperAbsolute[TemperatureUnit.K];
                TempUpper = decimal.Round(upperAbsolute, 3);
                TempUpper = upperAbsolute;
                rangeUpper = TempUpper;

                if (TempUpper > rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }

                // The span is measured against the stored rangeLower. For example, with a lower
                // bound of 273.15 K and a MinSpann of 10, an upper value of 280 gives 6.85 and is
                // rejected.
                if (TempUpper - rangeLower < MinSpann)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else
            {
                // Without linearization the typed value is used raw and compared with limits held
                // in the sensor's own units.
                if (!checkBoxLinearize.Checked)
                {
                    if (!decimal.TryParse(TextBoxRangeUpper.Text, out TempUpper))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                        return;
                    }

                    rangeUpper = TempUpper;

                    if (TempUpper > rangeMaxUpper)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    if ((TempUpper - rangeLower) < MinSpann)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                        return;
                    }
                }
                else if(!checkBoxEngineering.Checked)
                {
                    // The linearized temperature case checks against the table maximum and against
                    // the lower box's current text rather than the stored rangeLower. A
                    // non-numeric lower box is reported on the upper box.
                    if (!decimal.TryParse(TextBoxRangeUpper.Text, out TempUpper))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                        return;
                    }

                    decimal RangeLowerDecimal = default(decimal);
                    if (!decimal.TryParse(TextBoxLowerRange.Text, out RangeLowerDecimal))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    rangeUpper = TempUpper;
                    

                    if (TempUpper > FormTabel.MaxUpper)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    if (TempUpper > FormTabel.MaxUpper)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    // Only a strictly smaller upper value fails, so equal upper and lower bounds
                    // pass.
                    if (TempUpper < RangeLowerDecimal)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }
                }
                else
                {
                    if (!decimal.TryParse(TextBoxRangeUpper.Text, out TempUpper))
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                        return;
                    }

                    rangeUpper = TempUpper;
                   

                    // The table maximum is divided by 1000 to match the engineering unit. For
                    // example, a MaxUpper of 25000 allows up to 25. The span check uses
                    // FormTabel.MinSpann instead of MinSpann.
                    if (TempUpper > (decimal)FormTabel.MaxUpper / 1000)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    if ((TempUpper - rangeLower) < FormTabel.MinSpann)
                    {
                        SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                        return;
                    }
                }
                
            }
            // This line is reached only when every check in the chosen branch passes.
            UpdateErrorLimitLabel();
            ClearError(TextBoxRangeUpper);
        }
        /// <summary>
        /// Runs before Validating when focus leaves the box. It rewrites the typed value into
        /// canonical form and stores it in rangeUpper. Non-numeric text is left untouched for
        /// Validating to report.
        /// </summary>
        public void TextRangeUpper_Leave(System.Object sender, System.EventArgs e)
        {
            //on leave see if input was in different temperature scale
            var myTempScale = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal tempValue = default(decimal);
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out tempValue))
                {
                    // The typed value is converted to kelvin and rounded to three decimals, then
                    // shown again with one decimal. For example, 25.04 typed as Celsius is stored
                    // as 298.19 K and displayed as "25".
                    decimal scaledValue = decimal.Round(new AbsoluteTemperature(tempValue, myTempScale)[TemperatureUnit.K],3);
                    rangeUpper = scaledValue;
                    TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", myTempScale);
                    // An empty reference box is seeded from the range text. Once it holds
                    // anything, later edits to the range no longer change it.
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
            else
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out tempValue))
                {
                    // decimal.Round uses round-half-to-even and keeps three decimal places. For
                    // example, 1.0005 becomes 1.000 and 4.12345 becomes 4.123.
                    decimal scaledValue = decimal.Round(tempValue,3);
                    rangeUpper = scaledValue;
                    TextBoxRangeUpper.Text = rangeUpper.ToString();
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the upper handler, this never assigns rangeLower; only the Leave handler stores
        /// it. On success in most branches it also rebuilds the sensor-limit texts before
        /// refreshing the error-limit label.
        /// </summary>
        public void TextRangeLowerNew_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Temperature)
            {
                var myTempScale = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

                decimal LowerRange = default(decimal);
                if (!decimal.TryParse(TextBoxLowerRange.Text, out LowerRange))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                // The typed lower bound is converted from the settings unit to kelvin so that it
                // can be compared with rangeMinLower and the stored rangeUpper.
                LowerRange = new AbsoluteTemperature(LowerRange, myTempScale)[TemperatureUnit.K];

                if (LowerRange < rangeMinLower)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                // The span is checked against the stored rangeUpper, so the upper value typed last
                // is the one that counts.
                if (rangeUpper - LowerRange < MinSpann)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                    return;
                }

                // The limit texts are rebuilt in the same way as UpdateTemperatureValues does for
                // temperature sensors.
                var Span = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);

                var MinSpanC = new AbsoluteTemperature(MinSpann, TemperatureUnit.C);


                var SensorTopLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                var SensorBottomLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);


                SensorUpperLimitText = string.Format(myTempScale, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                SensorLowerLimitText = string.Format(myTempScale, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);
 


            }
            else
            {
                if (!checkBoxLinearize.Checked)
                {
                    decimal LowerRange = default(decimal);
                    if (!decimal.TryParse(TextBoxLowerRange.Text, out LowerRange))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    if (LowerRange < rangeMinLower)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    // Only sensor types 2, 3 and 4 get an explicit check that the lower bound does
                    // not exceed the upper. Other types go straight to the span check.
                    switch (SensorType)
                    {
                        case 2:
                        case 3:
                        case 4:
                            if (LowerRange > rangeUpper)
                            {
                                SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                                return;
                            }
                            break;
                    }
                    if (rangeUpper - LowerRange < MinSpann)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                        return;
                    }

                    // The limit texts are rebuilt in the sensor's own unit, formatted with the
                    // current culture.
                    var SensorTopLimit = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
                    var SensorBottomLimit = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
                    var Span = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));
                    SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                    SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);

                    
                }
                else if(!checkBoxEngineering.Checked)
                {
                    // The linearized temperature case checks the minimum and ordering but has no
                    // span check. Its limit texts come from FormTabel values wrapped in the
                    // settings unit.
                    decimal LowerRange = default(decimal);
                    if (!decimal.TryParse(TextBoxLowerRange.Text, out LowerRange))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    if (LowerRange < rangeMinLower)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    
                    if (LowerRange > rangeUpper)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    TemperatureUnit TemperaturUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                    AbsoluteTemperature Span = new AbsoluteTemperature((decimal) FormTabel.MinSpann,TemperaturUnit); 

                    AbsoluteTemperature SensorTopLimit = new AbsoluteTemperature((decimal)FormTabel.MaxUpper, TemperaturUnit);
                    AbsoluteTemperature SensorBottomLimit = new AbsoluteTemperature((decimal) FormTabel.MaxLower, TemperaturUnit);

                    SensorUpperLimitText = string.Format(TemperaturUnit, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                    SensorLowerLimitText = string.Format(TemperaturUnit, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);
                }
                else
                {
                    decimal LowerRange = default(decimal);
                    if (!decimal.TryParse(TextBoxLowerRange.Text, out LowerRange))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    decimal UpperRange = default(decimal);
                    if (!decimal.TryParse(TextBoxRangeUpper.Text, out UpperRange))
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                        return;
                    }

                    // The table minimum is divided by 1000 to reach engineering units. For
                    // example, a MaxLower of -5000 allows down to -5. Both boxes are parsed, so a
                    // bad upper text is reported on the lower box.
                    if (LowerRange < (decimal)FormTabel.MaxLower / 1000)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    if (LowerRange > FormTabel.MaxUpper)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (LowerRange > UpperRange)
                    {
                        SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                        return;
                    }

                    // As in the display code, a failed cast of the combo selection is swallowed
                    // and other_unit stays at its default.
                    Unit other_unit = default(Unit);
                    try
                    {
                        other_unit = (Unit)ComboOtherUnit.SelectedItem;
                    }
                    catch (Exception ex)
                    {
                    }
                    var SensorTopLimit = new PhysicalQuantity((rangeMaxUpper / 1000), other_unit);
                   var SensorBottomLimit =new PhysicalQuantity( (rangeMinLower / 1000), other_unit);
                    var Span = new PhysicalQuantity(MinSpann, other_unit);
                    SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, SensorTopLimit);
                    SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, SensorBottomLimit, Span);

                }
                
            }
            // This line is reached only when every check in the chosen branch passes.
            UpdateErrorLimitLabel();
            ClearError(TextBoxLowerRange);
        }
        /// <summary>
        /// Mirrors the upper Leave handler. It converts and rounds the typed lower bound, stores it
        /// in rangeLower before Validating runs, and seeds an empty low reference box.
        /// </summary>
        public void TextRangeLowerNew_Leave(System.Object sender, System.EventArgs e)
        {
            //on leave see if input was in different temperature scale
            var myTempScale = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal tempValue = default(decimal);
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxLowerRange.Text, out tempValue))
                {
                    decimal scaledValue = decimal.Round(new AbsoluteTemperature(tempValue, myTempScale)[TemperatureUnit.K],3);
                    rangeLower = scaledValue;
                    TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", myTempScale);
                    if (TextBoxReferenceLow.Text == "")
                    {
                        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }

            else
            {
                if (decimal.TryParse(TextBoxLowerRange.Text, out tempValue))
                {
                    decimal scaledValue = decimal.Round(tempValue,3);
                    rangeLower = scaledValue;
                    TextBoxLowerRange.Text = rangeLower.ToString();
                    if (TextBoxReferenceLow.Text == "")
                    {
                        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Accepts a fixed cold-junction value from 233.15 K to 358.15 K inclusive, since both
        /// comparisons are strict. For example, 20 typed as Celsius is 293.15 K and passes.
        /// </summary>
        public void TextFixedCJC_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal A = default(decimal);
            if (!decimal.TryParse(TextFixedCJC.Text, out A))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }
            var fixedAbsolute = new AbsoluteTemperature(A, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit));
            if (fixedAbsolute < new AbsoluteTemperature(233.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            if (fixedAbsolute > new AbsoluteTemperature(358.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            // The kelvin value is produced by formatting with two decimals and parsing the result
            // back. Any exception is swallowed, so fixedTemperature keeps what the Leave handler
            // stored.
            try
            {
                var myTempUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                string temporaryText = new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), myTempUnit).ToString("0.##", TemperatureUnit.K);
                fixedTemperature = decimal.Parse(temporaryText);
            }
            catch (Exception ex)
            {
                //do nothing
            }

            ClearError(TextFixedCJC);
        }
        /// <summary>
        /// Runs before Validating. It rejects only values below 0 K, then stores the kelvin value
        /// in fixedTemperature, so a value outside the narrower Validating range is already stored
        /// when that error appears.
        /// </summary>
        public void TextFixedCJC_Leave(System.Object sender, System.EventArgs e)
        {
            decimal tempCJC = default(decimal);

            if (!decimal.TryParse(TextFixedCJC.Text, out tempCJC))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }

            var fixedAbsolute = new AbsoluteTemperature(tempCJC, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit));

            if ((fixedAbsolute < new AbsoluteTemperature(0, TemperatureUnit.K)))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }

            var myTempUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            string temporaryText = new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), myTempUnit).ToString("0.##", TemperatureUnit.K);
            fixedTemperature = decimal.Parse(temporaryText);
            // The box keeps the typed unit, rounded to two decimals half-to-even. The kelvin form
            // lives only in fixedTemperature.
            TextFixedCJC.Text = System.Convert.ToString(System.Math.Round(tempCJC, 2));
            ClearError(TextFixedCJC);


        }
        /// <summary>
        /// The &amp; operator binds tighter than |, so this matches Ctrl+V or Shift+Insert. Any
        /// character below 32 or above 127 suppresses the whole key press, which blocks the paste.
        /// Clipboard text that is empty, or all in range, is pasted normally.
        /// </summary>
        public void TextDevInfo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V & e.Control | e.KeyCode == Keys.Insert & e.Shift)
            {
                if (Clipboard.ContainsText())
                {
                    //Block pasting of text holding non-ASCII chars
                    string text = Clipboard.GetText();
                    int i = 0;
                    for (i = 0; i <= text.Length - 1; i++)
                    {
                        char c = text[i];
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
        /// Allows code units 32 to 126 plus backspace (8). Setting Handled discards any other
        /// character, such as tab or non-ASCII letters.
        /// </summary>
        public void TextDevInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 126 | Strings.AscW(e.KeyChar) < 32)
            {
                if (Strings.AscW(e.KeyChar) != 8)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same filter as the device-info boxes, except that it starts at 33, so spaces are also
        /// refused in passwords.
        /// </summary>
        public void PasswordText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 126 | Strings.AscW(e.KeyChar) < 33)
            {
                if (Strings.AscW(e.KeyChar) != 8)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
