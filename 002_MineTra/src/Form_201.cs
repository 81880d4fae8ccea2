using CommonServiceLocator;
using Microsoft.VisualBasic;
using MineTra.My.Resources;
using MineTra.Properties;
using MineTra.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineTra
{
public partial class Form_201 : FormTransmitter
{
	/// <summary>
	/// Working copies of the configuration in kelvin; the range fields are whole kelvin, the error
	/// corrections may carry two decimals.
	/// </summary>
	private decimal rangeLowerNew;
	private decimal rangeUpper;
	private decimal errorCorrectionLower;
	private decimal errorCorrectionUpper;

	public Form_201()
		: this(new Transmitter_201(string.Empty))
	{
	}

	public Form_201(Transmitter_201 transmitter)
	{
		this.InitializeComponent();
		ComboLowerRange.Items.Clear();
		ComboLowerRange.Items.AddRange(new object[] {
            0,
            1,
            2,
            3,
            4
        });

		Transmitter = transmitter;
		labelTransmitterName.Text = Module1.transmitterName;

	}

	/// <summary>
	/// The fixed lower range, in kelvin, that the combo offers. It is used when the combo is shown,
	/// and some checks use it instead of rangeLowerNew.
	/// </summary>
	private int RangeLower
	{
		get {
			// Each index maps to the kelvin value shown at that position in the combo, for example
			// index 1 is 233 K, which is -40 C or -40 F. Any other index, including -1 for no
			// selection, gives 0.
			switch (ComboLowerRange.SelectedIndex) {
				case 0:
					return 273;
				case 1:
					return 233;
				case 2:
					return 223;
				case 3:
					return 173;
				case 4:
					return 73;
				default:
					return 0;
			}
		}
		set {
			// A kelvin value not in the list falls back to index 0, so it becomes 273 K silently
			// rather than raising an error.
			switch (value) {
				case 273:
					ComboLowerRange.SelectedIndex = 0;
					break;
				case 233:
					ComboLowerRange.SelectedIndex = 1;
					break;
				case 223:
					ComboLowerRange.SelectedIndex = 2;
					break;
				case 173:
					ComboLowerRange.SelectedIndex = 3;
					break;
				case 73:
					ComboLowerRange.SelectedIndex = 4;
					break;
				default:
					ComboLowerRange.SelectedIndex = 0;
					break;
			}
		}
	}

	//* Property Transmitter
	//*
	//* Returns an object representing the configuration of the form in a generic transmitter object.
	//* Throws an exception if the form does not meet the requirements for being stored in such an object.
	//* Also the parent form object can transfer configuration of a generic transmitter object into this form.

	public override TransmitterBase Transmitter
	{
		get {
			// Reading is refused while any field holds a rejected entry, so an invalid form never
			// yields a transmitter.
			if (!IsValidationOk) {
				throw new Exception("Configuration is not valid.");
			}

			Transmitter_201 outTransmitter = new Transmitter_201(ModuleMicoPAQ.Connected201Name);
			// The casts drop any fraction, but the fields are rounded on entry, so only whole
			// values reach this point.
			outTransmitter.RangeLowerNew = (int)rangeLowerNew;
			outTransmitter.RangeLower = RangeLower;
			outTransmitter.RangeUpper = (int)rangeUpper;
			if (RadioDownScale.Checked)
				outTransmitter.SensorBreak = Transmitter_201.ErrorIndication.DownScale;
			else
				outTransmitter.SensorBreak = Transmitter_201.ErrorIndication.UpScale;
			outTransmitter.ErrorCorrectionLower = errorCorrectionLower;
			outTransmitter.ErrorCorrectionUpper = errorCorrectionUpper;
			outTransmitter.Tag = TextTag.Text;
			outTransmitter.FactoryId = TextFactoryId.Text;
			outTransmitter.ProductId = TextProductId.Text;
			outTransmitter.SoftwareVer = TextSoftwareVer.Text;
			outTransmitter.PCNumber = TextPCNumber.Text;
			outTransmitter.SerialNumber = TextCalibrationNumber.Text;
			outTransmitter.CPUno = TextCalibrationDate.Text;
			return outTransmitter;
		}
		set {
			Transmitter_201 inTransmitter = (Transmitter_201)value;
			rangeLowerNew = inTransmitter.RangeLowerNew;
			// Setting RangeLower also moves the combo selection, and UpdateTemperatureValues below
			// reads it back, so this must come before that call.
			RangeLower = inTransmitter.RangeLower;
			rangeUpper = inTransmitter.RangeUpper;
			if (inTransmitter.SensorBreak == Transmitter_201.ErrorIndication.DownScale)
				RadioDownScale.Checked = true;
			else
				RadioUpScale.Checked = true;
			errorCorrectionLower = inTransmitter.ErrorCorrectionLower;
			errorCorrectionUpper = inTransmitter.ErrorCorrectionUpper;
			TextTag.Text = inTransmitter.Tag;
			TextFactoryId.Text = inTransmitter.FactoryId;
			TextProductId.Text = inTransmitter.ProductId;
			TextSoftwareVer.Text = inTransmitter.SoftwareVer;
			TextPCNumber.Text = inTransmitter.PCNumber;
			TextCalibrationNumber.Text = inTransmitter.SerialNumber;
			TextCalibrationDate.Text = inTransmitter.CPUno;
			Text = inTransmitter.Name;
			if (!string.IsNullOrEmpty(FileName))
				Text += " - " + FileName;
			// The text boxes are filled only here, after every field is set, so the display shows
			// one consistent state.
			UpdateTemperatureValues();
		}
	}

	//* Sub UpdateTemperature()
	//*
	//* Updates temperature values in the form.
	//* Takes the temperatures stored in local variables, and puts them in the form for displaying.
	//* Sets the unit to the one selected in the application settings.
	protected override void UpdateTemperatureValues()
	{
		TemperatureUnit tempUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		// The selected index is saved before the items are replaced, because clearing the list
		// drops the selection; the three unit lists share the same order, so the same index maps
		// to the same kelvin value.
		int comboLowerRangeIndex = ComboLowerRange.SelectedIndex;
		ComboLowerRange.Items.Clear();
		if (tempUnit == TemperatureUnit.C) {
			ComboLowerRange.Items.AddRange(new object[] {
                0,
                -40,
                -50,
                -100,
                -200
            });
		} else if (tempUnit == TemperatureUnit.K) {
			ComboLowerRange.Items.AddRange(new object[] {
                273,
                233,
                223,
                173,
                73
            });
		} else if (tempUnit == TemperatureUnit.F) {
			ComboLowerRange.Items.AddRange(new object[] {
                32,
                -40,
                -58,
                -148,
                -328
            });
		}
		// The index from before the refill is put back; if nothing was selected, -1 is restored
		// and RangeLower reads 0.
		ComboLowerRange.SelectedIndex = comboLowerRangeIndex;

		// The range fields are kept in kelvin and converted only for display; whole-degree
		// rounding here means a stored 233 K shows as -40 in C and F alike.
		TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(rangeLowerNew, TemperatureUnit.K)[tempUnit]));
		TextRangeUpper.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(rangeUpper, TemperatureUnit.K)[tempUnit]));
		// Error corrections are temperature differences, so only the scale factor applies, not the
		// offset; they are rounded to two decimals rather than whole degrees.
		TextErrorLower.Text = Convert.ToString(decimal.Round(new DifferenceTemperature(Convert.ToDouble(errorCorrectionLower), TemperatureUnit.K)[tempUnit], 2));
		TextErrorUpper.Text = Convert.ToString(decimal.Round(new DifferenceTemperature(Convert.ToDouble(errorCorrectionUpper), TemperatureUnit.K)[tempUnit], 2));
		//    temperatures are rounded in order to hide inaccuracies caused by buggy firmware
		LabelRangeLowerUnit.Text = tempUnit.ToString();
		LabelRangeUpperUnit.Text = tempUnit.ToString();
		LabelErrorLowerUnit.Text = tempUnit.ToString();
		LabelErrorUpperUnit.Text = tempUnit.ToString();
		AbsoluteTemperature uppersensorlimit = new AbsoluteTemperature(800, TemperatureUnit.C);
		DifferenceTemperature minemburnsize = new DifferenceTemperature(50, TemperatureUnit.C);

		// Cryo models have a lower upper sensor limit; the minimum span shown for them stays 50
		// degrees.
		switch (ModuleMicoPAQ.Connected201Name) {
			case "Evomini-Cryo":
				uppersensorlimit = new AbsoluteTemperature(200, TemperatureUnit.C);
				break;
			case "TTxCryo":
				uppersensorlimit = new AbsoluteTemperature(200, TemperatureUnit.C);
				break;
			default:
				// Only these lower ranges allow the 20-degree minimum span; every other value
				// needs 50 degrees.
				switch (RangeLower) {
					case 233:
						minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
						break;
					case 253:
						minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
						break;
					case 273:
						minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
						break;
					case 293:
						minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
						break;
					case 313:
						minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
						break;
					default:
						minemburnsize = new DifferenceTemperature(50, TemperatureUnit.C);
						break;
				}
				break;
		}



		LabelSensorLimit.Text = string.Format(tempUnit, My.Resources.Resources.UpperSensorLimitIs, uppersensorlimit, minemburnsize);
		UpdateErrorLimitLabel();
	}

	//* Sub ApplyDynamicResources()
	//*
	//* Update any form elements from our internal model.
	//* Needed if the UI language changed.
	public override void ApplyDynamicResources()
	{
		UpdateTemperatureValues();
	}

	private void UpdateErrorLimitLabel()
	{
		TemperatureUnit selectedTempUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		// The largest allowed correction is 1% of the span. Example: 273 K to 373 K gives 1 K.
		DifferenceTemperature errorLimit = new DifferenceTemperature(0.01 * Convert.ToDouble(rangeUpper - rangeLowerNew), TemperatureUnit.K);
		// Only this model takes the span from the combo's fixed lower range; the others use the
		// free lower value.
		if (Module1.SelectedDeviceText == "201 OEM 02") {
			errorLimit = new DifferenceTemperature(0.01 * Convert.ToDouble(rangeUpper - RangeLower), TemperatureUnit.K);
		} else {
			errorLimit = new DifferenceTemperature(0.01 * Convert.ToDouble(rangeUpper - rangeLowerNew), TemperatureUnit.K);
		}

		LabelErrorLimit.Text = string.Format(selectedTempUnit, My.Resources.Resources.MaxErrorCorrectionIs, errorLimit);
	}

	//*
	//* Event TextRangeUpper.Validating
	//*
	//* Validates input into the field. See DisableMinMaxIndication_Validating
	//* for a detailed explaination of the validation procedure.
	//*
	//* NOTE: Always consider the temperature unit when performing validation.
	public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
	{
		string devinfo = "";
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		decimal displayedTemp;

		//* Check if the input is numeric. (Works with integers (123) and decimal numbers with '.' (123.456) .
		//* It DOES NOT work with decimal numbers with a comma (xyz,abc) and Scientific notation (12E-06)).
		if (!decimal.TryParse(TextRangeUpper.Text, out displayedTemp)) {
			SetError(TextRangeUpper, My.Resources.Resources.MustBeNumeric);
			return;
		} else {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new AbsoluteTemperature(displayedTemp, displayedUnit)[TemperatureUnit.K]);

			// With no model type known, devinfo makes the checks below run anyway, using the
			// non-cryo limits.
			if (string.IsNullOrEmpty(ModuleMicoPAQ.Connected201Type)) {
				devinfo = "201 OEM 01";
			}
			if (!string.IsNullOrEmpty(ModuleMicoPAQ.Connected201Type) || devinfo != "") {
				if (ModuleMicoPAQ.Connected201Type == "201 OEM 02") {
					// On the cryo model the top of the range is capped at 473 K (200 C) and must
					// lie at least 50 K above the fixed lower range.
					if (inputTemp > 473) {
						//* Check if input is too large. If it is, display an error message and reject input.
						SetError(TextRangeUpper, My.Resources.Resources.OutsideRange);
						return;
					} else if (inputTemp < RangeLower) {
						//* Check if input (the upper limit) is less than the lower limit. If it is, display an error message and reject input.
						SetError(TextRangeUpper, My.Resources.Resources.LowerExceedsUpper);
						return;
					} else if (inputTemp - RangeLower < 50) {
						//* Check if the width of the chosen temperature range is at least the minimum allowed.
						//* If it is not, display an error message and reject input.
						SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
						return;
					}
				} else {

					// Other models allow up to 1073 K (800 C). The span is checked against the
					// lower value stored before this entry, not against what the lower box holds
					// now.
					if (inputTemp > 1073) {
						//* Check if input is too large. If it is, display an error message and reject input.
						SetError(TextRangeUpper, My.Resources.Resources.OutsideRange);
						return;
					}
					if (rangeLowerNew == 233) {
						if (inputTemp - rangeLowerNew < 20) {
							SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (rangeLowerNew == 253) {
						if (inputTemp - rangeLowerNew < 20) {
							SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (rangeLowerNew == 273) {
						if (inputTemp - rangeLowerNew < 20) {
							SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (rangeLowerNew == 293) {
						if (inputTemp - rangeLowerNew < 20) {
							SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (rangeLowerNew == 313) {
						if (inputTemp - rangeLowerNew < 20) {
							SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (inputTemp - rangeLowerNew < 50) {
						SetError(TextRangeUpper, My.Resources.Resources.SpanTooNarrow);
						return;
					}
				}

			}
			//* Store the temperature input into a local variable
			rangeUpper = inputTemp;
			//* Update the error correction limit temperature, because it depends on the temperature range.
			UpdateErrorLimitLabel();
			//* Clear any possible error messages.
			ClearError(TextRangeUpper);

		}
	}

	//*
	//* Event TextRangeUpper.Leave
	//*
	//* Displays curated input (to the user) when the cursor leaves the field.
	//* Called after TextRangeUpper_Validating if that succeeds.
	public void TextRangeUpper_Leave(object sender, EventArgs e)
	{
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		decimal displayedTemp;
		if (decimal.TryParse(TextRangeUpper.Text, out displayedTemp)) {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new AbsoluteTemperature(displayedTemp, displayedUnit)[TemperatureUnit.K]);
			// Leave stores the value again even if validation rejected it; the error marker stays,
			// and that keeps the form invalid.
			rangeUpper = inputTemp;
			TextRangeUpper.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(rangeUpper, TemperatureUnit.K)[displayedUnit]));
		}
	}

	//*
	//* Event TextRangeLowerNew.Validating
	//*
	//* Validates input into the field. See DisableMinMaxIndication_Validating
	//* for a detailed explaination of the validation procedure.
	//*
	//* NOTE: Always consider the temperature unit when performing validation.
	public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
	{
		string devinfo = "";
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		decimal displayedTemp;
		//* Check if the input is numeric. (Works with integers (123) and decimal numbers with '.' (123.456) .
		//* It DOES NOT work with decimal numbers with a comma (xyz,abc) and Scientific notation (12E-06)).
		if (!decimal.TryParse(TextBoxLowerRange.Text, out displayedTemp)) {
			SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
			return;
		} else {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new AbsoluteTemperature(displayedTemp, displayedUnit)[TemperatureUnit.K]);
			if (string.IsNullOrEmpty(ModuleMicoPAQ.Connected201Type)) {
				devinfo = "201 OEM 01";
			}
			if (!string.IsNullOrEmpty(ModuleMicoPAQ.Connected201Type) || devinfo != "") {
				if (ModuleMicoPAQ.Connected201Type == "201 OEM 02") {
					// On the cryo model typed input is ignored and the combo's fixed value is
					// used, since the text box is hidden for that model.
					inputTemp = RangeLower;
				} else {
					// Allowed lower values run from 223 K to 323 K (-50 C to 50 C).
					if (inputTemp > 323) {
						//* Check if input is too large. If it is, display an error message and reject input.
						SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
						return;
					} else if (inputTemp < 223) {
						//* Check if input is too small. If it is, display an error message and reject input.
						SetError(TextBoxLowerRange, My.Resources.Resources.LowerExceedsUpper);
						return;
					} else if (inputTemp == 233) {
						if (rangeUpper - inputTemp < 20) {
							SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (inputTemp == 253) {
						if (rangeUpper - inputTemp < 20) {
							SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (inputTemp == 273) {
						if (rangeUpper - inputTemp < 20) {
							SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (inputTemp == 293) {
						if (rangeUpper - inputTemp < 20) {
							SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (inputTemp == 313) {
						if (rangeUpper - inputTemp < 20) {
							SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
							return;
						}
					} else if (rangeUpper - inputTemp < 50) {
						//* Check if the width of the chosen temperature range is at least the minimum allowed.
						//* If it is not, display an error message and reject input.
						SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
						return;
					}
				}
				// Only this model keeps a free lower value apart from the combo; every other model
				// keeps both equal.
				if (ModuleMicoPAQ.Connected201Type == "201 OEM 01" || devinfo == "201 OEM 01") {
					//* Store the temperature input into a local variable
					rangeLowerNew = inputTemp;
				} else {
					// Values outside the combo list make RangeLower fall back to 273, so
					// rangeLowerNew can differ from what was typed.
					RangeLower = (int)inputTemp;
					rangeLowerNew = RangeLower;
				}

				//* Update the error correction limit temperature, because it depends on the temperature range.
			}

			UpdateErrorLimitLabel();
			//* Clear any possible error messages.
			ClearError(TextBoxLowerRange);
		}
	}

	//*
	//* Event TextRangeLowerNew.Leave
	//*
	//* Displays curated input (to the user) when the cursor leaves the field.
	//* Called after TextRangeLowerNew_Validating if that succeeds.
	public void TextRangeLowerNew_Leave(object sender, EventArgs e)
	{
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		decimal displayedTemp;
		if (decimal.TryParse(TextBoxLowerRange.Text, out displayedTemp)) {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new AbsoluteTemperature(displayedTemp, displayedUnit)[TemperatureUnit.K]);
			rangeLowerNew = inputTemp;
			// Leave writes both lower fields without the model check that validation applies.
			RangeLower = (int)inputTemp;
			TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(inputTemp, TemperatureUnit.K)[displayedUnit]));
		}
		AbsoluteTemperature uppersensorlimit = new AbsoluteTemperature(800, TemperatureUnit.C);
		DifferenceTemperature minemburnsize = new DifferenceTemperature(50, TemperatureUnit.C);
		if (rangeLowerNew == 233) {
			minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
		} else if (rangeLowerNew == 253) {
			minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
		} else if (rangeLowerNew == 273) {
			minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
		} else if (rangeLowerNew == 293) {
			minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
		} else if (rangeLowerNew == 313) {
			minemburnsize = new DifferenceTemperature(20, TemperatureUnit.C);
		} else {
			minemburnsize = new DifferenceTemperature(50, TemperatureUnit.C);
		}

		// The cryo model overrides both figures whatever the lower value is.
		if (ModuleMicoPAQ.Connected201Type == "201 OEM 02") {
			uppersensorlimit = new AbsoluteTemperature(200, TemperatureUnit.C);
			minemburnsize = new DifferenceTemperature(50, TemperatureUnit.C);
		}
		LabelSensorLimit.Text = string.Format(displayedUnit, My.Resources.Resources.UpperSensorLimitIs, uppersensorlimit, minemburnsize);
	}

	//*
	//* Event TextDevInfo.KeyDown
	//*
	//* Pasting is only allowed if there are no special characters
	public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
	{
		// Limit Ctrl-V and Shift-Insert to printable_therefore no special-characters
		if ((((e.KeyCode == Keys.V & e.Control) | (e.KeyCode == Keys.Insert & e.Shift)) && Clipboard.ContainsText())) {
			string clipText = Clipboard.GetText();
			int charLooper;

			for (charLooper = 0; charLooper < clipText.Length; charLooper++) {
				char character = clipText[charLooper];
				// A paste is blocked as a whole if any character is a control character or lies
				// outside 7-bit ASCII.
				if ((Strings.AscW(character) < 32 | Strings.AscW(character) > 127)) {
					e.SuppressKeyPress = true;
					return;
				}
			}
		}
	}

	//*
	//* Event TextDevInfo.KeyPress
	//*
	//* If a special character is entered, the character will not be displayed
	public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Control characters such as backspace are still let through here, so editing keys keep
		// working.
		if (Strings.AscW(e.KeyChar) > 127) {
			e.Handled = true;
		}
	}

	//*
	//* Event TextErrorLower.Validating
	//* Event TextErrorUpper.Validating
	//*
	//* Validates input into the field. See DisableMinMaxIndication_Validating
	//* for a detailed explaination of the validation procedure.
	//*
	//* NOTE: Always consider the temperature unit when performing validation.
	public void TextError_Validating(object sender, CancelEventArgs e)
	{
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		TextBox displayedTempBox = (TextBox)sender;
		decimal displayedTemp;
		//* Check if the input is numeric. (Works with integers (123) and decimal numbers with '.' (123.456) .
		//* It DOES NOT work with decimal numbers with a comma (xyz,abc) and Scientific notation (12E-06)).
		if (!decimal.TryParse(displayedTempBox.Text, out displayedTemp)) {
			SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
			return;
		} else {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new DifferenceTemperature(Convert.ToDouble(displayedTemp), displayedUnit)[TemperatureUnit.K], 2);
			// A zero correction is always accepted, even when the span is zero or negative.
			if (inputTemp != 0) {
				if (Module1.ConnectedDeviceText == "201 OEM 02") {
					// The check compares the absolute value, so the sign of the correction does
					// not matter, only its size.
					if (Convert.ToDouble(Math.Abs(inputTemp)) > 0.01 * Convert.ToDouble(rangeUpper - RangeLower)) {
						//* Check if the input value is too large to make sense with the current settings. If it is,
						//* display an error message and reject input.
						SetError((Control)sender, My.Resources.Resources.OutsideRange);
						return;
					}
				} else {
					if (Convert.ToDouble(Math.Abs(inputTemp)) > 0.01 * Convert.ToDouble(rangeUpper - rangeLowerNew)) {
						//* Check if the input value is too large to make sense with the current settings. If it is,
						//* display an error message and reject input.
						SetError((Control)sender, My.Resources.Resources.OutsideRange);
						return;
					}
				}
			}
			//* Clear any possible error messages.
			ClearError((Control)sender);
		}
	}

	//*
	//* Event TextErrorLower.Leave
	//* Event TextErrorUpper.Leave
	//*
	//* Displays curated input (to the user) when the cursor leaves the field.
	//* Called after TextError_Validating if that succeeds.
	public void TextError_Leave(object sender, EventArgs e)
	{
		TemperatureUnit displayedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
		TextBox temperatureBox = (TextBox)sender;
		decimal displayedTemp;
		if (decimal.TryParse(temperatureBox.Text, out displayedTemp)) {
			//NOTE: temperatures are always stored on the device in Kelvin!
			decimal inputTemp = decimal.Round(new DifferenceTemperature(Convert.ToDouble(displayedTemp), displayedUnit)[TemperatureUnit.K], 2);
			temperatureBox.Text = Convert.ToString(decimal.Round(new DifferenceTemperature(Convert.ToDouble(inputTemp), TemperatureUnit.K)[displayedUnit], 2));
			// One handler serves both boxes; any sender other than the lower box is treated as the
			// upper one.
			if (sender.Equals(TextErrorLower)) {
				errorCorrectionLower = inputTemp;
			} else {
				errorCorrectionUpper = inputTemp;
			}
		}
	}

	public void Form201_Load(object sender, EventArgs e)
	{
		IBrandService brandService = ServiceLocator.Current.GetInstance<IBrandService>();

		if (brandService.BrandName == "Jaldeto") {
			Text = Transmitter.Name;
		} else if (brandService.BrandName == "Peltador") {
			Text = Transmitter.Name;
		} else if (brandService.BrandName == "TTX-Set") {
			Text = Transmitter.Name;
		}

		// A connected cryo model takes priority; otherwise the selected device decides, and
		// failing that the transmitter name.
		if (ModuleMicoPAQ.Connected201Type == "201 OEM 02") {
			InitEvominiCryo();
		} else {
			switch (Module1.SelectedDeviceText) {
				case "201 OEM 01":
					ComboLowerRange.Visible = false;
					break;
				case "201 OEM 02":
					InitEvominiCryo();
					Text = "Evomini-Cryo";
					break;
				default:
					switch (Transmitter.Name) {
						case "Evomini+":
							// Choosing a model by name also sets the global connected type, which
							// later validation reads.
							ModuleMicoPAQ.Connected201Type = "201 OEM 01";
							ComboLowerRange.Visible = false;
							break;
						case "Evomini-Cryo":
							ModuleMicoPAQ.Connected201Type = "201 OEM 02";
							InitEvominiCryo();
							break;
						case "TTx":
							ModuleMicoPAQ.Connected201Type = "201 OEM 01";
							ComboLowerRange.Visible = false;
							break;
						case "TTxCryo":
							ModuleMicoPAQ.Connected201Type = "201 OEM 02";
							InitEvominiCryo();
							break;
						default:
							ComboLowerRange.Visible = false;
							break;
					}
					break;
			}
		}
	}

	/// <summary>
	/// Cryo models choose the lower range from fixed combo steps instead of typing it.
	/// </summary>
	private void InitEvominiCryo()
	{
		ComboLowerRange.Visible = true;
		TextBoxLowerRange.Visible = false;
	}

	public void TabPageConfiguration_Click(object sender, EventArgs e)
	{
	}

	public void LabelSensorLimit_Click(object sender, EventArgs e)
	{
	}

	public void Label4_Click(object sender, EventArgs e)
	{
	}
}
}
