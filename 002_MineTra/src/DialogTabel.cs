using System;
using System.Data;
using System.Windows.Forms;
using MineTra._330;
using MineTra.Properties;

namespace MineTra
{
    /// <summary>
    /// Edits the custom linearisation table of an SC1504 transmitter (the lookup table sensors
    /// 201-208). The grid starts with the transmitter's MyCompleteTabel; OK stores the edited
    /// pairs, unit and limits back into that table, Cancel leaves it as it was.
    /// </summary>
    public partial class DialogTabel
    {
        /// <summary>
        /// Most data pairs the device table holds (two blocks of 25).
        /// </summary>
        private const int MaxPairs = 50;

        private SC1504 MyTransmitter;
        private DataTable InPutTabelData;
        private bool ErrorInTabel;

        /// <summary>
        /// The transmitter is taken by reference from the calling form, and the table is stored in
        /// its MyCompleteTabel. The connection text of the form (its wiring) is the caption.
        /// </summary>
        public DialogTabel(ref SC1504 transmitter, ref string connectionName)
        {
            InitializeComponent();
            MyTransmitter = transmitter;
            Text = connectionName;
            labelSensor.Text = MyTransmitter.MyCompleteSensor.ComboBoxName + "  " + connectionName;

            // Engineering units, in the order of the forms' own unit lists.
            int[] units = { 21, 120, 6, 7, 8, 11, 12, 14, 237, 15, 16, 19, 22, 26, 28, 131, 40, 41, 43, 112, 113, 236, 240, 241,
                44, 45, 47, 48, 49, 242, 60, 61, 63, 125, 73, 74, 80, 81, 82, 92, 119, 127, 243, 244, 57, 59, 36, 58, 39, 245,
                37, 163, 56, 66, 67, 246, 247, 248, 249 };
            ComboOtherUnit.Items.Clear();
            foreach (int id in units)
            {
                ComboOtherUnit.Items.Add(new Unit(id, ModuleC220Globals.UnitName(id)));
            }

            InPutTabelData = new DataTable();
            InPutTabelData.Columns.Add(InputHeader(MyTransmitter.MyCompleteSensor.SensorNumber), typeof(string));
            InPutTabelData.Columns.Add(ModuleC220Globals.UnitName(TemperatureUnitCode()), typeof(string));

            CustomTabel tabel = MyTransmitter.MyCompleteTabel;
            if (tabel != null && tabel.MyCustomTabel != null)
            {
                // Each pair is copied as decimal text; a row that does not convert is reported and
                // left out.
                foreach (DataRow row in tabel.MyCustomTabel.Rows)
                {
                    try
                    {
                        InPutTabelData.Rows.Add(Convert.ToDecimal(row[0]).ToString(), Convert.ToDecimal(row[1]).ToString());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error in data tabel");
                    }
                }

                // A table in another unit than the three temperature units is an engineering unit
                // table, so its unit is shown selected.
                if (tabel.MyCustomTabel.Rows.Count > 0 && tabel.UnitNumber != 32 && tabel.UnitNumber != 33 && tabel.UnitNumber != 35)
                {
                    ComboOtherUnit.Text = ModuleC220Globals.UnitName(tabel.UnitNumber);
                    checkBoxEngineering.Checked = true;
                }
            }

            DataGridViewCustomTab.DataSource = InPutTabelData;
            UpDateRowsNumber();
        }

        /// <summary>
        /// Header of the input column: voltage and thermocouple tables take mV, the resistance and
        /// Callendar-Van Dusen tables ohm.
        /// </summary>
        private static string InputHeader(byte sensorNumber)
        {
            switch (sensorNumber)
            {
                case 201:
                case 208:
                    return "mV";
                default:
                    return "Resistance(ohm)";
            }
        }

