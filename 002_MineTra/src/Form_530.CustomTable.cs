/*
 * Runs the custom-table page of the transmitter form. The user enters rows into
 * DataGridViewCustomTab, backed by InPutTabelData, and chooses either a temperature unit or an
 * engineering unit from ComboOtherUnit. Saving validates the grid and sets unit fields on
 * FormTabel. It then takes the lower range end from column 1 of the first row and the upper end
 * from column 1 of the last row, applies a ×1000 scale and offset for some unit codes when
 * SensorType is 208, and stores the ends in rangeMinLower and rangeMaxUpper. UpDateTable repeats
 * that range derivation without the unit setup, and three float helpers convert span values
 * between scales. The SavedTabel flag is cleared by edits and unit changes and decides whether the
 * validation tick re-enables the save button.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using MineTra._330;
using MineTra.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_530 : FormTransmitter
    {
        /// <summary>
        /// Applies an engineering unit picked in the combo to the grid header, both unit labels and
        /// the HART sensor class and code fields, and marks the table unsaved.
        /// </summary>
        private void ComboOtherUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the combo has no selection, so this guard skips the cast of
            // a missing item.
            if (ComboOtherUnit.SelectedIndex >= 0)
            {
                Unit selectedItem = (Unit)ComboOtherUnit.SelectedItem;
                DataGridViewCustomTab.Columns[1].HeaderText = selectedItem.Name;
                labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
                labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
                // The class comes from ModuleC220Globals.UnitClass for the unit id and is narrowed
                // to a byte, like the code on the next line. In the default unchecked context only
                // the low 8 bits are kept, so an id of 300 would become 44.
                HartSensorClass = (byte)(ModuleC220Globals.UnitClass(selectedItem.Id));
                HartSensorCode = (byte)selectedItem.Id;
                // The save button is enabled from this flag on the next validation tick.
                SavedTabel = false;
            }
        }


        private void buttonClearTabel_Click(object sender, EventArgs e)
        {
            InPutTabelData.Clear();
        }

        /// <summary>
        /// Recomputes the range ends from the current table rows without running validation or the
        /// unit setup. It writes MaxLower, MaxUpper and ActualRows on FormTabel and rangeMinLower,
        /// rangeMaxUpper and MinSpann on the form, then refreshes the custom range text boxes.
        /// </summary>
        private void UpDateTable()
        {
            FormTabel.MyCustomTabel = InPutTabelData;
            // Unit numbers 32, 33 and 35 mark the table as temperature. Note that code 36 is not
            // in this list, unlike the matching switch in buttonSaveTabel_Click.
            switch (FormTabel.UnitNumber)
            {
                case 32:
                case 33:
                case 35:
                    {
                        FormTabel.IsTemperature = true;
                        break;
                    }

                default:
                    {
                        FormTabel.IsTemperature = false;
                        break;
                    }
            }

            // A unit class of 64 also forces the temperature path. The non-short-circuit |
            // evaluates both operands, but the outcome is a plain OR of the two conditions.
            if (FormTabel.UnitClass == 64 | FormTabel.IsTemperature)
            {
                FormTabel.IsTemperature = true;
            }
            else
            {
                FormTabel.IsTemperature = false;
            }

            DataRow selectedRow = null;
            // ru holds the row count so the loop can recognise the last row. With one row, that
            // row is both first and last and sets both ends.
            FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
            int ru = FormTabel.MyCustomTabel.Rows.Count;
            int tabelIndex = 0;
            // The loop variable is not read; rows are fetched by tabelIndex, so only index 0 and
            // index ru-1 do any work. An empty table skips the loop, and MaxLower, MaxUpper and
            // TabelComplete keep their earlier values.
            foreach (DataRow currentRow_s2 in FormTabel.MyCustomTabel.Rows)
            {
                try
                {
                    selectedRow = FormTabel.MyCustomTabel.Rows[tabelIndex];
                    if (tabelIndex == 0)
                    {
                        // Column 1 holds the range value and is converted to a whole number before
                        // any scaling, so a fractional part cannot survive into MaxLower.
                        int CustomMaxLower = Convert.ToInt32(selectedRow[1]);
                        if (FormTabel.IsTemperature)
                        {
                            // The conversion keys on the transmitter's output unit code, not on
                            // FormTabel.UnitNumber. For any code other than 32, 33 or 35, or when
                            // SensorType is not 208, the integer value is stored unchanged.
                            switch (this.FormTransmitter.HartOutputUnitCode)
                            {
                                case 32:
                                    {
                                        if (SensorType == 208)
                                        {
                                            // The value is scaled by 1000 and offset by 273150.
                                            // For example, 25 becomes 25000 + 273150 = 298150.
                                            CustomMaxLower = CustomMaxLower * 1000 + 273150;
                                        }

                                        break;
                                    }

                                case 33:
                                    {
                                        if (SensorType == 208)
                                        {
                                            // Integer arithmetic truncates the division by 9. For
                                            // example, 32 gives (32000 + 459670) × 5 / 9 = 2458350
                                            // / 9 = 273150.
                                            CustomMaxLower = (CustomMaxLower * 1000 + 459670) * 5 / 9;
                                        }

                                        break;
                                    }

                                case 35:
                                    {
                                        if (SensorType == 208)
                                        {
                                            CustomMaxLower = CustomMaxLower * 1000;
                                        }
                                        break;
                                    }
                            }

                            FormTabel.MaxLower = CustomMaxLower;
                        }
                        else
                        {
                            FormTabel.MaxLower = CustomMaxLower;
                        }
                    }

                    // Runs on the last row and derives MaxUpper with the same conversions used for
                    // MaxLower.
                    if (ru == tabelIndex + 1)
                    {
                        int MyCustomMaxUpper = Convert.ToInt32(selectedRow[1]);
                        if (FormTabel.IsTemperature)
                        {
                            switch (this.FormTransmitter.HartOutputUnitCode)
                            {
                                case 32:
                                    {
                                        if (SensorType == 208)
                                        {
                                            MyCustomMaxUpper = MyCustomMaxUpper * 1000 + 273150;
                                        }

                                        break;
                                    }

                                case 33:
                                    {
                                        if (SensorType == 208)
                                        {
                                            MyCustomMaxUpper = (MyCustomMaxUpper * 1000 + 459670) * 5 / 9;
                                        }

                                        break;
                                    }

                                case 35:
                                    {
                                        if (SensorType == 208)
                                        {
                                            MyCustomMaxUpper = MyCustomMaxUpper * 1000;
                                        }

                                        break;
                                    }
                            }

                            FormTabel.MaxUpper = MyCustomMaxUpper;
                            // When the raw sensor code is 58, column 0 of the last row picks the
                            // raw code: 100 or less switches it to 36, anything larger keeps 58.
                            // FormTabel.UnitRawCode is updated to match.
                            if (HartRawSensorCode == 58)
                            {
                                MyCustomMaxUpper = Convert.ToInt32(selectedRow[0]);
                                if (MyCustomMaxUpper <= 100)
                                {
                                    HartRawSensorCode = 36;
                                    FormTabel.UnitRawCode = HartRawSensorCode;
                                }
                                else
                                {
                                    HartRawSensorCode = 58;
                                    FormTabel.UnitRawCode = HartRawSensorCode;
                                }
                            }
                        }
                        else
                        {
                            FormTabel.MaxUpper = MyCustomMaxUpper;
                        }
                    }

                }
                catch (Exception Err)
                {
                    // A row that fails conversion is reported by its zero-based index, and the
                    // loop then continues with the next row.
                    MessageBox.Show("Error in data tabel " + tabelIndex.ToString());
                }

                tabelIndex += 1;

                // Set on every pass of the loop, so it becomes true once at least one row has been
                // visited, even if that row failed.
                FormTabel.TabelComplete = true;
            }

            CustomTabel currentForm = FormTabel;
            // For SensorType 208 the stored ends are in thousandths and are divided back down. For
            // example, a MaxUpper of 298150 gives a rangeMaxUpper of 298.15.
            if ((SensorType == 208))
            {
                rangeMaxUpper = (decimal)currentForm.MaxUpper / new decimal(1000);
                rangeMinLower = (decimal)currentForm.MaxLower / new decimal(1000);
                MinSpann = default(decimal);
            }
            else
            {
                rangeMaxUpper = (decimal)currentForm.MaxUpper;
                rangeMinLower = (decimal)currentForm.MaxLower;
                MinSpann = default(decimal);
            }

            // The custom range boxes are copied from the main range boxes after
            // UpdateTemperatureValues has run, so they show whatever that call leaves in them.
            UpdateTemperatureValues();
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
        }

        /// <summary>
        /// Saves the grid table. It validates first, sets FormTabel's unit according to the
        /// engineering checkbox or SensorType, derives the range ends from the first and last rows,
        /// and records the saved table in CompareTabelData.
        /// </summary>
        private void buttonSaveTabel_Click(object sender, EventArgs e)
        {
            SavedTabel = true;
            // Validation is called directly and only reads its own fields, so the null sender and
            // event arguments are not used.
            DataGridViewCustomTab_Validating(null, null);
            // When validation fails, the unit setup and range derivation are skipped, but the
            // display refresh and timer restart below still run.
            if ((ErrorInTabel == false))
            {

                DataRow selectedRow = null;
                int ru = FormTabel.MyCustomTabel.Rows.Count;
                int tabelIndex = 0;
                // The engineering checkbox takes priority over SensorType. The unit name, number
                // and class all come from the combo's selected Unit.
                if (checkBoxEngineering.Checked)
                {
                    this.Temperature = false;
                    Unit cu = new Unit();
                    cu = (Unit)ComboOtherUnit.SelectedItem;
                    FormTabel.UnitName = cu.Name;
                    FormTabel.UnitNumber = cu.Id;
                    FormTabel.UnitClass = ModuleC220Globals.UnitClass(cu.Id);
                    HartSensorClass = (byte)(FormTabel.UnitClass);
                    HartSensorCode = (byte)cu.Id;
                }
                else if (SensorType == 208)
                {
                    // For SensorType 208 the table's unit number follows the transmitter's HART
                    // output unit code.
                    this.Temperature = true;
                    FormTabel.MyCustomTabel = InPutTabelData;
                    FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
                }
                else if (SensorType == 130)
                {
                    // SensorType 130 fixes the raw unit code at 58 and the raw class at 83 and
                    // leaves the unit number unchanged.
                    FormTabel.UnitRawCode = 58;
                    FormTabel.UnitRawClass = 83;
                }
                else if (SensorType == 129)
                {


                }
                else
                {
                    // Any other sensor type copies both the unit number and the class from the
                    // transmitter output.
                    this.Temperature = false;
                    FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
                    FormTabel.UnitClass = this.FormTransmitter.HartOutputUnitClass;
                }

                FormTabel.MyCustomTabel = InPutTabelData;
                // Here codes 32, 33, 35 and 36 select the temperature path, with no unit-class
                // check, unlike UpDateTable.
                switch (FormTabel.UnitNumber)
                {
                    case 32:
                    case 33:
                    case 35:
                    case 36:
                        {
                            FormTabel.IsTemperature = true;
                            break;
                        }

                    default:
                        {
                            FormTabel.IsTemperature = false;
                            break;
                        }
                }

                selectedRow = null;
                FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
                ru = FormTabel.MyCustomTabel.Rows.Count;
                tabelIndex = 0;
                // Same first-row and last-row derivation as in UpDateTable, with the same
                // conversions and per-row error messages.
                foreach (DataRow currentRow_s in FormTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        selectedRow = FormTabel.MyCustomTabel.Rows[tabelIndex];
                        if (tabelIndex == 0)
                        {
                            int CustomMaxLower = Convert.ToInt32(selectedRow[1]);
                            if (FormTabel.IsTemperature)
                            {
                                switch (this.FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32:
                                        {
                                            if (SensorType == 208)
                                            {
                                                CustomMaxLower = CustomMaxLower * 1000 + 273150;
                                            }

                                            break;
                                        }

                                    case 33:
                                        {
                                            if (SensorType == 208)
                                            {
                                                // Truncating integer arithmetic: 212 gives (212000 +
                                                // 459670) × 5 / 9 = 373150.
                                                CustomMaxLower = (CustomMaxLower * 1000 + 459670) * 5 / 9;
                                            }

                                            break;
                                        }

                                    case 35:
                                        {
                                            if (SensorType == 208)
                                            {
                                                CustomMaxLower = CustomMaxLower * 1000;
                                            }
                                            break;
                                        }
                                }

                                FormTabel.MaxLower = CustomMaxLower;
                            }
                            else
                            {
                                FormTabel.MaxLower = CustomMaxLower;
                            }
                        }

                        if (ru == tabelIndex + 1)
                        {
                            int MyCustomMaxUpper = Convert.ToInt32(selectedRow[1]);
                            if (FormTabel.IsTemperature)
                            {
                                switch (this.FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32:
                                        {
                                            if (SensorType == 208)
                                            {
                                                MyCustomMaxUpper = MyCustomMaxUpper * 1000 + 273150;
                                            }

                                            break;
                                        }

                                    case 33:
                                        {
                                            if (SensorType == 208)
                                            {
                                                MyCustomMaxUpper = (MyCustomMaxUpper * 1000 + 459670) * 5 / 9;
                                            }

                                            break;
                                        }

                                    case 35:
                                        {
                                            if (SensorType == 208)
                                            {
                                                MyCustomMaxUpper = MyCustomMaxUpper * 1000;
                                            }
                                            break;
                                        }
                                }

                                FormTabel.MaxUpper = MyCustomMaxUpper;

                                // Column 0 of the last row chooses between raw codes 36 and 58, as
                                // in UpDateTable.
                                if ((HartRawSensorCode == 58))
                                {
                                    MyCustomMaxUpper = Convert.ToInt32(selectedRow[0]);
                                    if (MyCustomMaxUpper <= 100)
                                    {
                                        HartRawSensorCode = 36;
                                        FormTabel.UnitRawCode = HartRawSensorCode;
                                    }
                                    else
                                    {
                                        HartRawSensorCode = 58;
                                        FormTabel.UnitRawCode = HartRawSensorCode;
                                    }
                                }


                            }
                            else
                            {
                                FormTabel.MaxUpper = MyCustomMaxUpper;
                            }
                        }

                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show("Error in data tabel " + tabelIndex.ToString());
                    }

                    tabelIndex += 1;

                    FormTabel.TabelComplete = true;
                }

                CustomTabel currentForm = FormTabel;
                // SensorType 208 also sets Temperature again here, after the range ends are
                // divided by 1000 back to whole units.
                if ((SensorType == 208))
                {
                    this.Temperature = true;
                    rangeMaxUpper = (decimal)currentForm.MaxUpper / new decimal(1000);
                    rangeMinLower = (decimal)currentForm.MaxLower / new decimal(1000);
                    MinSpann = default(decimal);
                }
                else
                {
                    rangeMaxUpper = (decimal)currentForm.MaxUpper;
                    rangeMinLower = (decimal)currentForm.MaxLower;
                    MinSpann = default(decimal);
                }
                // Records which table was saved.
                CompareTabelData = InPutTabelData;
            }

            // These steps run whether or not validation passed. They refresh the temperature
            // values, label both range ends with the grid's value-column header, and copy the main
            // range text into the custom boxes.
            UpdateTemperatureValues();
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
            SavedTabel = true;
            // Saving restarts timerValidate, which the grid's click, enter and begin-edit handlers
            // stop.
            timerValidate.Start();
        }

        /// <summary>
        /// Converts a value for the given unit code. Code 32 subtracts 273.15 (300 gives 26.85),
        /// code 33 computes 9 × value / 5 − 459.67 (300 gives 80.33), and code 35 returns the
        /// input. Any other code returns 0.
        /// </summary>
        private float ConvertKelvinToOutputSpann(float InRange, byte MyUnit)
        {
            float ConvertKelvinToOutput = default(float);
            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertKelvinToOutput = (float)(InRange - 273.15);
                        break;
                    }

                case 33:
                    {
                        ConvertKelvinToOutput = (float)(9f * InRange / 5f - 459.67);
                        break;
                    }

                case 35:
                    {
                        ConvertKelvinToOutput = (float)InRange;
                        break;
                    }
            }

            return ConvertKelvinToOutput;
        }

        /// <summary>
        /// Gives the same results as ConvertKelvinToOutputSpann but works in thousandths. For
        /// example, with code 32 an input of 300 becomes 300000, minus 273150 is 26850, divided by
        /// 1000 is 26.85. Unknown codes return 0.
        /// </summary>
        private float ConvertToHartOutputSpann(float InRange, byte MyUnit)
        {
            float ConvertKelvinToOutput = default(float);
            InRange = InRange * 1000;
            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertKelvinToOutput = (float)((InRange - 273150) / 1000f);
                        break;
                    }

                case 33:
                    {
                        ConvertKelvinToOutput = (float)((9f * InRange / 5f - 459670f) / 1000f);
                        break;
                    }

                case 35:
                    {
                        ConvertKelvinToOutput = (float)(InRange / 1000f);
                        break;
                    }
            }

            return ConvertKelvinToOutput;
        }

        /// <summary>
        /// Inverse of ConvertToHartOutputSpann. With code 32, 26.85 becomes 26850 + 273150 =
        /// 300000, which gives 300. With code 33, 80.33 becomes (80330 + 459670) × 5 / 9 = 300000,
        /// which gives 300.
        /// </summary>
        private float ConvertHartOutputSpannToKelvin(float InRange, byte MyUnit)
        {
            // The result starts as the input, so unknown codes return the value unchanged, unlike
            // the two helpers above, which return 0.
            float ConvertKelvinToOutput = InRange;
            InRange = InRange * 1000;
            switch (MyUnit)
            {
                case 32:
                    {
                        ConvertKelvinToOutput = (float)((InRange + 273150) / 1000f);
                        break;
                    }

                case 33:
                    {
                        ConvertKelvinToOutput = (float)(((InRange + 459670) * 5f / 9f) / 1000f);
                        break;
                    }

                case 35:
                    {
                        ConvertKelvinToOutput = (float)(InRange / 1000f);
                        break;
                    }
            }

            return ConvertKelvinToOutput;
        }

        private void TabControl_Leave(object sender, EventArgs e)
        {
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Sets ErrorInTabel and the grid's error marker. The checks run in order and the first
        /// failure returns with the same CustomTabelError message. The save button and the
        /// validation tick also call this directly.
        /// </summary>
        private void DataGridViewCustomTab_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ErrorInTabel = false;
            // The grid must have between 3 and 51 rows inclusive, as counted by
            // DataGridView.RowCount.
            if (DataGridViewCustomTab.RowCount < 3)
            {

                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            if (DataGridViewCustomTab.RowCount > 51)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            if (CheckMaxValueOk() == false)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            if (CheckMinValueOk() == false)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            if (CheckIncreasingValueOk() == false)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            // Reached only when every check passed, so the grid's error marker is cleared.
            ClearError(DataGridViewCustomTab);
            if (ErrorInTabel == true)
            {
                SetError(buttonSaveTabel, My.Resources.Resources.SaveTabel);
                ErrorInTabel = true;
                return;
            }

            // Clears any error marker left on the save button.
            ClearError(buttonSaveTabel);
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
        /// Re-runs validation on each tick and resets the value-column header. Without engineering
        /// units, the header comes from the saved temperature unit setting; with them, it comes
        /// from the combo text.
        /// </summary>
        private void timerValidateCustomTabel_Tick(object sender, EventArgs e)
        {
            DataGridViewCustomTab_Validating(null, null);
            if ((checkBoxEngineering.Checked == false))
            {
                TemperatureUnit tu = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                DataGridViewCustomTab.Columns[1].HeaderText = tu.ToString();
            }
            else
            {
                DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
            }

            // The save button stays enabled only while the table has unsaved changes.
            if (SavedTabel)
            {
                buttonSaveTabel.Enabled = false;
            }
            else
            {
                buttonSaveTabel.Enabled = true;
            }
        }

        /// <summary>
        /// Stopping timerValidate while the user clicks or edits the grid keeps it from running
        /// mid-edit. Saving starts it again.
        /// </summary>
        private void DataGridViewCustomTab_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            timerValidate.Stop();
        }

        private void DataGridViewCustomTab_Enter(object sender, EventArgs e)
        {
            timerValidate.Stop();
        }

        private void DataGridViewCustomTab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            timerValidate.Stop();
        }

        /// <summary>
        /// Shows the unit combo only in engineering mode and points the header and range labels at
        /// the chosen unit. It then marks the table unsaved so it must be saved again.
        /// </summary>
        private void checkBoxEngineering_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEngineering.Checked)
            {
                ComboOtherUnit.Visible = true;
            }
            else
            {
                ComboOtherUnit.Visible = false;
            }

            // Any exception while building the header text is ignored, so the labels below may
            // show the previous header.
            try
            {
                if ((checkBoxEngineering.Checked == false))
                {
                    TemperatureUnit tu = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                    DataGridViewCustomTab.Columns[1].HeaderText = tu.ToString();
                }
                else
                {
                    DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
                }
            }
            catch (Exception Exc)
            {
            }
            UpdateTemperatureValues();
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;


            SavedTabel = false;
        }

        /// <summary>
        /// Entering a cell gives the grid itself the selection focus.
        /// </summary>
        private void DataGridViewCustomTab_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCustomTab.Select();
        }

        /// <summary>
        /// Marks the table unsaved when a value in column 0 or 1 changes. Exceptions here are
        /// ignored.
        /// </summary>
        private void DataGridViewCustomTab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string i = e.ColumnIndex.ToString();
                // A row index of -1 is the column header row, so header changes do not count as
                // edits.
                if ((e.RowIndex.ToString() != "-1"))
                {
                    if (i == "0" | i == "1")
                    {
                        SavedTabel = false;
                    }
                }
            }
            catch (Exception Exc)
            {
            }
        }

        /// <summary>
        /// A change to a column's context menu also marks the table unsaved.
        /// </summary>
        private void DataGridViewCustomTab_ColumnContextMenuStripChanged(object sender, DataGridViewColumnEventArgs e)
        {
            SavedTabel = false;
        }

        private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A non-empty log text shows a "Log is on" marker on the box instead of an error.
        /// </summary>
        private void textBoxLogOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((!string.IsNullOrEmpty(textBoxLogOn.Text)))
            {
                SetError(textBoxLogOn, "Log is on");
            }
            else
            {
                ClearError(textBoxLogOn);
            }
        }



        /// <summary>
        /// Validates the assembly number as an integer below 2^24. The first failing check sets an
        /// error and returns, leaving any earlier marker replaced rather than cleared.
        /// </summary>
        private void textBoxHartAssemblyNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int ival = 0;
            // An empty box is filled with "0" before parsing, so it validates as zero.
            if ((textBoxHartAssemblyNumber.Text == ""))
            {
                textBoxHartAssemblyNumber.Text = "0";
            }

            if (!int.TryParse(textBoxHartAssemblyNumber.Text, out ival))
            {
                SetError(textBoxHartAssemblyNumber, My.Resources.Resources.MustBeNumeric);
                return;
            }
            // 16777216 is 2^24, so the largest accepted value is 16777215, which fits in 24 bits.
            if (ival >= 16777216)
            {
                SetError(textBoxHartAssemblyNumber, My.Resources.Resources.InvalidValue);
                return;
            }

            ClearError(textBoxHartAssemblyNumber);
        }

        private void timerValidate_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Makes each added column unsortable, so clicking a header cannot reorder the rows that
        /// supply the first-row and last-row range ends. Failures are ignored.
        /// </summary>
        private void DataGridViewCustomTab_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                ((DataGridView)sender).Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch { }
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true. Calling base.Dispose in
            // finally means the form is disposed even if component disposal throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
