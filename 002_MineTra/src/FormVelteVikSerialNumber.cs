/*
 * Reads a device's serial number and calibration date through other forms and turns them into a
 * new serial code and a semicolon-separated line written to a text file. ButtonRead_Click clears
 * the fields, starts the read on FormCalibration and enables Timer1. Timer1_Tick then polls
 * Module1.CommandStatus until it sees DONE or ERROR or gives up. ButtonRead's colour records the
 * state between clicks: Silver means ready to read, Green means a result was saved. The output
 * file path (PrinterFile) and the leading text (FileSvg) are kept as values under one registry
 * key, which Load reads and the save-as and svg buttons write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra 
{
    [DesignerGenerated()]
    public partial class FormVelteVikSerialNumber : System.Windows.Forms.Form
    {

        public FormVelteVikSerialNumber()
		{
			value = DefaultSize;
			InitializeComponent();
		}

        /// <summary>
        /// The FileSvg text as last loaded or saved, used to undo unsaved edits in
        /// ButtonSaveSvg_Click.
        /// </summary>
        private string LastText;
        /// <summary>
        /// Counts polling ticks that saw neither DONE nor ERROR; reset at the start of each read.
        /// </summary>
        private int TimeOut;

		public void Button1_Click(object sender, EventArgs e)
        {
            // Hands the click to the communication form's connect handler, passing null sender and
            // arguments.
            FormCommunication.Default.ButtonConnect_Click(null, null);
		}

        public void ButtonRead_Click(object sender, EventArgs e)
        {
            // A Green button means the last read already finished, so this click only clears the
            // fields and re-arms the button without reading.
            if (ButtonRead.BackColor != Color.Green)
            {
                // Disabled until the read ends; the success path in Timer1_Tick or MyMsgBox
                // enables it again.
                ButtonRead.Enabled = false;
                LabelPortNumber.Text = Module1.ComPortNameText;
                TextBoxSerialNumber.Text = "";
                TextBoxCalibrationDate.Text = "";
                TextBoxPrintFile.Text = "";
                TextBoxNewSerialNumber.Text = "";
                TimeOut = 0;
                // The read result arrives in FormCalibration's text boxes, and its status in
                // Module1.CommandStatus, which Timer1_Tick polls.
                FormCalibration.Default.ButtonReadInitialData_Click(null, null);
                Timer1.Enabled = true;

            }
            else
            {
                LabelPortNumber.Text = Module1.ComPortNameText;
                TextBoxSerialNumber.Text = "";
                TextBoxCalibrationDate.Text = "";
                TextBoxPrintFile.Text = "";
                TextBoxNewSerialNumber.Text = "";
                ButtonRead.BackColor = Color.Silver;
                ButtonRead.Text = "Read and Save";

            }

        }

        public void FormVelteVikSerialNumber_Leave(object sender, EventArgs e)
        {
            // Closes the communication form when focus leaves this form.
            FormCommunication.Default.Close();
        }

        public void FormVelteVikSerialNumber_Load(object sender, EventArgs e)
        {
            FormCalibrationControl.Default.CheckBoxMessage.Checked = false;
            ButtonRead.BackColor = Color.Silver;
            Timer1.Enabled = false;

            ModuleMicoPAQ.TypeOf201 = "RS485";
            FormCommunication.Default.Visible = true;
            ButtonSave.Enabled = false;
            SaveFileDialog1.DefaultExt = "txt";
            SaveFileDialog1.Filter = "Text files (*.txt)|*.txt";
            SaveFileDialog1.FileName = "*.txt";
            FormCommunication.Default.Visible = true;
            string CommandString = null;

            // Registry.GetValue returns null only when the key itself is missing, so the first
            // branch creates it with a placeholder value.
            CommandString = Microsoft.Win32.Registry.CurrentUser.Name + @"\Software\Inor\IalCoppie\";
            if (Microsoft.Win32.Registry.GetValue(CommandString, "PrinterFile", "") == null)
            {
                Microsoft.Win32.Registry.SetValue(CommandString, "PrinterFile", "Select file");
                TextBoxFileName.Text = (string)Microsoft.Win32.Registry.GetValue(CommandString, "PrinterFile", "Select file");
                // Save stays disabled while the path is still the placeholder.
                if (!(TextBoxFileName.Text == "Select file"))
                {
                    ButtonSave.Enabled = true;
                }
            }
            else
            {
                TextBoxFileName.Text = (string)Microsoft.Win32.Registry.GetValue(CommandString, "PrinterFile", "Select file");
                if (!(TextBoxFileName.Text == "Select file"))
                {
                    ButtonSave.Enabled = true;
                }
            }

            CommandString = Microsoft.Win32.Registry.CurrentUser.Name + @"\Software\Inor\IalCoppie\";
            if (Microsoft.Win32.Registry.GetValue(CommandString, "FileSvg", "") == null)
            {
                Microsoft.Win32.Registry.SetValue(CommandString, "FileSvg", "Evomini+.svg");
                TextBoxAddedText.Text = (string)Microsoft.Win32.Registry.GetValue(CommandString, "FileSvg", "Evomini+.svg");
            }
            else
            {
                TextBoxAddedText.Text = (string)Microsoft.Win32.Registry.GetValue(CommandString, "FileSvg", "Evomini+.svg");
            }
            LastText = TextBoxAddedText.Text;

        }

        public void Timer1_Tick(object sender, EventArgs e)
        {
            object weekOfYearVar = null;
            int y = 0;
            int m = 0;
            int d = 0;
            string BarCodeText = "";
            // A null status is treated as empty and falls to the default branch, counting toward
            // the timeout.
            switch (Module1.CommandStatus ?? "")
            {
                case "DONE":
                    TextBoxSerialNumber.Text = FormCalibration.Default.TextBoxSerialNumber.Text;
                    TextBoxCalibrationDate.Text = FormCalibration.Default.TextBoxCalibrationDate.Text;
                    // Characters 2 to 5 of the serial start the new code, e.g. "AB1234XY" gives
                    // "1234".
                    BarCodeText = TextBoxSerialNumber.Text.Substring(2, 4);
                    // An all-F date is reported as an error, and the raw date is shown in place of
                    // a week code.
                    if (TextBoxCalibrationDate.Text == "FFFFFF")
                    {

                        BarCodeText = BarCodeText + TextBoxCalibrationDate.Text;
                        TextBoxPrintFile.Text = BarCodeText;
                        Timer1.Enabled = false;
                        MessageBox.Show("Error in date");

                    }
                    else
                    {
                        try
                        {
                            // The date text is read as YYMMDD; "240315" gives 2024-03-15.
                            // Conversion.Val yields 0 for non-numeric text, so a bad month or day
                            // makes the DateTime constructor throw into the catch.
                            y = (int)(2000d + Conversion.Val(TextBoxCalibrationDate.Text.Substring(0, 2)));
                            m = (int)Conversion.Val(TextBoxCalibrationDate.Text.Substring(2, 2));
                            d = (int)Conversion.Val(TextBoxCalibrationDate.Text.Substring(4, 2));
                            var curDate = new DateTime(y, m, d);
                            // Weeks start on Monday, and week 1 is the first week with at least
                            // four days in the new year; 2024-03-15 falls in week 11.
                            weekOfYearVar = Strings.Trim(DateAndTime.DatePart(DateInterval.WeekOfYear, curDate, FirstDayOfWeek.Monday, FirstWeekOfYear.FirstFourDays).ToString());
                            // Pads the week to two digits: week 5 takes "00".Substring(0, 1) and
                            // becomes "05", while week 11 takes no padding.
                            BarCodeText = BarCodeText + "00".Substring(0, 2 - Strings.Len(weekOfYearVar)) + weekOfYearVar;
                            // Appends the two-digit year, so the example gives "1234" + "11" +
                            // "24" = "12341124".
                            BarCodeText = BarCodeText + TextBoxCalibrationDate.Text.Substring(0, 2);
                            TextBoxNewSerialNumber.Text = BarCodeText;
                            // Output line: the svg text, the new code, then two empty fields, e.g.
                            // "Evomini+.svg;12341124;;".
                            TextBoxPrintFile.Text = TextBoxAddedText.Text + ";" + TextBoxNewSerialNumber.Text + ";;";

                            if (!string.IsNullOrEmpty(TextBoxFileName.Text))
                            {
                                ButtonSave.Enabled = false;
                                RichTextBox1.Clear();
                                RichTextBox1.AppendText(TextBoxPrintFile.Text);
                                // The RichTextBox acts as a buffer, and SaveFile overwrites the
                                // file with the plain text.
                                RichTextBox1.SaveFile(TextBoxFileName.Text, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                                ButtonSave.Enabled = true;
                                ButtonRead.BackColor = Color.Green;
                                ButtonRead.Text = "Done";
                                ButtonRead.Enabled = true;
                                ButtonRead.Focus();
                            }
                            else
                            {
                                Timer1.Enabled = false;
                                MyMsgBox("Error No File name");
                            }
                            ButtonSave.Focus();
                        }
                        catch (Exception)
                        {
                            // Any failure in date parsing or file writing ends here, showing the
                            // raw date appended to the serial part.
                            BarCodeText += TextBoxCalibrationDate.Text;
                            TextBoxPrintFile.Text = BarCodeText;
                            Timer1.Enabled = false;
                            MyMsgBox("Error in date");
                        }
                    }
                    Timer1.Enabled = false;
                    break;
                case "ERROR":
                    Timer1.Enabled = false;
                    MyMsgBox("Error in communication");
                    break;
                default:
                    // Each tick without a final status counts once, and the read fails on the 21st
                    // such tick.
                    TimeOut += 1;
                    if (TimeOut > 20)
                    {
                        Timer1.Enabled = false;
                        MyMsgBox("Error in communication");
                    }
                    break;
            }
        }

        public void ButtonSaveAS_Click(object sender, EventArgs e)
        {
            string CommandString = null;
            string keyName = null;

            keyName = Microsoft.Win32.Registry.CurrentUser.Name + @"\Software\Inor\IalCoppie\";
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                CommandString = SaveFileDialog1.FileName;
                TextBoxFileName.Text = CommandString;
                // Stores the chosen path so the next Load restores it.
                Microsoft.Win32.Registry.SetValue(keyName, "PrinterFile", TextBoxFileName.Text);
                ButtonSave.Enabled = true;
            }
        }

        public void TextBoxFileName_MouseHover(object sender, EventArgs e)
        {
            // Shows the full path on hover, since the text box may be too narrow to display it.
            ToolTip1.SetToolTip(TextBoxFileName, TextBoxFileName.Text);
        }

        /// <summary>
        /// Writes the current FileText line again to the same file, without reading the device.
        /// </summary>
        public void ButtonSave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TextBoxFileName.Text))
            {
                ButtonSave.Enabled = false;
                RichTextBox1.Clear();
                RichTextBox1.AppendText(TextBoxPrintFile.Text);
                RichTextBox1.SaveFile(TextBoxFileName.Text, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                ButtonSave.Enabled = true;
                ButtonRead.Focus();
            }
            else
            {
                MyMsgBox("Error No File name");
            }
        }

        public void ButtonSaveSvg_Click(object sender, EventArgs e)
        {
            string CommandString = null;
            CommandString = Microsoft.Win32.Registry.CurrentUser.Name + @"\Software\Inor\IalCoppie\";
            // On OK the edited text is saved to the registry and becomes the new restore point; on
            // Cancel the user may revert to LastText.
            if (Interaction.MsgBox("Save changes ?", MsgBoxStyle.OkCancel) == MsgBoxResult.Ok)
            {
                Microsoft.Win32.Registry.SetValue(CommandString, "FileSvg", TextBoxAddedText.Text);
                LastText = TextBoxAddedText.Text;
            }
            else
            {
                if (Interaction.MsgBox("Restore text ?", MsgBoxStyle.OkCancel) == MsgBoxResult.Ok)
                {
                    TextBoxAddedText.Text = LastText;
                }
            }

        }

        /// <summary>
        /// Stops polling, shows the error, then enables the Read button and sets it to Silver so
        /// the next click starts a fresh read.
        /// </summary>
        void MyMsgBox(string Message)
        {
            Timer1.Enabled = false;
            System.Windows.Forms.MessageBox.Show(Message, "SerialNumber", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            ButtonRead.Enabled = true;
            ButtonRead.BackColor = Color.Silver;
        }


        System.Drawing.Size value;
    }
}
