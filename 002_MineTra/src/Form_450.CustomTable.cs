/*
 * Lets the user fill in a custom two-column table in a grid, then turns its first and last rows
 * into the lower and upper bounds of the transmitter range and shows them in the range text boxes.
 * On save the table is validated, its unit is chosen from the engineering combo box or the
 * transmitter's output unit, and temperature bounds for sensor type 208 are held as integer
 * milli-kelvin before being divided back by 1000. A timer revalidates the grid and refreshes its
 * unit header while the user is not editing; grid focus, clicks and edits stop it, and saving
 * starts it again. SavedTabel records whether the grid has unsaved changes and drives whether the
 * save button is enabled.
 */
namespace MineTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    using My.Resources;
    using Properties;

    public partial class Form_450 : FormTransmitter
    {
        private void buttonClearTabel_Click(object sender, EventArgs e)
        {
            // Empties the input table; FormTabel and the range fields keep their last derived
            // values until UpDateTable or a save runs again.
            this.InPutTabelData.Clear();
        }

        /// <summary>
        /// Recomputes the range bounds from the current input table without validating or changing
        /// units, using integer arithmetic and, unlike the save path, with no extra scaling by 1000
        /// for non-temperature values.
        /// </summary>
        private void UpDateTable()
        {
            // Get the data from input tabel;
            this.FormTabel.MyCustomTabel = this.InPutTabelData;
            // Unit numbers 32, 33 and 35 are the ones handled by the temperature conversions
            // below; any other unit keeps the table values as they are.
            this.FormTabel.IsTemperature = this.FormTabel.UnitNumber >= 32 && this.FormTabel.UnitNumber <= 33 ||
                this.FormTabel.UnitNumber == 35;
            DataRow SingleRow = null;
            // Only the first row (lower bound) and the last row (upper bound) are used; the rows
            // between them are counted here but not read.
            this.FormTabel.ActualRows = this.FormTabel.MyCustomTabel.Rows.Count;
            var MaxRows = this.FormTabel.MyCustomTabel.Rows.Count;
            var i = 0;
            foreach (DataRow SingleRow_loopVariable in this.FormTabel.MyCustomTabel.Rows)
            {
                SingleRow = SingleRow_loopVariable;
                try
                {
                    // The row is fetched again by index i, which advances with the loop, so it is
                    // the same row the foreach yields.
                    SingleRow = this.FormTabel.MyCustomTabel.Rows[i];
                    // With a single row, both this branch and the last-row branch below run, so
                    // the same value becomes both the lower and the upper bound.
                    if (i == 0)
                    {
                        var Value = Convert.ToInt32(SingleRow[1]);
                        if (this.FormTabel.IsTemperature)
                        {
                            switch (this.FormTransmitter.HartOutputUnitCode)
                            {
                                // For temperature sensor 208 the value is turned into integer
                                // milli-kelvin: 25 gives 25*1000+273150 = 298150.
                                case 32:
                                    {
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value = Value * 1000 + 273150;
                                        break;
                                    }

                                case 33:
                                    {
                                        // Fahrenheit to milli-kelvin: 77 gives (77000+459670)*5/9
                                        // = 2683350/9 = 298150, the same point as 25 in the
                                        // Celsius case.
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value = (Value * 1000 + 459670) * 5 / 9;
                                        break;
                                    }

                                case 35:
                                    {
                                        // Kelvin only needs scaling: 300 becomes 300000.
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value *= 1000;
                                        break;
                                    }
                            }

                            this.FormTabel.MaxLower = Value;
                        }
                        else
                            this.FormTabel.MaxLower = Value;
                    }

                    if (MaxRows == i + 1)
                    {
                        // The last row gives the upper bound through the same unit conversion as
                        // the first row.
                        var Value = Convert.ToInt32(SingleRow[1]);
                        if (this.FormTabel.IsTemperature)
                        {
                            switch (this.FormTransmitter.HartOutputUnitCode)
                            {
                                case 32:
                                    {
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value = Value * 1000 + 273150;
                                        break;
                                    }

                                case 33:
                                    {
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value = (Value * 1000 + 459670) * 5 / 9;
                                        break;
                                    }

                                case 35:
                                    {
                                        if (Convert.ToInt32(this.SensorType) == 208)
                                            Value *= 1000;
                                        break;
                                    }
                            }

                            this.FormTabel.MaxUpper = Value;
                            // When the raw code is 58, column 0 of the last row picks the raw
                            // unit: 100 or less switches it to 36, anything larger keeps 58;
                            // FormTabel.UnitRawCode is kept in step either way.
                            if (this.HartRawSensorCode == 58)
                            {
                                Value = Convert.ToInt32(SingleRow[0]);
                                if (Value <= 100)
                                {
                                    this.HartRawSensorCode = 36;
                                    this.FormTabel.UnitRawCode = this.HartRawSensorCode;
                                }
                                else
                                {
                                    this.HartRawSensorCode = 58;
                                    this.FormTabel.UnitRawCode = this.HartRawSensorCode;
                                }
                            }
                        }
                        else
                            this.FormTabel.MaxUpper = Value;
                    }
                }
                catch (Exception ex)
                {
                    // A cell that can't be converted is reported with its zero-based row index and
                    // the loop goes on to the next row.
                    MessageBox.Show("Error in data tabel " + Convert.ToString(i));
                }

                i = i + 1;
                // Set on every pass, so an empty table leaves TabelComplete as it was.
                this.FormTabel.TabelComplete = true;
            }

            var P = this.FormTabel;
            // Sensor 208 bounds are in milli-kelvin, so dividing by 1000 gives kelvin again:
            // 298150 becomes 298.15.
            if (Convert.ToInt32(this.SensorType) == 208)
            {
                this.rangeMaxUpper = Convert.ToDecimal(P.MaxUpper) / 1000M;
                this.rangeMinLower = Convert.ToDecimal(P.MaxLower) / 1000M;
                this.MinSpann = default;
            }
            else
            {
                this.rangeMaxUpper = Convert.ToDecimal(P.MaxUpper);
                this.rangeMinLower = Convert.ToDecimal(P.MaxLower);
                this.MinSpann = default;
            }

            // Refreshes the main range text boxes, which are then copied into the custom-table
            // range boxes.
            this.UpdateTemperatureValues();
            this.textBoxCustomLowerRange.Text = this.TextBoxLowerRange.Text;
            this.textBoxCustomUpperRange.Text = this.TextBoxRangeUpper.Text;
        }

        private void buttonSaveTabel_Click(object sender, EventArgs e)
        {
            // Marked saved before validation, so even a rejected table disables the save button on
            // the next timer tick until a cell changes.
            this.SavedTabel = true;
            // Called directly with null arguments to set ErrorInTabel; the whole computation below
            // is skipped when the table fails validation.
            this.DataGridViewCustomTab_Validating(null, null);

            // Get the data from input tabel;
            if (!this.ErrorInTabel)
            {
                // With the engineering box checked, the unit, its class and the HART sensor code
                // and class all come from the unit selected in the combo box.
                if (this.checkBoxEngineering.Checked == true)
                {
                    this.Temperature = false;
                    var SelectedUnit = default(Unit);
                    SelectedUnit = (Unit)this.ComboOtherUnit.SelectedItem;
                    this.FormTabel.UnitName = SelectedUnit.Name;
                    this.FormTabel.UnitNumber = SelectedUnit.Id;
                    this.FormTabel.UnitClass = ModuleC220Globals.UnitClass(SelectedUnit.Id);
                    this.HartSensorClass = Convert.ToByte(this.FormTabel.UnitClass);
                    this.HartSensorCode = Convert.ToByte(SelectedUnit.Id);
                }
                else if (Convert.ToInt32(this.SensorType) != 208)
                {
                    // Not pressure --> Must be Raw values
                    // a Sensor 208 is temperature
                    if (Convert.ToInt32(this.SensorType) == 130)
                    {
                        this.FormTabel.UnitRawCode = 58;
                        this.FormTabel.UnitRawClass = 83;
                        // Temperature unit is getted from inputbox 
                    }
                    else if (Convert.ToInt32(this.SensorType) != 129)
                    {


                        this.Temperature = false;
                        this.FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
                        this.FormTabel.UnitClass = this.FormTransmitter.HartOutputUnitClass;
                    }
                }
                else
                {
                    this.Temperature = true;
                    // Senor is temperature; Units as Hart unit as Active unit
                    this.FormTabel.MyCustomTabel = this.InPutTabelData;
                    this.FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
                }

                // Assigned again after the unit branches so that every path reads the same input
                // table.
                this.FormTabel.MyCustomTabel = this.InPutTabelData;
                int v = this.FormTabel.UnitNumber;
                // Decides from the final unit number whether the bounds are kept as they are or
                // scaled by 1000.
                if (v >= 32 && v <= 33 || v == 35)
                {
                    FormTabel.IsTemperature = true;
                }
                else
                {
                    FormTabel.IsTemperature = false;
                }                
                DataRow SingleRow = null;
                this.FormTabel.ActualRows = this.FormTabel.MyCustomTabel.Rows.Count;
                var MaxRows = this.FormTabel.MyCustomTabel.Rows.Count;
                var i = 0;
                // Once a row fails, TabelOk stays false, so TabelComplete ends false even when
                // later rows convert.
                var TabelOk = true;
                foreach (DataRow SingleRow_loopVariable in this.FormTabel.MyCustomTabel.Rows)
                {
                    SingleRow = SingleRow_loopVariable;
                    try
                    {
                        SingleRow = this.FormTabel.MyCustomTabel.Rows[i];
                        if (i == 0)
                        {
                            // Read as decimal, so fractional entries keep their value until the
                            // final rounding to int.
                            decimal Value = Convert.ToDecimal(SingleRow[1]);
                            if (this.FormTabel.IsTemperature)
                            {
                                switch (this.FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value = Value * 1000M + 273150M;
                                            break;
                                        }

                                    case 33:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value = (Value * 1000M + 459670M) * 5M / 9M;
                                            break;
                                        }

                                    case 35:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value *= 1000M;
                                            break;
                                        }
                                }
                                // Convert.ToInt32 on a decimal rounds to the nearest integer, with
                                // halves going to the even one, so a temperature entry like 20.5
                                // stored unscaled becomes 20.
                                FormTabel.MaxLower = Convert.ToInt32(Value);
                            }
                            else
                                FormTabel.MaxLower = Convert.ToInt32(Value * 1000M);
                        }

                        if (MaxRows == i + 1)
                        {
                            decimal Value = Convert.ToDecimal(SingleRow[1]);
                            if (this.FormTabel.IsTemperature)
                            {
                                switch (this.FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value = Value * 1000M + 273150M;
                                            break;
                                        }

                                    case 33:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value = (Value * 1000M + 459670M) * 5M / 9M;
                                            break;
                                        }

                                    case 35:
                                        {
                                            if (Convert.ToInt32(this.SensorType) == 208)
                                                Value *= 1000M;
                                            break;
                                        }
                                }

                                this.FormTabel.MaxUpper = Convert.ToInt32(Value);
                                // Same raw-unit choice as in UpDateTable: a column 0 value of 100
                                // or less gives raw code 36, otherwise 58.
                                if (this.HartRawSensorCode == 58)
                                {
                                    Value = Convert.ToDecimal(SingleRow[0]);
                                    if (Value <= 100M)
                                    {
                                        this.HartRawSensorCode = 36;
                                        this.FormTabel.UnitRawCode = this.HartRawSensorCode;
                                    }
                                    else
                                    {
                                        this.HartRawSensorCode = 58;
                                        this.FormTabel.UnitRawCode = this.HartRawSensorCode;
                                    }
                                }
                                
                            }
                            else
                                this.FormTabel.MaxUpper = Convert.ToInt32(Value * 1000M);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error in data tabel " + Convert.ToString(i));
                        TabelOk = false;
                    }

                    i = i + 1;
                    this.FormTabel.TabelComplete = TabelOk;
                }

                var P = this.FormTabel;
                // Sensor 208 bounds are always milli-kelvin, so they are divided by 1000 whatever
                // IsTemperature says.
                if (Convert.ToInt32(this.SensorType) == 208)
                {
                    this.Temperature = true;
                    this.rangeMaxUpper = Convert.ToDecimal(P.MaxUpper) / 1000M;
                    this.rangeMinLower = Convert.ToDecimal(P.MaxLower) / 1000M;
                    this.MinSpann = default(decimal);
                }
                else if (P.MaxUpper >= P.MaxLower)
                {
                    // Temperature units were stored unscaled and the others in thousandths, so
                    // only the latter are divided by 1000.
                    this.rangeMaxUpper = Convert.ToDecimal(P.MaxUpper) / (P.IsTemperature ? 1M : 1000M);
                    this.rangeMinLower = Convert.ToDecimal(P.MaxLower) / (P.IsTemperature ? 1M : 1000M);
                    this.MinSpann = default;
                }
                else
                {
                    this.rangeMaxUpper = Convert.ToDecimal(P.MaxLower) / (P.IsTemperature ? 1M : 1000M);
                    this.rangeMinLower = Convert.ToDecimal(P.MaxUpper) / (P.IsTemperature ? 1M : 1000M);
                    this.MinSpann = default;
                }

                this.CompareTabelData = this.InPutTabelData;
            }

            // These refresh steps and the timer restart run whether or not the table passed
            // validation.
            this.UpdateTemperatureValues();
            // Both unit labels take the unit text currently shown in the grid's value column
            // header.
            this.labelCustomLowerUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
            this.labelCustomUpperUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
            this.textBoxCustomLowerRange.Text = this.TextBoxLowerRange.Text;
            this.textBoxCustomUpperRange.Text = this.TextBoxRangeUpper.Text;
            this.SavedTabel = true;
            this.timerValidate.Start();
        }

        /// <summary>
        /// Converts a kelvin value into unit 32, 33 or 35: 300 gives 26.85 for 32 and
        /// 9*300/5-459.67 = 80.33 for 33. Any other unit code returns 0.
        /// </summary>
        private float ConvertKelvinToOutputSpann(float InRange, byte MyUnit)
        {
            float ConvertKelvinToOutputSpann = default;
            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertKelvinToOutputSpann = Convert.ToSingle(InRange - 273.15);
                        break;
                    }

                case 33:
                    {
                        ConvertKelvinToOutputSpann = Convert.ToSingle(9.0 * InRange / 5.0 - 459.67);
                        break;
                    }

                case 35:
                    {
                        ConvertKelvinToOutputSpann = Convert.ToSingle(InRange);
                        break;
                    }
            }

            return ConvertKelvinToOutputSpann;
        }

        /// <summary>
        /// Gives the same conversions as ConvertKelvinToOutputSpann but works in thousandths first:
        /// 298.15 becomes 298150, minus 273150 is 25000, divided by 1000 gives 25 for unit 32. Any
        /// other unit code returns 0.
        /// </summary>
        private float ConvertToHartOutputSpann(float InRange, byte MyUnit)
        {
            double ConvertToHartOutputSpann = default;

            InRange *= 1000f;

            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertToHartOutputSpann = Convert.ToSingle((InRange - 273150.0) / 1000.0);
                        break;
                    }

                case 33:
                    {
                        ConvertToHartOutputSpann = Convert.ToSingle((9.0 * InRange / 5.0 - 459670.0) / 1000.0);
                        break;
                    }

                case 35:
                    {
                        ConvertToHartOutputSpann = Convert.ToSingle(InRange / 1000.0);
                        break;
                    }
            }

            return (float)ConvertToHartOutputSpann;
        }

        /// <summary>
        /// Inverse of ConvertToHartOutputSpann: 25 in unit 32 gives (25000+273150)/1000 = 298.15,
        /// and 77 in unit 33 gives (77000+459670)*5/9/1000 = 298.15.
        /// </summary>
        private float ConvertHartOutputSpannToKelvin(float InRange, byte MyUnit)
        {
            // Seeded with the input before it is scaled, so a unit code other than 32, 33 or 35
            // returns the input unchanged.
            double ConvertHartOutputSpannToKelvin = InRange;
            InRange *= 1000F;
            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertHartOutputSpannToKelvin = Convert.ToSingle(InRange + 273150.0) / 1000.0;
                        break;
                    }

                case 33:
                    {
                        ConvertHartOutputSpannToKelvin = Convert.ToSingle((InRange + 459670.0) * 5.0 / 9.0) / 1000.0;
                        break;
                    }

                case 35:
                    {
                        ConvertHartOutputSpannToKelvin = InRange / 1000.0;
                        break;
                    }
            }

            return (float)ConvertHartOutputSpannToKelvin;
        }

        private void TabControl_Leave(object sender, EventArgs e)
        {
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Sets ErrorInTabel and the grid's error mark; a table must have between 3 and 51 rows
        /// inclusive. It is called directly with null arguments by the save button and the timer,
        /// and the CancelEventArgs is never used to cancel.
        /// </summary>
        private void DataGridViewCustomTab_Validating(object sender, CancelEventArgs e)
        {
            // Cleared first so that each branch below starts from a clean state and only a failed
            // check sets it again.
            this.ErrorInTabel = false;
            if (this.DataGridViewCustomTab.RowCount < 3)
            {
                SetError(this.DataGridViewCustomTab, Resources.CustomTabelError);
                this.ErrorInTabel = true;
            }
            else if (this.DataGridViewCustomTab.RowCount > 51)
            {
                SetError(this.DataGridViewCustomTab, Resources.CustomTabelError);
                this.ErrorInTabel = true;
            }
            else if (!this.CheckMaxValueOk())
            {
                SetError(this.DataGridViewCustomTab, Resources.CustomTabelError);
                this.ErrorInTabel = true;
            }
            else if (!this.CheckMinValueOk())
            {
                SetError(this.DataGridViewCustomTab, Resources.CustomTabelError);
                this.ErrorInTabel = true;
            }
            else if (!this.CheckIncreasingValueOk())
            {
                SetError(this.DataGridViewCustomTab, Resources.CustomTabelError);
                this.ErrorInTabel = true;
            }
            else
            {
                ClearError(this.DataGridViewCustomTab);

                if (this.ErrorInTabel == true)
                {
                    SetError(this.buttonSaveTabel, Resources.SaveTabel);
                    this.ErrorInTabel = true;
                }
                else
                    ClearError(this.buttonSaveTabel);
            }
        }

        private bool CheckMaxValueOk()
        {
            return true;
        }

        private bool CheckMinValueOk()
        {
            return true;
        }

        private bool CheckIncreasingValueOk()
        {
            return true;
        }

        /// <summary>
        /// Runs while the timer is active, which is from a save until the user enters, clicks or
        /// starts editing the grid.
        /// </summary>
        private void timerValidateCustomTabel_Tick(object sender, EventArgs e)
        {
            // Update values
            this.DataGridViewCustomTab_Validating(null, null);

            // The value column header shows either the temperature unit from the saved settings or
            // the text of the engineering unit combo box.
            if (this.checkBoxEngineering.Checked != true)
            {
                var SelectedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                this.DataGridViewCustomTab.Columns[1].HeaderText = Convert.ToString(SelectedUnit);
            }
            else
                this.DataGridViewCustomTab.Columns[1].HeaderText = this.ComboOtherUnit.Text;

            // The save button is enabled only while there are unsaved changes.
            if (this.SavedTabel)
                this.buttonSaveTabel.Enabled = false;
            else
                this.buttonSaveTabel.Enabled = true;
        }

        /// <summary>
        /// Stopping the timer keeps the tick from revalidating and rewriting the header while a
        /// cell is being edited.
        /// </summary>
        private void DataGridViewCustomTab_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.timerValidate.Stop();
        }

        private void DataGridViewCustomTab_Enter(object sender, EventArgs e)
        {
            this.timerValidate.Stop();
        }

        private void DataGridViewCustomTab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.timerValidate.Stop();
        }

        /// <summary>
        /// Switching between a temperature unit and an engineering unit changes the header and the
        /// range labels and marks the table as unsaved, so it must be saved again to apply the new
        /// unit.
        /// </summary>
        private void checkBoxEngineering_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxEngineering.Checked)
                this.ComboOtherUnit.Visible = true;
            else
                this.ComboOtherUnit.Visible = false;
            // Any exception while setting the column header is ignored; the range refresh below
            // runs either way.
            try
            {
                if (this.checkBoxEngineering.Checked != true)
                {
                    var SelectedUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                    this.DataGridViewCustomTab.Columns[1].HeaderText = Convert.ToString(SelectedUnit);
                }
                else
                    this.DataGridViewCustomTab.Columns[1].HeaderText = this.ComboOtherUnit.Text;
            }
            catch (Exception ex)
            {
            }

            this.UpdateTemperatureValues();
            this.labelCustomLowerUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
            this.labelCustomUpperUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
            this.textBoxCustomLowerRange.Text = this.TextBoxLowerRange.Text;
            this.textBoxCustomUpperRange.Text = this.TextBoxRangeUpper.Text;
            this.SavedTabel = false;
        }

        private void DataGridViewCustomTab_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Gives the grid focus whenever one of its cells is entered.
            this.DataGridViewCustomTab.Select();
        }

        /// <summary>
        /// Marks the table unsaved when a cell in column 0 or 1 of a data row changes; row index -1
        /// is the header row and is ignored.
        /// </summary>
        private void DataGridViewCustomTab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var Col = e.ColumnIndex.ToString();
                if (e.RowIndex.ToString() != "-1")
                {
                    // The column index is compared as text, so "0" and "1" match only columns 0
                    // and 1.
                    if (Operators.CompareString(Col, "0", false) == 0 | Operators.CompareString(Col, "1", false) == 0)
                        this.SavedTabel = false;
                }
            }
            catch (Exception ex)
            { // Was an empty cell
            }
        }

        private void DataGridViewCustomTab_ColumnContextMenuStripChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.SavedTabel = false;
        }

        private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void textBoxLogOn_Validating(object sender, CancelEventArgs e)
        {
            // Any non-empty text puts the "Log is on" mark on the box; empty text clears it.
            if (Operators.CompareString((string)this.textBoxLogOn.Text, "", false) != 0)
                SetError(this.textBoxLogOn, "Log is on");

            else
                ClearError(this.textBoxLogOn);
        }

        /// <summary>
        /// Empty text is replaced by "0" before parsing. Text that is not an integer is flagged as
        /// non-numeric, and values from 16777216 (2^24) upward are flagged as invalid.
        /// </summary>
        private void textBoxHartAssemblyNumber_Validating(object sender, CancelEventArgs e)
        {
            var value = 0;
            if (Operators.CompareString((string)this.textBoxHartAssemblyNumber.Text, "", false) == 0)
                this.textBoxHartAssemblyNumber.Text = "0";
            if (int.TryParse(this.textBoxHartAssemblyNumber.Text, out value) == false)
                SetError(this.textBoxHartAssemblyNumber, Resources.MustBeNumeric);
            else
            {
                if (value >= 16777216)
                    SetError(this.textBoxHartAssemblyNumber, Resources.InvalidValue);
                else
                    ClearError(this.textBoxHartAssemblyNumber);
            }
        }

        /// <summary>
        /// Every column added to the grid is made non-sortable, so a header click can't reorder the
        /// displayed rows; exceptions while doing this are ignored.
        /// </summary>
        private void DataGridViewCustomTab_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                ((DataGridView)sender).Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Releases the form's components only on an explicit dispose; the finally block makes sure
        /// the base form is disposed even if that throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
