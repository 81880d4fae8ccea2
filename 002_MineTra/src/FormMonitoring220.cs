/*
 * Shows live readings from a two-channel transmitter and can log them to a semicolon-separated
 * file. The readings are copied from FormParameter's log and status text boxes. Load sets units
 * and enables or disables the log options from the channel configuration, starts transmitter
 * monitoring, and arms TimerWaitToStart. That timer fires once after 2 s and starts
 * TimerUpdateForm, which converts raw values into this form's text boxes every 200 ms. Button2
 * toggles a CSV log whose timer writes rows from those text boxes, so each row shows the last
 * update tick, not a fresh reading. TextBox3 sets the log interval and enables Button2 only when
 * the value is valid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace MineTra
{
	public partial class FormMonitoring220 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Transmitter passed in by the caller; only used in Load to start monitoring.
		/// </summary>
		private TransmitterBase m_Transmitter;
		/// <summary>
		/// Set in Load and not cleared in this file; it makes closing call FormParameter's user-log
		/// handler again, pairing the call made in Load.
		/// </summary>
		public bool closeConnection;
		/// <summary>
		/// True while a log file is open, or while the save dialog is open before it is cancelled;
		/// Button2_Click uses it to choose between starting and stopping.
		/// </summary>
		public bool LogToFile;
		/// <summary>
		/// Open only between a successful start and the stop branch of Button2_Click;
		/// TimerLogToFile_Tick writes to it on every tick.
		/// </summary>
		public System.IO.StreamWriter LogWriterUser;
		/// <summary>
		/// Rebuilt from scratch on every log tick; it starts with the timestamp.
		/// </summary>
		public string LineText;
		/// <summary>
		/// Log interval in milliseconds, taken from TextBox3's seconds times 1000, e.g. "0,5" →
		/// 500.
		/// </summary>
		public double LogTime;
		
		#region  Windows Form Designer generated code 
		
		public FormMonitoring220(TransmitterBase transmitter): base()
		{
			// Controls must exist before any handler runs; the transmitter is stored afterwards
			// and is not touched until Load.
			InitializeComponent();
			m_Transmitter = transmitter;
		}
		#endregion

        /// <summary>
        /// Each channel gets one of three setups: no configuration (unit blank, its channel and
        /// sensor log boxes unchecked and disabled), input 0 (the user's temperature unit), or
        /// otherwise the unit of its MaxLimit. Diff temp is offered only when both channels are
        /// temperature inputs.
        /// </summary>
        public void FormMonitoring220_Load(System.Object sender, System.EventArgs e)
        {
            Text = Module1.transmitterName;
            TemperatureUnit tempUnit = new TemperatureUnit(global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            // Starts monitoring on the transmitter before the 2 s wait timer is armed at the end
            // of this method.
            m_Transmitter.MonitoringTransmitter();

            // A missing Channel1 also disables CheckBox1, so neither the channel value nor the
            // sensor status of channel 1 can be logged.
            if (ModuleC220Globals.UserConfigurationReadWrite.Channel1 == null)
            {
                LabelInputSignalsCh1Unit.Text = "";
                CheckBoxLogInputSignalCh1.Checked = false;
                CheckBoxLogInputSignalCh1.Enabled = false;
                CheckBox1.Checked = false;
                CheckBox1.Enabled = false;
            }
            else if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == 0)
            {
                LabelInputSignalsCh1Unit.Text = tempUnit.ToString();
            }
            else
            {
                LabelInputSignalsCh1Unit.Text = ModuleC220Globals.UserConfigurationReadWrite.Channel1.MaxLimit.Unit.ToString();
            }

            if (ModuleC220Globals.UserConfigurationReadWrite.Channel2 == null)
            {
                LabelInputSignalsCh2Unit.Text = "";
                CheckBoxLogInputSignalCh2.Checked = false;
                CheckBoxLogInputSignalCh2.Enabled = false;
                CheckBox2.Checked = false;
                CheckBox2.Enabled = false;
            }
            else if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == 0)
            {
                LabelInputSignalsCh2Unit.Text = tempUnit.ToString();
            }
            else
            {
                LabelInputSignalsCh2Unit.Text = ModuleC220Globals.UserConfigurationReadWrite.Channel2.MaxLimit.Unit.ToString();
            }

            // Terminal temp always uses the user's temperature unit, whatever the channel inputs
            // are.
            LabelDiffTempUnit.Text = tempUnit.ToString();

            // The single & evaluates both comparisons, but the outer null check already guards
            // both channels.
            if ((ModuleC220Globals.UserConfigurationReadWrite.Channel1 != null) && (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null))
            {
                if ((ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == global::MineTra.InputType.Temperature)
                        & (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == global::MineTra.InputType.Temperature))
                {
                    LabelDifUnit.Text = tempUnit.ToString();
                }
                else
                {
                    CheckBoxLogDiff.Checked = false;
                    CheckBoxLogDiff.Enabled = false;
                    TextBoxDif.Text = "";
                    LabelDifUnit.Text = "";
                }
            }
            else
            {
                CheckBoxLogDiff.Checked = false;
                CheckBoxLogDiff.Enabled = false;
                TextBoxDif.Text = "";
                LabelDifUnit.Text = "";
            }


            // Calls the parameter form's user-log handler with this form's sender and args;
            // closing calls it again when closeConnection is set.
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            closeConnection = true;

            LabelStatus.Text = "Connecting to transmitter";
            // The update timer is not started here; TimerWaitToStart enables it after 2000 ms.
            TimerWaitToStart.Enabled = true;

        }

        public void ButtonClose_Click(System.Object sender, System.EventArgs e)
        {
            Close();
		}

        /// <summary>
        /// Runs on every close path, including ButtonClose. It stops the display updates and, if
        /// logging, reuses Button2_Click's stop branch to disable the log timer and close the
        /// writer.
        /// </summary>
        public void Close_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (closeConnection)
            {
                FormParameter.Default.ButtonUserLog_Click(sender, e);
            }
            TimerUpdateForm.Enabled = false;
            if (LogToFile == true)
            {
                Button2_Click(sender, e);
            }
        }

        /// <summary>
        /// One-shot delay: it enables the 200 ms update timer and then disables itself, so it ticks
        /// only once per Load.
        /// </summary>
        public void TimerWaitToStart_Tick(System.Object sender, System.EventArgs e)
        {
            TimerUpdateForm.Enabled = true;
            TimerWaitToStart.Enabled = false;
        }

        /// <summary>
        /// For each value, the FormParameter text "Not valid" is copied through, and empty text
        /// gives an empty box. Otherwise the number before the first space is converted. Any
        /// exception ends the tick silently, for example a text with no space (IndexOf gives -1 and
        /// Remove throws), so boxes already set on this tick keep their new values and the rest
        /// keep the old ones.
        /// </summary>
        public void TimerUpdateForm_Tick(System.Object sender, System.EventArgs e)
        {

            // Sensor status texts are copied first and outside the try, so they update even when a
            // later parse throws.
            TextBox1.Text = FormParameter.Default.TextBoxStatusChannel1.Text;
            TextBox2.Text = FormParameter.Default.TextBoxStatusChannel2.Text;
            string tCh1;
            string tCh2;
            string tOut;
            string i;
            int k;
            TemperatureUnit tempUnit = new TemperatureUnit(global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            try
            {
                if (FormParameter.Default.TextBoxLogFiled_2.Text == "Not valid")
                {
                    TextBoxInputSignalsCh1.Text = "Not valid";
                    tCh1 = "Not valid";
                }
                else if (string.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_2.Text))
                {
                    TextBoxInputSignalsCh1.Text = "";
                    tCh1 = "";
                }
                else
                {

                    // Input 0 reads the raw value as hundredths of kelvin: "29315 ..." → 293.15 K,
                    // then formatted in the user's unit with at most two decimals.
                    if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == 0)
                    {
                        tCh1 = FormParameter.Default.TextBoxLogFiled_2.Text;
                        k = tCh1.IndexOf(" ");
                        tCh1 = tCh1.Remove(k);
                        tCh1 = new global::MineTra.AbsoluteTemperature(Convert.ToDecimal(tCh1) / 100m, TemperatureUnit.K).ToString("0.##", tempUnit);
                        TextBoxInputSignalsCh1.Text = tCh1;

                    }
                    else
                    {
                        tCh1 = FormParameter.Default.TextBoxLogFiled_2.Text;
                        k = tCh1.IndexOf(" ");
                        tCh1 = tCh1.Remove(k);
                        // Otherwise the raw value is a 24-bit two's-complement count in
                        // thousandths.
                        uint tSens = Convert.ToUInt32(tCh1);
                        decimal tSensDec = tSens;
                        // Values above 0x800000 are negative: raw 16776216 (0xFFFC18) → 16777216 −
                        // 16776216 = 1000 → −1000 → −1 after the division. Exactly 0x800000 stays
                        // positive because the test is strict. A raw value above int.MaxValue
                        // makes Convert.ToInt32 throw, which ends the tick.
                        if (Convert.ToInt32(tSens) > ((0xffffff + 1) / 2))
                        {
                            tSens = 0xffffff - tSens + 1;
                            tSensDec = -Convert.ToInt32(tSens);
                        }
                        tSensDec = tSensDec / 1000m;
                        tCh1 = tSensDec.ToString();
                        TextBoxInputSignalsCh1.Text = tCh1;

                    }
                    // The connected status is set only after channel 1 parsed successfully; an
                    // empty channel 2 text overwrites it below with "not connected".
                    LabelStatus.Text = Module1.transmitterName + " connected";
                }
                // Channel 2 is skipped entirely when unconfigured, so its box stays empty and the
                // status stays as channel 1 left it.
                if (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null)
                {
                    if (FormParameter.Default.TextBoxLogFiled_3.Text == "Not valid")
                    {
                        TextBoxInputSignalsCh2.Text = "Not valid";
                        tCh2 = "Not valid";
                    }
                    else if (string.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_3.Text))
                    {
                        TextBoxInputSignalsCh2.Text = "";
                        tCh2 = "";
                        LabelStatus.Text = Module1.transmitterName + " not connected";
                    }
                    else
                    {

                        if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == 0)
                        {
                            tCh2 = FormParameter.Default.TextBoxLogFiled_3.Text;
                            k = tCh2.IndexOf(" ");
                            tCh2 = tCh2.Remove(k);
                            tCh2 = new global::MineTra.AbsoluteTemperature(Convert.ToDecimal(tCh2) / 100m, TemperatureUnit.K).ToString("0.##", tempUnit);
                            TextBoxInputSignalsCh2.Text = tCh2;
                        }
                        else
                        {
                            tCh2 = FormParameter.Default.TextBoxLogFiled_3.Text;
                            k = tCh2.IndexOf(" ");
                            tCh2 = tCh2.Remove(k);
                            uint tSens = Convert.ToUInt32(tCh2);
                            decimal tSensDec = tSens;
                            if (Convert.ToInt32(tSens) > ((0xffffff + 1) / 2))
                            {
                                tSens = 0xffffff - tSens + 1;
                                tSensDec = -Convert.ToInt32(tSens);
                            }
                            tSensDec = tSensDec / 1000m;
                            tCh2 = tSensDec.ToString();
                            TextBoxInputSignalsCh2.Text = tCh2;

                        }
                    }
                }

                // Diff temp is shown only when both channels are temperature inputs, matching the
                // checkbox rule in Load.
                if ((ModuleC220Globals.UserConfigurationReadWrite.Channel1 != null) && (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null))
                {
                    if ((ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == global::MineTra.InputType.Temperature)
                             & (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == global::MineTra.InputType.Temperature))
                    {
                        tOut = FormParameter.Default.TextBoxLogFiled_5.Text;
                        k = tOut.IndexOf(" ");
                        // Unlike the other fields, TextBoxLogFiled_5 has no "Not valid" or empty
                        // check; such text makes the conversion throw and ends the tick.
                        double dout = Convert.ToDouble(tOut.Remove(k));
                        // Raw hundredths of kelvin minus 273.15 gives the difference: raw 27815 →
                        // 278.15 − 273.15 = 5, then formatted as a difference in the user's unit.
                        dout = dout / 100 - 273.15;
                        TextBoxDif.Text = new global::MineTra.DifferenceTemperature(dout, TemperatureUnit.K).ToString("0.##", tempUnit);
                    }
                    else
                    {
                        TextBoxDif.Text = "";
                    }
                }

                if (FormParameter.Default.TextBoxLogFiled_6.Text == "Not valid")
                {
                    TextBoxDiffTemp.Text = "Not valid";
                    tOut = "Not valid";
                }
                else if (string.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_6.Text))
                {
                    TextBoxDiffTemp.Text = "";
                    tOut = "";
                }
                else
                {

                    // Terminal temp uses the same hundredths-of-kelvin decoding as a temperature
                    // channel.
                    tOut = FormParameter.Default.TextBoxLogFiled_6.Text;
                    k = tOut.IndexOf(" ");
                    tOut = tOut.Remove(k);
                    tOut = new global::MineTra.AbsoluteTemperature(Convert.ToDecimal(tOut) / 100m, TemperatureUnit.K).ToString("0.##", tempUnit);
                    TextBoxDiffTemp.Text = tOut;
                }
                if (FormParameter.Default.TextBoxLogFiled_4.Text == "Not valid")
                {
                    TextBoxCurrentLoop.Text = "Not valid";
                    i = "Not valid";
                }
                else if (string.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_4.Text))
                {
                    TextBoxCurrentLoop.Text = "";
                    i = "";
                }
                else
                {

                    i = FormParameter.Default.TextBoxLogFiled_4.Text;
                    k = i.IndexOf(" ");
                    i = i.Remove(k);
                    // Raw count divided by 1000, shown next to the "mA" label: raw 12000 → 12.
                    i = (Convert.ToDecimal(i) / 1000m).ToString();
                    TextBoxCurrentLoop.Text = i;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Toggle. When idle it asks for a file, writes a header, and starts TimerLogToFile at the
        /// interval from TextBox3. When logging it stops the timer and closes the writer.
        /// </summary>
        public void Button2_Click(System.Object sender, System.EventArgs e)
        {
            if (!(LogToFile))
            {
                // Parsed with the current culture, so the default "0,5" reads as half a second
                // only where comma is the decimal separator. TextBox3_TextChanged uses
                // decimal.TryParse, which also depends on the culture.
                LogTime = double.Parse(TextBox3.Text) * 1000;

                // Set before the dialog opens and reset if it is cancelled, so a cancel leaves the
                // form idle.
                LogToFile = true;
                SaveFileDialog.DefaultExt = "csv";
                SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
                SaveFileDialog.FileName = "*.csv";
                if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = SaveFileDialog.FileName;
                    try
                    {
                        string text = "";

                        // Each value field adds ";Name;", leaving an empty header cell over the
                        // unit column that each row writes after the value. For example, channel 1
                        // plus current loop gives "Time;Channel 1;;Current loop;". The sensor
                        // status fields add one column each.
                        text = "Time";

                        if (CheckBoxLogInputSignalCh1.Checked)
                        {
                            text = text + ";Channel 1;";
                        }

                        if (CheckBoxLogInputSignalCh2.Checked)
                        {
                            text = text + ";Channel 2;";
                        }

                        if (CheckBoxLogDiff.Checked)
                        {
                            text = text + ";Diff temp;";
                        }

                        if (CheckBoxLogOutputSignalCurrentLoop.Checked)
                        {
                            text = text + ";Current loop;";
                        }

                        if (CheckBoxLogOutputSignalDiffTemp.Checked)
                        {
                            text = text + ";Terminal temp;";
                        }

                        if (CheckBox1.Checked)
                        {
                            text = text + ";Sensor 1";
                        }

                        if (CheckBox2.Checked)
                        {
                            text = text + ";Sensor 2";
                        }

                        // Created over any existing file of the chosen name. An exception here or
                        // below is shown in a message box, but LogToFile stays true and the button
                        // text still changes to stop.
                        LogWriterUser = new System.IO.StreamWriter(fileName);
                        // WriteLine plus an explicit CR LF leaves one blank line after the header.
                        LogWriterUser.WriteLine(text + Constants.vbCrLf);
                        // Interval is LogTime rounded to whole milliseconds; the 0.5–600 s range
                        // enforced by TextBox3_TextChanged keeps it between 500 and 600000.
                        TimerLogToFile.Interval = Convert.ToInt32(LogTime);
                        TimerLogToFile.Enabled = true;

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                    Button2.Text = "Stop log to file";
                }
                else
                {
                    LogToFile = false;
                }
            }
            else
            {
                LogToFile = false;
                TimerLogToFile.Enabled = false;
                Button2.Text = "Start log to file";
                try
                {
                    // Any error while closing is ignored, so stopping always resets the flag,
                    // timer and button text first.
                    LogWriterUser.Close();
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Builds one row from the values currently shown in the text boxes. The order of columns
        /// follows the header: time, channel 1, channel 2, diff temp, current loop, terminal temp,
        /// sensor 1 status, sensor 2 status. Checked boxes control which columns are written, so
        /// changing a checkbox while logging misaligns rows with the header.
        /// </summary>
        public void TimerLogToFile_Tick(System.Object sender, System.EventArgs e)
        {
            // Timestamp uses DateTime's current-culture default format.
            string tName = DateTime.Now.ToString();
            TemperatureUnit tTempUnit = new TemperatureUnit(global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            LineText = tName.ToString();
            if (CheckBoxLogInputSignalCh1.Checked)
            {
                string tChUnit = "";
                // The unit is read from the configuration again on each tick. Channel 1 can only
                // be checked here when it is configured, because Load disables its checkbox
                // otherwise.
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == 0)
                {
                    tChUnit = tTempUnit.ToString();
                }
                else
                {
                    tChUnit = ModuleC220Globals.UserConfigurationReadWrite.Channel1.MaxLimit.Unit.ToString();
                }
                // Temperature unit strings are written as words; any other unit falls through to
                // the MaxLimit unit text, which the else branch recomputes.
                if (tChUnit.StartsWith("°C"))
                {
                    tChUnit = "Celsius";
                }
                else if (tChUnit.StartsWith("°F"))
                {
                    tChUnit = "Fahreheit";
                }
                else if (tChUnit == "K")
                {
                    tChUnit = "Kelvin";
                }
                else
                {
                    tChUnit = ModuleC220Globals.UserConfigurationReadWrite.Channel1.MaxLimit.Unit.ToString();
                }

                // The value is written only when the status reads "Sensor Ok" or "Errorcode off".
                // Any other status writes a blank placeholder, but the unit column is kept so the
                // row still lines up with the header.
                if (FormParameter.Default.TextBoxStatusChannel1.Text == "Sensor Ok")
                {
                    LineText = LineText + ";" + TextBoxInputSignalsCh1.Text + ";" + tChUnit;

                }
                else if (FormParameter.Default.TextBoxStatusChannel1.Text == "Errorcode off")
                {
                    LineText = LineText + ";" + TextBoxInputSignalsCh1.Text + ";" + tChUnit;
                }
                else
                {
                    LineText = LineText + ";  ;" + tChUnit;
                }

            }
            if (CheckBoxLogInputSignalCh2.Checked)
            {
                string tChUnit = "";
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == 0)
                {
                    tChUnit = tTempUnit.ToString();
                }
                else
                {
                    tChUnit = ModuleC220Globals.UserConfigurationReadWrite.Channel2.MaxLimit.Unit.ToString();
                }
                if (tChUnit.StartsWith("°C"))
                {
                    tChUnit = "Celsius";
                }
                else if (tChUnit.StartsWith("°F"))
                {
                    tChUnit = "Fahreheit";
                }
                else if (tChUnit == "K")
                {
                    tChUnit = "Kelvin";
                }
                else
                {
                    tChUnit = ModuleC220Globals.UserConfigurationReadWrite.Channel2.MaxLimit.Unit.ToString();
                }

                if (FormParameter.Default.TextBoxStatusChannel2.Text == "Sensor Ok")
                {
                    LineText = LineText + ";" + TextBoxInputSignalsCh2.Text + ";" + tChUnit;

                }
                else if (FormParameter.Default.TextBoxStatusChannel2.Text == "Errorcode off")
                {
                    LineText = LineText + ";" + TextBoxInputSignalsCh2.Text + ";" + tChUnit;
                }
                else
                {
                    LineText = LineText + ";  ;" + tChUnit;
                }


            }
            // Uses the user's temperature unit; the else branch keeps the unit text unchanged when
            // it is not one of the three known units.
            if (CheckBoxLogDiff.Checked)
            {
                string tDiffUnit;
                tDiffUnit = tTempUnit.ToString();

                if (tDiffUnit.StartsWith("°C"))
                {
                    tDiffUnit = "Celsius";
                }
                else if (tDiffUnit.StartsWith("°F"))
                {
                    tDiffUnit = "Fahreheit";
                }
                else if (tDiffUnit == "K")
                {
                    tDiffUnit = "Kelvin";
                }
                else
                {
                    tDiffUnit = tTempUnit.ToString();
                }

                LineText = LineText + ";" + TextBoxDif.Text + ";" + tDiffUnit;
            }
            if (CheckBoxLogOutputSignalCurrentLoop.Checked)
            {
                // Current loop always writes "mA" as its unit column.
                LineText = LineText + ";" + TextBoxCurrentLoop.Text + ";mA";
            }
            if (CheckBoxLogOutputSignalDiffTemp.Checked)
            {
                string tTempTer = "";
                tTempTer = tTempUnit.ToString();

                if (tTempTer.StartsWith("°C"))
                {
                    tTempTer = "Celsius";
                }
                else if (tTempTer.StartsWith("°F"))
                {
                    tTempTer = "Fahreheit";
                }
                else if (tTempTer == "K")
                {
                    tTempTer = "Kelvin";
                }
                else
                {
                    tTempTer = tTempUnit.ToString();
                }

                LineText = LineText + ";" + TextBoxDiffTemp.Text + ";" + tTempTer;
            }
            // Sensor status columns hold the status text copied from FormParameter by the update
            // tick, with no unit column.
            if (CheckBox1.Checked)
            {
                LineText = LineText + ";" + TextBox1.Text;
            }
            if (CheckBox2.Checked)
            {
                LineText = LineText + ";" + TextBox2.Text;
            }

            // Not flushed per row; buffered rows reach the file when the writer is closed in
            // Button2_Click.
            LogWriterUser.Write(LineText + Constants.vbCrLf);
        }

        /// <summary>
        /// Validates the log interval as it is typed: unparsable or outside 0.5–600 shows a red
        /// message and disables Button2, and a valid value restores the range hint and enables it.
        /// TextBox3's MaxLength of 3 limits entries to values such as "0,5" or "600".
        /// </summary>
        public void TextBox3_TextChanged(System.Object sender, System.EventArgs e)
        {
            decimal Time = default(decimal);
            if (!(decimal.TryParse(TextBox3.Text, out Time)))
            {
                Label8.Text = My.Resources.Resources.InvalidValue;
                Label8.ForeColor = System.Drawing.Color.Red;
                Button2.Enabled = false;
            }
            else if (Time < 0.5M || Time > 600)
            {
                Label8.Text = My.Resources.Resources.OutsideRange;
                Label8.ForeColor = System.Drawing.Color.Red;
                Button2.Enabled = false;
            }
            else
            {
                Label8.Text = "0,5 to 600 second";
                Label8.ForeColor = System.Drawing.Color.Black;
                Button2.Enabled = true;
            }
        }

    }
	
}
