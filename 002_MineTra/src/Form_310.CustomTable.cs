/*
 * Lets the user edit a two-column lookup table in a grid and turns its first and last rows into
 * range limits on the shared FormTabel object. Any edit clears the saved flag and stops a
 * validation timer. The save handler validates the grid, picks the output unit from either the
 * engineering check box or the sensor type, and hands the grid's data table to FormTabel. It then
 * reads the lower and upper limits, scales them, writes the range fields and restarts the timer.
 * Each timer tick re-validates the grid, refreshes the value column header and enables the save
 * button only while changes are unsaved. UpDateTable repeats the row scan without choosing a unit,
 * and three helpers convert spans between Kelvin and the HART temperature units.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MineTra;

namespace MineTra
{
    // Custom Tabel
    public partial class Form_310 : FormTransmitter
    {

        // This is a Custom tabel that the user can edit using a DataGridView

        // Reset Input Table
        private void buttonClearTabel_Click(object sender, EventArgs e)
        {
            // Removes every row from the table the user edits, so the next save or UpDateTable
            // sees an empty table and sets no limits from rows.
            this.InPutTabelData.Clear();
        }


        // Move the data to the clas MineTra._330.CustomTabel
        private void UpDateTable()
        {

            // Assigns the same DataTable reference, so FormTabel reads the user's edited data
            // directly rather than a snapshot of it.
            this.FormTabel.MyCustomTabel = InPutTabelData;

            // Check output unit is temperature
            switch (FormTabel.UnitNumber)
            {
                case globals.Unit_Deg_C:
                case globals.Unit_Deg_F:
                case globals.Kelvin:
                    this.FormTabel.IsTemperature = true;
                    break;
                default:
                    this.FormTabel.IsTemperature = false;
                    break;
            }
            // Check output unit is engineering temperature
            if (this.FormTabel.UnitClass == (byte)globals.SensorClass.Temp)
            {
                this.FormTabel.IsTemperature = true;
            }
            else
            {
                this.FormTabel.IsTemperature = false;
            }

            System.Data.DataRow dr = null;

            // Determine the number of rows in the table using the Count property.  
            this.FormTabel.ActualRows = this.FormTabel.MyCustomTabel.Rows.Count;
            // RowCount is used to detect the last row. In a one-row table, row 0 is both first and
            // last, so both limits come from that single row.
            int RowCount = this.FormTabel.MyCustomTabel.Rows.Count;
            int RowIndex = 0;

            // Rows are read by index. RowIndex advances in both the try and the catch, so a bad
            // row does not shift which rows count as first and last.
            foreach (var tempLoopVar_dr in this.FormTabel.MyCustomTabel.Rows)
            {
                try
                {
                    dr = this.FormTabel.MyCustomTabel.Rows[RowIndex];

                    // Pick up the MaxLower value (only one value)
                    if (RowIndex == 0)
                    {
                        // Column 1 holds the output value. For a raw temperature sensor with a
                        // temperature output unit, it is turned into thousandths of a Kelvin;
                        // other sensors keep the value unchanged.
                        int val = Convert.ToInt32(dr[1]);
                        if (this.FormTabel.IsTemperature)
                        {
                            switch (FormTransmitter.HartOutputUnitCode)
                            {
                                case globals.Unit_Deg_C:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        // Celsius to milli-Kelvin, for example 20 gives 20000 +
                                        // 273150 = 293150.
                                        val = (val * 1000) + 273150;
                                    }
                                    break;
                                case globals.Unit_Deg_F:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        // Fahrenheit to milli-Kelvin with integer division, for
                                        // example 32 gives (32000 + 459670) * 5 / 9 = 273150;
                                        // fractions are truncated.
                                        val = ((val * 1000) + 459670) * 5 / 9;
                                    }
                                    break;
                                case globals.Kelvin:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        // Kelvin needs only the scaling by 1000, for example 300
                                        // gives 300000.
                                        val = val * 1000;
                                    }
                                    break;
                            }

                            this.FormTabel.MaxLower = val;
                        }
                        else
                        {
                            // Value is already in mV
                            this.FormTabel.MaxLower = val;
                        }
                    }

                    // Pick up the MaxUpper value (only one value)
                    if (RowCount == (RowIndex + 1))
                    {
                        // The last row gives the upper limit, using the same unit conversion as
                        // the first row.
                        int val = Convert.ToInt32(dr[1]);

                        if (this.FormTabel.IsTemperature)
                        {
                            switch (FormTransmitter.HartOutputUnitCode)
                            {
                                case globals.Unit_Deg_C:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        val = (val * 1000) + 273150;
                                    }
                                    break;
                                case globals.Unit_Deg_F:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        val = ((val * 1000) + 459670) * 5 / 9;
                                    }
                                    break;
                                case globals.Kelvin:
                                    if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                    {
                                        val = val * 1000;
                                    }
                                    break;
                            }
                            this.FormTabel.MaxUpper = val;

                            // If the tabel output is raw temperature code
                            // Then a pt100 type 58 is selected
                            // Secound value shot be > 100 for a type 058
                            if (this.HartRawSensorCode == 58)
                            {
                                // Column 0 of the last row decides the raw code when it is 58: a
                                // value of 100 or less switches it to 36, anything above keeps 58.
                                // The result is also copied to FormTabel.UnitRawCode, so 100 gives
                                // 36 and 101 gives 58.
                                val = Convert.ToInt32(dr[0]);
                                if (val <= 100)
                                {
                                    this.HartRawSensorCode = 36;
                                    FormTabel.UnitRawCode = HartRawSensorCode;
                                }
                                else
                                {
                                    this.HartRawSensorCode = 58;
                                    FormTabel.UnitRawCode = HartRawSensorCode;
                                }
                            }
                        }
                        else
                        {
                            // Value is already in mV
                            this.FormTabel.MaxUpper = val;
                        }
                    }
                    RowIndex++;
                }
                catch (Exception ex)
                {
                    // The message shows the index of the row that failed to convert; the loop then
                    // continues with the next row.
                    MessageBox.Show("Error in data tabel " + RowIndex);
                    RowIndex++;
                }
                // Point of no return. The tabel must no be changed now.
                FormTabel.TabelComplete = true;
            }

            // TempClass refers to the same object as FormTabel; it is only a shorter name for
            // reading the limits.
            MineTra._330.CustomTabel TempClass = FormTabel;

            if (SensorType == ((byte)globals.Sensor_Type.Raw_Temp_Sensor))
            {
                // For raw temperature sensors the limits are held in thousandths, so they are
                // divided back, for example 293150 becomes 293.15.
                rangeMaxUpper = (decimal)(((TempClass.MaxUpper)) / 1000m);
                rangeMinLower = (decimal)(((TempClass.MaxLower)) / 1000m);
                MinSpann = 0m;
            }
            else
            {
                // For other sensors the stored limits become the range fields without scaling.
                rangeMaxUpper = (decimal)((TempClass.MaxUpper));
                rangeMinLower = (decimal)((TempClass.MaxLower));
                MinSpann = 0m;
            }
            // The range fields must be set before this call. The custom range boxes below then
            // copy the main range text boxes.
            UpdateTemperatureValues();

            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
        }

        // The user wants to save the table. Validate and move it to the global class

        private void buttonSaveTabel_Click(object sender, EventArgs e)
        {
            // The table counts as saved from the start of the handler, and is marked saved again
            // at the end whether or not validation passed.
            SavedTabel = true;
            // The validation handler is called directly with null arguments. It reads only the
            // grid and sets ErrorInTabel, which gates everything up to CompareTabelData.
            DataGridViewCustomTab_Validating(null, null);
            if (!ErrorInTabel)
            {
                // Move the data to the global class
                // Special treatment needed for PT100 raw temperature measurment.
                // Only select output unit (except temperature) for special tables
                if (checkBoxEngineering.Checked)
                {
                    // Tabel will if needed be converted in the transmitter before transmitted.
                    Temperature = false;
                    // In engineering mode, the selected ComboOtherUnit item supplies the unit
                    // name, id and class. The id and class are also cast to bytes for
                    // HartSensorCode and HartSensorClass, so an item must be selected before
                    // saving in this mode.
                    FormTabel.UnitName = ((Unit)ComboOtherUnit.SelectedItem).Name;
                    FormTabel.UnitNumber = ((Unit)ComboOtherUnit.SelectedItem).Id;
                    FormTabel.UnitClass = ModuleC220Globals.UnitClass(((Unit)ComboOtherUnit.SelectedItem).Id);
                    HartSensorClass = (byte)FormTabel.UnitClass;
                    HartSensorCode = (byte)((Unit)ComboOtherUnit.SelectedItem).Id;
                }
                // Here we are using Mv values 
                // Only if Raw Pt 100 060 should we do something special
                else
                {
                    // Without engineering mode, the sensor type picks the unit. A raw temperature
                    // sensor takes the HART output unit, and other types either set raw codes or
                    // take the HART output unit and class.
                    if (SensorType == ((byte)globals.Sensor_Type.Raw_Temp_Sensor))
                    {
                        // Tabel will if needed be converted in the transmitter before beeing transmitted.
                        Temperature = true;

                        // Move the data to the global class
                        FormTabel.MyCustomTabel = InPutTabelData;
                        //User decides output tabel unit.
                        FormTabel.UnitNumber = FormTransmitter.HartOutputUnitCode;

                    }
                    else if (SensorType == ((byte)globals.Sensor_Type.Raw_362_Sensor))
                    {
                        // We are using programing for raw mV signals
                        FormTabel.UnitRawCode = 58;     // 058
                        FormTabel.UnitRawClass = 83;   // 083
                    }
                    else if (SensorType == ((byte)globals.Sensor_Type.Raw_325_Sensor))
                    {
                        //No special requerements
                    }
                    else
                    {
                        //No special requerements
                        Temperature = false;
                        // Sensors without special handling take both unit number and unit class
                        // from the current HART output settings.
                        FormTabel.UnitNumber = FormTransmitter.HartOutputUnitCode;
                        FormTabel.UnitClass = FormTransmitter.HartOutputUnitClass;
                    }
                }


                // Move the data from users editor to the global class
                FormTabel.MyCustomTabel = InPutTabelData;


                // Determine if display values are in temp
                switch (FormTabel.UnitNumber)
                {
                    // Here the temperature flag depends only on the unit number chosen above:
                    // Celsius, Fahrenheit and Kelvin count as temperature.
                    case globals.Unit_Deg_C:
                    case globals.Unit_Deg_F:
                    case globals.Kelvin:
                        FormTabel.IsTemperature = true;
                        break;
                    default:
                        FormTabel.IsTemperature = false;
                        break;
                }

                System.Data.DataRow dr = null;

                // Determine the number of rows in the table using the Count property.  
                FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
                // The same first-row and last-row scan as UpDateTable follows, but it uses
                // decimals so that fractional entries survive until the final rounding.
                int RowCount = FormTabel.MyCustomTabel.Rows.Count;
                int RowIndex = 0;

                foreach (var tempLoopVar_dr in FormTabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        dr = FormTabel.MyCustomTabel.Rows[RowIndex];

                        // Pick up the MaxLower value (only one value)
                        if (RowIndex == 0)
                        {
                            // For non-temperature output the value is stored in thousandths and
                            // rounded to an int, for example 4.25 gives 4250.
                            decimal val = Convert.ToDecimal(dr[1]);

                            // If Hart output is in temperatue we use the full value. Temperature is in decimals
                            if (FormTabel.IsTemperature)
                            {
                                // We need to transform the temperatue form mV to right unit for the tabel.
                                switch (FormTransmitter.HartOutputUnitCode)
                                {
                                    case globals.Unit_Deg_C:
                                        if (SensorType == ((byte)globals.Sensor_Type.Raw_Temp_Sensor))
                                        {
                                            // Celsius to milli-Kelvin in decimal, for example 20.5
                                            // gives 20500 + 273150 = 293650.
                                            val = (val * 1000m) + 273150m;
                                        }
                                        break;
                                    case globals.Unit_Deg_F:
                                        if (SensorType == ((byte)globals.Sensor_Type.Raw_Temp_Sensor))
                                        {
                                            // Fahrenheit to milli-Kelvin in decimal, for example
                                            // 33 gives (33000 + 459670) * 5 / 9 = 273705.55…,
                                            // which is rounded when stored.
                                            val = ((val * 1000m) + 459670m) * 5m / 9m;
                                        }
                                        break;
                                    case globals.Kelvin:
                                        if (SensorType == ((byte)globals.Sensor_Type.Raw_Temp_Sensor))
                                        {
                                            val = val * 1000m;
                                        }
                                        break;
                                }

                                // Convert.ToInt32 on a decimal rounds to the nearest integer, with
                                // halves going to the even neighbour, so 273705.55… is stored as
                                // 273706.
                                FormTabel.MaxLower = Convert.ToInt32(val);
                            }
                            else
                            {
                                // No temperature no decimals - round off.
                                FormTabel.MaxLower = Convert.ToInt32(val * 1000m);
                            }
                        }

                        // Pick up the MaxUpper value (only one value)
                        if (RowCount == (RowIndex + 1))
                        {
                            // The last row supplies the upper limit, converted and rounded the
                            // same way as the lower limit.
                            decimal val = Convert.ToDecimal(dr[1]);

                            // If Hart output is in temperatue we use the full value. Temperature is in decimals
                            if (FormTabel.IsTemperature)
                            {
                                // We need to transform the temperatue form mV to right unit for the tabel.
                                switch (FormTransmitter.HartOutputUnitCode)
                                {
                                    case globals.Unit_Deg_C:
                                        if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                        {
                                            val = (val * 1000m) + 273150m;
                                        }
                                        break;
                                    case globals.Unit_Deg_F:
                                        if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                        {
                                            val = ((val * 1000m) + 459670m) * 5m / 9m;
                                        }
                                        break;
                                    case globals.Kelvin:
                                        if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                                        {
                                            val = val * 1000m;
                                        }
                                        break;
                                }
                                FormTabel.MaxUpper = Convert.ToInt32(val);
                                // If the tabel output is raw temperature code
                                // Then a pt100 type 58 is selected
                                // Secound value shot be > 100 for a type 058
                                if (this.HartRawSensorCode == 58)
                                {
                                    // Same raw-code decision as in UpDateTable: column 0 of the
                                    // last row at or below 100 selects 36, above 100 keeps 58.
                                    val = Convert.ToDecimal(dr[0]);
                                    if (val <= 100m)
                                    {
                                        this.HartRawSensorCode = 36;
                                        FormTabel.UnitRawCode = HartRawSensorCode;
                                    }
                                    else
                                    {
                                        this.HartRawSensorCode = 58;
                                        FormTabel.UnitRawCode = HartRawSensorCode;
                                    }
                                }
                            }
                            else
                            {
                                // No temperature no decimals - round off.
                                FormTabel.MaxUpper = Convert.ToInt32(val * 1000m);
                            }
                        }
                        // RowIndex is advanced after both limit checks, so a single-row table sets
                        // lower and upper from row 0.
                        RowIndex++;
                    }
                    catch (Exception ex)
                    {
                        // A row that cannot be converted is reported by index and skipped; any
                        // limit it would have set keeps its previous value.
                        MessageBox.Show("Error in data tabel " + RowIndex);
                        RowIndex++;
                    }
                    // Point of no return. The tabel must no be changed now.
                    FormTabel.TabelComplete = true;
                }

                MineTra._330.CustomTabel TempClass2 = FormTabel;

                if (SensorType == (byte)globals.Sensor_Type.Raw_Temp_Sensor)
                {
                    this.Temperature = true;
                    // Raw temperature limits are stored in thousandths and divided by 1000 for the
                    // range fields, for example 300000 gives 300.
                    rangeMaxUpper = (decimal)(((TempClass2.MaxUpper)) / 1000m);
                    rangeMinLower = (decimal)(((TempClass2.MaxLower)) / 1000m);
                    MinSpann = 0m;
                }
                else
                {
                    // The larger limit always becomes the upper range, so a descending table still
                    // gives lower ≤ upper; for example, a first row of 20000 and a last row of
                    // 4000 give upper 20000 and lower 4000.
                    if (TempClass2.MaxUpper >= TempClass2.MaxLower)
                    {
                        rangeMaxUpper = (decimal)((TempClass2.MaxUpper));
                        rangeMinLower = (decimal)((TempClass2.MaxLower));
                        MinSpann = 0m;
                    }
                    else
                    {
                        rangeMaxUpper = (decimal)((TempClass2.MaxLower));
                        rangeMinLower = (decimal)((TempClass2.MaxUpper));
                        MinSpann = 0m;
                    }
                }

                // CompareTabelData gets the same table reference as the grid data.
                CompareTabelData = this.InPutTabelData;
            }

            // Runs even when validation failed; in that case the range fields keep whatever values
            // they held before.
            UpdateTemperatureValues();

            // Both unit labels show the value column header, which the timer tick and the
            // engineering check box keep in step with the chosen unit.
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
            
            SavedTabel = true;
            // Restarts periodic validation, which editing, entering or clicking the grid stops.
            timerValidate.Start();
        }

 
        //Convert Kelvin to Ouptut Temperature Unit (Fahrenheit or Celsius)
        private float ConvertKelvinToOutputSpann(float InRange, byte MyUnit)
        {
            // Converts Kelvin to the output unit, for example 300 gives 26.85 for Celsius and
            // 80.33 for Fahrenheit. An unrecognised unit returns 0.
            float RangeLowermV = 0.0f;
            switch (MyUnit)
            {
                //Celsius
                case globals.Unit_Deg_C:
                    RangeLowermV = (float)(InRange - 273.15);
                    break;
                //Fahrenheit
                case globals.Unit_Deg_F:
                    RangeLowermV = (float)((((9.0 * InRange) / 5.0)) - 459.67);
                    break;
                //Kelvin
                case globals.Kelvin:
                    RangeLowermV = InRange;
                    break;
            }
            return RangeLowermV;
        }
        //Convert to Hart Output Span (Mv * 1000 or Deg_C * 1000 or Deg_F * 1000)
        private float ConvertToHartOutputSpann(float InRange, byte MyUnit)
        {
            float RangeLowerOutput = 0.0f;
            // The input is scaled by 1000 and divided back in each case, so the result matches
            // ConvertKelvinToOutputSpann apart from float rounding. For example, 300 for Celsius
            // gives (300000 − 273150) / 1000 = 26.85, and an unrecognised unit returns 0.
            InRange *= 1000;
            switch (MyUnit)
            {
                // Celsius
                case globals.Unit_Deg_C:
                    RangeLowerOutput = (float)(((InRange - 273150) / 1000));
                    break;
                // Fahrenheit
                case globals.Unit_Deg_F:
                    // Fahrenheit case: 300 gives (540000 - 459670) / 1000 = 80.33.
                    RangeLowerOutput = (float)((((9.0 * InRange) / 5.0) - (459.67 * 1000)) / 1000);
                    break;
                // Kelvin
                case globals.Kelvin:
                    RangeLowerOutput = (float)((InRange) / 1000);
                    break;
            }
            return RangeLowerOutput;
        }
        //Convert Hart Output Span to Kelvin
        private float ConvertHartOutputSpannToKelvin(float InRange, byte MyUnit)
        {
            // RangeOut starts at the unscaled input, so an unrecognised unit returns the input
            // unchanged.
            float RangeOut = InRange;
            InRange *= 1000;
            switch (MyUnit)
            {
                // Celsius
                case globals.Unit_Deg_C:
                    // Celsius back to Kelvin, for example 26.85 gives (26850 + 273150) / 1000 =
                    // 300.
                    RangeOut = (float)((InRange) + 273.15 * 1000) / 1000;
                    break;
                // Fahrenheit
                case globals.Unit_Deg_F:
                    // Fahrenheit back to Kelvin, for example 80.33 gives (80330 + 459670) * 5 / 9
                    // / 1000 = 300, the inverse of the helpers above.
                    RangeOut = (float)(((InRange + 459.67 * 1000) * 5.0) / (9.0)) / 1000;
                    break;
                // Kelvin
                case globals.Kelvin:
                    RangeOut = (float)((InRange) / 1000);
                    break;
            }
            return RangeOut;
        }

        private void TabControl_Leave(object eventSender, EventArgs eventArgs)
        {

        }

        private void TabControl_Selected(object eventSender, TabControlEventArgs eventArgs)
        {
        }


        // Validate DataGridViewCustom 

        private void DataGridViewCustomTab_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The flag is cleared first, and each check below sets the grid error and returns at
            // the first failure. A table passes only with 3 to 51 grid rows.
            ErrorInTabel = false;

            // Fewer than three grid rows are rejected.
            if (DataGridViewCustomTab.RowCount < 3)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            // More than 51 grid rows are rejected.
            if (DataGridViewCustomTab.RowCount > 51)
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            if (!CheckMaxValueOk())
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            if (!CheckMinValueOk())
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }
            if (!CheckIncreasingValueOk())
            {
                SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
                ErrorInTabel = true;
                return;
            }

            // Reached only when every check passed, so the grid error is cleared.
            ClearError(DataGridViewCustomTab);

            if (!ErrorInTabel)
            {
                ClearError(buttonSaveTabel);
            }
            else
            {
                SetError(buttonSaveTabel, My.Resources.Resources.SaveTabel);
                ErrorInTabel = true;
            }
        }

        private bool CheckMaxValueOk()
        {
            return true;        // Value is OK
        }

        private bool CheckMinValueOk()
        {
            return true;        // Value is OK
        }

        private bool CheckIncreasingValueOk()
        {
            return true;        // Value is OK
        }
        
        private void timerValidateCustomTabel_Tick(object eventSender, EventArgs eventArgs)
        {
            // Each tick re-validates the grid, so error marks follow the data even without a save.
            DataGridViewCustomTab_Validating(null, null);

            if (checkBoxEngineering.Checked == false)
            {
                // Outside engineering mode, the value column header shows the temperature unit
                // from the saved settings; otherwise it shows the text of ComboOtherUnit.
                TemperatureUnit TempUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                DataGridViewCustomTab.Columns[1].HeaderText = TempUnit.ToString();
            }
            else
            {
                DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
            }

            // The save button is enabled only while there are unsaved changes.
            if (SavedTabel)
            {
                buttonSaveTabel.Enabled = false;
            }
            else
            {
                buttonSaveTabel.Enabled = true;
            }
        }

        private void DataGridViewCustomTab_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stops the timer so ticks do not re-validate or rename the header during an edit;
            // only the save handler starts it again.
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

        private void checkBoxEngineering_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            // The unit combo box is shown only in engineering mode, where it supplies the table's
            // output unit.
            if (checkBoxEngineering.Checked)
            {
                ComboOtherUnit.Visible = true;
            }
            else
            {
                ComboOtherUnit.Visible = false;
            }
            // Exceptions while setting the header, such as a grid without a second column, are
            // ignored so the range labels below are still updated.
            try
            {
                if (checkBoxEngineering.Checked == false)
                {
                    TemperatureUnit TempUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                    DataGridViewCustomTab.Columns[1].HeaderText = TempUnit.ToString();
                }
                else
                {
                    DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
                }
            }
            catch (Exception ex)
            {
            }

            UpdateTemperatureValues();

            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;

            // Changing the unit mode marks the table unsaved, so the next tick re-enables the save
            // button.
            SavedTabel = false;

        }

        private void DataGridViewCustomTab_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Selecting the grid on cell entry gives it focus.
            DataGridViewCustomTab.Select();
        }

        private void DataGridViewCustomTab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                String Col = e.ColumnIndex.ToString();
                // A row index of −1 means the column header. Only value changes in columns 0 or 1
                // of a data row mark the table unsaved.
                if (e.RowIndex.ToString() != "-1")
                {
                    // Set Saved to false if we change value in the cell
                    if (Col == "0" || Col == "1") { SavedTabel = false; }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void DataGridViewCustomTab_ColumnContextMenuStripChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Any change to a column's context menu also marks the table unsaved.
            SavedTabel = false;
        }

        private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void textBoxLogOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any non-empty log text shows "Log is on" through the error display; empty text
            // clears it.
            if (textBoxLogOn.Text != "")
            {
                SetError(textBoxLogOn, "Log is on");
            }
            else
            {
                ClearError(textBoxLogOn);
            }

        }



        private void textBoxHartAssemblyNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int i = 0;
            if (textBoxHartAssemblyNumber.Text == "")
            {
                // An empty box is written back as "0", so it passes as zero.
                textBoxHartAssemblyNumber.Text = "0";
            }
            if (int.TryParse(textBoxHartAssemblyNumber.Text, out i) == false)
            {
                SetError(textBoxHartAssemblyNumber, My.Resources.Resources.MustBeNumeric);
                return;
            }
            // 16777216 is 2^24, so an accepted number must fit in 24 bits.
            if (i >= 16777216)
            {
                SetError(textBoxHartAssemblyNumber, My.Resources.Resources.InvalidValue);
                return; 
            }

            ClearError(textBoxHartAssemblyNumber);
        }

        private void DataGridViewCustomTab_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Turning off sorting keeps rows in entered order, since the first and last rows
            // supply the lower and upper limits.
            try
            {
                ((DataGridView)sender).Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch
            {

            }
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The designer components are disposed only on an explicit dispose. The base class
                // is disposed in all cases, even if that step throws.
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
