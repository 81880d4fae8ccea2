/*
 * Handles the custom lookup table tab of the transmitter form: a two-column table held in
 * InPutTabelData and shown in DataGridViewCustomTab, whose first and last rows give the lower and
 * upper range limits. Saving runs the grid validation, chooses the unit from the engineering combo
 * or the sensor type, then scans the rows into FormTabel, storing temperatures as thousandths of a
 * kelvin when SensorType is 208, and finally sets rangeMinLower and rangeMaxUpper and refreshes
 * the range boxes. UpDateTable repeats that scan without validation or unit selection. A timer
 * revalidates and refreshes the value column header and save button; touching the grid stops it,
 * saving restarts it, and edits clear SavedTabel so the button is enabled again.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using MineTra._330;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace MineTra
{
	public partial class Form_230 : FormTransmitter
	{

        /// <summary>
        /// Empties the table data; the limits already in FormTabel keep their values until the next
        /// save or UpDateTable.
        /// </summary>
        private void buttonClearTabel_Click(System.Object sender, System.EventArgs e)
		{
			InPutTabelData.Clear();
		}
		
		/// <summary>
		/// Rebuilds FormTabel's limits from the current table; FormTabel and InPutTabelData then
		/// refer to the same DataTable instance.
		/// </summary>
		private void UpDateTable()
		{
			FormTabel.MyCustomTabel = InPutTabelData;
			// Unit numbers 32, 33 and 35 mark a temperature table; the next check also treats unit
			// class 64 as temperature and keeps a true result from here.
			if ((FormTabel.UnitNumber == 32) || (FormTabel.UnitNumber == 33) || (FormTabel.UnitNumber == 35)) {
				FormTabel.IsTemperature = true;
			}
			else {
				FormTabel.IsTemperature = false;
			}
			if (FormTabel.UnitClass == 64 || FormTabel.IsTemperature) {
				FormTabel.IsTemperature = true;
			}
			else {
				FormTabel.IsTemperature = false;
			}
			DataRow TemporaryRow = null;
			FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
			int LastRow = FormTabel.MyCustomTabel.Rows.Count;
			int rowcounter = 0;
			// Rows are read by rowcounter rather than dr; the catch still advances rowcounter so
			// first and last row detection stays aligned. With no rows the loop never runs and
			// MaxLower, MaxUpper and TabelComplete keep earlier values; a single row is both first
			// and last.
			foreach (DataRow dr in FormTabel.MyCustomTabel.Rows) {
				try {
					TemporaryRow = FormTabel.MyCustomTabel.Rows[rowcounter];

					// First row column 1 gives the lower limit. For SensorType 208 it becomes
					// thousandths of a kelvin: unit 32 with -40 gives -40000+273150 = 233150, unit
					// 33 with 32 gives (32000+459670)*5/9 = 273150 in integer division, unit 35 is
					// only multiplied by 1000.
					if ((rowcounter == 0)) {
						int tempo = Convert.ToInt32(TemporaryRow[1]);
						if (FormTabel.IsTemperature) {
							switch (this.FormTransmitter.HartOutputUnitCode) {
								case 32: {
									if (SensorType == 208) {
										tempo = tempo * ((int)1000) + 273150;
									}

									break;
								}
								case 33: {
									if (SensorType == 208) {
										tempo = ((tempo * ((int)1000) + 459670) * 5) / 9;
									}
									break;
								}
								case 35: {
									if (SensorType == 208) {
										tempo *= 1000;
									}
									break;
								}
							}
							FormTabel.MaxLower = tempo;
						}
						else {
							FormTabel.MaxLower = tempo;
						}
					}
					if ((LastRow == rowcounter + 1)) {
						int tempo = Convert.ToInt32(TemporaryRow[1]);
						if (FormTabel.IsTemperature) {
							switch (this.FormTransmitter.HartOutputUnitCode) {
								case 32: {
									if (SensorType == 208) {
										tempo = tempo * ((int)1000) + 273150;
									}

									break;
								}
								case 33: {
									if (SensorType == 208) {
										tempo = ((tempo * ((int)1000) + 459670) * 5) / 9;
									}
									break;
								}
								case 35: {
									if (SensorType == 208) {
										tempo *= 1000;
									}
									break;
								}
							}
							FormTabel.MaxUpper = tempo;
							// When the raw sensor code is 58, the last row's column 0 decides it:
							// 100 or less switches to 36, anything larger keeps 58, and
							// FormTabel.UnitRawCode follows.
							if (HartRawSensorCode == 58) {
								tempo = Convert.ToInt32(TemporaryRow[0]);
								if (tempo <= 100) {
									HartRawSensorCode = 36;
									FormTabel.UnitRawCode = HartRawSensorCode;
								}
								else {
									HartRawSensorCode = 58;
									FormTabel.UnitRawCode = HartRawSensorCode;
								}
							}
						}
						else {
							FormTabel.MaxUpper = tempo;
						}
					}
					rowcounter += 1;
				}
				catch (Exception exc) {
					MessageBox.Show("Error in data tabel " + rowcounter);
					rowcounter += 1;
				}
				FormTabel.TabelComplete = true;
			}
			var tempForm = FormTabel;
			// Undoes the x1000 scaling for SensorType 208 so the range is in kelvin, e.g. 233150
			// gives 233.15; other sensors take the stored limits unchanged.
			if (SensorType == 208) {
				rangeMaxUpper = tempForm.MaxUpper / (decimal)1000;
				rangeMinLower = tempForm.MaxLower / (decimal)1000;
				MinSpann = 0;
			}
			else {
				rangeMaxUpper = tempForm.MaxUpper;
				rangeMinLower = tempForm.MaxLower;
				MinSpann = 0;
            }
			UpdateTemperatureValues();
			// The custom range boxes mirror TextBoxLowerRange and TextBoxRangeUpper after
			// UpdateTemperatureValues has run.
			textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
			textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
		}
		
		/// <summary>
		/// Only a table passing DataGridViewCustomTab_Validating updates units and limits; the unit
		/// labels, range boxes and timer restart happen either way.
		/// </summary>
		private void buttonSaveTabel_Click(System.Object sender, System.EventArgs e)
		{
			SavedTabel = true;
			DataGridViewCustomTab_Validating(null, null);

			if (!ErrorInTabel) {
				// With engineering units checked, the selected Unit sets the table unit, its class
				// via ModuleC220Globals.UnitClass, and the HART sensor class and code, both cast
				// to byte.
				if ((this.checkBoxEngineering.Checked)) {
					Temperature = false;
					Unit tmpParam = new Unit();
					object tmpClass3 = ComboOtherUnit.SelectedItem;
					tmpParam = (Unit)ComboOtherUnit.SelectedItem;
					FormTabel.UnitName = tmpParam.Name;
					FormTabel.UnitNumber = tmpParam.Id;
					FormTabel.UnitClass = ModuleC220Globals.UnitClass(tmpParam.Id);
					HartSensorClass = (byte) FormTabel.UnitClass;
					HartSensorCode = (byte) tmpParam.Id;
				}
				else {
					// Without engineering units the sensor type decides: 208 takes the transmitter
					// output unit, 130 fixes raw code 58 and class 83, 129 leaves FormTabel
					// unchanged, and any other type takes the output unit and class.
					if (SensorType == 208) {
						Temperature = true;
						FormTabel.MyCustomTabel = InPutTabelData;
						FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
					}
					else if (SensorType == 130) {
						FormTabel.UnitRawCode = 58;
						FormTabel.UnitRawClass = 83;
					}
					else if (SensorType == 129) {
					}
					else {
						Temperature = false;
						FormTabel.UnitNumber = this.FormTransmitter.HartOutputUnitCode;
						FormTabel.UnitClass = this.FormTransmitter.HartOutputUnitClass;
					}
				}
				FormTabel.MyCustomTabel = InPutTabelData;
				if ((FormTabel.UnitNumber == 32) || (FormTabel.UnitNumber == 33) || (FormTabel.UnitNumber == 35)) {
					FormTabel.IsTemperature = true;
				}
				else {
					FormTabel.IsTemperature = false;
				}
				DataRow TemporaryRow = null;
				FormTabel.ActualRows = FormTabel.MyCustomTabel.Rows.Count;
				int LastRow = FormTabel.MyCustomTabel.Rows.Count;
				int rowcounter = 0;
				foreach (DataRow dr in FormTabel.MyCustomTabel.Rows) {
					try {
						TemporaryRow = FormTabel.MyCustomTabel.Rows[rowcounter];
						// Same first/last scan as UpDateTable but in decimal, so unit 33 keeps
						// fractions until Convert.ToInt32 rounds to nearest even; non-temperature
						// values are multiplied by 1000 here, e.g. 2.5 is stored as 2500.
						if ((rowcounter == 0)) {
							var val = Convert.ToDecimal(TemporaryRow[1]);
							if (FormTabel.IsTemperature) {
								switch (this.FormTransmitter.HartOutputUnitCode) {
									case 32: {
										if (SensorType == 208) {
											val = val * 1000M + 273150;
										}
										break;
									}
									case 33: {
										if (SensorType == 208) {
											val = (val * 1000M + 459670) * 5 / 9;
										}
										break;
									}
									case 35: {
										if (SensorType == 208) {
											val *= 1000;
										}
										break;
									}
								}
								FormTabel.MaxLower = Convert.ToInt32(val);
							}
							else {
								FormTabel.MaxLower = Convert.ToInt32(val * 1000);
							}
						}
						if ((LastRow == rowcounter + 1)) {
							var val = Convert.ToDecimal(TemporaryRow[1]);
							if (FormTabel.IsTemperature) {
								switch (this.FormTransmitter.HartOutputUnitCode) {
									case 32: {
										if (SensorType == 208) {
											val = val * 1000M + 273150;
										}

										break;
									}
									case 33: {
										if (SensorType == 208) {
											val = (val * 1000M + 459670) * 5 / 9;
										}
										break;
									}
									case 35: {
										if (SensorType == 208) {
											val *= 1000;
										}
										break;
									}

								}
								FormTabel.MaxUpper = Convert.ToInt32(val);
								if (HartRawSensorCode == 58) {
									val = Convert.ToDecimal(TemporaryRow[0]);
									if (val <= 100M) {
										HartRawSensorCode = 36;
										FormTabel.UnitRawCode = HartRawSensorCode;
									}
									else {
										HartRawSensorCode = 58;
										FormTabel.UnitRawCode = HartRawSensorCode;
									}
								}
							}
							else {
								FormTabel.MaxUpper = Convert.ToInt32(val * 1000M);
							}
						}
						rowcounter += 1;
					}
					catch (Exception exc) {
						MessageBox.Show("Error in data tabel " + rowcounter);
						rowcounter += 1;
					}
					FormTabel.TabelComplete = true;
				}
				var tempForm = FormTabel;
              
				// For sensors other than 208 the limits are ordered so rangeMinLower never exceeds
				// rangeMaxUpper, e.g. a table falling from 20 to 4 gives 4 to 20; values are used
				// as stored in FormTabel.
				if (SensorType == 208) {
					Temperature = true;
					rangeMaxUpper = tempForm.MaxUpper / (decimal)1000;
					rangeMinLower = tempForm.MaxLower / (decimal)1000;
					MinSpann = 0;
                }
				else if (tempForm.MaxUpper >= tempForm.MaxLower) { 
					rangeMaxUpper = tempForm.MaxUpper;
					rangeMinLower = tempForm.MaxLower;
					MinSpann = 0;
				}
				else {
					rangeMaxUpper = tempForm.MaxLower;
					rangeMinLower = tempForm.MaxUpper;
					MinSpann = 0;
				}
				// CompareTabelData refers to the same DataTable as InPutTabelData.
				CompareTabelData = InPutTabelData;
			}
			UpdateTemperatureValues();
			labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
			labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
			textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
			textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
			// Marks the table saved so the next timer tick disables the save button.
			SavedTabel = true;
			timerValidate.Start();
		}
		
		/// <summary>
		/// Kelvin to output unit: 32 subtracts 273.15 (300 gives 26.85), 33 uses 9K/5 - 459.67 (300
		/// gives 80.33), 35 returns the input; any other unit returns 0.
		/// </summary>
		private float ConvertKelvinToOutputSpann(float InRange, byte MyUnit)
		{
			float MyValue = 0;
			switch (MyUnit) {
				case 32: {
					MyValue = (float) (InRange - 273.15);
					break;
				}
				case 33: {
					MyValue = (float) (((float) 9 * InRange) / 5 - 459.67);
					break;
				}
				case 35: {
					MyValue = InRange;
					break;
				}
			}
			return MyValue;
		}

		/// <summary>
		/// Same conversion done in thousandths before dividing back: unit 32 with 300 gives
		/// (300000-273150)/1000 = 26.85, unit 33 gives (540000-459670)/1000 = 80.33; any other unit
		/// returns 0.
		/// </summary>
		private float ConvertToHartOutputSpann(float InRange, byte MyUnit)
		{
			float MyValue = 0;
			InRange *= 1000;
			switch (MyUnit) {
				case 32: {
                        MyValue = (InRange - 273150) / 1000;
					break;
				}
				case 33: {
					MyValue = (float) ((((float) 9 * InRange) / 5 - (float) 459670) / 1000);
					break;
				}
				case 35: {
					MyValue = InRange / 1000;
					break;
				}
			}
			return MyValue;
		}

		/// <summary>
		/// Reverse of ConvertToHartOutputSpann: unit 32 adds 273.15 (26.85 gives 300), 33 uses
		/// (F+459.67)*5/9 (80.33 gives about 300); an unknown unit returns the input because
		/// MyValue starts as InRange.
		/// </summary>
		private float ConvertHartOutputSpannToKelvin(float InRange, byte MyUnit)
		{
			float MyValue = InRange;
			InRange *= 1000;
			switch (MyUnit) {
				case 32: {
					MyValue = (InRange + (float) 273150) / 1000;
					break;
				}
				case 33: {
					MyValue = (float) (((InRange + (float) 459670) * 5 / 9) / 1000);
					break;
				}
				case 35: {
					MyValue = InRange / 1000;
					break;
				}
			}
			return MyValue;
		}
		private void TabControl_Leave(System.Object sender, System.EventArgs e)
		{
		}

		private void TabControl_Selected(System.Object eventSender, TabControlEventArgs eventArgs)
		{
		}

		/// <summary>
		/// Checks the grid has 3 to 51 rows, then the three Check methods, setting ErrorInTabel and
		/// the grid error on the first failure and returning early. Save and the timer call it with
		/// null arguments, so it must not use sender or e.
		/// </summary>
		private void DataGridViewCustomTab_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			ErrorInTabel = false;
			if (DataGridViewCustomTab.RowCount < 3) {
				SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
				ErrorInTabel = true;
				return;
			}
			else if (DataGridViewCustomTab.RowCount > 51) {
				SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
				ErrorInTabel = true;
				return;
			}
			else if (CheckMaxValueOk() == false) {
				SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
				ErrorInTabel = true;
				return;
			}
			else if (CheckMinValueOk() == false) {
				SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
				ErrorInTabel = true;
				return;
			}
			else if (CheckIncreasingValueOk() == false) {
				SetError(DataGridViewCustomTab, My.Resources.Resources.CustomTabelError);
				ErrorInTabel = true;
				return;
			}
			else {
				ClearError(DataGridViewCustomTab);
			}
			// Reached only after every check passed, so ErrorInTabel is false and the save
			// button's error is cleared.
			if ((ErrorInTabel)) {
				SetError(buttonSaveTabel, My.Resources.Resources.SaveTabel);
				ErrorInTabel = true;
				return;
			}
			else {
				ClearError(buttonSaveTabel);
			}
		}

		/// <summary>
		/// These three checks each return true, so only the row count can fail validation.
		/// </summary>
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
		/// Each tick revalidates, resets the value column header to the configured temperature unit
		/// or the engineering unit text, and enables the save button only while changes are
		/// unsaved.
		/// </summary>
		private void timerValidateCustomTabel_Tick(object sender, EventArgs e)
		{
			DataGridViewCustomTab_Validating(null, null);
			if ((checkBoxEngineering.Checked == false)) {
				TemperatureUnit NewUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

				DataGridViewCustomTab.Columns[1].HeaderText = NewUnit.ToString();
			}
			else {
				DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
			}
			if (SavedTabel) {
				buttonSaveTabel.Enabled = false;
			}
			else {
				buttonSaveTabel.Enabled =true;
			}

		}

		/// <summary>
		/// Editing, entering or clicking the grid stops the timer so ticks do not revalidate and
		/// relabel a table mid-edit; saving starts it again.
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
		/// Toggling engineering units shows or hides the unit combo, relabels the value column and
		/// custom range units, and marks the table unsaved; a failure while relabelling is ignored
		/// so the rest still runs.
		/// </summary>
		private void checkBoxEngineering_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxEngineering.Checked) {
				ComboOtherUnit.Visible = true;
			}
			else {
				ComboOtherUnit.Visible = false;
			}
			try{ 
				if (checkBoxEngineering.Checked == false) {
					TemperatureUnit NewUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
					DataGridViewCustomTab.Columns[1].HeaderText = NewUnit.ToString();
				}
				else {
					DataGridViewCustomTab.Columns[1].HeaderText = ComboOtherUnit.Text;
				}
			}
			catch (Exception ex) {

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
			DataGridViewCustomTab.Select();
		}
		
		/// <summary>
		/// Only edits in real rows (RowIndex -1 is the header) and in columns 0 or 1 mark the table
		/// unsaved; indexes are compared as strings.
		/// </summary>
		private void DataGridViewCustomTab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try{
				var ColumnIndex = e.ColumnIndex.ToString() ?? "";
				if (e.RowIndex.ToString() != "-1") {
					if (ColumnIndex == "0" | ColumnIndex == "1") {
						SavedTabel = false;
					}
				}
			}
			catch(Exception ex)	{
			}
		}

		private void DataGridViewCustomTab_ColumnContextMenuStripChanged(object sender, DataGridViewColumnEventArgs e)
		{
			SavedTabel = false;
		}

		private void buttonStartMonitor_EnabledChanged(object sender, EventArgs e)
		{
		}

		private void textBoxLogOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any text in the box shows the "Log is on" marker; an empty box clears it.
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
            int val = 0;
			// An empty box is rewritten to 0 before parsing; non-numbers get MustBeNumeric and
			// values of 16777216 (2^24) or more get InvalidValue.
			if (textBoxHartAssemblyNumber.Text =="")
				textBoxHartAssemblyNumber.Text = "0";
			if (!int.TryParse(textBoxHartAssemblyNumber.Text, out val)) {
				SetError(textBoxHartAssemblyNumber, My.Resources.Resources.MustBeNumeric);
			}
			else {
				if (Convert.ToInt32(textBoxHartAssemblyNumber.Text) >= 16777216) {
					SetError(textBoxHartAssemblyNumber, My.Resources.Resources.InvalidValue);
				}
				else {
					ClearError(textBoxHartAssemblyNumber);
				}
			}
		}
				
		/// <summary>
		/// Makes each added column unsortable so header clicks cannot reorder rows, keeping the
		/// first and last rows the ones the range scan reads; failures are ignored.
		/// </summary>
		private void DataGridViewCustomTab_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			try{
				((DataGridView)sender).Columns[e.Column.Index].SortMode = DataGridViewColumnSortMode.NotSortable;

			}
			catch {}
		
		}

		/// <summary>
		/// base.Dispose runs in finally so the form is released even if disposing components
		/// throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

    }
}
