/*
 * Holds the configuration of one transmitter as public fields and moves it between this object and
 * the shared calibration form, FormCalibration.Default. Progress is signalled through the shared
 * string Module1.CommandStatus: "DONE" lets a step proceed, "ERROR" maps to ErrorState and any
 * other value to Wait, leaving retries to the caller. Reading starts with InitReadFromTransmitter
 * and completes in TryReadFromTransmitter, which parses the form's text boxes and falls back to
 * defaults with a message box on bad input. Writing fills the text boxes in
 * InitWriteToTransmitter, then TryWaitForWriteComplete reports the outcome.
 */
using Microsoft.VisualBasic;
using System;
using System.Globalization;
using System.Windows.Forms;
using MineTra.My.Resources;

namespace MineTra
{
	public partial class Transmitter201
	{
		public int RangeLowerNew;
		/// <summary>
		/// Range ends in kelvin as whole numbers; printing builds kelvin temperatures from them.
		/// </summary>
		public int RangeLower;
		public int RangeUpper;
		public RTDSensor Sensor;
		public ErrorIndication SensorBreak;
		/// <summary>
		/// Sensor error offsets in kelvin, printed as temperature differences.
		/// </summary>
		public decimal ErrorCorrectionLower;
		public decimal ErrorCorrectionUpper;
		public string Tag;
		public string FactoryId;
		public string ProductId;
		public string SoftwareVer;
		public string PCNumber;
		public string CalibrationNumber;
		public string CalibrationDate;

		public Transmitter201(string name)
			: base(name)
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Starting values: Pt100 with alpha 0.00385, range 273 to 373 K, up-scale on sensor break
		/// and zero offsets.
		/// </summary>
		private void SetDefaultValues()
		{
			Sensor = new RTDStandard("Pt", 100, new decimal(0.00385));
			RangeLowerNew = 223;
			RangeLower = 273;
			RangeUpper = 373;
			SensorBreak = ErrorIndication.UpScale;
			ErrorCorrectionLower = 0;
			ErrorCorrectionUpper = 0;
		}

		public override void InitReadFromTransmitter()
		{
			FormCalibration.Default.ButtonRead_Click(null, null);
		}

		public override CommunicationStatus TryReadFromTransmitter()
		{
			CultureInfo enusCulture = new CultureInfo("en-US");

			// Any status other than "DONE" returns before a single field is changed.
			switch (Module1.CommandStatus) {
				case "DONE":
					break;
				case "ERROR":
					return CommunicationStatus.ErrorState;
				default:
					return CommunicationStatus.Wait;
			}

			FormCalibration formCalibration = FormCalibration.Default;

			// On failure TryParse leaves zero in the field, so the default has to be assigned
			// explicitly; this integer parse uses the current culture.
			if (!int.TryParse(formCalibration.TextBoxLowerRange.Text, out RangeLower)) {
				RangeLower = 273;
				MessageBox.Show(Resources.LowerRangeIllFormed + "\r\n" + Resources.UsingDefault);
			}

			RangeLowerNew = 223;

			if (!int.TryParse(formCalibration.TextBoxUpperRange.Text, out RangeUpper)) {
				RangeUpper = 373;
				MessageBox.Show(Resources.UpperRangeIllFormed + "\r\n" + Resources.UsingDefault);
			}

			// Codes 1, 2 and 3 select Pt100 alpha 0.00385, 0.003902 and 0.003916;
			// InitWriteToTransmitter maps them back the same way.
			switch (formCalibration.TextBoxRTDType.Text.Trim()) {
				case "1":
					Sensor = new RTDStandard("Pt", 100, new decimal(0.00385));
					break;
				case "2":
					Sensor = new RTDStandard("Pt", 100, new decimal(0.003902));
					break;
				case "3":
					Sensor = new RTDStandard("Pt", 100, new decimal(0.003916));
					break;
				default:
					Sensor = new RTDStandard("Pt", 100, new decimal(0.00385));
					MessageBox.Show(Resources.Pt100IllFormed + "\r\n" + Resources.UsingDefault);
					break;
			}

			// Code 0 means down-scale and 1 up-scale, matching the ErrorIndication values;
			// anything else falls back to up-scale.
			if (formCalibration.TextBoxSensorBrak.Text.Trim() == "0") {
				SensorBreak = ErrorIndication.DownScale;
			} else if (formCalibration.TextBoxSensorBrak.Text.Trim() == "1") {
				SensorBreak = ErrorIndication.UpScale;
			} else {
				SensorBreak = ErrorIndication.UpScale;
				MessageBox.Show(Resources.SensorBreakIllFormed + "\r\n" + Resources.UsingDefault);
			}

			// Offsets are parsed with en-US rules, so a point is the decimal separator whatever
			// the user's culture; the write path formats them the same way, keeping the round trip
			// consistent.
			if (!decimal.TryParse(formCalibration.TextBoxErrorCorrectionLower.Text, NumberStyles.Number, enusCulture, out ErrorCorrectionLower)) {
				ErrorCorrectionLower = 0;
				MessageBox.Show(Resources.LowerErrorCorrectionIllFormed + "\r\n" + Resources.UsingDefault);
			}

			if (!decimal.TryParse(formCalibration.TextBoxErrorCorrectionUpper.Text, NumberStyles.Number, enusCulture, out ErrorCorrectionUpper)) {
				ErrorCorrectionUpper = 0;
				MessageBox.Show(Resources.UpperErrorCorrectionIllFormed + "\r\n" + Resources.UsingDefault);
			}

			Tag = formCalibration.TextBoxTag.Text;
			FactoryId = formCalibration.TextBoxFactoryId.Text;
			ProductId = formCalibration.TextBoxProductId.Text;
			SoftwareVer = formCalibration.TextBoxSoftWare.Text;
			PCNumber = formCalibration.TextBoxPcNumber.Text;
			// The calibration number is taken from the serial-number box and is written back to
			// that same box on write.
			CalibrationNumber = formCalibration.TextBoxSerialNumber.Text;
			CalibrationDate = formCalibration.TextBoxCalibrationDate.Text;
			return CommunicationStatus.Done;
		}

