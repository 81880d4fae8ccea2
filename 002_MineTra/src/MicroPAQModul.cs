using System.ComponentModel;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Status of the MicroPAQ module under calibration, kept by FormFacoryCalibrationMicroPAQ as
	/// the component MicroPAQModul1. The form mirrors into it, control by control, what its own
	/// controls of the same names show: the range/gain/span indices, the calibrator resistances and
	/// temperatures, the measured currents, the serial number and the step status.
	/// </summary>
	internal class MicroPAQModul : Component
	{
		public Label LabelRangeIndex;
		public Label LabelGainIndex;
		public Label LabelSpannIndex;
		public Label LabelLowCurrent;
		public Label LabelHighCurrent;
		public Label LabelUpperRangeCurrent;
		public TextBox TextBoxRTDLow;
		public TextBox TextBoxRTDHigh;
		public TextBox TextBoxTempLow;
		public TextBox TextBoxTempHigh;
		public TextBox TextBoxSerialNumber;
		public TextBox TextBoxStatus;

		public MicroPAQModul(IContainer container)
		{
			container.Add(this);
			LabelRangeIndex = new Label() { Name = "LabelRangeIndex" };
			LabelGainIndex = new Label() { Name = "LabelGainIndex" };
			LabelSpannIndex = new Label() { Name = "LabelSpannIndex" };
			LabelLowCurrent = new Label() { Name = "LabelLowCurrent" };
			LabelHighCurrent = new Label() { Name = "LabelHighCurrent" };
			LabelUpperRangeCurrent = new Label() { Name = "LabelUpperRangeCurrent" };
			TextBoxRTDLow = new TextBox() { Name = "TextBoxRTDLow" };
			TextBoxRTDHigh = new TextBox() { Name = "TextBoxRTDHigh" };
			TextBoxTempLow = new TextBox() { Name = "TextBoxTempLow" };
			TextBoxTempHigh = new TextBox() { Name = "TextBoxTempHigh" };
			TextBoxSerialNumber = new TextBox() { Name = "TextBoxSerialNumber" };
			TextBoxStatus = new TextBox() { Name = "TextBoxStatus" };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				LabelRangeIndex.Dispose();
				LabelGainIndex.Dispose();
				LabelSpannIndex.Dispose();
				LabelLowCurrent.Dispose();
				LabelHighCurrent.Dispose();
				LabelUpperRangeCurrent.Dispose();
				TextBoxRTDLow.Dispose();
				TextBoxRTDHigh.Dispose();
				TextBoxTempLow.Dispose();
				TextBoxTempHigh.Dispose();
				TextBoxSerialNumber.Dispose();
				TextBoxStatus.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
