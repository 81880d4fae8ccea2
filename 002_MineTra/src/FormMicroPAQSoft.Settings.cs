using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormMicroPAQSoft : Form
	{
		// Settings of the 201 as this form holds them. The ranges are kept as whole Kelvin text
		// (…K), as the text last accepted in the boxes (…Value) and as the calibration value, which
		// adds 0.15 K back (…Cal). The defaults are the device defaults (273 K to 373 K, 3-wire
		// Pt100 α=0.00385, up scale) that ModuleMicoPAQ.ReadRegister also starts from.
		public string LowerRangeValue = "0";
		public string LowerRangeValueK = "273";
		public string LowerRangeValueCal = "273.15";
		public string UpperRangeValue = "100";
		public string UpperRangeValueK = "373";
		public string UpperRangeValueCal = "373.15";
		public string UpperRangeValueKMin = "293";
		public bool ValidLowerRange = true;
		public bool ValidUpperRange = true;
		// Sensor errors are temperature differences in Kelvin.
		public double SensorErrorLowerValueK = 0;
		public double SensorErrorUpperValueK = 0;
		public string UnitText = "°C";
		public string PT100Type = "1";
		public string WireResistanceNo = "3";
		public string WireResistance = "0";
		public string WireResistanceText = "0";
		public string SensorBreak = "1";
		public string TagID = "";
		// Transfer is offered only after a read has succeeded.
		public bool ReadFromDeviceTrue = false;
		public string PrintType = "";
		public string PrintLabelSerialNumber = "";

		public void FormMicroPAQSoft_Load(object sender, EventArgs e)
		{
			UpdateUnit();
		}

		/// <summary>
		/// Offers transfer only while both range values are valid, both sensor errors are within
		/// their limit, a read has succeeded and the calibration tab is not open (TabPageCal_Enter
		/// locks transfer). The calibration start needs valid values as well.
		/// </summary>
		public void ButtonTrueFalse(object sender, EventArgs e)
		{
			bool valid = ValidLowerRange && ValidUpperRange && TextBoxSensorErrorLower.BackColor != Color.Red && TextBoxSensorErrorUpper.BackColor != Color.Red;
			bool transfer = valid && ReadFromDeviceTrue && TabControlMicroPAQ.SelectedTab != TabPageCal;
			ButtonTransferToTransmitter.Enabled = transfer;
			TransferToTransmitterToolStripMenuItem.Enabled = transfer;
			ButtonInitialMicroPAQ.Enabled = valid;
		}

		/// <summary>
		/// Takes the two sensor errors from their boxes in the selected unit and keeps them in
		/// Kelvin. A correction may be at most 1% of the span (as on the 201 transmitter form); a
		/// larger one, or text that is not a number, marks its box red.
		/// </summary>
		public void SensorErrorSpannValue(object sender, EventArgs e)
		{
			// A difference in °F is 9/5 of the Kelvin difference; °C and K differences are equal.
			double toKelvin = 1;
			if (Properties.Settings.Default.CurrentTemperatureUnit == "°F")
			{
				toKelvin = 5.0 / 9.0;
			}
			double errorLimit = 0.01 * (double.Parse(UpperRangeValueK) - double.Parse(LowerRangeValueK));
			double inUnit;
			if (double.TryParse(TextBoxSensorErrorLower.Text, out inUnit))
			{
				SensorErrorLowerValueK = Math.Round(inUnit * toKelvin, 2);
				TextBoxSensorErrorLower.BackColor = Math.Abs(SensorErrorLowerValueK) > errorLimit && SensorErrorLowerValueK != 0 ? Color.Red : Color.White;
			}
			else
			{
				TextBoxSensorErrorLower.BackColor = Color.Red;
			}
			if (double.TryParse(TextBoxSensorErrorUpper.Text, out inUnit))
			{
				SensorErrorUpperValueK = Math.Round(inUnit * toKelvin, 2);
				TextBoxSensorErrorUpper.BackColor = Math.Abs(SensorErrorUpperValueK) > errorLimit && SensorErrorUpperValueK != 0 ? Color.Red : Color.White;
			}
			else
			{
				TextBoxSensorErrorUpper.BackColor = Color.Red;
			}
			ButtonTrueFalse(sender, e);
		}

		/// <summary>
		/// The wire choice is sent as the connection count (2 or 3) on transfer.
		/// </summary>
		public void RadioButtonWire_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonWire2.Checked)
			{
				WireResistanceNo = "2";
			}
			else if (RadioButtonWire3.Checked)
			{
				WireResistanceNo = "3";
			}
		}

		/// <summary>
		/// Waits for the read started for a device print. TimerWaitRead copies the device values
		/// into the form and sets ReadFromDeviceTrue; then the protocol is printed. If the read
		/// ends without success (TimerWaitRead stopped, flag still cleared), nothing is printed.
		/// </summary>
		public void TimerWaitPrint_Tick(object sender, EventArgs e)
		{
			if (ReadFromDeviceTrue)
			{
				TimerWaitPrint.Enabled = false;
				Print201(sender, e);
			}
			else if (!TimerWaitRead.Enabled)
			{
				TimerWaitPrint.Enabled = false;
			}
		}

		/// <summary>
		/// Prints the protocol of the settings shown on this form (after a device print these are
		/// the values just read).
		/// </summary>
		public void Print201(object sender, EventArgs e)
		{
			PrintDocument protocol = new PrintDocument();
			protocol.DocumentName = "201 " + PrintType;
			protocol.PrintPage += Print201Page;
			protocol.Print();
		}

		private void Print201Page(object sender, PrintPageEventArgs e)
		{
			Font boldFont = new Font("Arial", 20, FontStyle.Bold);
			Font protocolFont = new Font("Times New Roman", 10, FontStyle.Regular);
			Font valueFont = new Font(protocolFont, FontStyle.Italic);
			StringFormat centered = new StringFormat();
			centered.Alignment = StringAlignment.Center;
			float marginX = e.MarginBounds.Left;
			float marginY = e.MarginBounds.Top;

			e.Graphics.DrawString(My.Resources.Resources.Protocol, boldFont, Brushes.Black, e.MarginBounds, centered);

			string printLine = My.Resources.Resources.Transmitter + "\n" +
						My.Resources.Resources.Tag + "\n" +
						My.Resources.Resources.InputConfiguration + "\n" +
						My.Resources.Resources.LowerRangeValue + "\n" +
						My.Resources.Resources.SensorErrorLowerValue + "\n" +
						My.Resources.Resources.UpperRangeValue + "\n" +
						My.Resources.Resources.SensorErrorUpperValue + "\n" +
						My.Resources.Resources.SensorBreak + "\n\n" +
						My.Resources.Resources.FactoryCalibrationDate + "\n" +
						My.Resources.Resources.LabelSerialNumber;
			e.Graphics.DrawString(printLine, protocolFont, Brushes.Black, marginX, marginY + 100);

			string wires = RadioButtonWire2.Checked ? RadioButtonWire2.Text : RadioButtonWire3.Text;
			printLine = "201\n" +
						TextBoxTagID.Text + "\n" +
						ComboBoxType.Text + ", " + wires + "\n" +
						TextBoxLowerRangeValue.Text + " " + UnitText + "\n" +
						TextBoxSensorErrorLower.Text + " " + UnitText + "\n" +
						TextBoxUpperRangeValue.Text + " " + UnitText + "\n" +
						TextBoxSensorErrorUpper.Text + " " + UnitText + "\n" +
						ComboBoxErrorIndication.Text + "\n\n" +
						TextBoxCalibrationDate.Text + "\n" +
						PrintLabelSerialNumber;
			e.Graphics.DrawString(printLine, valueFont, Brushes.Black, marginX + 300, marginY + 100);
		}
	}
}
