/*
 * Holds the settings of one 202 transmitter and moves them to and from the shared records in
 * Module202, which the Form202Control buttons read and write. Range and sensor corrections are
 * held in kelvin here and are exchanged with the device as integers in thousandths. The Init
 * methods start an operation through Form202Control. The Try methods poll Module202.ComStatus202,
 * mapping ComReady to Done, ComError to ErrorState and any other state to Wait, so a Try call
 * keeps returning Wait until the status settles. OnPrintProtocolPage prints the settings in the
 * user's temperature unit together with a nine-point test table.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using Microsoft.VisualBasic;
using CommonServiceLocator;

namespace MineTra
{

    /// <summary>
    /// Serializable, so the public fields below form the stored state; the constructor fills them
    /// with defaults before any device read replaces them.
    /// </summary>
    [Serializable()]
    public class Transmitter_202 : TransmitterBase
    {
        #region "Public ivars"
        // Range
        public decimal RangeLower;
        /// <summary>
        /// RangeLower and RangeUpper are absolute temperatures in kelvin, as SetDefaultValues and
        /// the printout treat them. They cross to the device as thousandths, so 373.15 becomes
        /// 373150.
        /// </summary>
        public decimal RangeUpper;

        // Sensor error
        public enum ErrorIndication : int
        {
            DownScale,
            UpScale
        }

        /// <summary>
        /// A read sets both fields to the same indication from the open-circuit setting, while a
        /// write takes its open and short values only from SensorBreak.
        /// </summary>
        public ErrorIndication SensorBreak;
        public ErrorIndication SensorShort;
        /// <summary>
        /// The correction pair holds offsets in kelvin sent as thousandths in a short; the switch
        /// alone turns device correction on or off.
        /// </summary>
        public bool ErrorCorrectionSwitch;
        public decimal ErrorCorrectionLower;
        public decimal ErrorCorrectionUpper;

        // Additional info
        public string Tag;
        public string UserSign;
        public string ConfigDate;
        public int FilterLevel;
        /// <summary>
        /// Filled from the device runtime counter on read and written back on write.
        /// </summary>
        public int Hour24Counter;

        // More info
        public string FactoryId;
        public string PCNumber;
        public string CalibrationNumber;
        public string CalibrationDate;
        public string CPUno;
        public string TypeOfTransmitter;
        public string ProductId;
        public string HW;
        public string SerialNumber;
        public string VoNumber;
        public string SoftwareVer;

        // Internal
        public bool TransmitterConnected;
        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// 
        public Transmitter_202(string name)
            : base(name)
        {
            // Defaults are set before any device data exists, so a fresh object already has a
            // range, error handling and filter level.
            SetDefaultValues();
        }

        #region "Public methods"

        /// <summary>
        /// Sets the default values.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void SetDefaultValues()
        {
            // Range
            RangeLower = 0.0m + 273.15m;
            // With the lower bound above, the default range is 0 to 100 degrees Celsius stored in
            // kelvin, that is 273.15 to 373.15.
            RangeUpper = 100.0m + 273.15m;

            // Sensor error
            SensorBreak = ErrorIndication.UpScale;
            SensorShort = ErrorIndication.UpScale;
            ErrorCorrectionSwitch = false;
            ErrorCorrectionLower = 0m;
            ErrorCorrectionUpper = 0m;

            // Additional info
            FilterLevel = 4;
            // Eight-digit year, month, day text from the local clock; InitWriteToTransmitter
            // refreshes it before each write.
            ConfigDate = DateTime.Now.ToString("yyyyMMdd");

            // Internal
            TransmitterConnected = false;
        }

        /// <summary>
        /// Read from transmitter.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public override void InitReadFromTransmitter()
        {
            // Starts a configuration read by invoking the form's button handler with a null sender
            // and args; results arrive through Module202 and are collected by
            // TryReadFromTransmitter.
            MineTra.Form202Control.Default.ButtonReadConfig_Click(null, null);
        }


        /// <summary>
        /// Try to read from transmitter.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            CultureInfo culture = new System.Globalization.CultureInfo("en-US");

            Module202.CommunicationStatusDef status = Module202.CommunicationStatusDef.ComInit;

            // Only the shared status decides the outcome. Device fields are copied only on
            // ComReady; ComError gives ErrorState and any other state gives Wait.
            status = Module202.ComStatus202;

            if (status == Module202.CommunicationStatusDef.ComReady)
            { // Ok comunication
                // Device spans are integers in thousandths of a kelvin. Dividing by 1000.0 gives a
                // double that becomes a decimal, so 373150 reads back as 373.15.
                this.RangeLower = Convert.ToDecimal(Module202.Read202Device.SpannLo / 1000.0);
                this.RangeUpper = Convert.ToDecimal(Module202.Read202Device.SpannHi / 1000.0);

                this.Tag = Module202.Read202Device.Tag;

                if (Module202.Read202Device.SensorCorrectionOn == true)
                {
                    // shift
                    this.ErrorCorrectionSwitch = true;
                }
                else
                {
                    this.ErrorCorrectionSwitch = false;
                }

                this.ErrorCorrectionLower = Convert.ToDecimal(Module202.Read202Device.SensorCorrectionLow / 1000.0);
                this.ErrorCorrectionUpper = Convert.ToDecimal(Module202.Read202Device.SensorCorrectionHigh / 1000.0);

                // Only an enabled open-circuit value at or below 3550 yields DownScale. A value of
                // 22000 or above, anything in between, or a disabled setting all give UpScale,
                // matching the 3550 and 22000 values a write stores.
                if (Module202.Read202Device.OpenCircuitOn == true)
                {
                    if (Module202.Read202Device.OpenCircuitValue <= 3550)
                    {
                        this.SensorBreak = ErrorIndication.DownScale;
                        this.SensorShort = ErrorIndication.DownScale;
                    }
                    else if (Module202.Read202Device.OpenCircuitValue >= 22000)
                    {
                        this.SensorBreak = ErrorIndication.UpScale;
                        this.SensorShort = ErrorIndication.UpScale;
                    }
                    else
                    {
                        this.SensorBreak = ErrorIndication.UpScale;
                        this.SensorShort = ErrorIndication.UpScale;
                    }
                }
                else
                {
                    this.SensorBreak = ErrorIndication.UpScale;
                    this.SensorShort = ErrorIndication.UpScale;
                }

                this.UserSign = Module202.Read202Device.ConfigUserSignn;
                this.ConfigDate = Module202.Read202Device.ConfigDate;
                this.FilterLevel = Module202.Read202Device.FilterSetting;
                // The unsigned runtime counter is cast to int for the public field and cast back
                // to uint on write.
                this.Hour24Counter = (int)Module202.Read202Device.RuntimeCounter;

                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }

        }

        /// <summary>
        /// Initiates communication
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            // Resetting the shared status to ComInit just before reading it steers this call into
            // the new-start branch, which fills the write record and starts the write.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;

            CultureInfo culture = new System.Globalization.CultureInfo("en-US");

            Module202.CommunicationStatusDef status = Module202.CommunicationStatusDef.ComInit;

            status = Module202.ComStatus202;
            status = Module202.ComStatus202;

            if (status == Module202.CommunicationStatusDef.ComInit)
            { // New start
                // Starts from the last read record, so device fields not set below keep the values
                // read from the device.
                Module202.Write202Device = Module202.Read202Device;

                // Kelvin is scaled to thousandths and truncated toward zero by the int cast, so
                // 273.15 K becomes 273150 and 273.1505 K also becomes 273150.
                Module202.Write202Device.SpannLo = (int)(RangeLower * 1000);
                Module202.Write202Device.SpannHi = (int)(RangeUpper * 1000);

                // Open and short handling are both enabled. SensorBreak alone picks 3550 for
                // DownScale or 22000 otherwise, and the read path decodes these values back to the
                // same indication.
                if (SensorBreak == ErrorIndication.DownScale)
                {
                    Module202.Write202Device.OpenCircuitOn = true;
                    Module202.Write202Device.OpenCircuitValue = 3550;
                    Module202.Write202Device.ShortCircuitOn = true;
                    Module202.Write202Device.ShortCircuitValue = 3550;
                }
                else
                {
                    Module202.Write202Device.OpenCircuitOn = true;
                    Module202.Write202Device.OpenCircuitValue = 22000;
                    Module202.Write202Device.ShortCircuitOn = true;
                    Module202.Write202Device.ShortCircuitValue = 22000;
                }

                if (ErrorCorrectionSwitch == true)
                {
                    Module202.Write202Device.SensorCorrectionOn = true;
                }
                else
                {
                    Module202.Write202Device.SensorCorrectionOn = false;
                }
                // The thousandths must fit a short: a decimal cast outside -32768..32767 throws
                // OverflowException, so corrections beyond about ±32.767 K fail here, while 0.5 K
                // becomes 500.
                Module202.Write202Device.SensorCorrectionLow = (short)(ErrorCorrectionLower * 1000);
                Module202.Write202Device.SensorCorrectionHigh = (short)(ErrorCorrectionUpper * 1000);

                Module202.Write202Device.Tag = Tag;

                Module202.Write202Device.ConfigUserSignn = UserSign;
                // The stored date is replaced with today's date before it is copied, so the device
                // record and this object end up with the same configuration date.
                this.ConfigDate = DateTime.Now.ToString("yyyyMMdd");
                Module202.Write202Device.ConfigDate = ConfigDate;
                Module202.Write202Device.FilterSetting = (byte)FilterLevel;

                Module202.Write202Device.RuntimeCounter = (uint)Hour24Counter;

                // The button handler sends Write202Device; its progress is reported through
                // ComStatus202, which TryWaitForWriteComplete polls.
                MineTra.Form202Control.Default.ButtonWriteConfig_Click(null, null);

                // Done here only means the write was started; completion is confirmed through
                // TryWaitForWriteComplete.
                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Initiates communication
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef status = Module202.CommunicationStatusDef.ComInit;

            // Triggers the identity read and samples the status at once: if the handler has
            // already finished this returns Done or ErrorState, otherwise Wait.
            MineTra.Form202Control.Default.ButtonReadID_Click(null, null);
            status = Module202.ComStatus202; 
   
            if (status == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// First try. To be modified in suporting classes.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {
            CultureInfo culture = new System.Globalization.CultureInfo("en-US");

            Module202.CommunicationStatusDef status = Module202.CommunicationStatusDef.ComInit;

            status = Module202.ComStatus202;
            if (status == Module202.CommunicationStatusDef.ComReady)
            { // Ok comunication
                // Copies identity fields from the factory record filled by the ID read that
                // InitReadMoreFromTransmitter started; the other info fields are left as they are.
                this.ProductId = Module202.ReadDevice202Factory.Id;
                this.HW = Module202.ReadDevice202Factory.HWVersion;
                this.SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                this.VoNumber = Module202.ReadDevice202Factory.VoNumber;
                this.SoftwareVer = Module202.ReadDevice202Factory.FirmWare;


                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Wait for comunication to be complete
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            Module202.CommunicationStatusDef status = Module202.CommunicationStatusDef.ComInit;

            // Same status mapping as the reads; this only reports the state and does not restart
            // the write.
            status = Module202.ComStatus202;

            if (status == Module202.CommunicationStatusDef.ComReady)
            { // Ok comunication
                return CommunicationStatus.Done;
            }
            else if (status == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Notifies derived classes that it is time to print a page.
        /// collect transmitter specific fonts, graphics etc. which will
        /// then be transfered to the OnPrintPage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
        {
            // Fonts and formats for the protocol page. The centred format spreads the title across
            // the margin bounds, and the right-aligned one lines up the table columns.
            Font myFontTitel = new Font("Arial", 20, FontStyle.Bold);
            Font myFont = new Font("Arial", 10, FontStyle.Regular);
            Font myFontBold = new Font(myFont, FontStyle.Bold);

            // Local ivars
            string stringForPage;

            StringFormat strFormat = new StringFormat();
            StringFormat strFormatRight = new StringFormat();

            // Determine the rectangle
            float left = e.MarginBounds.Left;
            float top = e.MarginBounds.Top;

            // Set format of string.
            strFormat.Alignment = StringAlignment.Center;
            strFormatRight.Alignment = StringAlignment.Far;

            // Draw string to screen.
            e.Graphics.DrawString(My.Resources.Resources.Protocol, myFontTitel,
                Brushes.Black, e.MarginBounds, strFormat);

            // Draw string part 1
            // Tranmsitter typ och låg range
            stringForPage = My.Resources.Resources.Transmitter + "\n"
                + My.Resources.Resources.Tag + "\n"
                + My.Resources.Resources.LowerRangeValue + "\n"
                + My.Resources.Resources.SensorErrorLowerValue + "\n"
                + My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n"
                + My.Resources.Resources.SensorBreak + "\n"
                + My.Resources.Resources.SerialNumber + "\n" + My.Resources.Resources.Signature + "\n";

            // Label column, one label per line, starting 100 units below the top margin; the value
            // block drawn later must keep the same line order.
            e.Graphics.DrawString(stringForPage, myFont, Brushes.Black,
                left, top+100);

            // Draw string part 2
            // Högre upp lite högre
            TemperatureUnit currentTemperatureUnit =
                new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            AbsoluteTemperature RangeLowerHelp;

            // The range held in kelvin is converted to the unit chosen in settings and rounded to
            // whole units, so 273.15 K prints as 0 in Celsius.
            RangeLowerHelp = new AbsoluteTemperature(RangeLower, TemperatureUnit.K);
            double RangeLowerDouble;

            RangeLowerDouble = Convert.ToDouble(System.Math.Round((double)RangeLowerHelp[currentTemperatureUnit], 0));

            string SensorBreakString = "";
            if (SensorBreak == ErrorIndication.UpScale)
            {
                SensorBreakString = My.Resources.Resources.UpScale;
            }
            else if (SensorBreak == ErrorIndication.DownScale)
            {
                SensorBreakString = My.Resources.Resources.DownScale;
            }


            AbsoluteTemperature RangeUpperHelp;
            RangeUpperHelp = new AbsoluteTemperature(RangeUpper, TemperatureUnit.K);
            double RangeUpperDouble;
            RangeUpperDouble = Convert.ToDouble(System.Math.Round(RangeUpperHelp[currentTemperatureUnit], 0));

            var brandService = CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IBrandService>();
            string transmitterModel = "IPAQ C/R 202";
            // The brand name from the service locator picks the model text printed on the first
            // value line; unmatched brands keep the default text.
            switch (brandService.BrandName) {
                case "Peltador":
                    transmitterModel = "Evomini+";
                    break;
                case "Jaldeto":
                    transmitterModel = "OPTITEMP TT 22";
                    break;
                default:
                    break;
            }

            // The corrected bound and the plain bound are both converted, unrounded, and then
            // subtracted, so the offset shows as a difference: 0.5 K on a 273.15 K bound gives
            // 32.9 - 32 = 0.9 in Fahrenheit.
            decimal ErrorCorrectionLowerShown =
                Convert.ToDecimal(new AbsoluteTemperature(RangeLower + ErrorCorrectionLower, TemperatureUnit.K)[currentTemperatureUnit])
                - Convert.ToDecimal(RangeLowerHelp[currentTemperatureUnit]);
            decimal ErrorCorrectionUpperShown =
                Convert.ToDecimal(new AbsoluteTemperature(RangeUpper + ErrorCorrectionUpper, TemperatureUnit.K)[currentTemperatureUnit])
                - Convert.ToDecimal(RangeUpperHelp[currentTemperatureUnit]);

            // Line order must match the label block above. Correction values are converted to
            // the user's unit as temperature differences.
            stringForPage = transmitterModel + "\n"
                + Tag + "\n"
                + Convert.ToString(RangeLowerDouble) +
                " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n"
                + Convert.ToString(ErrorCorrectionLowerShown) +
                " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n"

                + Convert.ToString(RangeUpperDouble) +
                " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n"
                + Convert.ToString(ErrorCorrectionUpperShown) +
                " " + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + "\n"

                + SensorBreakString + "\n"
                + SerialNumber + "\n"
                + UserSign + "\n\n\n";

            // Values are drawn in bold, 350 units right of the labels and at the same height, so
            // each value sits beside its label.
            e.Graphics.DrawString(stringForPage, myFontBold, Brushes.Black,
                left + 7 * 50, top + 100);

            e.Graphics.DrawString("_______________________________________________________________________", myFont, Brushes.Black,
                  left + 0, top + 370);


            e.Graphics.DrawString(My.Resources.Resources.Input + " (" + MineTra.Properties.Settings.Default.CurrentTemperatureUnit + ")", myFont, Brushes.Black,
                                 new RectangleF(left, top + 400, 100, 200), strFormatRight);

            double upperdiff = RangeUpperDouble;
            double lowerdiff = RangeLowerDouble;

            
            decimal TempDif = (decimal)(upperdiff - lowerdiff);
            string Formatstring = "";
            // The span is a whole number because the bounds were rounded. If it divides by 8, each
            // step is whole and "0.##" prints 0, 20, 40 for 0..160; otherwise "0.00" prints 0.00,
            // 12.50, 25.00 for 0..100.
            if (decimal.Truncate(((decimal)TempDif / (decimal)8)) == ((decimal)TempDif / (decimal)8))
                Formatstring = "0.##";
            else
                Formatstring = "0.00";

            // nio steg, åtta stycken
            decimal temp;
            // Nine rows, cnt 0 to 8, step the input from the lower to the upper bound in eighths,
            // 30 units apart from top+460; currentTemperatureUnit is passed as the format
            // provider.
            for (int cnt = 0; cnt <= 8; cnt++)
            {
                temp = (decimal)lowerdiff + ((decimal)TempDif * cnt / 8);
                stringForPage = temp.ToString(Formatstring, currentTemperatureUnit);
                    
                e.Graphics.DrawString(stringForPage, myFont, Brushes.Black,
                                      new RectangleF(left, top + 460 + cnt * 30, 100, 200), strFormatRight);
            }



            //ärlig utmatning
            e.Graphics.DrawString(My.Resources.Resources.TheoreticalOut + " (mA)", myFont, Brushes.Black,
                                 new RectangleF(left + 150, top + 400, 110, 200), strFormatRight);
            // The theoretical output spans 16 mA upward from 4 mA in the same eighths, giving 4,
            // 6, 8 up to 20 on the rows that match the input column.
            TempDif = 16;
            for (int cnt = 0; cnt <= 8; cnt++)
            {
                
                temp = 4 + (TempDif * (decimal)cnt / (decimal)8);

                stringForPage = temp.ToString("0.##");
                e.Graphics.DrawString(stringForPage, myFont, Brushes.Black,
                                      new RectangleF(left + 120, top + 460 + cnt * 30, 100, 200), strFormatRight);
            }

            // Mätvärde coloumn
            e.Graphics.DrawString(My.Resources.Resources.MeasuredOut + " (mA)", myFont, Brushes.Black,
                                 new RectangleF(left + 300, top + 400, 110, 200), strFormatRight);
            // The measured and difference columns are printed as underscore lines on the same nine
            // rows, with no values.
            for (int cnt = 0; cnt <= 8; cnt++)
            {
                e.Graphics.DrawString("_________", myFont, Brushes.Black,
                                      new RectangleF(left + 300, top + 460 + cnt * 30, 100, 200), strFormatRight);
            }

            // Differens
            e.Graphics.DrawString(My.Resources.Resources.Diff + " (%)", myFont, Brushes.Black,
                                 new RectangleF(left + 450, top + 400, 100, 200), strFormatRight);
            for (int cnt = 0; cnt <= 8; cnt++)
            {
                e.Graphics.DrawString("_________", myFont, Brushes.Black,
                                      new RectangleF(left + 450, top + 460 + cnt * 30, 100, 200), strFormatRight);
            }

            // Datum och signatur
            DateTime measureTime = DateTime.Now;
            // The date and signature block sits below the table; the date is the print time from
            // DateTime.Now, in the current culture's default format.
            stringForPage = My.Resources.Resources.DateString + "\n\n" + My.Resources.Resources.Signature;

            e.Graphics.DrawString(stringForPage, myFont, Brushes.Black,
                                  left, top + 850);

            stringForPage = measureTime.ToString() + "\n\n_________________________________";

            e.Graphics.DrawString(stringForPage, myFontBold, Brushes.Black,
                                  left + 6 * 50, top + 850);

        }

        #endregion
    }
}
