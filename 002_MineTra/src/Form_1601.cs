/*
 * Validates and stores the user's inputs on the transmitter settings form, fills its controls when
 * it loads, and runs the 4–20 mA simulation and logging session controls. The Validating handlers
 * parse a text box, report the result through SetError or ClearError, and sometimes update shared
 * fields such as CableResistance, PtxResistance, fixedTemperature and simulatedcurrent. The Leave
 * handlers store parsed values in kelvin in rangeLower and the errorCorrection fields.
 * TextError_Validating then checks against rangeLower and rangeUpper, so those fields must already
 * hold kelvin values. Simulation and logging share one transmitter connection: whichever is
 * started first connects, and each stop handler disconnects only when the other feature is not
 * running.
 */
using MineTra;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MineTra
{
	public partial class Form_1601 : FormTransmitter
	{
		#region Methods

		/// <summary>
		/// Checks the lower range text in order: it must be numeric, then at least rangeMinLower,
		/// then far enough below rangeUpper. The first failing check sets the error and returns.
		/// Temperatures are converted to kelvin before these checks, so rangeMinLower, rangeUpper
		/// and MinSpann are compared as kelvin values in that branch. Only input that passes every
		/// check refreshes the limit labels and clears the error.
		/// </summary>
		public void TextRangeLowerNew_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Temperature)
			{
				// unit based validation
				var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
				decimal parsedValue = 0;
				if (!decimal.TryParse(TextBoxLowerRange.Text, out parsedValue))
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
					return;
				}

				// From here parsedValue holds kelvin. For example, with rangeUpper 373.15 K and
				// MinSpann 10, an input of 100 °C becomes 373.15 K and leaves a span of 0, so it
				// is rejected as too narrow.
				parsedValue = new AbsoluteTemperature(parsedValue, unit)[TemperatureUnit.K];

				if (parsedValue < rangeMinLower)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				else if (rangeUpper - parsedValue < MinSpann)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
					return;
				}
				else
				{
					var clampSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
					var minSpan = new AbsoluteTemperature(MinSpann, TemperatureUnit.C);

					// update range labels
					var maxUpper = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
					var minLower = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);

					// The current temperature unit is passed as the format provider for both limit
					// labels.
					LabelSensorLimit.Text = string.Format(unit, My.Resources.Resources.UpperSensorMaxValue, maxUpper);
					LabeLowerSensorLimit.Text = string.Format(unit, My.Resources.Resources.LowerSensorLimits, minLower, clampSpan);
				}
			}
			else
			{
				// unit agnostic validation
				decimal parsedValue = 0;

				if (!decimal.TryParse(TextBoxLowerRange.Text, out parsedValue))
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
					return;
				}

				if (parsedValue < rangeMinLower)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				else if ((SensorType == 2 || SensorType == 3 || SensorType == 4) && parsedValue > rangeUpper / new decimal(2))
				{
					// For SensorType 2, 3 or 4 the lower value may be at most half of rangeUpper.
					// With rangeUpper 100, a value of 50 passes and 50.1 is rejected.
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				else if (rangeUpper - parsedValue < MinSpann)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
					return;
				}
				else
				{
					// Outside temperature mode, the label values carry the unit that UpDateUnit
					// returns for the current SensorType.
					var maxUpper = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
					var minLower = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
					var clampSpan = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));

					// update range labels
					LabelSensorLimit.Text = string.Format(My.Resources.Resources.UpperSensorMaxValue, maxUpper);
					LabeLowerSensorLimit.Text = string.Format(My.Resources.Resources.LowerSensorLimits, minLower, clampSpan);

				}
			}

			// Reached only when every check passed; the error limit label is refreshed because it
			// depends on the range.
			UpdateErrorLimitLabel();

			// clear error if success
			ClearError(TextBoxLowerRange);
		}

		/// <summary>
		/// Stores the typed lower range in rangeLower whenever the text parses, and writes it back
		/// in normalised form. This method does not check the range itself; that is left to
		/// TextRangeLowerNew_Validating. Text that does not parse leaves rangeLower and the text
		/// box unchanged.
		/// </summary>
		public void TextRangeLowerNew_Leave(object sender, System.EventArgs e)
		{
			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			decimal parsedValue = 0;

			if (Temperature)
			{
				if (decimal.TryParse(TextBoxLowerRange.Text, out parsedValue))
				{
					decimal valueInK = new AbsoluteTemperature(parsedValue, unit)[TemperatureUnit.K];
					rangeLower = valueInK;
					// rangeLower keeps the full kelvin value, but the text box shows it rounded to
					// a whole number in the user's unit. For example, 20.6 °C is stored as 293.75
					// K and displayed as 21.
					TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(valueInK, TemperatureUnit.K)[unit]));
					// An empty reference-low box is seeded with the new lower range, so error
					// correction starts from the range end.
					if (TextBoxReferenceLow.Text == "")
					{
						TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
					}
				}
			}
			else
			{
				if (decimal.TryParse(TextBoxLowerRange.Text, out parsedValue))
				{
					// No unit conversion happens in this branch; the value is only rounded to
					// three decimals, so 1.23456 is stored and shown as 1.235.
					decimal valueInK = decimal.Round(parsedValue, 3);
					rangeLower = valueInK;
					TextBoxLowerRange.Text = rangeLower.ToString();
					if (TextBoxReferenceLow.Text == "")
					{
						TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
					}
				}
			}
		}

		/// <summary>
		/// Accepts a fixed cold-junction temperature in the user's unit between −40 °C and +85 °C,
		/// and stores it in kelvin in fixedTemperature.
		/// </summary>
		public void TextFixedCJC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			decimal TempDecimal = 0;
			if (!decimal.TryParse(TextFixedCJC.Text, out TempDecimal))
			{
				SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
				return;
			}

			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			var temperature = new AbsoluteTemperature(TempDecimal, unit);

			// The limits are built in kelvin, 233.15 K and 358.15 K, and compared with the
			// temperature entered in the user's unit.
			if (temperature < new AbsoluteTemperature((decimal)(273.15 - 40), TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}

			if (temperature > new AbsoluteTemperature((decimal)(273.15 + 85), TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}

			var unit2 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			// The text is parsed again and the kelvin value is formatted with "0.##" and parsed
			// back, which rounds it to two decimals. For example, 25 °C gives 298.15.
			this.fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), unit2).ToString("0.##", TemperatureUnit.K));
			ClearError(TextFixedCJC);
		}

		public void TextFixedCJC_Leave(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// For Ctrl+V or Shift+Insert with text on the clipboard, the whole paste is blocked if any
		/// clipboard character lies outside codes 32–127. Otherwise the key passes through
		/// unchanged.
		/// </summary>
		public void TextDevInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((e.KeyCode == Keys.V & e.Control) | (e.KeyCode == Keys.Insert & e.Shift)) && Clipboard.ContainsText())
			{
				string ClipboardData = Clipboard.GetText();
				for (int Step = 0; Step < ClipboardData.Length; Step++)
				{
					var C = ClipboardData[Step];
					if (Strings.AscW(C) < 32 | Strings.AscW(C) > 127)
					{
						e.SuppressKeyPress = true;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Typed characters are limited to codes 32–126, with backspace (8) still allowed so the
		/// user can delete.
		/// </summary>
		public void TextDevInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Strings.AscW(e.KeyChar) > 126 || Strings.AscW(e.KeyChar) < 32)
			{
				if (Strings.AscW(e.KeyChar) != 8)
				{
					e.Handled = true;
				}
			}
		}
		/// <summary>
		/// Same filter as the device info box, except that the lower bound is 33, so space is
		/// rejected in passwords.
		/// </summary>
		public void PasswordText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Strings.AscW(e.KeyChar) > 126 || Strings.AscW(e.KeyChar) < 33)
			{
				if (Strings.AscW(e.KeyChar) != 8)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// One handler serves four error correction boxes and tells them apart by sender. The value
		/// and its references are compared in kelvin, rounded to three decimals. A failing check
		/// sets the error on the sender.
		/// </summary>
		public void TextError_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			decimal TempDecimal = 0;
			decimal TempDecimal2 = 0;
			if (!decimal.TryParse(((TextBox)sender).Text, out TempDecimal))
			{
				SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				return;
			}

			TempDecimal = decimal.Round(new AbsoluteTemperature(TempDecimal, unit)[TemperatureUnit.K], 3);

			// The allowed deviation is 10 % of the configured span, capped at 5 K. A span of 20 K
			// allows 2 K, while a span of 100 K would give 10 K and is capped to 5 K.
			var maxError = new AbsoluteTemperature((decimal)(.1 * (double)(rangeUpper - rangeLower)), TemperatureUnit.K);
			var max = new AbsoluteTemperature(5M, TemperatureUnit.K);

			if (maxError[TemperatureUnit.K] > max[TemperatureUnit.K])
			{
				maxError = max;
			}


			// A measured high value must lie within maxError of the reference high value. If the
			// reference box does not parse, the measured box gets the numeric error.
			if (sender.Equals(TextBoxMeasuredHigh))
			{
				if (!decimal.TryParse(TextBoxReferenceHigh.Text, out TempDecimal2))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}

				decimal valueInK = new AbsoluteTemperature(TempDecimal2, unit)[TemperatureUnit.K];
				valueInK = decimal.Round(valueInK, 3);

				// Math.Abs is applied to the measured kelvin value before both the upper and lower
				// band checks.
				if (Math.Abs(TempDecimal) > valueInK + maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				else if (Math.Abs(TempDecimal) < valueInK - maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxMeasuredHigh);
			}

			if (sender.Equals(TextBoxMeasuredLow))
			{
				if (!decimal.TryParse(TextBoxReferenceLow.Text, out TempDecimal2))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}

				decimal valueInK = new AbsoluteTemperature(TempDecimal2, unit)[TemperatureUnit.K];
				valueInK = decimal.Round(valueInK, 3);

				if (Math.Abs(TempDecimal) > valueInK + maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				else if (Math.Abs(TempDecimal) < valueInK - maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxMeasuredLow);
			}

			// Reference high must lie within maxError of rangeUpper and also within 5 K of it.
			// These branches do not return, so the handler goes on to the later sender checks,
			// which do not match this box.
			if (sender.Equals(TextBoxReferenceHigh))
			{
				if (Math.Abs(TempDecimal) > maxError[TemperatureUnit.K] + rangeUpper)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) < rangeUpper - maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) > rangeUpper + new decimal(5))
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) < rangeUpper - new decimal(5))
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else
				{
					ClearError(TextBoxReferenceHigh);
				}
			}

			// Same band checks as reference high, but around rangeLower.
			if (sender.Equals(TextBoxReferenceLow))
			{
				if (Math.Abs(TempDecimal) > maxError[TemperatureUnit.K] + rangeLower)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) < rangeLower - maxError[TemperatureUnit.K])
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) > rangeLower + new decimal(5))
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else if (Math.Abs(TempDecimal) < rangeLower - new decimal(5))
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
				}
				else
				{
					ClearError(TextBoxReferenceLow);
				}
			}
		}

		/// <summary>
		/// Stores the value of whichever of the four error correction boxes lost focus, in kelvin
		/// rounded to three decimals. Text that does not parse leaves the matching field unchanged.
		/// A sender that is none of the four boxes is ignored.
		/// </summary>
		public void TextError_Leave(object sender, System.EventArgs e)
		{

			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			var textBox = (TextBox)sender;
			decimal TempDecimal = 0;
			if (decimal.TryParse(textBox.Text, out TempDecimal))
			{
				decimal temperature = decimal.Round(new AbsoluteTemperature(TempDecimal, unit)[TemperatureUnit.K], 3);

				if (sender.Equals(TextBoxMeasuredHigh))
				{
					errorCorrectionMeasuringUpper = temperature;
				}
				else if (sender.Equals(TextBoxMeasuredLow))
				{
					errorCorrectionMeasuringLower = temperature;
				}
				else if (sender.Equals(TextBoxReferenceHigh))
				{
					errorCorrectionReferenceUpper = temperature;
				}
				else if (sender.Equals(TextBoxReferenceLow))
				{
					errorCorrectionReferenceLower = temperature;
				}
			}
		}

		/// <summary>
		/// While the cable resistance box is hidden, any error is cleared and CableResistance is
		/// left unchanged.
		/// </summary>
		public void TextboxWireResistance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!textBoxCableResistance.Visible)
			{
				ClearError((Control)sender);
				return;
			}

			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			decimal parsedValue = 0;

			// Values from 0 to 40 inclusive are accepted and stored in CableResistance. Anything
			// else sets an error and leaves the field as it was.
			if (!decimal.TryParse(textBoxCableResistance.Text, out parsedValue))
			{
				SetError(textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
			}
			else if (parsedValue > new decimal(40))
			{
				SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
			}
			else if (parsedValue < decimal.Zero)
			{
				SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
			}
			else
			{
				CableResistance = parsedValue;
				ClearError((Control)sender);
			}
		}

		/// <summary>
		/// Checks the resistance against the selected RTD type and stores it in milliohms. It also
		/// shows or hides the locked-probe indicator. Out-of-range values return early and leave
		/// all resistance fields unchanged.
		/// </summary>
		public void TextboxResistance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!textBoxResistance.Visible)
			{
				ClearError((Control)sender);
				return;
			}

			var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			decimal parsedValue = 0;

			if (!decimal.TryParse(textBoxResistance.Text, out parsedValue))
			{
				SetError(textBoxResistance, My.Resources.Resources.MustBeNumeric);
			}
			else
			{
				// Index 0 is the Pt100 entry added in Form1601_Load, and it accepts 99 to 101 ohms
				// inclusive.
				if (comboBoxSensors.SelectedIndex == 0)
				{
					if (parsedValue > new decimal(101))
					{
						SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
						return;
					}
					else if (parsedValue < new decimal(99))
					{
						SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
						return;
					}
					else
					{
						// Stored in milliohms: 100.05 ohms becomes 100050. Convert.ToUInt32 rounds
						// any fraction that remains after scaling to the nearest whole number.
						Pt100Resistance = Convert.ToUInt32(parsedValue * new decimal(1000));

						// to check if device has Peltador firmware
						if (PeltaDorVersion == true)
						{
							// lock if sensor is not 100 ohm
							if (Pt100Resistance != 100000)
							{
								// lock sensor only if no TTx set
								if (TTxSet == false)
								{
									// The lock indicator and marks are shown only when
									// PeltaDorVersion is true, the resistance is not exactly
									// nominal, and TTxSet is false. Every other path hides them.
									pictureBoxLockedProbe.Visible = true;
									labelItalMarkOnSensor_A.Visible = true;
									labelItalMarkOnSensor_B.Visible = true;
								}
								else
								{
									pictureBoxLockedProbe.Visible = false;
									labelItalMarkOnSensor_A.Visible = false;
									labelItalMarkOnSensor_B.Visible = false;
								}
							}
							else
							{
								pictureBoxLockedProbe.Visible = false;
								labelItalMarkOnSensor_A.Visible = false;
								labelItalMarkOnSensor_B.Visible = false;
							}
						}
						else
						{
							// Possibility to change to any sensor. You change at your own risk !!
							pictureBoxLockedProbe.Visible = false;
							labelItalMarkOnSensor_A.Visible = false;
							labelItalMarkOnSensor_B.Visible = false;
						}
					}
				}
				else
				{
					// Any index other than 0 is treated as Pt1000, which accepts 990 to 1010 ohms.
					// A nominal 1000 ohms is 1000000 milliohms.
					if (parsedValue > new decimal(1010))
					{
						SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
						return;
					}
					else if (parsedValue < new decimal(990))
					{
						SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
						return;
					}
					else
					{
						Pt1000Resistance = Convert.ToUInt32(parsedValue * new decimal(1000));

						// to check if device has Peltador firmware
						if (PeltaDorVersion == true)
						{
							// lock if sensor is not 1000 ohm
							if (Pt1000Resistance != 1000000)
							{
								// lock sensor only if no TTx set
								if (TTxSet == false)
								{
									pictureBoxLockedProbe.Visible = true;
									labelItalMarkOnSensor_A.Visible = true;
									labelItalMarkOnSensor_B.Visible = true;
								}
								else
								{
									pictureBoxLockedProbe.Visible = false;
									labelItalMarkOnSensor_A.Visible = false;
									labelItalMarkOnSensor_B.Visible = false;
								}
							}
							else
							{
								pictureBoxLockedProbe.Visible = false;
								labelItalMarkOnSensor_A.Visible = false;
								labelItalMarkOnSensor_B.Visible = false;
							}
						}
						else
						{
							// Possibility to change to any sensor. You change at your own risk !!
							pictureBoxLockedProbe.Visible = false;
							labelItalMarkOnSensor_A.Visible = false;
							labelItalMarkOnSensor_B.Visible = false;
						}
					}
				}
				// always save the value so that it can be compared to the sensore type
				PtxResistance = Convert.ToUInt32(parsedValue * new decimal(1000));
				// Out-of-range values return before this point, so PtxResistance is updated and
				// the error cleared only for an accepted value.
				ClearError((Control)sender);
			}
		}
		/// <summary>
		/// Maps the save prompt to a tri-state result: Yes gives true, No gives false, and Cancel
		/// or any other answer gives null.
		/// </summary>
		public override bool? Close()
		{
			var response = MessageBox.Show(My.Resources.Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			switch (response)
			{
				case DialogResult.Yes:
					return true;

				case DialogResult.No:
					return false;

				case DialogResult.Cancel:
					return null;

				default:
					return null;
			}
		}

		/// <summary>
		/// Fills the controls from fields already set on the form. The sensor list must be filled
		/// before SelectedIndex is set, because an index only refers to items that already exist.
		/// </summary>
		public void Form1601_Load(object sender, System.EventArgs e)
		{
			comboBoxSensors.Items.Clear();
			comboBoxSensors.Items.Add("RTD Pt100, a = 0.003850");
			comboBoxSensors.Items.Add("RTD Pt1000, a = 0.003850");

			// SensorType 62 selects 4-wire and 63 selects 3-wire. Any other value falls back to
			// 2-wire.
			if (SensorType == 62)
			{
				comboBoxConnection.SelectedIndex = 0; //4W
			}
			else if (SensorType == 63)
			{
				comboBoxConnection.SelectedIndex = 1; //3W
			}
			else
			{
				comboBoxConnection.SelectedIndex = 2; //2W
			}

			// The threshold is 101 ohms in milliohms, which is the top of the Pt100 range. A
			// stored 100000 selects Pt100, and 1000000 selects Pt1000.
			if (PtxResistance <= 101000)
			{
				this.Pt100Resistance = PtxResistance;
				comboBoxSensors.SelectedIndex = 0;
			}
			else
			{
				this.Pt1000Resistance = PtxResistance;
				comboBoxSensors.SelectedIndex = 1;
			}

			// With FeatureSensorLock equal to 1, the connection, sensor type and resistance can no
			// longer be edited.
			if (FeatureSensorLock == 1)
			{
				comboBoxConnection.Enabled = false;
				comboBoxSensors.Enabled = false;
				textBoxResistance.Enabled = false;
				labelCableResistance.Visible = false;
				labelConnection.Visible = false;
			}

			this.Text = Transmitter.Name;
			// error correction
			SystemErrorCorrectionOff();
			// Any product ID text other than the literal "Product ID" enables system error
			// correction and adds the log and simulation tab.
			if ((TextProductId.Text != "Product ID"))
			{
				// check if output is in error correction mode
				SystemErrorCorrectionOn();

				// TabPages.Insert at index 4 requires the tab control to already hold at least
				// four pages.
				TabControl.TabPages.Insert(4, TabLogAndSimulation);
			}
			else
			{
				SystemErrorCorrectionOff();

				// Private label Article and website
				var brandService = CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IBrandService>();
				var BrandName = brandService.BrandName;
				GetTransmitterPrivateLabel(BrandName);
			}

			labelPasswordInfo.Text = My.Resources.Resources.PasswordDefault;
			labelPlintTemp.Text = My.Resources.Resources.TerminalTemp;

			// Activate Peltador only Functions
			if (PeltaDorVersion == true)
			{
				// Image system correction
				label_M12_Male_Connector.Visible = true;
				labelFunctionAvailableOnly_1.Visible = true;
				labelFunctionAvailableOnly_2.Visible = true;

				PictureBoxSensorCorrection.Image = My.Resources.Resources.SensorError_IC_;
				PictureBoxSystemCorrection.Image = My.Resources.Resources.SystemError_IC_10;

				// The tab is renamed only when the configured language is English.
				if (Properties.Settings.Default.Language == "en")
				{
					TabPageConfiguration.Text = "Measuring range";
				}
			}
			else
			{
				// Image system correction
				label_M12_Male_Connector.Visible = false;
				labelFunctionAvailableOnly_1.Visible = false;
				labelFunctionAvailableOnly_2.Visible = false;

				// The non-Peltador branch uses another output picture and shows all the password
				// controls.
				pictureBoxConnectionOutput.Image = My.Resources.Resources.OEM202_Output_Loop;

				// show password on config page
				label1Password.Visible = true;
				labelPasswordInfo.Visible = true;
				labelNewPassword.Visible = true;
				labelNewPassword2.Visible = true;
				labelPasswordInfo.Visible = true;
				textBoxPassword.Visible = true;
				textBoxNewPassword.Visible = true;
				textBoxNewPassword_2.Visible = true;
				checkBoxPassword.Visible = true;
				checkBoxChangePassword.Visible = true;
				buttonSaveNewPassword.Visible = true;
			}

		}

		public string GetTransmitterPrivateLabel(string BrandName)
		{
			string WebAdress = "";
			if (BrandName == "Peltador")
			{
			}
			else if (BrandName == "Symeza")
			{
			}
			else if (BrandName == "Jaldeto")
			{
			}
			return WebAdress;
		}

		/// <summary>
		/// Rebuilds the filter list for table 0 or 1; both cases add the same nine entries. The
		/// previous selection index is put back afterwards, so the chosen position survives the
		/// rebuild. Any other table value leaves the list empty.
		/// </summary>
		private void UpdateFilter(byte FilterTabell)
		{
			int ix = ComboFilterLevel.SelectedIndex;
			ComboFilterLevel.Items.Clear();
			switch (FilterTabell)
			{
				case 0: // 50HZ
					ComboFilterLevel.Items.Add("0.4");
					ComboFilterLevel.Items.Add("1.0");
					ComboFilterLevel.Items.Add("1.3");
					ComboFilterLevel.Items.Add("1.9");
					ComboFilterLevel.Items.Add("2.4");
					ComboFilterLevel.Items.Add("3.7");
					ComboFilterLevel.Items.Add("4.7");
					ComboFilterLevel.Items.Add("7.2");
					ComboFilterLevel.Items.Add("9.4");
					break;

				case 1: // 60HZ
					ComboFilterLevel.Items.Add("0.4");
					ComboFilterLevel.Items.Add("1.0");
					ComboFilterLevel.Items.Add("1.3");
					ComboFilterLevel.Items.Add("1.9");
					ComboFilterLevel.Items.Add("2.4");
					ComboFilterLevel.Items.Add("3.7");
					ComboFilterLevel.Items.Add("4.7");
					ComboFilterLevel.Items.Add("7.2");
					ComboFilterLevel.Items.Add("9.4");
					break;
			}

			// Restores the index read before the Clear call. An earlier −1 leaves nothing
			// selected.
			ComboFilterLevel.SelectedIndex = ix;
		}

		/// <summary>
		/// Disables the system error correction controls; SystemErrorCorrectionOn re-enables them.
		/// </summary>
		private void SystemErrorCorrectionOff()
		{
			// advanced
			RadioButtonSystemErrorCorrection.Enabled = false;
			labelSystemCorrection.Enabled = false;
			labelSystemError.Enabled = false;
			labelSystemCorrectionCorrection.Enabled = false;
			PictureBoxSystemCorrection.Enabled = false;
		}

		private void SystemErrorCorrectionOn()
		{
			// advanced
			RadioButtonSystemErrorCorrection.Enabled = true;
			labelSystemCorrection.Enabled = true;
			labelSystemError.Enabled = true;
			labelSystemCorrectionCorrection.Enabled = true;

			// Sensor correction controls are only ever disabled here when FeatureSensorLock is 1.
			// Otherwise their Enabled state is left as it is.
			if (FormTransmitter.FeatureSensorLock == 1)
			{
				labelSensorCorrection.Enabled = false;
				labelSensorError.Enabled = false;
				labelSensorCorrectionCorrection.Enabled = false;
				RadioButtonSensorErrorCorrection.Enabled = false;
			}
		}

		/// <summary>
		/// Enables the four error correction boxes only while the checkbox is checked.
		/// </summary>
		public void CheckBoxErrorCorrection_CheckedChanged(object sender, System.EventArgs e)
		{

			if (CheckBoxErrorCorrection.Checked == true)
			{
				TextBoxMeasuredHigh.Enabled = true;
				TextBoxMeasuredLow.Enabled = true;
				TextBoxReferenceHigh.Enabled = true;
				TextBoxReferenceLow.Enabled = true;
			}
			else
			{
				TextBoxMeasuredHigh.Enabled = false;
				TextBoxMeasuredLow.Enabled = false;
				TextBoxReferenceHigh.Enabled = false;
				TextBoxReferenceLow.Enabled = false;
			}
		}

		/// <summary>
		/// Does the same as CheckBoxErrorCorrection_CheckedChanged, and also enables the measure
		/// buttons only when system error correction is selected.
		/// </summary>
		private void CheckBoxErrorCorrection_CheckedChanged_1(object sender, EventArgs e)
		{
			if (CheckBoxErrorCorrection.Checked == true)
			{
				TextBoxMeasuredHigh.Enabled = true;
				TextBoxMeasuredLow.Enabled = true;
				TextBoxReferenceHigh.Enabled = true;
				TextBoxReferenceLow.Enabled = true;

				// The measure buttons need both the error correction checkbox and the system radio
				// button. RadioButtonSystemErrorCorrection_CheckedChanged applies the same rule
				// from the other side.
				if (RadioButtonSystemErrorCorrection.Checked == true)
				{
					ButtonMeasureLower.Enabled = true;
					ButtonMeasureUpper.Enabled = true;
				}
				else
				{
					ButtonMeasureLower.Enabled = false;
					ButtonMeasureUpper.Enabled = false;
				}
			}
			else
			{
				TextBoxMeasuredHigh.Enabled = false;
				TextBoxMeasuredLow.Enabled = false;
				TextBoxReferenceHigh.Enabled = false;
				TextBoxReferenceLow.Enabled = false;
				ButtonMeasureLower.Enabled = false;
				ButtonMeasureUpper.Enabled = false;
			}
		}

		/// <summary>
		/// Resets the timeout counter, marks the upper end as the one being measured, and starts
		/// timerMeasure. Both buttons are disabled so no second measurement can be started here
		/// while it runs.
		/// </summary>
		private void ButtonMeasureUpper_Click(object sender, EventArgs e)
		{
			TimeOutMeasuring = 0;
			UpperMeasuring = true;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		private void ButtonMeasureLower_Click(object sender, EventArgs e)
		{
			UpperMeasuring = false;
			TimeOutMeasuring = 0;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		public void textBoxSimulationCurrent_Leave(object sender, System.EventArgs e)
		{
			var textBox = (TextBox)sender;
		}

		/// <summary>
		/// simulatedcurrent is cleared first, so a rejected entry leaves 0 rather than the previous
		/// value. Only 4 to 20 mA inclusive is accepted.
		/// </summary>
		public void textBoxSimulationCurrent_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// unit agnostic validation
			decimal parsedValue = 0;
			var textBox = (TextBox)sender;
			//clear
			simulatedcurrent = 0;
			if (!decimal.TryParse(textBox.Text, out parsedValue))
			{
				SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				return;
			}

			if (parsedValue < 4 || parsedValue > 20)
			{
				SetError((Control)sender, My.Resources.Resources.OutsideRange);

			}
			else
			{
				// Stored in microamps: 12.5 mA becomes 12500.
				simulatedcurrent = Convert.ToUInt32(parsedValue * new decimal(1000));
				ClearError(textBoxSimulationCurrent);
			}
		}


		/// <summary>
		/// Only the checked case is handled here. RadioButtonSystemErrorCorrection_CheckedChanged's
		/// else branch restores the sensor-mode labels.
		/// </summary>
		private void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSensorErrorCorrection.Checked == true)
			{
				LabelSensorLowerValue.Visible = true;
				LabelSensorUpperValue.Visible = true;
				LabelMeasureLower.Visible = false;
				LabelMeasureUpper.Visible = false;
				ButtonMeasureLower.Visible = false;
				ButtonMeasureUpper.Visible = false;
			}
		}

		/// <summary>
		/// Switches the layout between system correction (measure labels and buttons) and sensor
		/// correction (sensor and reference labels).
		/// </summary>
		private void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSystemErrorCorrection.Checked == true)
			{
				LabelSensorLowerValue.Visible = false;
				LabelSensorUpperValue.Visible = false;
				LabelReferensHigher.Visible = false;
				LabelReferensLower.Visible = false;
				LabelMeasureLower.Visible = true;
				LabelMeasureUpper.Visible = true;
				LabelSystemReferensLower.Visible = true;
				LabelSystemReferensUpper.Visible = true;
				ButtonMeasureLower.Visible = true;
				ButtonMeasureUpper.Visible = true;

				if (CheckBoxErrorCorrection.Checked == true)
				{
					ButtonMeasureLower.Enabled = true;
					ButtonMeasureUpper.Enabled = true;
				}
				else
				{
					ButtonMeasureLower.Enabled = false;
					ButtonMeasureUpper.Enabled = false;
				}
			}
			else
			{
				LabelReferensHigher.Visible = true;
				LabelReferensLower.Visible = true;
				LabelSensorLowerValue.Visible = true;
				LabelSensorUpperValue.Visible = true;
				ButtonMeasureLower.Visible = false;
				ButtonMeasureUpper.Visible = false;
				LabelMeasureLower.Visible = false;
				LabelMeasureUpper.Visible = false;
				LabelSystemReferensLower.Visible = false;
				LabelSystemReferensUpper.Visible = false;
			}
		}

		/// <summary>
		/// Opens the port with the "OFF USB" argument, calls the disconnect button handler, and
		/// stops the 500 timer, in that order.
		/// </summary>
		private void DisconnectTransmitter()
		{

			FormCommunication.Default.OpenComport("OFF USB", false);
			FormCommunication.Default.ButtonDisConnect_Click(null, null);
			FormCommunication.Default.Timer_500.Enabled = false;
		}

		/// <summary>
		/// The first press switches the form into simulating state and connects if logging has not
		/// already done so. Every press, including later ones labelled "Update", sends the current
		/// simulatedcurrent to the transmitter.
		/// </summary>
		private void buttonStartSimulation_Click(object sender, EventArgs e)
		{
			if (buttonStopSimulation.Enabled == false)
			{
				buttonStartSimulation.Text = "Update";
				buttonStartMonitor.Enabled = false;
				buttonStopSimulation.Enabled = true;

				// connection not yet started by 'Log and simulation function'
				if (buttonStopMonitor.Enabled == false)
				{
					//start comport and wait for device code to be received
					Module1.ConnectedDeviceText = "";
					// Clearing ConnectedDeviceText is what the wait loop below polls. Delay is set
					// to 15 before connecting and timerAnswer is started.
					Module1.AskForId = false;
					Delay = 15;
					FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
					timerAnswer.Enabled = true;
					// Busy-waits on the UI thread and pumps messages with DoEvents. It exits when
					// ConnectedDeviceText becomes non-empty, or with a timeout once Delay reads 0.
					while (Module1.ConnectedDeviceText == "")// wait for device code to update
					{
						Application.DoEvents();
						// Timeout check
						if (Delay == 0)
						{
							// On timeout, setting "Error" makes the text non-empty, and the stop
							// handler sends the stop command and disconnects, because logging is
							// not running on this path.
							Module1.ConnectedDeviceText = "Error";
							MessageBox.Show(My.Resources.Resources.ErrorCommunication);
							buttonStopSimulation_Click(null, null);
							buttonStopSimulation.Enabled = false;
							return;
						}
					}
					timerAnswer.Enabled = false;
				}
			}

			// start simulating 4-20 ma signal to transmitter with simulated current
			var InputDevice = new MineTra._330.SC1504();
			uint DeviceSampling = simulatedcurrent;
			// The start command differs from the stop command only in its second argument, "01"
			// here against "00" in buttonStopSimulation_Click.
			var DeviceCommand = InputDevice.BuildSimulationCommand("00", "01", (int)DeviceSampling, true);

			FormCommunication.Default.OpenAndSendTo_485_Comport(DeviceCommand);
		}

		/// <summary>
		/// Sends the stop command, then disconnects only when logging is not running, because
		/// logging keeps using the same connection.
		/// </summary>
		private void buttonStopSimulation_Click(object sender, EventArgs e)
		{
			buttonStartSimulation.Text = "Start";
			buttonStopSimulation.Enabled = false;

			var InputDevice = new MineTra._330.SC1504();
			uint DeviceSampling = simulatedcurrent;
			var DeviceCommand = InputDevice.BuildSimulationCommand("00", "00", (int)DeviceSampling, true);
			// to switch it
			FormCommunication.Default.OpenAndSendTo_485_Comport(DeviceCommand);

			// Blocks the UI thread for 100 ms between sending the stop command and any disconnect.
			System.Threading.Thread.Sleep(100);
			// if not logging then connection is started by simulation function, then stop connection
			if (buttonStopMonitor.Enabled == false)
			{
				DisconnectTransmitter();
			}

			buttonStartMonitor.Enabled = true;
		}

		private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Logging can start only while no simulation is running. LogMode330 is set to LogInit
		/// before timerLog starts.
		/// </summary>
		private void buttonStartMonitor_Click(object sender, EventArgs e)
		{
			if (buttonStopSimulation.Enabled == false)
			{
				textBoxLogOn.Text = "On";
				buttonStartMonitor.Enabled = false;
				Module1.LoggingInProgress = true;
				buttonStopMonitor.Enabled = true;
				buttonSaveSamples.Enabled = true;
				textBoxSampling.Enabled = true;
				progressBarLog.Visible = true;
				LogMode330 = LogModeDEf.LogInit;
				timerLog.Enabled = true;
			}
		}

		/// <summary>
		/// Resets the logging controls and stops timerLog. It disconnects only when no simulation
		/// is running, so an active simulation keeps the connection.
		/// </summary>
		private void buttonStopMonitor_Click(object sender, EventArgs e)
		{
			textBoxLogOn.Text = "";
			buttonStartMonitor.Enabled = true;
			Module1.LoggingInProgress = false;
			buttonStopMonitor.Enabled = false;
			buttonSaveSamples.Enabled = false;
			textBoxSampling.Enabled = false;
			progressBarLog.Visible = false;
			textBoxMonitorTemperature.Text = "";
			textBoxMonitorSensorStatus.Text = "";
			textBoxMonitorCurrentLoop.Text = "";

			// While the file-logging progress bar is visible, the save samples handler is called
			// before logging is reset.
			if (progressBarLogToFile.Visible == true)
			{
				buttonSave330Samples_Click(sender, e);
			}

			// return to run mode
			LogMode330 = LogModeDEf.LogInit;
			timerLog.Enabled = false;
			// if not simulating then connection is started by logging function, then stop connection
			if (buttonStopSimulation.Enabled == false)
			{
				DisconnectTransmitter();
			}
		}
		#endregion
	}
}
