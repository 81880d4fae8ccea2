/*
 * Holds the settings of one transmitter type and moves them to and from the device through the
 * text boxes and buttons of FormCalibration. Each exchange is polled: the read is started by
 * pressing the form's read button, while TryReadFromTransmitter, InitWriteToTransmitter and
 * TryWaitForWriteComplete all check the shared string Module1.CommandStatus. They answer Wait
 * until it is "DONE", or ErrorState when it is "ERROR". A finished read parses the boxes into the
 * public fields, falling back to defaults with a message box on bad input. A write fills the boxes
 * from the fields and presses the form's send button, and OnPrintProtocolPage prints a protocol
 * page from the same fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Drawing.Printing;

namespace MineTra
{
    [Serializable]
    public class Transmitter_201 : TransmitterBase
    {
        /// <summary>
        /// The numeric values 0 and 1 match the "0" and "1" text that the sensor break box holds on
        /// read and write.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale = 0,
            UpScale = 1
        }

        /// <summary>
        /// Both lower range fields are read from the same lower range box. On write the box gets
        /// RangeLowerNew, except for ProductId "05", where RangeLower is used. The printed protocol
        /// always shows RangeLowerNew, and the printout treats range values as kelvin.
        /// </summary>
        public int RangeLowerNew;
        public int RangeLower;
        public int RangeUpper;
        public ErrorIndication SensorBreak;
        public decimal ErrorCorrectionLower;
        public decimal ErrorCorrectionUpper;
        public string Tag;
        public string FactoryId;
        public string ProductId;
        public string SoftwareVer;
        public string PCNumber;
        public string CalibrationNumber;
        public string CalibrationDate;
        public string SerialNumber;
        public string CPUno;

        public Transmitter_201(string name) : base(name)
        {
            SetDefaultValues();
        }

        /// <summary>
        /// These values hold until a read replaces them: range 273 to 373, up-scale sensor break
        /// and zero error corrections. They match the fallbacks used when a parse fails.
        /// </summary>
        private void SetDefaultValues() 
        {
            RangeLowerNew = 273;
            RangeLower = 273;
            RangeUpper = 373;
            SensorBreak = ErrorIndication.UpScale;
            ErrorCorrectionLower = 0;
            ErrorCorrectionUpper = 0;
        }

        /// <summary>
        /// Only starts the read by pressing the form's read button with a null sender and null
        /// args. Callers then collect the results by polling TryReadFromTransmitter.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            MineTra.FormCalibration.Default.ButtonRead_Click(null, null);
        }

        public override CommunicationStatus TryReadFromTransmitter()
        {
            // A fixed en-US culture makes the error corrections parse with a period as the decimal
            // separator whatever the system culture is. InitWriteToTransmitter formats them with
            // the same culture, so the values round-trip. The integer ranges use the current
            // culture.
            CultureInfo provider = new CultureInfo("en-US");
            // Anything other than "DONE" or "ERROR", including the empty string set when a write
            // starts, means the command is still running.
            switch (Module1.CommandStatus)
            {
                case "DONE":
                    break;
                case "ERROR":
                    return CommunicationStatus.ErrorState;
                default:
                    return CommunicationStatus.Wait;
            }

            FormCalibration proc = FormCalibration.Default;

            // Each field is parsed on its own, so one bad box shows one message and takes its
            // default while the other fields still come from the form.
            if (!int.TryParse(proc.TextBoxLowerRange.Text, out RangeLower))
            {
                RangeLower = 273;
                MessageBox.Show(MineTra.My.Resources.Resources.LowerRangeIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            if (!int.TryParse(proc.TextBoxLowerRange.Text, out RangeLowerNew))
            {
                RangeLowerNew = 273;
                MessageBox.Show(MineTra.My.Resources.Resources.LowerRangeIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            if (!int.TryParse(proc.TextBoxUpperRange.Text, out RangeUpper))
            {
                RangeUpper = 373;
                MessageBox.Show(MineTra.My.Resources.Resources.UpperRangeIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            // Text is trimmed, so " 0 " gives down scale. An empty or any other value falls back
            // to up scale and shows a message.
            if (proc.TextBoxSensorBrak.Text.Trim() == "0")
            {
                SensorBreak = ErrorIndication.DownScale;
            }
            else if (proc.TextBoxSensorBrak.Text.Trim() == "1")
            {
                SensorBreak = ErrorIndication.UpScale;
            }
            else
            {
                SensorBreak = ErrorIndication.UpScale;
                MessageBox.Show(MineTra.My.Resources.Resources.SensorBreakIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            if (!decimal.TryParse(proc.TextBoxErrorCorrectionLower.Text, NumberStyles.Number, provider, out ErrorCorrectionLower))
            {
                ErrorCorrectionLower = 0;
                MessageBox.Show(MineTra.My.Resources.Resources.LowerErrorCorrectionIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            if (!decimal.TryParse(proc.TextBoxErrorCorrectionUpper.Text, NumberStyles.Number, provider, out ErrorCorrectionUpper))
            {
                ErrorCorrectionUpper = 0;
                MessageBox.Show(MineTra.My.Resources.Resources.UpperErrorCorrectionIllFormed + "\r\n" + MineTra.My.Resources.Resources.UsingDefault);
            }

            // Text fields are copied as they are, without checks; an empty box gives an empty
            // string.
            Tag = proc.TextBoxTag.Text;
            FactoryId = proc.TextBoxFactoryId.Text;
            ProductId = proc.TextBoxProductId.Text;
            SoftwareVer = proc.TextBoxSoftWare.Text;
            PCNumber = proc.TextBoxPcNumber.Text;
            SerialNumber = proc.TextBoxProductNumber.Text;
            CPUno = proc.TextBoxProgramVer.Text;

            return CommunicationStatus.Done;
        }

        public override CommunicationStatus InitWriteToTransmitter()
        {
            CultureInfo provider = new CultureInfo("en-US");
            // A write only starts after the previous command finished with "DONE". Otherwise the
            // caller gets Wait or ErrorState and must call again.
            switch (Module1.CommandStatus)
            {
                case "DONE":
                    break;
                case "ERROR":
                    return CommunicationStatus.ErrorState;
                default:
                    return CommunicationStatus.Wait;
            }

            FormCalibration proc = FormCalibration.Default;
            proc.TextBoxLowerRange.Text = RangeLowerNew.ToString();
            if (ProductId == "05")
            {
                proc.TextBoxLowerRange.Text = RangeLower.ToString();
            }
            proc.TextBoxUpperRange.Text = RangeUpper.ToString();
            proc.TextBoxTag.Text = Tag;

            if (SensorBreak == ErrorIndication.DownScale)
            {
                proc.TextBoxSensorBrak.Text = "0";
            }
            else
            {
                proc.TextBoxSensorBrak.Text = "1";
            }

            proc.TextBoxErrorCorrectionLower.Text = ErrorCorrectionLower.ToString(provider);
            proc.TextBoxErrorCorrectionUpper.Text = ErrorCorrectionUpper.ToString(provider);
            // Cleared before the send button is pressed, so a "DONE" left over from the earlier
            // command is not taken by TryWaitForWriteComplete as completion of this write.
            Module1.CommandStatus = "";
            proc.ButtonSharpAndCustom_Click(null, null);

            // Done here only means the write was started; TryWaitForWriteComplete reports when it
            // has finished.
            return CommunicationStatus.Done;
        }

        public override CommunicationStatus TryWaitForWriteComplete()
        {
            switch (Module1.CommandStatus)
            {
                case "DONE":
                    return CommunicationStatus.Done;
                case "ERROR":
                    return CommunicationStatus.ErrorState;
                default:
                    return CommunicationStatus.Wait;
            }
        }

        protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
        {
            Font test_font = new Font("Arial", 20, FontStyle.Bold);
            Font tipps_font = new Font("Times New Roman", 10, FontStyle.Regular);
            Font values_font = new Font(tipps_font, FontStyle.Italic);
            String text = null;

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;

            StringFormat strFormatRight = new StringFormat();
            strFormatRight.Alignment = StringAlignment.Far;

            float x = e.MarginBounds.Left;
            float y = e.MarginBounds.Top;

            e.Graphics.DrawString(MineTra.My.Resources.Resources.Protocol, test_font, Brushes.Black, e.MarginBounds, strFormat);

            // The label lines, with one blank line before the serial number, must line up with the
            // value text drawn 300 units to the right. Adding or removing a line in one text needs
            // the same change in the other.
            text = MineTra.My.Resources.Resources.Transmitter + "\n" +
                  MineTra.My.Resources.Resources.Tag + "\n" + MineTra.My.Resources.Resources.LowerRangeValue + "\n" + MineTra.My.Resources.Resources.SensorErrorLowerValue + "\n" +
                  MineTra.My.Resources.Resources.UpperRangeValue + "\n" + MineTra.My.Resources.Resources.SensorErrorUpperValue + "\n" + MineTra.My.Resources.Resources.SensorBreak + "\n\n" + MineTra.My.Resources.Resources.SerialNumber + "\n" + MineTra.My.Resources.Resources.CPU + "\n";

            e.Graphics.DrawString(text, tipps_font, Brushes.Black, (float)x, (float)y + 100);

            TemperatureUnit mUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            // Range values are taken as kelvin, converted to the unit chosen in the settings and
            // rounded to whole numbers, so the table below starts from whole values.
            AbsoluteTemperature value = new AbsoluteTemperature(RangeLowerNew, TemperatureUnit.K);
            double dLowerRange = Math.Round(Convert.ToDouble(value[mUnit]), 0);

            string SensorBreakString = "";
            if (SensorBreak == ErrorIndication.UpScale)
            {
                SensorBreakString = MineTra.My.Resources.Resources.UpScale;
            }
            else if (SensorBreak == ErrorIndication.DownScale)
            {
                SensorBreakString = MineTra.My.Resources.Resources.DownScale;
            }

            value = new AbsoluteTemperature(RangeUpper, TemperatureUnit.K);
            double dUpperRange = Math.Round(Convert.ToDouble(value[mUnit]), 0);

            var brandService = CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IBrandService>();
            // For each of the three listed brand names the transmitter's Name is printed; any
            // other brand gets the fixed text "201".
            string sBrandName = "201";
            if (brandService.BrandName == "Peltador" || brandService.BrandName == "MivaLix")
            {
                sBrandName = Name;
            }
            else if (brandService.BrandName == "Jaldeto")
            {
                sBrandName = Name;
            }
            else if (brandService.BrandName == "Symeza")
            {
                sBrandName = Name;
            }


            // The error corrections go through DifferenceTemperature instead of
            // AbsoluteTemperature and, unlike the range values, are not rounded.
            text = sBrandName + "\n" + Tag + "\n" +
                    dLowerRange.ToString() + " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n" +
                    new DifferenceTemperature((double)ErrorCorrectionLower, TemperatureUnit.K)[mUnit].ToString() + " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n" +
                    dUpperRange.ToString() + " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n" +
                    new DifferenceTemperature((double)ErrorCorrectionUpper, TemperatureUnit.K)[mUnit].ToString() + " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n" +
                    SensorBreakString + "\n\n" + SerialNumber + "\n" + CPUno + "\n\n\n";

            e.Graphics.DrawString(text, values_font, Brushes.Black, (float)x + 300, (float)y + 100);
            e.Graphics.DrawString("_______________________________________________________________________", tipps_font, Brushes.Black, (float)x, (float)y + 370);

            ////////////////////////////////////////////////////////////
            ////////////////////Table with measurements/////////////////

            e.Graphics.DrawString(MineTra.My.Resources.Resources.Input + " (" + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + ")",
            tipps_font, Brushes.Black, new RectangleF((float)x, (float)y + 400, 100, 200), strFormatRight);

            double dOut = dUpperRange;
            double dIn = dLowerRange;

            // Example: a range of 0 to 80 gives a step of 80, and 80/8 = 10 is whole, so the rows
            // print 0, 10, ... 80 with "0.##". A range of 0 to 100 gives 12.5, so "0.00" prints
            // 0.00, 12.50, ... 100.00 as a uniform column.
            decimal cStep = (decimal)(dOut - dIn);
            string numberFormat = null;
            if (decimal.Truncate(cStep / 8) == cStep / 8)
                numberFormat = "0.##";
            else
                numberFormat = "0.00";

            // Nine rows, index 0 to 8, split the range into eight equal parts and include both
            // ends. The unit object is passed as the format provider.
            for (int index = 0; index <= 8; index++)
            {
                decimal cTempInNew = (decimal)dIn + (cStep * index / 8);
                text = cTempInNew.ToString(numberFormat, mUnit);
                e.Graphics.DrawString(text, tipps_font, Brushes.Black, new RectangleF((float)x, (float)y + 460 + index * 30, 100, 200), strFormatRight);
            }

            e.Graphics.DrawString(MineTra.My.Resources.Resources.TheoreticalOut + " (mA)",
            tipps_font, Brushes.Black, new RectangleF((float)x + 150, (float)y + 400, 110, 200), strFormatRight);

            // The theoretical output is a linear 4 to 20 mA span: 4 + 16 * index / 8 gives 4, 6, 8
            // ... 20 mA, one row for each input row.
            cStep = 16;
            for (int index = 0; index <= 8; index++)
            {
                text = (4 + cStep * index / 8).ToString("0.##");
                e.Graphics.DrawString(text, tipps_font, Brushes.Black, new RectangleF((float)x + 120, (float)y + 460 + index * 30, 100, 200), strFormatRight);
            }

            e.Graphics.DrawString(MineTra.My.Resources.Resources.MeasuredOut + " (mA)",
            tipps_font, Brushes.Black, new RectangleF((float)x + 300, (float)y + 400, 110, 200), strFormatRight);

            // The measured output and difference columns are drawn as blank lines to be filled in
            // by hand on the printed page.
            for (int index = 0; index <= 8; index++)
            {
                e.Graphics.DrawString("___________",
                tipps_font, Brushes.Black, new RectangleF((float)x + 300, (float)y + 460 + index * 30, 100, 200), strFormatRight);
            }

            e.Graphics.DrawString(MineTra.My.Resources.Resources.Diff + " (%)",
            tipps_font, Brushes.Black, new RectangleF((float)x + 450, (float)y + 400, 100, 200), strFormatRight);

            for (int index = 0; index <= 8; index++)
            {
                e.Graphics.DrawString("___________",
                tipps_font, Brushes.Black, new RectangleF((float)x + 450, (float)y + 460 + index * 30, 100, 200), strFormatRight);
            }

            text = MineTra.My.Resources.Resources.DateString + "\n\n" + MineTra.My.Resources.Resources.Signature;
            e.Graphics.DrawString(text, tipps_font, Brushes.Black, x, y + 850);
            // Today's date in the current culture's short format, printed beside the date label,
            // with a signature line below it.
            text = DateTime.Today.ToShortDateString() + "\n\n" + "_________________________________";
            e.Graphics.DrawString(text, values_font, Brushes.Black, (float)x + 300, (float)y + 850);
        }
    }
}
