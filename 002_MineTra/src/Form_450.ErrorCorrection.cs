/*
 * Checks and stores the temperature error-correction, resistance, HART and simulated-current
 * inputs of a transmitter settings form, and runs its load, simulation and monitoring buttons.
 * Typed temperatures are in the user's current unit; they are converted to TemperatureUnit.K and
 * rounded to three decimals before they are compared with the reference boxes or the form's range
 * bounds. The Validating handlers report problems through SetError and ClearError and never set
 * e.Cancel, so focus is never held in a bad box. Starting a simulation may connect first and wait
 * in a message-pumping loop. Stopping the simulation or the monitor disconnects only when the
 * other one is not running.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using MineTra._330;

namespace MineTra
{
	public partial class Form_450 : FormTransmitter
	{
		/// <summary>
		/// Validates one of the four error-correction boxes, chosen by comparing sender. Measured
		/// boxes must lie within plus or minus accuracy of their paired reference box. Reference
		/// boxes must lie within plus or minus accuracy of the matching range bound, and also
		/// within plus or minus 5 of it. The first failed check sets the error and returns, so each
		/// box shows at most one message, and the error is cleared only when every check for that
		/// box passes.
		/// </summary>
		public void TextError_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
			decimal value;
			decimal value2;
			if ((!decimal.TryParse(((TextBox)sender).Text, out value)))
			{
				SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				return;
			}
			// Rounding the entered value to three decimals in K puts it on the same footing as
			// refx, which is rounded the same way below.
			value = decimal.Round(new AbsoluteTemperature(value, currentUnit)[TemperatureUnit.K], 3);
			// Accuracy is 10% of the range span, capped at 5 by the next lines. For example, a
			// span of 30 gives 3, and a span of 100 gives 10, which is cut to 5.
			var accuracy = new AbsoluteTemperature((decimal) (0.1 * (double) (this.rangeUpper - rangeLower)), TemperatureUnit.K)[TemperatureUnit.K];
			var five = new AbsoluteTemperature((decimal) 5, TemperatureUnit.K)[TemperatureUnit.K];
			if (accuracy > five)
				accuracy = five;


			// The paired reference box is parsed here as well. If its text is not numeric, the
			// error is shown on the measured box, because that box is the sender.
			if (sender.Equals(this.TextBoxMeasuredHigh))
			{
				if (!decimal.TryParse(this.TextBoxReferenceHigh.Text, out value2))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				var refx = new AbsoluteTemperature(value2, currentUnit)[TemperatureUnit.K];
				refx = decimal.Round(refx, 3);
				// Both bounds are inclusive. With refx 300 and accuracy 5, a measured 305.000
				// passes, 305.001 fails, and 294.999 fails at the next check.
				if (Math.Abs(value) > refx + accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) < refx - accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(this.TextBoxMeasuredHigh);
			}
			if (sender.Equals(this.TextBoxMeasuredLow))
			{
				if (!decimal.TryParse(this.TextBoxReferenceLow.Text, out value2))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				var refx = new AbsoluteTemperature(value2, currentUnit)[TemperatureUnit.K];
				refx = decimal.Round( refx, 3);
				if (Math.Abs(value) > refx + accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) < refx - accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(this.TextBoxMeasuredLow);
			}
			// Reference boxes are checked against the form's range bound rather than against
			// another box. With rangeUpper 400 and accuracy 3, a value must fall within 397 to
			// 403.
			if (sender.Equals(this.TextBoxReferenceHigh))
			{
				if (Math.Abs(value) > accuracy + this.rangeUpper)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) < this.rangeUpper - accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
                if (Math.Abs(value) > this.rangeUpper + (decimal)5)
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (Math.Abs(value) < this.rangeUpper - (decimal)5)
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                ClearError(this.TextBoxReferenceHigh);
			}
			// This is the same band test as for the high reference, centred on rangeLower.
			if (sender.Equals(this.TextBoxReferenceLow))
			{
				if (Math.Abs(value) > accuracy + this.rangeLower)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) < this.rangeLower - accuracy)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				if (Math.Abs(value) > this.rangeLower + (decimal)5)
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
				if (Math.Abs(value) < this.rangeLower - (decimal)5)
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                ClearError(this.TextBoxReferenceLow);
			}
		}
		/// <summary>
		/// Copies the sender's text, converted to K and rounded to three decimals, into the
		/// matching errorCorrection field. Windows Forms raises Leave before Validating, so the
		/// field is updated even when the value later fails validation. Text that does not parse
		/// leaves the field unchanged.
		/// </summary>
		public void TextError_Leave(object sender, System.EventArgs e)
		{
			TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
			TextBox textBox = (TextBox)sender;
			decimal value;
			if (decimal.TryParse(textBox.Text, out value))
			{
				decimal valueK = decimal.Round(new AbsoluteTemperature(value, currentUnit)[TemperatureUnit.K], 3);
				if (sender.Equals(this.TextBoxMeasuredHigh))
				{
					this.errorCorrectionMeasuringUpper = valueK;
					return;
				}
				if (sender.Equals(this.TextBoxMeasuredLow))
				{
					this.errorCorrectionMeasuringLower = valueK;
					return;
				}
				if (sender.Equals(this.TextBoxReferenceHigh))
				{
					this.errorCorrectionReferenceUpper = valueK;
					return;
				}
				if (sender.Equals(this.TextBoxReferenceLow))
					this.errorCorrectionReferenceLower = valueK;
			}

		}
		/// <summary>
		/// Accepts a cable resistance from 0 to 100 inclusive and stores it in CableResistance only
		/// when every check passes, so a rejected entry keeps the last good value. A hidden box is
		/// not checked at all, and any error on it is cleared.
		/// </summary>
		public void TextboxWireResistance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (textBoxCableResistance.Visible)
			{
				TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
				decimal value;
				if ((!decimal.TryParse(textBoxCableResistance.Text, out value)))
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
					return;
				}
				// The upper limit is tested before the lower one, so 150 reports MustBeLessThanMax
				// and -1 reports MustBeGreaterThanMin.
				if (value > 100)
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
					return;
				}
				if (value < 0)
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeGreaterThanMin);
					return;
				}
				CableResistance = value;
				ClearError((Control)sender);
			}
			else
			{
				ClearError((Control)sender);
			}
		}
		/// <summary>
		/// Accepts a resistance from 10 to 1000 inclusive and stores it in PtxResistance only on
		/// success. For example, 100 is stored, while 5 gives MustBeGreaterThanMin. When the box is
		/// hidden, it only clears its error.
		/// </summary>
		public void TextboxResistance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (textBoxResistance.Visible)
			{
				TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
				decimal value;
				if ((!decimal.TryParse(textBoxResistance.Text, out value)))
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeNumeric);
					return;
				}
				if (value > 1000 )
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
					return;
				}
				if (value < 10)
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
					return;
				}
				PtxResistance = value;
				ClearError((Control)sender);
			}
			else
			{
				ClearError((Control)sender);
			}
		}
		/// <summary>
		/// Checks the HART box only while fixed-current mode is checked. It requires a whole number
		/// from 1 to 63 inclusive, such as 5; 0 or 64 give InvalidValue. The value is not stored
		/// here. With the mode off, any earlier error is cleared so it does not linger on an unused
		/// box.
		/// </summary>
		public void TextBoxHART_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (CheckBoxFixedCurrentMode.Checked)
			{
				int valueI, minValue, maxValue;
				minValue = 1;
				maxValue = 63;
				if ((!int.TryParse(TextBoxHART.Text, out valueI)))
				{
					SetError(TextBoxHART, My.Resources.Resources.MustBeNumeric);
					return;
				}
				if ((valueI >= minValue & valueI <= maxValue) == false)
				{
					SetError(TextBoxHART, My.Resources.Resources.InvalidValue);
					return;
				}
				ClearError(this.TextBoxHART);
			}
			else
			{
				ClearError(this.TextBoxHART);
			}
		}

		/// <summary>
		/// Turns the save prompt into a three-state answer: Yes gives true, No gives false, and
		/// Cancel or any other result gives null. The caller decides what each answer means.
		/// </summary>
		public override Nullable<bool> Close() 
		{
			switch ( System.Windows.Forms.MessageBox.Show
			        (My.Resources.Resources.SaveConfiguration, "Exit",  System.Windows.Forms.MessageBoxButtons.YesNoCancel, System
			         .Windows.Forms.MessageBoxIcon.Question)) 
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
        /// Prepares the form on load. It picks default combo selections, enables or disables system
        /// error correction, fills the unit list and the custom table grid, restores the
        /// linearization state, and removes two tabs.
        /// </summary>
        public void Form530_Load(System.Object sender, System.EventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected yet. Only then is a default applied,
            // so a selection made earlier is kept.
            if ((this.comboBoxConnection.SelectedIndex == -1))
            {
                this.comboBoxConnection.SelectedIndex = 1;
            }

            if (this.comboBoxSensors.SelectedIndex == -1)
            {
                this.comboBoxSensors.SelectedIndex = 0;
            }
            this.Text = Transmitter.Name;

            // System error correction stays disabled while the product text still equals the
            // literal "Product ID".
            if (this.TextProductId.Text != "Product ID")
            {
                this.SystemErrorCorrectionOn();
            }
            else
            {
                this.SystemErrorCorrectionOff();
            }
            this.labelPasswordInfo.Text = My.Resources.Resources.PasswordDefault;
            this.labelPlintTemp.Text = My.Resources.Resources.TerminalTemp;
            // The list is cleared first so that loading again does not duplicate the entries. Each
            // Unit pairs a numeric code with the name ModuleC220Globals.UnitName gives for that
            // code.
            this.ComboOtherUnit.Items.Clear();
            this.ComboOtherUnit.Items.Add(new Unit(21,  ModuleC220Globals.UnitName( 21)));
            this.ComboOtherUnit.Items.Add(new Unit(120,  ModuleC220Globals.UnitName( 120)));
            this.ComboOtherUnit.Items.Add(new Unit(6,  ModuleC220Globals.UnitName( 6)));
            this.ComboOtherUnit.Items.Add(new Unit(7,  ModuleC220Globals.UnitName( 7)));
            this.ComboOtherUnit.Items.Add(new Unit(8,  ModuleC220Globals.UnitName( 8)));
            this.ComboOtherUnit.Items.Add(new Unit(11,  ModuleC220Globals.UnitName( 11)));
            this.ComboOtherUnit.Items.Add(new Unit(12,  ModuleC220Globals.UnitName( 12)));
            this.ComboOtherUnit.Items.Add(new Unit(14,  ModuleC220Globals.UnitName( 14)));
            this.ComboOtherUnit.Items.Add(new Unit(237,  ModuleC220Globals.UnitName( 237)));
            this.ComboOtherUnit.Items.Add(new Unit(15,  ModuleC220Globals.UnitName( 15)));
            this.ComboOtherUnit.Items.Add(new Unit(16,  ModuleC220Globals.UnitName( 16)));
            this.ComboOtherUnit.Items.Add(new Unit(19,  ModuleC220Globals.UnitName( 19)));
            this.ComboOtherUnit.Items.Add(new Unit(22,  ModuleC220Globals.UnitName( 22)));
            this.ComboOtherUnit.Items.Add(new Unit(26,  ModuleC220Globals.UnitName( 26)));
            this.ComboOtherUnit.Items.Add(new Unit(28,  ModuleC220Globals.UnitName( 28)));
            this.ComboOtherUnit.Items.Add(new Unit(131,  ModuleC220Globals.UnitName( 131)));
            this.ComboOtherUnit.Items.Add(new Unit(40,  ModuleC220Globals.UnitName( 40)));
            this.ComboOtherUnit.Items.Add(new Unit(41,  ModuleC220Globals.UnitName( 41)));
            this.ComboOtherUnit.Items.Add(new Unit(43,  ModuleC220Globals.UnitName( 43)));
            this.ComboOtherUnit.Items.Add(new Unit(112,  ModuleC220Globals.UnitName( 112)));
            this.ComboOtherUnit.Items.Add(new Unit(113,  ModuleC220Globals.UnitName( 113)));
            this.ComboOtherUnit.Items.Add(new Unit(236,  ModuleC220Globals.UnitName( 236)));
            this.ComboOtherUnit.Items.Add(new Unit(240,  ModuleC220Globals.UnitName( 240)));
            this.ComboOtherUnit.Items.Add(new Unit(241,  ModuleC220Globals.UnitName( 241)));
            this.ComboOtherUnit.Items.Add(new Unit(44,  ModuleC220Globals.UnitName( 44)));
            this.ComboOtherUnit.Items.Add(new Unit(45,  ModuleC220Globals.UnitName(  45)));
            this.ComboOtherUnit.Items.Add(new Unit(47,  ModuleC220Globals.UnitName(  47)));
            this.ComboOtherUnit.Items.Add(new Unit(48,  ModuleC220Globals.UnitName(  48)));
            this.ComboOtherUnit.Items.Add(new Unit(49,  ModuleC220Globals.UnitName(  49)));
            this.ComboOtherUnit.Items.Add(new Unit(242,  ModuleC220Globals.UnitName( 242)));
            this.ComboOtherUnit.Items.Add(new Unit(60,  ModuleC220Globals.UnitName(  60)));
            this.ComboOtherUnit.Items.Add(new Unit(61,  ModuleC220Globals.UnitName(  61)));
            this.ComboOtherUnit.Items.Add(new Unit(63,  ModuleC220Globals.UnitName(  63)));
            this.ComboOtherUnit.Items.Add(new Unit(125,  ModuleC220Globals.UnitName( 125)));
            this.ComboOtherUnit.Items.Add(new Unit(73,  ModuleC220Globals.UnitName(  73)));
            this.ComboOtherUnit.Items.Add(new Unit(74,  ModuleC220Globals.UnitName(  74)));
            this.ComboOtherUnit.Items.Add(new Unit(80,  ModuleC220Globals.UnitName(  80)));
            this.ComboOtherUnit.Items.Add(new Unit(81,  ModuleC220Globals.UnitName(  81)));
            this.ComboOtherUnit.Items.Add(new Unit(82,  ModuleC220Globals.UnitName(  82)));
            this.ComboOtherUnit.Items.Add(new Unit(92,  ModuleC220Globals.UnitName(  92)));
            this.ComboOtherUnit.Items.Add(new Unit(119,  ModuleC220Globals.UnitName( 119)));
            this.ComboOtherUnit.Items.Add(new Unit(127,  ModuleC220Globals.UnitName( 127)));
            this.ComboOtherUnit.Items.Add(new Unit(243,  ModuleC220Globals.UnitName( 243)));
            this.ComboOtherUnit.Items.Add(new Unit(244,  ModuleC220Globals.UnitName( 244)));
            this.ComboOtherUnit.Items.Add(new Unit(57,  ModuleC220Globals.UnitName(  57)));
            this.ComboOtherUnit.Items.Add(new Unit(59,  ModuleC220Globals.UnitName(  59)));
            this.ComboOtherUnit.Items.Add(new Unit(36,  ModuleC220Globals.UnitName(  36)));
            this.ComboOtherUnit.Items.Add(new Unit(58,  ModuleC220Globals.UnitName(  58)));
            this.ComboOtherUnit.Items.Add(new Unit(39,  ModuleC220Globals.UnitName(  39)));
            this.ComboOtherUnit.Items.Add(new Unit(245,  ModuleC220Globals.UnitName( 245)));
            this.ComboOtherUnit.Items.Add(new Unit(37,  ModuleC220Globals.UnitName(  37)));
            this.ComboOtherUnit.Items.Add(new Unit(163,  ModuleC220Globals.UnitName( 163)));
            this.ComboOtherUnit.Items.Add(new Unit(56,  ModuleC220Globals.UnitName(  56)));
            this.ComboOtherUnit.Items.Add(new Unit(66,  ModuleC220Globals.UnitName(  66)));
            this.ComboOtherUnit.Items.Add(new Unit(67,  ModuleC220Globals.UnitName(  67)));
            this.ComboOtherUnit.Items.Add(new Unit(246,  ModuleC220Globals.UnitName( 246)));
            this.ComboOtherUnit.Items.Add(new Unit(247,  ModuleC220Globals.UnitName( 247)));
            this.ComboOtherUnit.Items.Add(new Unit(248,  ModuleC220Globals.UnitName( 248)));
            this.ComboOtherUnit.Items.Add(new Unit(249,  ModuleC220Globals.UnitName( 249)));
            this.ComboOtherUnit.Items.Add(new Unit(249,  ModuleC220Globals.UnitName( 249)));
            this.DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            // The grid is bound to a new two-column table that holds strings. The second column's
            // header is the unit name for code 32.
            this.InPutTabelData = new System.Data.DataTable();
            this.InPutTabelData.Columns.Add("Resistance(ohm)", typeof(string));
            this.InPutTabelData.Columns.Add( ModuleC220Globals.UnitName( 32), typeof(string));
            this.DataGridViewCustomTab.DataSource = this.InPutTabelData;
            // Setting widths by index throws if the grid has fewer than two columns. The exception
            // is swallowed, so the default widths remain.
            try
            {
            	this.DataGridViewCustomTab.Columns[0].Width = 162;
            	this.DataGridViewCustomTab.Columns[1].Width = 162;
            }
            catch (Exception ex)
            {
            }

            if (this.FormTransmitter.MainCustomTabel.MyCustomTabel != null)
            {

                System.Data.DataRow item = null;
                this.InPutTabelData.Clear();
                var index = 0;
                // The foreach only counts the rows, and index selects each row. index is
                // incremented on both the success and the failure path, so a bad row is skipped
                // and the next row still lines up with its index.
                foreach (var valueTemp in this.FormTransmitter.MainCustomTabel.MyCustomTabel.Rows)
                {
                    try
                    {
						item = this.FormTransmitter.MainCustomTabel.MyCustomTabel.Rows[index];
                        // Each cell is converted to decimal and written back as its decimal
                        // string, which changes the source row too. A cell that cannot be
                        // converted lands in the catch, which shows one message box per bad row.
                        decimal value = Convert.ToDecimal(item[0]);
                        item[0] = value.ToString();
                        value = Convert.ToDecimal(item[1]);
                        item[1] = value.ToString();
						this.InPutTabelData.Rows.Add(item.ItemArray);
                        index++;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Error in data tabel");
                        index++;
                        continue;
                    }
                }
            }


            // A CustomSwitch of 1 restores linearization. Any unit number other than 32, 33, 35 or
            // 0 also selects that unit by name and checks the engineering box.
            if (this.CustomSwitch == 1)
            {
                this.checkBoxLinearize.Checked = true;
                if (this.FormTabel.UnitNumber != 32 && this.FormTabel.UnitNumber != 33 && this.FormTabel.UnitNumber != 35 && this.FormTabel.UnitNumber != 0)
                {
                    string unitName = ModuleC220Globals.UnitName(this.FormTabel.UnitNumber);
                    this.ComboOtherUnit.Text = unitName;
                    this.checkBoxEngineering.Checked = true;
                }
            }
            // The linearization tab is removed first, and then its handlers are run directly with
            // null arguments. Any exception they throw is swallowed, so loading carries on to
            // remove the HART tab.
            try
            {
				this.TabControl.TabPages.Remove(this.TabLinearization);
            	checkBoxLinearize_CheckedChanged(null, null);
            	buttonSaveTabel_Click(null, null);
            }
            catch (Exception ex)
            {
            }
            this.TabControl.TabPages.Remove(this.TabHart);
        }
        /// <summary>
        /// Rebuilds the filter-level list for table 0, 1 or 2, and then sets a selection. The old
        /// index is read before Clear because Clear resets it. Table 0 selects index 2 ("1.9") and
        /// table 1 selects index 4 ("1.4"). Table 2 keeps whatever index was selected before the
        /// rebuild.
        /// </summary>
        private void UpdateFilter(byte FilterTabell)
        {
            int i = this.ComboFilterLevel.SelectedIndex;
            this.ComboFilterLevel.Items.Clear();
            switch (FilterTabell)
            {
                case 0:
                    this.ComboFilterLevel.Items.Add("0.68");
                    this.ComboFilterLevel.Items.Add("1.5");
                    this.ComboFilterLevel.Items.Add("1.9");
                    this.ComboFilterLevel.Items.Add("3.1");
                    this.ComboFilterLevel.Items.Add("4.0");
                    this.ComboFilterLevel.Items.Add("6.1");
                    this.ComboFilterLevel.Items.Add("8.0");
                    this.ComboFilterLevel.Items.Add("12");
                    this.ComboFilterLevel.Items.Add("16");
                    this.ComboFilterLevel.Items.Add("25");
                    this.ComboFilterLevel.Items.Add("33");
                    this.ComboFilterLevel.Items.Add("50");
                    this.ComboFilterLevel.Items.Add("65");
                    this.ComboFilterLevel.Items.Add("100");
                    this.ComboFilterLevel.Items.Add("130");
                    this.ComboFilterLevel.Items.Add("201");
                    this.ComboFilterLevel.Items.Add("261");
                    i = 2;
                    break;

                case 1:
                    this.ComboFilterLevel.Items.Add("0.17");
                    this.ComboFilterLevel.Items.Add("0.5");
                    this.ComboFilterLevel.Items.Add("0.7");
                    this.ComboFilterLevel.Items.Add("1.1");
                    this.ComboFilterLevel.Items.Add("1.4");
                    this.ComboFilterLevel.Items.Add("2.2");
                    this.ComboFilterLevel.Items.Add("2.8");
                    this.ComboFilterLevel.Items.Add("4.3");
                    this.ComboFilterLevel.Items.Add("5.6");
                    this.ComboFilterLevel.Items.Add("8.7");
                    this.ComboFilterLevel.Items.Add("11");
                    this.ComboFilterLevel.Items.Add("17");
                    this.ComboFilterLevel.Items.Add("23");
                    this.ComboFilterLevel.Items.Add("35");
                    this.ComboFilterLevel.Items.Add("45");
                    this.ComboFilterLevel.Items.Add("70");
                    this.ComboFilterLevel.Items.Add("90");
                    i = 4;
                    break;

                case 2:
                    this.ComboFilterLevel.Items.Add("0.24");
                    this.ComboFilterLevel.Items.Add("1.3");
                    this.ComboFilterLevel.Items.Add("1.6");
                    this.ComboFilterLevel.Items.Add("2.6");
                    this.ComboFilterLevel.Items.Add("3.4");
                    this.ComboFilterLevel.Items.Add("5.2");
                    this.ComboFilterLevel.Items.Add("6.8");
                    this.ComboFilterLevel.Items.Add("10");
                    this.ComboFilterLevel.Items.Add("14");
                    this.ComboFilterLevel.Items.Add("21");
                    this.ComboFilterLevel.Items.Add("27");
                    this.ComboFilterLevel.Items.Add("45");
                    this.ComboFilterLevel.Items.Add("54");
                    this.ComboFilterLevel.Items.Add("83");
                    this.ComboFilterLevel.Items.Add("109");
                    this.ComboFilterLevel.Items.Add("165");
                    this.ComboFilterLevel.Items.Add("217");
                    break;
            }
            this.ComboFilterLevel.SelectedIndex = i;
        }
        /// <summary>
        /// Greys out the system error-correction controls, including the picture box.
        /// </summary>
        private void SystemErrorCorrectionOff()
        {
            this.RadioButtonSystemErrorCorrection.Enabled = false;
            this.labelSystemCorrection.Enabled = false;
            this.labelSystemError.Enabled = false;
            this.labelSystemCorrectionCorrection.Enabled = false;
            this.PictureBoxSystemCorrection.Enabled = false;
        }
        /// <summary>
        /// Enables the system error-correction radio button and its three labels.
        /// </summary>
        private void SystemErrorCorrectionOn()
        {			
            this.RadioButtonSystemErrorCorrection.Enabled = true;
            this.labelSystemCorrection.Enabled = true;
            this.labelSystemError.Enabled = true;
            this.labelSystemCorrectionCorrection.Enabled = true;
        }
		
        /// <summary>
        /// Enables the four measured and reference boxes only while error correction is checked.
        /// </summary>
        public void CheckBoxErrorCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CheckBoxErrorCorrection.Checked)
            {
                this.TextBoxMeasuredHigh.Enabled = true;
                this.TextBoxMeasuredLow.Enabled = true;
                this.TextBoxReferenceHigh.Enabled = true;
                this.TextBoxReferenceLow.Enabled = true;
            }
            else
            {
                this.TextBoxMeasuredHigh.Enabled = false;
                this.TextBoxMeasuredLow.Enabled = false;
                this.TextBoxReferenceHigh.Enabled = false;
                this.TextBoxReferenceLow.Enabled = false;
            }
        }
		
        /// <summary>
        /// Does the same as the handler above. It also enables the two measure buttons only in
        /// system-correction mode. When error correction is unchecked, it clears the four boxes'
        /// errors so that disabled boxes show no stale messages.
        /// </summary>
        private void CheckBoxErrorCorrection_CheckedChanged_1(System.Object sender, System.EventArgs e)
        {
            if (this.CheckBoxErrorCorrection.Checked)
            {
                this.TextBoxMeasuredHigh.Enabled = true;
                this.TextBoxMeasuredLow.Enabled = true;
                this.TextBoxReferenceHigh.Enabled = true;
                this.TextBoxReferenceLow.Enabled = true;
                if (RadioButtonSystemErrorCorrection.Checked)
                {
                    this.ButtonMeasureLower.Enabled = true;
                    this.ButtonMeasureUpper.Enabled = true;
                }
                else
                {
                    this.ButtonMeasureLower.Enabled = false;
                    this.ButtonMeasureUpper.Enabled = false;
                }
            }
            else
            {
                this.ClearError(this.TextBoxMeasuredHigh);
                this.ClearError(this.TextBoxMeasuredLow);
                this.ClearError(this.TextBoxReferenceHigh);
                this.ClearError(this.TextBoxReferenceLow);
                this.TextBoxMeasuredHigh.Enabled = false;
                this.TextBoxMeasuredLow.Enabled = false;
                this.TextBoxReferenceHigh.Enabled = false;
                this.TextBoxReferenceLow.Enabled = false;
                this.ButtonMeasureLower.Enabled = false;
                this.ButtonMeasureUpper.Enabled = false;
            }
        }

        /// <summary>
        /// Starts a measurement of the upper point. UpperMeasuring is set to true and
        /// TimeOutMeasuring restarts from 0 before timerMeasure is enabled. Both measure buttons
        /// are disabled here, so a second measurement cannot be started from them.
        /// </summary>
        private void ButtonMeasureUpper_Click(System.Object sender, System.EventArgs e)
        {
            this.TimeOutMeasuring = 0;
            this.UpperMeasuring = true;
            this.ButtonMeasureUpper.Enabled = false;
            this.ButtonMeasureLower.Enabled = false;
            this.timerMeasure.Enabled = true;
        }

        /// <summary>
        /// This is the lower-point version of the handler above. UpperMeasuring is false, and the
        /// same reset and timer start follow.
        /// </summary>
        private void ButtonMeasureLower_Click(System.Object sender, System.EventArgs e)
        {
            this.UpperMeasuring = false;
            this.TimeOutMeasuring = 0;
            this.ButtonMeasureUpper.Enabled = false;
            this.ButtonMeasureLower.Enabled = false;
            this.timerMeasure.Enabled = true;
        }

        public void textBoxSimulationCurrent_Leave(object sender, System.EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
        }
		
        /// <summary>
        /// Resets simulatedcurrent to 0 before checking, so an invalid entry leaves 0 rather than
        /// the previous value. A valid value lies within 4 to 20 inclusive and is stored times
        /// 1000, rounded to an integer. For example, 12.3456 becomes 12346.
        /// </summary>
        public void textBoxSimulationCurrent_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal value;
            TextBox textBox = (TextBox)sender;
            this.simulatedcurrent = 0;

            if ((!decimal.TryParse(textBox.Text, out value)))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }
            // The non-short-circuit | evaluates both comparisons. Values of exactly 4 and 20 pass.
            if ((value < 4 | value > 20))
            {
                SetError((Control)sender, My.Resources.Resources.OutsideRange);
                return;
            }
            this.simulatedcurrent = System.Convert.ToUInt32(value * 1000);
            this.ClearError(this.textBoxSimulationCurrent);
        }

        /// <summary>
        /// Sensor mode shows the sensor value labels and hides the measure labels and buttons. The
        /// handler does nothing when the radio button becomes unchecked.
        /// </summary>
        private void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.RadioButtonSensorErrorCorrection.Checked)
            {
                this.LabelSensorLowerValue.Visible = true;
                this.LabelSensorUpperValue.Visible = true;
                this.LabelMeasureLower.Visible = false;
                this.LabelMeasureUpper.Visible = false;
                this.ButtonMeasureLower.Visible = false;
                this.ButtonMeasureUpper.Visible = false;
            }
        }

        /// <summary>
        /// System mode shows the measure labels and buttons. It enables the buttons only when error
        /// correction is also checked, matching the rule in
        /// CheckBoxErrorCorrection_CheckedChanged_1.
        /// </summary>
        private void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.RadioButtonSystemErrorCorrection.Checked)
            {
                this.LabelSensorLowerValue.Visible = false;
                this.LabelSensorUpperValue.Visible = false;
                this.LabelMeasureLower.Visible = true;
                this.LabelMeasureUpper.Visible = true;
                this.ButtonMeasureLower.Visible = true;
                this.ButtonMeasureUpper.Visible = true;
                if (this.CheckBoxErrorCorrection.Checked)
                {
                    this.ButtonMeasureLower.Enabled = true;
                    this.ButtonMeasureUpper.Enabled = true;
                }
                else
                {
                    this.ButtonMeasureLower.Enabled = false;
                    this.ButtonMeasureUpper.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Closes the link to the transmitter through FormCommunication.Default and stops its
        /// Timer_500.
        /// </summary>
        private void DisconnectTransmitter()
        {
			FormCommunication.Default.OpenComport("OFF USB", false);
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }
        /// <summary>
        /// The first press, while Stop is disabled, renames the button to "Update" and enables
        /// Stop. It connects only if monitoring is not already running. Later presses skip this and
        /// only resend the command with the current simulatedcurrent.
        /// </summary>
        private void buttonStartSimulation_Click(Object sender, EventArgs e)
        {
            if (this.buttonStopSimulation.Enabled == false)
            {
                this.buttonStartSimulation.Text = "Update";
                this.buttonStopSimulation.Enabled = true;
                if (this.buttonStartMonitor.Enabled == true)
                {
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    this.Delay = 15;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    this.timerAnswer.Enabled = true;
                    // The loop only pumps messages with DoEvents. It relies on other code setting
                    // ConnectedDeviceText or bringing Delay to 0 while it waits. On timeout it
                    // marks the text "Error", shows a message, and runs the stop handler, which
                    // may disconnect.
                    while ((Module1.ConnectedDeviceText == ""))
                    {
                        System.Windows.Forms.Application.DoEvents();

                        if (this.Delay == 0)
                        {
                            Module1.ConnectedDeviceText = "Error";
                            System.Windows.Forms.MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                            this.buttonStopSimulation_Click(null, null);
                            this.buttonStopSimulation.Enabled = false;
                            return;
                        }
                    }
                    this.timerAnswer.Enabled = false;
                }
            }

			// The start command passes "01" as its second argument and the stop command passes
			// "00". Both send simulatedcurrent, which is 0 if the last validation failed.
			SC1504 device = new SC1504();
            uint src = this.simulatedcurrent;
			string a550ItemCommand = device.BuildSimulationCommand("00", "01", (int)src, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(a550ItemCommand, false);
	
        }

        /// <summary>
        /// Restores the Start caption, sends the stop command, and pauses the UI thread 100 ms
        /// before possibly disconnecting. It disconnects only when monitoring is not running, so an
        /// active monitor keeps its connection.
        /// </summary>
        private void buttonStopSimulation_Click(Object sender, EventArgs e)
        {
            this.buttonStartSimulation.Text = "Start";
            this.buttonStopSimulation.Enabled = false;

			SC1504 device = new SC1504();
			uint src = this.simulatedcurrent;
			string a550ItemCommand = device.BuildSimulationCommand("00", "00", (int)src, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(a550ItemCommand, false);
            System.Threading.Thread.Sleep(100);
            if (this.buttonStopMonitor.Enabled == false)
            {
                this.DisconnectTransmitter();
            }
        }
        /// <summary>
        /// Starts monitoring by setting the global logging flag, resetting LogMode330 to LogInit,
        /// and enabling timerLog. Start is disabled, and Stop and the save controls are enabled.
        /// </summary>
        public void buttonStartMonitor_Click(object sender, EventArgs e)
        {
            this.textBoxLogOn.Text = "On";
            Module1.LoggingInProgress = true;
            this.buttonStartMonitor.Enabled = false;
            this.buttonStopMonitor.Enabled = true;
            this.buttonSaveSamples.Enabled = true;
            this.textBoxSampling.Enabled = true;
            this.progressBarLog.Visible = true;
            this.LogMode330 = LogModeDEf.LogInit;
            this.timerLog.Enabled = true;
        }
        /// <summary>
        /// Stops monitoring and clears the displayed readings. If saving to file is in progress,
        /// which is shown by the visible progress bar, the save handler runs first. LogMode330 then
        /// returns to LogInit and timerLog stops. It disconnects only when no simulation is
        /// running.
        /// </summary>
        public void buttonStopMonitor_Click(object sender, EventArgs e)
        {
            this.textBoxLogOn.Text = "";
            Module1.LoggingInProgress = false;
            this.buttonStartMonitor.Enabled = true;
            this.buttonStopMonitor.Enabled = false;
            this.buttonSaveSamples.Enabled = false;
            this.textBoxSampling.Enabled = false;
            this.progressBarLog.Visible = false;
            this.textBoxMonitorTemperature.Text = "";
            this.textBoxMonitorSensorStatus.Text = "";
            this.textBoxMonitorCurrentLoop.Text = "";
            if (this.progressBarLogToFile.Visible)
            {
                this.buttonSave330Samples_Click(sender, e);
            }
            this.LogMode330 = LogModeDEf.LogInit;
            this.timerLog.Enabled = false;
            if (this.buttonStopSimulation.Enabled == false)
            {
                this.DisconnectTransmitter();
            }
        }
    }
}
