/*
 * Drives the live monitor, the calibration measurement and the CSV logging for the transmitter
 * form. Two timer-driven state machines share the serial link. timerLog_Tick connects, then keeps
 * sending an extended log request, parsing each reply and refreshing the monitor text boxes.
 * timerMeasure_Tick_1 takes one reading and stores it as the upper or lower calibration point.
 * Both clear FormCommunication.AnswerFrom_9600_Port before each send, treat a non-empty value as
 * the reply, and restart timeStart to time a 500 ms wait. TimerLogToFile_Tick copies the text
 * boxes the monitor fills into the file opened by buttonSave330Samples_Click, and the combo box
 * handler reloads sensor ranges and the wiring picture.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MineTra._330;
using MineTra.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_530 : FormTransmitter
    {
        /// <summary>
        /// Runs one step of the monitor state machine per tick, keyed by LogMode330. The normal
        /// cycle is LogInit, LogConnect and LogWaitConnect, followed by LogWriting and
        /// LogWaitingAnswer in turn for as long as the timer fires. Communication failures pass
        /// through LogErrorConnect and LogFinishLogging back to LogInit with the timer stopped.
        /// Each tick does at most one send or one reply parse, except LogWaitConnect, which blocks
        /// until the connect attempt ends.
        /// </summary>
        private void timerLog_Tick(object sender, EventArgs e)
        {
            string str;
            switch (this.LogMode330)
            {
                case Form_530.LogModeDEf.LogInit:
                    // Makes connecting the default next step. Delay is the connection budget that
                    // LogWaitConnect checks against 0, and CountOffLine restarts the count of
                    // consecutive unanswered polls.
                    this.LogMode330 = Form_530.LogModeDEf.LogConnect;
                    this.textBoxLogOn.Text = "On";
                    this.CountOffLine = 0;
                    this.Delay = 15;
                    // When buttonStopSimulation is enabled, the connect steps are skipped and
                    // polling starts at once without a new connect request.
                    if (this.buttonStopSimulation.Enabled)
                    {
                        this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                    }
                    break;
                case Form_530.LogModeDEf.LogConnect:
                    // ConnectedDeviceText is cleared first because LogWaitConnect treats any
                    // non-empty value as the end of the connect attempt. AskForId is set false
                    // before the shared connect handler runs.
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    this.LogMode330 = Form_530.LogModeDEf.LogWaitConnect;
                    break;
                case Form_530.LogModeDEf.LogWaitConnect:
                    // timerLog is switched off while this step blocks, so no nested tick re-enters
                    // the state machine during Application.DoEvents. timerAnswer is switched on
                    // for the same span.
                    this.timerAnswer.Enabled = true;
                    this.timerLog.Enabled = false;
                    // Nothing in this loop lowers Delay. It waits for other handlers, run by
                    // DoEvents, to set ConnectedDeviceText or to bring Delay to 0. At 0 the text
                    // is forced to "Error" to end the loop, and Delay is set to -1 so this branch
                    // cannot fire twice.
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        if (this.Delay == 0)
                        {
                            this.Delay = -1;
                            Module1.ConnectedDeviceText = "Error";
                            this.LogMode330 = Form_530.LogModeDEf.LogErrorConnect;
                        }
                    }
                    this.timerAnswer.Enabled = false;
                    // The log timer resumes only if Module1.LoggingInProgress is true; otherwise
                    // the cycle stops here with the mode already chosen.
                    this.timerLog.Enabled = Module1.LoggingInProgress;
                    // Any text other than "Error" counts as connected and moves on to polling. On
                    // "Error" the mode is left as it is, which after a timeout in the loop above
                    // is LogErrorConnect.
                    if (Operators.CompareString(Module1.ConnectedDeviceText, "Error", false) != 0)
                    {
                        this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                        break;
                    }
                    else
                    {
                        break;
                    }
                case Form_530.LogModeDEf.LogWriting:
                    // The mode moves to waiting before the send, so the next tick checks for the
                    // reply instead of sending again.
                    this.LogMode330 = Form_530.LogModeDEf.LogWaitingAnswer;
                    uint num = this.simulatedcurrent;
                    // The shared reply buffer is cleared before the request so that an old reply
                    // is not taken as the answer to this one. timeStart then marks the send time
                    // for the 500 ms timeout checked in LogWaitingAnswer.
                    FormCommunication.AnswerFrom_9600_Port = "";
                    var obj = this.LogTransmitter;
                    str = obj.BuildExtendedLogCommand("00", "0", true);
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str, false);
                    this.timeStart.Restart();
                    break;
                case Form_530.LogModeDEf.LogWaitingAnswer:
                    // A non-empty buffer means a reply arrived since the last send. The buffer is
                    // cleared again right after it is read, so each reply is parsed only once.
                    object answerFrom9600Port1 = FormCommunication.AnswerFrom_9600_Port;
                    if (Operators.CompareString((string) answerFrom9600Port1, "", false) != 0)
                    {
                        var strAnswer = "";
                        var strStatus = "";
                        var textResult = FormCommunication.AnswerFrom_9600_Port;
                        FormCommunication.AnswerFrom_9600_Port = "";
                        // Any reply, valid or not, resets the offline counter, so only consecutive
                        // silent timeouts can lead to LogErrorConnect.
                        this.CountOffLine = 0;
                        // A reply that fails CheckAnswer is dropped and the request is sent again
                        // on the next tick; it does not count as offline.
                        if (!this.LogTransmitter.CheckAnswer(textResult, ref strAnswer, ref strStatus))
                        {
                            this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                            break;
                        }
                        else
                        {
                            double _ = this.timeStart.ElapsedMilliseconds;
                            // strStatus, filled by CheckAnswer, is shown as received and also
                            // chooses the value displayed below. "Ok", "Sensor short" and "Sensor
                            // open" are matched exactly, because CompareString with false compares
                            // case-sensitively.
                            this.textBoxMonitorSensorStatus.Text = strStatus;
                            var tempMeasured = "";
                            var digitalValue = "";
                            // The four blocks are zeroed because C# requires ref arguments to be
                            // definitely assigned. SortLogAnswer_530 fills them. passingArgument
                            // supplies the loop current, logDataBlockFloat1 the main reading and
                            // its Number code, and logDataBlockFloat3 the plint temperature.
                            SC1504.LogDataBlockFloat passingArgument;
                            passingArgument.Unit = (byte) 0;
                            passingArgument.Number = (byte) 0;
                            passingArgument.MessuredValue = 0;
                            passingArgument.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat1;
                            logDataBlockFloat1.Unit = (byte) 0;
                            logDataBlockFloat1.Number = (byte) 0;
                            logDataBlockFloat1.MessuredValue = 0;
                            logDataBlockFloat1.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat2;
                            logDataBlockFloat2.Unit = (byte) 0;
                            logDataBlockFloat2.Number = (byte) 0;
                            logDataBlockFloat2.MessuredValue = 0;
                            logDataBlockFloat2.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat3;
                            logDataBlockFloat3.Unit = (byte) 0;
                            logDataBlockFloat3.Number = (byte) 0;
                            logDataBlockFloat3.MessuredValue = 0;
                            logDataBlockFloat3.MessuredValueFloat = 0.0f;
                            // If the reply cannot be sorted into the blocks, nothing on screen
                            // changes and polling resumes with a new request.
                            if (!this.LogTransmitter.SortLogAnswer_530(textResult, ref tempMeasured, ref digitalValue, ref passingArgument, ref logDataBlockFloat1, ref logDataBlockFloat2, ref logDataBlockFloat3))
                            {
                                this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                                break;
                            }
                            else
                            {
                                // The loop current comes as a value scaled by 1000 and is shown
                                // with three decimals; for example 12345 becomes "12.345".
                                this.textBoxMonitorCurrentLoop.Text =
                                    (Convert.ToDecimal(passingArgument.MessuredValue) / new decimal(1000)).ToString("0.000");

                                // num1 is used first for the plint temperature and then for the
                                // main reading. Every branch of the switch below assigns it again
                                // before it is displayed.
                                decimal num1 = new decimal();
                                // The check looks at the float field, while the value shown comes
                                // from the integer field divided by 1000 and rounded to 2 places.
                                // For example, 296150 gives 296.15 K, which is converted to the
                                // unit in Settings.CurrentTemperatureUnit. If the conversion
                                // throws, the box keeps its previous text.
                                if ((double) logDataBlockFloat3.MessuredValueFloat != 0.0)
                                {
                                    try
                                    {
                                        var unitFromString = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                        num1 = Decimal.Round(Convert.ToDecimal(logDataBlockFloat3.MessuredValue / 1000.0), 2);
                                        this.textBoxPlintTemp.Text =
                                            Convert.ToString(new AbsoluteTemperature(num1, TemperatureUnit.K)[unitFromString]);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }

                                // The Number code of the main block decides how the reading is
                                // scaled and whether it is converted from kelvin. Codes in this
                                // first group are shown without a kelvin conversion, 200 and 201
                                // use the custom table, and the default branch treats the value as
                                // kelvin.
                                switch (logDataBlockFloat1.Number)
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 83:

                                    case 129:
                                    case 130:
                                    case 202:
                                    case 203:
                                    case 204:
                                    case 208:
                                        // With status "Ok", checkBoxEngineering takes precedence
                                        // over checkBoxLinearize. With neither box checked, code
                                        // 130 is multiplied by 1000 and the other codes are shown
                                        // as received. All results are rounded to 2 decimals; for
                                        // code 130, 0.01234 becomes 12.34.
                                        if (Operators.CompareString(strStatus, "Ok", false) == 0)
                                        {
                                            if (logDataBlockFloat1.Number == 130)
                                            {
                                                if (this.checkBoxEngineering.Checked)
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                }
                                                else if (this.checkBoxLinearize.Checked)
                                                {
                                                    // Linearized output starts from the unit byte in the
                                                    // reply. That byte is replaced with 32, 33 or 35
                                                    // when the configured unit string is exactly "°C",
                                                    // "°F" or "K"; any other setting keeps the reply's
                                                    // unit. ConvertKelvinToOutputSpann then maps the
                                                    // float using that unit code.
                                                    var num2 = (byte) logDataBlockFloat1.Unit;
                                                    var currentTemperatureUnit = Settings.Default.CurrentTemperatureUnit;
                                                    if (Operators.CompareString(currentTemperatureUnit, "°C", false) == 0)
                                                    {
                                                        num2 = (byte) 32;
                                                    }
                                                    else if (Operators.CompareString(currentTemperatureUnit, "°F", false) == 0)
                                                    {
                                                        num2 = (byte) 33;
                                                    }
                                                    else if (Operators.CompareString(currentTemperatureUnit, "K", false) == 0)
                                                    {
                                                        num2 = (byte) 35;
                                                    }

                                                    num1 = Convert.ToDecimal(this.ConvertKelvinToOutputSpann(logDataBlockFloat1.MessuredValueFloat, num2));
                                                    num1 = Decimal.Round(num1, 2);
                                                }
                                                else
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat * 1000.0), 2);
                                                }
                                            }
                                            else if (this.checkBoxEngineering.Checked)
                                            {
                                                num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                            }
                                            else if (this.checkBoxLinearize.Checked)
                                            {
                                                // Same unit-code choice as in the code 130 branch
                                                // above, for the other codes of this group.
                                                var num2 = (byte) logDataBlockFloat1.Unit;
                                                var currentTemperatureUnit = Settings.Default.CurrentTemperatureUnit;
                                                if (Operators.CompareString(currentTemperatureUnit, "°C", false) == 0)
                                                {
                                                    num2 = (byte) 32;
                                                }
                                                else if (Operators.CompareString(currentTemperatureUnit, "°F", false) == 0)
                                                {
                                                    num2 = (byte) 33;
                                                }
                                                else if (Operators.CompareString(currentTemperatureUnit, "K", false) == 0)
                                                {
                                                    num2 = (byte) 35;
                                                }

                                                num1 = Convert.ToDecimal(this.ConvertKelvinToOutputSpann(logDataBlockFloat1.MessuredValueFloat, num2));
                                                num1 = Decimal.Round(num1, 2);
                                            }
                                            else
                                            {
                                                num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                            }
                                        }
                                        else
                                        {
                                            // For a short or open sensor, the reading is replaced
                                            // by a range end of FormTransmitter.MyCompleteSensor,
                                            // which is stored scaled by 1000. A short shows
                                            // MaxLower / 1000 and an open shows MaxUpper / 1000,
                                            // so 850000 gives 850. Other non-Ok statuses use the
                                            // same scaling rules as "Ok", but the code 130 check
                                            // comes after the two checkboxes.
                                            var strError = Operators.CompareString(strStatus, "Sensor short", false);
                                            if (strError == 0)
                                            {
                                                num1 = Convert.ToDecimal(this.FormTransmitter.MyCompleteSensor.MaxLower) / new decimal(1000);
                                            }
                                            else
                                            {
                                                strError = Operators.CompareString(strStatus, "Sensor open", false);
                                                if (strError == 0)
                                                {
                                                    num1 = Convert.ToDecimal(this.FormTransmitter.MyCompleteSensor.MaxUpper / 1000);
                                                }
                                                else if (this.checkBoxEngineering.Checked)
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                }
                                                else if (this.checkBoxLinearize.Checked)
                                                {
                                                    // The same unit-code choice as in the "Ok" branch,
                                                    // written as nested comparisons.
                                                    var num2 = (byte) logDataBlockFloat1.Unit;
                                                    strError = Operators.CompareString(Settings.Default.CurrentTemperatureUnit, "°C", false);
                                                    if (strError == 0)
                                                    {
                                                        num2 = (byte) 32;
                                                    }
                                                    else
                                                    {
                                                        strError = Operators.CompareString(Settings.Default.CurrentTemperatureUnit, "°F", false);
                                                        if (strError == 0)
                                                        {
                                                            num2 = (byte) 33;
                                                        }
                                                        else
                                                        {
                                                            strError = Operators.CompareString(Settings.Default.CurrentTemperatureUnit, "K", false);
                                                            if (strError == 0)
                                                            {
                                                                num2 = (byte) 35;
                                                            }
                                                        }
                                                    }

                                                    num1 = Convert.ToDecimal(this.ConvertKelvinToOutputSpann(logDataBlockFloat1.MessuredValueFloat, num2));
                                                    num1 = Decimal.Round(num1, 2);
                                                }
                                                else if (logDataBlockFloat1.Number == 130)
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat * 1000.0), 2);
                                                }
                                                else
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                }
                                            }
                                        }

                                        // Every path in this group ends here, so the box shows the
                                        // plain decimal with no unit conversion.
                                        this.textBoxMonitorTemperature.Text = num1.ToString();
                                        break;

                                    case 200:
                                    case 201:
                                    {
                                        // Codes 200 and 201 take their range ends and the
                                        // IsTemperature flag from FormTransmitter.MainCustomTabel
                                        // instead of MyCompleteSensor.
                                        var unitFromString = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                        // With "Ok", a temperature table is shown to 2 decimals
                                        // and any other table to 3, both without conversion. For
                                        // statuses other than "Ok", "Sensor short" and "Sensor
                                        // open", a temperature table is treated as kelvin and
                                        // converted to the configured unit.
                                        if (Operators.CompareString(strStatus, "Ok", false) == 0)
                                        {
                                            if (this.FormTransmitter.MainCustomTabel.IsTemperature)
                                            {
                                                num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                this.textBoxMonitorTemperature.Text = num1.ToString();
                                            }
                                            else
                                            {
                                                num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 3);
                                                this.textBoxMonitorTemperature.Text = num1.ToString();
                                            }
                                        }
                                        else
                                        {
                                            var strError = Operators.CompareString(strStatus, "Sensor short", false);
                                            if (strError == 0)
                                            {
                                                // The custom table's range ends are also stored
                                                // scaled by 1000, so they are divided back before
                                                // display.
                                                num1 = Convert.ToDecimal(this.FormTransmitter.MainCustomTabel.MaxLower) / new decimal(1000);
                                                this.textBoxMonitorTemperature.Text = num1.ToString();
                                            }
                                            else
                                            {
                                                strError = Operators.CompareString(strStatus, "Sensor open", false);
                                                if (strError == 0)
                                                {
                                                    num1 = Convert.ToDecimal(this.FormTransmitter.MainCustomTabel.MaxUpper) / new decimal(1000);
                                                    this.textBoxMonitorTemperature.Text = num1.ToString();
                                                }
                                                else if (this.FormTransmitter.MainCustomTabel.IsTemperature)
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                    this.textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(num1, TemperatureUnit.K)[unitFromString]);
                                                }
                                                else
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                    this.textBoxMonitorTemperature.Text = num1.ToString();
                                                }
                                            }
                                        }

                                        break;
                                    }

                                    default:
                                    {
                                        // The default branch treats the reading as kelvin. The
                                        // rounded value, or the sensor's range end on a short or
                                        // open, is converted from K to the unit in Settings before
                                        // display; an Ok reading of 273.15 is shown in that unit.
                                        var unitFromString1 = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                        if (Operators.CompareString(strStatus, "Ok", false) == 0)
                                        {
                                            num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                        }
                                        else
                                        {
                                            var strError = Operators.CompareString(strStatus, "Sensor short", false);
                                            if (strError == 0)
                                            {
                                                num1 = Convert.ToDecimal(this.FormTransmitter.MyCompleteSensor.MaxLower) / new decimal(1000);
                                            }
                                            else
                                            {
                                                strError = Operators.CompareString(strStatus, "Sensor open", false);
                                                if (strError == 0)
                                                {
                                                    num1 = Convert.ToDecimal(this.FormTransmitter.MyCompleteSensor.MaxUpper) / new decimal(1000);
                                                }
                                                else
                                                {
                                                    num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                                }
                                            }
                                        }

                                        if (logDataBlockFloat1.Number == 208)
                                        {
                                            this.textBoxMonitorTemperature.Text = num1.ToString();
                                        }
                                        else
                                        {
                                            this.textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(num1, TemperatureUnit.K)[unitFromString1]);
                                        }

                                        break;
                                    }
                                }

                                // After a parsed reply, the next tick sends the next request, so
                                // the monitor polls again as soon as the timer fires.
                                this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                            }

                            this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                            break;
                        }
                    }
                    else
                    {
                        // Without a reply, ticks within 500 ms of the send just wait. After that
                        // the request is resent and CountOffLine is advanced. The post-increment
                        // compares the old value, so counts 0 through 10 allow a retry, and the
                        // twelfth consecutive timeout, which sees 11, ends in LogErrorConnect.
                        if ((double) this.timeStart.ElapsedMilliseconds <= 500.0)
                        {
                            break;
                        }
                        else
                        {
                            this.LogMode330 = Form_530.LogModeDEf.LogWriting;
                            var localCountOffLine = this.CountOffLine;
                            this.CountOffLine = localCountOffLine + 1;
                            if (localCountOffLine <= 10)
                            {
                                break;
                            }
                            else
                            {
                                this.LogMode330 = Form_530.LogModeDEf.LogErrorConnect;
                                break;
                            }
                        }
                    }
                // Idle states: a tick in one of these modes does nothing and keeps the mode.
                case Form_530.LogModeDEf.LogError:
                    break;
                case Form_530.LogModeDEf.LogFinishLogging:
                    // buttonStopMonitor_Click is called with a null sender and null arguments, so
                    // it must not depend on them. The mode is then reset to LogInit and the timer
                    // stopped, so the next start begins with a fresh connect.
                    this.buttonStopMonitor_Click(null, null);
                    this.LogMode330 = Form_530.LogModeDEf.LogInit;
                    this.timerLog.Enabled = false;
                    break;
                case Form_530.LogModeDEf.LogErrorConnect:
                    // The timer is disabled while the modal message box is open, so no tick runs
                    // in the meantime. It is re-enabled afterwards so the following tick carries
                    // out LogFinishLogging.
                    Module1.ConnectedDeviceText = "Error";
                    this.timerLog.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    this.LogMode330 = Form_530.LogModeDEf.LogFinishLogging;
                    this.timerLog.Enabled = true;
                    break;
                case Form_530.LogModeDEf.LogEndErrorMessage:
                    break;
                case Form_530.LogModeDEf.LogFinishOk:
                    break;
                case Form_530.LogModeDEf.LogSortedANswerr:
                    break;
                default:
                    // Any unknown mode restarts the cycle at LogInit and clears the On indicator.
                    this.LogMode330 = Form_530.LogModeDEf.LogInit;
                    this.textBoxLogOn.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Reference high and low are copied from the range boxes, and the measured values are set
        /// to the same references, so measured and reference points agree before
        /// UpdateTemperatureValues recomputes the dependent fields.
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
        /// Takes a single calibration reading, one step per tick, keyed by SysMode330. The steps
        /// are connect, wait for the connection, send one log request, wait for the reply, store
        /// it, then disconnect and re-enable the measure buttons. Unlike timerLog_Tick, it waits
        /// for the connection by checking once per tick instead of blocking, and it ends after one
        /// good reading by moving to SysFinishOk.
        /// </summary>
        private void timerMeasure_Tick_1(object sender, EventArgs e)
        {
            switch (this.SysMode330 )
            {
                case Form_530.SystemMeasuringDef.SysInit:
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysConnect;
                    // Delay is set to 20 here, and SysWaitConnect gives up when it reads 0 while
                    // no connection text has arrived.
                    this.Delay = 20;
                    break;
                case Form_530.SystemMeasuringDef.SysConnect:
                    Module1.ConnectedDeviceText = "";
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysWaitConnect;
                    // timerAnswer runs during the connect wait and is switched off once
                    // ConnectedDeviceText becomes non-empty.
                    this.timerAnswer.Enabled = true;
                    break;
                case Form_530.SystemMeasuringDef.SysWaitConnect:
                    // Any non-empty text, including "Error", ends the wait and moves on to
                    // sending. Only Delay reaching 0 while the text is still empty leads to
                    // SysErrorConnect.
                    if (Operators.CompareString(Module1.ConnectedDeviceText, "", false) != 0)
                    {
                        this.timerAnswer.Enabled = false;
                        this.SysMode330 = Form_530.SystemMeasuringDef.SysWriting;
                        break;
                    }
                    else
                    {
                        if (this.Delay != 0)
                        {
                            break;
                        }
                        else
                        {
                            this.SysMode330 = Form_530.SystemMeasuringDef.SysErrorConnect;
                            break;
                        }
                    }
                case Form_530.SystemMeasuringDef.SysWriting:
                    // As in the monitor, the mode moves to waiting before the send, and the reply
                    // buffer is cleared so only a reply to this request is read. BuildLogCommand
                    // is used here instead of the monitor's extended command.
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysWaitingAnswer;
                    uint num = this.simulatedcurrent;
                    FormCommunication.AnswerFrom_9600_Port = "";
                    string str = this.LogTransmitter.BuildLogCommand("00", "0000", true);
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str, false);
                    this.timeStart.Restart();
                    break;
                case Form_530.SystemMeasuringDef.SysWaitingAnswer:
                    if (Operators.CompareString(FormCommunication.AnswerFrom_9600_Port, "", false) != 0)
                    {
                        var strAnswer = "";
                        var strStatus = "";
                        var textResult = FormCommunication.AnswerFrom_9600_Port;
                        FormCommunication.AnswerFrom_9600_Port = "";
                        // A reply that fails CheckAnswer is not retried. It goes through
                        // SysEndErrorMessage to SysErrorConnect, which shows the communication
                        // error and finishes.
                        if (this.LogTransmitter.CheckAnswer(textResult, ref strAnswer, ref strStatus))
                        {
                            double _ = this.timeStart.ElapsedMilliseconds;
                            this.textBoxMonitorSensorStatus.Text = strStatus;
                            var tempMeasured = "";
                            var digitalValue = "";
                            SC1504.LogDataBlockFloat passingArgument;
                            passingArgument.Unit = (byte) 0;
                            passingArgument.Number = (byte) 0;
                            passingArgument.MessuredValue = 0;
                            passingArgument.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat1;
                            logDataBlockFloat1.Unit = (byte) 0;
                            logDataBlockFloat1.Number = (byte) 0;
                            logDataBlockFloat1.MessuredValue = 0;
                            logDataBlockFloat1.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat2;
                            logDataBlockFloat2.Unit = (byte) 0;
                            logDataBlockFloat2.Number = (byte) 0;
                            logDataBlockFloat2.MessuredValue = 0;
                            logDataBlockFloat2.MessuredValueFloat = 0.0f;
                            SC1504.LogDataBlockFloat logDataBlockFloat3;
                            logDataBlockFloat3.Unit = (byte) 0;
                            logDataBlockFloat3.Number = (byte) 0;
                            logDataBlockFloat3.MessuredValue = 0;
                            logDataBlockFloat3.MessuredValueFloat = 0.0f;
                            // If the reply cannot be sorted, the mode stays SysWaitingAnswer and
                            // timeStart is not restarted. A later tick with an empty buffer then
                            // resends once 500 ms have passed since the last send.
                            if (this.LogTransmitter.SortLogAnswer_530(textResult, ref tempMeasured, ref digitalValue, ref passingArgument, ref logDataBlockFloat1, ref logDataBlockFloat2, ref logDataBlockFloat3))
                            {
                                // For the codes listed here the reading is shown with 3 decimals,
                                // without a kelvin conversion. The same value is stored as the
                                // calibration point selected by UpperMeasuring.
                                switch (logDataBlockFloat1.Number )
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 83:
                                    case 129:
                                    case 130:
                                    case 200:
                                    case 201:
                                    case 202:
                                    case 203:
                                    case 204:
                                        var num2 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 3);
                                        this.textBoxMonitorTemperature.Text = num2.ToString();
                                        if (this.UpperMeasuring)
                                        {
                                            this.errorCorrectionMeasuringUpper = num2;
                                            this.TextBoxMeasuredHigh.Text = num2.ToString();
                                        }
                                        else
                                        {
                                            this.errorCorrectionMeasuringLower = num2;
                                            this.TextBoxMeasuredLow.Text = num2.ToString();
                                        }

                                        break;
                                    // Other codes are kelvin readings. The calibration field keeps
                                    // the float converted to decimal without the 2-decimal
                                    // rounding. The box shows the rounded value converted to the
                                    // configured unit, so for 273.154 the field holds 273.154 and
                                    // the box shows 273.15 K in that unit.
                                    default:
                                        var unitFromString = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                        var num1 = Decimal.Round(Convert.ToDecimal((double) logDataBlockFloat1.MessuredValueFloat), 2);
                                        if (this.UpperMeasuring)
                                        {
                                            this.errorCorrectionMeasuringUpper = Convert.ToDecimal(logDataBlockFloat1.MessuredValueFloat);
                                            this.TextBoxMeasuredHigh.Text =
                                                Convert.ToString(new AbsoluteTemperature(num1, TemperatureUnit.K)[unitFromString]);
                                        }
                                        else
                                        {
                                            this.errorCorrectionMeasuringLower = Convert.ToDecimal(logDataBlockFloat1.MessuredValueFloat);
                                            this.TextBoxMeasuredLow.Text =
                                                Convert.ToString(new AbsoluteTemperature(num1, TemperatureUnit.K)[unitFromString]);
                                        }

                                        break;
                                }

                                // Only a successfully parsed reply reaches SysFinishOk here; the
                                // next tick stops the timer and disconnects.
                                this.SysMode330 = Form_530.SystemMeasuringDef.SysFinishOk;
                                break;
                            }

                            break;
                        }
                        this.SysMode330 = Form_530.SystemMeasuringDef.SysEndErrorMessage;
                        break;
                    }
                    else
                    {
                        // Each 500 ms without a reply sends the request again, and this path keeps
                        // no retry counter.
                        if ( this.timeStart.ElapsedMilliseconds <= 500L)
                        {
                            break;
                        }
                        else
                        {
                            this.SysMode330 = Form_530.SystemMeasuringDef.SysWriting;
                            break;
                        }
                    }
                case Form_530.SystemMeasuringDef.SysSortedANswerr:
                    break;
                case Form_530.SystemMeasuringDef.SysFinishOk:
                    // The timer is stopped first, then the transmitter is disconnected and both
                    // measure buttons are re-enabled. The reset to SysInit makes the next
                    // measurement start with a fresh connect.
                    this.timerMeasure.Enabled = false;
                    this.DisconnectTransmitter();
                    this.ButtonMeasureLower.Enabled = true;
                    this.ButtonMeasureUpper.Enabled = true;
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysInit;
                    break;
                case Form_530.SystemMeasuringDef.SysError:
                    break;
                // Only resets the mode and leaves the timer running, so the following tick starts
                // a new connect.
                case Form_530.SystemMeasuringDef.SysFinishMeasuring:
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysInit;
                    break;
                case Form_530.SystemMeasuringDef.SysEndErrorMessage:
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysErrorConnect;
                    break;
                case Form_530.SystemMeasuringDef.SysErrorConnect:
                    // The timer is disabled during the modal message so no tick runs behind it.
                    // SysFinishOk is then set and the timer re-enabled, so the next tick
                    // disconnects and re-enables the buttons as after a good reading.
                    Module1.ConnectedDeviceText = "Error";
                    this.timerMeasure.Enabled = false;
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysFinishOk;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysFinishOk;
                    this.timerMeasure.Enabled = true;
                    break;
                default:
                    // Unknown modes restart at SysInit.
                    this.SysMode330 = Form_530.SystemMeasuringDef.SysInit;
                    break;
            }
        }

        /// <summary>
        /// Handles click events for the buttonSaveSamples control.
        /// 
        /// </summary>
        private void buttonSave330Samples_Click(object sender, EventArgs e)
        {
            try
            {
                // The sampling box is in seconds and LogTime in milliseconds, so "2" gives 2000.
                // If parsing fails, the interval falls back to 1 s and the box is rewritten to
                // "1". double.Parse uses the current culture's decimal separator.
                this.LogTime = double.Parse(this.textBoxSampling.Text) * 1000.0;
            }
            catch (Exception ex)
            {
                 this.LogTime = 1000.0;
                this.textBoxSampling.Text = "1";
            }

            // The button toggles logging. While LogToFile is false, a click starts logging to a
            // chosen CSV file; while it is true, a click stops the timer and closes the writer.
            if (!this.LogToFile)
            {
                this.LogToFile = true;
                this.SaveFileDialog.DefaultExt = "csv";
                this.SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
                this.SaveFileDialog.FileName = "*.csv";
                if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileName = this.SaveFileDialog.FileName;
                    try
                    {
                        this.progressBarLogToFile.Visible = true;
                        // The first line holds the device identity fields from the form, separated
                        // by semicolons. It ends in an extra line break because WriteLine adds its
                        // own.
                        var str1 = " ";
                        var str2 = "Id: " + this.TextProductId.Text;
                        var str3 = str2 + ";PO number: " + this.TextVONumber.Text;
                        var str4 = str3 + ";SN:" + this.TextSerialNumber.Text;
                        var str5 = str4 + ";Operational hour: " + this.TextHourCounter.Text;
                        var str6 = str5 + ";Hardware Version: " + this.TextHardwareVersion.Text;
                        str1 = str6 + ";Firmware Version: " + this.TextSoftwareVer.Text + " \r\n";
                        this.LogWriterUser = new StreamWriter(fileName);
                        this.LogWriterUser.WriteLine(str1);
                        // The column header leaves empty fields after the input label and after
                        // CurrentLoop. This lines it up with the rows from TimerLogToFile_Tick,
                        // where each value is followed by its unit: date, time, value, unit,
                        // current, "mA", status.
                        str1 = "Date";
                        str1 += ";Time";
                        str1 = str1 + ";" + this.labelInputLog.Text + ";";
                        str1 += ";CurrentLoop;";
                        str1 += ";Sensor status";
                        this.LogWriterUser.Write(str1 + "\r\n");
                        // The write timer runs at LogTime, independent of the monitor's poll rate.
                        // An interval of 0 or less makes the Interval setter throw, which the
                        // catch below handles like any other failure.
                        this.TimerLogToFile.Interval = Convert.ToInt32(this.LogTime);
                        this.TimerLogToFile.Enabled = true;
                        this.buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
                    }
                    catch (Exception ex)
                    {
                        // Any failure while opening the file or setting up the timer undoes the
                        // start: logging is switched off, the button text is reset, and the full
                        // exception text is shown.
                        var exception = ex;
                        this.progressBarLogToFile.Visible = false;
                        this.LogToFile = false;
                        this.TimerLogToFile.Enabled = false;
                        this.buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                        MessageBox.Show(exception.ToString());
                    }
                }
            }
            else
            {
                // Stopping disables the timer before closing the writer, so no tick writes to a
                // closed stream. An exception from Close is ignored.
                this.progressBarLogToFile.Visible = false;
                this.LogToFile = false;
                this.TimerLogToFile.Enabled = false;
                this.buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                try
                {
                    this.LogWriterUser.Close();
                }
                catch (Exception ex)
                {
                    var exception = ex;
                }
            }
        }

        /// <summary>
        /// Appends one CSV row from the values currently shown on the form, so each row repeats the
        /// last reading the monitor displayed. The date and time use fixed formats, and the unit
        /// column is derived from the configured unit's text.
        /// </summary>
        private void TimerLogToFile_Tick(object sender, EventArgs e)
        {
            this.MyDate = Strings.Format(DateAndTime.Now,"yyyy-MM-dd");
            this.MyTime = Strings.Format(DateAndTime.Now, "HH:mm:ss");
            var str1 = DateAndTime.Now.ToString();
            var unitFromString = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            this.LineText = this.MyDate + ";" + this.MyTime;
            var str3 = unitFromString.ToString();
            // Units beginning with "°C" or "°F" are written as words, exactly "K" is written as
            // Kelvin, and anything else keeps its own text.
            if (Strings.Left(str3, 2) == "°C")
            {
                str3 = "Celsius";
            }
            else if (Strings.Left(str3, 2) == "°F")
            {
                str3 = "Fahreheit";
            }
            else if (Operators.CompareString(str3, "K", false) == 0)
            {
                str3 = "Kelvin";
            }

            // When CustomSwitch is 1 and the log label contains no degree sign, the label text is
            // written as the unit instead.
            if (this.CustomSwitch == (byte) 1 && !this.labelLogTemperature.Text.Contains("°"))
            {
                str3 = this.labelLogTemperature.Text;
            }

            this.LineText = this.LineText + ";" + this.textBoxMonitorTemperature.Text + ";" + str3;
            this.LineText = this.LineText + ";" + this.textBoxMonitorCurrentLoop.Text + ";mA";
            this.LineText = this.LineText + ";" + this.textBoxMonitorSensorStatus.Text;

            // Ending the row with an explicit "\r\n" matches the ending used for the header line.
            this.LogWriterUser.Write(this.LineText + "\r\n");
        }

        /// <summary>
        /// When focus leaves the form, an active monitor or simulation is stopped through its stop
        /// button handler; the monitor takes precedence if both stop buttons are enabled. If
        /// neither is running, the shared communication form disconnects and its Timer_500 is
        /// stopped.
        /// </summary>
        private void Form_530_Leave(object sender, EventArgs e)
        {
            if ( this.buttonStopMonitor.Enabled || this.buttonStopSimulation.Enabled)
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

        /// <summary>
        /// Chooses the wiring picture from the sensor and connection combo boxes and sets the
        /// filter through UpdateFilter, which is first reset to 0. Sensor indices 0 to 6 and 22 use
        /// the RTD pictures, and 7 and 20 the resistance pictures, chosen by connection index 0, 1
        /// or 2, with filter 1 for the first two. A connection index outside 0 to 2 returns early
        /// and keeps the previous picture.
        /// </summary>
        private void Update_ConnectionChart()
        {
            var selectedIndex = this.comboBoxConnection.SelectedIndex;
            var num = this.comboBoxSensors.SelectedIndex;
            this.UpdateFilter(0);
            if (num == 0 || num == 1 || (num == 2 || num == 3) || (num == 4 || num == 5) || (num == 6 || num == 22))
            {
                if (selectedIndex == 0)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_2W;
                    this.UpdateFilter(1);
                }
                else if (selectedIndex == 1)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_3W;
                    this.UpdateFilter(1);
                }
                else
                {
                    if (selectedIndex != 2)
                    {
                        return;
                    }

                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_4W;
                }
            }
            else if (num == 7)
            {
                if (selectedIndex == 0)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                    this.UpdateFilter(1);
                }
                else if (selectedIndex == 1)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                    this.UpdateFilter(1);
                }
                else
                {
                    if (selectedIndex != 2)
                    {
                        return;
                    }

                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                }
            }
            else
            {
                // Index 8 shows CR330_POT and returns with the filter left at 0.
                if (num == 8)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_POT;
                    return;
                }

                // Indices 9 to 18 show CR330_TC_Ext_CJC when RadioExternal is checked and CR330_TC
                // otherwise, then set filter 2. Index 21 shows the same pictures but keeps filter
                // 0.
                if (num == 9 || num == 10 || (num == 11 || num == 12) || (num == 13 || num == 14) || (num == 15 || num == 16) || (num == 17 || num == 18))
                {
                    if (this.RadioExternal.Checked)
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }

                    this.UpdateFilter(2);
                }
                else if (num == 19)
                {
                    this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_mV;
                }
                else if (num == 21)
                {
                    if (this.RadioExternal.Checked)
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }
                }
                else
                {
                    // Indices not handled above clear the picture.
                    if (num != 20)
                    {
                        this.pictureBoxConnectionChart.Image = null;
                        return;
                    }

                    if (selectedIndex == 0)
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                        this.UpdateFilter(1);
                    }
                    else if (selectedIndex == 1)
                    {
                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                        this.UpdateFilter(1);
                    }
                    else
                    {
                        if (selectedIndex != 2)
                        {
                            return;
                        }

                        this.pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                    }
                }
            }
        }

        /// <summary>
        /// The cable resistance field is shown only for connection index 0, the same index that
        /// selects the two-wire pictures in Update_ConnectionChart. The sender is cast to ComboBox,
        /// so this handler must be wired only to combo box events.
        /// </summary>
        private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex == 0)
            {
                this.labelCableResistance.Visible = true;
                this.textBoxCableResistance.Visible = true;
            }
            else
            {
                this.labelCableResistance.Visible = false;
                this.textBoxCableResistance.Visible = false;
            }


            // Sensor data is reloaded only when both combo boxes have a selection.
            // SensorNumberFromCombobox_530 maps the two indices to SensorType, and a Sensor built
            // from it supplies the range ends and minimum span, stored scaled by 1000; a MaxUpper
            // of 850000 becomes 850.
            if (this.comboBoxSensors.SelectedIndex != -1 && this.comboBoxConnection.SelectedIndex != -1)
            {
                var sensor = new _330.Sensor();
                this.SensorType = sensor.SensorNumberFromCombobox_530(this.comboBoxSensors.SelectedIndex, this.comboBoxConnection.SelectedIndex);
                sensor = new _330.Sensor(this.SensorType, true);
                this.rangeMaxUpper = Convert.ToDecimal(sensor.MaxUpper) / new decimal(1000);
                this.rangeMinLower = Convert.ToDecimal(sensor.MaxLower) / new decimal(1000);
                this.MinSpann = Convert.ToDecimal(sensor.Spann) / new decimal(1000);
                this.Temperature = sensor.Temperature;
            }

            // The picture and the temperature fields are refreshed on every change, even when no
            // sensor was resolved above.
            this.Update_ConnectionChart();
            this.UpdateTemperatureValues();
        }
    }
}
