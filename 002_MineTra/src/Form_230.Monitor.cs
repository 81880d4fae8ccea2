/*
 * Runs the form's serial exchange with the transmitter as timer-driven state machines and turns
 * each answer into text on screen and in a CSV file. timerLog_Tick loops through connect, request
 * and answer states to keep monitoring, while timerMeasure_Tick_1 takes one reading and stores it
 * as the lower or upper measured point. Both clear the shared
 * FormCommunication.AnswerFrom_9600_Port string, send a command, then poll that string on later
 * ticks and use the timeStart stopwatch to resend after 500 ms of silence. TimerLogToFile_Tick
 * copies the monitor text boxes into the file opened by buttonSave330Samples_Click, and the
 * connection combo box sets the sensor limits and the wiring picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MineTra._330;

namespace MineTra;

public partial class Form_230 : FormTransmitter
{
    /// <summary>
    /// Monitoring state machine: each tick handles the state held in LogMode230 and sets the next
    /// one, so one request and answer round spans several ticks. The normal loop is LogWriting,
    /// then LogWaitingAnswer, then LogWriting again. A failed connection or twelve silent timeouts
    /// lead to LogErrorConnect and then LogFinishLogging, which stops monitoring and returns to
    /// LogInit.
    /// </summary>
    private void timerLog_Tick(object sender, System.EventArgs e)
    {
        // LogMode230 persists between ticks, so a state set here is acted on only at the next
        // timer tick.
        switch (LogMode230)
        {
            case LogModeDEf.LogInit:
                {
                    // The default next step is to connect. CountOffLine and Delay are reset so
                    // that timeouts from an earlier session don't carry over.
                    LogMode230 = LogModeDEf.LogConnect;
                    // for logging on transmitter
                    textBoxLogOn.Text = "On";
                    CountOffLine = 0;
                    Delay = 15;
                    // If the stop-simulation button is disabled, the state stays LogConnect for
                    // the next tick. If it is enabled, the connect states are skipped and requests
                    // go out at once.
                    if (!buttonStopSimulation.Enabled)
                        break;
                    LogMode230 = LogModeDEf.LogWriting;
                    break;
                }

            case LogModeDEf.LogConnect:
                {
                    // An empty ConnectedDeviceText is the "no reply yet" marker that
                    // LogWaitConnect waits on, so it must be cleared before the connect call.
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
                    LogMode230 = LogModeDEf.LogWaitConnect;
                    break;
                }

            case LogModeDEf.LogWaitConnect:
                {
                    // This state blocks inside a single tick. timerLog is stopped so it cannot
                    // re-enter while DoEvents pumps messages, and timerAnswer is started.
                    timerAnswer.Enabled = true;
                    timerLog.Enabled = false;
                    // Delay is not changed in this loop. The loop ends only when other handlers,
                    // run through DoEvents, fill ConnectedDeviceText or bring Delay to 0.
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        // When Delay reaches 0, the loop ends itself by writing "Error". Delay
                        // becomes -1 so this branch cannot fire twice, and the state stays
                        // LogErrorConnect because the check below sees "Error".
                        if (Delay == 0)
                        {
                            Delay = -1;
                            Module1.ConnectedDeviceText = "Error";
                            LogMode230 = LogModeDEf.LogErrorConnect;
                        }
                    }

                    timerAnswer.Enabled = false;
                    // The log timer is restarted only if Module1.LoggingInProgress is still set.
                    timerLog.Enabled = Module1.LoggingInProgress;
                    // Any device text other than "Error" counts as connected, and requests start
                    // on the next tick.
                    if (Module1.ConnectedDeviceText != "Error")
                    {
                        LogMode230 = LogModeDEf.LogWriting;
                    }

                    break;
                }

            case LogModeDEf.LogWriting:
                {
                    // The state is advanced before sending so that the next tick waits for the
                    // answer. The old answer is cleared so a stale reply isn't taken for this
                    // request.
                    LogMode230 = LogModeDEf.LogWaitingAnswer;
                    FormCommunication.AnswerFrom_9600_Port = "";
                    // Request for logging
                    string SendString;
                    SendString = LogTransmitter.BuildExtendedLogCommand("00", "0", true);
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(SendString, false);
                    // timeStart measures the 500 ms answer timeout that LogWaitingAnswer checks.
                    timeStart.Restart();
                    break;
                }

            case LogModeDEf.LogWaitingAnswer:
                {
                    // An answer counts as soon as the port string is non-empty. It is copied and
                    // cleared at once so the next request starts from an empty string, and
                    // CountOffLine is reset because any reply shows the device is still online.
                    if (FormCommunication.AnswerFrom_9600_Port != "")
                    {
                        string strCommandID = "", strStatus = "";
                        string Receivedmessage = FormCommunication.AnswerFrom_9600_Port;
                        FormCommunication.AnswerFrom_9600_Port = "";
                        CountOffLine = 0;
                        // CheckAnswer fills the command ID and status text. The status ("Ok",
                        // "Sensor short", "Sensor open" or another text) decides how the
                        // temperature below is derived.
                        if (LogTransmitter.CheckAnswer(Receivedmessage, ref strCommandID, ref strStatus))
                        {
                            // The status text is shown even if the data part of the answer later
                            // fails to parse.
                            textBoxMonitorSensorStatus.Text = strStatus;

                            string Strings = "";
                            string Strings1 = "";
                            SC1504.LogDataBlockFloat Readloopmessage;
                            SC1504.LogDataBlockFloat Readtempmessage;
                            SC1504.LogDataBlockFloat ReadPlintTemp;
                            SC1504.LogDataBlockFloat ReadPlintTempFloat;
                            // The four blocks are structs passed by ref, so every field is set
                            // first to satisfy C# definite assignment before the call.
                            Readloopmessage.Unit = 0;
                            Readloopmessage.Number = 0;
                            Readloopmessage.MessuredValue = 0;
                            Readloopmessage.MessuredValueFloat = 0f;
                            Readtempmessage.Unit = 0;
                            Readtempmessage.Number = 0;
                            Readtempmessage.MessuredValue = 0;
                            Readtempmessage.MessuredValueFloat = 0f;
                            ReadPlintTemp.Unit = 0;
                            ReadPlintTemp.Number = 0;
                            ReadPlintTemp.MessuredValue = 0;
                            ReadPlintTemp.MessuredValueFloat = 0f;
                            ReadPlintTempFloat.Unit = 0;
                            ReadPlintTempFloat.Number = 0;
                            ReadPlintTempFloat.MessuredValue = 0;
                            ReadPlintTempFloat.MessuredValueFloat = 0f;
                            // SortLogAnswer_530 splits the answer into the loop current, the input
                            // value and two port-temperature blocks. The display is updated only
                            // when it returns true.
                            if (LogTransmitter.SortLogAnswer_530(Receivedmessage, ref Strings, ref Strings1, ref Readloopmessage, ref Readtempmessage, ref ReadPlintTemp, ref ReadPlintTempFloat))
                            {
                                // The loop current arrives as an integer in thousandths, so 12345
                                // / 1000 is shown as "12.345" with three decimals.
                                textBoxMonitorCurrentLoop.Text = ((decimal)Readloopmessage.MessuredValue / 1000m).ToString("0.000");
                                // Port temperature
                                decimal ConvertePortTemperteratur = 0m;
                                // The port temperature is shown only when its float field is
                                // non-zero. The shown value is taken from the integer field
                                // divided by 1000 and rounded to 2 decimals, so 298150 becomes
                                // 298.15. It is treated as Kelvin and converted to the unit chosen
                                // in the settings.
                                if (ReadPlintTempFloat.MessuredValueFloat != 0d)
                                {
                                    // Any exception in the conversion is swallowed, and the port
                                    // temperature box then keeps its previous text.
                                    try
                                    {
                                        var mytemp = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                        ConvertePortTemperteratur = decimal.Round((decimal)(ReadPlintTempFloat.MessuredValue / 1000.0), 2);
                                        textBoxPlintTemp.Text = Convert.ToString(new AbsoluteTemperature(ConvertePortTemperteratur, TemperatureUnit.K)[mytemp]);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }

                                // Readtempmessage.Number selects one of three display paths. The
                                // first group of codes is shown without Kelvin conversion, codes
                                // 200 and 201 depend on the custom table, and every other code is
                                // Kelvin converted to the display unit.
                                switch (Readtempmessage.Number)
                                {
                                    case 2: // UT
                                    case 3:
                                    case 4:
                                    case 83: // RTD Cu25
                                    case 129:
                                    case 130:
                                    case 202 // TC
                           :
                                    case 203:
                                    case 204:
                                    case 208:
                                        {
                                            // With status "Ok", the check boxes choose the format.
                                            // Engineering shows the float as received. Linearize
                                            // passes it through ConvertKelvinToOutputSpann. With
                                            // neither box checked, the value is shown unchanged,
                                            // except for code 130, which is multiplied by 1000
                                            // (0.01234 gives 12.34).
                                            if (strStatus == "Ok")
                                            {
                                                if (Readtempmessage.Number == 130)
                                                {
                                                    if (checkBoxEngineering.Checked)
                                                    {
                                                        ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                    }
                                                    else if (checkBoxLinearize.Checked)
                                                    {
                                                        // The unit code starts from the block's own Unit and
                                                        // is replaced by a fixed code when the settings unit
                                                        // is °C, °F or K. Any other setting keeps the
                                                        // block's unit.
                                                        byte TempUnitForConversion = (byte)Readtempmessage.Unit;
                                                        switch (Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                                        {
                                                            case "°C":
                                                                {
                                                                    TempUnitForConversion = 32;
                                                                    break;
                                                                }

                                                            case "°F":
                                                                {
                                                                    TempUnitForConversion = 33;
                                                                    break;
                                                                }

                                                            case "K":
                                                                {
                                                                    TempUnitForConversion = 35;
                                                                    break;
                                                                }
                                                        }

                                                        // The conversion runs in float, then the result is
                                                        // widened to decimal and rounded to 2 decimals.
                                                        ConvertePortTemperteratur = (decimal)ConvertKelvinToOutputSpann((float)Readtempmessage.MessuredValueFloat, TempUnitForConversion);
                                                        ConvertePortTemperteratur = decimal.Round(ConvertePortTemperteratur, 2);
                                                    }
                                                    else
                                                    {
                                                        // For code 130 with neither box checked, the
                                                        // received float is scaled by 1000 before rounding.
                                                        ConvertePortTemperteratur = decimal.Round((decimal)(Readtempmessage.MessuredValueFloat * 1000d), 2);
                                                    }
                                                }
                                                else if (checkBoxEngineering.Checked)
                                                {
                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                }
                                                else if (checkBoxLinearize.Checked)
                                                {
                                                    // Same unit-code selection and conversion as in the
                                                    // code-130 branch above, for the other codes in this
                                                    // group.
                                                    byte TempUnitForConversion = (byte)Readtempmessage.Unit;
                                                    switch (Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                                    {
                                                        case "°C":
                                                            {
                                                                TempUnitForConversion = 32;
                                                                break;
                                                            }

                                                        case "°F":
                                                            {
                                                                TempUnitForConversion = 33;
                                                                break;
                                                            }

                                                        case "K":
                                                            {
                                                                TempUnitForConversion = 35;
                                                                break;
                                                            }
                                                    }

                                                    ConvertePortTemperteratur = (decimal)ConvertKelvinToOutputSpann((float)Readtempmessage.MessuredValueFloat, TempUnitForConversion);
                                                    ConvertePortTemperteratur = decimal.Round(ConvertePortTemperteratur, 2);
                                                }
                                                else
                                                {
                                                    // With neither box checked, the float is shown
                                                    // rounded to 2 decimals, for example 0.456 gives
                                                    // 0.46.
                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                }
                                            }
                                            else
                                            {
                                                {
                                                    // For a status other than "Ok", a shorted sensor
                                                    // shows the lower range limit and an open sensor the
                                                    // upper limit of MyCompleteSensor. Both limits are
                                                    // stored in thousandths, so -200000 is shown as
                                                    // -200. Any other status falls back to the check-box
                                                    // rules used on the Ok path.
                                                    var withBlock = FormTransmitter;
                                                    switch (strStatus ?? "")
                                                    {
                                                        case "Sensor short":
                                                            {
                                                                ConvertePortTemperteratur = withBlock.MyCompleteSensor.MaxLower / (decimal)1000;
                                                                break;
                                                            }

                                                        case "Sensor open":
                                                            {
                                                                ConvertePortTemperteratur = (decimal)withBlock.MyCompleteSensor.MaxUpper / 1000;
                                                                break;
                                                            }

                                                        default:
                                                            {
                                                                if (checkBoxEngineering.Checked)
                                                                {
                                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                                }
                                                                else if (checkBoxLinearize.Checked)
                                                                {
                                                                    // Same unit-code selection as on the Ok path, so a
                                                                    // non-Ok reading in Linearize mode is formatted the
                                                                    // same way.
                                                                    byte TempUnitForConversion = (byte)Readtempmessage.Unit;
                                                                    switch (Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                                                    {
                                                                        case "°C":
                                                                            {
                                                                                TempUnitForConversion = 32;
                                                                                break;
                                                                            }

                                                                        case "°F":
                                                                            {
                                                                                TempUnitForConversion = 33;
                                                                                break;
                                                                            }

                                                                        case "K":
                                                                            {
                                                                                TempUnitForConversion = 35;
                                                                                break;
                                                                            }
                                                                    }

                                                                    ConvertePortTemperteratur = (decimal)ConvertKelvinToOutputSpann((float)Readtempmessage.MessuredValueFloat, TempUnitForConversion);
                                                                    ConvertePortTemperteratur = decimal.Round(ConvertePortTemperteratur, 2);
                                                                }
                                                                else if (Readtempmessage.Number == 130)
                                                                {
                                                                    ConvertePortTemperteratur = decimal.Round((decimal)(Readtempmessage.MessuredValueFloat * 1000d), 2);
                                                                }
                                                                else
                                                                {
                                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                                }

                                                                break;
                                                            }
                                                    }
                                                }
                                            }

                                            // This group's result is written as a plain decimal
                                            // string, with no unit conversion.
                                            textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                            break;
                                        }

                                    case 200: // mV
                                    case 201:
                                        {
                                            // For codes 200 and 201 the custom table sets the
                                            // format. A temperature table gets 2 decimals and
                                            // anything else gets 3, so 1.23456 gives "1.235".
                                            var mytemp = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                            if (strStatus == "Ok")
                                            {
                                                if (FormTransmitter.MainCustomTabel.IsTemperature)
                                                {
                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                    textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                                }
                                                else
                                                {
                                                    ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 3);
                                                    textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                                }
                                            }
                                            else
                                            {
                                                switch (strStatus ?? "")
                                                {
                                                    case "Sensor short":
                                                        {
                                                            ConvertePortTemperteratur = FormTransmitter.MainCustomTabel.MaxLower / 1000m;
                                                            break;
                                                        }

                                                    case "Sensor open":
                                                        {
                                                            ConvertePortTemperteratur = FormTransmitter.MainCustomTabel.MaxUpper / 1000m;
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            // For other statuses, a temperature-table value is
                                                            // treated as Kelvin and converted to the display
                                                            // unit. A non-temperature value is shown rounded to
                                                            // 2 decimals.
                                                            if (FormTransmitter.MainCustomTabel.IsTemperature)
                                                            {
                                                                ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                                textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(ConvertePortTemperteratur, TemperatureUnit.K)[mytemp]);
                                                                break;
                                                            }

                                                            ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                            textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                                            break;
                                                        }
                                                }
                                            }

                                            break;
                                        }

                                    default: // all temperature input signals from sensor send as Kelvin
                                        {
                                            // The display unit is read from the settings on every
                                            // answer, so a unit change takes effect at the next
                                            // reading.
                                            var mytemp = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                            // "Ok" shows the reading rounded to 2 decimals. Short
                                            // and open use MyCompleteSensor's lower and upper
                                            // limits divided by 1000, and any other status uses
                                            // the reading itself.
                                            if (strStatus == "Ok")
                                            {
                                                ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                            }
                                            else
                                            {
                                                switch (strStatus ?? "")
                                                {
                                                    case "Sensor short":
                                                        {
                                                            ConvertePortTemperteratur = FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
                                                            break;
                                                        }

                                                    case "Sensor open":
                                                        {
                                                            ConvertePortTemperteratur = FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                                            break;
                                                        }
                                                }
                                            }

                                            if (Readtempmessage.Number == 208)
                                            {
                                                textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                                break;
                                            }

                                            // write output in selected temperatur unit
                                            textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(ConvertePortTemperteratur, TemperatureUnit.K)[mytemp]);
                                            break;
                                        }
                                }
                            }
                        }

                        // Every received answer, valid or not, sends the next request on the
                        // following tick. The polling rate therefore depends on the timer interval
                        // and the device's reply time.
                        LogMode230 = LogModeDEf.LogWriting;
                    }
                    else if (timeStart.ElapsedMilliseconds > 500L)
                    {
                        // write request again after nothing to read
                        LogMode230 = LogModeDEf.LogWriting;
                        // Each 500 ms of silence counts once. The twelfth silence in a row
                        // (CountOffLine 12 > 11) ends in LogErrorConnect, while any answer resets
                        // the count to 0.
                        CountOffLine += 1;
                        if (CountOffLine > 11)
                        {
                            LogMode230 = LogModeDEf.LogErrorConnect;
                        }
                    }

                    break;
                }

            case LogModeDEf.LogErrorConnect:
                {
                    // The timer is stopped while the modal message box is open so that no tick
                    // runs the state machine meanwhile. After the box closes, LogFinishLogging
                    // runs on the next tick.
                    Module1.ConnectedDeviceText = "Error";
                    timerLog.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    LogMode230 = LogModeDEf.LogFinishLogging;
                    timerLog.Enabled = true;
                    break;
                }

            case LogModeDEf.LogFinishLogging:
                {
                    // Close down disconnect
                    buttonStopMonitor_Click(null, null);
                    // After monitoring is stopped through the button handler with null arguments,
                    // the state returns to LogInit and the timer stops, so the next start begins
                    // with a fresh connection.
                    LogMode230 = LogModeDEf.LogInit;
                    timerLog.Enabled = false;
                    break;
                }

            // These states have no action. If LogMode230 holds one of them, every tick leaves it
            // unchanged.
            case LogModeDEf.LogSortedANswerr:
                {
                    break;
                }

            case LogModeDEf.LogError:
                {
                    break;
                }

            case LogModeDEf.LogFinishOk:
                {
                    break;
                }

            case LogModeDEf.LogEndErrorMessage:
                {
                    break;
                }

            default:
                {
                    // Any unknown state restarts at LogInit and clears the log-on indicator.
                    LogMode230 = LogModeDEf.LogInit;
                    textBoxLogOn.Text = "";
                    break;
                }
        }
    }

    /// <summary>
    /// Resets the calibration points. Both reference values take the range limits, and both
    /// measured values copy the references, so measured equals reference at each end before
    /// UpdateTemperatureValues recalculates.
    /// </summary>
    private void buttonDefaultSystemValue_Click(object sender, System.EventArgs e)
    {
        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
        // The measured boxes copy the reference boxes after those are set, so the order of these
        // assignments matters.
        TextBoxMeasuredLow.Text = TextBoxReferenceLow.Text;
        TextBoxMeasuredHigh.Text = TextBoxReferenceHigh.Text;
        UpdateTemperatureValues();
    }

    /// <summary>
    /// Single-measurement state machine. It connects, sends one request, stores the reading as the
    /// lower or upper measured point according to UpperMeasuring, then disconnects and re-enables
    /// both measure buttons. Unlike the monitor loop, it waits for the connection without blocking
    /// and resends with no retry limit.
    /// </summary>
    private void timerMeasure_Tick_1(object sender, System.EventArgs e)
    {
        switch (SysMode230)
        {
            case SystemMeasuringDef.SysInit:
                {
                    SysMode230 = SystemMeasuringDef.SysConnect;
                    // Delay 20 is the connection wait that SysWaitConnect checks. Nothing in this
                    // method counts it down.
                    Delay = 20;
                    break;
                }

            case SystemMeasuringDef.SysConnect:
                {
                    // The device text is cleared so that SysWaitConnect can tell when the connect
                    // call has produced a reply.
                    Module1.ConnectedDeviceText = "";
                    FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
                    SysMode230 = SystemMeasuringDef.SysWaitConnect;
                    // timerAnswer runs only while the connection is awaited, and it is stopped as
                    // soon as a device text appears.
                    timerAnswer.Enabled = true;
                    break;
                }

            case SystemMeasuringDef.SysWaitConnect:
                {
                    // This check is made once per tick instead of in a loop. Any non-empty device
                    // text, including "Error", moves on to sending.
                    if (Module1.ConnectedDeviceText != "")
                    {
                        timerAnswer.Enabled = false;
                        SysMode230 = SystemMeasuringDef.SysWriting;
                    }
                    else if (Delay == 0)
                    {
                        SysMode230 = SystemMeasuringDef.SysErrorConnect;
                    }

                    break;
                }

            case SystemMeasuringDef.SysWriting:
                {
                    // The state is advanced and the answer cleared before sending, as in the
                    // monitor loop. The plain BuildLogCommand is used here, and its answer is
                    // still parsed with SortLogAnswer_530.
                    SysMode230 = SystemMeasuringDef.SysWaitingAnswer;
                    FormCommunication.AnswerFrom_9600_Port = "";
                    // Request for logging
                    string SendString;
                    SendString = LogTransmitter.BuildLogCommand("00", "0000", true);
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(SendString, false);
                    timeStart.Restart();
                    break;
                }

            case SystemMeasuringDef.SysWaitingAnswer:
                {
                    if (FormCommunication.AnswerFrom_9600_Port != "")
                    {
                        string strCommandID = "", strStatus = "";
                        string Receivedmessage = FormCommunication.AnswerFrom_9600_Port;
                        // The answer is cleared right after it is copied, so a late duplicate
                        // isn't handled twice.
                        FormCommunication.AnswerFrom_9600_Port = "";
                        if (LogTransmitter.CheckAnswer(Receivedmessage, ref strCommandID, ref strStatus))
                        {
                            textBoxMonitorSensorStatus.Text = strStatus;
                            string Strings = "";
                            string Strings1 = "";
                            SC1504.LogDataBlockFloat Readloopmessage;
                            SC1504.LogDataBlockFloat Readtempmessage;
                            SC1504.LogDataBlockFloat ReadPlintTemp;
                            SC1504.LogDataBlockFloat PlintTempFloat;
                            Readloopmessage.Unit = 0;
                            Readloopmessage.Number = 0;
                            Readloopmessage.MessuredValue = 0;
                            Readloopmessage.MessuredValueFloat = 0f;
                            Readtempmessage.Unit = 0;
                            Readtempmessage.Number = 0;
                            Readtempmessage.MessuredValue = 0;
                            Readtempmessage.MessuredValueFloat = 0f;
                            ReadPlintTemp.Unit = 0;
                            ReadPlintTemp.Number = 0;
                            ReadPlintTemp.MessuredValue = 0;
                            ReadPlintTemp.MessuredValueFloat = 0f;
                            PlintTempFloat.Unit = 0;
                            PlintTempFloat.Number = 0;
                            PlintTempFloat.MessuredValue = 0;
                            PlintTempFloat.MessuredValueFloat = 0f;
                            // If SortLogAnswer_530 returns false, the state stays SysWaitingAnswer
                            // with the answer already cleared, so the request is resent after 500
                            // ms.
                            if (LogTransmitter.SortLogAnswer_530(Receivedmessage, ref Strings, ref Strings1, ref Readloopmessage, ref Readtempmessage, ref ReadPlintTemp, ref PlintTempFloat))
                            {
                                // Port temperature
                                decimal ConvertePortTemperteratur = 0m;
                                // The codes in this list are shown with 3 decimals
                                // without a kelvin conversion.
                                switch (Readtempmessage.Number)
                                {
                                    case 2: // UT
                                    case 3:
                                    case 4:
                                    case 83: // RTD Cu25
                                    case 129:
                                    case 130:
                                    case 200: // mV
                                    case 201:
                                    case 202 // TC
                       :
                                    case 203:
                                    case 204:
                                        {
                                            // Codes in this group are shown with 3 decimals, so
                                            // 4.56789 gives "4.568". The unrounded float is kept
                                            // in the error-correction field, so later correction
                                            // works at full precision.
                                            ConvertePortTemperteratur = decimal.Round((decimal)Readtempmessage.MessuredValueFloat, 3);
                                            textBoxMonitorTemperature.Text = ConvertePortTemperteratur.ToString();
                                            // UpperMeasuring chooses which calibration point the
                                            // reading belongs to, and only that point's field and
                                            // text box change.
                                            if (UpperMeasuring)
                                            {
                                                errorCorrectionMeasuringUpper = (decimal)Readtempmessage.MessuredValueFloat;
                                                TextBoxMeasuredHigh.Text = ConvertePortTemperteratur.ToString();
                                            }
                                            else
                                            {
                                                errorCorrectionMeasuringLower = (decimal)Readtempmessage.MessuredValueFloat;
                                                TextBoxMeasuredLow.Text = ConvertePortTemperteratur.ToString();
                                            }

                                            SysMode230 = SystemMeasuringDef.SysFinishOk;
                                            break;
                                        }

                                    default:
                                        {
                                            // Other codes are Kelvin. The text box shows the
                                            // reading converted to the display unit, while the
                                            // errorCorrectionMeasuring field keeps the unrounded
                                            // Kelvin value.
                                            var displayUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                            // all temperature measurment send from sensor as kelvin
                                            ConvertePortTemperteratur = decimal.Round((decimal)(double)Readtempmessage.MessuredValueFloat, 2);
                                            if (UpperMeasuring)
                                            {
                                                errorCorrectionMeasuringUpper = (decimal)Readtempmessage.MessuredValueFloat;
                                                TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(ConvertePortTemperteratur, TemperatureUnit.K)[displayUnit]);
                                            }
                                            else
                                            {
                                                errorCorrectionMeasuringLower = (decimal)Readtempmessage.MessuredValueFloat;
                                                TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(ConvertePortTemperteratur, TemperatureUnit.K)[displayUnit]);
                                            }

                                            // A stored reading finishes the measurement, and the
                                            // next tick disconnects.
                                            SysMode230 = SystemMeasuringDef.SysFinishOk;
                                            break;
                                        }
                                }
                            }
                        }
                        else
                        {
                            // An answer that fails CheckAnswer passes through SysEndErrorMessage
                            // to SysErrorConnect, so the user sees the communication error and the
                            // measurement ends.
                            SysMode230 = SystemMeasuringDef.SysEndErrorMessage;
                        }
                    }
                    else if (timeStart.ElapsedMilliseconds > 500L)
                    {
                        // No retry counter is kept here. An unanswered request is sent again every
                        // 500 ms until a reply arrives.
                        SysMode230 = SystemMeasuringDef.SysWriting;
                    }

                    break;
                }

            case SystemMeasuringDef.SysFinishOk:
                {
                    // The timer is stopped first so no further tick runs while disconnecting. Then
                    // both measure buttons are re-enabled and the state resets to SysInit for the
                    // next measurement.
                    timerMeasure.Enabled = false;
                    DisconnectTransmitter();
                    ButtonMeasureLower.Enabled = true;
                    ButtonMeasureUpper.Enabled = true;
                    SysMode230 = SystemMeasuringDef.SysInit;
                    break;
                }

            case SystemMeasuringDef.SysEndErrorMessage:
                {
                    // This step only passes on to SysErrorConnect, which shows the message one
                    // tick later.
                    SysMode230 = SystemMeasuringDef.SysErrorConnect;
                    break;
                }

            case SystemMeasuringDef.SysErrorConnect:
                {
                    Module1.ConnectedDeviceText = "Error";
                    // The timer is paused while the modal message is open and resumed afterwards,
                    // so that SysFinishOk can disconnect and restore the buttons on the next tick.
                    timerMeasure.Enabled = false;
                    SysMode230 = SystemMeasuringDef.SysFinishOk;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    SysMode230 = SystemMeasuringDef.SysFinishOk;
                    timerMeasure.Enabled = true;
                    break;
                }

            case SystemMeasuringDef.SysFinishMeasuring:
                {
                    // Returns to SysInit without disconnecting or changing the buttons.
                    SysMode230 = SystemMeasuringDef.SysInit;
                    break;
                }

            case SystemMeasuringDef.SysSortedANswerr:
                {
                    // These states have no action and leave SysMode230 unchanged on every tick.
                    break;
                }

            case SystemMeasuringDef.SysError:
                {
                    break;
                }

            default:
                {
                    // Any unknown state restarts at SysInit.
                    SysMode230 = SystemMeasuringDef.SysInit;
                    break;
                }
        }
    }

    /// <summary>
    /// Toggles logging to a CSV file. The first click asks for a file, writes the header lines and
    /// starts TimerLogToFile. The next click stops the timer and closes the file.
    /// </summary>
    private void buttonSave330Samples_Click(object sender, System.EventArgs e)
    {
        try
        {
            // The sampling box is read as seconds, so "2.5" gives 2500 ms. double.Parse uses the
            // current culture's decimal separator. Text that doesn't parse falls back to 1 s, and
            // the box is set to "1".
            LogTime = double.Parse(textBoxSampling.Text) * 1000.0;
        }
        catch
        {
            LogTime = 1000.0;
            textBoxSampling.Text = "1";
        }

        if (!LogToFile)
        {
            // LogToFile is set before the dialog opens and cleared again on cancel or failure, so
            // that it shows whether a file is open.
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
                    string temp = " ";
                    // The first line holds the device identification fields separated by
                    // semicolons. The trailing "\r\n" plus WriteLine leave an empty line before
                    // the column header.
                    temp = "Id: " + TextProductId.Text;
                    temp = temp + ";PO number: " + TextVONumber.Text;
                    temp = temp + ";SN:" + TextSerialNumber.Text;
                    temp = temp + ";Operational hour: " + TextHourCounter.Text;
                    temp = temp + ";Hardware Version: " + TextHardwareVersion.Text;
                    temp = temp + ";Firmware Version: " + TextSoftwareVer.Text;
                    temp = temp + " \r\n";
                    // The writer is kept in LogWriterUser and stays open until the second click
                    // closes it. TimerLogToFile_Tick writes to it in the meantime.
                    LogWriterUser = new System.IO.StreamWriter(fileName);
                    LogWriterUser.WriteLine(temp);
                    // The column header matches the rows from TimerLogToFile_Tick: date, time,
                    // input value, unit, loop current, "mA" and status. The empty fields between
                    // the double semicolons are the two unit columns.
                    temp = "Date";
                    temp += ";Time";
                    temp = temp + ";" + labelInputLog.Text + ";";
                    temp += ";CurrentLoop;";
                    temp += ";Sensor status";
                    LogWriterUser.Write(temp + "\r\n");
                    // The interval in milliseconds is LogTime rounded to an int. A value below 1
                    // makes the Timer.Interval setter throw, and the catch below handles that like
                    // any other failure.
                    TimerLogToFile.Interval = Convert.ToInt32(LogTime);
                    TimerLogToFile.Enabled = true;
                    buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
                }
                catch (Exception ex)
                {
                    // Any failure while opening or writing resets the flags and the button text
                    // and shows the exception text.
                    progressBarLogToFile.Visible = false;
                    LogToFile = false;
                    TimerLogToFile.Enabled = false;
                    buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                // If the dialog is cancelled, no file is opened and the next click tries again.
                LogToFile = false;
            }
        }
        else
        {
            // The second click stops sampling before closing, so no tick writes to a closed
            // writer. An error during close is ignored.
            progressBarLogToFile.Visible = false;
            LogToFile = false;
            TimerLogToFile.Enabled = false;
            buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
            try
            {
                LogWriterUser.Close();
            }
            catch (Exception ex)
            {
            }
        }
    }

    /// <summary>
    /// Appends one semicolon-separated row per tick from what the monitor text boxes show at that
    /// moment, so the file records the display rather than raw answers. A row looks like
    /// date;time;21.35;Celsius;12.345;mA;Ok.
    /// </summary>
    private void TimerLogToFile_Tick(object sender, System.EventArgs e)
    {
        // Date and time are formatted separately into the first two columns of the row.
        MyDate = Strings.Format(DateTime.Now, "yyyy-MM-dd");
        MyTime = Strings.Format(DateTime.Now, "HH:mm:ss");
        var myunit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
        LineText = MyDate + ";" + MyTime;
        string MyUnitString = "";
        MyUnitString = myunit.ToString();
        // The unit symbol from the settings is written out as a word. A unit string that matches
        // none of these is written as ToString returns it.
        if (MyUnitString.StartsWith("°C"))
        {
            MyUnitString = "Celsius";
        }
        else if (MyUnitString.StartsWith("°F"))
        {
            MyUnitString = "Fahreheit";
        }
        else if (MyUnitString == "K")
        {
            MyUnitString = "Kelvin";
        }

        // With CustomSwitch equal to 1 and a label without a degree sign, the label text is used
        // as the unit, which covers custom non-temperature inputs.
        if (CustomSwitch == 1 && !labelLogTemperature.Text.Contains("°"))
        {
            MyUnitString = labelLogTemperature.Text;
        }

        // Input
        LineText += ";" + textBoxMonitorTemperature.Text + ";" + MyUnitString;
        // Current
        LineText += ";" + textBoxMonitorCurrentLoop.Text + ";" + "mA";
        // status from sensor
        LineText += ";" + textBoxMonitorSensorStatus.Text;
        // Write is used with an explicit "\r\n", so each row ends in CRLF like the header line.
        LogWriterUser.Write(LineText + "\r\n");
    }

    /// <summary>
    /// When the form loses focus, an active monitor or simulation is stopped through its button
    /// handler, and the monitor is checked first if both are enabled. Otherwise the port is
    /// disconnected and Timer_500 is stopped.
    /// </summary>
    private void Form_530_Leave(object sender, System.EventArgs e)
    {
        if (buttonStopMonitor.Enabled || buttonStopSimulation.Enabled)
        {
            if (buttonStopMonitor.Enabled)
            {
                // Stop logging
                buttonStopMonitor_Click(null, null);
            }
            else
            {
                // Stop simulation
                buttonStopSimulation_Click(null, null);
            }
        }
        else
        {
            // Disconnect
            FormCommunication.Default.ButtonDisConnect_Click(null, null);
            FormCommunication.Default.Timer_500.Enabled = false;
        }
    }

    private void TabPageConfiguration_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Shows the wiring picture for the selected sensor family and connection type. UpdateFilter(0)
    /// is called first so every family starts from the same filter setting. Then 2-wire and 3-wire
    /// resistive inputs select filter 1 and thermocouple inputs select filter 2.
    /// </summary>
    private void Update_ConnectionChart()
    {
        int SelectedIndex = comboBoxConnection.SelectedIndex;
        int Sensor330Index = SelectedSensor330Index;
        UpdateFilter(0);
        switch (Sensor330Index)
        {
            // ' RTD 2
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 22:
                {
                    // Connection indexes 0, 1 and 2 pick the 2-wire, 3-wire and 4-wire pictures.
                    // Any other index, including -1, leaves the previous image in place.
                    switch (SelectedIndex)
                    {
                        case 0:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_2W;
                                UpdateFilter(1);
                                break;
                            }

                        case 1:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_3W;
                                UpdateFilter(1);
                                break;
                            }

                        case 2:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_4W;
                                break;
                            }
                    }

                    break;
                }

            // Ohm inputs use the resistance pictures with the same wiring and filter rules as the
            // RTD group.
            case 7: // 'Ohm
                {
                    switch (SelectedIndex)
                    {
                        case 0:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                                UpdateFilter(1);
                                break;
                            }

                        case 1:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                                UpdateFilter(1);
                                break;
                            }

                        case 2:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                                break;
                            }
                    }

                    break;
                }

            // The potentiometer input has a single picture and keeps filter 0.
            case 8: // pot
                {
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_POT;

                    break;
                }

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
                {
                    // TC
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
                }

            // The mV input has a single picture and keeps filter 0.
            case 19: // MV
                {
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_mV;

                    break;
                }

            // Case 21 uses the same pictures as the thermocouple group but keeps filter 0.
            case 21:
                {
                    // TC Rise
                    if (RadioExternal.Checked)
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }

                    break;
                }

            // Sensor index 20 shares the resistance pictures and filter rules with case 7.
            case 20: // potentiometer rotation linear, ohm
                {
                    switch (SelectedIndex)
                    {
                        case 0:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                                UpdateFilter(1);
                                break;
                            }

                        case 1:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                                UpdateFilter(1);
                                break;
                            }

                        case 2:
                            {
                                pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                                break;
                            }
                    }

                    break;
                }

            default:
                {
                    // Any other sensor index, including -1, clears the picture.
                    pictureBoxConnectionChart.Image = null;
                    break;
                }
        }
    }

    /// <summary>
    /// Reacts to a new connection choice. It shows the cable-resistance field only for connection
    /// 0, reloads the range limits, span and temperature for the chosen sensor, then refreshes the
    /// chart and the temperature values.
    /// </summary>
    private void comboBoxConnection_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        var wd = (ComboBox)sender;
        // RTD 2 W
        if (wd.SelectedIndex == 0)
        {
            labelCableResistance.Visible = true;
            textBoxCableResistance.Visible = true;
        }
        else
        {
            labelCableResistance.Visible = false;
            textBoxCableResistance.Visible = false;
        }

        // Default value for sensor type and limits
        if (SelectedSensor330Index != -1 && comboBoxConnection.SelectedIndex != -1)
        {
            // The first Sensor instance is used only for its lookup from the sensor and connection
            // indexes. The second is built for the resulting SensorType.
            var Mysensor = new _330.Sensor();
            SensorType = Mysensor.SensorNumberFromCombobox_530(SelectedSensor330Index, comboBoxConnection.SelectedIndex);
            Mysensor = new _330.Sensor(SensorType, true);
            // The sensor stores its limits and span in thousandths, so a MaxUpper of 850000 gives
            // rangeMaxUpper 850, and a Spann of 10000 gives MinSpann 10.
            rangeMaxUpper = (decimal)Mysensor.MaxUpper / 1000m;
            rangeMinLower = (decimal)Mysensor.MaxLower / 1000m;
            MinSpann = (decimal)Mysensor.Spann / 1000m;
            Temperature = Mysensor.Temperature;
        }

        // The chart and values are refreshed even when no sensor is selected, so the picture
        // follows the combo box at once.
        Update_ConnectionChart();
        UpdateTemperatureValues();
    }
}
