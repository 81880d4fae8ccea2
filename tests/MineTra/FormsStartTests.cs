/*
 * Starts the Windows Forms application and its small forms through their public and non-public
 * members, and checks what they show against the assembly's own attributes and the program's
 * settings. Tests that use a shared Default form close or dispose it and, where needed, clear its
 * cached instance, so the next use creates a new form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using MineTra;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The Windows Forms start (My.MyApplication) and the small forms of its main form: the main
    /// form is FormConfiSoft, the About box shows the assembly's product, version and copyright,
    /// and the start tips keep their check box in the program's settings (My.Settings).
    /// </summary>
    public class FormsStartTests
    {
        /// <summary>
        /// The expected texts come from this assembly's attributes and not from fixed strings.
        /// </summary>
        static readonly Assembly Program = typeof(FormConfiSoft).Assembly;

        [Fact]
        public void MainFormOfTheWindowsFormsStartIsFormConfiSoft()
        {
            // OnCreateMainForm and MainForm are non-public, so both are reached by reflection.
            var application = new global::MineTra.My.MyApplication();
            typeof(global::MineTra.My.MyApplication).GetMethod("OnCreateMainForm", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(application, null);
            var main = Assert.IsType<FormConfiSoft>(typeof(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase)
                .GetProperty("MainForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application));
            try
            {
                Assert.Same(FormConfiSoft.Default, main);
                Assert.True(main.IsMdiContainer);
                Assert.Equal("MineTra", main.Text);
                Assert.Equal(3, main.ImageList1.Images.Count);
            }
            finally
            {
                // The timers are turned off before Dispose so that none of them ticks on a
                // disposed form.
                main.Timer1.Enabled = false;
                main.Timer2.Enabled = false;
                main.Dispose();
                // Disposed without closing: the next FormConfiSoft.Default must be a new form.
                typeof(FormConfiSoft).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        [Fact]
        public void AboutBoxShowsTheAssemblyProductVersionAndCopyright()
        {
            var about = AboutMineTra.Default;
            about.Show();
            Application.DoEvents();
            try
            {
                // When the attribute is missing, the label is expected to be empty.
                Assert.Equal(Program.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "", about.LabelProductName.Text);
                Assert.Equal("Version " + Program.GetName().Version, about.LabelVersion.Text);
                Assert.Equal(Program.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "", about.LabelCopyright.Text);
                Assert.EndsWith(Program.GetCustomAttribute<AssemblyTitleAttribute>().Title, about.Text);
            }
            finally
            {
                // Clicking OK closes the box, which releases its Default instance.
                about.OKButton.PerformClick();
            }
            Assert.NotSame(about, AboutMineTra.Default);   // closed: the next use makes a new one
            // This disposes the new instance created by the check above.
            AboutMineTra.Default.Dispose();
        }

        [Fact]
        public void StartTipsKeepTheirCheckBoxInTheSettings()
        {
            var settings = global::MineTra.My.MySettingsProperty.Settings;
            Assert.Same(global::MineTra.Properties.Settings.Default, settings);
            // ShowTip is a string setting. It is restored in finally because the settings object
            // is shared.
            string before = settings.ShowTip;
            try
            {
                var tips = new FormStartTips();
                tips.Show();
                Application.DoEvents();
                tips.CheckBoxShow.Checked = false;
                tips.Close();
                // Closing the form stores the check box state as the text "False".
                Assert.Equal("False", settings.ShowTip);

                tips = new FormStartTips();
                tips.Show();
                Application.DoEvents();
                tips.Close();
                // A new form closed without a change stores "True", even though the setting held
                // "False" just before.
                Assert.Equal("True", settings.ShowTip);
            }
            finally
            {
                settings.ShowTip = before;
            }
        }
    }
}
