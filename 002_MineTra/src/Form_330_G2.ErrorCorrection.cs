/*
 * Checks, converts and stores the values typed into the transmitter form: two-point
 * error-correction temperatures, cable and sensor resistances, a HART short address and a
 * simulated loop current. Temperatures are read in the unit saved in the settings, converted to
 * kelvin and rounded to three decimals. The Validating handlers only set or clear error marks
 * through SetError and ClearError, while the Leave handler separately writes the kelvin values
 * into the errorCorrection fields. Form530_Load sets default selections, fills the unit list and
 * rebuilds the custom table from the shared MainCustomTabel. Simulation and monitoring share one
 * connection, and each stop handler disconnects only when the other activity is stopped too.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_330_G2 : FormTransmitter
    {

        // Solution to have common validation controls with data types
        public void TextError_Validating(object sender, CancelEventArgs e)
        {
            // The unit comes from the saved settings, so every number typed here is read in the
            // unit the user currently displays, and all comparisons below are made in kelvin.
            var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            decimal Temperature = Convert.ToDecimal(0);
            decimal ReferenceLocal = Convert.ToDecimal(0);
            // Text that doesn't parse skips every sender-specific check and gets MustBeNumeric in
            // the else branch. The handler never sets e.Cancel, so its outcome appears only as an
            // error mark.
            if (decimal.TryParse(((TextBox)sender).Text, out Temperature))
            {
                // Converting and rounding here the same way as TextError_Leave keeps the validated
                // number equal to the one that gets stored. Math.Round on decimal rounds midpoints
                // to even: 298.1465 becomes 298.146.
                Temperature = Math.Round(new AbsoluteTemperature(Temperature, unit)[TemperatureUnit.K], 3);
                // The tolerance band is 10 % of the span rangeUpper - rangeLower, wrapped as
                // kelvin and read back in kelvin. The product passes through double, so it carries
                // double precision. Example: 273.15 to 303.15 gives a span of 30 and a band of 3.
                decimal RangeLocal = new AbsoluteTemperature((decimal)(0.1 * (double)((rangeUpper - rangeLower))), TemperatureUnit.K)[TemperatureUnit.K];
                // The cap is 5 K, read back through the same kelvin round trip as the band.
                decimal RangeMax = new AbsoluteTemperature(5m, TemperatureUnit.K)[TemperatureUnit.K];
                // The band never exceeds 5 K. Example: a span of 100 gives 10, which is cut to 5;
                // a span of 30 keeps its band of 3.
                if (RangeLocal > RangeMax)
                    RangeLocal = RangeMax;
                // The measured upper point must lie within the band around the upper reference
                // that is currently typed. Example: a reference of 373.150 K with a 5 K band
                // accepts 368.150 to 378.150; both edges pass because the tests are strict.
                if (sender.Equals(TextBoxMeasuredHigh))
                {
                    // The reference is parsed from the text box rather than from
                    // errorCorrectionReferenceUpper, so the check uses what is shown even before
                    // that box has been left. A non-numeric reference puts the error mark on the
                    // measured box.
                    if (!decimal.TryParse(TextBoxReferenceHigh.Text, out ReferenceLocal))
                    {
                        SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    // The reference goes through the same unit conversion as the measured value,
                    // so both sides of the comparison are in kelvin.
                    decimal Reference = new AbsoluteTemperature(ReferenceLocal, unit)[TemperatureUnit.K];
                    // Rounding to three places, as for Temperature, stops a far-off digit from
                    // pushing a value just over an edge.
                    Reference = Math.Round(Reference, 3);
                    // Math.Abs compares the magnitude. Each failing bound returns at once, so
                    // ClearError below runs only when both bounds pass.
                    if (Math.Abs(Temperature) > Reference + RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < Reference - RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    ClearError(TextBoxMeasuredHigh);
                }
                // The lower pair works like the upper one, with TextBoxReferenceLow as the
                // reference and the error cleared from TextBoxMeasuredLow.
                if (sender.Equals(TextBoxMeasuredLow))
                {
                    if (!decimal.TryParse(TextBoxReferenceLow.Text, out ReferenceLocal))
                    {
                        SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                        return;
                    }
                    decimal Reference = new AbsoluteTemperature(ReferenceLocal, unit)[TemperatureUnit.K];
                    Reference = Math.Round(Reference, 3);
                    // The same inclusive window is used: Reference - RangeLocal up to Reference +
                    // RangeLocal.
                    if (Math.Abs(Temperature) > Reference + RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < Reference - RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    ClearError(TextBoxMeasuredLow);
                }
                // The upper reference is compared directly with rangeUpper, the same field that
                // sets the band, so rangeUpper is taken to be in kelvin like Temperature. It must
                // lie within rangeUpper ± RangeLocal and also within rangeUpper ± 5. Example:
                // rangeUpper 373.15 with a 5 K band accepts 368.15 to 378.15.
                if (sender.Equals(TextBoxReferenceHigh))
                {
                    if (Math.Abs(Temperature) > RangeLocal + rangeUpper)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < rangeUpper - RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    // This fixed ±5 window is tested after the band window, and a value must pass
                    // both.
                    if (Math.Abs(Temperature) > rangeUpper + 5m)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < rangeUpper - 5m)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    ClearError(TextBoxReferenceHigh);
                }
                // The lower reference follows the same two windows around rangeLower. Example:
                // rangeLower 273.15 with a 3 K band accepts 270.15 to 276.15.
                if (sender.Equals(TextBoxReferenceLow))
                {
                    if (Math.Abs(Temperature) > RangeLocal + rangeLower)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < rangeLower - RangeLocal)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) > rangeLower + 5m)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    if (Math.Abs(Temperature) < rangeLower - 5m)
                    {
                        SetError((Control)sender, My.Resources.Resources.OutsideRange);
                        return;
                    }
                    ClearError(TextBoxReferenceLow);
                }
            }
            else
            {
                // A sender whose own text isn't a decimal is marked MustBeNumeric, whichever of
                // the four boxes it is.
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
            }
        }

        // Solution to have common leave controls with data types
        public void TextError_Leave(object sender, EventArgs e)
        {
            // Stores the kelvin value of the box that lost focus in the matching errorCorrection
            // field. Text that doesn't parse leaves that field as it was. No range check happens
            // here, so a numeric value outside the window is still stored.
            var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            var tb = (TextBox)sender;
            decimal result = Convert.ToDecimal(0);
            if (decimal.TryParse(tb.Text, out result))
            {
                // Example with the setting on kelvin: 298.1456 typed is stored as 298.146.
                decimal temp = Math.Round(new AbsoluteTemperature(result, unit)[TemperatureUnit.K], 3);
                // Each branch returns after its assignment, so at most one field is written per
                // call.
                if (sender.Equals(TextBoxMeasuredHigh))
                {
                    errorCorrectionMeasuringUpper = temp;
                    return;
                }
                if (sender.Equals(TextBoxMeasuredLow))
                {
                    errorCorrectionMeasuringLower = temp;
                    return;
                }
                if (sender.Equals(TextBoxReferenceHigh))
                {
                    errorCorrectionReferenceUpper = temp;
                    return;
                }
                if (sender.Equals(TextBoxReferenceLow))
                    errorCorrectionReferenceLower = temp;
            }
        }

        /// <summary>
        /// Checks the cable resistance only while its box is visible; a hidden box always has its
        /// error cleared. Accepted values run from 0 to 100 inclusive.
        /// </summary>
        public void TextboxWireResistance_Validating(object sender, CancelEventArgs e)
        {
            decimal resistanceWire = default;
            if (textBoxCableResistance.Visible == true)
            {
                var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // Parsing failure returns before CableResistance is touched, so the previous value
                // stays in place.
                if (!decimal.TryParse(textBoxCableResistance.Text, out resistanceWire))
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // 100 passes and 100.01 fails.
                if (resistanceWire > 100m)
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                // A negative value gets the same MustBeLessThanMax message as a value over 100.
                if (resistanceWire < 0m)
                {
                    SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                // CableResistance is written only after both bounds pass.
                CableResistance = resistanceWire;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }
        }

        /// <summary>
        /// Uses the same visibility rule for the sensor resistance, with an inclusive range of 10
        /// to 1000, and stores accepted values in PtxResistance.
        /// </summary>
        public void TextboxResistance_Validating(object sender, CancelEventArgs e)
        {
            decimal resistance = default;
            if (textBoxResistance.Visible == true)
            {
                var unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                if (!decimal.TryParse(textBoxResistance.Text, out resistance))
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // Example: 1000 passes, 1000.5 gets MustBeLessThanMax and 9.99 gets
                // MustBeGreaterThanMin.
                if (resistance > 1000m)
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
                    return;
                }
                if (resistance < 10m)
                {
                    SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
                    return;
                }
                // PtxResistance changes only when the value is inside the range.
                PtxResistance = resistance;
                ClearError((Control)sender);
            }
            else
            {
                ClearError((Control)sender);
            }
        }

        /// <summary>
        /// The address is checked only while fixed-current mode is ticked; otherwise any text is
        /// accepted and its error is cleared.
        /// </summary>
        public void TextBoxHART_Validating(object sender, CancelEventArgs e)
        {
            if (CheckBoxFixedCurrentMode.Checked == true)
            {
                int shortAdress = 0;
                // int.TryParse rejects "5.0" or "5,5" as non-numeric, because only whole numbers
                // parse.
                if (!int.TryParse(TextBoxHART.Text, out shortAdress))
                {
                    SetError(TextBoxHART, My.Resources.Resources.MustBeNumeric);
                    return;
                }
                // 1 to 63 inclusive is accepted, and 0 or 64 gets InvalidValue.
                if (shortAdress < 1 || shortAdress > 63)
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
        /// Returns three states from a Yes/No/Cancel prompt: true for Yes, false for No, and null
        /// for Cancel or any other result, so a caller can tell save, discard and abort apart.
        /// </summary>
        public override bool? Close()
        {
            switch (MessageBox.Show(My.Resources.Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    {
                        return true;
                    }
                case DialogResult.No:
                    {
                        return false;
                    }
                case DialogResult.Cancel:
                    {
                        return default;
                    }
            }
            // This is reached only if the dialog returns something outside the three cases, and it
            // gives null like Cancel.
            return default;
        }

        /// <summary>
        /// Runs when the form loads. It sets defaults, fills the lists and the table, applies the
        /// custom-table unit and removes two tabs, in that order.
        /// </summary>
        public void Form530_Load(object sender, EventArgs e)
        {
            // Defaults are applied only when nothing is selected (-1), so a selection made before
            // loading survives.
            if (comboBoxConnection.SelectedIndex == -1)
                comboBoxConnection.SelectedIndex = 1;
            if (comboBoxSensors.SelectedIndex == -1)
                comboBoxSensors.SelectedIndex = 0;
            // The window title is taken from the transmitter's name.
            Text = Transmitter.Name;

            // Show system correction button
            if (TextProductId.Text != "Product ID")
                SystemErrorCorrectionOn();
            else
                SystemErrorCorrectionOff();

            labelPasswordInfo.Text = My.Resources.Resources.PasswordDefault;
            labelPlintTemp.Text = My.Resources.Resources.TerminalTemp;

            var t = Module1.DeviceDisplayText;

            // Dimensional outputs change
            ComboOtherUnit.Items.Clear();
            // The list is cleared first, so reloading doesn't add entries twice. Each entry pairs
            // a numeric code with the name ModuleC220Globals.UnitName gives for it, and the order
            // here is the order shown.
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
            // Copying without header text puts only the cell values on the clipboard.
            DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            // A fresh table is created on each load. Both columns hold strings, so the values are
            // kept as text, and the second header comes from UnitName(32).
            InPutTabelData = new DataTable();
            InPutTabelData.Columns.Add("Resistance(ohm)", typeof(string));
            InPutTabelData.Columns.Add(ModuleC220Globals.UnitName(32), typeof(string));

            DataGridViewCustomTab.DataSource = InPutTabelData;
            // Setting the widths is wrapped in try, and any exception is ignored so loading goes
            // on.
            try
            {
                DataGridViewCustomTab.Columns[0].Width = 162;
                DataGridViewCustomTab.Columns[1].Width = 162;
            }
            catch (Exception ex)
            {
            }

            // Load from DevXML
            if (FormTransmitter.MainCustomTabel.MyCustomTabel is object)
            {
                DataRow rowNumber = default;
                // index follows the foreach position and addresses the same row. It advances on
                // every pass, so a row that fails to parse is skipped and the next row is read.
                InPutTabelData.Clear();
                int index = 0;
                foreach (var dataRow in FormTransmitter.MainCustomTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        // The row is fetched by index from the source table, and the cells below
                        // are written back into that source row, not only into the copy.
                        rowNumber = FormTransmitter.MainCustomTabel.MyCustomTabel.Rows[index];
                        // Both cells must convert to decimal. Convert.ToDecimal on a string uses
                        // the current culture, and ToString writes it back in that culture.
                        decimal number = Convert.ToDecimal(rowNumber[0]);
                        rowNumber[0] = number.ToString();
                        number = Convert.ToDecimal(rowNumber[1]);
                        rowNumber[1] = number.ToString();
                        // Only ItemArray is copied, because a DataRow belongs to one table and
                        // can't be added to another.
                        InPutTabelData.Rows.Add(rowNumber.ItemArray);
                        index++;
                    }
                    catch (Exception ex)
                    {
                        index++;
                        // A row with a bad cell is left out of InPutTabelData, and one message is
                        // shown per failing row.
                        MessageBox.Show("Error in data tabel");
                    }
                }
            }

            // Dimensional outputs
            if (CustomSwitch == 1)
            {
                checkBoxLinearize.Checked = true;
                if (FormTabel.UnitNumber != 32 && FormTabel.UnitNumber != 33 && FormTabel.UnitNumber != 35 && FormTabel.UnitNumber != 0)
                {
                    var uName = ModuleC220Globals.UnitName(FormTabel.UnitNumber);
                    ComboOtherUnit.Text = uName;
                    checkBoxEngineering.Checked = true;
                }
            }

            // Tabell not used in LIV
            try
            {
                // The linearization tab is removed, and then its two handlers are called with null
                // sender and arguments, so they must not use either. Any exception in this block
                // is ignored.
                TabControl.TabPages.Remove(TabLinearization);
                checkBoxLinearize_CheckedChanged(null, null);
                buttonSaveTabel_Click(null, null);
            }
            catch (Exception ex)
            {
            }

            // HART<->4-20mA TAB not used
            TabControl.TabPages.Remove(TabHart);
        }

        /// <summary>
        /// Refills the filter list for table 0, 1 or 2. Each list holds 17 entries, so an index
        /// from one list is a valid position in another.
        /// </summary>
        private void UpdateFilter(byte FilterTabell)
        {
            // The index is saved before Clear, because Clear resets SelectedIndex to -1.
            int selectedIndex = ComboFilterLevel.SelectedIndex;
            ComboFilterLevel.Items.Clear();
            switch (FilterTabell)
            {
                case 0:
                    {
                        // "60 hz"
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
                        // Table 0 always starts on the third entry, "1.9".
                        selectedIndex = 2;
                        break;
                    }
                case 1:
                    {
                        // "600 Hz"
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
                        // Table 1 always starts on the fifth entry, "1.4".
                        selectedIndex = 4;
                        break;
                    }
                case 2:
                    {
                        // "50 Hz"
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
                        // Table 2 sets no index, so the position chosen before the refill is
                        // selected again, or none if there was none.
                        break;
                    }
            }
            // This assignment applies the forced or kept index to the new list.
            ComboFilterLevel.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Disables the system-correction radio button, its labels and its picture.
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
        /// Enables the radio button and its labels; the picture's Enabled state is left as it is.
        /// </summary>
        private void SystemErrorCorrectionOn()
        {
            RadioButtonSystemErrorCorrection.Enabled = true;
            labelSystemCorrection.Enabled = true;
            labelSystemError.Enabled = true;
            labelSystemCorrectionCorrection.Enabled = true;
        }

        /// <summary>
        /// Enables or disables only the four temperature boxes, following the checkbox.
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
        /// Besides toggling the four boxes, ties the measure buttons to the system-correction radio
        /// and clears error marks when correction is turned off.
        /// </summary>
        private void CheckBoxErrorCorrection_CheckedChanged_1(object sender, EventArgs e)
        {
            if (CheckBoxErrorCorrection.Checked)
            {
                TextBoxMeasuredHigh.Enabled = true;
                TextBoxMeasuredLow.Enabled = true;
                TextBoxReferenceHigh.Enabled = true;
                TextBoxReferenceLow.Enabled = true;
                // The measure buttons are enabled only when correction is ticked and system
                // correction is chosen. RadioButtonSystemErrorCorrection_CheckedChanged applies
                // the same rule from the radio's side.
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
                // Errors are cleared before the boxes are disabled, so disabled boxes don't keep
                // an error mark.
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
        /// Starts an upper-point measurement. UpperMeasuring marks which point is meant, and
        /// TimeOutMeasuring is reset to 0.
        /// </summary>
        private void ButtonMeasureUpper_Click(object sender, EventArgs e)
        {
            TimeOutMeasuring = 0;
            UpperMeasuring = true;
            // Both buttons are disabled before the timer starts, so a second measurement can't be
            // launched while timerMeasure runs.
            ButtonMeasureUpper.Enabled = false;
            ButtonMeasureLower.Enabled = false;
            timerMeasure.Enabled = true;
        }

        private void ButtonMeasureLower_Click(object sender, EventArgs e)
        {
            // Same as the upper button, with UpperMeasuring false for the lower point.
            UpperMeasuring = false;
            TimeOutMeasuring = 0;
            ButtonMeasureUpper.Enabled = false;
            ButtonMeasureLower.Enabled = false;
            timerMeasure.Enabled = true;
        }

        public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
        }

        /// <summary>
        /// Accepts a loop current from 4 to 20 inclusive and stores it ×1000 as an unsigned
        /// integer. Example: 12.5 gives 12500.
        /// </summary>
        public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
        {
            decimal result = Convert.ToDecimal(0);
            var tb = (TextBox)sender;
            // The stored value is reset before the checks, so rejected input leaves 0 in
            // simulatedcurrent, and that 0 is what buttonStartSimulation would send.
            simulatedcurrent = 0U;
            if (!decimal.TryParse(tb.Text, out result))
            {
                SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
                return;
            }
            if (result < 4m || result > 20m)
            {
                SetError((Control)sender, My.Resources.Resources.OutsideRange);
                return;
            }
            // Convert.ToUInt32 rounds midpoints to even: 4.0005 gives 4000.5, which becomes 4000,
            // and 4.0015 becomes 4002.
            simulatedcurrent = Convert.ToUInt32(result * 1000m);
            ClearError(textBoxSimulationCurrent);
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked too, so only the one that becomes
        /// checked changes visibility: here the sensor values show and the measure controls hide.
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
        /// Shows the measure controls instead of the sensor values, and enables their buttons only
        /// if correction is ticked.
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
        /// Passes "OFF USB" to OpenComport, presses the communication form's disconnect button and
        /// stops its Timer_500.
        /// </summary>
        private void DisconnectTransmitter()
        {
            FormCommunication.Default.OpenComport("OFF USB", false);
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }

        /// <summary>
        /// The first press, while stop is disabled, relabels the button "Update" and enables stop.
        /// Later presses only resend the command with the current simulatedcurrent.
        /// </summary>
        private void buttonStartSimulation_Click(object sender, EventArgs e)
        {
            if (buttonStopSimulation.Enabled == false)
            {
                buttonStartSimulation.Text = "Update";
                buttonStopSimulation.Enabled = true;
                // If monitoring isn't running, the connection is opened here. The loop pumps
                // messages with DoEvents until ConnectedDeviceText is no longer empty or Delay
                // reaches 0, and timerAnswer is enabled just before the loop starts.
                if (buttonStartMonitor.Enabled)
                {
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    Delay = 15;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    timerAnswer.Enabled = true;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        // On timeout the text is set to "Error" to end the wait. The stop handler
                        // is then called, which sends the stop command and may disconnect, and the
                        // method returns without sending the start command.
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

            var t330G2 = new _330.SC1504();
            uint value = simulatedcurrent;
            // Differs from the stop command only in the second argument: "01" here and "00" there.
            // The value is carried as an int.
            string cmd = t330G2.BuildSimulationCommand("00", "01", Convert.ToInt32(value), true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(cmd, false);
        }

        private void buttonStopSimulation_Click(object sender, EventArgs e)
        {
            // The stop command is sent with the current simulatedcurrent, and the button text goes
            // back to "Start".
            buttonStartSimulation.Text = "Start";
            buttonStopSimulation.Enabled = false;
            var t330G2 = new _330.SC1504();
            uint value = simulatedcurrent;
            string cmd = t330G2.BuildSimulationCommand("00", "00", Convert.ToInt32(value), true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(cmd, false);
            // Blocks the UI thread for 100 ms after the stop command before any disconnect.
            System.Threading.Thread.Sleep(100);
            // The link is dropped only if monitoring isn't running (its stop button is disabled),
            // matching the check in buttonStopMonitor_Click.
            if (!buttonStopMonitor.Enabled)
            {
                DisconnectTransmitter();
            }
        }

        /// <summary>
        /// Starts logging. It sets the shared Module1.LoggingInProgress flag, enables the save and
        /// sampling controls, resets LogMode330 to LogInit and starts timerLog.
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
            LogMode330 = LogModeDEf.LogInit;
            timerLog.Enabled = true;
        }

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
            // A visible to-file progress bar means a file save is under way, so the save handler
            // is run before the timer stops.
            if (progressBarLogToFile.Visible)
            {
                buttonSave330Samples_Click(sender, e);
            }
            // Resetting to LogInit makes the next start begin from the first log step.
            LogMode330 = LogModeDEf.LogInit;
            timerLog.Enabled = false;
            // Disconnects only if simulation isn't running, because a running simulation still
            // uses the link.
            if (!buttonStopSimulation.Enabled)
            {
                DisconnectTransmitter();
            }
        }
    }
}
