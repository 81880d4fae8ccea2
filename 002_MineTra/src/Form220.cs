/*
 * Declares the field state of the partial Form220 form, a FormTransmitter subclass: two public
 * sensor references, range, drift and per-channel correction values, display strings and status
 * flags, all starting null, zero, empty or false.
 */
using System.Windows.Forms;
using static MineTra.ProgramData;

namespace MineTra
{
	public partial class Form220 : FormTransmitter
    {
        #region Felder der Klasse

        /// <summary>
        /// Both sensor references are public and start null, so any code reading them must handle
        /// an unset sensor.
        /// </summary>
        public Sensor Sensor1 = null;
        public Sensor Sensor2 = null;

        private decimal rangeLower = 0;
        private decimal rangeUpper = 0;
        private decimal sensorDrift = 0;
        private InputType inputQuantity = InputType.Other;
        /// <summary>
        /// Starts at the lowest output function by casting the ProgramData220 minimum to the enum.
        /// </summary>
        private Transmitter220.OutputFunctionType outputFunction = (Transmitter220.OutputFunctionType)ProgramData220.OutputFunctionTypeMin;

        private decimal ErrorCorrectionCh1Upper = 0;
        private decimal ErrorCorrectionCh1Lower = 0;
        private decimal ErrorCorrectionCh2Upper = 0;
        private decimal ErrorCorrectionCh2Lower = 0;

        private string Ch1MaxRKShow = "";
        private string Ch1MaxMKShow = "";
        private string Ch1MinRKShow = "";
        private string Ch1MinMKShow = "";
        private string Ch2MaxRKShow = "";
        private string Ch2MaxMKShow = "";
        private string Ch2MinRKShow = "";
        private string Ch2MinMKShow = "";
        private string VONumber = "";

        private bool PasswordChangeTrue = false;
        private bool FixedCurrentMood = false;
        private string MeasureNo = "";

        /// <summary>
        /// These four flags are static, so one value is shared by every Form220 instance.
        /// </summary>
        private static bool UpdateAllTabPages_isUpdating;
        private static bool UpdateSensorTab_isUpdating;
        private static bool UpdateFunctionTab_isUpdating;
        private static bool UpdateErrorMonitoringTab_isUpdating;
        #endregion Felder der Klasse
    }
}
