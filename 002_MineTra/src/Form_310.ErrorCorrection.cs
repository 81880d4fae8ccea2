/*
 * Checks and stores the values typed into this form's error-correction, resistance, HART and
 * simulated-current boxes, fills its unit and filter lists when it loads, and starts and stops
 * current simulation and monitoring on the transmitter. Temperature boxes are read in the unit
 * saved in settings and turned into kelvin rounded to three decimals. The Validating handlers only
 * show or clear an error mark through SetError and ClearError. TextError_Leave is what copies a
 * temperature into the errorCorrection fields. Simulation and monitoring share one transmitter
 * connection, and each stop handler disconnects only when the other activity's button state shows
 * it is no longer running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MineTra._330;
using MineTra.Properties;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.VisualBasic;

namespace MineTra
{
    public partial class Form_310 : FormTransmitter
    {
        /// <summary>
        /// Checks the four error-correction boxes against a tolerance band in kelvin. The tolerance
        /// is 10% of (rangeUpper - rangeLower), capped at 5 K. A measured box must lie within that
        /// tolerance of its matching reference box, and a reference box within it of rangeUpper or
        /// rangeLower. Example with the unit set to K: range 200..400 gives 20, capped to 5, so
        /// with a reference of 300 a measured 306 fails and 304 passes. e.Cancel is never set, so
        /// focus still moves on and only the error mark changes.
        /// </summary>
        public void TextError_Validating(object sender, CancelEventArgs e)
        {

            // The unit is read from settings on every call, so a change of unit applies at the
            // next validation without reloading the form.
            var TemperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            decimal Measured = 0;
            decimal Reference = 0;

            // The sender's own text is parsed first, whichever of the four boxes it is;
            // non-numeric text stops here with MustBeNumeric.
            if (!decimal.TryParse(((TextBox)sender).Text, out Measured))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }


            Measured = Math.Round(new AbsoluteTemperature(Measured, TemperatureUnit)[TemperatureUnit.K], 3);

            // rangeUpper and rangeLower are passed as kelvin, so the tolerance is 10% of the span
            // in K; for a span of 30 K this gives 3 K, which stays under the cap.
            decimal range300 = new AbsoluteTemperature((decimal)(0.10 * (double)(rangeUpper - rangeLower)), TemperatureUnit.K)[TemperatureUnit.K];
            // The 5 K cap goes through the same kelvin conversion so both sides of the comparison
            // below have the same form.
            decimal range305 = new AbsoluteTemperature(5, TemperatureUnit.K)[TemperatureUnit.K];



            // limit the maximum range for 300 sensor to 5P
            if (range300 > range305)
            {
                range300 = range305;
            }


            // These are separate ifs rather than else-ifs, but the sender can only equal one box,
            // so at most one block runs.
            if (sender.Equals(TextBoxMeasuredHigh))
            {
                // The matching reference box is parsed here; if it is not numeric, the error is
                // placed on the measured box that is being validated, not on the reference box.
                if (!decimal.TryParse(TextBoxReferenceHigh.Text, out Reference))
                {
                    SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                decimal refkTemp = new AbsoluteTemperature(Reference, TemperatureUnit)[TemperatureUnit.K];
                refkTemp = Math.Round(refkTemp, 3);
                // Both sides are in kelvin; Math.Abs has no effect for the usual positive kelvin
                // values. The upper limit is reference + tolerance.
                if (Math.Abs(Measured) > (refkTemp + range300))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                // The lower limit is reference - tolerance; a value exactly on either limit
                // passes, because both tests are strict.
                if (Math.Abs(Measured) < (refkTemp - range300))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }

                // Reached only when parsing and both band checks passed, so the error mark is
                // removed only for a valid value.
                ClearError(TextBoxMeasuredHigh);
            }

            // Same band test as the high pair, but against TextBoxReferenceLow.
            if (sender.Equals(TextBoxMeasuredLow))
            {
                if (!decimal.TryParse(TextBoxReferenceLow.Text, out Reference))
                {
                    SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                decimal refkTemp = new AbsoluteTemperature(Reference, TemperatureUnit)[TemperatureUnit.K];
                refkTemp = Math.Round(refkTemp, 3);
                if (Math.Abs(Measured) > (refkTemp + range300))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (Math.Abs(Measured) < (refkTemp - range300))
                {

                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxMeasuredLow);

            }

            // For a reference box, Measured holds the reference value itself in kelvin, and it is
            // checked against rangeUpper ± tolerance.
            if (sender.Equals(TextBoxReferenceHigh))
            {

                if (Math.Abs(Measured) > (range300 + rangeUpper))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (Math.Abs(Measured) < (rangeUpper - range300))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }

                // A second band of a fixed ±5 around rangeUpper, applied after the tolerance band.
                if ((Math.Abs(Measured) > (rangeUpper + 5)))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if ((Math.Abs(Measured) < (rangeUpper - 5)))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxReferenceHigh);
            }
            // Mirror of the high reference check, using rangeLower as the centre of both bands.
            if (sender.Equals(TextBoxReferenceLow))
            {
                if (Math.Abs(Measured) > (range300 + rangeLower))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if (Math.Abs(Measured) < (rangeLower - range300))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if ((Math.Abs(Measured) > (rangeLower + 5)))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }
                if ((Math.Abs(Measured) < (rangeLower - 5)))
                {
                    SetError((Control)sender, My.Resources.Resources.OutsideRange);
                    return;
                }

                ClearError(TextBoxReferenceLow);
            }
        }

        /// <summary>
        /// Stores the kelvin value of whichever error-correction box lost focus into its matching
        /// errorCorrection field. It does not look at the error state, so a value that Validating
        /// marked as out of range is still stored. Non-numeric text leaves the previous stored
        /// value unchanged.
        /// </summary>
        public void TextError_Leave(object sender, EventArgs e)
        {

            var TemperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            TextBox box = (TextBox)sender;
            decimal temperature = 0;
            if (decimal.TryParse(box.Text, out temperature))
            {
                // Same conversion and three-decimal rounding as in TextError_Validating, so the
                // stored value equals the one that was checked.
                decimal kTemp = Math.Round(new AbsoluteTemperature(temperature, TemperatureUnit)[TemperatureUnit.K], 3);
                if (sender.Equals(TextBoxMeasuredHigh))
                {
                    errorCorrectionMeasuringUpper = kTemp;
                }
                else if (sender.Equals(TextBoxMeasuredLow))
                {
                    errorCorrectionMeasuringLower = kTemp;
                }
                else if (sender.Equals(TextBoxReferenceHigh))
                {
                    errorCorrectionReferenceUpper = kTemp;
                }
                else if (sender.Equals(TextBoxReferenceLow))
                {
                    errorCorrectionReferenceLower = kTemp;
                }
            }
        }

        /// <summary>
        /// Accepts a cable resistance from 0 to 100 inclusive. Only a valid value is copied into
        /// CableResistance. Values above or below the range both show the MustBeLessThanMax
        /// message. When the box is hidden, any old error is cleared and CableResistance is left as
        /// it was.
        /// </summary>
        public void TextboxWireResistance_Validating(object sender, CancelEventArgs e)
        {

            if (textBoxCableResistance.Visible)
            {
                var TemperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                decimal resistance = 0;
                if (!decimal.TryParse(textBoxCableResistance.Text, out resistance))
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                if (resistance > 100)
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                if (resistance < 0)
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                CableResistance = resistance;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }

        }


        /// <summary>
        /// Accepts a resistance from 10 to 1000 inclusive and copies it into PtxResistance only
        /// when valid. A hidden box just has its error cleared, so a stale mark cannot remain on a
        /// control the user cannot see.
        /// </summary>
        public void TextboxResistance_Validating(object sender, CancelEventArgs e)
        {

            if (textBoxResistance.Visible)
            {
                var TemperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                decimal resistance = 0;
                if (!decimal.TryParse(textBoxResistance.Text, out resistance))
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                if (resistance > 1000)
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                if (resistance < 10)
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
                    return;
                }
                PtxResistance = resistance;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }

        }
        /// <summary>
        /// The HART value is checked only while fixed current mode is on, and must be a whole
        /// number from 1 to 63. The value is not stored here. When the mode is off, any earlier
        /// error is cleared, so switching the mode off removes a pending mark.
        /// </summary>
        public void TextBoxHART_Validating(object sender, CancelEventArgs e)
        {
            if (CheckBoxFixedCurrentMode.Checked)
            {
                int PVSVUValue = 0;
                if (!int.TryParse(TextBoxHART.Text, out PVSVUValue))
                {
                    SetError(TextBoxHART, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                if (PVSVUValue < 1 || PVSVUValue > 63)
                {
                    SetError(TextBoxHART, My.Resources.Resources.InvalidValue);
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
        /// Asks whether to save the configuration and returns a three-state answer: true for Yes,
        /// false for No, and null for Cancel or any other dialog result.
        /// </summary>
        public override bool? Close()
        {
            switch (MessageBox.Show(My.Resources.Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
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
        /// Prepares the form each time it loads. It sets default selections, turns system error
        /// correction on or off, fills the unit list, copies the custom table into the grid,
        /// applies the custom unit, and removes the linearization and HART tabs. The order matters
        /// because the steps near the end call handlers that use the grid data set up earlier.
        /// </summary>
        public void Form530_Load(System.Object sender, System.EventArgs e)
        {

            // select Usb If the combo Is Not alredy selected
            if (comboBoxConnection.SelectedIndex == -1)
                comboBoxConnection.SelectedIndex = 1;

            // -1 means no sensor has been chosen yet, so the first entry is used.
            if (SelectedSensor330Index == -1)
            {
                SelectedSensor330Index = 0;
            }
            this.Text = Transmitter.Name;

            // While the product ID box still holds the literal text "Product ID", the system
            // error-correction controls stay disabled.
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

            // Clearing first means a repeated Load does not add the same list again.
            ComboOtherUnit.Items.Clear();

            // Each entry pairs a numeric unit code with the name that ModuleC220Globals.UnitName
            // returns for it; the order of these calls is the order shown in the combo box.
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


            // Copying from the grid then yields only cell values, without the column header row.
            DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            // The grid table has two string columns: the resistance column and one whose header is
            // the name of unit code 32.
            InPutTabelData = new DataTable();
            InPutTabelData.Columns.Add("Resistance(ohm)", typeof(string));
            InPutTabelData.Columns.Add(ModuleC220Globals.UnitName(32), typeof(string));
            DataGridViewCustomTab.DataSource = InPutTabelData;
            // Any exception while setting the widths is ignored, so a grid without the expected
            // two columns does not stop the load.
            try
            {
                DataGridViewCustomTab.Columns[0].Width = 162;
                DataGridViewCustomTab.Columns[1].Width = 162;
            }
            catch (Exception)
            {

            }

            // Each source cell is converted to decimal and back to string before the row is
            // copied. The converted text is also written back into the source table's row, so
            // MainCustomTabel is changed in place. A row that fails conversion shows a message and
            // is not added, but a first cell that was already rewritten keeps its new text.
            if (FormTransmitter.MainCustomTabel.MyCustomTabel != null)
            {
                DataRow row = null;
                InPutTabelData.Clear();
                int pos = 0;
                // The loop variable is not used; rows are taken by pos instead. pos advances on
                // every pass, so a bad row shows the error box once and is skipped.
                foreach (DataRow row_loopVariable in FormTransmitter.MainCustomTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        row = FormTransmitter.MainCustomTabel.MyCustomTabel.Rows[pos];
                        decimal temp;
                        temp = Convert.ToDecimal(row[0]);
                        row[0] = temp.ToString();
                        temp = Convert.ToDecimal(row[1]);
                        row[1] = temp.ToString();
                        // ItemArray copies the values, so the grid's table does not share DataRow
                        // objects with the source table.
                        InPutTabelData.Rows.Add(row.ItemArray);
                        pos += 1;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error in data tabel");
                        pos += 1;
                    }

                }

            }


            // With CustomSwitch set to 1, linearization is switched off. A stored unit other than
            // codes 32, 33, 35 or 0 is then shown as an engineering unit by setting the combo text
            // to its name.
            if (CustomSwitch == 1)
            {
                checkBoxLinearize.Checked = false;
                if (FormTabel.UnitNumber != 32 && FormTabel.UnitNumber != 33 && FormTabel.UnitNumber != 35 && FormTabel.UnitNumber != 0)
                {

                    string UnitWork = ModuleC220Globals.UnitName(FormTabel.UnitNumber);

                    ComboOtherUnit.Text = UnitWork;
                    checkBoxEngineering.Checked = true;
                }

            }



            // The linearization tab is removed and its checkbox and save handlers are then called
            // directly with null arguments. Any exception ends the block silently, so a failure in
            // one step skips the steps after it.
            try
            {
                TabControl.TabPages.Remove(TabLinearization);
                checkBoxLinearize_CheckedChanged(null, null);
                buttonSaveTabel_Click(null, null);
            }
            catch (Exception)
            {

            }


            // The HART tab is removed outside the try block, so it is taken out even when the
            // steps above failed.
            TabControl.TabPages.Remove(TabHart);

        }

        /// <summary>
        /// Rebuilds the filter-level list for the given table number, and each of tables 0, 1 and 2
        /// has 17 entries. Table 0 selects index 2 ("1.9") and table 1 selects index 4 ("1.4").
        /// Table 2 keeps the index that was selected before the list was cleared. Any other table
        /// number leaves the list empty.
        /// </summary>
        private void UpdateFilter(byte FilterTabell)
        {

            // The old index has to be read before Items.Clear, because clearing resets the
            // selection.
            int selectind = ComboFilterLevel.SelectedIndex;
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
                    selectind = 2;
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
                    selectind = 4;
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
                    ComboFilterLevel.Items.Add("45");
                    ComboFilterLevel.Items.Add("54");
                    ComboFilterLevel.Items.Add("83");
                    ComboFilterLevel.Items.Add("109");
                    ComboFilterLevel.Items.Add("165");
                    ComboFilterLevel.Items.Add("217");
                    break;
            }

            ComboFilterLevel.SelectedIndex = selectind;

        }
        /// <summary>
        /// Greys out the system error-correction radio button, its three labels and its picture
        /// box.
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
        /// Enables the radio button and the three labels again; unlike SystemErrorCorrectionOff,
        /// this does not change PictureBoxSystemCorrection's Enabled state.
        /// </summary>
        private void SystemErrorCorrectionOn()
        {

            RadioButtonSystemErrorCorrection.Enabled = true;
            labelSystemCorrection.Enabled = true;
            labelSystemError.Enabled = true;
            labelSystemCorrectionCorrection.Enabled = true;
        }

        /// <summary>
        /// Enables or disables the four temperature boxes to follow the error-correction checkbox;
        /// it leaves the measure buttons and error marks as they are.
        /// </summary>
        public void CheckBoxErrorCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// Fuller version of the handler above. When error correction is on, the measure buttons
        /// are enabled only if system error correction is also selected. When it is off, the error
        /// marks on all four boxes are cleared before the boxes are disabled, so no mark is left on
        /// a control that cannot be edited.
        /// </summary>
        private void CheckBoxErrorCorrection_CheckedChanged_1(System.Object sender, System.EventArgs e)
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
        /// Starts an upper-point measurement. The timeout counter is reset and UpperMeasuring is
        /// set before timerMeasure is enabled, so the first tick sees both values. Both measure
        /// buttons are disabled so a second measurement cannot start; in this file only the
        /// checkbox and radio handlers enable them again.
        /// </summary>
        private void ButtonMeasureUpper_Click(System.Object sender, System.EventArgs e)
        {
            TimeOutMeasuring = 0;
            UpperMeasuring = true;
            ButtonMeasureUpper.Enabled = false;
            ButtonMeasureLower.Enabled = false;
            timerMeasure.Enabled = true;



        }

        /// <summary>
        /// Same as the upper button, but UpperMeasuring is false so the timer side treats it as the
        /// lower point.
        /// </summary>
        private void ButtonMeasureLower_Click(System.Object sender, System.EventArgs e)
        {
            UpperMeasuring = false;
            TimeOutMeasuring = 0;
            ButtonMeasureUpper.Enabled = false;
            ButtonMeasureLower.Enabled = false;
            timerMeasure.Enabled = true;
        }


        public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;

        }

        /// <summary>
        /// simulatedcurrent is reset to 0 before parsing, so non-numeric or out-of-range text
        /// leaves 0 behind. Accepted values run from 4 to 20 inclusive and are stored multiplied by
        /// 1000; for example, 12.5 is stored as 12500. Convert.ToUInt32 rounds any fraction left
        /// after the multiplication to the nearest whole number.
        /// </summary>
        public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
        {
            decimal current = 0;

            TextBox box = (TextBox)sender;
            simulatedcurrent = 0;
            if (!decimal.TryParse(box.Text, out current))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }
            if ((current < 4) || (current > 20))
            {
                SetError((Control)sender, My.Resources.Resources.OutsideRange);
                return;
            }
            simulatedcurrent = Convert.ToUInt32((current * 1000));
            ClearError(textBoxSimulationCurrent);

        }

        /// <summary>
        /// Acts only on the radio button that became checked: it shows the sensor value labels and
        /// hides the measure labels and buttons. The unchecked button's event does nothing.
        /// </summary>
        private void RadioButtonSensorErrorCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// Shows the measure labels and buttons. Whether they are enabled follows the
        /// error-correction checkbox, with the same rule as
        /// CheckBoxErrorCorrection_CheckedChanged_1.
        /// </summary>
        private void RadioButtonSystemErrorCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// Closes the link to the transmitter in three steps: the port call with "OFF USB", the
        /// communication form's disconnect handler, and stopping its Timer_500. The two stop
        /// handlers call this only when the other activity is idle.
        /// </summary>
        void DisconnectTransmitter()
        {
            FormCommunication.Default.OpenComport("OFF USB", false);
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }
        /// <summary>
        /// A disabled stop button means simulation is not running, so this press is a start and not
        /// an update. After setup, every press sends a simulation command with the "01" argument
        /// and the current value. Later presses, shown as "Update", only resend the command with
        /// the current from the textbox.
        /// </summary>
        private void buttonStartSimulation_Click(System.Object sender, System.EventArgs e)
        {
            if (!buttonStopSimulation.Enabled)
            {
                buttonStartSimulation.Text = "Update";
                buttonStopSimulation.Enabled = true;
                // An enabled start-monitor button means monitoring is not running, so no
                // connection is open yet and one must be made here; otherwise the monitor's
                // connection is reused.
                if (buttonStartMonitor.Enabled)
                {
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;  // Don't check the TAG
                    // The wait loop below ends when ConnectedDeviceText becomes non-empty or Delay
                    // reads zero. The loop itself never changes Delay. Application.DoEvents lets
                    // other handlers and timers run while it waits.
                    Delay = 15;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    timerAnswer.Enabled = true;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        if (Delay == 0) { break; }
                    }
                    // On timeout, the stop handler sends the "00" command and disconnects when
                    // monitoring is not running, so a failed start leaves no link open.
                    if (Delay == 0)
                    {
                        Module1.ConnectedDeviceText = "Error";
                        MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                        buttonStopSimulation_Click(null, null);
                        buttonStopSimulation.Enabled = false;
                        return;
                    }
                    else
                    {
                        timerAnswer.Enabled = false;
                    }
                }
            }
            // simulatedcurrent holds milliamps × 1000, at most 20000, so the cast to int cannot
            // overflow.
            uint curr = simulatedcurrent;
            SC1504 SendBuf = new SC1504();
            string ret = SendBuf.BuildSimulationCommand("00", "01", (int)curr, true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(ret, false);
        }

        /// <summary>
        /// Stops simulation by sending the same command with "00" instead of "01". Then it waits
        /// 100 ms on the UI thread before the possible disconnect. The connection is closed only if
        /// monitoring is not running, which is shown by the stop-monitor button being disabled.
        /// </summary>
        private void buttonStopSimulation_Click(System.Object sender, System.EventArgs e)
        {
            buttonStartSimulation.Text = "Start";
            buttonStopSimulation.Enabled = false;
            SC1504 SendBuf = new SC1504();
            uint curr = simulatedcurrent;
            string ret = SendBuf.BuildSimulationCommand("00", "00", (int)curr, true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(ret, false);
            Thread.Sleep(100);
            if (!buttonStopMonitor.Enabled)
            { DisconnectTransmitter(); }

        }

        /// <summary>
        /// Starts monitoring. LoggingInProgress and LogMode300 = LogInit are set before timerLog is
        /// enabled, so the first tick starts from the initial log state.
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

            LogMode300 = LogModeDEf.LogInit;
            timerLog.Enabled = true;

        }

        /// <summary>
        /// Stops monitoring and clears the monitor fields. If the file-log progress bar is showing,
        /// the samples are saved through buttonSave330Samples_Click before the timer stops.
        /// LogMode300 is reset so the next start begins again from LogInit. The transmitter is
        /// disconnected only if simulation is not running.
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

            LogMode300 = LogModeDEf.LogInit;
            timerLog.Enabled = false;
            if (!buttonStopSimulation.Enabled)
            { DisconnectTransmitter(); }


        }
    }
}
