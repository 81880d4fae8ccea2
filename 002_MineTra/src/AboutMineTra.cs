/*
 * Fills the about dialog from the program assembly's attributes when it loads. It keeps one shared
 * instance reachable through Default, and that instance is dropped once its form closes, so the
 * next read builds a fresh one.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace MineTra
{
    /// <summary>
    /// About box of the main form (Help): product, version and copyright of the program's assembly.
    /// </summary>
    public partial class AboutMineTra
    {
        private static AboutMineTra defaultInstance;

        public AboutMineTra()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        public static AboutMineTra Default
        {
            get
            {
                // The FormClosed handler is attached only to an instance made here; it clears the
                // field, so the next read creates a new dialog.
                if (defaultInstance == null)
                {
                    defaultInstance = new AboutMineTra();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private void AboutMineTra_Load(object sender, EventArgs e)
        {
            // The values the assembly attributes give (My.Application.Info in VB).
            AssemblyInfo info = new AssemblyInfo(typeof(AboutMineTra).Assembly);
            string applicationTitle = info.Title;
            // An empty Title falls back to the assembly name with any text after its last dot
            // removed.
            if (applicationTitle == "")
                applicationTitle = System.IO.Path.GetFileNameWithoutExtension(info.AssemblyName);
            this.Text = String.Format("About {0}", applicationTitle);
            LabelProductName.Text = info.ProductName;
            LabelVersion.Text = String.Format("Version {0}", info.Version.ToString());
            LabelCopyright.Text = info.Copyright;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
