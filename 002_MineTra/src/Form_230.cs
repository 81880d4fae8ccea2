/*
 * Fills a transmitter setup form's range, error-correction, ambient and cold-junction fields from
 * stored values, and checks what the user types into them. In temperature mode, values are stored
 * in kelvin and shown in the unit from Properties.Settings.Default.CurrentTemperatureUnit.
 * Otherwise they are plain numbers, with units chosen by the linearize and engineering check
 * boxes, the sensor type and the FormTabel/MyCompleteTabel tables. The Leave handlers round and
 * store what was typed. The Validating handlers then check it against rangeMinLower, rangeMaxUpper
 * and MinSpann, rebuild the sensor limit texts and call UpdateErrorLimitLabel, which also runs at
 * the end of every full refresh.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_230 : FormTransmitter
    {
        /// <summary>
        /// Rebuilds every value box and unit label from the fields, so it must run after those
        /// fields change or the display unit changes. The Temperature flag picks between conversion
        /// from kelvin and plain numbers with per-mode units. Both paths end in
        /// UpdateErrorLimitLabel.
        /// </summary>
        protected override void UpdateTemperatureValues()
        {
            // In this branch rangeLower, rangeUpper, the error-correction fields, the limits and
            // fixedTemperature all hold kelvin, and each is converted to the user's unit only for
            // display.
            if (this.Temperature)
            {
                TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // Range boxes use "0.#" (one optional decimal), while reference and measured boxes
                // use "0.##". For example, 273.65 K shown in °C becomes "0.5".
                this.TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", myReferenceUnit);
                this.TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", myReferenceUnit);

                this.TextBoxReferenceHigh.Text = new AbsoluteTemperature(errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", myReferenceUnit);
                this.TextBoxReferenceLow.Text = new AbsoluteTemperature(errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", myReferenceUnit);

                this.TextBoxMeasuredHigh.Text = new AbsoluteTemperature(errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", myReferenceUnit);
                this.TextBoxMeasuredLow.Text = new AbsoluteTemperature(errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", myReferenceUnit);
                // A failing ambient conversion shows a message box but does not stop the refresh,
                // so the unit labels and limit texts below are still written.
                try
                {
                    // The "0." format drops all decimals, so ambient values show as whole numbers
                    // in the display unit.
                    this.textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                    this.textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                    this.textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
                
                this.LabelRangeLowerUnit.Text = myReferenceUnit.ToString();
                this.LabelRangeUpperUnit.Text = myReferenceUnit.ToString();
                this.LabelErrorLowerUnit.Text = myReferenceUnit.ToString();
                this.LabelErrorUpperUnit.Text = myReferenceUnit.ToString();
                this.labelLogTemperature.Text = myReferenceUnit.ToString();
                this.labelPlintTempUnit.Text = myReferenceUnit.ToString();
                this.labelUnitMaxAmbient.Text = myReferenceUnit.ToString();
                this.labelUnitMinAmbient.Text = myReferenceUnit.ToString();
                this.labelUnitCurrent.Text = myReferenceUnit.ToString();


                this.LabelErrorCorrectionLowerReferenceUnit.Text = myReferenceUnit.ToString();
                this.LabelErrorCorrectionUpperReferenceUnit.Text = myReferenceUnit.ToString();

                // MinSpann is a temperature difference, so it is built as a DifferenceTemperature;
                // a span in °C equals the same span in kelvin.
                DifferenceTemperature minSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);

                AbsoluteTemperature upperLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature lowerLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);

                // myReferenceUnit is passed as the format provider, so the temperature arguments
                // inside the resource text are written in the display unit.
                this.SensorUpperLimitText = string.Format((IFormatProvider)myReferenceUnit, MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                this.SensorLowerLimitText = string.Format((IFormatProvider)myReferenceUnit, MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);

                // fixedTemperature is stored in kelvin by the CJC handlers and shown here with up
                // to two decimals.
                this.TextFixedCJC.Text = new AbsoluteTemperature(this.fixedTemperature, TemperatureUnit.K).ToString("0.##", myReferenceUnit);
                this.LabelFixedUnit.Text = myReferenceUnit.ToString();
            }
            else
            {
                // The reference unit is still needed here, because the ambient temperatures below
                // are always temperatures, whatever the sensor measures.
                TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                this.TextBoxLowerRange.Text = Convert.ToString(rangeLower);
                this.TextBoxRangeUpper.Text = Convert.ToString(rangeUpper);
                // The error-correction values go through the measured boxes first so the rounded
                // strings can be captured in the DeviceErrorCorrection properties. The measured
                // values then overwrite the boxes, so this order must be kept.
                this.TextBoxMeasuredLow.Text = Convert.ToString(Decimal.Round(errorCorrectionLower, 3));
                this.TextBoxMeasuredHigh.Text = Convert.ToString(Decimal.Round(errorCorrectionUpper, 3));

                this.DeviceErrorCorrectionLowerString = this.TextBoxMeasuredLow.Text;
                this.DeviceErrorCorrectionUpperString = this.TextBoxMeasuredHigh.Text;

                this.TextBoxMeasuredLow.Text = Convert.ToString(Decimal.Round(measuredValueLower, 3));
                this.TextBoxMeasuredHigh.Text = Convert.ToString(Decimal.Round(measuredValueUpper, 3));

                // In this mode the reference boxes simply copy the range texts rather than
                // separate stored reference values.
                this.TextBoxReferenceHigh.Text = this.TextBoxRangeUpper.Text;
                this.TextBoxReferenceLow.Text = this.TextBoxLowerRange.Text;


                // The unit defaults to what UpDateUnit gives for the sensor type; for SensorType
                // 205 and above it is replaced by the unit from MyCompleteTabel.
                PhysicalQuantity temp = new PhysicalQuantity(0, UpDateUnit(this.SensorType));

                if (this.FormTransmitter.SensorType >= 205)
                {
                    temp = new PhysicalQuantity(this.FormTransmitter.MyCompleteTabel.UnitNumber, this.FormTransmitter.MyCompleteTabel.UnitName);
                }

                // Three display modes follow. Linearized with engineering units uses the table
                // unit. Linearized without engineering units uses the temperature unit. Not
                // linearized uses the unit picked above.
                if (this.checkBoxLinearize.Checked)
                {
                    if (this.checkBoxEngineering.Checked)
                    {
                        temp = new PhysicalQuantity(this.FormTransmitter.MyCompleteTabel.UnitNumber, this.FormTransmitter.MyCompleteTabel.UnitName);
                        this.LabelRangeLowerUnit.Text = temp.Unit.ToString();
                        this.LabelRangeUpperUnit.Text = temp.Unit.ToString();
                        this.LabelErrorLowerUnit.Text = temp.Unit.ToString();
                        this.LabelErrorUpperUnit.Text = temp.Unit.ToString();
                        this.labelLogTemperature.Text = temp.Unit.ToString();
                        this.labelPlintTempUnit.Text = temp.Unit.ToString();
                        // Ambient labels keep the temperature unit even when the measured quantity
                        // uses an engineering unit.
                        this.labelUnitMaxAmbient.Text = myReferenceUnit.ToString();
                        this.labelUnitMinAmbient.Text = myReferenceUnit.ToString();
                        this.labelUnitCurrent.Text = myReferenceUnit.ToString();
                        this.LabelErrorCorrectionLowerReferenceUnit.Text = temp.Unit.ToString();
                        this.LabelErrorCorrectionUpperReferenceUnit.Text = temp.Unit.ToString();

                        // If reading the combo selection throws, the exception is swallowed and
                        // the default-constructed Unit stays in use for the limit texts.
                        Unit tempOtherUnit = new Unit();
                        try
                        {
                            tempOtherUnit = (Unit)this.ComboOtherUnit.SelectedItem;
                        }
                        catch (Exception)
                        {

                        }
                        // The range limits are divided by 1000 before being shown in the chosen
                        // unit, while MinSpann is passed unscaled.
                        PhysicalQuantity upperLimit = new PhysicalQuantity((rangeMaxUpper / 1000), tempOtherUnit);
                        PhysicalQuantity lowerLimit = new PhysicalQuantity((rangeMinLower / 1000), tempOtherUnit);
                        PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, tempOtherUnit);


                         SensorUpperLimitText = string.Format(MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                         SensorLowerLimitText = string.Format(MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
                    }
                    else
                    {
                        // Linearized without engineering units: every range label shows the
                        // temperature unit, and the limits below are read as °C values.
                        this.LabelRangeLowerUnit.Text = myReferenceUnit.ToString();
                        this.LabelRangeUpperUnit.Text = myReferenceUnit.ToString();
                        this.LabelErrorLowerUnit.Text = myReferenceUnit.ToString();
                        this.LabelErrorUpperUnit.Text = myReferenceUnit.ToString();
                        this.labelLogTemperature.Text = myReferenceUnit.ToString();
                        this.labelPlintTempUnit.Text = myReferenceUnit.ToString();

                        this.labelUnitMaxAmbient.Text = myReferenceUnit.ToString();
                        this.labelUnitMinAmbient.Text = myReferenceUnit.ToString();
                        this.labelUnitCurrent.Text = myReferenceUnit.ToString();

                        this.LabelErrorCorrectionLowerReferenceUnit.Text = myReferenceUnit.ToString();
                        this.LabelErrorCorrectionUpperReferenceUnit.Text = myReferenceUnit.ToString();

                        DifferenceTemperature minSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
                        AbsoluteTemperature upperLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.C);
                        AbsoluteTemperature lowerLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.C);

                         SensorUpperLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                         SensorLowerLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
                    }
                }
                else
                {
                    // Not linearized: the range and error labels show the unit picked from the
                    // sensor type or the table.
                    string temp_eng = temp.Unit.ToString();

                    this.LabelRangeLowerUnit.Text = temp_eng.ToString();
                    this.LabelRangeUpperUnit.Text = temp_eng.ToString();
                    this.LabelErrorLowerUnit.Text = temp_eng.ToString();
                    this.LabelErrorUpperUnit.Text = temp_eng.ToString();
                    this.labelLogTemperature.Text = temp_eng.ToString();
                    this.labelPlintTempUnit.Text = temp_eng.ToString();

                    this.labelUnitMaxAmbient.Text = myReferenceUnit.ToString();
                    this.labelUnitMinAmbient.Text = myReferenceUnit.ToString();
                    this.labelUnitCurrent.Text = myReferenceUnit.ToString();

                    this.LabelErrorCorrectionLowerReferenceUnit.Text = temp_eng.ToString();
                    this.LabelErrorCorrectionUpperReferenceUnit.Text = temp_eng.ToString();

                    // For SensorType 83 or 4, the limits are reloaded from a MineTra._330.Sensor
                    // built for this sensor type. Its values are divided by 1000 and overwrite
                    // rangeMaxUpper, rangeMinLower and MinSpann.
                    if (this.FormTransmitter.SensorType == 83 || this.FormTransmitter.SensorType == 4)
                    {
                        MineTra._330.Sensor Temp_Sensor = new MineTra._330.Sensor();
                        Temp_Sensor = new MineTra._330.Sensor(SensorType, true);
                        rangeMaxUpper = (decimal)Temp_Sensor.MaxUpper / 1000;
                        rangeMinLower = (decimal)Temp_Sensor.MaxLower / 1000;
                        MinSpann = (decimal)Temp_Sensor.Spann / 1000;
                        // This copies the sensor's Temperature flag onto the form, so a later call
                        // to this method can take the temperature branch instead.
                        this.Temperature = Temp_Sensor.Temperature;
                        PhysicalQuantity upperLimit = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(this.SensorType));
                        PhysicalQuantity lowerLimit = new PhysicalQuantity(rangeMinLower, UpDateUnit(this.SensorType));
                        PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, UpDateUnit(this.SensorType));

                         SensorUpperLimitText = string.Format(MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                         SensorLowerLimitText = string.Format(MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
                    }
                    else
                    {
                        // For the other sensor types, the limits and span are read as temperatures
                        // already in the display unit, not in kelvin.
                        AbsoluteTemperature minSpan = new AbsoluteTemperature(MinSpann, myReferenceUnit);
                        AbsoluteTemperature upperLimit = new AbsoluteTemperature(rangeMaxUpper, myReferenceUnit);
                        AbsoluteTemperature lowerLimit = new AbsoluteTemperature(rangeMinLower, myReferenceUnit);

                         SensorUpperLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                         SensorLowerLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
                    }

                }
                // As in the temperature branch, ambient values are stored in kelvin, and a failure
                // only shows a message box.
                try
                {
                    this.textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                    this.textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                    this.textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", myReferenceUnit);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
            }
            // Runs after both branches so the allowed error-correction text always matches the
            // current range.
            UpdateErrorLimitLabel();
        }

        /// <summary>
        /// Re-running the full refresh re-formats every value and resource text with the current
        /// unit and resources.
        /// </summary>
        public override void ApplyDynamicResources()
        {
            this.UpdateTemperatureValues();
        }

        /// <summary>
        /// Shows the largest error correction allowed: 10 % of the current span, taken from
        /// rangeUpper − rangeLower.
        /// </summary>
        private void UpdateErrorLimitLabel()
        {
            if (this.Temperature)
            {
                TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // Example: a range of 273.15–373.15 K gives a span of 100 K, so 10 % is 10 K,
                // which the check below caps at 5 K. A 20 K span gives 2 K, which is left as it
                // is.
                DifferenceTemperature temp = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
                DifferenceTemperature max_temp = new DifferenceTemperature(5, TemperatureUnit.K);

                if (temp > max_temp)
                {
                    temp = max_temp;
                }

                // The difference is formatted through myReferenceUnit, so it shows in the display
                // unit; a difference in °C has the same number as in kelvin.
                this.LabelErrorLimit.Text = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.MaxErrorCorrectionIs, temp);
            }
            else
            {
                // Outside temperature mode there is no cap. Example: a range of 4 to 20 gives 1.6
                // in the unit from UpDateUnit.
                PhysicalQuantity temp = new PhysicalQuantity((decimal)(0.1 * (double)(rangeUpper - rangeLower)), UpDateUnit(this.SensorType));

                this.LabelErrorLimit.Text = string.Format(MineTra.My.Resources.Resources.MaxErrorCorrectionIs, temp);
            }
        }


        #region Methods

        /// <summary>
        /// Checks the upper range box; the branch is chosen by the Temperature flag, then the
        /// linearize box, then the engineering box. No branch sets e.Cancel, so a failed check
        /// reports through SetError but does not keep focus in the box.
        /// </summary>
        public void TextRangeUpper_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal temprangeUpper = 0;
            TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            if (this.Temperature)
            {
                if (!decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // The typed value is in the display unit and is converted to kelvin before it is
                // compared with the kelvin limits.
                decimal rangeUpperTemp = new AbsoluteTemperature(temprangeUpper, myReferenceUnit)[TemperatureUnit.K];
                temprangeUpper = rangeUpperTemp;
                // rangeUpper is assigned before the limit checks, so a numeric value that fails
                // them is still stored. WinForms raises Leave before Validating, so this also
                // replaces the three-place rounding that TextRangeUpper_Leave applied.
                this.rangeUpper = temprangeUpper;
                if (temprangeUpper > this.rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                // Because the lower bound comes from rangeLower, the span check uses the last
                // stored lower value, not the text now in the lower box.
                if (temprangeUpper - this.rangeLower < this.MinSpann)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else if (!this.checkBoxLinearize.Checked)
            {
                // Not linearized: the value is a plain number, checked against rangeMaxUpper and
                // MinSpann directly.
                if (!decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                this.rangeUpper = temprangeUpper;
                if (temprangeUpper > (decimal)this.rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                if (temprangeUpper - this.rangeLower < this.MinSpann)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else if (!this.checkBoxEngineering.Checked)
            {
                // Linearized without engineering units: both boxes must parse, and the lower box's
                // text is used as the bound instead of a span check.
                if (!decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                decimal lowervalue;
                if (!decimal.TryParse(this.TextBoxLowerRange.Text, out lowervalue))
                {
                    SetError(this.TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }

                this.rangeUpper = temprangeUpper;
                // Here the ceiling comes from FormTabel.MaxUpper, not rangeMaxUpper.
                if (temprangeUpper > (decimal)this.FormTabel.MaxUpper)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                if (temprangeUpper < lowervalue)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
            }
            else
            {
                // Linearized with engineering units: the ceiling and minimum span come from
                // FormTabel.
                if (!decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                this.rangeUpper = temprangeUpper;
                // FormTabel.MaxUpper is divided by 1000 to match the scaled limits shown in
                // UpdateTemperatureValues.
                if (temprangeUpper > (decimal)this.FormTabel.MaxUpper/(new decimal(1000)))
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                if (temprangeUpper - this.rangeLower < this.FormTabel.MinSpann)
                {
                    SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            // Reached only when every check passed; the error limit label is refreshed before the
            // error is cleared.
            UpdateErrorLimitLabel();
            ClearError(this.TextBoxRangeUpper);
        }

        /// <summary>
        /// Normalizes the upper box when focus leaves: it parses the text, rounds it to three
        /// decimals, stores it in rangeUpper and rewrites the text. Text that does not parse is
        /// left unchanged, and no error is set.
        /// </summary>
        public void TextRangeUpper_Leave(object sender, EventArgs e)
        {
            TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            decimal temprangeUpper = 0;
            if (this.Temperature)
            {
                if (decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    // Example: 99.96 °C converts to 373.11 K and is kept to three decimals. It is
                    // then shown again with "0.#", so the box reads 100 after rounding to one
                    // decimal.
                    decimal rangeUpperTemp = Decimal.Round(new AbsoluteTemperature(temprangeUpper, myReferenceUnit)[TemperatureUnit.K], 3);
                    rangeUpper = rangeUpperTemp;
                    this.TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", myReferenceUnit);
                    // The high reference box is filled from the range only when it is empty, so a
                    // reference value the user typed is kept.
                    if (this.TextBoxReferenceHigh.Text == "")
                    {
                        this.TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
            else
            {
                // Not in temperature mode, the number is rounded to three decimals. Example:
                // 20.12345 is stored and shown as 20.123.
                if (decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    decimal rangeUpperTemp = Decimal.Round(temprangeUpper, 3);
                    this.rangeUpper = rangeUpperTemp;
                    TextBoxRangeUpper.Text = rangeUpper.ToString();
                    if (this.TextBoxReferenceHigh.Text == "")
                    {
                        this.TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the lower range box against the mode's lower limit and span, then rebuilds both
        /// sensor limit texts. Unlike the upper handler, this method never assigns rangeLower;
        /// TextRangeLowerNew_Leave does that.
        /// </summary>
        public void TextRangeLowerNew_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Temperature)
            {
                TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                decimal temprangeLower = 0;
                if (!decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // Converted to kelvin so it can be compared with rangeMinLower and rangeUpper,
                // which are both kelvin here.
                temprangeLower = new AbsoluteTemperature(temprangeLower, myReferenceUnit)[TemperatureUnit.K];
                if (temprangeLower < (decimal)this.rangeMinLower)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                // Example: rangeUpper 300 K, a typed value of 295 K and MinSpann 10 give a span of
                // 5, so SpanTooNarrow is reported.
                if (this.rangeUpper - temprangeLower < this.MinSpann)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.SpanTooNarrow);
                    return;
                }

                // The limit texts are rebuilt in the current display unit each time the check
                // passes.
                DifferenceTemperature minSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);

                AbsoluteTemperature upperLimit = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature lowerLimit = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);

                this.SensorUpperLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                this.SensorLowerLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
            }
            else if (!this.checkBoxLinearize.Checked)
            {
                // Not linearized: the limits and span are plain numbers in the unit from
                // UpDateUnit.
                decimal temprangeLower = 0;
                if (!decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                if (temprangeLower < (decimal)this.rangeMinLower)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                // Only for SensorType 2 to 4 is a lower value above rangeUpper reported as
                // OutsideRange; the span check below still applies to all types.
                if (this.SensorType >= 2 && this.SensorType <= 4 && temprangeLower > (decimal)this.rangeUpper)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                if (this.rangeUpper - temprangeLower < this.MinSpann)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.SpanTooNarrow);
                    return;
                }

                PhysicalQuantity upperLimit = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(this.SensorType));
                PhysicalQuantity lowerLimit = new PhysicalQuantity(rangeMinLower, UpDateUnit(this.SensorType));
                PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, UpDateUnit(this.SensorType));

                 SensorUpperLimitText = string.Format(MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                 SensorLowerLimitText = string.Format(MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
            }
            else if (!this.checkBoxEngineering.Checked )
            {
                // Linearized without engineering units: only the lower limit and the ordering
                // against rangeUpper are checked, with no span check.
                decimal temprangeLower = 0;
                if (!decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }
                if (temprangeLower < this.rangeMinLower)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                
                if (temprangeLower > this.rangeUpper)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }

                // The limit texts here come from FormTabel, read as temperatures in the display
                // unit.
                TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                AbsoluteTemperature minSpan = new AbsoluteTemperature((decimal)this.FormTabel.MinSpann, myReferenceUnit);
                AbsoluteTemperature upperLimit = new AbsoluteTemperature((decimal)this.FormTabel.MaxUpper, myReferenceUnit);
                AbsoluteTemperature lowerLimit = new AbsoluteTemperature((decimal)this.FormTabel.MaxLower, myReferenceUnit);

                this.SensorUpperLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                this.SensorLowerLimitText = string.Format(myReferenceUnit, MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
            }
            else
            {
                // Linearized with engineering units: both boxes must parse, and the upper box's
                // text, not rangeUpper, is the bound.
                decimal temprangeLower = 0;
                if (!decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }

                decimal temprangeUpper = 0;
                if (!decimal.TryParse(this.TextBoxRangeUpper.Text, out temprangeUpper))
                {
                    SetError(this.TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
                    return;
                }

                // The lower limit is FormTabel.MaxLower divided by 1000, while the check below
                // uses FormTabel.MaxUpper without scaling.
                if (temprangeLower < this.FormTabel.MaxLower/(decimal)(1000))
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                if (temprangeLower > (decimal)this.FormTabel.MaxUpper)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }

                if (temprangeLower > temprangeUpper)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                    return;
                }
                // As in UpdateTemperatureValues, an exception from the combo selection leaves the
                // default Unit in place.
                Unit tempOtherUnit = new Unit();
                try
                {
                    tempOtherUnit = (Unit)this.ComboOtherUnit.SelectedItem;
                }
                catch (Exception)
                {

                }
                PhysicalQuantity upperLimit = new PhysicalQuantity((rangeMaxUpper / 1000), tempOtherUnit);
                PhysicalQuantity lowerLimit = new PhysicalQuantity((rangeMinLower / 1000), tempOtherUnit);
                PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, tempOtherUnit);

                 SensorUpperLimitText = string.Format(MineTra.My.Resources.Resources.UpperSensorMaxValue, upperLimit);
                 SensorLowerLimitText = string.Format(MineTra.My.Resources.Resources.LowerSensorLimits, lowerLimit, minSpan);
            }

            // Runs for all four modes once their checks pass.
            UpdateErrorLimitLabel();
            ClearError(this.TextBoxLowerRange);
        }

        /// <summary>
        /// Mirrors TextRangeUpper_Leave for the lower box: it converts to kelvin when needed,
        /// rounds to three decimals, stores rangeLower and rewrites the text. Unparsable text is
        /// ignored.
        /// </summary>
        public void TextRangeLowerNew_Leave(object sender, EventArgs e)
        {
            TemperatureUnit myReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            decimal temprangeLower = 0;
            if (this.Temperature)
            {

                if (decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    // Rounding happens in kelvin, and the box is then redrawn with one optional
                    // decimal in the display unit.
                    decimal rangeLowerTemp = Decimal.Round(new AbsoluteTemperature(temprangeLower, myReferenceUnit)[TemperatureUnit.K], 3);
                    this.rangeLower = rangeLowerTemp;
                    this.TextBoxLowerRange.Text = new AbsoluteTemperature(this.rangeLower, TemperatureUnit.K).ToString("0.#", myReferenceUnit);
                    // The low reference box is seeded from the range only when it is empty.
                    if (this.TextBoxReferenceLow.Text == "")
                    {
                        this.TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }
            else
            {
                // Plain numbers are rounded to three decimals and written back with
                // decimal.ToString, so trailing zeros of the typed value can remain.
                if (decimal.TryParse(this.TextBoxLowerRange.Text, out temprangeLower))
                {
                    decimal rangeLowerTemp = Decimal.Round(temprangeLower, 3);
                    this.rangeLower = rangeLowerTemp;
                    this.TextBoxLowerRange.Text = rangeLower.ToString();
                    if (this.TextBoxReferenceLow.Text == "")
                    {
                        this.TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                    }
                }
            }
        }


        /// <summary>
        /// Accepts a fixed cold-junction temperature between 233.15 K and 358.15 K inclusive (−40
        /// °C to 85 °C), typed in the display unit, and stores it in kelvin.
        /// </summary>
        public void TextFixedCJC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal tempTemperature = 0;
            if (!decimal.TryParse(this.TextFixedCJC.Text, out tempTemperature))
            {
                SetError(this.TextFixedCJC, MineTra.My.Resources.Resources.MustBeNumeric);
                return;
            }
            // The typed number is read in the current display unit, so the bounds below hold
            // whatever unit the user has chosen.
            AbsoluteTemperature tempLimit = new AbsoluteTemperature(tempTemperature, new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit));
            if (tempLimit < new AbsoluteTemperature(233.15m, TemperatureUnit.K))
            {
                SetError(this.TextFixedCJC, MineTra.My.Resources.Resources.OutsideRange);
                return;
            }
            if (tempLimit > new AbsoluteTemperature(358.15m, TemperatureUnit.K))
            {
                SetError(this.TextFixedCJC, MineTra.My.Resources.Resources.OutsideRange);
                return;
            }
            try
            {
                TemperatureUnit myOurReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // The kelvin value is built by formatting with "0.##" and parsing back, so
                // fixedTemperature keeps at most two decimals. Any exception here is swallowed,
                // which leaves the previous fixedTemperature in place while the error is still
                // cleared.
                this.fixedTemperature = Decimal.Parse(new AbsoluteTemperature(Decimal.Parse(this.TextFixedCJC.Text), myOurReferenceUnit).ToString("0.##", TemperatureUnit.K));
            }
            catch (Exception)
            {
            }
            ClearError(this.TextFixedCJC);
        }

        /// <summary>
        /// Runs when focus leaves the CJC box. It only rejects values below 0 K; the narrower band
        /// is enforced by TextFixedCJC_Validating, which WinForms raises after Leave.
        /// </summary>
        public void TextFixedCJC_Leave(object sender, EventArgs e)
        {
            decimal fixedCJC1;
            if (!decimal.TryParse(this.TextFixedCJC.Text, out fixedCJC1))
            {
                SetError(this.TextFixedCJC, MineTra.My.Resources.Resources.MustBeNumeric);
                return;
            }
            AbsoluteTemperature fixedCJC2 = new AbsoluteTemperature(fixedCJC1, new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit));
            if (fixedCJC2 < new AbsoluteTemperature(0, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, MineTra.My.Resources.Resources.OutsideRange);
                return;
            }
            TemperatureUnit myOurReferenceUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            // The value is stored in kelvin, rounded to two decimals through the same
            // format-and-parse step as the Validating handler.
            this.fixedTemperature = Decimal.Parse(new AbsoluteTemperature(Decimal.Parse(this.TextFixedCJC.Text), myOurReferenceUnit).ToString("0.##", TemperatureUnit.K));

            // The box keeps the display-unit value, rounded with Math.Round to two decimals.
            // Decimal midpoints round to even, so 21.125 becomes 21.12.
            this.TextFixedCJC.Text = Convert.ToString(Math.Round(fixedCJC1, 2));
            ClearError(this.TextFixedCJC);
        }

        /// <summary>
        /// Blocks pasting clipboard text that contains any character outside the code range 32–127,
        /// so a paste cannot bring in characters the KeyPress filter would reject.
        /// </summary>
        public void TextDevInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // & binds tighter than |, so this reads as (Ctrl+V) or (Shift+Insert). The
            // non-short-circuit operators evaluate both sides, which has no side effects here.
            if (((e.KeyCode == System.Windows.Forms.Keys.V) & (e.Control)) | (e.KeyCode == System.Windows.Forms.Keys.Insert) & (e.Shift))
            {
                if (Clipboard.ContainsText())
                {
                        string TempClip = Clipboard.GetText();
                        for (int i = 0; i < TempClip.Length; i++)
                        {
                            char CurrentChar = TempClip[i];
                            // The first character found outside the range suppresses the key
                            // stroke, and the scan stops there.
                            if ((CurrentChar < 32) | (CurrentChar > 127))
                            {
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Drops typed characters outside 32–126, which covers control codes and non-ASCII.
        /// Backspace (8) still passes so deleting keeps working.
        /// </summary>
        public void TextDevInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar > 126) | (e.KeyChar < 32))
            {
                // Setting Handled stops the character from reaching the text box.
                if (e.KeyChar != 8) e.Handled = true;
            }
        }

        /// <summary>
        /// Same as TextDevInfo_KeyPress but the lower bound is 33, so spaces are also rejected;
        /// backspace still passes.
        /// </summary>
        public void PasswordText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar > 126) | (e.KeyChar < 33))
            {
                if (e.KeyChar != 8) e.Handled = true;
            }
        }
        #endregion


    }
}
