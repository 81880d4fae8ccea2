/*
 * Loads, checks and reformats a transmitter's measuring range, error-correction points,
 * cold-junction temperature and ambient readings on this form. For temperature sensors, range and
 * correction values are held in kelvin and shown in the unit from application settings. Other
 * sensors show raw numbers, with the unit coming from the sensor type, a linearization table or
 * the unit chosen in ComboOtherUnit. UpdateTemperatureValues rebuilds every box, unit label and
 * limit text. Each range box has a Validating handler that checks bounds and span and a Leave
 * handler that rounds and stores the value. All of them end by refreshing the error-limit label
 * through UpdateErrorLimitLabel.
 */
#pragma warning disable 1591

namespace MineTra
{
	using Microsoft.VisualBasic.CompilerServices;
	using Microsoft.VisualBasic;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using MineTra._330;
	using MineTra.My;
	
	
	public partial class Form_330_G2 : FormTransmitter
	{
        
		/// <summary>
		/// Rewrites all range, correction, ambient and unit display fields from the stored values
		/// and picks the unit for them. When Temperature is set, every stored kelvin value is
		/// converted to the settings unit. Otherwise the unit depends on SensorType and on the
		/// linearize and engineering check boxes. It ends by recomputing the error-limit label, so
		/// callers don't need to do it themselves.
		/// </summary>
		protected override void UpdateTemperatureValues()
		{
			if (Temperature)
			{
                // The unit is read from settings on each call, so a changed preference shows up on
                // the next refresh.
                TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

				// "0.#" gives one decimal place, for example 298.15 K shown in °C as 25. The
				// correction boxes below use "0.##" for two places.
				TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", unit);
				TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", unit);
				TextBoxReferenceHigh.Text = new AbsoluteTemperature(errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxReferenceLow.Text = new AbsoluteTemperature(errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxMeasuredHigh.Text = new AbsoluteTemperature(errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxMeasuredLow.Text = new AbsoluteTemperature(errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", unit);
				
                // The ambient values get their own try block, so a failed conversion only shows a
                // message box and the unit labels below are still set.
                try
				{
					// The "0." format drops all decimals, so ambient readings show as whole
					// numbers in the chosen unit.
					textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
				}
				catch (System.Exception exc)
				{
					System.Windows.Forms.MessageBox.Show("Error in ambient temperature");
				}

				LabelRangeLowerUnit.Text = unit.ToString();
				LabelRangeUpperUnit.Text = unit.ToString();
				LabelErrorLowerUnit.Text = unit.ToString();
				LabelErrorUpperUnit.Text = unit.ToString();
				labelLogTemperature.Text = unit.ToString();
				labelPlintTempUnit.Text = unit.ToString();
				labelUnitMaxAmbient.Text = unit.ToString();
				labelUnitMinAmbient.Text = unit.ToString();
				labelUnitCurrent.Text = unit.ToString();
				LabelErrorCorrectionLowerReferenceUnit.Text = unit.ToString();
				LabelErrorCorrectionUpperReferenceUnit.Text = unit.ToString();
				// The minimum span is built as a temperature difference in °C while the range
				// limits are absolute kelvin values. Both are then formatted with the settings
				// unit into the two limit texts.
				DifferenceTemperature d = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
				AbsoluteTemperature up = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
				AbsoluteTemperature lo = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
                this.SensorUpperLimitText = string.Format(unit, My.Resources.Resources.UpperSensorMaxValue, up);
				this.SensorLowerLimitText = string.Format(unit, My.Resources.Resources.LowerSensorLimits, lo, d);
				TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", unit);
				LabelFixedUnit.Text = unit.ToString();
				
			}
			else
			{
                TemperatureUnit tempUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

				// Non-temperature values are shown exactly as stored, with no unit conversion.
				TextBoxLowerRange.Text = System.Convert.ToString(rangeLower);
				TextBoxRangeUpper.Text = System.Convert.ToString(rangeUpper);
				// The correction values, rounded to 3 places, are written to the measured boxes
				// only long enough to be copied into the DeviceErrorCorrection strings. The next
				// two lines then overwrite the boxes with the measured values.
				TextBoxMeasuredLow.Text = System.Convert.ToString(System.Decimal.Round(errorCorrectionLower, 3));
				TextBoxMeasuredHigh.Text = System.Convert.ToString(System.Decimal.Round(errorCorrectionUpper, 3));

				DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
				DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;

				TextBoxMeasuredLow.Text = System.Convert.ToString(System.Decimal.Round(measuredValueLower, 3));
				TextBoxMeasuredHigh.Text = System.Convert.ToString(System.Decimal.Round(measuredValueUpper, 3));

				// The reference boxes simply mirror the range boxes in this mode.
				TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
				TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
				// The default unit comes from UpDateUnit for the current sensor type. For sensor
				// types 205 and above, the linearization table's unit replaces it.
				PhysicalQuantity temp = new PhysicalQuantity(Decimal.Zero, UpDateUnit(SensorType));
				if (this.FormTransmitter.SensorType >= 205)
				{
					temp = new PhysicalQuantity((decimal)(this.FormTransmitter.MyCompleteTabel.UnitNumber), this.FormTransmitter.MyCompleteTabel.UnitName);
				}
				// With linearization on, the engineering check box chooses between the table's own
				// unit and the temperature unit from settings.
				if (checkBoxLinearize.Checked == true)
				{
					if (checkBoxEngineering.Checked == true)
					{
						temp = new PhysicalQuantity((decimal)(this.FormTransmitter.MyCompleteTabel.UnitNumber), this.FormTransmitter.MyCompleteTabel.UnitName);
						LabelRangeLowerUnit.Text = temp.Unit.ToString();
						LabelRangeUpperUnit.Text = temp.Unit.ToString();
						LabelErrorLowerUnit.Text = temp.Unit.ToString();
						LabelErrorUpperUnit.Text = temp.Unit.ToString();
						labelLogTemperature.Text = temp.Unit.ToString();
						labelPlintTempUnit.Text = temp.Unit.ToString();
						// The ambient labels always keep the settings temperature unit, even when
						// the range uses an engineering unit.
						labelUnitMaxAmbient.Text = tempUnit.ToString();
						labelUnitMinAmbient.Text = tempUnit.ToString();
						labelUnitCurrent.Text = tempUnit.ToString();
						LabelErrorCorrectionLowerReferenceUnit.Text = temp.Unit.ToString();
						LabelErrorCorrectionUpperReferenceUnit.Text = temp.Unit.ToString();
						Unit unit = default(Unit);
						// If the combo selection cannot be cast to Unit, the exception is ignored
						// and unit stays at its default, which is then used in the limit texts.
						try
						{
							unit = (Unit)this.ComboOtherUnit.SelectedItem;
						}
						catch (Exception ex)
						{
						}
						// The range limits are divided by 1000 here but the minimum span is not;
						// for example, 20000 stored becomes 20 in the limit text.
						PhysicalQuantity maxValue = new PhysicalQuantity(this.rangeMaxUpper / new decimal(1000), unit);
						PhysicalQuantity minValue = new PhysicalQuantity(this.rangeMinLower / new decimal(1000), unit);
						PhysicalQuantity minSpann = new PhysicalQuantity(this.MinSpann, unit);
						SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, maxValue);
                        SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);                       
					}
					else
					{
						LabelRangeLowerUnit.Text = tempUnit.ToString();
						LabelRangeUpperUnit.Text = tempUnit.ToString();
						LabelErrorLowerUnit.Text = tempUnit.ToString();
						LabelErrorUpperUnit.Text = tempUnit.ToString();
						labelLogTemperature.Text = tempUnit.ToString();
						labelPlintTempUnit.Text = tempUnit.ToString();
						labelUnitMaxAmbient.Text = tempUnit.ToString();
						labelUnitMinAmbient.Text = tempUnit.ToString();
						labelUnitCurrent.Text = tempUnit.ToString();
						LabelErrorCorrectionLowerReferenceUnit.Text = tempUnit.ToString();
						LabelErrorCorrectionUpperReferenceUnit.Text = tempUnit.ToString();
						// Without engineering units, the limits are treated as °C values and
						// formatted with the settings unit.
						DifferenceTemperature minSpann = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
						AbsoluteTemperature maxValue = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.C);
						AbsoluteTemperature minValue = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.C);
                        SensorUpperLimitText = string.Format(tempUnit, My.Resources.Resources.UpperSensorMaxValue, maxValue);
                        SensorLowerLimitText = string.Format(tempUnit, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);						
					}
				
				}
				else
				{
					string unit = temp.Unit.ToString();
					LabelRangeLowerUnit.Text = unit.ToString();
					LabelRangeUpperUnit.Text = unit.ToString();
					LabelErrorLowerUnit.Text = unit.ToString();
					LabelErrorUpperUnit.Text = unit.ToString();
					labelLogTemperature.Text = unit.ToString();
					labelPlintTempUnit.Text = unit.ToString();
					labelUnitMaxAmbient.Text = tempUnit.ToString();
					labelUnitMinAmbient.Text = tempUnit.ToString();
					labelUnitCurrent.Text = tempUnit.ToString();
					LabelErrorCorrectionLowerReferenceUnit.Text = unit.ToString();
					LabelErrorCorrectionUpperReferenceUnit.Text = unit.ToString();
					// Sensor types 83 and 4 reload their limits from a fresh Sensor object and
					// overwrite the form's range maximum, minimum, span and Temperature flag. Each
					// value is divided by 1000; for example, a MaxUpper of 20000 becomes 20.
					if (this.FormTransmitter.SensorType == 83 || this.FormTransmitter.SensorType == 4)
					{
						_330.Sensor sensor = new _330.Sensor();
						sensor = new _330.Sensor(this.SensorType, true);
						this.rangeMaxUpper = (decimal)sensor.MaxUpper / new decimal(1000);
						this.rangeMinLower = (decimal)sensor.MaxLower / new decimal(1000);
						this.MinSpann = (decimal)sensor.Spann / new decimal(1000);
						this.Temperature = sensor.Temperature;
						PhysicalQuantity minSpann = new PhysicalQuantity(this.MinSpann, UpDateUnit(this.SensorType));
						PhysicalQuantity maxValue = new PhysicalQuantity(this.rangeMaxUpper, UpDateUnit(SensorType));
						PhysicalQuantity minValue = new PhysicalQuantity(this.rangeMinLower, UpDateUnit(SensorType));
						this.SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, maxValue); 
						this.SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);
					}
					else
					{
						// For the remaining types, span and limits are taken as values already in
						// the settings unit.
						AbsoluteTemperature minSpann = new AbsoluteTemperature(MinSpann, tempUnit);
						AbsoluteTemperature maxValue = new AbsoluteTemperature(rangeMaxUpper, tempUnit);
						AbsoluteTemperature minValue = new AbsoluteTemperature(rangeMinLower, tempUnit);
                        SensorUpperLimitText = string.Format(tempUnit, My.Resources.Resources.UpperSensorMaxValue, maxValue);
                        SensorLowerLimitText = string.Format(tempUnit, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);						
					}
				}
				try
				{
					textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(this.MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", tempUnit);
					textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(this.MinAmbientTemperature, TemperatureUnit.K).ToString("0.", tempUnit);
					textBoxCurrentTemperature.Text = new AbsoluteTemperature(this.CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", tempUnit);
				}
				catch (System.Exception exc)
				{
					System.Windows.Forms.MessageBox.Show("Error in ambient temperature");
				}
			}
			
			// The error-limit label depends on rangeUpper and rangeLower, so it is refreshed after
			// every display rebuild.
			UpdateErrorLimitLabel();
		}
		
