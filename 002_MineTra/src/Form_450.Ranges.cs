/*
 * Shows, validates and normalises a transmitter form's measuring range, error-correction points
 * and fixed cold-junction temperature, and restricts which characters the device-info and password
 * boxes accept. Temperature sensors keep their values in kelvin and display them in the unit
 * chosen in the user settings. Other sensors show raw values with a unit taken from the sensor
 * type, from the linearisation table or from the unit combo box. The fields rangeLower,
 * rangeUpper, rangeMaxUpper, rangeMinLower, MinSpann and fixedTemperature are shared by all
 * handlers, and the Temperature flag plus the linearise and engineering check boxes pick which
 * branch each one takes. Validating handlers report problems through SetError/ClearError, Leave
 * handlers round and rewrite the text, and both range paths end by refreshing the error-limit
 * label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_450 : FormTransmitter
    {

        /// <summary> 
        /// Update all UI fields which contains temperature values 
        /// </summary>
        protected override void UpdateTemperatureValues()
        {
            // Update temperature related UI fields
            if (this.Temperature)
            {
                // Stored values are in kelvin, so each is wrapped as an AbsoluteTemperature in K
                // and printed in the unit from the user setting. Changing the setting and calling
                // this method again redisplays everything without touching the stored numbers.
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                // Range boxes are formatted with at most one decimal ("0.#"), while the four
                // error-correction boxes below use two ("0.##").
                TextBoxLowerRange.Text = new AbsoluteTemperature(this.rangeLower, TemperatureUnit.K).ToString("0.#", temperatureUnit);
                TextBoxRangeUpper.Text = new AbsoluteTemperature(this.rangeUpper, TemperatureUnit.K).ToString("0.#", temperatureUnit);
                TextBoxReferenceHigh.Text = new AbsoluteTemperature(this.errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", temperatureUnit);
                TextBoxReferenceLow.Text = new AbsoluteTemperature(this.errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", temperatureUnit);
                TextBoxMeasuredHigh.Text = new AbsoluteTemperature(this.errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", temperatureUnit);
                TextBoxMeasuredLow.Text = new AbsoluteTemperature(this.errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", temperatureUnit);
                
                // The ambient readings get their own try block, so a failure while formatting them
                // shows a message box but does not stop the unit labels and limit texts below from
                // being updated.
                try
                {
                    this.textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                    this.textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                    this.textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }
                
                // In the temperature case every unit label, the ambient ones included, shows the
                // same user-selected unit.
                LabelRangeLowerUnit.Text = temperatureUnit.ToString();
                LabelRangeUpperUnit.Text = temperatureUnit.ToString();
                LabelErrorLowerUnit.Text = temperatureUnit.ToString();
                LabelErrorUpperUnit.Text = temperatureUnit.ToString();
                labelLogTemperature.Text = temperatureUnit.ToString();
                labelPlintTempUnit.Text = temperatureUnit.ToString();   
                labelUnitMaxAmbient.Text = temperatureUnit.ToString();      
                labelUnitMinAmbient.Text = temperatureUnit.ToString();
                labelUnitCurrent.Text = temperatureUnit.ToString();
                LabelErrorCorrectionLowerReferenceUnit.Text = temperatureUnit.ToString();
                LabelErrorCorrectionUpperReferenceUnit.Text = temperatureUnit.ToString();
                
                // The minimum span goes into the lower-limit text as a DifferenceTemperature built
                // in Celsius, while the sensor limits, held in kelvin like the range, go in as
                // AbsoluteTemperature values.
                DifferenceTemperature temperatureDifMinSpan = new DifferenceTemperature((double)this.MinSpann, TemperatureUnit.C);
                AbsoluteTemperature temperatureMinSpann = new AbsoluteTemperature(this.MinSpann, TemperatureUnit.C);
                AbsoluteTemperature rangeMaxUpperTemp = new AbsoluteTemperature(this.rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature rangeMinLowerTemp = new AbsoluteTemperature(this.rangeMinLower, TemperatureUnit.K);
                // Passing temperatureUnit as the format provider lets the unit object format the
                // temperature arguments placed in the resource pattern.
                SensorUpperLimitText = string.Format(temperatureUnit, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                SensorLowerLimitText = string.Format(temperatureUnit, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureDifMinSpan);
                // The fixed cold-junction temperature is also stored in kelvin and shown with two
                // decimals, matching the format it is parsed back from in TextFixedCJC_Validating.
                TextFixedCJC.Text = new AbsoluteTemperature(this.fixedTemperature, TemperatureUnit.K).ToString("0.##", temperatureUnit);
                LabelFixedUnit.Text = temperatureUnit.ToString();
            }
            else
            {
                // Even for non-temperature sensors the ambient readings and their labels are
                // temperatures, so the user's temperature unit is still needed here.
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                // Update non-temperature related UI fields
                TextBoxLowerRange.Text = System.Convert.ToString(this.rangeLower);
                TextBoxRangeUpper.Text = System.Convert.ToString(this.rangeUpper);
                TextBoxMeasuredLow.Text = System.Convert.ToString(Math.Round(this.errorCorrectionLower, 3));
                TextBoxMeasuredHigh.Text = System.Convert.ToString(Math.Round(this.errorCorrectionUpper, 3));
                this.DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
                this.DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;
                TextBoxMeasuredLow.Text = System.Convert.ToString(Math.Round(this.measuredValueLower, 3));
                TextBoxMeasuredHigh.Text = System.Convert.ToString(Math.Round(this.measuredValueUpper, 3));
                // In this branch the reference points are set equal to the range ends by copying
                // the range boxes' text.
                TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                TextBoxReferenceLow.Text = TextBoxLowerRange.Text;

                // The default unit comes from UpDateUnit for the sensor type. For sensor types of
                // 205 and above it is replaced by the unit number and name of the linearisation
                // table.
                PhysicalQuantity tempsensor = new PhysicalQuantity(0, UpDateUnit(this.SensorType));
                if (this.FormTransmitter.SensorType >= 205)
                {
                    tempsensor = new PhysicalQuantity(this.FormTransmitter.MyCompleteTabel.UnitNumber, this.FormTransmitter.MyCompleteTabel.UnitName );
                }
    
                // There are three display cases: linearised with engineering units uses the table
                // unit and the combo's unit, linearised without engineering uses the user's
                // temperature unit, and not linearised uses the sensor's own unit.
                if (checkBoxLinearize.Checked)
                {
                    if (checkBoxEngineering.Checked)
                    {
                        // Every range and error label takes the table unit, while the three
                        // ambient labels keep the temperature unit because ambient readings are
                        // always temperatures.
                        tempsensor = new PhysicalQuantity(this.FormTransmitter.MyCompleteTabel.UnitNumber, this.FormTransmitter.MyCompleteTabel.UnitName);
                        LabelRangeLowerUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        LabelRangeUpperUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        LabelErrorLowerUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        LabelErrorUpperUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        labelLogTemperature.Text =  ((Unit)tempsensor.Unit).ToString();
                        labelPlintTempUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        labelUnitMaxAmbient.Text = temperatureUnit.ToString();      
                        labelUnitMinAmbient.Text = temperatureUnit.ToString();
                        labelUnitCurrent.Text = temperatureUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text = ((Unit)tempsensor.Unit).ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = ((Unit)tempsensor.Unit).ToString();
                   
                        // sensorUnit starts as a new Unit and is replaced by the combo box
                        // selection. If the cast throws, the exception is swallowed and the
                        // default unit stays.
                        Unit sensorUnit;
                        sensorUnit = new Unit();
                        try
                        {
                            sensorUnit = (Unit)ComboOtherUnit.SelectedItem;
                        }
                        catch (Exception ex)
                        {
                        }

                        decimal sensorMaxUpper = this.FormTabel.MaxUpper;
                        // Both sensor limits are divided by 1000 before being shown in the
                        // selected unit, while MinSpann is used undivided. For example, a
                        // rangeMaxUpper of 20000 is shown as 20.
                        PhysicalQuantity rangeMaxUpperTemp = new PhysicalQuantity(rangeMaxUpper / 1000, sensorUnit);
                        PhysicalQuantity rangeMinLowerTemp = new PhysicalQuantity(rangeMinLower / 1000, sensorUnit);
                        PhysicalQuantity temperatureMinSpann = new PhysicalQuantity(MinSpann, sensorUnit);
                        // A null format provider makes string.Format use the current culture for
                        // the PhysicalQuantity arguments.
                        SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                        SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpann);
                    }
                    else
                    {
                        // Linearised to a temperature without engineering units, so every label
                        // shows the user's temperature unit.
                        LabelRangeLowerUnit.Text = temperatureUnit.ToString();
                        LabelRangeUpperUnit.Text = temperatureUnit.ToString();
                        LabelErrorLowerUnit.Text = temperatureUnit.ToString();
                        LabelErrorUpperUnit.Text =temperatureUnit.ToString();
                        labelLogTemperature.Text = temperatureUnit.ToString();
                        labelPlintTempUnit.Text =temperatureUnit.ToString();
                        labelUnitMaxAmbient.Text = temperatureUnit.ToString();      
                        labelUnitMinAmbient.Text = temperatureUnit.ToString();
                        labelUnitCurrent.Text = temperatureUnit.ToString();
                        LabelErrorCorrectionLowerReferenceUnit.Text =temperatureUnit.ToString();
                        LabelErrorCorrectionUpperReferenceUnit.Text = temperatureUnit.ToString();

                        // Here the limits are read as Celsius values, whereas the temperature
                        // branch above reads them as kelvin.
                        DifferenceTemperature temperatureMinSpann = new DifferenceTemperature((double)this.MinSpann, TemperatureUnit.C);
                        AbsoluteTemperature rangeMaxUpperTemp = new AbsoluteTemperature(this.rangeMaxUpper, TemperatureUnit.C);
                        AbsoluteTemperature rangeMinLowerTemp = new AbsoluteTemperature(this.rangeMinLower, TemperatureUnit.C);
                        SensorUpperLimitText = string.Format(temperatureUnit, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                        SensorLowerLimitText = string.Format(temperatureUnit, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpann);
                    }
                }
                else
                {
                    // The sensor unit's text is used for the range and error labels, and the
                    // ambient labels again keep the temperature unit.
                    string tempSensorUnit = tempsensor.Unit.ToString();
                    LabelRangeLowerUnit.Text = tempSensorUnit.ToString();
                    LabelRangeUpperUnit.Text = tempSensorUnit.ToString();
                    LabelErrorLowerUnit.Text = tempSensorUnit.ToString();
                    LabelErrorUpperUnit.Text = tempSensorUnit.ToString(); 
                    labelLogTemperature.Text = tempSensorUnit.ToString();
                    labelPlintTempUnit.Text = tempSensorUnit.ToString();
                    labelUnitMaxAmbient.Text = temperatureUnit.ToString();      
                    labelUnitMinAmbient.Text = temperatureUnit.ToString();
                    labelUnitCurrent.Text = temperatureUnit.ToString();
                    LabelErrorCorrectionLowerReferenceUnit.Text = tempSensorUnit.ToString();
                    LabelErrorCorrectionUpperReferenceUnit.Text = tempSensorUnit.ToString();

                    // For these two sensor types the limits are reloaded from a _330.Sensor built
                    // for this.SensorType. This overwrites rangeMaxUpper, rangeMinLower and
                    // MinSpann (each divided by 1000, so 20000 becomes 20) and also the
                    // Temperature flag. Because UpdateErrorLimitLabel at the end reads
                    // Temperature, the sensor's flag decides which branch it takes.
                    if (this.FormTransmitter.SensorType == 83 | this.FormTransmitter.SensorType == 4)
                    {
                        _330.Sensor sensor = new _330.Sensor();
                        sensor = new _330.Sensor(this.SensorType, true);

                        rangeMaxUpper = (decimal)sensor.MaxUpper / 1000;
                        rangeMinLower = (decimal)sensor.MaxLower / 1000;
                        MinSpann = (decimal)sensor.Spann / 1000;

                        Temperature = sensor.Temperature;

                        // The reloaded limits are shown in the unit UpDateUnit returns for the
                        // sensor type, with no further scaling.
                        PhysicalQuantity rangeMaxUpperTemp = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(this.SensorType));
                        PhysicalQuantity rangeMinLowerTemp = new PhysicalQuantity(rangeMinLower, UpDateUnit(this.SensorType));
                        PhysicalQuantity temperatureMinSpann = new PhysicalQuantity(MinSpann, UpDateUnit(this.SensorType));
                        SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                        SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpann);
                    }
                    else
                    {
                        // For all other sensors the stored limits and span are wrapped as absolute
                        // temperatures in the user's unit, with no conversion from kelvin.
                        AbsoluteTemperature temperatureMinSpann = new AbsoluteTemperature(this.MinSpann, temperatureUnit);
                        AbsoluteTemperature rangeMaxUpperTemp = new AbsoluteTemperature(this.rangeMaxUpper, temperatureUnit);
                        AbsoluteTemperature rangeMinLowerTemp = new AbsoluteTemperature(this.rangeMinLower, temperatureUnit);
                        SensorUpperLimitText = string.Format(temperatureUnit, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                        SensorLowerLimitText = string.Format(temperatureUnit, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpann);
                    }
                }

                // The ambient readings are formatted exactly as in the temperature branch, since
                // they are kelvin values whatever the sensor type.
                try
                {
                    this.textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                    this.textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                    this.textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", temperatureUnit);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }

            }
            // Both branches end here so that the error-limit label reflects the current rangeLower
            // and rangeUpper.
            UpdateErrorLimitLabel();
        }

        /// <summary> 
        /// Apply all dynamic resources
        /// </summary>
        public override void ApplyDynamicResources()
        { 
            // Update all UI fields which contains temperature values
            this.UpdateTemperatureValues();
        }
        /// <summary>
        /// Shows the largest permitted error correction, which is 10 % of the configured span
        /// (rangeUpper − rangeLower). For temperature sensors it is capped at 5 K. For example, a
        /// range of 273.15–373.15 K has a span of 100 K, giving 10 K, which is capped to 5 K. A
        /// span of 30 K gives 3 K.
        /// </summary>
        private void UpdateErrorLimitLabel()
        {
            if (this.Temperature)
            {
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                DifferenceTemperature errorLimit = new DifferenceTemperature(0.1d * (double)(this.rangeUpper - this.rangeLower), TemperatureUnit.K);
                DifferenceTemperature maximumErrorLimit = new DifferenceTemperature(5d, TemperatureUnit.K);
                // The cap is applied by comparing two DifferenceTemperature values and keeping the
                // smaller one.
                if (errorLimit > maximumErrorLimit)
                {
                    errorLimit = maximumErrorLimit;
                }
                // The limit is stored as a kelvin difference but printed in the user's unit
                // through the format provider.
                LabelErrorLimit.Text = string.Format(temperatureUnit, My.Resources.Resources.MaxErrorCorrectionIs, errorLimit);
            }
            else
            {
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                DifferenceTemperature errorLimit = new DifferenceTemperature(0.1d * (double)(this.rangeUpper - this.rangeLower), TemperatureUnit.K);
                DifferenceTemperature maximumErrorLimit = new DifferenceTemperature(0.1d * (double)(this.rangeUpper - this.rangeLower), TemperatureUnit.K);
                PhysicalQuantity temperatureMinSpann = new PhysicalQuantity(MinSpann, UpDateUnit(this.SensorType));
                string sensorUnit = temperatureMinSpann.Unit.ToString();
                // For non-temperature sensors the 10 % is not capped and is labelled with the unit
                // UpDateUnit gives for the sensor type. For example, a 4–20 range gives 1.6.
                PhysicalQuantity errorLimitTemp = new PhysicalQuantity((decimal)(0.1d * (double)(this.rangeUpper - this.rangeLower)), UpDateUnit(this.SensorType));
                LabelErrorLimit.Text = string.Format(null, My.Resources.Resources.MaxErrorCorrectionIs, errorLimitTemp);
            }
        }
        /// <summary>
        /// Checks the upper range entry against the sensor's maximum and the minimum span, using a
        /// different rule set for each sensor mode. Errors are reported only through SetError
        /// followed by an early return, and the CancelEventArgs is not touched. In every branch
        /// rangeUpper is assigned before the limit checks, so a rejected value is still stored
        /// while the error stays visible.
        /// </summary>
        public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
        {
            decimal result;
            result = new decimal();
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            if (this.Temperature)
            {
                // The entry is read in the user's unit and converted to kelvin before comparing,
                // because rangeMaxUpper, rangeLower and MinSpann are kelvin-based here. For
                // example, an entry of 100 in °C is compared as 373.15 K.
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out result))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                decimal temperature = new AbsoluteTemperature(result, temperatureUnit)[TemperatureUnit.K];
                result = Math.Round(temperature, 3);
                result = temperature;
                this.rangeUpper = result;
                if (result > rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                // The span check uses the stored rangeLower. For example, with rangeLower 273.15,
                // MinSpann 10 and an entry of 280 K, the span is 6.85, so the entry is rejected as
                // too narrow.
                if (result - rangeLower < MinSpann)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else if (!checkBoxLinearize.Checked)
            {

                // Non-linearised, non-temperature sensor: the raw entry is compared directly with
                // rangeMaxUpper and with the stored lower range plus MinSpann.
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out result))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                this.rangeUpper = result;
                if (result > rangeMaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (result - rangeLower < this.MinSpann)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }
            else if (!checkBoxEngineering.Checked)
            {
                // Linearised without engineering units: the lower box is also parsed, and the
                // upper entry must not exceed the table's MaxUpper or fall below the lower entry.
                // No span check is made in this case.
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out result))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                decimal readingLower;
                if (!decimal.TryParse(TextBoxLowerRange.Text, out readingLower))
                 {
                     // A non-numeric lower box is reported on the upper box, because that is the
                     // control being validated.
                     SetError(this.TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                     return;
                 }

                this.rangeUpper = result;
                if (result > FormTabel.MaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (result > FormTabel.MaxUpper)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                // For example, a lower value of 10 with an upper entry of 5 is rejected as out of
                // range.
                if (result < readingLower )
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
            }
            else
            {
                // Linearised with engineering units: the table's MaxUpper is divided by 1000
                // before comparing, so a MaxUpper of 50000 allows entries up to 50. The span is
                // checked against the table's MinSpann rather than the form's.
                if (!decimal.TryParse(TextBoxRangeUpper.Text, out result))
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                this.rangeUpper = result;
                if (result > (decimal)FormTabel.MaxUpper / 1000)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (result - rangeLower < FormTabel.MinSpann)
                {
                    SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
            }

            // Reached only when every check for the active branch has passed. The error is cleared
            // after the label is refreshed with the newly stored rangeUpper.
            UpdateErrorLimitLabel();
            ClearError(TextBoxRangeUpper);
        }

        /// <summary>
        /// Normalises the upper range text when focus leaves the box and seeds the upper reference
        /// point if it is still empty. If the text does not parse, nothing is changed.
        /// </summary>
        public void TextRangeUpper_Leave(object sender, EventArgs e)
        {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal result;
            result = new decimal();
            if (this.Temperature)
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out result))
                {
                    // The value is stored in kelvin rounded to three decimals but written back
                    // with at most one decimal in the user's unit, so the box can show fewer
                    // digits than are stored.
                    decimal temperature = new AbsoluteTemperature(result, temperatureUnit)[TemperatureUnit.K];
                    this.rangeUpper = Math.Round(temperature, 3);
                    TextBoxRangeUpper.Text = new AbsoluteTemperature(this.rangeUpper, TemperatureUnit.K).ToString("0.#", temperatureUnit);

                    // The reference box is filled only when it is empty, so a reference the user
                    // has already typed is never overwritten.
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                 }
            }
            else if (decimal.TryParse(TextBoxRangeUpper.Text, out result))
            {
                // Non-temperature entries are rounded to three decimals, for example 12.34567
                // becomes 12.346, and that rounded value is both stored and written back.
                decimal value = Math.Round(result, 3);
                this.rangeUpper = value;
                TextBoxRangeUpper.Text = System.Convert.ToString(this.rangeUpper);

                if (TextBoxReferenceHigh.Text == "")
                {
                    TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                }
            }
        }
        /// <summary>
        /// Checks the lower range entry and, if it passes, rebuilds the two sensor-limit texts for
        /// the active mode. This handler never assigns rangeLower; only TextRangeLowerNew_Leave
        /// stores it. The span checks therefore compare the entry against the stored rangeUpper.
        /// </summary>
        public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
        {
            if (this.Temperature)
            {
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                decimal result;
                result = new decimal();
                if (!decimal.TryParse(TextBoxLowerRange.Text, out result))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // The entry is converted from the user's unit to kelvin, so it can be compared
                // with the kelvin-based rangeMinLower and rangeUpper.
                result = new AbsoluteTemperature(result, temperatureUnit)[TemperatureUnit.K];
                if (result < rangeMinLower)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (this.rangeUpper - result < this.MinSpann)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
                // These limit texts are built exactly as in the temperature branch of
                // UpdateTemperatureValues.
                DifferenceTemperature temperatureDifMinSpan = new DifferenceTemperature((double)this.MinSpann, TemperatureUnit.C);
                AbsoluteTemperature temperatureMinSpan = new AbsoluteTemperature(this.MinSpann, TemperatureUnit.C);
                AbsoluteTemperature rangeMaxUpperTemp = new AbsoluteTemperature(this.rangeMaxUpper, TemperatureUnit.K);
                AbsoluteTemperature rangeMinLowerTemp = new AbsoluteTemperature(this.rangeMinLower, TemperatureUnit.K);
                SensorUpperLimitText = string.Format(temperatureUnit, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                SensorLowerLimitText = string.Format(temperatureUnit, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureDifMinSpan);
            }
            else if (!checkBoxLinearize.Checked)
            {
                Decimal result = new Decimal();
                if (!Decimal.TryParse(TextBoxLowerRange.Text, out result))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                if (result < this.rangeMinLower)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                // Only sensor types 2, 3 and 4 also reject a lower value above the stored upper
                // value. All other types rely on the span check that follows.
                switch (SensorType)
                {
                    case 3:
                    case 2:
                    case 4: if (result > this.rangeUpper)
                        {
                            SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                            return;
                        }

                        break;
                }

                    // For example, with rangeUpper 20 and MinSpann 5, an entry of 16 leaves a span
                    // of 4 and is rejected.
                    if (this.rangeUpper - result < this.MinSpann)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
                    return;
                }
                // The limits are shown undivided, in the unit UpDateUnit returns for the sensor
                // type.
                PhysicalQuantity temperatureMinSpan = new PhysicalQuantity(this.MinSpann, UpDateUnit(this.SensorType));
                PhysicalQuantity rangeMaxUpperTemp = new PhysicalQuantity(this.rangeMaxUpper, UpDateUnit(this.SensorType));
                PhysicalQuantity rangeMinLowerTemp = new PhysicalQuantity(this.rangeMinLower, UpDateUnit(this.SensorType));
                SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpan);
            }
            else if (!checkBoxEngineering.Checked)
                {
                // Linearised without engineering units: only the bounds and the lower ≤ upper rule
                // are checked, with no span check. The limit texts then come from the table's
                // values, wrapped in the user's unit.
                Decimal result = new Decimal();
                if (!Decimal.TryParse(TextBoxLowerRange.Text, out result))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }

                if (result < this.rangeMinLower)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                if (result > this.rangeUpper)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                AbsoluteTemperature MinSpan = new AbsoluteTemperature(FormTabel.MinSpann, temperatureUnit);
                AbsoluteTemperature UpperRange = new AbsoluteTemperature(FormTabel.MaxUpper, temperatureUnit);
                AbsoluteTemperature LowerRange = new AbsoluteTemperature(FormTabel.MaxLower, temperatureUnit);
                SensorUpperLimitText = string.Format(temperatureUnit, My.Resources.Resources.UpperSensorMaxValue, UpperRange);
                SensorLowerLimitText = string.Format(temperatureUnit, My.Resources.Resources.LowerSensorLimits, LowerRange, MinSpan);
            }
            else
            {
                // Linearised with engineering units: both boxes are parsed. A non-numeric upper
                // box is reported on the lower box.
                Decimal lowRange = new Decimal();
                if (!Decimal.TryParse(TextBoxLowerRange.Text, out lowRange))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                Decimal highRange = new Decimal();
                if (!Decimal.TryParse(TextBoxRangeUpper.Text, out highRange))
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // The table's MaxLower is divided by 1000 for this bound, while the MaxUpper
                // comparison just below uses the table value as stored.
                if (lowRange < (decimal)this.FormTabel.MaxLower / 1000)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                if (lowRange > this.FormTabel.MaxUpper)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                if (lowRange > highRange)
                {
                    SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
                    return;
                }

                // The unit comes from the combo box, as in UpdateTemperatureValues, but here
                // rangeMaxUpper and rangeMinLower are shown without dividing by 1000.
                Unit sensorUnit;
                sensorUnit = new Unit();
                try
                {
                    sensorUnit = (Unit)ComboOtherUnit.SelectedItem;
                }
                catch (Exception ex)
                {
                }

                PhysicalQuantity rangeMaxUpperTemp = new PhysicalQuantity(rangeMaxUpper, sensorUnit);
                PhysicalQuantity rangeMinLowerTemp = new PhysicalQuantity(rangeMinLower, sensorUnit);
                PhysicalQuantity temperatureMinSpan = new PhysicalQuantity(MinSpann, sensorUnit);
                SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, rangeMaxUpperTemp);
                SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, rangeMinLowerTemp, temperatureMinSpan);
            }
            // Reached only when every check has passed, so the error label and the cleared error
            // reflect an accepted entry.
            UpdateErrorLimitLabel();
            ClearError(TextBoxLowerRange);
        }
        /// <summary>
        /// Normalises the lower range text on leaving and seeds the lower reference point if it is
        /// empty, mirroring TextRangeUpper_Leave.
        /// </summary>
        public void TextRangeLowerNew_Leave(object sender, EventArgs e)
        {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal result;
            result = new decimal();
            // The Temperature flag and the parse share one condition. If Temperature is true but
            // the text does not parse, control falls to the else-if, which parses again, fails,
            // and leaves everything unchanged.
            if (this.Temperature && decimal.TryParse(TextBoxLowerRange.Text, out result))
            {
                // The value is stored in kelvin rounded to three decimals and redisplayed with at
                // most one decimal in the user's unit.
                decimal temperature = new AbsoluteTemperature(result, temperatureUnit)[TemperatureUnit.K];
                this.rangeLower = Math.Round(temperature, 3);
                TextBoxLowerRange.Text = new AbsoluteTemperature(this.rangeLower, TemperatureUnit.K).ToString("0.#", temperatureUnit);

                if (TextBoxReferenceLow.Text == "")
                {
                    TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                   
                }
            }
            else if (decimal.TryParse(TextBoxLowerRange.Text, out result))
            {
                // Non-temperature entries are rounded to three decimals, then stored and written
                // back.
                decimal value = Math.Round(result, 3);
                this.rangeLower = value;
                TextBoxLowerRange.Text = System.Convert.ToString(this.rangeLower);

                if (TextBoxReferenceLow.Text == "")
                {
                    TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
                }

             }
        }
        /// <summary>
        /// Accepts a fixed cold-junction temperature between 233.15 K and 358.15 K (−40 °C to 85
        /// °C), comparing after converting the entry from the user's unit.
        /// </summary>
        public void TextFixedCJC_Validating(object sender, CancelEventArgs e)
        {
            decimal result;
            result = new decimal();
            if (!decimal.TryParse(TextFixedCJC.Text, out result))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }
            AbsoluteTemperature fixedTemp = new AbsoluteTemperature(result, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit));
            if (fixedTemp < new AbsoluteTemperature(233.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            if (fixedTemp > new AbsoluteTemperature(358.15m, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            try
            {
                TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                // The kelvin value is formatted with "0.##" and parsed back, so fixedTemperature
                // keeps at most two decimals. For example, 25 °C is stored as 298.15. Both
                // formatting and parsing use the current culture, so the round trip matches. If it
                // throws, the exception is swallowed and fixedTemperature keeps its previous
                // value.
                fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), temperatureUnit).ToString("0.##", TemperatureUnit.K));
            }
            catch (Exception ex)
            {
            }
            ClearError(TextFixedCJC);
        }

        /// <summary>
        /// On leaving the box, this handler only rejects entries below 0 K; the 233.15–358.15 K
        /// window is enforced only in TextFixedCJC_Validating.
        /// </summary>
        public void TextFixedCJC_Leave(object sender, EventArgs e)
        {
            decimal result;
            result = new decimal();
            if (!decimal.TryParse(TextFixedCJC.Text, out result))
            {
                SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
                return;
            }
            if (new AbsoluteTemperature(result, new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit)) < new AbsoluteTemperature(0, TemperatureUnit.K))
            {
                SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
                return;
            }
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            // Stores the kelvin value with at most two decimals, as the Validating handler does.
            fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), temperatureUnit).ToString("0.##", TemperatureUnit.K));
            // The box is rewritten with the original entry, in the user's unit, rounded to two
            // decimals. For example, 21.456 becomes 21.46.
            TextFixedCJC.Text = System.Convert.ToString(Math.Round(result, 2));
            ClearError(TextFixedCJC);
        }
        /// <summary>
        /// When Ctrl+V or Shift+Insert is pressed and the clipboard holds text, the whole keystroke
        /// is suppressed if any clipboard character falls outside codes 32–127. A tab (code 9), for
        /// instance, blocks the paste entirely rather than being filtered out.
        /// </summary>
        public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // The & operators bind tighter than |, which binds tighter than &&, so the clipboard
            // is queried only when one of the two paste shortcuts matches.
            if ((e.KeyCode == Keys.V & e.Control) | (e.KeyCode == Keys.Insert & e.Shift) && Clipboard.ContainsText())
            {
                string text = Clipboard.GetText();
                for (int i = 0; i < text.Length; i++)
                {
                    char character = text[i];
                    if (Strings.AscW(character) < 32 | Strings.AscW(character) > 127)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Lets through printable characters with codes 32–126 plus backspace (8). Any other
        /// character is marked handled so the text box does not insert it.
        /// </summary>
        public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Same filter as TextDevInfo_KeyPress, except that the lower bound is 33, so a space is
        /// also refused. Backspace is still allowed.
        /// </summary>
        public void PasswordText_KeyPress(object sender, KeyPressEventArgs e)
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
