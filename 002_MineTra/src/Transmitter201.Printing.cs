/*
 * Renders the single-page calibration protocol of this transmitter. The page has a title, a label
 * column with matching values at marginX + 300, a nine-row test table, and a date and signature
 * area. Range ends and sensor error offsets are stored in kelvin and are printed in the
 * temperature unit currently chosen in the settings. The table lists input temperatures spread
 * evenly over the range, the matching theoretical 4 to 20 mA output, and underlined columns for
 * the measured output and the deviation. The model label comes from the registered brand service.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Drawing.Printing;
using MineTra.Properties;

using CommonServiceLocator;
using MineTra.Services;
using Resources = MineTra.My.Resources;

namespace MineTra
{
	[Serializable()]
	public partial class Transmitter201 : TransmitterBase
	{
		protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
		{
			Font boldFont = new Font("Arial", 20, FontStyle.Bold);
			Font protocolFont = new Font("Times New Roman", 10, FontStyle.Regular);
			Font valueFont = new Font(protocolFont, FontStyle.Italic);

			string printLine = null;

			StringFormat stringFormatList = new StringFormat();
			StringFormat stringFormatNumberList = new StringFormat();

			float marginX = e.MarginBounds.Left;
			float marginY = e.MarginBounds.Top;

			stringFormatList.Alignment = StringAlignment.Center;
			stringFormatNumberList.Alignment = StringAlignment.Far;

			// title
			e.Graphics.DrawString(Resources.Resources.Protocol, boldFont, Brushes.Black, e.MarginBounds, stringFormatList);

			// print input protocol values 
			printLine = Resources.Resources.Transmitter + "\n" +
						Resources.Resources.Tag + "\n" +
						Resources.Resources.InputConfiguration + "\n" +
						Resources.Resources.LowerRangeValue + "\n" +
						Resources.Resources.SensorErrorLowerValue + "\n" +
						Resources.Resources.UpperRangeValue + "\n" +
						Resources.Resources.SensorErrorUpperValue + "\n" +
						Resources.Resources.SensorBreak + "\n\n" +
						Resources.Resources.FactoryCalibrationDate + "\n" +
						Resources.Resources.CalibrationNumber + "\n" +
						Resources.Resources.LabelSerialNumber;

			// Labels and the values drawn at marginX + 300 pair up line by line, so both strings
			// must keep the same sequence of newlines; the serial number label is paired with an
			// empty underline to write on.
			e.Graphics.DrawString(printLine, protocolFont, Brushes.Black, marginX, marginY + 100);

			TemperatureUnit currentTemperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			AbsoluteTemperature actualTemperature = new AbsoluteTemperature(RangeLower, TemperatureUnit.K);
			// Range ends are rounded to whole units here, so both the printed range and the table
			// steps are based on the rounded values.
			double actualTemperatureInUnit = System.Math.Round(Convert.ToDouble(actualTemperature[currentTemperatureUnit]));

			// The string to display error indication (up- ord downsclae)
			string errorIndicationString = "";
			// Any other SensorBreak value leaves the sensor break line blank.
			if (SensorBreak == ErrorIndication.UpScale) {
				errorIndicationString = Resources.Resources.UpScale;
			} else if (SensorBreak == ErrorIndication.DownScale) {
				errorIndicationString = Resources.Resources.DownScale;
			}

			AbsoluteTemperature nominalTemperature = new AbsoluteTemperature(RangeUpper, TemperatureUnit.K);
			double nominalTemperatureInUnit = System.Math.Round(Convert.ToDouble(nominalTemperature[currentTemperatureUnit]));

			// Default model label; two brand names swap in their own label, compared as exact
			// strings.
			printLine = "201";

			var brandService = ServiceLocator.Current.GetInstance<IBrandService>();

			if (brandService.BrandName == "Jaldeto") {
				printLine = "TT 20";
			}
			if (brandService.BrandName == "Symeza") {
				printLine = "C/R201";
			}
			
			// Error offsets are converted as temperature differences, not absolute temperatures,
			// and are printed unrounded.
			printLine = printLine + "\n" +
						this.Tag + "\n" +
						this.Sensor.Name + "\n" +
						actualTemperatureInUnit.ToString() + " " + Settings.Default.CurrentTemperatureUnit + "\n" +
						new DifferenceTemperature((double)this.ErrorCorrectionLower, TemperatureUnit.K)[currentTemperatureUnit].ToString() + " " + Settings.Default.CurrentTemperatureUnit + "\n" +
						nominalTemperatureInUnit.ToString() + " " + Settings.Default.CurrentTemperatureUnit + "\n" +
						new DifferenceTemperature((double)this.ErrorCorrectionUpper, TemperatureUnit.K)[currentTemperatureUnit].ToString() + " " + Settings.Default.CurrentTemperatureUnit + "\n" +
						errorIndicationString + "\n\n" + this.CalibrationDate + "\n" + this.CalibrationNumber + "\n____________________\n\n";

			e.Graphics.DrawString(printLine, valueFont, Brushes.Black, marginX + 300, marginY + 100);

			// print the dotted line
			e.Graphics.DrawString("_______________________________________________________________________", protocolFont, Brushes.Black, marginX, marginY + 370);

			// print the rest of the list
			e.Graphics.DrawString(Resources.Resources.Input + " (" + Settings.Default.CurrentTemperatureUnit + ")", protocolFont, Brushes.Black, new RectangleF(marginX, marginY + 400, 100, 200), stringFormatNumberList);

			// Temperature steps
			double TempUpper = nominalTemperatureInUnit;
			double TempLower = actualTemperatureInUnit;
			// Span of the range in the display unit, later split into eight equal steps that give
			// nine rows.
			decimal numTempStep = (decimal)(TempUpper - TempLower);

			// Check if the step width is 8 or 9
			string numStepFormat = null;
			// Whole-number steps print without forced decimals, otherwise two decimals are always
			// shown; for example 0 to 80 gives steps of 10 printed as 0, 10 … 80, while 0 to 100
			// gives 12.5 printed as 0.00, 12.50 … 100.00.
			if (decimal.Truncate(numTempStep / 8) == (numTempStep / 8)) {
				numStepFormat = "0.##";
			} else { // print temperature with two decimal places
				numStepFormat = "0.00";
			}

			for (int idx = 0; idx <= 8; idx++) {
				// Row temperature is the lower end plus idx eighths of the span, so idx 8 lands on
				// the upper end.
				decimal actualTemp = (decimal)(TempLower + (double)((numTempStep * idx / 8)));

				// The unit object is passed as the format provider for the number.
				printLine = actualTemp.ToString(numStepFormat, currentTemperatureUnit);
				// Rows are 30 apart starting at 460, so the last row sits at 700, above the footer
				// drawn at 850.
				e.Graphics.DrawString(printLine, protocolFont, Brushes.Black, new RectangleF(marginX, marginY + 460 + 30 * idx, 100, 200), stringFormatNumberList);
			}

			// theoretical output signal in mA
			e.Graphics.DrawString(Resources.Resources.TheoreticalOut + " (mA)", protocolFont, Brushes.Black, new RectangleF(marginX + 150, marginY + 400, 100, 200), stringFormatNumberList);

			numTempStep = (decimal)16;
			for (int idx = 0; idx <= 8; idx++) {
				// Output rises linearly from 4 mA to 20 mA in steps of 2: 4, 6, 8 … 20.
				printLine = (4 + numTempStep * idx / 8).ToString("0.##");
				e.Graphics.DrawString(printLine, protocolFont, Brushes.Black, new RectangleF(marginX + 120, marginY + 460 + 30 * idx, 100, 200), stringFormatNumberList);
			}

			// measured output signal
			e.Graphics.DrawString(Resources.Resources.MeasuredOut + " (mA)", protocolFont, Brushes.Black, new RectangleF(marginX + 300, marginY + 400, 100, 200), stringFormatNumberList);
			for (int idx = 0; idx <= 8; idx++) {
				// Measured output and the difference column are left as underlines for hand entry.
				e.Graphics.DrawString("___________", protocolFont, Brushes.Black, new RectangleF(marginX + 300, marginY + 460 + 30 * idx, 100, 200), stringFormatNumberList);
			}

			// difference
			e.Graphics.DrawString(Resources.Resources.Diff + " (%)", protocolFont, Brushes.Black, new RectangleF(marginX + 450, marginY + 400, 100, 200), stringFormatNumberList);

			for (int idx = 0; idx <= 8; idx++) {
				e.Graphics.DrawString("___________", protocolFont, Brushes.Black, new RectangleF(marginX + 450, marginY + 460 + 30 * idx, 100, 200), stringFormatNumberList);
			}

			// print the bottom 
			printLine = Resources.Resources.DateString + ":\n\n" +
						Resources.Resources.Signature + ":";

			e.Graphics.DrawString(printLine, protocolFont, Brushes.Black, marginX, marginY + 850);

			// Print time in the current culture's short date format.
			printLine = DateTime.Now.ToShortDateString() + "\n\n_________________________________";
			e.Graphics.DrawString(printLine, valueFont, Brushes.Black, marginX + 300, marginY + 850);
		}
	}
}
