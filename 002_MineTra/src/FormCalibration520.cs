using System;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MineTra
{
    /// <summary>
    /// Calibration station of the 520. Two state machines of ModuleCalibration run on its timers:
    /// - the auto calibration (StatusCalibration520Manager, ModuleCalibration.AutoCalibrationManager
    ///   on TimerCalibrationManager, 40 ms) with the device data of the run, the Start/Stop/Continue
    ///   buttons, the single steps (set low/high voltage, set resistance, HART test), the status
    ///   line TextBoxStatusCalibration and the run log RichTextBoxAutoCalibration_520;
    /// - the device manager (StatusDeviceManager, ModuleCalibration.TimerDeviceManager on
    ///   TimerInitDevice, 100 ms) that loads the IPM/OPM parameter sets, runs the loop current
    ///   calibration or a HART exchange, with its status in TextBoxStatus.
    /// The Finish and ResetButtons states of the managers stop the timers and enable the buttons
    /// again. The HART modem is HARTPort; its name and the user file are read from the registry
    /// key RegisterParameters.
    /// </summary>
    public partial class FormCalibration520
    {
        /// <summary>
        /// Registry key of the 520 calibration settings (full path for Registry.GetValue/SetValue):
        /// "HARTPort", "UserFile", "RtdSimulatorPort", "HART_Use_SerialFile", "HART_SerialFile".
        /// </summary>
        public string RegisterParameters = Registry.CurrentUser.Name + "\\Software\\Symeza\\520_CalibrationParameters";

        /// <summary>
        /// Port of the HART modem; HART runs at 1200 baud, 8 data bits, odd parity, 1 stop bit.
        /// </summary>
        public SerialPort HARTPort = new SerialPort("COM1", 1200, Parity.Odd, 8, StopBits.One);

        /// <summary>
        /// Name of the HART modem port from the registry; empty keeps HARTPort's own name.
        /// </summary>
        public string HARTPortName = "";

        public FormCalibration520()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormCalibration520.Default)
        private static FormCalibration520 defaultInstance;

        public static FormCalibration520 Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormCalibration520();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private void FormCalibration520_Load(object sender, EventArgs e)
        {
            ComboBoxProductSelect.Items.Clear();
            ComboBoxProductSelect.Items.Add("C520");
            ComboBoxProductSelect.Items.Add("R520");
            ComboBoxProductSelect.Items.Add("TT 51 C");
            ComboBoxProductSelect.Items.Add("TT 51 R");
            ComboBoxProductSelect.Text = "Choose Product";

            HARTPortName = Convert.ToString(Registry.GetValue(RegisterParameters, "HARTPort", ""));
            string userFile = Convert.ToString(Registry.GetValue(RegisterParameters, "UserFile", ModuleCalibration.UserFileName));
            LabelUserFile.Text = string.IsNullOrEmpty(userFile) ? ModuleCalibration.UserFileName : userFile;
        }

        private void FormCalibration520_FormClosed(object sender, FormClosedEventArgs e)
        {
            TimerCalibrationManager.Enabled = false;
            TimerInitDevice.Enabled = false;
            if (HARTPort.IsOpen)
            {
                try
                {
                    HARTPort.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private void TimerCalibrationManager_Tick(object sender, EventArgs e)
        {
            ModuleCalibration.AutoCalibrationManager();
        }

        private void TimerInitDevice_Tick(object sender, EventArgs e)
        {
            ModuleCalibration.TimerDeviceManager();
        }

        #region Auto calibration

        /// <summary>
        /// Starts the auto calibration manager in the given state. Start and the single-step
        /// buttons stay disabled and Stop is enabled until the manager reaches Finish.
        /// </summary>
        private void StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates state)
        {
            ButtonStart.Enabled = false;
            ButtonSetLowVoltage.Enabled = false;
            ButtonSetHighVoltage.Enabled = false;
            ButtonSetResistance.Enabled = false;
            ButtonHartTest.Enabled = false;
            ButtonContinue.Enabled = false;
            ButtonStop.Enabled = true;
            ModuleCalibration.StatusCalibration520Manager = state;
            TimerCalibrationManager.Enabled = true;
        }

        public void ButtonStart_Click(object sender, EventArgs e)
        {
            StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates.Start);
        }

        /// <summary>
        /// Stopped ends the run on the next manager tick (through Finish).
        /// </summary>
        public void ButtonStop_Click(object sender, EventArgs e)
        {
            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Stopped;
            TimerCalibrationManager.Enabled = true;
        }

        /// <summary>
        /// The operator has connected or disconnected the instruments as asked in the status line.
        /// </summary>
        public void ButtonContinue_Click(object sender, EventArgs e)
        {
            ModuleCalibration.NextStateAutoCalibration();
        }

        public void ButtonSetLowVoltage_Click(object sender, EventArgs e)
        {
            StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates.SetLowVoltage);
        }

        public void ButtonSetHighVoltage_Click(object sender, EventArgs e)
        {
            StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates.SetHighVoltage);
        }

        public void ButtonSetResistance_Click(object sender, EventArgs e)
        {
            StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates.SetResistance);
        }

        /// <summary>
        /// A new HART test gets its own three tries.
        /// </summary>
        public void ButtonHartTest_Click(object sender, EventArgs e)
        {
            ModuleCalibration.NumberOfHartTry = 0;
            StartCalibrationManager(ModuleCalibration.Calibration520ManagerStates.HARTtestStart);
        }

        #endregion

        #region Device manager

        /// <summary>
        /// Starts the device manager in the given state with a fresh timeout; the device buttons
        /// stay disabled until the manager reaches ResetButtons.
        /// </summary>
        private void StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates state)
        {
            Button_INIT_OPM_1CH.Enabled = false;
            Button_INIT_OPM_2CH.Enabled = false;
            Button_INIT_IPM_1x4.Enabled = false;
            Button_INIT_IPM_2x3.Enabled = false;
            ButtonHARTCommunication.Enabled = false;
            Button_INIT_LOOP_CALIBRATION.Enabled = false;
            ModuleCalibration.ICTTimeOutMangaer = 0;
            ModuleCalibration.StatusDeviceManager = state;
            TimerInitDevice.Enabled = true;
        }

        public void Button_INIT_OPM_1CH_Click(object sender, EventArgs e)
        {
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.LoadOPMParameters_1x4);
        }

        public void Button_INIT_OPM_2CH_Click(object sender, EventArgs e)
        {
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.LoadOPMParameters_2x3);
        }

        public void Button_INIT_IPM_1x4_Click(object sender, EventArgs e)
        {
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.LoadIPMParameters);
        }

        public void Button_INIT_IPM_2x3_Click(object sender, EventArgs e)
        {
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.LoadIPMParameters_2x3);
        }

        public void Button_INIT_LOOP_CALIBRATION_Click(object sender, EventArgs e)
        {
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.StartOPMCalibration);
        }

        /// <summary>
        /// Sends HART command 0 and shows the answer; a new exchange gets its own three tries.
        /// </summary>
        public void ButtonHARTCommunication_Click(object sender, EventArgs e)
        {
            ModuleCalibration.NumberOfHartTry = 0;
            StartDeviceManager(ModuleCalibration.StatusDeviceManagerStates.StartHartCommunication);
        }

        #endregion
    }
}
