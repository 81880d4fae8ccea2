using System.Windows.Forms;

namespace MineTra
{
    /// <summary>
    /// Operator screen of calibration station 6: ModuleCalibration.UpDateRichBox copies the
    /// operator lines of the 520 auto calibration into RichTextLog, and the Start state of the
    /// calibration manager clears it for a new run.
    /// </summary>
    public partial class FormMainScorpion
    {
        public FormMainScorpion()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormMainScorpion.Default)
        private static FormMainScorpion defaultInstance;

        public static FormMainScorpion Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormMainScorpion();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
    }
}
