namespace MineTra
{
    using MineTra._330;
    using MineTra.Properties;
    using Microsoft.VisualBasic;
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public partial class Form_1601 : FormTransmitter
    {
        /// <summary>
        /// Monitor poll, one step per tick: connect, send the extended log command, wait up to 500
        /// ms for the RS485 answer, show it, then send again. Every answer or timeout leads back to
        /// LogWriting, so polling runs until the monitor is stopped.
        /// </summary>
        private void timerLog_Tick(object sender, EventArgs e)
        {
            switch (this.LogMode330)
            {
                case LogModeDEf.LogInit:
                    this.LogMode330 = LogModeDEf.LogConnect;
                    this.Delay = 15;
                    // While a simulation runs (its Stop button is enabled), the connect steps are
                    // skipped and polling starts at once.
                    if (this.buttonStopSimulation.Enabled)
                    {
                        this.LogMode330 = LogModeDEf.LogWriting;
                    }
                    break;

                case LogModeDEf.LogConnect:
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    this.LogMode330 = LogModeDEf.LogWaitConnect;
                    break;

                case LogModeDEf.LogWaitConnect:
                    this.timerAnswer.Enabled = true;
                    // This timer is off during the wait because DoEvents would otherwise deliver
                    // its ticks and re-enter this switch. timerAnswer stays on so timer work can
                    // go on meanwhile.
                    this.timerLog.Enabled = false;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        // Delay starts at 15 in LogInit. When it reaches 0 the wait ends with
                        // "Error", which also ends the loop.
                        if (this.Delay == 0)
                        {
                            this.Delay = -1;
                            Module1.ConnectedDeviceText = "Error";
                            this.LogMode330 = LogModeDEf.LogErrorConnect;
                        }
                    }
                    this.timerAnswer.Enabled = false;
                    // Polling resumes only if logging is still in progress, because it may have
                    // been stopped during the wait.
                    this.timerLog.Enabled = Module1.LoggingInProgress;
                    if (Module1.ConnectedDeviceText != "Error")
                    {
                        this.LogMode330 = LogModeDEf.LogWriting;
                    }
                    break;

                case LogModeDEf.LogWriting:
                    this.LogMode330 = LogModeDEf.LogWaitingAnswer;
                    // Both answer buffers are cleared before sending, so a stale answer cannot
                    // pass as the reply to this request.
                    FormCommunication.AnswerFrom_9600_Port = "";
                    FormCommunication.AnswerFrom_RS485_Port = "";
                    string command = this.LogTransmitter.BuildExtendedLogCommand("00", "0", true);
                    FormCommunication.Default.OpenAndSendTo_485_Comport(command);
                    this.timeStart.Restart();
                    break;

                case LogModeDEf.LogWaitingAnswer:
                    if (FormCommunication.AnswerFrom_RS485_Port != "")
                    {
                        // The next tick always sends a new request, whatever this answer turns out
                        // to be.
                        this.LogMode330 = LogModeDEf.LogWriting;
                        string Error = "";
                        string SensorStatus = "";
                        string ReceivedData = FormCommunication.AnswerFrom_RS485_Port;
                        // Cleared at once so the same answer is never handled twice.
                        FormCommunication.AnswerFrom_RS485_Port = "";
                        bool answerOk = this.LogTransmitter.CheckAnswer(ReceivedData, ref Error, ref SensorStatus);
                        if (answerOk)
                        {
                            this.textBoxMonitorSensorStatus.Text = SensorStatus;
                            string CommandNumber = "";
                            string CommandNumberEx = "";
                            SC1504.LogDataBlock CurrentLoopData = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock Block1 = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock Block2 = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock PlinTemp = new SC1504.LogDataBlock();
                            if (this.LogTransmitter.SortLogAnswer(ReceivedData, ref CommandNumber, ref CommandNumberEx, ref CurrentLoopData, ref Block1, ref Block2, ref PlinTemp))
                            {
                                // Values arrive in thousandths, so 12345 is shown as "12.345" (mA,
                                // as the log file labels it).
                                this.textBoxMonitorCurrentLoop.Text = (((decimal)CurrentLoopData.MessuredValue) / 1000M).ToString("0.000");
                                decimal value = 0M;
                                // A zero terminal temperature is treated as no value, and the box
                                // keeps its last text.
                                if (PlinTemp.MessuredValue != 0)
                                {
                                    TemperatureUnit toUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                    // The terminal temperature arrives in thousandths of a kelvin.
                                    // For example, 296150 gives 296.15 K, which is then shown in
                                    // the user's current unit.
                                    value = decimal.Round((decimal)(((double)PlinTemp.MessuredValue) / 1000.0), 2);
                                    AbsoluteTemperature plintTemperature = new AbsoluteTemperature(value, TemperatureUnit.K);
                                    this.textBoxPlintTemp.Text = Convert.ToString(plintTemperature[toUnit]);
                                }
                                switch (Block1.Number)
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 0x53:
                                    case 0x81:
                                    case 130:
                                        // Block numbers in this group are shown as plain numbers
                                        // with three decimals, without temperature conversion.
                                        if (SensorStatus == "Ok")
                                        {
                                            value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                        }
                                        else if (SensorStatus == "Sensor short")
                                        {
                                            value = ((decimal)this.FormTransmitter.MyCompleteSensor.MaxLower) / 1000M;
                                        }
                                        else if (SensorStatus == "Sensor open")
                                        {
                                            value = ((decimal)this.FormTransmitter.MyCompleteSensor.MaxUpper) / 1000M;
                                        }
                                        else
                                        {
                                            value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                        }
                                        this.textBoxMonitorTemperature.Text = value.ToString();
                                        break;

                                    // Custom table: the result is converted as a temperature only
                                    // when the table holds temperatures. Otherwise it is shown as
                                    // a plain number.
                                    case 0xc8:
                                    case 0xc9:
                                    case 0xca:
                                    case 0xcb:
                                    case 0xcc:
                                        {
                                            TemperatureUnit displayUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                            if (SensorStatus == "Ok")
                                            {
                                                if (this.FormTransmitter.MainCustomTabel.IsTemperature)
                                                {
                                                    value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 2);
                                                    AbsoluteTemperature tableTemperature = new AbsoluteTemperature(value, TemperatureUnit.K);
                                                    this.textBoxMonitorTemperature.Text = Convert.ToString(tableTemperature[displayUnit]);
                                                }
                                                else
                                                {
                                                    value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                                    this.textBoxMonitorTemperature.Text = value.ToString();
                                                }
                                            }
                                            else
                                            {
                                                if (SensorStatus == "Sensor short")
                                                {
                                                    value = ((decimal)this.FormTransmitter.MainCustomTabel.MaxLower) / 1000M;
                                                }
                                                else if (SensorStatus == "Sensor open")
                                                {
                                                    value = ((decimal)this.FormTransmitter.MainCustomTabel.MaxUpper) / 1000M;
                                                }
                                                else if (this.FormTransmitter.MainCustomTabel.IsTemperature)
                                                {
                                                    value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 2);
                                                }
                                                else
                                                {
                                                    value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                                }
                                                AbsoluteTemperature limitTemperature = new AbsoluteTemperature(value, TemperatureUnit.K);
                                                this.textBoxMonitorTemperature.Text = Convert.ToString(limitTemperature[displayUnit]);
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            TemperatureUnit displayUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                            if (SensorStatus == "Ok")
                                            {
                                                // Any other block is a temperature in thousandths of
                                                // a kelvin, rounded to 0.01 K before conversion to
                                                // the display unit.
                                                value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 2);
                                            }
                                            else if (SensorStatus == "Sensor short")
                                            {
                                                value = ((decimal)this.FormTransmitter.MyCompleteSensor.MaxLower) / 1000M;
                                            }
                                            else if (SensorStatus == "Sensor open")
                                            {
                                                value = ((decimal)this.FormTransmitter.MyCompleteSensor.MaxUpper) / 1000M;
                                            }
                                            else
                                            {
                                                value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                            }
                                            AbsoluteTemperature sensorTemperature = new AbsoluteTemperature(value, TemperatureUnit.K);
                                            this.textBoxMonitorTemperature.Text = Convert.ToString(sensorTemperature[displayUnit]);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                    else if (this.timeStart.ElapsedMilliseconds > 500L)
                    {
                        this.LogMode330 = LogModeDEf.LogWriting;
                        this.textBoxMonitorTemperature.Text = My.Resources.Resources.MissingLogValue;
                    }
                    break;

                case LogModeDEf.LogErrorConnect:
                    Module1.ConnectedDeviceText = "Error";
                    // The timer is off while the modal message box is open, so its message loop
                    // does not run further ticks. It is switched back on for one more tick to
                    // reach LogFinishLogging.
                    this.timerLog.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    this.LogMode330 = LogModeDEf.LogFinishLogging;
                    this.timerLog.Enabled = true;
                    break;

                case LogModeDEf.LogFinishLogging:
                    // Stopping the monitor goes through the Stop button's handler, so the buttons
                    // and connection are reset as a manual stop would reset them.
                    this.buttonStopMonitor_Click(null, null);
                    this.LogMode330 = LogModeDEf.LogInit;
                    this.timerLog.Enabled = false;
                    break;

                case LogModeDEf.LogSortedANswerr:
                case LogModeDEf.LogError:
                case LogModeDEf.LogFinishOk:
                case LogModeDEf.LogEndErrorMessage:
                    break;

                default:
                    this.LogMode330 = LogModeDEf.LogInit;
                    break;
            }
        }

        /// <summary>
        /// Sets the references to the range ends and the measured values equal to the references,
        /// so both correction points match. The references must be set first because the measured
        /// values are copied from them.
        /// </summary>
        private void buttonDefaultSystemValue_Click(object sender, EventArgs e)
        {
            this.TextBoxReferenceHigh.Text = this.TextBoxRangeUpper.Text;
            this.TextBoxReferenceLow.Text = this.TextBoxLowerRange.Text;
            this.TextBoxMeasuredLow.Text = this.TextBoxReferenceLow.Text;
            this.TextBoxMeasuredHigh.Text = this.TextBoxReferenceHigh.Text;
            this.UpdateTemperatureValues();
        }

        /// <summary>
        /// Reads one value for system error correction: connect, poll until one valid answer
        /// arrives, store it as the upper or lower measured point (chosen by UpperMeasuring), then
        /// disconnect.
        /// </summary>
        private void timerMeasure_Tick_1(object sender, EventArgs e)
        {
            switch (this.SysMode330)
            {
                case SystemMeasuringDef.SysInit:
                    this.SysMode330 = SystemMeasuringDef.SysConnect;
                    this.Delay = 15;
                    break;

                case SystemMeasuringDef.SysConnect:
                    Module1.ConnectedDeviceText = "";
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    this.SysMode330 = SystemMeasuringDef.SysWaitConnect;
                    break;

                case SystemMeasuringDef.SysWaitConnect:
                    this.timerAnswer.Enabled = true;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        // Delay starts at 15 in SysInit. At 0 the wait gives up as a connect
                        // error.
                        if (this.Delay == 0)
                        {
                            Module1.ConnectedDeviceText = "Error";
                            this.SysMode330 = SystemMeasuringDef.SysErrorConnect;
                        }
                    }
                    this.timerAnswer.Enabled = false;
                    if (Module1.ConnectedDeviceText != "Error")
                    {
                        this.SysMode330 = SystemMeasuringDef.SysWriting;
                    }
                    break;

                case SystemMeasuringDef.SysWriting:
                    this.SysMode330 = SystemMeasuringDef.SysWaitingAnswer;
                    FormCommunication.AnswerFrom_9600_Port = "";
                    FormCommunication.AnswerFrom_RS485_Port = "";
                    // This uses the plain log command, not the extended one that the monitor
                    // sends.
                    string command = this.LogTransmitter.BuildLogCommand("00", "0000", true);
                    FormCommunication.Default.OpenAndSendTo_485_Comport(command);
                    this.timeStart.Restart();
                    break;

                case SystemMeasuringDef.SysWaitingAnswer:
                    if (FormCommunication.AnswerFrom_RS485_Port != "")
                    {
                        string Error = "";
                        string SensorStatus = "";
                        string ReceivedData = FormCommunication.AnswerFrom_RS485_Port;
                        FormCommunication.AnswerFrom_RS485_Port = "";
                        bool answerOk = this.LogTransmitter.CheckAnswer(ReceivedData, ref Error, ref SensorStatus);
                        if (answerOk)
                        {
                            this.textBoxMonitorSensorStatus.Text = SensorStatus;
                            string CommandNumber = "";
                            string CommandNumberEx = "";
                            SC1504.LogDataBlock CurrentLoopData = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock Block1 = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock Block2 = new SC1504.LogDataBlock();
                            SC1504.LogDataBlock PlinTemp = new SC1504.LogDataBlock();
                            if (this.LogTransmitter.SortLogAnswer(ReceivedData, ref CommandNumber, ref CommandNumberEx, ref CurrentLoopData, ref Block1, ref Block2, ref PlinTemp))
                            {
                                decimal value = 0M;
                                switch (Block1.Number)
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 0x53:
                                    case 0x81:
                                    case 130:
                                    case 0xc8:
                                    case 0xc9:
                                    case 0xca:
                                    case 0xcb:
                                    case 0xcc:
                                        // Blocks in these groups are stored and shown as plain
                                        // numbers with three decimals, with no unit conversion.
                                        value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 3);
                                        this.textBoxMonitorTemperature.Text = value.ToString();
                                        if (this.UpperMeasuring)
                                        {
                                            // The stored point keeps the full precision, while the
                                            // box shows the rounded value.
                                            this.errorCorrectionMeasuringUpper = ((decimal)Block1.MessuredValue) / 1000M;
                                            this.TextBoxMeasuredHigh.Text = value.ToString();
                                        }
                                        else
                                        {
                                            this.errorCorrectionMeasuringLower = ((decimal)Block1.MessuredValue) / 1000M;
                                            this.TextBoxMeasuredLow.Text = value.ToString();
                                        }
                                        this.SysMode330 = SystemMeasuringDef.SysFinishOk;
                                        break;

                                    default:
                                        {
                                            TemperatureUnit displayUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                            value = decimal.Round((decimal)(((double)Block1.MessuredValue) / 1000.0), 2);
                                            if (this.UpperMeasuring)
                                            {
                                                // The stored point stays in kelvin, while the box
                                                // shows it converted to the display unit. For
                                                // example, 296150 is stored as 296.15 K and shown as
                                                // 23.00 in °C.
                                                this.errorCorrectionMeasuringUpper = ((decimal)Block1.MessuredValue) / 1000M;
                                                this.TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[displayUnit]);
                                            }
                                            else
                                            {
                                                this.errorCorrectionMeasuringLower = ((decimal)Block1.MessuredValue) / 1000M;
                                                this.TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[displayUnit]);
                                            }
                                            this.SysMode330 = SystemMeasuringDef.SysFinishOk;
                                            break;
                                        }
                                }
                            }
                        }
                        else
                        {
                            // A rejected answer ends the measurement through the error message; it
                            // is not retried.
                            this.SysMode330 = SystemMeasuringDef.SysEndErrorMessage;
                        }
                    }
                    else if (this.timeStart.ElapsedMilliseconds > 500L)
                    {
                        // No answer within 500 ms: the request is resent, and the retries have no
                        // limit.
                        this.SysMode330 = SystemMeasuringDef.SysWriting;
                    }
                    break;

                case SystemMeasuringDef.SysFinishOk:
                    this.timerMeasure.Enabled = false;
                    // Both the success and the error path end here, so the connection is always
                    // closed and both measure buttons come back.
                    this.DisconnectTransmitter();
                    this.ButtonMeasureLower.Enabled = true;
                    this.ButtonMeasureUpper.Enabled = true;
                    // Back at SysInit, so the next measurement connects again from the start.
                    this.SysMode330 = SystemMeasuringDef.SysInit;
                    break;

                case SystemMeasuringDef.SysEndErrorMessage:
                    this.SysMode330 = SystemMeasuringDef.SysErrorConnect;
                    break;

                case SystemMeasuringDef.SysErrorConnect:
                    Module1.ConnectedDeviceText = "Error";
                    // The timer is off while the message box is open, then on again for one tick
                    // to reach SysFinishOk.
                    this.timerMeasure.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    this.SysMode330 = SystemMeasuringDef.SysFinishOk;
                    this.timerMeasure.Enabled = true;
                    break;

                case SystemMeasuringDef.SysFinishMeasuring:
                    this.SysMode330 = SystemMeasuringDef.SysInit;
                    break;

                case SystemMeasuringDef.SysSortedANswerr:
                case SystemMeasuringDef.SysError:
                    break;

                default:
                    this.SysMode330 = SystemMeasuringDef.SysInit;
                    break;
            }
        }

        /// <summary>
        /// Starts or stops writing monitor samples to a CSV file, toggled by the same button.
        /// </summary>
        private void buttonSave330Samples_Click(object sender, EventArgs e)
        {
            try
            {
                // The sampling box holds seconds, so "2.5" gives 2500 ms. Text that does not parse
                // falls back to 1 s.
                this.LogTime = double.Parse(this.textBoxSampling.Text) * 1000.0;
            }
            catch
            {
                this.LogTime = 1000.0;
                this.textBoxSampling.Text = "1";
            }
            if (!this.LogToFile)
            {
                // Set before the dialog opens. Cancelling the dialog resets it, so the next click
                // tries again.
                this.LogToFile = true;
                this.SaveFileDialog.DefaultExt = "csv";
                this.SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
                this.SaveFileDialog.FileName = "*.csv";
                if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = this.SaveFileDialog.FileName;
                    try
                    {
                        this.progressBarLogToFile.Visible = true;
                        string header = "Id: " + this.TextProductId.Text;
                        header = header + ";PO number: " + this.TextVONumber.Text;
                        header = header + ";SN:" + this.TextSerialNumber.Text;
                        header = header + ";Operational hour: " + this.TextHourCounter.Text;
                        header = header + ";Hardware Version: " + this.TextHardwareVersion.Text;
                        header = header + ";Firmware Version: " + this.TextSoftwareVer.Text;
                        header = header + " \r\n";
                        this.LogWriterUser = new System.IO.StreamWriter(fileName);
                        this.LogWriterUser.WriteLine(header);
                        header = "Date";
                        header = header + ";Time";
                        // The empty column names sit above the unit columns in each row:
                        // Date;Time;Temperature;;CurrentLoop;;Sensor status heads
                        // date;time;value;unit;value;mA;status.
                        header = header + ";Temperature;";
                        header = header + ";CurrentLoop;";
                        header = header + ";Sensor status";
                        this.LogWriterUser.Write(header + "\r\n");
                        // A sampling time that rounds below 1 ms makes Interval throw. The catch
                        // below then resets the logging state and shows the exception.
                        this.TimerLogToFile.Interval = Convert.ToInt32(this.LogTime);
                        this.TimerLogToFile.Enabled = true;
                        this.buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
                    }
                    catch (Exception exception)
                    {
                        this.progressBarLogToFile.Visible = false;
                        this.LogToFile = false;
                        this.TimerLogToFile.Enabled = false;
                        this.buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                        MessageBox.Show(exception.ToString());
                    }
                }
                else
                {
                    this.LogToFile = false;
                }
            }
            else
            {
                this.progressBarLogToFile.Visible = false;
                this.LogToFile = false;
                this.TimerLogToFile.Enabled = false;
                this.buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                try
                {
                    // Errors on close are ignored so that stopping always completes.
                    this.LogWriterUser.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes what the monitor boxes show at this moment. The file follows its own interval,
        /// independent of the poll, so a stalled poll repeats the last values.
        /// </summary>
        private void TimerLogToFile_Tick(object sender, EventArgs e)
        {
            this.MyDate = Strings.Format(DateTime.Now, "yyyy-MM-dd");
            this.MyTime = Strings.Format(DateTime.Now, "HH:mm:ss");
            DateTime.Now.ToString();
            TemperatureUnit fromUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            this.LineText = this.MyDate + ";" + this.MyTime;
            string unitName = "";
            unitName = fromUnit.ToString();
            // Unit names other than these three are written unchanged.
            if (unitName.StartsWith("°C"))
            {
                unitName = "Celsius";
            }
            else if (unitName.StartsWith("°F"))
            {
                unitName = "Fahreheit";
            }
            else if (unitName == "K")
            {
                unitName = "Kelvin";
            }
            this.LineText = this.LineText + ";" + this.textBoxMonitorTemperature.Text + ";" + unitName;
            this.LineText = this.LineText + ";" + this.textBoxMonitorCurrentLoop.Text + ";mA";
            this.LineText = this.LineText + ";" + this.textBoxMonitorSensorStatus.Text;
            this.LogWriterUser.Write(this.LineText + "\r\n");
        }

        private void Form_1601_Leave(object sender, EventArgs e)
        {
            // Only one running function is stopped, and the monitor takes precedence over the
            // simulation. With neither running, the connection is closed and the 500 ms timer
            // stopped.
            if (this.buttonStopMonitor.Enabled || this.buttonStopSimulation.Enabled)
            {
                if (this.buttonStopMonitor.Enabled)
                {
                    this.buttonStopMonitor_Click(null, null);
                }
                else
                {
                    this.buttonStopSimulation_Click(null, null);
                }
            }
            else
            {
                FormCommunication.Default.ButtonDisConnect_Click(null, null);
                FormCommunication.Default.Timer_500.Enabled = false;
            }
        }

        private void TabPageConfiguration_Click(object sender, EventArgs e)
        {
        }
    }
}
