/*
 * Checks and stores the user's entries for error correction, resistances, HART address and
 * simulated current on the transmitter form, and drives the form's load, close, simulation and
 * monitoring actions. Temperature entries are read in the unit chosen in settings, expressed in
 * kelvin and rounded to three decimals. The Validating handlers check those kelvin values against
 * tolerance windows, while the Leave handler copies the same converted values into the
 * errorCorrection fields. Errors are shown through SetError and removed with ClearError.
 * Simulation and monitoring share one link, and each stop handler calls DisconnectTransmitter only
 * when the other activity's stop button is disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Threading;
using System.Drawing.Printing;
using MineTra.My.Resources;

namespace MineTra
{
    public partial class Form_230 : MineTra.FormTransmitter
    {

        /// <summary>
        /// Shared Validating handler for the four error-correction boxes. The sender's own text is
        /// parsed first, so an empty or non-numeric entry in any of them reports MustBeNumeric
        /// before any range check. Results go only through SetError and ClearError, and e.Cancel is
        /// never set, so focus still moves on after an error. A sender that is none of the four
        /// boxes is parsed and converted, then passes every branch without changing any error.
        /// </summary>
        public void TextError_Validating(object sender, CancelEventArgs e)
        {
            var preferredUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal sensedTemperature = default(decimal);
            decimal referenceTemperature = default(decimal);
            if (!decimal.TryParse(((TextBox)sender).Text, out sensedTemperature))
            {
                SetError((Control)sender, Resources.MustBeNumeric);
                return;
            }

            // From here on every comparison works on kelvin values rounded to three decimals; for
            // example, a converted 373.14999 becomes 373.150.
            sensedTemperature = decimal.Round(new AbsoluteTemperature(sensedTemperature, preferredUnit)[TemperatureUnit.K], 3);
            // Tolerance is a tenth of the span from rangeLower to rangeUpper, computed through
            // double and back, then capped at 5 just below. A span of 30 gives 3, while a span of
            // 200 gives 20, which the cap cuts to 5.
            decimal tolerance = new AbsoluteTemperature((decimal)(0.1 * (double)(rangeUpper - rangeLower)), TemperatureUnit.K)[TemperatureUnit.K];
            var limit = new AbsoluteTemperature(new decimal(5), TemperatureUnit.K)[TemperatureUnit.K];
            if (tolerance > limit)
                tolerance = limit;
            // For the measured-high box, the reference-high box is re-read and converted the same
            // way, and the measured value must lie within reference plus or minus tolerance,
            // bounds included. With a reference of 300.000 and a tolerance of 3, entries from
            // 297.000 to 303.000 pass, 303.001 fails the first test and 296.999 the second. An
            // unparsable reference reports MustBeNumeric on the measured box, not on the reference
            // box.
            if (sender.Equals(this.TextBoxMeasuredHigh))
            {
                if (!decimal.TryParse(this.TextBoxReferenceHigh.Text, out referenceTemperature))
                {
                    SetError((Control)sender, Resources.MustBeNumeric);
                    return;
                }

                decimal upperReference = new AbsoluteTemperature(referenceTemperature, preferredUnit)[TemperatureUnit.K];
                upperReference = decimal.Round(upperReference, 3);
                // Math.Abs compares the magnitude of the kelvin value, so a negative result is
                // tested as if it were positive.
                if (Math.Abs(sensedTemperature) > (upperReference + tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (upperReference - tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxMeasuredHigh);
            }

            // Same window test as the high branch, against the reference-low box. An error set or
            // cleared here touches only the measured-low box, never the high pair.
            if (sender.Equals(this.TextBoxMeasuredLow))
            {
                if (!decimal.TryParse(this.TextBoxReferenceLow.Text, out referenceTemperature))
                {
                    SetError((Control)sender, Resources.MustBeNumeric);
                    return;
                }

                decimal lowerReference = new AbsoluteTemperature(referenceTemperature, preferredUnit)[TemperatureUnit.K];
                lowerReference = decimal.Round(lowerReference, 3);
                if (Math.Abs(sensedTemperature) > (lowerReference + tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (lowerReference - tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxMeasuredLow);
            }

            // A reference-high entry is checked against rangeUpper itself rather than against
            // another box. It must lie within rangeUpper plus or minus tolerance, compared
            // directly with the kelvin-converted entry. For example, with rangeUpper 150 and a
            // tolerance of 3, values from 147 to 153 pass.
            if (sender.Equals(this.TextBoxReferenceHigh))
            {
                if (Math.Abs(sensedTemperature) > (tolerance + rangeUpper))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (rangeUpper - tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) > (rangeUpper + new decimal(5)))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (rangeUpper - new decimal(5)))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxReferenceHigh);
            }

            // Reference-low mirrors the reference-high rules around rangeLower. With rangeLower 20
            // and a tolerance of 3, entries from 17 to 23 pass and anything else reports
            // OutsideRange.
            if (sender.Equals(this.TextBoxReferenceLow))
            {
                if (Math.Abs(sensedTemperature) > (tolerance + rangeLower))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (rangeLower - tolerance))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) > (rangeLower + new decimal(5)))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                if (Math.Abs(sensedTemperature) < (rangeLower - new decimal(5)))
                {
                    SetError((Control)sender, Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxReferenceLow);
            }
        }

        /// <summary>
        /// Leave handler for the same four boxes: a parsable entry is converted to kelvin, rounded
        /// to three decimals and stored in the errorCorrection field that matches the box. WinForms
        /// raises Leave before Validating, so the field is written before the range checks run. It
        /// keeps the new value even if validation then reports OutsideRange. Unparsable text leaves
        /// the previous field value untouched.
        /// </summary>
        public void TextError_Leave(object sender, EventArgs e)
        {
            var preferredUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            TextBox txtBox = (TextBox)sender;
            decimal hartTemperature = default(decimal);
            if (decimal.TryParse(txtBox.Text, out hartTemperature))
            {
                // This uses the same conversion and rounding as TextError_Validating, so the
                // stored value equals the value that gets range-checked.
                decimal newHartTemperature = decimal.Round(new AbsoluteTemperature(hartTemperature, preferredUnit)[TemperatureUnit.K], 3);
                if (sender.Equals(this.TextBoxMeasuredHigh))
                {
                    errorCorrectionMeasuringUpper = newHartTemperature;
                }
                else if (sender.Equals(this.TextBoxMeasuredLow))
                {
                    errorCorrectionMeasuringLower = newHartTemperature;
                }
                else if (sender.Equals(this.TextBoxReferenceHigh))
                {
                    errorCorrectionReferenceUpper = newHartTemperature;
                }
                else if (sender.Equals(this.TextBoxReferenceLow))
                {
                    errorCorrectionReferenceLower = newHartTemperature;
                }
            }
        }

        /// <summary>
        /// The cable-resistance entry is validated only while its box is visible. A hidden box has
        /// its error cleared, so no stale error icon remains. Accepted values run from 0 to 100
        /// inclusive. Only an accepted value is copied into CableResistance, so a rejected entry
        /// leaves the previous CableResistance in place.
        /// </summary>
        public void TextboxWireResistance_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxCableResistance.Visible)
            {
                var preferredUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                decimal temper = default(decimal);
                if (!decimal.TryParse(textBoxCableResistance.Text, out temper))
                {
                    SetError(textBoxCableResistance, Resources.MustBeNumeric);
                    return;
                }

                if (temper > new decimal(100))
                {
                    SetError(textBoxCableResistance, Resources.MustBeLessThanMax);
                    return;
                }

                if (temper < new decimal(0))
                {
                    SetError(textBoxCableResistance, Resources.MustBeLessThanMax);
                    return;
                }

                CableResistance = temper;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }
        }

        /// <summary>
        /// Same pattern for the sensor resistance: the box must be visible, the range is 10 to 1000
        /// inclusive, and PtxResistance is written only after both bounds pass. For example, 9.99
        /// reports MustBeGreaterThanMin, 1000.01 reports MustBeLessThanMax, and 100 is stored.
        /// </summary>
        public void TextboxResistance_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxResistance.Visible)
            {
                var preferredUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                decimal temper = default(decimal);
                if (!decimal.TryParse(textBoxResistance.Text, out temper))
                {
                    SetError(textBoxResistance, Resources.MustBeNumeric);
                    return;
                }

                if (temper > new decimal(1000))
                {
                    SetError(textBoxResistance, Resources.MustBeLessThanMax);
                    return;
                }

                if (temper < new decimal(10))
                {
                    SetError(textBoxResistance, Resources.MustBeGreaterThanMin);
                    return;
                }

                PtxResistance = temper;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }
        }

        /// <summary>
        /// The HART address is validated only while fixed-current mode is checked; otherwise any
        /// text, even a non-number, has its error cleared. An accepted address is an integer from 1
        /// to 63. For example, 0 and 64 give InvalidValue, while 12.5 fails int.TryParse and gives
        /// MustBeNumeric. The address is only checked here, not stored.
        /// </summary>
        public void TextBoxHART_Validating(object sender, CancelEventArgs e)
        {
            if (CheckBoxFixedCurrentMode.Checked)
            {
                int hartAddress = 0;
                if (!int.TryParse(TextBoxHART.Text, out hartAddress))
                {
                    SetError(TextBoxHART, Resources.MustBeNumeric);
                    return;
                }

                if (!(hartAddress >= 1 & hartAddress <= 63))
                {
                    SetError(TextBoxHART, Resources.InvalidValue);
                    return;
                }

                ClearError(TextBoxHART);
            }
            else
            {
                ClearError(TextBoxHART);
            }
        }

        /// <summary>
        /// Asks whether to save the configuration and maps the answer to a three-state result. Yes
        /// gives true, No gives false, and Cancel or any other result gives null. The caller can
        /// therefore tell save, discard and abort apart.
        /// </summary>
        public override bool? Close()
        {
            DialogResult userDecision;
            userDecision = MessageBox.Show(Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (userDecision == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else if (userDecision == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }
            else if (userDecision == System.Windows.Forms.DialogResult.Cancel)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Prepares the form on load. Defaults apply only where nothing is selected yet (connection
        /// index 1, sensor index 0), so selections made before loading survive. The window title
        /// comes from Transmitter.Name. System error correction is enabled only when the product ID
        /// box no longer holds its placeholder text "Product ID".
        /// </summary>
        public void Form530_Load(object sender, EventArgs e)
        {
            if (comboBoxConnection.SelectedIndex == -1)
                comboBoxConnection.SelectedIndex = 1;
            if (SelectedSensor330Index == -1)
                SelectedSensor330Index = 0;
            this.Text = Transmitter.Name;
            if ((TextProductId.Text != "Product ID"))
            {
                SystemErrorCorrectionOn();
            }
            else
            {
                SystemErrorCorrectionOff();
            }

            labelPasswordInfo.Text = Resources.PasswordDefault;
            labelPlintTemp.Text = Resources.TerminalTemp;
            var label = Module1.DeviceDisplayText;
            // Clear runs first, so a repeated load rebuilds the list rather than appending to it.
            // Each item pairs a unit code with the display name that ModuleC220Globals.UnitName
            // returns for it. The order of these calls is the order shown in the combo box.
            ComboOtherUnit.Items.Clear();
            ComboOtherUnit.Items.Add(new Unit(21, ModuleC220Globals.UnitName(21)));
            ComboOtherUnit.Items.Add(new Unit(120, ModuleC220Globals.UnitName(120)));
            ComboOtherUnit.Items.Add(new Unit(6, ModuleC220Globals.UnitName(6)));
            ComboOtherUnit.Items.Add(new Unit(7, ModuleC220Globals.UnitName(7)));
            ComboOtherUnit.Items.Add(new Unit(8, ModuleC220Globals.UnitName(8)));
            ComboOtherUnit.Items.Add(new Unit(11, ModuleC220Globals.UnitName(11)));
            ComboOtherUnit.Items.Add(new Unit(12, ModuleC220Globals.UnitName(12)));
            ComboOtherUnit.Items.Add(new Unit(14, ModuleC220Globals.UnitName(14)));
            ComboOtherUnit.Items.Add(new Unit(237, ModuleC220Globals.UnitName(237)));
            ComboOtherUnit.Items.Add(new Unit(15, ModuleC220Globals.UnitName(15)));
            ComboOtherUnit.Items.Add(new Unit(16, ModuleC220Globals.UnitName(16)));
            ComboOtherUnit.Items.Add(new Unit(19, ModuleC220Globals.UnitName(19)));
            ComboOtherUnit.Items.Add(new Unit(22, ModuleC220Globals.UnitName(22)));
            ComboOtherUnit.Items.Add(new Unit(26, ModuleC220Globals.UnitName(26)));
            ComboOtherUnit.Items.Add(new Unit(28, ModuleC220Globals.UnitName(28)));
            ComboOtherUnit.Items.Add(new Unit(131, ModuleC220Globals.UnitName(131)));
            ComboOtherUnit.Items.Add(new Unit(40, ModuleC220Globals.UnitName(40)));
            ComboOtherUnit.Items.Add(new Unit(41, ModuleC220Globals.UnitName(41)));
            ComboOtherUnit.Items.Add(new Unit(43, ModuleC220Globals.UnitName(43)));
            ComboOtherUnit.Items.Add(new Unit(112, ModuleC220Globals.UnitName(112)));
            ComboOtherUnit.Items.Add(new Unit(113, ModuleC220Globals.UnitName(113)));
            ComboOtherUnit.Items.Add(new Unit(236, ModuleC220Globals.UnitName(236)));
            ComboOtherUnit.Items.Add(new Unit(240, ModuleC220Globals.UnitName(240)));
            ComboOtherUnit.Items.Add(new Unit(241, ModuleC220Globals.UnitName(241)));
            ComboOtherUnit.Items.Add(new Unit(44, ModuleC220Globals.UnitName(44)));
            ComboOtherUnit.Items.Add(new Unit(45, ModuleC220Globals.UnitName(45)));
            ComboOtherUnit.Items.Add(new Unit(47, ModuleC220Globals.UnitName(47)));
            ComboOtherUnit.Items.Add(new Unit(48, ModuleC220Globals.UnitName(48)));
            ComboOtherUnit.Items.Add(new Unit(49, ModuleC220Globals.UnitName(49)));
            ComboOtherUnit.Items.Add(new Unit(242, ModuleC220Globals.UnitName(242)));
            ComboOtherUnit.Items.Add(new Unit(60, ModuleC220Globals.UnitName(60)));
            ComboOtherUnit.Items.Add(new Unit(61, ModuleC220Globals.UnitName(61)));
            ComboOtherUnit.Items.Add(new Unit(63, ModuleC220Globals.UnitName(63)));
            ComboOtherUnit.Items.Add(new Unit(125, ModuleC220Globals.UnitName(125)));
            ComboOtherUnit.Items.Add(new Unit(73, ModuleC220Globals.UnitName(73)));
            ComboOtherUnit.Items.Add(new Unit(74, ModuleC220Globals.UnitName(74)));
            ComboOtherUnit.Items.Add(new Unit(80, ModuleC220Globals.UnitName(80)));
            ComboOtherUnit.Items.Add(new Unit(81, ModuleC220Globals.UnitName(81)));
            ComboOtherUnit.Items.Add(new Unit(82, ModuleC220Globals.UnitName(82)));
            ComboOtherUnit.Items.Add(new Unit(92, ModuleC220Globals.UnitName(92)));
            ComboOtherUnit.Items.Add(new Unit(119, ModuleC220Globals.UnitName(119)));
            ComboOtherUnit.Items.Add(new Unit(127, ModuleC220Globals.UnitName(127)));
            ComboOtherUnit.Items.Add(new Unit(243, ModuleC220Globals.UnitName(243)));
            ComboOtherUnit.Items.Add(new Unit(244, ModuleC220Globals.UnitName(244)));
            ComboOtherUnit.Items.Add(new Unit(57, ModuleC220Globals.UnitName(57)));
            ComboOtherUnit.Items.Add(new Unit(59, ModuleC220Globals.UnitName(59)));
            ComboOtherUnit.Items.Add(new Unit(36, ModuleC220Globals.UnitName(36)));
            ComboOtherUnit.Items.Add(new Unit(58, ModuleC220Globals.UnitName(58)));
            ComboOtherUnit.Items.Add(new Unit(39, ModuleC220Globals.UnitName(39)));
            ComboOtherUnit.Items.Add(new Unit(245, ModuleC220Globals.UnitName(245)));
            ComboOtherUnit.Items.Add(new Unit(37, ModuleC220Globals.UnitName(37)));
            ComboOtherUnit.Items.Add(new Unit(163, ModuleC220Globals.UnitName(163)));
            ComboOtherUnit.Items.Add(new Unit(56, ModuleC220Globals.UnitName(56)));
            ComboOtherUnit.Items.Add(new Unit(66, ModuleC220Globals.UnitName(66)));
            ComboOtherUnit.Items.Add(new Unit(67, ModuleC220Globals.UnitName(67)));
            ComboOtherUnit.Items.Add(new Unit(246, ModuleC220Globals.UnitName(246)));
            ComboOtherUnit.Items.Add(new Unit(247, ModuleC220Globals.UnitName(247)));
            ComboOtherUnit.Items.Add(new Unit(248, ModuleC220Globals.UnitName(248)));
            ComboOtherUnit.Items.Add(new Unit(249, ModuleC220Globals.UnitName(249)));
            ComboOtherUnit.Items.Add(new Unit(249, ModuleC220Globals.UnitName(249)));
            // Copying from the grid leaves out header text. The editing table holds both columns
            // as strings: a resistance column and a column headed by the name of unit code 32.
            DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            InPutTabelData = new DataTable();
            InPutTabelData.Columns.Add("Resistance(ohm)", typeof(string));
            InPutTabelData.Columns.Add(ModuleC220Globals.UnitName(32), typeof(string));
            DataGridViewCustomTab.DataSource = InPutTabelData;
            // The catch ignores every exception, so a failure while setting column widths does not
            // stop the load.
            try
            {
                DataGridViewCustomTab.Columns[0].Width = 162;
                DataGridViewCustomTab.Columns[1].Width = 162;
            }
            catch (Exception ex)
            {
            }

            // Copies the transmitter's stored custom table into the editing table. Each row's two
            // cells are parsed as decimals and written back as strings. Row belongs to the source
            // table, so this rewrites the source cells in place before the values are added to
            // InPutTabelData.
            if (this.FormTransmitter.MainCustomTabel.MyCustomTabel != null)
            {
                DataRow Row = null;
                InPutTabelData.Clear();
                int i = 0;
                foreach (object row_loopVariable in this.FormTransmitter.MainCustomTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        // i advances once per pass, in step with the foreach, and indexes the same
                        // Rows collection. A row whose cells do not convert shows a message box
                        // and is skipped. Because i is incremented after the try, later rows are
                        // still read at the right index.
                        Row = this.FormTransmitter.MainCustomTabel.MyCustomTabel.Rows[i];
                        decimal l = Convert.ToDecimal(Row[0]);
                        Row[0] = l.ToString();
                        l = Convert.ToDecimal(Row[1]);
                        Row[1] = l.ToString();
                        InPutTabelData.Rows.Add(Row.ItemArray);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error in data tabel");
                    }

                    i += 1;
                }
            }

            // When CustomSwitch equals 1, linearization is unchecked. A table unit code other than
            // 32, 33, 35 or 0 is then shown by name in the other-unit combo, with engineering
            // units checked. Those four codes leave the combo as it is.
            if (CustomSwitch == 1)
            {
                checkBoxLinearize.Checked = false;
                if ((FormTabel.UnitNumber != 32) & (FormTabel.UnitNumber != 33) & (FormTabel.UnitNumber != 35) & (FormTabel.UnitNumber != 0))
                {
                    var myString = ModuleC220Globals.UnitName(FormTabel.UnitNumber);
                    ComboOtherUnit.Text = myString;
                    checkBoxEngineering.Checked = true;
                }
            }

            // The linearization tab is removed, then the linearize and save-table handlers are
            // called with null arguments. Every exception is swallowed, and if an earlier step
            // throws, the save-table handler is not reached. The HART tab is removed outside the
            // try, so that removal runs either way.
            try
            {
                TabControl.TabPages.Remove(TabLinearization);
                checkBoxLinearize_CheckedChanged(null, null);
                buttonSaveTabel_Click(null, null);
            }
            catch (Exception ex)
            {
            }

            TabControl.TabPages.Remove(TabHart);
        }

        /// <summary>
        /// Refills the filter-level list for filter table 0, 1 or 2, each with 17 entries. The
        /// current index is read before Items.Clear, which resets it to -1. Table 0 selects index 2
        /// ("1.9") and table 1 selects index 4 ("1.4"). Table 2 restores the previous index, so
        /// index 7 there selects "10". Any other table number adds no items, and the restored index
        /// must then be -1 for the final assignment to succeed.
        /// </summary>
        private void UpdateFilter(byte FilterTabell)
        {
            int filterLevel = ComboFilterLevel.SelectedIndex;
            ComboFilterLevel.Items.Clear();
            switch (FilterTabell)
            {
                case 0:
                    {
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
                        filterLevel = 2;
                        break;
                    }

                case 1:
                    {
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
                        filterLevel = 4;
                        break;
                    }

                case 2:
                    {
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
                        ComboFilterLevel.Items.Add("45");
                        ComboFilterLevel.Items.Add("54");
                        ComboFilterLevel.Items.Add("83");
                        ComboFilterLevel.Items.Add("109");
                        ComboFilterLevel.Items.Add("165");
                        ComboFilterLevel.Items.Add("217");
                        break;
                    }
            }

            ComboFilterLevel.SelectedIndex = filterLevel;
        }

        /// <summary>
        /// Greys out the system-correction radio button with its labels and picture box. Load calls
        /// this when the product ID still shows its placeholder.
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
        /// Counterpart called at load once a product ID has been entered, re-enabling the radio
        /// button and its labels.
        /// </summary>
        private void SystemErrorCorrectionOn()
        {
            RadioButtonSystemErrorCorrection.Enabled = true;
            labelSystemCorrection.Enabled = true;
            labelSystemError.Enabled = true;
            labelSystemCorrectionCorrection.Enabled = true;
        }

        /// <summary>
        /// Toggles only the four value boxes with the check box. Errors and the measure buttons are
        /// left untouched.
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
        /// When checked, the measure buttons are enabled only if system correction is also
        /// selected, matching RadioButtonSystemErrorCorrection_CheckedChanged. When unchecked,
        /// errors on the four boxes are cleared before the boxes are disabled. A disabled box
        /// cannot take focus, so it would not be validated again to clear its own error.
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
                ClearError(TextBoxMeasuredHigh);
                ClearError(TextBoxMeasuredLow);
                ClearError(TextBoxReferenceHigh);
                ClearError(TextBoxReferenceLow);
                TextBoxMeasuredHigh.Enabled = false;
                TextBoxMeasuredLow.Enabled = false;
                TextBoxReferenceHigh.Enabled = false;
                TextBoxReferenceLow.Enabled = false;
                ButtonMeasureLower.Enabled = false;
                ButtonMeasureUpper.Enabled = false;
            }
        }

        /// <summary>
        /// Starts a measurement of the upper point. TimeOutMeasuring is reset and UpperMeasuring
        /// set before timerMeasure is enabled, so both are in place before the timer can tick. Both
        /// measure buttons are disabled, so this path cannot start an overlapping run. The lower
        /// button differs only in setting UpperMeasuring to false.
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

        public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
        {
            var txtBox = ((TextBox)sender);
        }

        /// <summary>
        /// simulatedcurrent is zeroed first, so any rejected entry leaves 0 rather than the last
        /// good value. Accepted currents run from 4 to 20 inclusive and are stored multiplied by
        /// 1000 as an unsigned integer. Convert.ToUInt32 rounds to the nearest whole number, with
        /// halves going to even, so 12.5 becomes 12500 and 12.3456 becomes 12346.
        /// </summary>
        public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
        {
            decimal answer = default(decimal);
            TextBox txtBox = ((TextBox)sender);
            simulatedcurrent = 0;
            if (!decimal.TryParse(txtBox.Text, out answer))
            {
                SetError((Control)sender, Resources.MustBeNumeric);
                return;
            }

            if ((answer < new decimal(4)) | (answer > new decimal(20)))
            {
                SetError((Control)sender, Resources.OutsideRange);
                return;
            }

            simulatedcurrent = System.Convert.ToUInt32(answer * new decimal(1000));
            ClearError(textBoxSimulationCurrent);
        }

        /// <summary>
        /// Acts only when this button becomes checked; the unchecked event is ignored because the
        /// other button's handler sets the layout. Sensor mode shows the sensor value labels and
        /// hides the measure labels and buttons.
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
        /// System mode shows the measure labels and buttons. It enables the buttons only while
        /// error correction is checked, the same rule CheckBoxErrorCorrection_CheckedChanged_1
        /// applies.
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
        /// Closes the link in three steps on FormCommunication.Default: the port call with "OFF
        /// USB" and false, then the disconnect handler, and finally stopping Timer_500.
        /// </summary>
        private void DisconnectTransmitter()
        {
            FormCommunication.Default.OpenComport("OFF USB", false);
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        /// <summary>
        /// On the first click, while the stop button is still disabled, the start button's text
        /// becomes "Update" and the stop button is enabled. Later clicks skip this block and only
        /// resend the command with the current simulatedcurrent. A connection is opened here only
        /// when monitoring is not running, judged by buttonStartMonitor being enabled.
        /// </summary>
        private void buttonStartSimulation_Click(object sender, EventArgs e)
        {
            if (!buttonStopSimulation.Enabled)
            {
                buttonStartSimulation.Text = "Update";
                buttonStopSimulation.Enabled = true;
                if (buttonStartMonitor.Enabled)
                {
                    // ConnectedDeviceText is emptied first because the wait loop below ends once
                    // it becomes non-empty. Delay starts at 15 and is not decremented in this
                    // method. The loop pumps messages with Application.DoEvents, so it ends only
                    // when something handled meanwhile fills ConnectedDeviceText or brings Delay
                    // to 0. On timeout, the stop handler runs and the method returns without
                    // sending the start command.
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    Delay = 15;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    timerAnswer.Enabled = true;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        if (Delay == 0)
                        {
                            Module1.ConnectedDeviceText = "Error";
                            MessageBox.Show(Resources.ErrorCommunication);
                            buttonStopSimulation_Click(null, null);
                            buttonStopSimulation.Enabled = false;
                            return;
                        }
                    }
                    timerAnswer.Enabled = false;
                }
            }

            // Start and stop build the simulation command with the same first argument and
            // current. The second argument is "01" here and "00" in buttonStopSimulation_Click.
            // The current is the entered value times 1000, as set by
            // textBoxSimulationCurrent_Validating, or 0 if the last entry was rejected.
            var sc1504 = new MineTra._330.SC1504();
            uint current = simulatedcurrent;
            var txCmd = sc1504.BuildSimulationCommand("00", "01", (int)current, true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(txCmd, false);
        }

        /// <summary>
        /// Resets the start button text and sends the stop command. It then waits 100 ms on the UI
        /// thread before deciding on the disconnect, so closing the link does not immediately
        /// follow the send. The link is closed only when monitoring is not running, that is, when
        /// buttonStopMonitor is disabled.
        /// </summary>
        private void buttonStopSimulation_Click(object sender, EventArgs e)
        {
            buttonStartSimulation.Text = "Start";
            buttonStopSimulation.Enabled = false;
            var sc1504 = new MineTra._330.SC1504();
            uint simCurrent = simulatedcurrent;
            var sTxCmd = sc1504.BuildSimulationCommand("00", "00", (int)simCurrent, true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sTxCmd, false);
            Thread.Sleep(100);
            if (!buttonStopMonitor.Enabled)
                DisconnectTransmitter();
        }

        /// <summary>
        /// Switches the form into monitoring. Module1.LoggingInProgress is set, the start button is
        /// disabled, and the stop, save and sampling controls are enabled. LogMode230 is reset to
        /// LogInit before timerLog is enabled, so the log state is set before the timer can tick.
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
            LogMode230 = LogModeDEf.LogInit;
            this.timerLog.Enabled = true;
        }

        /// <summary>
        /// Undoes the start: flags and buttons are restored and the monitor display boxes are
        /// emptied. If the file-log progress bar is visible, the sample-save handler runs with the
        /// same arguments before timerLog stops. LogMode230 returns to LogInit. The link is closed
        /// only when no simulation is running, judged by buttonStopSimulation being disabled.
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
                buttonSave330Samples_Click(sender, e);
            LogMode230 = LogModeDEf.LogInit;
            this.timerLog.Enabled = false;
            if (!buttonStopSimulation.Enabled)
                DisconnectTransmitter();
        }
    }
}
