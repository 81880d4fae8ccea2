using System;
using System.Windows.Forms;

namespace MineTra
{
    /// <summary>
    /// Communication view of the parameter form ("Open Communication View"): the answers and
    /// error codes of the C220/520 exchange are appended to RichTextBoxAnswer, and the IPM
    /// calibration reads its logged lines back from there (ModuleCalibration.ReadAllFile and
    /// MakeTabFile). It is shown and hidden by FormParameter.
    /// </summary>
    public partial class FormDebugView
    {
        public FormDebugView()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The default instance (VB: FormDebugView.Default)
        private static FormDebugView defaultInstance;

        public static FormDebugView Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormDebugView();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Empties the answer view; a new calibration run starts logging on a clean view.
        /// </summary>
        public void ButtonClear_Click(object sender, EventArgs e)
        {
            RichTextBoxAnswer.Clear();
        }
    }
}
