using System;
using System.Windows.Forms;

namespace MineTra
{
    /// <summary>
    /// Message shown by the 201 factory calibration when it stops on an error (the device no
    /// longer reports RUN, so the calibration timers were stopped). OK closes it.
    /// </summary>
    public partial class FormCalibrationError
    {
        public FormCalibrationError()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormCalibrationError.Default)
        private static FormCalibrationError defaultInstance;

        public static FormCalibrationError Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormCalibrationError();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
