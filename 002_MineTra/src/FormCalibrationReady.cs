using System;
using System.Windows.Forms;

namespace MineTra
{
    /// <summary>
    /// Modal message at the end of a good IPM calibration (ModuleCalibration.UpDateHartSerialNumber
    /// shows it when the state is still CalibrationReady). OK closes it.
    /// </summary>
    public partial class FormCalibrationReady
    {
        public FormCalibrationReady()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormCalibrationReady.Default). A form closed after ShowDialog
        // is hidden, not disposed, so the same instance is kept until it is disposed.
        private static FormCalibrationReady defaultInstance;

        public static FormCalibrationReady Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                    defaultInstance = new FormCalibrationReady();
                return defaultInstance;
            }
        }

        public void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
