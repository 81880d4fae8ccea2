using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MineTra
{
    /// <summary>
    /// Start dialog of the IPM/OPM calibration of the 520: it shows the HART serial number
    /// (parameter P0605) the device will get and whether a new number is handed out.
    /// FormParameter starts the calibration only when the dialog ends with OK. The automatic
    /// 520 run (ModuleCalibration.SetFactoryParameters) calls SetupNewHartSerialNumber without
    /// showing the dialog and copies TextBox_PC_0605 into P0605.
    /// The HART numbers are kept under RegString: "PC_P0605" is the last number handed out
    /// (ModuleCalibration.UpDateHartSerialNumber stores the next one when a calibration is
    /// ready), "HART_SerialNumber" is the line pointer into the HART serial number file, and
    /// "CalStation" the station setting read by ModuleCalibration.TransferParameterToDevice.
    /// </summary>
    public partial class DialogCalibration
    {
        /// <summary>
        /// Registry key of the calibration dialog values (full path for Registry.GetValue/SetValue).
        /// </summary>
        public string RegString = Registry.CurrentUser.Name + "\\Software\\Symeza\\520_CalibrationParameters\\Calibration";

        public DialogCalibration()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: DialogCalibration.Default). A dialog closed after ShowDialog
        // is hidden, not disposed, so its DialogResult can still be read from the same instance.
        private static DialogCalibration defaultInstance;

        public static DialogCalibration Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                    defaultInstance = new DialogCalibration();
                return defaultInstance;
            }
        }

        /// <summary>
        /// True when the device gets a new HART serial number (P0605) in this calibration.
        /// </summary>
        public bool UpdateHARTSerialNumber
        {
            get { return CheckBoxUpdateHARTSerialNumber.Checked; }
        }

        /// <summary>
        /// Puts the HART serial number for the next device into TextBox_PC_0605. With
        /// "HART_Use_SerialFile" = "true" (under FormCalibration520.RegisterParameters) the number
        /// is taken from the HART serial number file named in "HART_SerialFile": the pointer
        /// "HART_SerialNumber" counts back from its last line (0 = last line). Otherwise it is the
        /// stored "PC_P0605" plus one, kept to 24 bits and never 0, the same number
        /// UpDateHartSerialNumber stores when the calibration is ready. Returns false when no valid
        /// number can be found; nothing is set up (true) when no new number is wanted.
        /// </summary>
        public bool SetupNewHartSerialNumber()
        {
            if (!UpdateHARTSerialNumber)
                return true;

            string regParameters = FormCalibration520.Default.RegisterParameters;
            try
            {
                uint hartNumber;
                if ((string)Registry.GetValue(regParameters, "HART_Use_SerialFile", "No File") == "true")
                {
                    string fileName = (string)Registry.GetValue(regParameters, "HART_SerialFile", "");
                    int pointer = Convert.ToInt32(Registry.GetValue(RegString, "HART_SerialNumber", "0"));
                    string[] lines = Array.FindAll(File.ReadAllLines(fileName), line => line.Trim().Length != 0);
                    hartNumber = uint.Parse(lines[lines.Length - 1 - pointer].Trim());
                }
                else
                {
                    hartNumber = (uint)Convert.ToInt32(Registry.GetValue(RegString, "PC_P0605", "No value"));
                    hartNumber = (hartNumber + 1) & 0xFFFFFF;
                    if (hartNumber == 0) { hartNumber = 1; }
                }
                TextBox_PC_0605.Text = hartNumber.ToString();
                return true;
            }
            catch (Exception ex)
            {
                if (!Module220Global.AutoProductionCalibration)
                    MessageBox.Show("Error in Hart number " + ex.Message);
                else
                    Module220Global.StationErrString = "Error in Hart number";
                return false;
            }
        }

        private void DialogCalibration_Load(object sender, EventArgs e)
        {
            SetupNewHartSerialNumber();
        }

        private void CheckBoxUpdateHARTSerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            TextBox_PC_0605.Enabled = CheckBoxUpdateHARTSerialNumber.Checked;
            if (CheckBoxUpdateHARTSerialNumber.Checked)
                SetupNewHartSerialNumber();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