		/// <summary>
		/// Re-runs the full display refresh, so any change to resources or the unit setting is
		/// shown in every box and label.
		/// </summary>
		public override void ApplyDynamicResources()
		{
			UpdateTemperatureValues();
		}
		
		/// <summary>
		/// Sets the allowed error-correction text to 10% of the current span. For temperature it is
		/// capped at 5 K. Example: a span from 273.15 K to 373.15 K gives 10 K, which is cut to 5
		/// K, while a 20 K span gives 2 K. For other sensors there is no cap, so a 4 to 20 span
		/// gives 1.6 in the sensor's unit.
		/// </summary>
		private void UpdateErrorLimitLabel()
		{
			if (Temperature)
			{
                TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

				DifferenceTemperature range = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
				DifferenceTemperature max = new DifferenceTemperature(5d, TemperatureUnit.K);
				if (range > max) {
					range = max;
                }

				LabelErrorLimit.Text = string.Format(unit, My.Resources.Resources.MaxErrorCorrectionIs, range);
			}
			else
			{
				PhysicalQuantity range = new PhysicalQuantity((decimal)(0.1 * (double)(rangeUpper - rangeLower)), UpDateUnit(SensorType));
				LabelErrorLimit.Text = string.Format(null, My.Resources.Resources.MaxErrorCorrectionIs, range);
			}
		}
		
