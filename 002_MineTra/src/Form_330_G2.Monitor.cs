/*
 * Runs the transmitter's live monitor and its calibration-point measurement as two timer-driven
 * state machines, logs the monitored values to a CSV file, and picks wiring charts and sensor
 * ranges from the sensor and connection combo boxes. Both state machines connect through
 * FormCommunication, clear the shared answer string FormCommunication.AnswerFrom_9600_Port, send a
 * request over the 9600 port and poll that string, re-sending after 500 ms without a reply. The
 * monitor loops forever and writes its results into the monitor text boxes, while the measurement
 * stops after one good answer and disconnects. TimerLogToFile_Tick does not query the device; it
 * copies whatever the monitor boxes currently show into the open file, so it records useful data
 * only while the monitor is running.
 */
using MineTra.Properties;
using MineTra._330;
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_330_G2 : FormTransmitter
    {
        /// <summary>
        /// Each tick moves LogMode330 one step: Init, Connect, WaitConnect, then Writing and
        /// WaitingAnswer in turn until an error or a stop. Delay, CountOffLine and timeStart are
        /// form fields shared with the other handlers.
        /// </summary>
        private void timerLog_Tick(object sender, EventArgs e)
        {
            switch (LogMode330)
            {
                // When the stop-simulation button is enabled, the connect states are skipped and
                // the next tick sends the first request at once. Delay = 15 is the countdown that
                // LogWaitConnect checks.
                case LogModeDEf.LogInit:
                    LogMode330 = LogModeDEf.LogConnect;
                    textBoxLogOn.Text = "On";
                    CountOffLine = 0;
                    Delay = 15;
                    if (buttonStopSimulation.Enabled)
                    {
                        LogMode330 = LogModeDEf.LogWriting;
                    }
                    break;
                case LogModeDEf.LogConnect:
                    // ConnectedDeviceText is cleared so that LogWaitConnect can tell when the
                    // connect click has filled it in.
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    LogMode330 = LogModeDEf.LogWaitConnect;
                    break;
                // timerLog is turned off while this loop pumps messages with DoEvents, so no
                // second tick can enter the state machine mid-wait. Delay is only read here and
                // has to reach 0 from other code while messages are pumped.
                case LogModeDEf.LogWaitConnect:
                    timerAnswer.Enabled = true;
                    timerLog.Enabled = false;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        if (Delay == 0)
                        {
                            // Setting Delay to -1 keeps this branch from firing again. Writing
                            // "Error" makes the text non-empty, which ends the loop with the state
                            // left at LogErrorConnect.
                            Delay = -1;
                            Module1.ConnectedDeviceText = "Error";
                            LogMode330 = LogModeDEf.LogErrorConnect;
                        }
                    }
                    timerAnswer.Enabled = false;
                    // The timer restarts only if Module1.LoggingInProgress is still true, so a
                    // stop requested during the wait leaves the machine idle.
                    timerLog.Enabled = Module1.LoggingInProgress;
                    // Any non-empty text other than "Error" counts as a successful connect.
                    if (Module1.ConnectedDeviceText != "Error")
                    {
                        LogMode330 = LogModeDEf.LogWriting;
                    }
                    break;
                case LogModeDEf.LogWriting:
                    {
                        // The state changes before the send. The answer buffer is cleared first so
                        // that a stale reply is not taken for the answer to this request.
                        // timeStart is restarted afterwards to time the 500 ms wait.
                        LogMode330 = LogModeDEf.LogWaitingAnswer;
                        FormCommunication.AnswerFrom_9600_Port = "";
                        string theCommand = LogTransmitter.BuildExtendedLogCommand("00", "0", true);
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(theCommand, false);
                        timeStart.Restart();
                        break;
                    }
                case LogModeDEf.LogWaitingAnswer:
                    // The shared buffer is polled on each tick. A non-empty value is the reply to
                    // the request sent in LogWriting.
                    if (FormCommunication.AnswerFrom_9600_Port != "")
                    {
                        string message = "";
                        string sensorStatus = "";
                        string answer = FormCommunication.AnswerFrom_9600_Port;
                        // The answer is consumed here, and any reply at all resets the offline
                        // counter, even one that fails CheckAnswer.
                        FormCommunication.AnswerFrom_9600_Port = "";
                        CountOffLine = 0;
                        // CheckAnswer fills message and sensorStatus. Displays change only when it
                        // succeeds, but the state returns to LogWriting either way, so polling
                        // continues.
                        if (LogTransmitter.CheckAnswer(answer, ref message, ref sensorStatus))
                        {
                            textBoxMonitorSensorStatus.Text = sensorStatus;
                            string firstLogMessage = "";
                            string secondLogMessage = "";
                            // default() already zeroes every field. The explicit assignments
                            // repeat that, so any field that SortLogAnswer_530 leaves alone reads
                            // as zero below.
                            SC1504.LogDataBlockFloat valueObject = default(SC1504.LogDataBlockFloat);
                            valueObject.Unit = 0;
                            valueObject.Number = 0;
                            valueObject.MessuredValue = 0;
                            valueObject.MessuredValueFloat = 0f;
                            SC1504.LogDataBlockFloat primaryValue = default(SC1504.LogDataBlockFloat);
                            primaryValue.Unit = 0;
                            primaryValue.Number = 0;
                            primaryValue.MessuredValue = 0;
                            primaryValue.MessuredValueFloat = 0f;
                            SC1504.LogDataBlockFloat secondaryValue = default(SC1504.LogDataBlockFloat);
                            secondaryValue.Unit = 0;
                            secondaryValue.Number = 0;
                            secondaryValue.MessuredValue = 0;
                            secondaryValue.MessuredValueFloat = 0f;
                            SC1504.LogDataBlockFloat cjcValue = default(SC1504.LogDataBlockFloat);
                            cjcValue.Unit = 0;
                            cjcValue.Number = 0;
                            cjcValue.MessuredValue = 0;
                            cjcValue.MessuredValueFloat = 0f;
                            // SortLogAnswer_530 splits the answer into four blocks. valueObject
                            // feeds the current-loop box, cjcValue feeds the terminal temperature
                            // box, primaryValue feeds the main reading, and secondaryValue is not
                            // read in this method.
                            if (LogTransmitter.SortLogAnswer_530(answer, ref firstLogMessage, ref secondLogMessage, ref valueObject, ref primaryValue, ref secondaryValue, ref cjcValue))
                            {
                                // The integer value is shown in thousandths with three decimals,
                                // e.g. MessuredValue 12345 shows "12.345".
                                textBoxMonitorCurrentLoop.Text = ((decimal)valueObject.MessuredValue / 1000m).ToString("0.000");
                                decimal displayValue = default(decimal);
                                // The check uses the float field, but the display uses the integer
                                // field divided by 1000 as Kelvin, e.g. 296150 gives 296.15 K.
                                // That value is then converted to the configured unit. Any
                                // exception is swallowed, and textBoxPlintTemp keeps its previous
                                // text.
                                if (cjcValue.MessuredValueFloat != 0f)
                                {
                                    try
                                    {
                                        TemperatureUnit plintUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                        displayValue = decimal.Round((decimal)(cjcValue.MessuredValue / 1000.0), 2);
                                        textBoxPlintTemp.Text = Convert.ToString(new AbsoluteTemperature(displayValue, TemperatureUnit.K)[plintUnit]);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // primaryValue.Number selects how the reading is scaled. The
                                // numbers listed first honour the Engineering and Linearize check
                                // boxes. Numbers 200 and 201 follow MainCustomTabel. All other
                                // numbers treat the float as Kelvin.
                                switch (primaryValue.Number)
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
                                        // With status "Ok", number 130 without either box is
                                        // scaled by 1000, e.g. a float of 0.0125 shows 12.5. The
                                        // other numbers show the float rounded to 2 decimals.
                                        if (sensorStatus == "Ok")
                                        {
                                            if (primaryValue.Number == 130)
                                            {
                                                if (checkBoxEngineering.Checked)
                                                {
                                                    displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                                }
                                                else if (checkBoxLinearize.Checked)
                                                {
                                                    // unitCode starts from the block's own unit. It is
                                                    // replaced by 32, 33 or 35 when the setting is °C,
                                                    // °F or K, and any other setting string keeps the
                                                    // device's unit.
                                                    byte unitCode = (byte)primaryValue.Unit;
                                                    switch (Settings.Default.CurrentTemperatureUnit)
                                                    {
                                                        case "°C":
                                                            unitCode = 32;
                                                            break;
                                                        case "°F":
                                                            unitCode = 33;
                                                            break;
                                                        case "K":
                                                            unitCode = 35;
                                                            break;
                                                    }
                                                    displayValue = (decimal)ConvertKelvinToOutputSpann(primaryValue.MessuredValueFloat, unitCode);
                                                    displayValue = decimal.Round(displayValue, 2);
                                                }
                                                else
                                                {
                                                    displayValue = decimal.Round((decimal)(primaryValue.MessuredValueFloat * 1000.0), 2);
                                                }
                                            }
                                            else if (checkBoxEngineering.Checked)
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                            }
                                            else if (checkBoxLinearize.Checked)
                                            {
                                                byte unitCode = (byte)primaryValue.Unit;
                                                switch (Settings.Default.CurrentTemperatureUnit)
                                                {
                                                    case "°C":
                                                        unitCode = 32;
                                                        break;
                                                    case "°F":
                                                        unitCode = 33;
                                                        break;
                                                    case "K":
                                                        unitCode = 35;
                                                        break;
                                                }
                                                displayValue = (decimal)ConvertKelvinToOutputSpann(primaryValue.MessuredValueFloat, unitCode);
                                                displayValue = decimal.Round(displayValue, 2);
                                            }
                                            else
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                            }
                                        }
                                        else if (sensorStatus == "Sensor short")
                                        {
                                            // For a shorted sensor, the lower limit of
                                            // MyCompleteSensor is shown, stored in thousandths,
                                            // e.g. MaxLower -200000 shows -200.
                                            displayValue = (decimal)FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
                                        }
                                        else if (sensorStatus == "Sensor open")
                                        {
                                            // Unlike the short branch, the division here happens
                                            // before the conversion to decimal.
                                            displayValue = (decimal)(FormTransmitter.MyCompleteSensor.MaxUpper / 1000);
                                        }
                                        else if (checkBoxEngineering.Checked)
                                        {
                                            displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                        }
                                        else if (checkBoxLinearize.Checked)
                                        {
                                            byte unitCode = (byte)primaryValue.Unit;
                                            switch (Settings.Default.CurrentTemperatureUnit)
                                            {
                                                case "°C":
                                                    unitCode = 32;
                                                    break;
                                                case "°F":
                                                    unitCode = 33;
                                                    break;
                                                case "K":
                                                    unitCode = 35;
                                                    break;
                                            }
                                            displayValue = (decimal)ConvertKelvinToOutputSpann(primaryValue.MessuredValueFloat, unitCode);
                                            displayValue = decimal.Round(displayValue, 2);
                                        }
                                        else if (primaryValue.Number == 130)
                                        {
                                            displayValue = decimal.Round((decimal)(primaryValue.MessuredValueFloat * 1000.0), 2);
                                        }
                                        else
                                        {
                                            displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                        }
                                        // Every status in this group ends by writing displayValue
                                        // to the temperature box.
                                        textBoxMonitorTemperature.Text = displayValue.ToString();
                                        break;
                                    case 200:
                                    case 201:
                                        {
                                            // For 200 and 201, the custom table decides the
                                            // format. With status "Ok", temperature tables round
                                            // to 2 decimals and other quantities round to 3.
                                            // Neither case converts the unit.
                                            TemperatureUnit temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                            if (sensorStatus == "Ok")
                                            {
                                                if (FormTransmitter.MainCustomTabel.IsTemperature)
                                                {
                                                    displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                                    textBoxMonitorTemperature.Text = displayValue.ToString();
                                                }
                                                else
                                                {
                                                    displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 3);
                                                    textBoxMonitorTemperature.Text = displayValue.ToString();
                                                }
                                            }
                                            else if (sensorStatus == "Sensor short")
                                            {
                                                // The short and open branches only set displayValue.
                                                // textBoxMonitorTemperature keeps its previous text
                                                // in these two cases.
                                                displayValue = (decimal)FormTransmitter.MainCustomTabel.MaxLower / 1000m;
                                            }
                                            else if (sensorStatus == "Sensor open")
                                            {
                                                displayValue = (decimal)FormTransmitter.MainCustomTabel.MaxUpper / 1000m;
                                            }
                                            else if (FormTransmitter.MainCustomTabel.IsTemperature)
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                                textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(displayValue, TemperatureUnit.K)[temperatureUnit]);
                                            }
                                            else
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                                textBoxMonitorTemperature.Text = displayValue.ToString();
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            // Short and open show MyCompleteSensor's limits
                                            // divided by 1000. "Ok" and any other status show the
                                            // float rounded to 2 decimals, and the result is read
                                            // as Kelvin and converted to the configured unit.
                                            TemperatureUnit temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                            if (sensorStatus == "Ok")
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                            }
                                            else if (sensorStatus == "Sensor short")
                                            {
                                                displayValue = (decimal)FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
                                            }
                                            else if (sensorStatus == "Sensor open")
                                            {
                                                displayValue = (decimal)FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
                                            }
                                            else
                                            {
                                                displayValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                            }
                                            if (primaryValue.Number == 208)
                                            {
                                                textBoxMonitorTemperature.Text = displayValue.ToString();
                                            }
                                            else
                                            {
                                                textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(displayValue, TemperatureUnit.K)[temperatureUnit]);
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                        // After any received answer the next tick sends a new request, so the
                        // device is polled at the timer's rate.
                        LogMode330 = LogModeDEf.LogWriting;
                    }
                    else if (timeStart.ElapsedMilliseconds > 500)
                    {
                        LogMode330 = LogModeDEf.LogWriting;
                        if (CountOffLine++ > 10)
                        {
                            LogMode330 = LogModeDEf.LogErrorConnect;
                        }
                    }
                    break;
                case LogModeDEf.LogErrorConnect:
                    // The timer is off while the modal message box is open, so ticks that its
                    // message loop would fire cannot re-enter. It is turned back on so that the
                    // next tick runs LogFinishLogging.
                    Module1.ConnectedDeviceText = "Error";
                    timerLog.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    LogMode330 = LogModeDEf.LogFinishLogging;
                    timerLog.Enabled = true;
                    break;
                case LogModeDEf.LogFinishLogging:
                    // The stop handler is called with null arguments, and the machine goes back to
                    // LogInit with the timer stopped, ready for the next start.
                    buttonStopMonitor_Click(null, null);
                    LogMode330 = LogModeDEf.LogInit;
                    timerLog.Enabled = false;
                    break;
                case LogModeDEf.LogSortedANswerr:
                case LogModeDEf.LogError:
                case LogModeDEf.LogFinishOk:
                case LogModeDEf.LogEndErrorMessage:
                    break;
                default:
                    // An unknown state restarts from LogInit and clears the "On" indicator.
                    LogMode330 = LogModeDEf.LogInit;
                    textBoxLogOn.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Both reference points are set to the range limits and both measured points are copied
        /// from the references. The correction therefore starts with measured equal to reference.
        /// The references must be written first because the measured boxes read them.
        /// </summary>
        private void buttonDefaultSystemValue_Click(object sender, EventArgs eventArgs)
        {
            TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
            TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
            TextBoxMeasuredLow.Text = TextBoxReferenceLow.Text;
            TextBoxMeasuredHigh.Text = TextBoxReferenceHigh.Text;
            UpdateTemperatureValues();
        }

        /// <summary>
        /// This runs the same request as the monitor but once, to capture one calibration point.
        /// SysWaitConnect polls once per tick instead of blocking in a DoEvents loop.
        /// </summary>
        private void timerMeasure_Tick_1(object sender, EventArgs e)
        {
            switch (SysMode330)
            {
                case SystemMeasuringDef.SysInit:
                    SysMode330 = SystemMeasuringDef.SysConnect;
                    // Delay = 20 is the connect countdown checked in SysWaitConnect.
                    Delay = 20;
                    break;
                case SystemMeasuringDef.SysConnect:
                    Module1.ConnectedDeviceText = "";
                    FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
                    SysMode330 = SystemMeasuringDef.SysWaitConnect;
                    timerAnswer.Enabled = true;
                    break;
                case SystemMeasuringDef.SysWaitConnect:
                    // Any non-empty text advances to writing, "Error" included. Only Delay
                    // reaching 0 with the text still empty leads to SysErrorConnect.
                    if (Module1.ConnectedDeviceText != "")
                    {
                        timerAnswer.Enabled = false;
                        SysMode330 = SystemMeasuringDef.SysWriting;
                    }
                    else if (Delay == 0)
                    {
                        SysMode330 = SystemMeasuringDef.SysErrorConnect;
                    }
                    break;
                case SystemMeasuringDef.SysWriting:
                    {
                        SysMode330 = SystemMeasuringDef.SysWaitingAnswer;
                        FormCommunication.AnswerFrom_9600_Port = "";
                        // This uses BuildLogCommand with a four-character second argument, not the
                        // extended command the monitor sends.
                        string theCommand = LogTransmitter.BuildLogCommand("00", "0000", true);
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(theCommand, false);
                        timeStart.Restart();
                        break;
                    }
                case SystemMeasuringDef.SysWaitingAnswer:
                    {
                        // This branch has no offline counter, so without an answer it re-sends
                        // every 500 ms until a reply arrives.
                        if (FormCommunication.AnswerFrom_9600_Port != "")
                        {
                            string message = "";
                            string sensorStatus = "";
                            string answer = FormCommunication.AnswerFrom_9600_Port;
                            FormCommunication.AnswerFrom_9600_Port = "";
                            // A reply that fails CheckAnswer goes through SysEndErrorMessage to
                            // the error box. If SortLogAnswer_530 fails instead, the state stays
                            // here, and the next tick waits again or re-sends.
                            if (LogTransmitter.CheckAnswer(answer, ref message, ref sensorStatus))
                            {
                                textBoxMonitorSensorStatus.Text = sensorStatus;
                                string firstLogMessage = "";
                                string secondLogMessage = "";
                                SC1504.LogDataBlockFloat valueObject = default(SC1504.LogDataBlockFloat);
                                valueObject.Unit = 0;
                                valueObject.Number = 0;
                                valueObject.MessuredValue = 0;
                                valueObject.MessuredValueFloat = 0f;
                                SC1504.LogDataBlockFloat primaryValue = default(SC1504.LogDataBlockFloat);
                                primaryValue.Unit = 0;
                                primaryValue.Number = 0;
                                primaryValue.MessuredValue = 0;
                                primaryValue.MessuredValueFloat = 0f;
                                SC1504.LogDataBlockFloat secondaryValue = default(SC1504.LogDataBlockFloat);
                                secondaryValue.Unit = 0;
                                secondaryValue.Number = 0;
                                secondaryValue.MessuredValue = 0;
                                secondaryValue.MessuredValueFloat = 0f;
                                SC1504.LogDataBlockFloat cjcValue = default(SC1504.LogDataBlockFloat);
                                cjcValue.Unit = 0;
                                cjcValue.Number = 0;
                                cjcValue.MessuredValue = 0;
                                cjcValue.MessuredValueFloat = 0f;
                                if (LogTransmitter.SortLogAnswer_530(answer, ref firstLogMessage, ref secondLogMessage, ref valueObject, ref primaryValue, ref secondaryValue, ref cjcValue))
                                {
                                    decimal measuredValue;
                                    // For the listed numbers the integer value is shown divided by
                                    // 1000 and the measurement finishes. Only the default branch
                                    // stores a calibration point.
                                    switch (primaryValue.Number)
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
                                            // These numbers show the integer value in thousandths
                                            // with 3 decimals, e.g. 23456 shows 23.456. The
                                            // measured-point boxes and correction fields are not
                                            // touched.
                                            measuredValue = decimal.Round((decimal)(primaryValue.MessuredValue / 1000.0), 3);
                                            textBoxMonitorTemperature.Text = measuredValue.ToString();
                                            SysMode330 = SystemMeasuringDef.SysFinishOk;
                                            break;
                                        default:
                                            {
                                                TemperatureUnit temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                                                // UpperMeasuring picks which point is filled. The
                                                // correction field keeps the unrounded float in
                                                // Kelvin, while the text box shows the value rounded
                                                // to 2 decimals and converted to the configured
                                                // unit.
                                                measuredValue = decimal.Round((decimal)(double)primaryValue.MessuredValueFloat, 2);
                                                if (UpperMeasuring)
                                                {
                                                    errorCorrectionMeasuringUpper = (decimal)primaryValue.MessuredValueFloat;
                                                    TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(measuredValue, TemperatureUnit.K)[temperatureUnit]);
                                                }
                                                else
                                                {
                                                    errorCorrectionMeasuringLower = (decimal)primaryValue.MessuredValueFloat;
                                                    TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(measuredValue, TemperatureUnit.K)[temperatureUnit]);
                                                }
                                                SysMode330 = SystemMeasuringDef.SysFinishOk;
                                                break;
                                            }
                                    }
                                }
                            }
                            else
                            {
                                SysMode330 = SystemMeasuringDef.SysEndErrorMessage;
                            }
                        }
                        else if (timeStart.ElapsedMilliseconds > 500)
                        {
                            SysMode330 = SystemMeasuringDef.SysWriting;
                        }
                        break;
                    }
                case SystemMeasuringDef.SysFinishOk:
                    // The timer stops and the transmitter is disconnected, then both measure
                    // buttons are re-enabled. The state returns to SysInit so that the next press
                    // starts with a fresh connect.
                    timerMeasure.Enabled = false;
                    DisconnectTransmitter();
                    ButtonMeasureLower.Enabled = true;
                    ButtonMeasureUpper.Enabled = true;
                    SysMode330 = SystemMeasuringDef.SysInit;
                    break;
                case SystemMeasuringDef.SysEndErrorMessage:
                    // An error reply goes through the same message and cleanup path as a failed
                    // connect.
                    SysMode330 = SystemMeasuringDef.SysErrorConnect;
                    break;
                case SystemMeasuringDef.SysErrorConnect:
                    // The timer is paused around the modal box so that ticks cannot re-enter it.
                    // The state is set to SysFinishOk before the box, so the tick after
                    // re-enabling disconnects and resets.
                    Module1.ConnectedDeviceText = "Error";
                    timerMeasure.Enabled = false;
                    SysMode330 = SystemMeasuringDef.SysFinishOk;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    SysMode330 = SystemMeasuringDef.SysFinishOk;
                    timerMeasure.Enabled = true;
                    break;
                case SystemMeasuringDef.SysFinishMeasuring:
                    // SysFinishMeasuring only resets to SysInit, without disconnecting.
                    SysMode330 = SystemMeasuringDef.SysInit;
                    break;
                case SystemMeasuringDef.SysSortedANswerr:
                case SystemMeasuringDef.SysError:
                    break;
                default:
                    SysMode330 = SystemMeasuringDef.SysInit;
                    break;
            }
        }

        /// <summary>
        /// This toggles logging to a file. The sampling field is in seconds and is converted to
        /// milliseconds, e.g. "2.5" gives 2500. Text that does not parse falls back to 1000 ms and
        /// resets the field to "1".
        /// </summary>
        private void buttonSave330Samples_Click(object sender, EventArgs e)
        {
            try
            {
                LogTime = double.Parse(textBoxSampling.Text) * 1000.0;
            }
            catch
            {
                LogTime = 1000.0;
                textBoxSampling.Text = "1";
            }
            // LogToFile is set before the dialog opens. Cancelling the dialog or any failure in
            // the try block sets it back, so the button stays in its start state.
            if (!LogToFile)
            {
                LogToFile = true;
                SaveFileDialog.DefaultExt = "csv";
                SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
                SaveFileDialog.FileName = "*.csv";
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = SaveFileDialog.FileName;
                    try
                    {
                        progressBarLogToFile.Visible = true;
                        string stringToWrite = " ";
                        // The header line is semicolon-separated device data. WriteLine adds a
                        // newline after the explicit " \r\n", so an empty line follows the header.
                        stringToWrite = "Id: " + TextProductId.Text;
                        stringToWrite = stringToWrite + ";PO number: " + TextVONumber.Text;
                        stringToWrite = stringToWrite + ";SN:" + TextSerialNumber.Text;
                        stringToWrite = stringToWrite + ";Operational hour: " + TextHourCounter.Text;
                        stringToWrite = stringToWrite + ";Hardware Version: " + TextHardwareVersion.Text;
                        stringToWrite = stringToWrite + ";Firmware Version: " + TextSoftwareVer.Text;
                        stringToWrite += " \r\n";
                        LogWriterUser = new StreamWriter(fileName);
                        LogWriterUser.WriteLine(stringToWrite);
                        // The column header has seven fields: Date, Time, the input label, an
                        // empty unit column, CurrentLoop, an empty mA column and Sensor status.
                        // These match the seven fields TimerLogToFile_Tick writes per row.
                        stringToWrite = "Date";
                        stringToWrite += ";Time";
                        stringToWrite = stringToWrite + ";" + labelInputLog.Text + ";";
                        stringToWrite += ";CurrentLoop;";
                        stringToWrite += ";Sensor status";
                        LogWriterUser.Write(stringToWrite + "\r\n");
                        // Each tick of TimerLogToFile appends one row, so the interval is the
                        // sampling time rounded to whole milliseconds.
                        TimerLogToFile.Interval = Convert.ToInt32(LogTime);
                        TimerLogToFile.Enabled = true;
                        buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
                    }
                    catch (Exception ex)
                    {
                        // This catch covers everything from creating the file to starting the
                        // timer, and it restores the idle button text.
                        progressBarLogToFile.Visible = false;
                        LogToFile = false;
                        TimerLogToFile.Enabled = false;
                        buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    LogToFile = false;
                }
            }
            else
            {
                // Stopping disables the timer before closing the writer, so no tick writes to a
                // closed stream. The catch also covers a writer that was never created.
                progressBarLogToFile.Visible = false;
                LogToFile = false;
                TimerLogToFile.Enabled = false;
                buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                try
                {
                    LogWriterUser.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A row is built from the current contents of the monitor text boxes rather than from a
        /// new reading: date, time, temperature, unit word, current loop, "mA" and status.
        /// </summary>
        private void TimerLogToFile_Tick(object sender, EventArgs e)
        {
            MyDate = Strings.Format((object)DateTime.Now, "yyyy-MM-dd");
            MyTime = Strings.Format((object)DateTime.Now, "HH:mm:ss");
            TemperatureUnit temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            LineText = MyDate + ";" + MyTime;
            string unitText = "";
            unitText = temperatureUnit.ToString();
            // Unit symbols are written out as words. Any other unit text is kept as it is.
            if (unitText.StartsWith("°C"))
            {
                unitText = "Celsius";
            }
            else if (unitText.StartsWith("°F"))
            {
                unitText = "Fahreheit";
            }
            else if (unitText == "K")
            {
                unitText = "Kelvin";
            }
            // With CustomSwitch 1 and a log label without a degree sign, the label text itself is
            // used as the unit column.
            if (CustomSwitch == 1 && !labelLogTemperature.Text.Contains("°"))
            {
                unitText = labelLogTemperature.Text;
            }
            LineText = LineText + ";" + textBoxMonitorTemperature.Text + ";" + unitText;
            LineText = LineText + ";" + textBoxMonitorCurrentLoop.Text + ";mA";
            LineText = LineText + ";" + textBoxMonitorSensorStatus.Text;
            // StreamWriter buffers its output, so rows are certain to reach the disk only when the
            // stop branch closes the writer.
            LogWriterUser.Write(LineText + "\r\n");
        }

        private void Form_530_Leave(object sender, EventArgs e)
        {
            // When leaving the form, whichever mode is running is stopped, and the monitor takes
            // priority if both stop buttons are enabled. Otherwise the port is disconnected and
            // FormCommunication's 500 ms timer is stopped.
            if (buttonStopMonitor.Enabled || buttonStopSimulation.Enabled)
            {
                if (buttonStopMonitor.Enabled)
                {
                    buttonStopMonitor_Click(null, null);
                }
                else
                {
                    buttonStopSimulation_Click(null, null);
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

        private void Update_ConnectionChart()
        {
            // selectedIndex is the wiring choice (0, 1 or 2 in the cases below), and
            // selectedIndex2 is the sensor choice.
            int selectedIndex = comboBoxConnection.SelectedIndex;
            int selectedIndex2 = comboBoxSensors.SelectedIndex;
            // The filter is reset to 0 first. Only the cases below that call UpdateFilter change
            // it.
            UpdateFilter(0);
            switch (selectedIndex2)
            {
                default:
                    pictureBoxConnectionChart.Image = null;
                    break;
                // Sensor indices 9 to 18 get a thermocouple chart, with or without external
                // compensation depending on RadioExternal, and filter 2.
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    if (RadioExternal.Checked)
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }
                    UpdateFilter(2);
                    break;
                case 19:
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_mV;
                    break;
                // Index 21 uses the same thermocouple charts as 9 to 18 but keeps filter 0.
                case 21:
                    if (RadioExternal.Checked)
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }
                    break;
                case 20:
                    // For the resistance and RTD groups, wiring choices 0 and 1 also set filter 1,
                    // and choice 2 keeps filter 0. Any other wiring index leaves the previous
                    // image in place.
                    switch (selectedIndex)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                            break;
                    }
                    break;
                case 8:
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_POT;
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 22:
                    switch (selectedIndex)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_4W;
                            break;
                    }
                    break;
                case 7:
                    switch (selectedIndex)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                            break;
                    }
                    break;
            }
        }

        private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // The cable-resistance fields are shown only for connection index 0.
            if (comboBox.SelectedIndex == 0)
            {
                labelCableResistance.Visible = true;
                textBoxCableResistance.Visible = true;
            }
            else
            {
                labelCableResistance.Visible = false;
                textBoxCableResistance.Visible = false;
            }
            // The sensor type is recomputed only when both combo boxes have a selection. The
            // limits and span are stored in thousandths and are scaled here, e.g. MaxUpper 850000
            // gives rangeMaxUpper 850.
            if (comboBoxSensors.SelectedIndex != -1 && comboBoxConnection.SelectedIndex != -1)
            {
                _330.Sensor sensor = new _330.Sensor();
                SensorType = sensor.SensorNumberFromCombobox_530(comboBoxSensors.SelectedIndex, comboBoxConnection.SelectedIndex);
                sensor = new _330.Sensor(SensorType, true);
                rangeMaxUpper = (decimal)sensor.MaxUpper / 1000m;
                rangeMinLower = (decimal)sensor.MaxLower / 1000m;
                MinSpann = (decimal)sensor.Spann / 1000m;
                Temperature = sensor.Temperature;
            }
            // The chart and temperature values are refreshed even when no sensor is selected, so
            // they pick up the cable-resistance and connection change.
            Update_ConnectionChart();
            UpdateTemperatureValues();
        }
    }
}