        /// <summary>
        /// Unit code of the temperature unit the user works in: 32 °C, 33 °F, 35 K.
        /// </summary>
        private static int TemperatureUnitCode()
        {
            switch (Settings.Default.CurrentTemperatureUnit)
            {
                case "°F":
                    return ModuleC220Globals.UNIT_Fahrenheit;
                case "K":
                    return ModuleC220Globals.UNIT_Kelvin;
                default:
                    return ModuleC220Globals.UNIT_Celsius;
            }
        }

        private void checkBoxEngineering_CheckedChanged(object sender, EventArgs e)
        {
            ComboOtherUnit.Enabled = checkBoxEngineering.Checked;
            if (checkBoxEngineering.Checked)
            {
                if (ComboOtherUnit.SelectedIndex < 0 && ComboOtherUnit.Items.Count > 0)
                {
                    ComboOtherUnit.SelectedIndex = 0;
                }
                DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
            }
            else
            {
                DataGridViewCustomTab.Columns[1].HeaderText = ModuleC220Globals.UnitName(TemperatureUnitCode());
            }
        }

        private void ComboOtherUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboOtherUnit.SelectedIndex >= 0 && checkBoxEngineering.Checked)
            {
                DataGridViewCustomTab.Columns[1].HeaderText = ((Unit)ComboOtherUnit.SelectedItem).Name;
            }
        }

        private void buttonClearTabel_Click(object sender, EventArgs e)
        {
            InPutTabelData.Clear();
        }

        private void ButtonInsertRow_Click(object sender, EventArgs e)
        {
            if (InPutTabelData.Rows.Count >= MaxPairs)
            {
                MessageBox.Show("Max 50 points");
                return;
            }

            if (DataGridViewCustomTab.SelectedRows.Count > 0)
            {
                // The new row has 0 in both cells and goes directly under the first selected row.
                DataRow myrow = InPutTabelData.NewRow();
                myrow[0] = "0";
                myrow[1] = "0";
                int index = Math.Min(DataGridViewCustomTab.SelectedRows[0].Index + 1, InPutTabelData.Rows.Count);
                InPutTabelData.Rows.InsertAt(myrow, index);
            }
            else
            {
                MessageBox.Show("No row is selected.");
            }
            UpDateRowsNumber();
        }

        private void ButtonRemoveRow_Click(object sender, EventArgs e)
        {
            if (DataGridViewCustomTab.SelectedRows.Count > 0)
            {
                // Selected rows are removed from last to first; the new-entry row cannot be
                // removed and is skipped.
                for (int index = DataGridViewCustomTab.SelectedRows.Count - 1; index >= 0; index--)
                {
                    try
                    {
                        DataGridViewCustomTab.Rows.RemoveAt(DataGridViewCustomTab.SelectedRows[index].Index);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                MessageBox.Show("No rows to remove");
            }
            UpDateRowsNumber();
        }

        private void ButtonPaste_Click(object sender, EventArgs e)
        {
            PasteRows();
            UpDateRowsNumber();
        }

        private void DataGridViewCustomTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    if (DataGridViewCustomTab.SelectedCells.Count > 0)
                    {
                        Clipboard.SetDataObject(DataGridViewCustomTab.GetClipboardContent());
                    }
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.V)
                {
                    PasteRows();
                    UpDateRowsNumber();
                    e.Handled = true;
                }
            }
        }

        private void DataGridViewCustomTab_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Non-numerical value in the table");
        }

        private void DataGridViewCustomTab_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            UpDateRowsNumber();
        }

        private void DataGridViewCustomTab_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpDateRowsNumber();
        }

        /// <summary>
        /// Row headers are 1-based: row 0 shows "1".
        /// </summary>
        private void UpDateRowsNumber()
        {
            for (int i = 0; i < DataGridViewCustomTab.Rows.Count; i++)
            {
                DataGridViewCustomTab.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Adds the clipboard text as rows: one line a pair, the two values split by a tab (as
        /// copied from a spreadsheet).
        /// </summary>
        private void PasteRows()
        {
            if (!Clipboard.ContainsText())
            {
                return;
            }
            string[] lines = Clipboard.GetText().Replace("\r", "").Split('\n');
            foreach (string line in lines)
            {
                if (line == "")
                {
                    continue;
                }
                string[] pair = line.Split('\t');
                if (InPutTabelData.Rows.Count >= MaxPairs)
                {
                    MessageBox.Show("Max 50 points");
                    return;
                }
                try
                {
                    InPutTabelData.Rows.Add(pair[0], pair.Length > 1 ? pair[1] : "0");
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid indata " + pair[0]);
                    return;
                }
            }
        }

        /// <summary>
        /// The table must hold between 2 and 50 pairs (3 to 51 grid rows with the new-entry row).
        /// </summary>
        private void DataGridViewCustomTab_Validating()
        {
            ErrorInTabel = InPutTabelData.Rows.Count < 2 || InPutTabelData.Rows.Count > MaxPairs;
        }

        /// <summary>
        /// Stores the pairs, the unit and the limits in the transmitter's MyCompleteTabel and
        /// closes with OK. Limits are kept in thousandths like the device values: temperature
        /// tables in thousandths of a kelvin, other units in thousandths of the unit.
        /// </summary>
        private void buttonSaveTabel_Click(object sender, EventArgs e)
        {
            DataGridViewCustomTab.EndEdit();
            DataGridViewCustomTab_Validating();
            if (ErrorInTabel)
            {
                MessageBox.Show(My.Resources.Resources.CustomTabelError);
                return;
            }

            CustomTabel tabel = MyTransmitter.MyCompleteTabel;
            if (tabel == null)
            {
                tabel = new CustomTabel();
                MyTransmitter.MyCompleteTabel = tabel;
            }

            if (checkBoxEngineering.Checked && ComboOtherUnit.SelectedIndex >= 0)
            {
                Unit unit = (Unit)ComboOtherUnit.SelectedItem;
                tabel.UnitNumber = unit.Id;
                tabel.UnitName = unit.Name;
            }
            else
            {
                tabel.UnitNumber = TemperatureUnitCode();
                tabel.UnitName = ModuleC220Globals.UnitName(tabel.UnitNumber);
            }
            tabel.UnitClass = ModuleC220Globals.UnitClass(tabel.UnitNumber);
            tabel.IsTemperature = tabel.UnitNumber == 32 || tabel.UnitNumber == 33 || tabel.UnitNumber == 35;

            tabel.MyCustomTabel = InPutTabelData;
            tabel.ActualRows = InPutTabelData.Rows.Count;
            int lastRow = InPutTabelData.Rows.Count - 1;
            for (int rowcounter = 0; rowcounter <= lastRow; rowcounter++)
            {
                try
                {
                    decimal val = Convert.ToDecimal(InPutTabelData.Rows[rowcounter][1]);
                    if (rowcounter == 0)
                    {
                        tabel.MaxLower = ToDeviceValue(val, tabel);
                    }
                    if (rowcounter == lastRow)
                    {
                        tabel.MaxUpper = ToDeviceValue(val, tabel);
                    }
                }
                catch (Exception)
                {
                    // A row whose value cannot be converted shows its index, and the loop then
                    // moves on to the remaining rows.
                    MessageBox.Show("Error in data tabel " + rowcounter);
                }
            }
            tabel.MinSpann = tabel.IsTemperature ? 10000 : 0;
            tabel.TabelNumber = MyTransmitter.MyCompleteSensor.SensorNumber;
            tabel.TabelComplete = true;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Example: 25 °C gives 25 * 1000 + 273150 = 298150, and 77 °F gives
        /// (77000 + 459670) * 5 / 9 = 298150.
        /// </summary>
        private static int ToDeviceValue(decimal val, CustomTabel tabel)
        {
            switch (tabel.IsTemperature ? tabel.UnitNumber : 0)
            {
                case 32:
                    return Convert.ToInt32(val * 1000M + 273150M);
                case 33:
                    return Convert.ToInt32((val * 1000M + 459670M) * 5M / 9M);
                default:
                    return Convert.ToInt32(val * 1000M);
            }
        }
    }
}
