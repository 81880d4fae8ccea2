/*
 * Lets the user edit a two-column custom table in DataGridViewCustomTab, validate it, and store it
 * in FormTabel, where column 1 of the first and last rows becomes MaxLower and MaxUpper.
 * UpDateTable and buttonSaveTabel_Click both point FormTabel at InPutTabelData and decide whether
 * the unit is a temperature. When SensorType is 208 they rescale temperatures to thousandths of a
 * kelvin, then derive rangeMinLower and rangeMaxUpper before calling UpdateTemperatureValues. A
 * shared SavedTabel flag is cleared by edits and set by saving, and timerValidateCustomTabel_Tick
 * revalidates, refreshes the unit header and enables the save button only while SavedTabel is
 * false. Three float helpers convert between kelvin and Celsius, Fahrenheit or kelvin, and the
 * remaining handlers validate single fields and dispose the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MineTra.My;
using MineTra.My.Resources;
using MineTra._330;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace MineTra
{
    public partial class Form_330_G2 : FormTransmitter
    {
        /// <summary>
        /// Removes every row from InPutTabelData, the table that the save and update routines copy
        /// into FormTabel; SavedTabel is left as it is.
        /// </summary>
        private void buttonClearTabel_Click(object sender, EventArgs e)
        {
            InPutTabelData.Clear();
        }

        /// <summary>
        /// Recomputes FormTabel's range from InPutTabelData without validating, reading column 1 as
        /// whole numbers; buttonSaveTabel_Click repeats the same steps with decimal values and its
        /// own unit selection. Example with SensorType 208, output unit 32 and column 1 running
        /// from -50 to 150: MaxLower = -50000 + 273150 = 223150, MaxUpper = 423150, giving
        /// rangeMinLower 223.15 and rangeMaxUpper 423.15.
        /// </summary>
        private void UpDateTable()
        {
            // FormTabel.MyCustomTabel is pointed at InPutTabelData, so the loop below reads that
            // table's current rows.
            FormTabel.MyCustomTabel = InPutTabelData;

            // Check if unit is Temperature
            if (FormTabel.UnitNumber == 32 | FormTabel.UnitNumber == 33 | FormTabel.UnitNumber == 35)
            {
                FormTabel.IsTemperature = true;
            }
            else
            {
                FormTabel.IsTemperature = false;
            }

            // The flag ends true when the unit number is 32, 33 or 35 or the unit class is 64; the
            // save handler checks only the unit number.
            if (FormTabel.UnitClass == 64 | FormTabel.IsTemperature)
            {
                FormTabel.IsTemperature = true;
            }
            else
            {
                FormTabel.IsTemperature = false;
            }

            DataRow MyRow = null;

            // Set the Min and Max range
            FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
            // MyRows is used to spot the last row; with a single row, both the first-row and
            // last-row branches run on row 0, so MaxLower and MaxUpper come from the same value.
            var MyRows = FormTabel.MyCustomTabel.Rows.Count;

            int RowCounter = 0;

            // Rows are enumerated but read through RowCounter, which the catch block also advances
            // so the index keeps step with the enumeration after a failing row; a bad row shows a
            // message and leaves MaxLower or MaxUpper at whatever they held before.
            foreach (DataRow RowItem in FormTabel.MyCustomTabel.Rows)
            {
                try
                {
                    MyRow = FormTabel.MyCustomTabel.Rows[RowCounter];

                    if (RowCounter == 0)
                    {
                        // Convert.ToInt32 takes column 1 as a whole number; a value that cannot be
                        // converted throws and is reported by the catch block.
                        int MyValue = Convert.ToInt32(MyRow[1]);
                        if (FormTabel.IsTemperature)
                        {

                            // Only SensorType 208 rescales: Celsius adds 273.15 and Fahrenheit
                            // applies (F + 459.67) × 5/9, both in thousandths of a kelvin, and
                            // kelvin is multiplied by 1000. Integer arithmetic truncates, e.g. 100
                            // °F gives (100000 + 459670) × 5/9 = 310927. For other sensor types
                            // the raw value is kept.
                            switch (FormTransmitter.HartOutputUnitCode)
                            {
                                case 32: // Celsius
                                    if (SensorType == 208)
                                    {
                                        MyValue = MyValue * 1000 + 273150;
                                    }
                                    break;
                                case 33: // Fahrenheit
                                    if (SensorType == 208)
                                    {
                                        MyValue = (MyValue * 1000 + 459670) * 5 / 9;
                                    }
                                    break;
                                case 35: // Kelvin
                                    if (SensorType == 208)
                                    {
                                        MyValue = MyValue * 1000;
                                    }
                                    break;
                            }
                            FormTabel.MaxLower = MyValue;
                        }
                        else
                        {
                            FormTabel.MaxLower = MyValue;
                        }
                    }

                    // True only on the last row, which supplies MaxUpper.
                    if (MyRows == RowCounter + 1)
                    {
                        int MyValue = Convert.ToInt32(MyRow[1]);

                        if (FormTabel.IsTemperature)
                        {
                            switch (FormTransmitter.HartOutputUnitCode)
                            {
                                case 32: // Celsius
                                    if (SensorType == 208)
                                    {
                                        MyValue = MyValue * 1000 + 273150;
                                    }

                                    break;
                                case 33: // Fahrenheit
                                    if (SensorType == 208)
                                    {
                                        MyValue = (MyValue * 1000 + 459670) * 5 / 9;
                                    }
                                    break;
                                case 35: // Kelvin
                                    if (SensorType == 208)
                                    {
                                        MyValue = MyValue * 1000;
                                    }

                                    break;
                            }
                            FormTabel.MaxUpper = MyValue;

                            // When the raw sensor code is 58, column 0 of the last row picks the
                            // raw code: 100 or less switches it to 36, anything larger keeps 58,
                            // and FormTabel.UnitRawCode follows it.
                            if (HartRawSensorCode == 58)
                            {
                                MyValue = Convert.ToInt32(MyRow[0]);
                                if (MyValue <= 100)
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
                            FormTabel.MaxUpper = MyValue;
                        }
                    }

                    RowCounter += 1;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error in data tabel " + RowCounter);
                    RowCounter += 1;
                }

                // TabelComplete is set inside the loop, so it is set even after a failing row but
                // not at all by this method when the table has no rows.
                FormTabel.TabelComplete = true;
            }

            var X = FormTabel;
            // SensorType 208 limits are in thousandths of a kelvin, so decimal division by 1000
            // turns them back into kelvin; other sensor types copy the limits unchanged.
            if (SensorType == 208)
            {
                rangeMaxUpper = (decimal)X.MaxUpper / 1000;
                rangeMinLower = (decimal)X.MaxLower / 1000;
                MinSpann = 0;
            }
            else
            {
                rangeMaxUpper = X.MaxUpper;
                rangeMinLower = X.MaxLower;
                MinSpann = 0;
            }

            // The range fields are set before UpdateTemperatureValues runs, and the custom range
            // boxes copy TextBoxLowerRange and TextBoxRangeUpper only after that call.
            UpdateTemperatureValues();
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
        }

        /// <summary>
        /// Validates the grid and, when it passes, takes the unit from the engineering-unit combo
        /// box or from the sensor type, copies InPutTabelData into FormTabel and derives MaxLower,
        /// MaxUpper and the range from the first and last rows. The label and range-box refresh and
        /// the restart of timerValidate at the end run whether or not validation passed.
        /// </summary>
        private void buttonSaveTabel_Click(object sender, EventArgs e)
        {
            // SavedTabel is set here and again at the end, so it is true after this handler in
            // every case.
            SavedTabel = true;
            DataGridViewCustomTab_Validating(null, null);

            if (!ErrorInTabel)
            {
                if (checkBoxEngineering.Checked)
                {
                    Temperature = false;
                    Unit MyUnit = new Unit();
                    var currentSelected = ComboOtherUnit.SelectedItem;
                    // The selected combo item must be a Unit, or the cast throws. Its Id becomes
                    // the unit number and, narrowed to byte, HartSensorCode, and its class comes
                    // from ModuleC220Globals.UnitClass.
                    MyUnit = (Unit)ComboOtherUnit.SelectedItem;
                    FormTabel.UnitName = MyUnit.Name;
                    FormTabel.UnitNumber = MyUnit.Id;
                    FormTabel.UnitClass = ModuleC220Globals.UnitClass(MyUnit.Id);
                    HartSensorClass = (byte)FormTabel.UnitClass;
                    HartSensorCode = (byte)MyUnit.Id;
                }
                else if (SensorType == 208)
                {
                    Temperature = true;
                    FormTabel.MyCustomTabel = InPutTabelData;
                    FormTabel.UnitNumber = FormTransmitter.HartOutputUnitCode;
                }
                else if (SensorType == 130)
                {
                    // SensorType 130 fixes the raw unit code to 58 and the raw class to 83;
                    // SensorType 129 leaves FormTabel's unit settings untouched.
                    FormTabel.UnitRawCode = 58;
                    FormTabel.UnitRawClass = 83;
                }
                else if (SensorType == 129)
                {
                }
                else
                {
                    // Any other sensor type takes its unit number and class from the transmitter's
                    // current HART output unit.
                    Temperature = false;
                    FormTabel.UnitNumber = FormTransmitter.HartOutputUnitCode;
                    FormTabel.UnitClass = FormTransmitter.HartOutputUnitClass;
                }

                FormTabel.MyCustomTabel = InPutTabelData;

                // Check if unit is Temperature
                if (FormTabel.UnitNumber == 32 | FormTabel.UnitNumber == 33 | FormTabel.UnitNumber == 35)
                {
                    FormTabel.IsTemperature = true;
                }
                else
                {
                    FormTabel.IsTemperature = false;
                }

                DataRow MyRow = null;

                // Set the Min and Max range
                FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
                var MyRows = FormTabel.MyCustomTabel.Rows.Count;

                int RowCounter = 0;

                foreach (DataRow RowItem in FormTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        MyRow = FormTabel.MyCustomTabel.Rows[RowCounter];

                        if (RowCounter == 0)
                        {
                            // Column 1 is read as decimal here, so fractional entries survive the
                            // scaling, and Convert.ToInt32 rounds only at the end. Non-temperature
                            // values are multiplied by 1000 before storing, e.g. 2.5 becomes 2500.
                            decimal MyValue = Convert.ToDecimal(MyRow[1]);

                            if (FormTabel.IsTemperature)
                            {
                                switch (FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32: // Celsius
                                        if (SensorType == 208)
                                        {
                                            MyValue = MyValue * 1000 + 273150;
                                        }

                                        break;
                                    case 33: // Fahrenheit
                                        if (SensorType == 208)
                                        {
                                            // With decimal arithmetic, 100 °F gives 2798350 / 9 =
                                            // 310927.77…, which Convert.ToInt32 rounds to 310928.
                                            MyValue = (MyValue * 1000 + 459670) * 5 / 9;
                                        }

                                        break;
                                    case 35: // Kelvin
                                        if (SensorType == 208)
                                        {
                                            MyValue = MyValue * 1000;
                                        }

                                        break;
                                }
                                FormTabel.MaxLower = Convert.ToInt32(MyValue);
                            }
                            else
                            {
                                FormTabel.MaxLower = Convert.ToInt32(MyValue * 1000);
                            }

                        }

                        if (MyRows == RowCounter + 1)
                        {
                            decimal MyValue = Convert.ToDecimal(MyRow[1]);

                            if (FormTabel.IsTemperature)
                            {
                                switch (FormTransmitter.HartOutputUnitCode)
                                {
                                    case 32: // Celsius
                                        if (SensorType == 208)
                                        {
                                            MyValue = MyValue * 1000 + 273150;
                                        }

                                        break;
                                    case 33: // Fahrenheit
                                        if (SensorType == 208)
                                        {
                                            MyValue = (MyValue * 1000 + 459670) * 5 / 9;
                                        }

                                        break;
                                    case 35: // Kelvin
                                        if (SensorType == 208)
                                        {
                                            MyValue = MyValue * 1000;
                                        }

                                        break;
                                }

                                FormTabel.MaxUpper = Convert.ToInt32(MyValue);

                                if (HartRawSensorCode == 58)
                                {
                                    MyValue = Convert.ToDecimal(MyRow[0]);
                                    if (MyValue <= 100)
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
                                FormTabel.MaxUpper = Convert.ToInt32(MyValue * 1000);
                            }
                        }

                        RowCounter += 1;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error in data tabel " + RowCounter);
                        RowCounter += 1;
                    }

                    FormTabel.TabelComplete = true;
                }

                var X = FormTabel;

                // For SensorType 208 the limits go back to kelvin by dividing by 1000. Otherwise
                // the stored limits are copied as they are, and when the last row's value is below
                // the first row's the two are swapped so that rangeMinLower never exceeds
                // rangeMaxUpper.
                if (SensorType == 208)
                {
                    Temperature = true;
                    rangeMaxUpper = (decimal)X.MaxUpper / 1000;
                    rangeMinLower = (decimal)X.MaxLower / 1000;
                    MinSpann = 0;
                }
                else if (X.MaxUpper >= X.MaxLower)
                {
                    rangeMaxUpper = X.MaxUpper;
                    rangeMinLower = X.MaxLower;
                    MinSpann = 0;
                }
                else
                {
                    rangeMaxUpper = X.MaxLower;
                    rangeMinLower = X.MaxUpper;
                    MinSpann = 0;
                }
                // CompareTabelData is pointed at the same DataTable instance as InPutTabelData; no
                // copy is made.
                CompareTabelData = InPutTabelData;
            }
            UpdateTemperatureValues();
            // Both unit labels take the column 1 header, which the timer tick and the engineering
            // checkbox set to the temperature unit or to the combo box text.
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
            SavedTabel = true;
            // timerValidate is stopped when the grid is entered, clicked or edited, and this
            // restarts it.
            timerValidate.Start();
        }

        /// <summary>
        /// Converts kelvin to Celsius (K − 273.15) or Fahrenheit (9K/5 − 459.67), or keeps it for
        /// kelvin, chosen by unit codes 32, 33 and 35; any other code returns 0. Example: 300 K
        /// gives 26.85 °C or 80.33 °F.
        /// </summary>
        private float ConvertKelvinToOutputSpann(float InRange, byte MyUnit)
        {
            float ReturnValue = 0;
            switch (MyUnit)
            {
                case 32: // Celsius
                    ReturnValue = (float)(InRange - 273.15);
                    break;
                case 33: // Farehait
                    ReturnValue = (float)(9 * InRange / 5 - 459.67);
                    break;
                case 35: // Kelvin
                    ReturnValue = (float)InRange;
                    break;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Does the same conversion on the value scaled by 1000 and then scales it back. Example:
        /// 300 K becomes 300000, minus 273150 is 26850, and dividing by 1000 gives 26.85 °C.
        /// Unknown unit codes return 0.
        /// </summary>
        private float ConvertToHartOutputSpann(float InRange, byte MyUnit)
        {
            float ReturnValue = 0;
            InRange = InRange * 1000;
            switch (MyUnit)
            {
                case 32: // Celsius
                    ReturnValue = (float)((InRange - 273150) / 1000);
                    break;
                case 33: // Fahrenheit
                    ReturnValue = (float)((9 * InRange / 5 - 459670) / 1000);
                    break;
                case 35: // Kelvin
                    ReturnValue = (float)(InRange / 1000);
                    break;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Inverse of ConvertToHartOutputSpann: turns Celsius, Fahrenheit or kelvin into kelvin
        /// through the ×1000 form. Example: 212 °F gives (212000 + 459670) × 5/9 = 373150, then
        /// 373.15 K. An unknown unit code returns the input unchanged, because ReturnValue is set
        /// before InRange is scaled.
        /// </summary>
        private float ConvertHartOutputSpannToKelvin(float InRange, byte MyUnit)
        {
            float ReturnValue = InRange;
            InRange = InRange * 1000;
            switch (MyUnit)
            {
                case 32: // Celsius
                    ReturnValue = (float)(InRange + 273150) / 1000;
                    break;
                case 33: // Fahrenheit
                    ReturnValue = (float)((InRange + 459670) * 5 / 9) / 1000;
                    break;
                case 35: // Kelvin
                    ReturnValue = (float)InRange / 1000;
                    break;
            }

            return ReturnValue;
        }

        private void TabControl_Leave(object sender, EventArgs e)
        {
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Marks the grid with CustomTabelError and sets ErrorInTabel when the table has fewer than
        /// 3 or more than 51 rows or a value check fails; each failure returns at once, so later
        /// checks and the save-button marker are skipped. The save handler and the timer tick call
        /// it with null arguments, so it must not rely on sender or e.
        /// </summary>
        private void DataGridViewCustomTab_Validating(object sender, CancelEventArgs e)
        {
            // ErrorInTabel is reset first so that an earlier failure does not outlive a corrected
            // table; buttonSaveTabel_Click reads it right after this call.
            ErrorInTabel = false;

            if (DataGridViewCustomTab.RowCount < 3)
            {
                SetError(DataGridViewCustomTab, Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            else if (DataGridViewCustomTab.RowCount > 51)
            {
                SetError(DataGridViewCustomTab, Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            else if (!CheckMaxValueOk())
            {
                SetError(DataGridViewCustomTab, Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            else if (!CheckMinValueOk())
            {
                SetError(DataGridViewCustomTab, Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            else if (!CheckIncreasingValueOk())
            {
                SetError(DataGridViewCustomTab, Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            else
            {
                ClearError(DataGridViewCustomTab);
            }

            if (ErrorInTabel)
            {
                SetError(buttonSaveTabel, Resources.SaveTabel);
                ErrorInTabel = true;
            }
            else
            {
                ClearError(buttonSaveTabel);
            }
        }

        private bool CheckMaxValueOk()
        {
            bool CheckMaxValueOkRet = default;
            CheckMaxValueOkRet = true;
            return CheckMaxValueOkRet;
        }

        private bool CheckMinValueOk()
        {
            bool CheckMinValueOkRet = default;
            CheckMinValueOkRet = true;
            return CheckMinValueOkRet;
        }

        private bool CheckIncreasingValueOk()
        {
            bool CheckIncreasingValueOkRet = default;
            CheckIncreasingValueOkRet = true;
            return CheckIncreasingValueOkRet;
        }

        /// <summary>
        /// Revalidates the table on each tick and sets the column 1 header to the stored
        /// temperature unit from application settings when engineering units are off, otherwise to
        /// the combo box text. The save button stays disabled while SavedTabel is true, so it
        /// becomes clickable again only after a change clears the flag.
        /// </summary>
        private void timerValidateCustomTabel_Tick(object sender, EventArgs e)
        {
            DataGridViewCustomTab_Validating(null, null);
            if (!checkBoxEngineering.Checked)
            {
                var X = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                DataGridViewCustomTab.Columns[1].HeaderText = X.ToString();
            }
            else
            {
                DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
            }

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
        /// Stopping timerValidate on edit, entry and click keeps it from ticking while the user
        /// works in the grid; buttonSaveTabel_Click starts it again.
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
        /// Shows the unit combo box only for engineering units and sets the column 1 header to
        /// match, ignoring any exception from that step. The range boxes and unit labels are then
        /// refreshed, and the table is marked unsaved so that it must be saved again under the new
        /// unit choice.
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

            try
            {
                if (!checkBoxEngineering.Checked)
                {
                    var X = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                    DataGridViewCustomTab.Columns[1].HeaderText = X.ToString();
                }
                else
                {
                    DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
                }
            }
            catch (Exception)
            {
            }
            UpdateTemperatureValues();
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
            SavedTabel = false;
        }

        private void DataGridViewCustomTab_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Gives focus to the grid itself whenever one of its cells is entered.
            DataGridViewCustomTab.Select();
        }

        /// <summary>
        /// Edits in column 0 or 1 of a data row mark the table unsaved; row index -1 is the header
        /// row and is ignored. The indices are compared as strings, and any exception is swallowed.
        /// </summary>
        private void DataGridViewCustomTab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string ColumnIndex = e.ColumnIndex.ToString();
                string RowIndex = e.RowIndex.ToString();

                if (RowIndex != "-1")
                {
                    if (ColumnIndex == "0")
                    {
                        SavedTabel = false;
                    }
                    else if (ColumnIndex == "1")
                    {
                        SavedTabel = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void DataGridViewCustomTab_ColumnContextMenuStripChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A change to a column's context menu also counts as an unsaved change.
            SavedTabel = false;
        }

        private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any non-empty text puts a Log is on marker on the box; empty text clears it.
        /// </summary>
        private void textBoxLogOn_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxLogOn.Text != "")
            {
                SetError(textBoxLogOn, "Log is on");
            }
            else
            {
                ClearError(textBoxLogOn);
            }
        }

        /// <summary>
        /// Empty input is rewritten to 0 before parsing. The text must parse as an int no larger
        /// than 16777215, the largest value that fits in three bytes; otherwise an error marker is
        /// set.
        /// </summary>
        private void textBoxHartAssemblyNumber_Validating(object sender, CancelEventArgs e)
        {
            int MyNumber = default;
            if (textBoxHartAssemblyNumber.Text == "")
                textBoxHartAssemblyNumber.Text = "0";

            if (!int.TryParse(textBoxHartAssemblyNumber.Text, out MyNumber))
            {
                SetError(textBoxHartAssemblyNumber, Resources.MustBeNumeric);
            }
            else if (MyNumber > 16777215)
            {
                SetError(textBoxHartAssemblyNumber, Resources.InvalidValue);
            }
            else
            {
                ClearError(textBoxHartAssemblyNumber);
            }
        }

        /// <summary>
        /// Every added column is made unsortable so header clicks cannot reorder rows; the save and
        /// update routines take the range from the first and last rows, so entry order matters.
        /// Errors here are ignored.
        /// </summary>
        private void DataGridViewCustomTab_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Disable sorting on all columns
                ((DataGridView)sender).Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch
            {
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true and it exists, and base.Dispose runs
        /// in finally so the form is disposed even if that call throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