		public override CommunicationStatus InitWriteToTransmitter()
		{
			CultureInfo enusCulture = new CultureInfo("en-US");

			// A write starts only once the previous command reports DONE; ERROR and pending states
			// return without touching the form.
			switch (Module1.CommandStatus) {
				case "DONE":
					FormCalibration formCalibration = FormCalibration.Default;
					formCalibration.TextBoxLowerRange.Text = RangeLower.ToString();
					formCalibration.TextBoxLowerRange.Text = RangeLower.ToString();
					formCalibration.TextBoxUpperRange.Text = RangeUpper.ToString();
					formCalibration.TextBoxTag.Text = Tag;
					// Exact decimal comparison; an alpha outside the three known codes leaves the
					// RTD type box as it was.
					if (Sensor.Alpha == 0.00385m) {
						formCalibration.TextBoxRTDType.Text = "1";
					} else if (Sensor.Alpha == 0.003902m) {
						formCalibration.TextBoxRTDType.Text = "2";
					} else if (Sensor.Alpha == 0.003916m) {
						formCalibration.TextBoxRTDType.Text = "3";
					}
					if (SensorBreak == ErrorIndication.DownScale) {
						formCalibration.TextBoxSensorBrak.Text = "0";
					} else {
						formCalibration.TextBoxSensorBrak.Text = "1";
					}
					formCalibration.TextBoxErrorCorrectionLower.Text = ErrorCorrectionLower.ToString(enusCulture);
					formCalibration.TextBoxErrorCorrectionUpper.Text = ErrorCorrectionUpper.ToString(enusCulture);
					formCalibration.TextBoxFactoryId.Text = FactoryId;
					formCalibration.TextBoxProductId.Text = ProductId;
					formCalibration.TextBoxSoftWare.Text = SoftwareVer;
					formCalibration.TextBoxPcNumber.Text = PCNumber;
					formCalibration.TextBoxSerialNumber.Text = CalibrationNumber;
					formCalibration.TextBoxCalibrationDate.Text = CalibrationDate;

					// Status is cleared before the send is triggered, so a leftover DONE is not
					// taken by TryWaitForWriteComplete as completion of this write.
					Module1.CommandStatus = "";
					formCalibration.ButtonSharpAndCustom_Click(null, null);
					return CommunicationStatus.Done;

				case "ERROR":
					return CommunicationStatus.ErrorState;

				default:
					return CommunicationStatus.Wait;
			}
		}

		public override CommunicationStatus TryWaitForWriteComplete()
		{
			switch (Module1.CommandStatus) {
				case "DONE":
					return CommunicationStatus.Done;
				case "ERROR":
					return CommunicationStatus.ErrorState;
				default:
					return CommunicationStatus.Wait;
			}
		}

		/// <summary>
		/// Numeric values match the 0 and 1 codes used in the sensor break text box.
		/// </summary>
		public enum ErrorIndication
		{
			DownScale = 0,
			UpScale = 1
		}
	}
}