		/// <summary>
		/// Checks the upper-range box when focus leaves it. The first failed check is reported
		/// through SetError and the method returns at once. The error is cleared and the limit
		/// label updated only when every check passes. In temperature mode, the typed value is
		/// converted to kelvin before it is compared with rangeMaxUpper and the span against
		/// rangeLower.
		/// </summary>
		public void TextRangeUpper_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			decimal valueDec = default(decimal);
			TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

			if (Temperature)
			{
				if (!(decimal.TryParse(TextBoxRangeUpper.Text, out valueDec)))
				{
					SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
					return;
				}

				// Indexing the AbsoluteTemperature with TemperatureUnit.K gives the entered value
				// in kelvin; for example, 100 entered as °C becomes 373.15.
				valueDec = new AbsoluteTemperature(valueDec, unit)[TemperatureUnit.K];
				// rangeUpper is stored before the range checks run, so a value that fails them
				// still becomes the new upper bound.
				rangeUpper = valueDec;

				if (valueDec > rangeMaxUpper)
				{
					SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
					return;
				}

				// The span rule requires upper minus lower to be at least MinSpann. For example,
				// with rangeLower 273.15 and MinSpann 10, any upper value below 283.15 is
				// rejected.
				if (valueDec - rangeLower < MinSpann)
				{
					SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
					return;
				}
			}
			else
			{
				if (checkBoxLinearize.Checked == false)
				{
					if (!(decimal.TryParse(TextBoxRangeUpper.Text, out valueDec)))
					{
						SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
						return;
					}
					rangeUpper = valueDec;


					if (valueDec > rangeMaxUpper)
					{
						SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
						return;
					}
					if ((valueDec - rangeLower) < MinSpann)
					{
						SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
						return;
					}
				}
				else
				{
					// Linearized, not engineering: the table is in °C. Both boxes must parse, and
					// the upper value may not exceed the table maximum or fall below the current
					// lower box value.
					if (checkBoxEngineering.Checked == false)
					{
						// tabel in C 
						if (!(decimal.TryParse(TextBoxRangeUpper.Text, out valueDec)))
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
							return;
						}
                        // The lower box is parsed from its text instead of using rangeLower, so
                        // the comparison matches what is currently typed. A parse failure is
                        // reported on the upper box.
                        if (!(decimal.TryParse(TextBoxLowerRange.Text, out var lowerValue)))
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
							return;
						}
						rangeUpper = valueDec;


						if (valueDec > (decimal)FormTabel.MaxUpper)
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec > (decimal)FormTabel.MaxUpper)
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec < lowerValue)
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
							return;
						}
					}
					else
					{
						// Engineering units: the table maximum is divided by 1000 for the
						// comparison, and the span is checked against the table's own MinSpann.
						if (!(decimal.TryParse(TextBoxRangeUpper.Text, out valueDec)))
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
							return;
						}
						rangeUpper = valueDec;


						if (valueDec > (decimal)FormTabel.MaxUpper / new decimal(1000))
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec - rangeLower < (decimal)FormTabel.MinSpann)
						{
							SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					}
						
				}
			}
			
			
			// The label is refreshed only after every check passes, and the new 10% value uses the
			// rangeUpper stored above.
			this.UpdateErrorLimitLabel();
            ClearError(TextBoxRangeUpper);
		}
		
		/// <summary>
		/// When focus leaves the upper box, a parseable value is rounded to 3 places and stored in
		/// rangeUpper, converted to kelvin in temperature mode. The box is then reformatted from
		/// the stored value. Unparseable text is left unchanged for the Validating handler to
		/// report.
		/// </summary>
		public void TextRangeUpper_Leave(Object sender, EventArgs e)
		{
            TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

			decimal valueDec = default(decimal);
			if (Temperature == true)
			{
				if (decimal.TryParse(TextBoxRangeUpper.Text, out valueDec))
				{
					decimal uKRangeUpper = decimal.Round(new AbsoluteTemperature(valueDec, unit)[TemperatureUnit.K], 3);
					rangeUpper = uKRangeUpper;
					// The box is rewritten from the kelvin value with one decimal. For example,
					// 99.96 °C is stored as 373.11 K and shown again as 100.
					TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.#", unit);
					// An empty reference box is filled with the range value, so a new correction
					// starts from the range end. A reference the user has already typed is kept.
					if (TextBoxReferenceHigh.Text == "")
					{
						TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
					}

                }
			}
			else
			{
				if (decimal.TryParse(TextBoxRangeUpper.Text, out valueDec))
				{
					decimal value = decimal.Round(valueDec, 3);
					rangeUpper = value;
					TextBoxRangeUpper.Text = rangeUpper.ToString();
					if (TextBoxReferenceHigh.Text == "")
					{
						TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Checks the lower-range box with the same SetError-and-return pattern as the upper box.
		/// Unlike the upper handler, it never assigns rangeLower; only the Leave handler stores the
		/// value. Each valid path also rebuilds the two sensor limit texts.
		/// </summary>
		public void TextRangeLowerNew_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
            TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

			if (Temperature)
			{
				decimal valueDec = default(decimal);
				if (!(decimal.TryParse(TextBoxLowerRange.Text, out valueDec)))
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
					return;
				}

				// Converted to kelvin so that it can be compared with rangeMinLower and
				// rangeUpper, which are held in kelvin.
				valueDec = new AbsoluteTemperature(valueDec, unit)[TemperatureUnit.K];

				if (valueDec < rangeMinLower)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}

				// Example: with rangeUpper 373.15 and MinSpann 10, a lower value above 363.15 K is
				// rejected.
				if (rangeUpper - valueDec < MinSpann)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
					return;
				}

				DifferenceTemperature d = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
				AbsoluteTemperature up = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
				AbsoluteTemperature lo = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
                this.SensorUpperLimitText = string.Format(unit, My.Resources.Resources.UpperSensorMaxValue, up);
                this.SensorLowerLimitText = string.Format(unit, My.Resources.Resources.LowerSensorLimits, lo, d);
			}
			else
			{
				if (checkBoxLinearize.Checked == false)
				{
					decimal valueDec = default(decimal);
					if (!(decimal.TryParse(TextBoxLowerRange.Text, out valueDec)))
					{
						SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
						return;
					}


					if (valueDec < rangeMinLower)
					{
						SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
						return;
					}
					// Only sensor types 2, 3 and 4 have a separate check that lower does not
					// exceed upper. The span check that follows applies to every type in this
					// branch.
					switch (SensorType)
					{
						case 2:
						case 3:
						case 4:
							if (valueDec > rangeUpper)
							{
								SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
								return;
							}

							break;
					}
					if (rangeUpper - valueDec < MinSpann)
					{
						SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
						return;
					}
					PhysicalQuantity minSpann = new PhysicalQuantity(this.MinSpann, this.UpDateUnit(this.SensorType));
					PhysicalQuantity maxValue = new PhysicalQuantity(this.rangeMaxUpper, this.UpDateUnit(this.SensorType));
					PhysicalQuantity minValue = new PhysicalQuantity(this.rangeMinLower, this.UpDateUnit(this.SensorType));
					this.SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, maxValue);
					this.SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);
				}
				else
				{
					if (checkBoxEngineering.Checked == false)
					{
						decimal valueDec = default(decimal);
						if (!(decimal.TryParse(TextBoxLowerRange.Text, out valueDec)))
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
							return;
						}


						if (valueDec < rangeMinLower)
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec > rangeUpper)
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
							return;
						}
                        // In this branch the table limits are formatted as values already in the
                        // settings unit, with no division by 1000.
                        TemperatureUnit tempUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

						AbsoluteTemperature minSpann = new AbsoluteTemperature((decimal)(FormTabel.MinSpann), tempUnit);
						AbsoluteTemperature maxValue = new AbsoluteTemperature((decimal)(FormTabel.MaxUpper), tempUnit);
						AbsoluteTemperature minValue = new AbsoluteTemperature((decimal)(FormTabel.MaxLower), tempUnit);
                        this.SensorUpperLimitText = string.Format(tempUnit, My.Resources.Resources.UpperSensorMaxValue, maxValue);
                        this.SensorLowerLimitText = string.Format(tempUnit, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);
					}
					else
					{
						
						//engineering 
						decimal valueDec = default(decimal);
						if (!(decimal.TryParse(TextBoxLowerRange.Text, out valueDec)))
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
							return;
						}
                        // The upper box is parsed again from its text. If it is not numeric, the
                        // error is reported on the lower box because that is the control being
                        // checked.
                        if (!(decimal.TryParse(TextBoxRangeUpper.Text, out var rangeUpperValue)))
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
							return;
						}

						// The table minimum is scaled by 1000 for this check, but the table
						// maximum in the next check is compared unscaled.
						if (valueDec < (decimal)FormTabel.MaxLower / new decimal(1000))
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec > (decimal)FormTabel.MaxUpper)
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
							return;
						}
						if (valueDec > rangeUpperValue)
						{
							SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
							return;
						}
						Unit selectedUnit = default(Unit);
						// As in the display refresh, a combo selection that cannot be cast is
						// ignored, leaving the default unit.
						try
						{
							selectedUnit = (Unit)this.ComboOtherUnit.SelectedItem;
						}
						catch (Exception ex)
						{
						}
						PhysicalQuantity maxValue = new PhysicalQuantity(this.rangeMaxUpper / new decimal(1000), selectedUnit);
						PhysicalQuantity minValue = new PhysicalQuantity(this.rangeMinLower / new decimal(1000), selectedUnit);
						PhysicalQuantity minSpann = new PhysicalQuantity(this.MinSpann, selectedUnit);
						this.SensorUpperLimitText = string.Format(null, My.Resources.Resources.UpperSensorMaxValue, maxValue);
						this.SensorLowerLimitText = string.Format(null, My.Resources.Resources.LowerSensorLimits, minValue, minSpann);
					}
					
				}
			}
			
			
			UpdateErrorLimitLabel();
			ClearError(TextBoxLowerRange);
		}
		
		/// <summary>
		/// Mirror of the upper-range Leave handler. A parseable value is rounded to 3 places and
		/// stored in rangeLower, in kelvin when Temperature is set. The box is reformatted, and an
		/// empty low reference box is filled with the same text.
		/// </summary>
		public void TextRangeLowerNew_Leave(System.Object sender, System.EventArgs e)
		{
            TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

			decimal valueDec = 0;
			if (Temperature == true)
			{
				if (decimal.TryParse(TextBoxLowerRange.Text, out valueDec))
				{
					decimal uKRangeLower = decimal.Round(new AbsoluteTemperature(valueDec, unit)[TemperatureUnit.K], 3);
					rangeLower = uKRangeLower;
					TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.#", unit);
					if (TextBoxReferenceLow.Text == "")
					{
						TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
					}

                }
			}
			else
			{
				if (decimal.TryParse(TextBoxLowerRange.Text, out valueDec))
				{
					decimal value = decimal.Round(valueDec, 3);
					rangeLower = value;
					TextBoxLowerRange.Text = rangeLower.ToString();
					if (TextBoxReferenceLow.Text == "")
					{
						TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
					}
				}
				
			}
		}
		
		/// <summary>
		/// Accepts a fixed cold-junction temperature only between 233.15 K and 358.15 K, which is
		/// -40 °C to 85 °C. Both checks convert the entered value to kelvin, so any settings unit
		/// gives the same bounds.
		/// </summary>
		public void TextFixedCJC_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			decimal value = default(decimal);
			if (!(decimal.TryParse(TextFixedCJC.Text, out value)))
			{
				SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
				return;
			}
			
			AbsoluteTemperature degC = new AbsoluteTemperature(value, new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit));
			// The decimal constructor with scale 2 turns 23315 into 233.15. The upper bound below
			// uses 35815, which becomes 358.15.
			if (degC < new AbsoluteTemperature(new decimal(23315, 0, 0, false, 2), TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
			
			if (degC > new AbsoluteTemperature(new decimal(35815, 0, 0, false, 2), TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
			
			try
            {
                TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // The value is converted to kelvin, formatted with two decimals and parsed back,
                // so fixedTemperature keeps at most two decimal places. If any step throws, the
                // exception is ignored and the previous fixedTemperature stays.
                fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), temperatureUnit).ToString("0.##", TemperatureUnit.K));
            }
            catch (System.Exception)
            {
            }
            ClearError(TextFixedCJC);
		}
		
		/// <summary>
		/// On leaving the cold-junction box, only values below absolute zero are rejected. The
		/// 233.15 K to 358.15 K band is left to the Validating handler. The value is then stored in
		/// kelvin with two decimals.
		/// </summary>
		public void TextFixedCJC_Leave(System.Object sender, System.EventArgs e)
		{
			decimal value = default(decimal);
			if (!(decimal.TryParse(TextFixedCJC.Text, out value)))
			{
				SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
				return;
			}
			
			AbsoluteTemperature degC = new AbsoluteTemperature(value, new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit));
			
			if (degC < new AbsoluteTemperature(decimal.Zero, TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
            TemperatureUnit tempUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), tempUnit).ToString("0.##", TemperatureUnit.K));

			// The box keeps the entered unit and is only rounded to two places; for example,
			// 25.456 becomes 25.46.
			TextFixedCJC.Text = System.Convert.ToString(System.Math.Round(value, 2)); 
            ClearError(TextFixedCJC);
		}

		/// <summary>
		/// Intercepts paste shortcuts in the device info box. If the clipboard text holds any
		/// character with a code below 32 or above 127, the key press is suppressed, so nothing is
		/// pasted. Clipboard text made only of codes 32 to 127 is pasted normally.
		/// </summary>
		public void TextDevInfo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		
			// & binds tighter than |, so the test reads as Ctrl+V or Shift+Insert. Neither
			// operator short-circuits, so every part is always evaluated.
			if (e.KeyCode == System.Windows.Forms.Keys.V & e.Control | e.KeyCode == System.Windows.Forms.Keys.Insert & e.Shift)
			{
				if (System.Windows.Forms.Clipboard.ContainsText())
				{
					string pasteText = System.Windows.Forms.Clipboard.GetText();
					//  it is possible to paste special charaters with Ctrl+v 
					//  Because we don't want this in device name(not included in manual) 
					//  we are going to remove these special charaters.
					int i;
					char c = default(char);
					int loopTo = Strings.Len(pasteText);
					// The loop runs from 1 to the length, so pasteText is indexed with i - 1. It
					// stops at the first rejected character.
					for (i = 1; i <= loopTo; i++)
					{
						c = (char)(int)(Strings.AscW(pasteText[i - 1]));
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
		/// Typed characters outside codes 32 to 126 are marked handled, which stops them from being
		/// entered. Backspace, code 8, is let through so that text can still be deleted.
		/// </summary>
		public void TextDevInfo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
			// Try to block illegal ascii characters 
			if (Strings.AscW(e.KeyChar) > 126 || Strings.AscW(e.KeyChar) < 32)
			{
				// The user should be allowed to use Backspace 
				if (Strings.AscW(e.KeyChar) != 8)
				{
					e.Handled = true;
				}
			}
		}

        /// <summary>
        /// Same filter as the device info box, but the lower bound is 33, so a space (code 32)
        /// cannot be typed in the password. Backspace still passes.
        /// </summary>
        public void PasswordText_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 126 || Strings.AscW(e.KeyChar) < 33)
            {
                // The user should be allowed to use Backspace 
                if (Strings.AscW(e.KeyChar) != 8)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
#pragma warning restore 1591
