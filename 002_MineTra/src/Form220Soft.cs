/*
 * Windows Forms dialog with one shared instance. It copies data-pair rows between its text boxes
 * and two shared string arrays, SharpPanelParameters and EditPanelParameters. In those arrays, row
 * 0 column 1 holds the pair count as text. Rows 1 to 50 hold an input value in column 1 and an
 * output value in column 2. The count text box decides which rows count as active, and the work
 * for each row is handed to UpDateDataPairTextBoxes with flags.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;


namespace MineTra
{
	public partial class Form220Soft : System.Windows.Forms.Form
	{
		
		public Form220Soft()
		{
			InitializeComponent();
			// The first form built, by either route, becomes the shared instance that Default
			// returns until it is closed.
			if (defaultInstance == null)
			{
				defaultInstance = this;
				FormClosed += defaultInstance_FormClosed;
			}
		}
		
        /// <summary>
        /// Builds a new form when none is shared yet, or after the shared one has closed; the
        /// constructor then registers that new form as the shared instance.
        /// </summary>
        public static Form220Soft Default
        {
			get
			{
					if (defaultInstance == null)
					{
						defaultInstance = new Form220Soft();
					}
					
				return defaultInstance;
			}
		}
		
        /// <summary>
        /// Clearing the field means Default builds a new form next time instead of returning one
        /// that has already closed.
        /// </summary>
        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
		
		public short MySensorGroup = 1;
		public object[] NoList = new object[126];
		public string UnitText = "°C";
		public string UpperRangeValueKMin = "293";
		public bool ReadFromDeviceTrue = true;
		public string WRONG_NUMBER_OF_DATAPAIR = "Wrong number of datapair, must be between 2 and 50";
		
		public string SimTransferLower = "0";
		public string SimTransferUpper = "100";
		public string SimType = "Pt100 (α=0.00385)";
		public string SimSensorConnection = "3 wire RTD";
		public string SimUnit = "°C";
		public string SimTag = "";
		public string simDescriptor = "";
		
		public string simErrorCh1MaxReference = "250.00";
		public string simErrorCh1MinReference = "50.00";
		public string simErrorCh1MaxMeasured = "250.00";
		public string simErrorCh1MinMeasured = "50.00";
		public string simErrorCh2MaxReference = "250.00";
		public string simErrorCh2MinReference = "50.00";
		public string simErrorCh2MaxMeasured = "250.00";
		public string simErrorCh2MinMeasured = "50.00";
		public string simErrorCh1MaxMeasure_ma = "20.00";
		public string simErrorCh1MinMeasure_ma = "4.00";
		public string simErrorCh2MaxMeasure_ma = "20.00";
		public string simErrorCh2MinMeasure_ma = "4.00";
		
		/// <summary>
		/// Sets all five unit-column labels to the same text; sender and e are not read.
		/// </summary>
		private void UpdateUnitInDatapair(object sender, EventArgs e, string NewInUnit)
		{
			LabelPanelDataPairUnitColumn1.Text = NewInUnit;
			LabelPanelDataPairUnitColumn2.Text = NewInUnit;
			LabelPanelDataPairUnitColumn3.Text = NewInUnit;
			LabelPanelDataPairUnitColumn4.Text = NewInUnit;
			LabelPanelDataPairUnitColumn5.Text = NewInUnit;
		} //UpdateUnitInDatapair
		private void ReadDataPairFromMemory()
		{
			int Index = 0;
			int MaxIndex = 0;

			//load number of datapair
			TextBoxNoOfDatapair.Text = Module220UpdateFormVariables.SharpPanelParameters[0, 1];

			// Val reads only the leading number, so "5" and "5 pairs" both give 5 and text with no
			// number gives 0; the result is truncated to int.
			MaxIndex = (int) (Conversion.Val(TextBoxNoOfDatapair.Text));
			//the first textboxes
			Module220UpdateFormVariables.SharpPanelParameters[1, 1] = TextBoxC220LowerRangeInputValue.Text;
			//the last textboxes
			Module220UpdateFormVariables.SharpPanelParameters[MaxIndex, 1] = TextBoxC220HigerRangeInputValue.Text;

			//the first textboxes
			Module220UpdateFormVariables.SharpPanelParameters[1, 2] = TextBoxC220LowerRangeOutputValue.Text;
			//the last textboxes
			Module220UpdateFormVariables.SharpPanelParameters[MaxIndex, 2] = TextBoxC220HigerRangeOutputValue.Text;

			//the middle textboxes
			for (Index = 1; Index < MaxIndex; Index++)
            {
				UpDateDataPairTextBoxes(Index, true, false, true);
			}

			// After the loop, Index equals MaxIndex, or stays 1 when the count is 0 or less, so
			// this call handles the last active row.
			UpDateDataPairTextBoxes(Index, true, false, true);

			Index++;

			//do the remainingtextboxes
			for (; Index < 51; Index++)
            {
				// Rows after the count up to row 50 get false as the second argument; with a count
				// of 5 that is rows 6 to 50.
				UpDateDataPairTextBoxes(Index, false, false, true);
			}
		} //ReadDataPairFromMemory
		private void UpdateNoDataPairsTextBox()
        {
			int Index = 0;
			int MaxIndex = 0;

			MaxIndex = (int) (Conversion.Val(TextBoxNoOfDatapair.Text));

			//the first textboxes
			Module220UpdateFormVariables.EditPanelParameters[1, 1] = TextBoxC220LowerRangeInputValue.Text;
			Module220UpdateFormVariables.EditPanelParameters[1, 2] = TextBoxC220LowerRangeOutputValue.Text;
			//the last textboxes
			Module220UpdateFormVariables.EditPanelParameters[MaxIndex, 1] = TextBoxC220HigerRangeInputValue.Text;
			Module220UpdateFormVariables.EditPanelParameters[MaxIndex, 2] = TextBoxC220HigerRangeOutputValue.Text;

			//the first datapairtextboxes
			Index = 1;
			// Row 1 and the last active row get true as the third argument and the middle rows get
			// false; with a count of 5, rows 1 and 5 get true and rows 2 to 4 get false.
			UpDateDataPairTextBoxes(Index, true, true, true);

			Index++;

			//the middle textboxes
			for (; Index < MaxIndex; Index++)
            {
				UpDateDataPairTextBoxes(Index, true, false, true);
			}

			UpDateDataPairTextBoxes(Index, true, true, true);

			Index++;

			//do the remainingtextboxes
			for (; Index < 51; Index++)
            {
				// Inactive rows in EditPanelParameters are reset to "0.00" before their text boxes
				// are refreshed.
				Module220UpdateFormVariables.EditPanelParameters[Index, 1] = "0.00";
				Module220UpdateFormVariables.EditPanelParameters[Index, 2] = "0.00";

				UpDateDataPairTextBoxes(Index, false, true, true);
			}
		} //UpdateNoDataPairsTextBox


		//update the number of datapairs and
		//update the number of datapair parameters
		private void UpdateNoDataPairsMemory()
        {
			int Index = 0;
			int MaxIndex = 0;

			MaxIndex = (int) (Conversion.Val(TextBoxNoOfDatapair.Text));

			//the middle textboxes
			Index = 1;
			for (; Index < MaxIndex; Index++)
            {
				// Active rows are passed false as the fourth argument, while the cleared rows
				// after them are passed true.
				UpDateDataPairTextBoxes(Index, true, false, false);
			}

			UpDateDataPairTextBoxes(Index, true, false, false);

			Index++;

			//do the remainingtextboxes
			for (; Index < 51; Index++)
            {
				Module220UpdateFormVariables.SharpPanelParameters[Index, 1] = "0.00";
				Module220UpdateFormVariables.SharpPanelParameters[Index, 2] = "0.00";

				UpDateDataPairTextBoxes(Index, false, false, true);
			}

			// The count is stored last in row 0 column 1, which is where ReadDataPairFromMemory
			// loads it from.
			Module220UpdateFormVariables.SharpPanelParameters[0, 1] = TextBoxNoOfDatapair.Text;

		} //UpdateNoDataPairsMemory
	}
}
