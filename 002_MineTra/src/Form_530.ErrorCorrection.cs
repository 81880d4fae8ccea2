/*
 * Validates and stores the user's entries for a temperature transmitter form: error-correction
 * temperatures, cable and sensor resistance, HART address and simulated loop current. It also sets
 * the form up on load, fills the filter-level lists, enables or disables controls, and starts and
 * stops measurement, simulation and monitoring. The Validating handlers only set or clear an error
 * marker through SetError and ClearError. The Leave and Validating handlers copy accepted values
 * into fields such as errorCorrectionMeasuringUpper, CableResistance and simulatedcurrent.
 * Simulation and monitoring share one transmitter connection. The Enabled states of their start
 * and stop buttons act as the "is running" flags, so each stop handler disconnects only when the
 * other activity is idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using log4net;
using MineTra._330;

#pragma warning disable RedefineExistingSystemType

namespace MineTra
{
	public partial class Form_530 : FormTransmitter
	{
		/// <summary>
		/// One handler shared by the four error-correction boxes. It parses the sender's text in
		/// the configured unit, converts it to Kelvin and checks it against a tolerance taken from
		/// the range. Failures only set the error marker; e.Cancel is not set. A sender that is not
		/// one of the four boxes is parsed and converted, and nothing more happens.
		/// </summary>
		public void TextError_Validating(object sender, CancelEventArgs e)
		{
			TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			decimal value = 0m;
			decimal value2 = 0m;
			if (!decimal.TryParse(((TextBox)sender).Text, out value))
			{
				base.SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				return;
			}
			// Rounded to 3 decimals so it is compared on the same footing as the rounded reference
			// values below.
			value = Math.Round(new AbsoluteTemperature(value, temperatureUnit)[TemperatureUnit.K], 3);
			// The tolerance is 10% of the span rangeUpper − rangeLower. It is capped just below at
			// the 5 K value. Example: a range of 0..100 gives 10, which is capped to 5; a range of
			// 0..20 gives 2.
			decimal num = new AbsoluteTemperature((decimal)((double)(rangeUpper - rangeLower) * 0.1), TemperatureUnit.K)[TemperatureUnit.K];
			decimal d = new AbsoluteTemperature(5m, TemperatureUnit.K)[TemperatureUnit.K];
			if (num > d)
			{
				num = d;
			}
			if (sender.Equals(TextBoxMeasuredHigh))
			{
				// The measured-high entry is checked against the reference-high box. If that box
				// is not numeric, the error is shown on the measured box, the sender, not on the
				// reference box.
				if (!decimal.TryParse(TextBoxReferenceHigh.Text, out value2))
				{
					base.SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				decimal d2 = new AbsoluteTemperature(value2, temperatureUnit)[TemperatureUnit.K];
				d2 = Math.Round(d2, 3);
				// Math.Abs compares by magnitude, so a negative entry is treated like its positive
				// value. Example: a reference of 300.000 K with a tolerance of 2 accepts
				// 298.000..302.000 inclusive.
				if (Math.Abs(value) > d2 + num || Math.Abs(value) < d2 - num)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError((Control)TextBoxMeasuredHigh);
			}
			if (sender.Equals(TextBoxMeasuredLow))
			{
				// Same check as the high side, but paired with TextBoxReferenceLow.
				if (!decimal.TryParse(TextBoxReferenceLow.Text, out value2))
				{
					base.SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				decimal d3 = new AbsoluteTemperature(value2, temperatureUnit)[TemperatureUnit.K];
				d3 = Math.Round(d3, 3);
				if (Math.Abs(value) > d3 + num || Math.Abs(value) < d3 - num)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError((Control)TextBoxMeasuredLow);
			}
			if (sender.Equals(TextBoxReferenceHigh))
			{
				// A reference value must lie within the tolerance of the range end it belongs to,
				// and also within 5 of that end. Both tests must pass before the error is cleared.
				if (Math.Abs(value) > num + rangeUpper || Math.Abs(value) < rangeUpper - num)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) > rangeUpper + 5m || Math.Abs(value) < rangeUpper - 5m)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError((Control)TextBoxReferenceHigh);
			}
			if (sender.Equals(TextBoxReferenceLow))
			{
				// Same two-step window as the high reference, centred on rangeLower.
				if (Math.Abs(value) > num + rangeLower || Math.Abs(value) < rangeLower - num)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) > rangeLower + 5m || Math.Abs(value) < rangeLower - 5m)
				{
					base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError((Control)TextBoxReferenceLow);
			}
		}

		/// <summary>
		/// Stores the entry, converted to Kelvin and rounded like in validation, into the field
		/// that matches the sender. Unparsable text returns early and keeps the previous stored
		/// value. The value is stored even if validation flagged it as outside the range.
		/// </summary>
		public void TextError_Leave(object sender, EventArgs e)
		{
			TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
			TextBox textBox = (TextBox)sender;
			decimal value = 0m;
			if (!decimal.TryParse(textBox.Text, out value))
			{
				return;
			}
			decimal d = Math.Round(new AbsoluteTemperature(value, temperatureUnit)[TemperatureUnit.K], 3);
			if (sender.Equals(TextBoxMeasuredHigh))
			{
				errorCorrectionMeasuringUpper = d;
			}
			else if (sender.Equals(TextBoxMeasuredLow))
			{
				errorCorrectionMeasuringLower = d;
			}
			else if (sender.Equals(TextBoxReferenceHigh))
			{
				errorCorrectionReferenceUpper = d;
			}
			else if (sender.Equals(TextBoxReferenceLow))
			{
				errorCorrectionReferenceLower = d;
			}
		}

		/// <summary>
		/// Checks only while the cable-resistance box is visible; a hidden box just has its error
		/// cleared. Values 0..100 inclusive are accepted and copied to CableResistance. A parse or
		/// range failure leaves CableResistance unchanged.
		/// </summary>
		public void TextboxWireResistance_Validating(object sender, CancelEventArgs e)
		{
			if (textBoxCableResistance.Visible)
			{
				TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
				decimal value = 0m;
				if (!decimal.TryParse(textBoxCableResistance.Text, out value))
				{
					base.SetError((Control)textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
				}
				else
				{
					if (value > 100m)
					{
						base.SetError((Control)textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
						return;
					}
					if (value < 0m)
					{
						base.SetError((Control)textBoxCableResistance, My.Resources.Resources.MustBeGreaterThanMin);
						return;
					}
					CableResistance = value;
					ClearError((Control)sender);
				}
			}
			else
			{
				ClearError((Control)sender);
			}
		}

		/// <summary>
		/// Same pattern as the cable check, with an accepted range of 10..1000 inclusive. Accepted
		/// values go into PtxResistance.
		/// </summary>
		public void TextboxResistance_Validating(object sender, CancelEventArgs e)
		{
			if (textBoxResistance.Visible)
			{
				TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
				decimal value = 0m;
				if (!decimal.TryParse(textBoxResistance.Text, out value))
				{
					base.SetError((Control)textBoxResistance, My.Resources.Resources.MustBeNumeric);
				}
				else
				{
					if (value > 1000m)
					{
						base.SetError((Control)textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
						return;
					}
					if (value < 10m)
					{
						base.SetError((Control)textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
						return;
					}
					PtxResistance = value;
					ClearError((Control)sender);
				}
			}
			else
			{
				ClearError((Control)sender);
			}
		}

		/// <summary>
		/// The HART value matters only in fixed-current mode. Otherwise any error is cleared
		/// without parsing. In that mode an integer from 1 to 63 inclusive is accepted.
		/// </summary>
		public void TextBoxHART_Validating(object sender, CancelEventArgs e)
		{
			if (!CheckBoxFixedCurrentMode.Checked)
			{
				ClearError((Control)TextBoxHART);
				return;
			}
			int value = 0;
			if (!int.TryParse(TextBoxHART.Text, out value))
			{
				base.SetError((Control)TextBoxHART, My.Resources.Resources.MustBeNumeric);
			}
			else if (value < 1 || value > 63)
			{
				base.SetError((Control)TextBoxHART, My.Resources.Resources.InvalidValue);
			}
			else
			{
				ClearError((Control)TextBoxHART);
			}
		}

		/// <summary>
		/// Returns a three-way answer to the save prompt: Yes gives true, No gives false, and
		/// Cancel or closing the box gives null.
		/// </summary>
		public override bool? Close()
		{
			DialogResult dialogResult = MessageBox.Show(My.Resources.Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				return true;
			}
			if (dialogResult == DialogResult.No)
			{
				return false;
			}
			return null;
		}

		/// <summary>
		/// Sets up the form: default combo selections, the title, the system-correction controls,
		/// the unit list, the custom table grid, and the linearization options derived from
		/// CustomSwitch.
		/// </summary>
		public void Form530_Load(object sender, EventArgs e)
		{
			// Fills any selection left empty: the connection combo defaults to its second entry,
			// the sensor combo to its first.
			if (comboBoxConnection.SelectedIndex == -1)
			{
				comboBoxConnection.SelectedIndex = 1;
			}
			if (comboBoxSensors.SelectedIndex == -1)
			{
				comboBoxSensors.SelectedIndex = 0;
			}

			Text = Transmitter.Name;
			// System error correction is offered only once TextProductId holds something other
			// than the "Product ID" placeholder text.
			if (TextProductId.Text != "Product ID")
			{
				SystemErrorCorrectionOn();
			}
			else
			{
				SystemErrorCorrectionOff();
			}



			labelPasswordInfo.Text = My.Resources.Resources.PasswordDefault;
			labelPlintTemp.Text = My.Resources.Resources.TerminalTemp;
			string text = Module1.DeviceDisplayText;
			//14.1.1.3- Custom linerarization table deatil UI
			ComboOtherUnit.Items.Clear();
			// Each entry pairs a numeric unit code with the display name that
			// ModuleC220Globals.UnitName returns for that code.
			ComboOtherUnit.Items.Add(new Unit(21, ModuleC220Globals.UnitName(21)));

			ComboOtherUnit.Items.Add(new Unit(120,ModuleC220Globals.UnitName(120)));
			ComboOtherUnit.Items.Add(new Unit(6,ModuleC220Globals.UnitName( 6)));
			ComboOtherUnit.Items.Add(new Unit(7,ModuleC220Globals.UnitName( 7)));
			ComboOtherUnit.Items.Add(new Unit(8,ModuleC220Globals.UnitName( 8)));
			ComboOtherUnit.Items.Add(new Unit(11,ModuleC220Globals.UnitName( 11)));
			ComboOtherUnit.Items.Add(new Unit(12,ModuleC220Globals.UnitName( 12)));
			ComboOtherUnit.Items.Add(new Unit(14,ModuleC220Globals.UnitName( 14)));
			ComboOtherUnit.Items.Add(new Unit(237,ModuleC220Globals.UnitName( 237)));
			ComboOtherUnit.Items.Add(new Unit(15,ModuleC220Globals.UnitName( 15)));
			ComboOtherUnit.Items.Add(new Unit(16,ModuleC220Globals.UnitName( 16)));
			ComboOtherUnit.Items.Add(new Unit(19,ModuleC220Globals.UnitName( 19)));
			ComboOtherUnit.Items.Add(new Unit(22,ModuleC220Globals.UnitName( 22)));
			ComboOtherUnit.Items.Add(new Unit(26,ModuleC220Globals.UnitName( 26)));
			ComboOtherUnit.Items.Add(new Unit(28,ModuleC220Globals.UnitName( 28)));
			ComboOtherUnit.Items.Add(new Unit(131,ModuleC220Globals.UnitName( 131)));
			ComboOtherUnit.Items.Add(new Unit(40,ModuleC220Globals.UnitName( 40)));
			ComboOtherUnit.Items.Add(new Unit(41,ModuleC220Globals.UnitName( 41)));
			ComboOtherUnit.Items.Add(new Unit(43,ModuleC220Globals.UnitName( 43)));
			ComboOtherUnit.Items.Add(new Unit(112,ModuleC220Globals.UnitName( 112)));
			ComboOtherUnit.Items.Add(new Unit(113,ModuleC220Globals.UnitName( 113)));
			ComboOtherUnit.Items.Add(new Unit(236,ModuleC220Globals.UnitName( 236)));
			ComboOtherUnit.Items.Add(new Unit(240,ModuleC220Globals.UnitName( 240)));
			ComboOtherUnit.Items.Add(new Unit(241,ModuleC220Globals.UnitName( 241)));
			ComboOtherUnit.Items.Add(new Unit(44,ModuleC220Globals.UnitName( 44)));
			ComboOtherUnit.Items.Add(new Unit(45,ModuleC220Globals.UnitName( 45)));
			ComboOtherUnit.Items.Add(new Unit(47,ModuleC220Globals.UnitName( 47)));
			ComboOtherUnit.Items.Add(new Unit(48,ModuleC220Globals.UnitName( 48)));
			ComboOtherUnit.Items.Add(new Unit(49,ModuleC220Globals.UnitName( 49)));
			ComboOtherUnit.Items.Add(new Unit(242,ModuleC220Globals.UnitName( 242)));
			ComboOtherUnit.Items.Add(new Unit(60,ModuleC220Globals.UnitName( 60)));
			ComboOtherUnit.Items.Add(new Unit(61,ModuleC220Globals.UnitName( 61)));
			ComboOtherUnit.Items.Add(new Unit(63,ModuleC220Globals.UnitName( 63)));
			ComboOtherUnit.Items.Add(new Unit(125,ModuleC220Globals.UnitName( 125)));
			ComboOtherUnit.Items.Add(new Unit(73,ModuleC220Globals.UnitName( 73)));
			ComboOtherUnit.Items.Add(new Unit(74,ModuleC220Globals.UnitName( 74)));
			ComboOtherUnit.Items.Add(new Unit(80,ModuleC220Globals.UnitName( 80)));
			ComboOtherUnit.Items.Add(new Unit(81,ModuleC220Globals.UnitName( 81)));
			ComboOtherUnit.Items.Add(new Unit(82,ModuleC220Globals.UnitName( 82)));
			ComboOtherUnit.Items.Add(new Unit(92,ModuleC220Globals.UnitName( 92)));
			ComboOtherUnit.Items.Add(new Unit(119,ModuleC220Globals.UnitName( 119)));
			ComboOtherUnit.Items.Add(new Unit(127,ModuleC220Globals.UnitName( 127)));
			ComboOtherUnit.Items.Add(new Unit(243,ModuleC220Globals.UnitName( 243)));
			ComboOtherUnit.Items.Add(new Unit(244,ModuleC220Globals.UnitName( 244)));
			ComboOtherUnit.Items.Add(new Unit(57,ModuleC220Globals.UnitName( 57)));
			ComboOtherUnit.Items.Add(new Unit(59,ModuleC220Globals.UnitName( 59)));
			ComboOtherUnit.Items.Add(new Unit(36,ModuleC220Globals.UnitName( 36)));
			ComboOtherUnit.Items.Add(new Unit(58,ModuleC220Globals.UnitName( 58)));
			ComboOtherUnit.Items.Add(new Unit(39,ModuleC220Globals.UnitName( 39)));
			ComboOtherUnit.Items.Add(new Unit(245,ModuleC220Globals.UnitName( 245)));
			ComboOtherUnit.Items.Add(new Unit(37,ModuleC220Globals.UnitName( 37)));
			ComboOtherUnit.Items.Add(new Unit(163,ModuleC220Globals.UnitName( 163)));
			ComboOtherUnit.Items.Add(new Unit(56,ModuleC220Globals.UnitName( 56)));
			ComboOtherUnit.Items.Add(new Unit(66,ModuleC220Globals.UnitName( 66)));
			ComboOtherUnit.Items.Add(new Unit(67,ModuleC220Globals.UnitName( 67)));
			ComboOtherUnit.Items.Add(new Unit(246,ModuleC220Globals.UnitName( 246)));
			ComboOtherUnit.Items.Add(new Unit(247,ModuleC220Globals.UnitName( 247)));
			ComboOtherUnit.Items.Add(new Unit(248,ModuleC220Globals.UnitName( 248)));
			ComboOtherUnit.Items.Add(new Unit(249,ModuleC220Globals.UnitName( 249)));
			ComboOtherUnit.Items.Add(new Unit(249,ModuleC220Globals.UnitName( 249)));
			DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			// Both grid columns hold strings. The second header takes its name from UnitName(32).
			InPutTabelData = new DataTable();
			InPutTabelData.Columns.Add("Resistance(ohm)", typeof(string));
			InPutTabelData.Columns.Add(ModuleC220Globals.UnitName(32), typeof(string));
			DataGridViewCustomTab.DataSource = InPutTabelData;
			
			// If setting a column width fails, the exception is ignored and the grid keeps its
			// default widths.
			try
			{
				DataGridViewCustomTab.Columns[0].Width = 162;
				DataGridViewCustomTab.Columns[1].Width = 162;
			}
			catch (Exception)
			{
			}
			//14.1.2.3- Custom linerarization table deatil UI, this function is used to saperate the columns of the table.
			if (FormTransmitter.MainCustomTabel.MyCustomTabel != null)
			{
				DataRow dataRowFinal = null;

				InPutTabelData.Clear();
				int num = 0;
				// Each source row is converted in place to decimal text before it is copied. A row
				// that fails conversion shows a message and is skipped; the index still moves on
				// to the next row.
				foreach (object row in FormTransmitter.MainCustomTabel.MyCustomTabel.Rows)
				{

					try
					{

						// The row is taken by index num rather than from the loop variable. The
						// two stay in step because num is advanced on success and on failure
						// alike.
						dataRowFinal = FormTransmitter.MainCustomTabel.MyCustomTabel.Rows[num];
						// Convert.ToDecimal throws on text that is not numeric, which sends the
						// row to the catch branch below.
						decimal value = Convert.ToDecimal(dataRowFinal[0]);
						dataRowFinal[0] = value.ToString();
						value = Convert.ToDecimal(dataRowFinal[1]);
						dataRowFinal[1] = value.ToString();
						// The values are copied through ItemArray because a DataRow can belong to
						// only one DataTable. Adding the source row itself would throw.
						InPutTabelData.Rows.Add(dataRowFinal.ItemArray);
						num++;
					}
					catch (Exception)
					{
						MessageBox.Show("Error in data tabel");
						num++;
					}

				}
			}
			//14.1.3.3- Custom linerarization table deatil UI wrt to CustomeSwitch, this function Enables 'Engineering unit'
			if (CustomSwitch == 1)
			{
				checkBoxLinearize.Checked = true;
				if (FormTabel.UnitNumber != 32 && FormTabel.UnitNumber != 33 && FormTabel.UnitNumber != 35)
				{
					string text2 = ModuleC220Globals.UnitName(FormTabel.UnitNumber);
					ComboOtherUnit.Text = text2;
					checkBoxEngineering.Checked = true;
				}
			}
			// Removes the linearization tab, then runs the checkbox and save handlers with null
			// arguments to apply the current state. An exception in any step silently skips the
			// steps after it.
			try
			{
				TabControl.TabPages.Remove(TabLinearization);

				checkBoxLinearize_CheckedChanged(null, null);
				buttonSaveTabel_Click(null, null);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Rebuilds the filter-level list for filter table 0, 1 or 2; each table has 17 entries.
		/// Table 0 then selects index 2 and table 1 selects index 4. Table 2 restores the index
		/// that was selected before the list was cleared.
		/// </summary>
		private void UpdateFilter(byte FilterTabell)
		{
			int selectedIndex = ComboFilterLevel.SelectedIndex;
			ComboFilterLevel.Items.Clear();
			switch (FilterTabell)
			{
				case 0:
					ComboFilterLevel.Items.Add("0.68");
					ComboFilterLevel.Items.Add("1.5");
					ComboFilterLevel.Items.Add("1.9");
					ComboFilterLevel.Items.Add("3.1");
					ComboFilterLevel.Items.Add("4.0");
					ComboFilterLevel.Items.Add("6.1");
					ComboFilterLevel.Items.Add("8.0");
					ComboFilterLevel.Items.Add("12");
					ComboFilterLevel.Items.Add("16");
					ComboFilterLevel.Items.Add("25");
					ComboFilterLevel.Items.Add("33");
					ComboFilterLevel.Items.Add("50");
					ComboFilterLevel.Items.Add("65");
					ComboFilterLevel.Items.Add("100");
					ComboFilterLevel.Items.Add("130");
					ComboFilterLevel.Items.Add("201");
					ComboFilterLevel.Items.Add("261");
					selectedIndex = 2;
					break;
				case 1:
					ComboFilterLevel.Items.Add("0.17");
					ComboFilterLevel.Items.Add("0.5");
					ComboFilterLevel.Items.Add("0.7");
					ComboFilterLevel.Items.Add("1.1");
					ComboFilterLevel.Items.Add("1.4");
					ComboFilterLevel.Items.Add("2.2");
					ComboFilterLevel.Items.Add("2.8");
					ComboFilterLevel.Items.Add("4.3");
					ComboFilterLevel.Items.Add("5.6");
					ComboFilterLevel.Items.Add("8.7");
					ComboFilterLevel.Items.Add("11");
					ComboFilterLevel.Items.Add("17");
					ComboFilterLevel.Items.Add("23");
					ComboFilterLevel.Items.Add("35");
					ComboFilterLevel.Items.Add("45");
					ComboFilterLevel.Items.Add("70");
					ComboFilterLevel.Items.Add("90");
					selectedIndex = 4;
					break;
				case 2:
					ComboFilterLevel.Items.Add("0.24");
					ComboFilterLevel.Items.Add("1.3");
					ComboFilterLevel.Items.Add("1.6");
					ComboFilterLevel.Items.Add("2.6");
					ComboFilterLevel.Items.Add("3.4");
					ComboFilterLevel.Items.Add("5.2");
					ComboFilterLevel.Items.Add("6.8");
					ComboFilterLevel.Items.Add("10");
					ComboFilterLevel.Items.Add("14");
					ComboFilterLevel.Items.Add("21");
					ComboFilterLevel.Items.Add("27");
					ComboFilterLevel.Items.Add("42");
					ComboFilterLevel.Items.Add("54");
					ComboFilterLevel.Items.Add("83");
					ComboFilterLevel.Items.Add("109");
					ComboFilterLevel.Items.Add("165");
					ComboFilterLevel.Items.Add("217");
					break;
			}
			ComboFilterLevel.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Disables the system-correction radio button, its three labels and its picture box.
		/// </summary>
		private void SystemErrorCorrectionOff()
		{
			RadioButtonSystemErrorCorrection.Enabled = false;
			labelSystemCorrection.Enabled = false;
			labelSystemError.Enabled = false;
			labelSystemCorrectionCorrection.Enabled = false;
			PictureBoxSystemCorrection.Enabled = false;
		}

		/// <summary>
		/// Re-enables the radio button and the three labels. PictureBoxSystemCorrection is not
		/// touched here, so it keeps its current Enabled state.
		/// </summary>
		private void SystemErrorCorrectionOn()
		{
			RadioButtonSystemErrorCorrection.Enabled = true;
			labelSystemCorrection.Enabled = true;
			labelSystemError.Enabled = true;
			labelSystemCorrectionCorrection.Enabled = true;
		}

		/// <summary>
		/// Only toggles the four error-correction text boxes; the measure buttons and error markers
		/// are left as they are.
		/// </summary>
		public void CheckBoxErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBoxErrorCorrection.Checked)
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
		/// Like the handler above, but it also enables the measure buttons when system correction
		/// is chosen. When unchecked, it clears the errors and disables the measure buttons too.
		/// </summary>
		private void CheckBoxErrorCorrection_CheckedChanged_1(object sender, EventArgs e)
		{
			if (CheckBoxErrorCorrection.Checked)
			{
				TextBoxMeasuredHigh.Enabled = true;
				TextBoxMeasuredLow.Enabled = true;
				TextBoxReferenceHigh.Enabled = true;
				TextBoxReferenceLow.Enabled = true;
				if (RadioButtonSystemErrorCorrection.Checked)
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
				// Errors are cleared before the boxes are disabled, so disabled boxes do not keep
				// stale error markers.
				ClearError((Control)TextBoxMeasuredHigh);
				ClearError((Control)TextBoxMeasuredLow);
				ClearError((Control)TextBoxReferenceHigh);
				ClearError((Control)TextBoxReferenceLow);
				TextBoxMeasuredHigh.Enabled = false;
				TextBoxMeasuredLow.Enabled = false;
				TextBoxReferenceHigh.Enabled = false;
				TextBoxReferenceLow.Enabled = false;
				ButtonMeasureLower.Enabled = false;
				ButtonMeasureUpper.Enabled = false;
			}
		}

		/// <summary>
		/// Starts measuring the upper point. It resets the timeout counter and sets UpperMeasuring
		/// so the code run by timerMeasure knows which end is being measured. Both buttons are
		/// disabled while the timer is enabled.
		/// </summary>
		private void ButtonMeasureUpper_Click(object sender, EventArgs e)
		{
			TimeOutMeasuring = 0;
			UpperMeasuring = true;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		/// <summary>
		/// Same as the upper button, but with UpperMeasuring set to false to select the lower
		/// point.
		/// </summary>
		private void ButtonMeasureLower_Click(object sender, EventArgs e)
		{
			UpperMeasuring = false;
			TimeOutMeasuring = 0;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
		}

		/// <summary>
		/// simulatedcurrent is reset to 0 first, so a rejected entry leaves 0. Accepted values from
		/// 4 to 20 inclusive are scaled by 1000 and rounded to the nearest whole number by
		/// Convert.ToUInt32. Example: 12.3456 gives 12345.6, which becomes 12346.
		/// </summary>
		public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
		{
			decimal value = 0m;
			TextBox textBox = (TextBox)sender;
			simulatedcurrent = 0u;
			if (!decimal.TryParse(textBox.Text, out value))
			{
				base.SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
			}
			else if (value < 4m || value > 20m)
			{
				base.SetError((Control)sender, My.Resources.Resources.OutsideRange);
			}
			else
			{
				simulatedcurrent = Convert.ToUInt32(value * 1000m);
				ClearError((Control)textBoxSimulationCurrent);
			}
		}

		/// <summary>
		/// Both radio handlers act only for the button that became checked. Unchecking the other
		/// button fires its handler too, and that call does nothing.
		/// </summary>
		private void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSensorErrorCorrection.Checked)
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
		/// Shows the measure labels and buttons in place of the sensor value labels. The buttons
		/// are enabled only if error correction is on.
		/// </summary>
		private void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSystemErrorCorrection.Checked)
			{
				LabelSensorLowerValue.Visible = false;
				LabelSensorUpperValue.Visible = false;
				LabelMeasureLower.Visible = true;
				LabelMeasureUpper.Visible = true;
				ButtonMeasureLower.Visible = true;
				ButtonMeasureUpper.Visible = true;
				if (CheckBoxErrorCorrection.Checked)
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
		}

		/// <summary>
		/// Closes the port, runs the communication form's disconnect handler, then stops its 500
		/// timer.
		/// </summary>
		private void DisconnectTransmitter()
		{
			FormCommunication.Default.OpenComport("OFF USB", false);
			FormCommunication.Default.ButtonDisConnect_Click(null, null);
			FormCommunication.Default.Timer_500.Enabled = false;
		}

		/// <summary>
		/// The first press, while Stop is disabled, switches the button to "Update" mode. If
		/// monitoring is not running, it also opens the connection first. Every press, first or
		/// later, sends the simulation command with the current simulatedcurrent, using "01" in the
		/// second argument.
		/// </summary>
		private void buttonStartSimulation_Click(object sender, EventArgs e)
		{
			if (!buttonStopSimulation.Enabled)
			{
				buttonStartSimulation.Text = "Update";
				buttonStopSimulation.Enabled = true;
				if (buttonStartMonitor.Enabled)
				{
					Module1.ConnectedDeviceText = "";
					Module1.AskForId = false;
					// Delay starts at 15. The loop below pumps messages with Application.DoEvents,
					// so timer and communication events can run and change ConnectedDeviceText or
					// Delay while it spins.
					Delay = 15;
					FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
					timerAnswer.Enabled = true;
					while (Module1.ConnectedDeviceText == "")
					{
						Application.DoEvents();
						// When Delay reaches 0 with no answer, the text is set to "Error" to end
						// the wait. The user is told, and the simulation is stopped through the
						// stop handler.
						if (Delay == 0)
						{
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
			string tx = new SC1504().BuildSimulationCommand("00", "01", (int)simulatedcurrent, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(tx, false);
		}

		/// <summary>
		/// Sends the same command as Start but with "00" in the second argument, then pauses 100 ms
		/// on the UI thread before the possible disconnect.
		/// </summary>
		private void buttonStopSimulation_Click(object sender, EventArgs e)
		{
			buttonStartSimulation.Text = "Start";
			buttonStopSimulation.Enabled = false;
			string tx = new SC1504().BuildSimulationCommand("00", "00", (int)simulatedcurrent, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(tx, false);
			Thread.Sleep(100);
			if (!buttonStopMonitor.Enabled)
			{
				//Disconnect the transmitter if monitoring are not active
				DisconnectTransmitter();
			}
		}

		/// <summary>
		/// Marks logging as active, switches the monitor buttons and controls into the running
		/// state, and restarts the log sequence from LogInit by enabling timerLog.
		/// </summary>
		public void buttonStartMonitor_Click(object sender, EventArgs e)
		{
			textBoxLogOn.Text = "On";
			Module1.LoggingInProgress = true;
			buttonStartMonitor.Enabled = false;
			buttonStopMonitor.Enabled = true;
			buttonSaveSamples.Enabled = true;
			textBoxSampling.Enabled = true;
			progressBarLog.Visible = true;
			LogMode330 = Form_530.LogModeDEf.LogInit;
			timerLog.Enabled = true;
		}

		/// <summary>
		/// Resets the monitor controls and display fields. If the log-to-file progress bar is
		/// visible, the samples are saved first. The log sequence is then reset to LogInit and
		/// timerLog is stopped.
		/// </summary>
		public void buttonStopMonitor_Click(object sender, EventArgs e)
		{
			textBoxLogOn.Text = "";
			Module1.LoggingInProgress = false;
			buttonStartMonitor.Enabled = true;
			buttonStopMonitor.Enabled = false;
			buttonSaveSamples.Enabled = false;
			textBoxSampling.Enabled = false;
			progressBarLog.Visible = false;
			textBoxMonitorTemperature.Text = "";
			textBoxMonitorSensorStatus.Text = "";
			textBoxMonitorCurrentLoop.Text = "";
			if (progressBarLogToFile.Visible)
			{
				buttonSave330Samples_Click(sender, e);
			}
			LogMode330 = Form_530.LogModeDEf.LogInit;
			timerLog.Enabled = false;
			if (!buttonStopSimulation.Enabled)
			{
				//Disconnect the transmitter if simulation are not active
				DisconnectTransmitter();
			}
		}
	}
}
