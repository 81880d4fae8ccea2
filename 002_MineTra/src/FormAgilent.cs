using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Agilent.Agilent34405.Interop;
using Agilent.Agilent34410.Interop;
using Ivi.Driver.Interop;

namespace MineTra
{
    /// <summary>
    /// Front-end of the Agilent 34405A / 34410A multimeter on USB, driven through the IVI-COM
    /// drivers (Agilent/ and Ivi/ interop interfaces). The meter measures DC voltage; a reading
    /// is put in TextBoxDCV in µV as a whole number, which the calibrations read as counts of
    /// 0.1 µA loop current (40000 = 4 mA, 200000 = 20 mA). LabelStatus is "Ready" once a reading
    /// is in TextBoxDCV. The model follows the meter option on StartCalibration201 (33405 or
    /// 33410); SelfTest opens the driver session and fills the identity labels, which stay at
    /// their design text ("LabelVendor" ...) while no meter has answered.
    /// </summary>
    public partial class FormAgilent
    {
        /// <summary>
        /// ProgIds of the IVI-COM drivers; Interaction.CreateObject makes the driver object.
        /// </summary>
        private const string ProgId34405 = "Agilent34405.Agilent34405";
        private const string ProgId34410 = "Agilent34410.Agilent34410";

        /// <summary>
        /// The VISA resource of the meter is kept beside the other calibration instrument settings
        /// (the Martel port) in CalibParameter, value "AgilentResource"; without it the first USB
        /// instrument alias is used.
        /// </summary>
        private const string DefaultResourceName = "USBInstrument1";

        /// <summary>
        /// The 34405A is read on its 1 V DC range (a 20 mA loop gives 0.2 V at most); the 34410A
        /// integrates over 10 power line cycles for its full resolution.
        /// </summary>
        private const double Range34405 = 1.0;
        private const double NPLC34410 = 10.0;
        private const int TimeoutMilliseconds = 5000;

        // Open driver session: only one of the two is set.
        private IAgilent34405 Meter34405;
        private IAgilent34410 Meter34410;

        /// <summary>
        /// True while a driver session to the USB meter is open (set by SelfTest). When false the
        /// calibration forms use the Martel calibrator instead.
        /// </summary>
        public bool UsbInstrument;

        /// <summary>
        /// Set by the restart button of FormCalibrationControl before it calls SelfTest: the
        /// session is closed and opened again, and the button is enabled again afterwards.
        /// </summary>
        public bool RestartButton;

        public FormAgilent()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormAgilent.Default)
        private static FormAgilent defaultInstance;

        public static FormAgilent Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormAgilent();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private void FormAgilent_Load(object sender, EventArgs e)
        {
            if (!UsbInstrument)
                SelfTest();
        }

        private void FormAgilent_FormClosed(object sender, FormClosedEventArgs e)
        {
            TimerDCV.Enabled = false;
            CloseInstrument();
        }

        private static string ResourceName()
        {
            string registryPath = Registry.CurrentUser.Name + "\\Software\\Symeza\\\\CalibParameter";
            object resource = Registry.GetValue(registryPath, "AgilentResource", DefaultResourceName);
            return string.IsNullOrEmpty(resource as string) ? DefaultResourceName : (string)resource;
        }

        /// <summary>
        /// Opens the driver session of the selected model on the USB meter (identity query and
        /// reset) and sets it up for DC voltage readings.
        /// </summary>
        private void OpenInstrument()
        {
            string resource = ResourceName();
            if (StartCalibration201.Default.RadioButtonAgilent33405.Checked)
            {
                Meter34405 = (IAgilent34405)Interaction.CreateObject(ProgId34405);
                Meter34405.Initialize(resource, true, true, "");
                Meter34405.System.TimeoutMilliseconds = TimeoutMilliseconds;
                Meter34405.Voltage.DCVoltage.Range = Range34405;
            }
            else
            {
                Meter34410 = (IAgilent34410)Interaction.CreateObject(ProgId34410);
                Meter34410.Initialize(resource, true, true, "");
                Meter34410.System.TimeoutMilliseconds = TimeoutMilliseconds;
                Meter34410.Voltage.DCVoltage.NPLC = NPLC34410;
            }
        }

