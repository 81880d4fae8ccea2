/*
 * Keeps a temperature transmitter's range, sensor type, wiring and fault-indication settings in
 * step between this form's controls and FormCalibration. Range bounds are held internally as
 * kelvin strings and shown in the unit named by the CurrentTemperatureUnit setting. Text-change
 * handlers convert typed values to kelvin and arm a timer, whose tick validates both bounds,
 * derives the minimum upper bound and refreshes the limit labels. Device reads and transfers call
 * FormCalibration buttons and then poll Module1.CommandStatus from timers until it leaves "START".
 * A transfer always runs a read first and only writes the form's values once that read reports
 * "DONE".
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormMicroPAQSoft : Form
	{
        /// <summary>
        /// Rewrites every unit-dependent control from the kelvin-held fields for whichever of "°C",
        /// "°F" or "K" the setting holds. With any other setting value nothing changes, UnitText
        /// included. Range bounds are rounded to whole degrees and sensor errors to two decimals.
        /// </summary>
        private void UpdateUnit()
		{
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°C") {
				// The stored kelvin string is parsed with the invariant culture, so it must use
				// '.' as its decimal separator. Example: "298" gives 298 − 273.15 = 24.85, which
				// rounds to 25.
				double TempIn = double.Parse(LowerRangeValueK, System.Globalization.CultureInfo.InvariantCulture) - 273.15;
				TempIn = Math.Round(TempIn, 0);
				TextBoxLowerRangeValue.Text = TempIn.ToString();
				ComboBoxLowerRangeValue.Items.Clear();
				// The five presets are the same points in every branch: −50/−25/0/25/50 °C equal
				// −58/−13/32/77/122 °F and roughly 223/248/273/298/323 K. These are the five lower
				// bounds that the validation tick pairs with a smaller +20 K upper gap.
				ComboBoxLowerRangeValue.Items.Add("-50");
				ComboBoxLowerRangeValue.Items.Add("-25");
				ComboBoxLowerRangeValue.Items.Add("0");
				ComboBoxLowerRangeValue.Items.Add("25");
				ComboBoxLowerRangeValue.Items.Add("50");
				ComboBoxLowerRangeValue.Text = TempIn.ToString();
				double TempIn1 = double.Parse(UpperRangeValueK, System.Globalization.CultureInfo.InvariantCulture) - 273.15;
				TempIn1 = Math.Round(TempIn1, 0);
				TextBoxUpperRangeValue.Text = TempIn1.ToString();
				LabelLowerRangeValue.Text = My.Resources.Resources.LowerRangeValue + " (°C)";
				LabelUpperRangeValue.Text = My.Resources.Resources.UpperRangeValue + " (°C)";
				LabelLowerRangeValueCal.Text = My.Resources.Resources.LowerRangeValue + " (°C)";
				LabelUpperRangeValueCal.Text = My.Resources.Resources.UpperRangeValue + " (°C)";
				// These limits mirror the 223–323 K window that TimerUpperRangeValueKMin_Tick
				// enforces on LowerRangeValueK.
				LabelMinMaxLowerRangeValue.Text = "Min: -50 - Max: 50";
				LabelMinMaxLowerRangeValueCal.Text = "Min: -50 - Max: 50";
				LabelSensorErrorLowerValue.Text = My.Resources.Resources.SensorErrorLowerValue + " (±°C)";
				LabelSensorErrorUpperValue.Text = My.Resources.Resources.SensorErrorUpperValue + " (±°C)";
				// Sensor errors are differences, so in °C and K they are shown unchanged apart
				// from rounding.
				TextBoxSensorErrorLower.Text = Math.Round(SensorErrorLowerValueK, 2).ToString();
				TextBoxSensorErrorUpper.Text = Math.Round(SensorErrorUpperValueK, 2).ToString();
				// Called directly with null sender and args once both error boxes hold values in
				// the new unit.
				SensorErrorSpannValue(null, null);
				UnitText = "°C";
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°F") {
				// Example: 298 K gives 298 × 9 / 5 − 459.67 = 76.73, which rounds to 77 and
				// matches the 77 preset.
				double TempIn1 = double.Parse(LowerRangeValueK, System.Globalization.CultureInfo.InvariantCulture) * 9 / 5 - 459.67;
				TempIn1 = Math.Round(Convert.ToDouble(TempIn1), 0);
				TextBoxLowerRangeValue.Text = TempIn1.ToString();
				ComboBoxLowerRangeValue.Items.Clear();
				ComboBoxLowerRangeValue.Items.Add("-58");
				ComboBoxLowerRangeValue.Items.Add("-13");
				ComboBoxLowerRangeValue.Items.Add("32");
				ComboBoxLowerRangeValue.Items.Add("77");
				ComboBoxLowerRangeValue.Items.Add("122");
				ComboBoxLowerRangeValue.Text = Convert.ToString(TempIn1);
				double TempIn = double.Parse(UpperRangeValueK, System.Globalization.CultureInfo.InvariantCulture) * 9 / 5 - 459.67;
				TempIn = Math.Round(Convert.ToDouble(TempIn), 0);
				TextBoxUpperRangeValue.Text = Convert.ToString(TempIn);
				LabelLowerRangeValue.Text = My.Resources.Resources.LowerRangeValue + " (°F)";
				LabelUpperRangeValue.Text = My.Resources.Resources.UpperRangeValue + " (°F)";
				LabelLowerRangeValueCal.Text = My.Resources.Resources.LowerRangeValue + " (°F)";
				LabelUpperRangeValueCal.Text = My.Resources.Resources.UpperRangeValue + " (°F)";
				LabelMinMaxLowerRangeValue.Text = "Min: -58 - Max: 122";
				LabelMinMaxLowerRangeValueCal.Text = "Min: -58 - Max: 122";
				LabelSensorErrorLowerValue.Text = My.Resources.Resources.SensorErrorLowerValue + " (±°F)";
				LabelSensorErrorUpperValue.Text = My.Resources.Resources.SensorErrorUpperValue + " (±°F)";
				// A temperature difference converts with the 9/5 scale only and no 459.67 offset.
				// For example, 0.5 K becomes 0.9 °F.
				double TempOut = SensorErrorLowerValueK * 9 / 5;
				TempOut = Math.Round(Convert.ToDouble(TempOut), 2);
				TextBoxSensorErrorLower.Text = Convert.ToString(TempOut);
				double tempOut = SensorErrorUpperValueK * 9 / 5;
				tempOut = Math.Round(Convert.ToDouble(tempOut), 2);
				TextBoxSensorErrorUpper.Text = tempOut.ToString();
				SensorErrorSpannValue(null, null);
				UnitText = "°F";
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "K") {
				// Multiplying by 1 leaves the kelvin value as it is, so this branch only rounds it
				// to a whole number.
				double TempIn = double.Parse(LowerRangeValueK, System.Globalization.CultureInfo.InvariantCulture) * 1;
				TempIn = Math.Round(TempIn, 0);
				TextBoxLowerRangeValue.Text = TempIn.ToString();
				ComboBoxLowerRangeValue.Items.Clear();
				ComboBoxLowerRangeValue.Items.Add("223");
				ComboBoxLowerRangeValue.Items.Add("248");
				ComboBoxLowerRangeValue.Items.Add("273");
				ComboBoxLowerRangeValue.Items.Add("298");
				ComboBoxLowerRangeValue.Items.Add("323");
				ComboBoxLowerRangeValue.Text = TempIn.ToString();
				double TempIn1 = double.Parse(UpperRangeValueK) * 1;
				TempIn1 = Math.Round(TempIn1, 0);
				TextBoxUpperRangeValue.Text = TempIn1.ToString();
				LabelLowerRangeValue.Text = My.Resources.Resources.LowerRangeValue + " (K)";
				LabelUpperRangeValue.Text = My.Resources.Resources.UpperRangeValue + " (K)";
				LabelLowerRangeValueCal.Text = My.Resources.Resources.LowerRangeValue + " (K)";
				LabelUpperRangeValueCal.Text = My.Resources.Resources.UpperRangeValue + " (K)";
				LabelMinMaxLowerRangeValue.Text = "Min: 223 - Max: 323";
				LabelMinMaxLowerRangeValueCal.Text = "Min: 223 - Max: 323";
				LabelSensorErrorLowerValue.Text = My.Resources.Resources.SensorErrorLowerValue + " (±K)";
				LabelSensorErrorUpperValue.Text = My.Resources.Resources.SensorErrorUpperValue + " (±K)";
				TextBoxSensorErrorLower.Text = Math.Round(SensorErrorLowerValueK, 2).ToString();
				TextBoxSensorErrorUpper.Text = Math.Round(SensorErrorUpperValueK, 2).ToString();
				SensorErrorSpannValue(null, null);
				UnitText = "K";
			}
		}

		/// <summary>
		/// LowerRangeValue holds the last accepted display-unit text. An empty box or a lone "-"
		/// counts as 0, so the user can clear the box or begin a negative number. Any other
		/// non-numeric text is replaced by the previous value, and because that assignment changes
		/// Text, this handler runs again with valid input.
		/// </summary>
		public void TextBoxLowerRangeValue_TextChanged(object sender, EventArgs e)
		{
			bool valueIsNumeric = Information.IsNumeric(TextBoxLowerRangeValue.Text);
			if (string.IsNullOrEmpty(TextBoxLowerRangeValue.Text)) {
				LowerRangeValue = "0";
			} else if (TextBoxLowerRangeValue.Text == "-") {
				LowerRangeValue = "0";
			} else if (!(valueIsNumeric == true)) {
				TextBoxLowerRangeValue.Text = LowerRangeValue;
			} else {
				LowerRangeValue = TextBoxLowerRangeValue.Text;
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°C") {
				// Typed text is parsed in the current culture. Example: 25 °C gives 298.15, which
				// rounds to 298 K, and LowerRangeValueCal becomes 298 + 0.15.
				double TempOut = double.Parse(LowerRangeValue, System.Globalization.CultureInfo.CurrentCulture) + 273.15;
				TempOut = Math.Round(TempOut, 0);
				LowerRangeValueK = TempOut.ToString();
				LowerRangeValueCal = (double.Parse(TempOut.ToString(), System.Globalization.CultureInfo.InvariantCulture) + 0.15).ToString();
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°F") {
				// Example: 77 °F gives (77 + 459.67) × 5 / 9 = 298.15, which rounds to 298 K.
				double TempOut = ((double.Parse(LowerRangeValue, System.Globalization.CultureInfo.CurrentCulture) + 459.67) * 5 / 9);
				TempOut = Math.Round(TempOut, 0);
				LowerRangeValueK = TempOut.ToString();
				LowerRangeValueCal = (TempOut + 0.15).ToString();
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "K") {
				double TempOut = double.Parse(LowerRangeValue, System.Globalization.CultureInfo.CurrentCulture) * 1;
				TempOut = Math.Round(TempOut, 0);
				LowerRangeValueK = TempOut.ToString();
				LowerRangeValueCal = (TempOut + 0.15).ToString();
			}
			// Validation and label refresh are not done here. They run on this timer's next tick,
			// and the tick switches the timer off again.
			TimerUpperRangeValueKMin.Enabled = true;
		}

		/// <summary>
		/// Mirrors the lower-bound handler for UpperRangeValue. Example: 850 °C gives 1123.15,
		/// which rounds to 1123 K, the largest upper bound the validation tick accepts.
		/// </summary>
		public void TextBoxUpperRangeValue_TextChanged(object sender, EventArgs e)
		{
			bool valueIsNumeric = Information.IsNumeric(TextBoxUpperRangeValue.Text);
			if (string.IsNullOrEmpty(TextBoxUpperRangeValue.Text)) {
				UpperRangeValue = "0";
			} else if (TextBoxUpperRangeValue.Text == "-") {
				UpperRangeValue = "0";
			} else if (!(valueIsNumeric == true)) {
				TextBoxUpperRangeValue.Text = UpperRangeValue;
			} else {
				UpperRangeValue = TextBoxUpperRangeValue.Text;
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°C") {
				double TempOut = double.Parse(UpperRangeValue) + 273.15;
				// The string round trip gives the same whole number that a direct Math.Round would
				// give.
				TempOut = double.Parse(Convert.ToString(Math.Round(double.Parse(TempOut.ToString()), 0)));
				UpperRangeValueK = TempOut.ToString();
				UpperRangeValueCal = Convert.ToString(double.Parse(TempOut.ToString()) + 0.15);
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°F") {
				double TempOut = ((double.Parse(UpperRangeValue) + 459.67) * 5 / 9);
				TempOut = Math.Round(Convert.ToDouble(TempOut), 0);
				UpperRangeValueK = Convert.ToString(TempOut);
				UpperRangeValueCal = Convert.ToString(TempOut + 0.15);
			}
			if (Properties.Settings.Default.CurrentTemperatureUnit == "K") {
				double TempOut = double.Parse(UpperRangeValue) * 1;
				TempOut = double.Parse(Convert.ToString(Math.Round(double.Parse(TempOut.ToString()), 0)));
				UpperRangeValueK = TempOut.ToString();
				UpperRangeValueCal = Convert.ToString(double.Parse(TempOut.ToString()) + 0.15);
			}
			TimerUpperRangeValueKMin.Enabled = true;
		}

		/// <summary>
		/// When the box loses focus it is rewritten as UpperRangeValue rounded in the display unit.
		/// For example, "850.4" becomes "850", and that change runs TextChanged again.
		/// </summary>
		public void TextBoxUpperRangeValue_TextLeave(object sender, EventArgs e)
		{
			TextBoxUpperRangeValue.Text = Convert.ToString(Math.Round(double.Parse(Convert.ToString(double.Parse(UpperRangeValue) * 1)), 0));
		}

		/// <summary>
		/// Runs once per arming. It classifies LowerRangeValueK against 223–323 K, clamps the
		/// stored kelvin and derives UpperRangeValueKMin from it. It then checks UpperRangeValueK
		/// between that minimum and 1123 K, refreshes the upper limit labels in UnitText and
		/// re-syncs the buttons. long.Parse needs both kelvin strings to be whole numbers, which is
		/// what the rounding in the TextChanged handlers produces.
		/// </summary>
		public void TimerUpperRangeValueKMin_Tick(object sender, EventArgs e)
		{
			long i = long.Parse(LowerRangeValueK);
			// 223–323 K is the −50 to 50 °C window shown in the lower-range labels. Outside it,
			// both lower boxes turn red and the warning labels appear.
			if (i < 223) {
				ValidLowerRange = false;
				LabelValidOutsideValidRange.Visible = true;
				LabelValueOutsideValidRangeCal.Visible = true;
				TextBoxLowerRangeValue.BackColor = Color.Red;
				TextBoxLowerRangeValueCal.BackColor = Color.Red;
				ButtonTrueFalse(sender, e);
            } else if (i >= 223 && i <= 323) {
				ValidLowerRange = true;
				LabelValidOutsideValidRange.Visible = false;
				LabelValueOutsideValidRangeCal.Visible = false;
				TextBoxLowerRangeValue.BackColor = Color.White;
				TextBoxLowerRangeValueCal.BackColor = Color.White;
				ButtonTrueFalse(sender, e);
			} else if (i > 323) {
				ValidLowerRange = false;
				LabelValidOutsideValidRange.Visible = true;
				LabelValueOutsideValidRangeCal.Visible = true;
				TextBoxLowerRangeValue.BackColor = Color.Red;
				TextBoxLowerRangeValueCal.BackColor = Color.Red;
				ButtonTrueFalse(sender, e);
			}
			// At exactly 223, 248, 273, 298 and 323 the minimum upper bound is the lower bound +
			// 20; at every other value inside the window it is the lower bound + 50. Examples: a
			// lower bound of 273 gives a minimum of 293, and 274 gives 324. An out-of-range lower
			// bound is clamped in LowerRangeValueK only, so the text box keeps the user's value
			// and UpperRangeValueKMin keeps whatever it held before this tick.
			if (i < 223) {
				LowerRangeValueK = "223";
            } else if (i == 223) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 20);
			} else if (i >= 224 && i <= 228) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 229 && i <= 237) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i == 238) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 239 && i <= 247) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i == 248) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 20);
			} else if (i >= 249 && i <= 253) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 254 && i <= 262) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 263 && i <= 267) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 268 && i <= 272) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i == 273) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 20);
			} else if (i >= 274 && i <= 278) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 279 && i <= 287) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 288 && i <= 292) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 293 && i <= 297) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i == 298) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 20);
			} else if (i >= 299 && i <= 303) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 304 && i <= 317) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i >= 318 && i <= 322) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 50);
			} else if (i == 323) {
				UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + 20);
			} else if (i > 323) {
				LowerRangeValueK = "323";
			}
			// The upper bound is valid from UpperRangeValueKMin up to 1123 K, which is about 850
			// °C or 1562 °F as the labels below state. Only the main upper box is coloured here.
			long j = long.Parse(UpperRangeValueK);
			if (j < long.Parse(UpperRangeValueKMin)) {
				ValidUpperRange = false;
				LabelValidOutsideValidRange2.Visible = true;
				LabelValueOutsideValidRangeCal2.Visible = true;
				TextBoxUpperRangeValue.BackColor = Color.Red;
				ButtonTrueFalse(sender, e);
            } else if (j >= long.Parse(UpperRangeValueKMin) && j <= 1123) {
				ValidUpperRange = true;
				LabelValidOutsideValidRange2.Visible = false;
				LabelValueOutsideValidRangeCal2.Visible = false;
				TextBoxUpperRangeValue.BackColor = Color.White;
				ButtonTrueFalse(sender, e);
			} else if (j > 1123) {
				ValidUpperRange = false;
				LabelValidOutsideValidRange2.Visible = true;
				LabelValueOutsideValidRangeCal2.Visible = true;
				TextBoxUpperRangeValue.BackColor = Color.Red;
				ButtonTrueFalse(sender, e);
			}
			if (UnitText == "°C") {
				// Example: a minimum of 293 K gives 19.85, which rounds to 20, producing "Min: 20
				// - Max 850". In °F the same minimum gives 293 × 9 / 5 − 459.67 = 67.73, which
				// rounds to 68.
				double nedreØvre0 = double.Parse(UpperRangeValueKMin) - 273.15;
				nedreØvre0 = double.Parse(Convert.ToString(Math.Round(double.Parse(nedreØvre0.ToString()), 0)));
				LabelMinMaxUpperRangeValue.Text = "Min: " + nedreØvre0.ToString() + " - Max 850";
				LabelMinMaxUpperRangeValueCal.Text = "Min: " + nedreØvre0.ToString() + " - Max 850";
			}
			if (UnitText == "°F") {
				double nedreØvre0 = double.Parse(UpperRangeValueKMin) * 9 / 5 - 459.67;
				nedreØvre0 = Math.Round(Convert.ToDouble(nedreØvre0), 0);
				LabelMinMaxUpperRangeValue.Text = "Min: " + nedreØvre0.ToString() + " - Max 1562";
				LabelMinMaxUpperRangeValueCal.Text = "Min: " + nedreØvre0.ToString() + " - Max 1562";
			}
			if (UnitText == "K") {
				double nedreØvre0 = double.Parse(UpperRangeValueKMin) * 1;
				nedreØvre0 = double.Parse(Convert.ToString(Math.Round(double.Parse(nedreØvre0.ToString()), 0)));
				LabelMinMaxUpperRangeValue.Text = "Min: " + nedreØvre0.ToString() + " - Max 1123";
				LabelMinMaxUpperRangeValueCal.Text = "Min: " + nedreØvre0.ToString() + " - Max 1123";
			}
			// The lower-range warning label was set by the first block of this tick, so
			// ValidLowerRange is re-derived from it. ButtonTrueFalse then runs once more with both
			// flags in their final state.
			if (LabelValidOutsideValidRange.Visible) {
				ValidLowerRange = false;
				TextBoxLowerRangeValue.BackColor = Color.Red;
				ButtonTrueFalse(sender, e);
			} else {
				ValidLowerRange = true;
				ButtonTrueFalse(sender, e);
			}
			SensorErrorSpannValue(sender, e);

			// Switching off here makes each TextChanged arming produce a single validation pass.
			TimerUpperRangeValueKMin.Enabled = false;
		}

		/// <summary>
		/// Each tick hands control to ModuleMicoPAQ.MicroPaqTimer.
		/// </summary>
		public void TimerWaitAnswer_Tick(object sender, EventArgs e)
		{
			ModuleMicoPAQ.MicroPaqTimer();
		}

		/// <summary>
		/// Starts a device read through FormCalibration and sets wait cursors on this form and
		/// FormConfiSoft. The form stays disabled until TimerWaitRead_Tick sees
		/// Module1.CommandStatus leave "START".
		/// </summary>
		public void ButtonReadFromTransmitter_Click(object sender, EventArgs e)
		{
			UseWaitCursor = true;
			FormConfiSoft.Default.UseWaitCursor = true;

			FormCalibration.Default.ButtonRead_Click(sender, e);
			TimerWaitRead.Enabled = true;
			Enabled = false;
			ButtonTrueFalse(sender, e);
		}

		public void ReadFromTransmitterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ButtonReadFromTransmitter_Click(sender, e);
		}

		/// <summary>
		/// While the status is "START" the tick does nothing and keeps polling. "DONE" copies the
		/// read values into this form. Any other status re-enables the form and stops polling
		/// without copying anything.
		/// </summary>
		public void TimerWaitRead_Tick(object sender, EventArgs e)
		{
			if (Module1.CommandStatus != "START") {
				switch (Module1.CommandStatus) {
					case "DONE":
                        Enabled = true;
						LowerRangeValueK = FormCalibration.Default.TextBoxLowerRange.Text;
						TextBoxLowerRangeValue.Text = LowerRangeValue;
						ComboBoxLowerRangeValue.Text = LowerRangeValue;
						UpperRangeValueK = FormCalibration.Default.TextBoxUpperRange.Text;
						TextBoxUpperRangeValue.Text = UpperRangeValue;
						PT100Type = FormCalibration.Default.TextBoxRTDType.Text;
                        // Device type codes 1–3 map to the three combo box entries. Any other
                        // integer leaves the selection unchanged, and text that is not an integer
                        // makes int.Parse throw.
                        if (int.Parse(PT100Type) == 1)
                        {
                            ComboBoxType.Text = "Pt100 (α=0.00385)";
                        }
                        else if (int.Parse(PT100Type) == 2)
                        {
                            ComboBoxType.Text = "Pt100 (α=0.003902)";
                        }
                        else if (int.Parse(PT100Type) == 3)
                        {
                            ComboBoxType.Text = "Pt100 (α=0.003916)";
                        }
                        WireResistanceNo = FormCalibration.Default.TextBoxConnection.Text;
                        // With code 2 the device value is divided by 100, so "150" is shown as
                        // 1.5. With code 3 the resistance is zero. The transfer multiplies by 100
                        // to reverse this.
                        if (int.Parse(WireResistanceNo) == 2)
                        {
                            RadioButtonWire2.Checked = true;
                            RadioButtonWire3.Checked = false;
                            WireResistance = FormCalibration.Default.TextBoxRCompensation.Text;
                            WireResistance = Convert.ToString(double.Parse(WireResistance) / 100);
                            WireResistanceText = WireResistance;
                            TextBoxWireResistance.Text = WireResistanceText;
                        }
                        else if (int.Parse(WireResistanceNo) == 3)
                        {
                            RadioButtonWire2.Checked = false;
                            RadioButtonWire3.Checked = true;
                            WireResistance = "0";
                            TextBoxWireResistance.Text = "0,00";
                        }
                        TagID = FormCalibration.Default.TextBoxTag.Text;
						TextBoxTagID.Text = TagID;
						TextBoxFactoryID.Text = FormCalibration.Default.TextBoxFactoryId.Text;
						TextBoxProductID.Text = FormCalibration.Default.TextBoxProductId.Text;
						TextBoxSoftWareVer.Text = FormCalibration.Default.TextBoxSoftWare.Text;
						TextBoxPcNumder.Text = FormCalibration.Default.TextBoxPcNumber.Text;
						TextBoxSerialNumber.Text = FormCalibration.Default.TextBoxSerialNumber.Text;
						TextBoxCalibrationDate.Text = FormCalibration.Default.TextBoxCalibrationDate.Text;
						// Conversion.Val reads only the leading numeric part of the text and
						// yields 0 when there is none, so these boxes always receive a number.
						TextBoxSensorErrorLower.Text = Convert.ToString(Conversion.Val(FormCalibration.Default.TextBoxErrorCorrectionLower.Text));
						TextBoxSensorErrorUpper.Text = Convert.ToString(Conversion.Val(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text));
						// Converts the kelvin range and error fields just read into the display
						// unit for the boxes and labels.
						UpdateUnit();
						TimerWaitRead.Enabled = false;
						SensorBreak = FormCalibration.Default.TextBoxSensorBrak.Text;
						if (SensorBreak == null) {
							SensorBreak = "0";
						}
                        // Code 0 selects down scale and 1 selects up scale. The transfer applies
                        // the reverse mapping by comparing against the DownScale and UpScale
                        // resources.
                        if (int.Parse(SensorBreak) == 0)
                        {
                            ComboBoxErrorIndication.Text = "Down scale (≤ 3.6 mA)";
                        }
                        else if (int.Parse(SensorBreak) == 1)
                        {
                            ComboBoxErrorIndication.Text = "Up scale (≥ 21 mA)";
                        }
                        // This flag lets TabPageCal_Leave re-enable the transfer controls.
                        ReadFromDeviceTrue = true;
						UseWaitCursor = false;
						FormConfiSoft.Default.UseWaitCursor = false;
						return;
					default:
						Enabled = true;
						TimerWaitRead.Enabled = false;
						UseWaitCursor = false;
						FormConfiSoft.Default.UseWaitCursor = false;
						break;
				}
			}
		}

		/// <summary>
		/// Asks for confirmation, with No as the default button. On Yes it does not write straight
		/// away: it starts a read through FormCalibration and lets TimerPreeWaitTransfer_Tick
		/// continue once that read finishes.
		/// </summary>
		public void ButtonTransferToTransmitter_Click(object sender, EventArgs e)
		{
			string caption = null;
			MsgBoxStyle defaultResponse = MsgBoxStyle.OkOnly;
			string msg = My.Resources.Resources.DeviceSettingsReplaced + "\n" + My.Resources.Resources.DoYouWantToContinue;
			defaultResponse = MsgBoxStyle.YesNo | MsgBoxStyle.Information | MsgBoxStyle.DefaultButton2;
			caption = My.Resources.Resources.TransferToTransmitter;
			if (Interaction.MsgBox(msg, defaultResponse, caption) == MsgBoxResult.Yes) {
				UseWaitCursor = true;
				FormConfiSoft.Default.UseWaitCursor = true;
				Enabled = false;
				FormCalibration.Default.ButtonRead_Click(sender, e);
				TimerPreeWaitTransfer.Enabled = true;
			}
		}

		/// <summary>
		/// After the preliminary read reports "DONE", the tick writes this form's values into
		/// FormCalibration's fields and calls ButtonSharpAndCustom_Click. Any field not overwritten
		/// here keeps the value that read just put there. Any other non-"START" status aborts and
		/// restores the form.
		/// </summary>
		public void TimerPreeWaitTransfer_Tick(object sender, EventArgs e)
		{
			if (Module1.CommandStatus != "START") {
				switch (Module1.CommandStatus) {
					case "DONE":
						Enabled = true;
                        TimerPreeWaitTransfer.Enabled = false;
						// Range bounds go to FormCalibration in kelvin, not in the display unit.
						FormCalibration.Default.TextBoxUpperRange.Text = UpperRangeValueK;
						FormCalibration.Default.TextBoxLowerRange.Text = LowerRangeValueK;
						FormCalibration.Default.TextBoxTag.Text = TextBoxTagID.Text;
						FormCalibration.Default.TextBoxConnection.Text = WireResistanceNo;
						// Reverses the read's division by 100. For example, 1.5 becomes 150; the
						// box text is parsed in the current culture.
						FormCalibration.Default.TextBoxRCompensation.Text = Convert.ToString(double.Parse(TextBoxWireResistance.Text) * 100);
						string rtdType = ComboBoxType.Text;
                        // If the combo box text matches none of the three entries, TextBoxRTDType
                        // keeps the code from the preliminary read.
                        if (rtdType == ("Pt100 (α=0.00385)"))
                        {
                            FormCalibration.Default.TextBoxRTDType.Text = "1";
                        }
                        else if (rtdType == ("Pt100 (α=0.003902)"))
                        {
                            FormCalibration.Default.TextBoxRTDType.Text = "2";
                        }
                        else if (rtdType == ("Pt100 (α=0.003916)"))
                        {
                            FormCalibration.Default.TextBoxRTDType.Text = "3";
                        }
                        if (ComboBoxErrorIndication.Text == My.Resources.Resources.DownScale)
                        {
                            SensorBreak = "0";
                            FormCalibration.Default.TextBoxSensorBrak.Text = "0";
                        }
                        else if (ComboBoxErrorIndication.Text == My.Resources.Resources.UpScale)
                        {
                            SensorBreak = "1";
                            FormCalibration.Default.TextBoxSensorBrak.Text = "1";
                        }
                        // Sensor errors are sent from the kelvin-based fields rather than from the
                        // display boxes.
                        FormCalibration.Default.TextBoxErrorCorrectionLower.Text = SensorErrorLowerValueK.ToString();
						FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = SensorErrorUpperValueK.ToString();
						FormCalibration.Default.ButtonSharpAndCustom_Click(sender, e);
						// TimerWaitTransfer_Tick re-enables the form on its first tick without
						// checking CommandStatus.
						TimerWaitTransfer.Enabled = true;
						Enabled = false;
						ReadFromDeviceTrue = true;
						return;
					default:
						Enabled = true;
						TimerPreeWaitTransfer.Enabled = false;
						UseWaitCursor = false;
						FormConfiSoft.Default.UseWaitCursor = false;
						break;
				}
			}
		}

		public void TransferToTransmitterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ButtonTransferToTransmitter_Click(sender, e);
		}

		/// <summary>
		/// Ends the wait after a transfer by restoring the form, clearing both wait cursors and
		/// stopping this timer.
		/// </summary>
		public void TimerWaitTransfer_Tick(object sender, EventArgs e)
		{
			Enabled = true;
			UseWaitCursor = false;
			FormConfiSoft.Default.UseWaitCursor = false;
			TimerWaitTransfer.Enabled = false;
		}

		/// <summary>
		/// Pushes the calibration-tab text through the main box, so it passes the same numeric
		/// check and kelvin conversion. The accepted text is then copied back to this box.
		/// FormCalibration's minimum temperature receives the kelvin + 0.15 value computed by that
		/// conversion.
		/// </summary>
		public void TextBoxLowerRangeValueCal_TextChanged(object sender, EventArgs e)
		{
			TextBoxLowerRangeValue.Text = TextBoxLowerRangeValueCal.Text;
			TextBoxLowerRangeValueCal.Text = TextBoxLowerRangeValue.Text;
			FormCalibration.Default.TextBoxMinTemp.Text = LowerRangeValueCal;
		}

		/// <summary>
		/// Upper-bound counterpart of the calibration-tab mirror. FormCalibration's maximum
		/// temperature receives UpperRangeValueCal.
		/// </summary>
		public void TextBoxUpperRangeValueCal_TextChanged(object sender, EventArgs e)
		{
			TextBoxUpperRangeValue.Text = TextBoxUpperRangeValueCal.Text;
			TextBoxUpperRangeValueCal.Text = TextBoxUpperRangeValue.Text;
			FormCalibration.Default.TextBoxMaxTemp.Text = UpperRangeValueCal;
		}

		/// <summary>
		/// A preset choice is written into the text box so it follows the same conversion and
		/// validation path as typed input.
		/// </summary>
		public void ComboBoxLowerRangeValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			TextBoxLowerRangeValue.Text = ComboBoxLowerRangeValue.Text;
		}

		/// <summary>
		/// Read and transfer are unavailable while the calibration tab is active. On leaving, read
		/// is always restored, but transfer returns only if ReadFromDeviceTrue is set.
		/// </summary>
		public void TabPageCal_Enter(object sender, EventArgs e)
		{
			ButtonTransferToTransmitter.Enabled = false;
			TransferToTransmitterToolStripMenuItem.Enabled = false;
			ButtonReadFromTransmitter.Enabled = false;
			ReadFromTransmitterToolStripMenuItem.Enabled = false;
		}

		public void TabPageCal_Leave(object sender, EventArgs e)
		{
			if (ReadFromDeviceTrue) {
				ButtonTransferToTransmitter.Enabled = true;
				TransferToTransmitterToolStripMenuItem.Enabled = true;
			}
			ButtonReadFromTransmitter.Enabled = true;
			ReadFromTransmitterToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// The calibration buttons form a chain: Initial enables Start, then Measure, then
		/// MeasureLin, then Final. Final disables all four and locks the form until TimerSim ticks
		/// once.
		/// </summary>
		public void ButtonInitialMicroPAQ_Click(object sender, EventArgs e)
		{
			FormCalibration.Default.ButtonInitialCalibration_Click(sender, e);
			ButtonStart.Enabled = true;
		}

		public void ButtonStart_Click(object sender, EventArgs e)
		{
			ButtonMeasure.Enabled = true;
		}

		public void ButtonMeasure_Click(object sender, EventArgs e)
		{
			ButtonMeasureLin.Enabled = true;
		}

		public void ButtonMeasureLin_Click(object sender, EventArgs e)
		{
			ButtonFinal.Enabled = true;
		}

		public void ButtonFinal_Click(object sender, EventArgs e)
		{
			ButtonStart.Enabled = false;
			ButtonMeasure.Enabled = false;
			ButtonMeasureLin.Enabled = false;
			ButtonFinal.Enabled = false;
			TimerSim.Enabled = true;
			Enabled = false;
		}

		public void TimerSim_Tick(object sender, EventArgs e)
		{
			Enabled = true;
			TimerSim.Enabled = false;
		}

		/// <summary>
		/// Shows the print dialog and resets its ready text to "False". TimerPrintDialog then polls
		/// until the text becomes "True" or "Cancel".
		/// </summary>
		public void ButtonPrint_Click(object sender, EventArgs e)
		{
			FormPrintDialog.Default.Show();
			FormPrintDialog.Default.TextBoxPrintReady.Text = "False";
			TimerPrintDialog.Enabled = true;
		}

		/// <summary>
		/// For "Device", ReadFromDeviceTrue is cleared and a fresh device read is started; a
		/// successful read sets the flag again, and TimerWaitPrint takes over. For "Screen",
		/// Print201 runs at once. Any other ready text keeps the timer polling.
		/// </summary>
		public void TimerPrintDialog_Tick(object sender, EventArgs e)
		{
			if (FormPrintDialog.Default.TextBoxPrintReady.Text == "True") {
				TimerPrintDialog.Enabled = false;
				if (FormPrintDialog.Default.PrintType == "Device") {
					PrintType = "Device";
					PrintLabelSerialNumber = FormPrintDialog.Default.TextBoxPrintLabelSerialNumber.Text;
					ReadFromDeviceTrue = false;
					ButtonReadFromTransmitter_Click(sender, e);
					TimerWaitPrint.Enabled = true;
				} else if (FormPrintDialog.Default.PrintType == "Screen") {
					PrintType = "Screen";
					PrintLabelSerialNumber = FormPrintDialog.Default.TextBoxPrintLabelSerialNumber.Text;
					Print201(sender, e);
				}
			} else if (FormPrintDialog.Default.TextBoxPrintReady.Text == "Cancel") {
				TimerPrintDialog.Enabled = false;
			}
		}
	}
}
