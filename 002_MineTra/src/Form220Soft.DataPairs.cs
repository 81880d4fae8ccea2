using System.Windows.Forms;

namespace MineTra
{
	public partial class Form220Soft : System.Windows.Forms.Form
	{
		private static Form220Soft defaultInstance;

		/// <summary>
		/// The range as entered, in the selected unit, and the same range in kelvin.
		/// </summary>
		public string LowerRangeValue = "0";
		public string UpperRangeValue = "100";
		public string LowerRangeValueK = "273.15";
		public string UpperRangeValueK = "373.15";
		/// <summary>
		/// Limits of the lower range value shown in LabelMinMaxLowerRangeValue, in the selected
		/// unit (text or number).
		/// </summary>
		public object MinLimitText;
		public object MinLimitMaxText;
		/// <summary>
		/// True while a read from the transmitter runs, false for a write; TimerTransfer_Tick
		/// fills the form only after a read.
		/// </summary>
		public bool ReadButton = false;
		/// <summary>
		/// True when the stored error correction is a system correction (measured values in mA),
		/// false for a sensor correction.
		/// </summary>
		public bool simErrorCorrectionSystem = false;

		/// <summary>
		/// Moves data pair Index between its two text boxes (TextBoxNo{Index}_1 input,
		/// TextBoxNo{Index}_2 output) and a pair table: the edit table when EditPanel is set,
		/// otherwise the stored table. ToTextBoxes copies the table into the boxes, otherwise the
		/// boxes are copied into the table. InUse enables the boxes of a pair that is part of the
		/// curve and disables the others.
		/// </summary>
		public void UpDateDataPairTextBoxes(int Index, bool InUse, bool EditPanel, bool ToTextBoxes)
		{
			if (Index < 1 || Index > Module220UpdateFormVariables.MaxDataPairs)
			{
				return;
			}
			Control InputBox = PanelEnterDatapair.Controls["TextBoxNo" + Index + "_1"];
			Control OutputBox = PanelEnterDatapair.Controls["TextBoxNo" + Index + "_2"];
			string[,] Table = EditPanel ? Module220UpdateFormVariables.EditPanelParameters : Module220UpdateFormVariables.SharpPanelParameters;

			InputBox.Enabled = InUse;
			OutputBox.Enabled = InUse;
			if (ToTextBoxes)
			{
				InputBox.Text = Table[Index, 1];
				OutputBox.Text = Table[Index, 2];
			}
			else
			{
				Table[Index, 1] = InputBox.Text;
				Table[Index, 2] = OutputBox.Text;
			}
		}
	}
}