        private void CloseInstrument()
        {
            try
            {
                if (Meter34405 != null)
                    Meter34405.Close();
                if (Meter34410 != null)
                    Meter34410.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            Meter34405 = null;
            Meter34410 = null;
            UsbInstrument = false;
        }

        /// <summary>
        /// Opens the meter (again, after a restart or when the other model is selected), runs the
        /// instrument self test and shows the identity of driver and instrument.
        /// </summary>
        public void SelfTest()
        {
            LabelStatus.Text = "Self test";
            LabelStatus.Update();
            try
            {
                bool selected34405 = StartCalibration201.Default.RadioButtonAgilent33405.Checked;
                if (RestartButton || !UsbInstrument || selected34405 != (Meter34405 != null))
                {
                    CloseInstrument();
                    OpenInstrument();
                    UsbInstrument = true;
                }

                IIviDriverIdentity identity;
                IIviDriverUtility utility;
                if (Meter34405 != null)
                {
                    identity = Meter34405.Identity;
                    utility = Meter34405.Utility;
                    LabelSCPI.Text = "SCPI: " + Meter34405.System.SCPIVersion;
                    LabelSerielNo.Text = "Serial no: " + Meter34405.System.SerialNumber;
                }
                else
                {
                    identity = Meter34410.Identity;
                    utility = Meter34410.Utility;
                    LabelSCPI.Text = "SCPI: " + Meter34410.System.SCPIVersion;
                    LabelSerielNo.Text = "Serial no: " + Meter34410.System.SerialNumber;
                }
                LabelVendor.Text = identity.Vendor;
                LabelDescrition.Text = identity.InstrumentManufacturer + " " + identity.InstrumentModel + " / " + identity.Description + " " + identity.Revision;
                LabelFirmware.Text = "Firmware: " + identity.InstrumentFirmwareRevision;

                int testResult = 0;
                string testMessage = "";
                utility.SelfTest(ref testResult, ref testMessage);
                LabelSelfTest.Text = "Self test: " + testResult.ToString() + " " + testMessage;
                LabelStatus.Text = testResult == 0 ? "Ready" : "Self test error";
            }
            catch (Exception ex)
            {
                CloseInstrument();
                LabelStatus.Text = "Error";
                LabelSelfTest.Text = "Self test: " + ex.Message;
            }

            if (RestartButton)
            {
                RestartButton = false;
                FormCalibrationControl.Default.ButtonRestartAgilent.Enabled = true;
            }
        }

        /// <summary>
        /// Takes one DC voltage reading and puts it in TextBoxDCV (µV, whole number); LabelStatus
        /// becomes "Ready". Without a meter, or on a failed reading, TextBoxDCV is left empty and
        /// LabelStatus shows the error. Also the tick of TimerDCV (GetDCVStart/GetDCVStop).
        /// </summary>
        public void GetDCV(object sender, EventArgs e)
        {
            if (!UsbInstrument)
                SelfTest();
            if (!UsbInstrument)
            {
                TextBoxDCV.Text = "";
                LabelStatus.Text = "No instrument";
                return;
            }

            try
            {
                double volts;
                if (Meter34405 != null)
                {
                    Meter34405.Measurement.Initiate();
                    volts = Meter34405.Measurement.Fetch();
                }
                else
                {
                    Meter34410.Measurement.Initiate();
                    volts = Meter34410.Measurement.Fetch()[0];
                }
                TextBoxDCV.Text = Math.Round(volts * 1000000.0).ToString("0", CultureInfo.InvariantCulture);
                TextBoxDCV.Update();
                LabelStatus.Text = "Ready";
            }
            catch (Exception ex)
            {
                TextBoxDCV.Text = "";
                LabelStatus.Text = "Error";
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Starts reading the meter continuously (each TimerDCV tick), for the calibration run of
        /// FormCalibrationControl.
        /// </summary>
        public void GetDCVStart(object sender, EventArgs e)
        {
            TimerDCV.Enabled = true;
        }

        /// <summary>
        /// Stops the continuous reading and ends a measurement still running in the meter.
        /// </summary>
        public void GetDCVStop(object sender, EventArgs e)
        {
            TimerDCV.Enabled = false;
            try
            {
                if (Meter34410 != null)
                    Meter34410.Measurement.Abort();
                if (Meter34405 != null)
                    Meter34405.System.WaitForOperationComplete(TimeoutMilliseconds);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            LabelStatus.Text = "Stop";
        }

        public void ButtonGetDCV_Click(object sender, EventArgs e)
        {
            GetDCV(sender, e);
        }
    }
}
