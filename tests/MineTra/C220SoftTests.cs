using System;
using System.IO;
using MineTra;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// Form220Soft, the earlier C220 configurator opened from FormConfiSoft: read and transfer
    /// against the stand-in (stubs/interface/dev_c220.py), its C220 file (FormSaveFile,
    /// FormOpenFile), its error correction (panel and FormErrorCorrection) and FormView.
    /// </summary>
    [Collection("Interface stand-in")]
    public class C220SoftTests : C220StandIn
    {
        [Fact]
        public void Form220SoftShowsWhatItTransferredWhenReading()
        {
            var soft = Form220Soft.Default;
            soft.TextBoxTag.Text = "Kiln 2";
            // The form disables itself as the transfer starts and is enabled again only once
            // ParameterStatus reaches PARAMETER_READY.
            soft.ButtonTransferToTransmitter_Click(null, null);
            Assert.False(soft.Enabled);
            Assert.True(Done(() => soft.Enabled && ModuleC220Globals.ParameterStatus == ModuleC220Globals.PARAMETER_READY));
            soft.TextBoxTag.Text = "";
            soft.ButtonReadFromTransmitter_Click(null, null);
            Assert.True(Done(() => soft.Enabled && ModuleC220Globals.ParameterStatus == ModuleC220Globals.PARAMETER_READY));
            Assert.Equal("Kiln 2", soft.TextBoxTag.Text);
            // The base's timer closes each modal form it finds and adds its text to shown, except
            // the Mono threshold message, so an empty list means no other message box appeared.
            Assert.Empty(shown);
        }

        [Fact]
        public void SavedC220FileOpensAgain()
        {
            var soft = Form220Soft.Default;
            soft.Show();
            // The last sensor type is chosen so that the file's Pt100Type line carries the combo's
            // current text, which the assertion below reads back.
            soft.ComboBoxType.SelectedIndex = soft.ComboBoxType.Items.Count - 1;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".i220");
            // While choose is set, the base's 50 ms timer calls it for each open modal form
            // instead of answering OK, which types the path and presses Save or Open.
            choose = () => Choose(FormSaveFile.Default.SaveFileDialog1, file);
            soft.ButtonSaveC220File_Click(null, null);
            choose = () => Choose(FormOpenFile.Default.OpenFileDialog1, file);
            soft.ButtonOpenC220File_Click(null, null);
            choose = null;
            File.Delete(file);
            string text = FormOpenFile.Default.RichTextBoxOpenFile.Text;
            Assert.True(FormOpenFile.Default.ReadyReadFile);
            // The file opens with its title and today's date, separated by a tab, and the FileType
            // line comes next.
            Assert.StartsWith("220 configuration file\t" + DateTime.Now.ToString("yyyy-MM-dd") + "\nFileType\ti220\n", text);
            Assert.Contains("\nPt100Type\t" + soft.ComboBoxType.Text + "\nSensorConnection\t" + soft.ComboBoxSensorConnection.Text + "\n", text);
            FormOpenFile.Default.ButtonClose_Click(null, null);
        }

        [Fact]
        public void ErrorCorrectionKeepsASetPerModeAndShowsItInItsWindow()
        {
            var soft = Form220Soft.Default;
            soft.Show();
            // the panel: a sensor correction, then a system correction (measured in mA)
            soft.ButtonErrorCorrection_Click_1(null, null);
            Assert.True(soft.PanelErrorCorrection.Visible);
            soft.RadioButtonSensorErrorCorrection.Checked = true;
            soft.TextBoxCh1MaxM.Text = "249.50";
            // OK stores the measured 249.50 in the sensor set, and the system set below gets
            // 19.95.
            soft.ButtonOK_Click(null, null);
            soft.ButtonErrorCorrection_Click_1(null, null);
            soft.RadioButtonSystemErrorCorrection.Checked = true;
            soft.TextBoxCh1MaxM.Text = "19.95";
            soft.ButtonOK_Click(null, null);
            Assert.False(soft.PanelErrorCorrection.Visible);

            // the window (Form220Soft's ButtonErrorCorrection_Click) shows the system set
            StandIn.Call(soft, "ButtonErrorCorrection_Click", null, EventArgs.Empty);
            var window = FormErrorCorrection.Default;
            // The window shows the system set, the mode that was checked last.
            Assert.Equal("19.95", window.TextBoxCh1MaxMeasured.Text);
            window.TextBoxCh1MaxReference.Text = "245.00";
            window.ButtonOK_Click(null, null);
            Assert.False(window.Visible);

            // the panel again: a cancelled edit is dropped, the window's is kept, the sensor set too
            soft.ButtonErrorCorrection_Click_1(null, null);
            soft.TextBoxCh1MaxR.Text = "1";
            soft.ButtonCancel_Click(null, null);
            soft.ButtonErrorCorrection_Click_1(null, null);
            // The "1" typed before Cancel is gone, and the 245.00 entered in the window is there
            // instead.
            Assert.Equal("245.00", soft.TextBoxCh1MaxR.Text);
            Assert.Equal("19.95", soft.TextBoxCh1MaxM.Text);
            soft.RadioButtonSensorErrorCorrection.Checked = true;
            // Checking the sensor mode swaps the sensor set's values into the same boxes.
            Assert.Equal("249.50", soft.TextBoxCh1MaxM.Text);
            soft.ButtonCancel_Click(null, null);
        }

        [Fact]
        public void ViewShowsTheSignalsAsTheyChange()
        {
            Form220Soft.Default.Button4_Click(null, null);
            var view = FormView.Default;
            Assert.True(view.Visible);
            Assert.Equal("100", view.RichTextBoxChannel_1.Text);
            Assert.True(StandIn.Pump(() => view.RichTextBoxChannel_2.Text == "100.01"));
            Assert.Equal("100.01", view.RichTextBoxChannel_1.Text);
            Assert.Equal("4.01", view.RichTextBoxCurrentLoop.Text);
            Assert.InRange(view.ProgressBar1.Value, 20, 100);
            view.Button1_Click(null, null);
            Assert.False(view.Visible);
        }

        [Fact]
        public void RangeTextThatIsNoDecimalNumberIsTakenBack()
        {
            var soft = Form220Soft.Default;
            soft.Show();
            // A valid number is typed first, so the rejected text has an accepted value to go back
            // to.
            soft.TextBoxLowerRangeValue.Text = "10";
            // VB's IsNumeric takes "&H10" for hexadecimal 16; double.Parse does not
            soft.TextBoxLowerRangeValue.Text = "&H10";
            Assert.Equal("10", soft.TextBoxLowerRangeValue.Text);
        }
    }
}
