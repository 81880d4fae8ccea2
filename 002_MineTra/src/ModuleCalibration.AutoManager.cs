/*
 * Runs a production calibration as a state machine that takes one step per call, keeping all
 * progress in shared static fields: the current state, a tick counter for the timeout, a retry
 * count and the sums of meter readings. A full run checks the entered device data and reads
 * factory parameters. It then trims the OPM output current against meter readings, guides the
 * operator through the IPM voltage and resistance measurements, and transfers and saves the
 * parameters before reaching Finish. Slow work is started through form button handlers and the
 * command-array timer, and the wait states idle until other code sets the next state.
 */
using Microsoft.VisualBasic;
using System;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace MineTra
{
    internal sealed partial class ModuleCalibration
    {
        /// <summary>
        /// Each call first advances the tick counter and checks the shared error counter, and
        /// either may replace the current state. It then runs one case of the switch on the state
        /// that results. Most starting cases set their wait state before calling a button handler,
        /// so a state that handler or later code writes is not overwritten by this case afterwards.
        /// Only Finish stops the calls, by disabling TimerCalibrationManager. Every other case
        /// either moves the state on or leaves it as it is.
        /// </summary>
        public static void AutoCalibrationManager()
        {
            // The counter is capped at 426 so it cannot keep growing, and the test below fires
            // only when it equals exactly 425. That test therefore fires once per reset. Example:
            // after a reset to 0, the 425th call sets it to 425 and forces ErrorManagerTimeOut,
            // and any later call lifts it to 426, where it stays. HARTtestStart sets the counter
            // to 400, which leaves 25 calls instead.
            if (ModuleCalibration.AutoManagerCalibrationTimeot < 426u)
            {
                ModuleCalibration.AutoManagerCalibrationTimeot += 1u;
            }
            // More than 50 recorded errors aborts the run, and 1000 or more is treated as an IPM
            // reset rather than a non-recoverable error. Example: a Counter of 60 gives
            // ErrorNonRecoverableError, 1200 gives ErrorIPMReset, and 50 or less changes nothing.
            // The counter is zeroed in both branches so the override happens only once. The switch
            // below handles the new error state in this same call.
            if (FormParameter.LastErrorCode.Counter > 50)
            {
                if (FormParameter.LastErrorCode.Counter >= 1000)
                {
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMReset;
                    FormParameter.LastErrorCode.Counter = 0;
                }
                else
                {
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorNonRecoverableError;
                    FormParameter.LastErrorCode.Counter = 0;
                }
            }
            // Shows the tick count on the calibration form on every call, whatever the state, so
            // it can be compared with the 425 limit.
            FormCalibration520.Default.TextBoxTimerAutoManager.Text = ModuleCalibration.AutoManagerCalibrationTimeot.ToString();
            // This check runs after the error counter, so a timeout wins when both trigger on the
            // same call. Any state is replaced, wait states included. A wait state whose outside
            // work never arrives ends this way.
            if (ModuleCalibration.AutoManagerCalibrationTimeot == 425u)
            {
                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorManagerTimeOut;
            }
            uint humValue;
            // The state is read once, after both overrides, so a timeout or error state set in
            // this call is handled right away.
            ModuleCalibration.Calibration520ManagerStates status = ModuleCalibration.StatusCalibration520Manager;
            int calStation;
            switch (status)
            {
                case ModuleCalibration.Calibration520ManagerStates.Start:
                    // ClearIPMResetError is expected to return true. A false result only shows a
                    // message box, and the run carries on.
                    if (!FormParameter.LastErrorCode.ClearIPMResetError())
                    {
                        MessageBox.Show("Fatal error in startup,this routine could not answer false");
                    }
                    // Resets the run. It re-allows the factory reading that the error-counter
                    // states and Stopped block, marks calibration as running, and zeroes both
                    // timeout counters and the factory-read retry count. The log box is cleared so
                    // the log holds only this run.
                    ModuleFormParameter.GlobalStopFactoryReading = false;
                    ModuleCalibration.AutoCalibrationRunning = true;
                    ModuleCalibration.AutoCalibrationTimeot = 0u;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.NumberOfTryReadingFactoryParameters = 0;
                    FormCalibration520.Default.RichTextBoxAutoCalibration_520.Clear();
                    // Station 5 only shows a message box and station 6 clears the main form's log.
                    // Any other station number does neither.
                    calStation = Module220Global.CalibrationStation;
                    if (calStation != 5)
                    {
                        if (calStation == 6)
                        {
                            FormMainScorpion.Default.RichTextLog.Clear();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Removed text sns");
                    }
                    // The next state is set before the instrument header is logged, so the vendor
                    // check below can still replace it with ErrorInstrument.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DevviceType;
                    // Writes a header block with the instrument identity taken from the instrument
                    // form's labels, between INSTRUMENT and END INSTRUMNET.
                    ModuleCalibration.UpDateRichBox("Test", true, true);
                    ModuleCalibration.UpDateRichBox("START " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("INSTRUMENT\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelVendor.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelSelfTest.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelDescrition.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelFirmware.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelSCPI.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox(FormAgilent.Default.LabelSerielNo.Text + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("END INSTRUMNET\r\n", true, true);
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "RUN";
                    // If the vendor label still shows its own name as text, the run ends with
                    // ErrorInstrument before any device step. Otherwise it goes on to DevviceType.
                    if (FormAgilent.Default.LabelVendor.Text == "LabelVendor")
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInstrument;
                    }
                    // Marks this as a production run. The HART cases check this flag before
                    // showing exception message boxes.
                    Module220Global.AutoProductionCalibration = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DevviceType:
                    // Clears the article-number box first. A product box still reading Choose
                    // Product means nothing was picked; this sets StationErrString and ends in
                    // ErrorInData.
                    FormCalibration520.Default.TextBoxDeviceArticleNumber.Text = "";
                    if (FormCalibration520.Default.ComboBoxProductSelect.Text == "Choose Product")
                    {
                        Module220Global.StationErrString = "No Product!!!";
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInData;
                        return;
                    }
                    ModuleCalibration.UpDateRichBox("SETUP\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Product=" + FormCalibration520.Default.ComboBoxProductSelect.Text + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DeviceArticelNumberOk;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DeviceArticelNumberOk:
                    // This case checks TextBoxDeviceVersion, which fails on null or empty text,
                    // and on success it goes straight to DeviceSerialNumberOk.
                    if (string.IsNullOrEmpty(FormCalibration520.Default.TextBoxDeviceVersion.Text))
                    {
                        Module220Global.StationErrString = "Part number missing";
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInData;
                        return;
                    }
                    ModuleCalibration.UpDateRichBox("Device version=" + FormCalibration520.Default.TextBoxDeviceVersion.Text + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DeviceSerialNumberOk;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DeviceVersionOk:
                    // Checks the article-number box and on success also continues to
                    // DeviceSerialNumberOk. On failure it leaves StationErrString unchanged,
                    // unlike the other data checks.
                    if (string.IsNullOrEmpty(FormCalibration520.Default.TextBoxDeviceArticleNumber.Text))
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInData;
                        return;
                    }
                    ModuleCalibration.UpDateRichBox("Article=" + FormCalibration520.Default.TextBoxDeviceArticleNumber.Text + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DeviceSerialNumberOk;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DeviceSerialNumberOk:
                    if (string.IsNullOrEmpty(FormCalibration520.Default.TextBoxDeviceSerialNumber.Text))
                    {
                        Module220Global.StationErrString = "Serialnumber Missing!";
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInData;
                        return;
                    }
                    // KeepSerialNumber is set only when the serial box holds exactly the literal
                    // Omkalibrering. Any other non-empty serial clears it, so the flag is
                    // recomputed on every run.
                    if (FormCalibration520.Default.TextBoxDeviceSerialNumber.Text == "Omkalibrering")
                    {
                        KeepSerialNumber = true;
                    }
                    else
                    {
                        KeepSerialNumber = false;
                    }
                    ModuleCalibration.UpDateRichBox("SerialNumber=" + FormCalibration520.Default.TextBoxDeviceSerialNumber.Text + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DeviceVONumberOk;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DeviceVONumberOk:
                    // A null or empty VO number stops the run with ErrorInData. Otherwise it is
                    // logged and the user file is read next.
                    if (string.IsNullOrEmpty(FormCalibration520.Default.TextBoxDeviceVONumber.Text))
                    {
                        Module220Global.StationErrString = "VOnumber Missing!";
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorInData;
                        return;
                    }
                    ModuleCalibration.UpDateRichBox("VONumber=" + FormCalibration520.Default.TextBoxDeviceVONumber.Text + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ReadUserFile;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ReadUserFile:
                    // Loads the user file named by the form label. True continues to the factory
                    // read and false ends in ErrorReadingUserFile. TransferUserParameters reads
                    // the same file again later.
                    if (ModuleCalibration.ReadDefaultUserFile(FormCalibration520.Default.LabelUserFile.Text))
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ReadFactoryProfile;
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorReadingUserFile;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ReadFactoryProfile:
                    // The timeout is zeroed and FacoryFileWait is set before the read starts, so
                    // the read gets a full 425 calls. A state the handler writes is not
                    // overwritten afterwards. This method never sets FactoryParameterUpdate
                    // itself.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.FacoryFileWait;
                    FormParameter.Default.ButtonReadFactoryPM_Click(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.FactoryParameterUpdate:
                    // A ParameterStatus other than 3 counts as a failed read and retries through
                    // ReadFactoryProfile. Example: NumberOfTryReadingFactoryParameters goes 1,
                    // then 2, then 3 on the third failure. Since 3 is more than 2, that failure
                    // ends in ErrorReadingFactoryParameters. The count is zeroed only in Start.
                    if (ModuleC220Globals.ParameterStatus != 3)
                    {
                        ModuleCalibration.NumberOfTryReadingFactoryParameters++;
                        if (ModuleCalibration.NumberOfTryReadingFactoryParameters > 2)
                        {
                            Module220Global.StationErrString = "Unable to read factoryParameters";
                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorReadingFactoryParameters;
                            return;
                        }
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ReadFactoryProfile;
                        return;
                    }
                    else
                    {
                        // On success the next state is set first, then SetFactoryParameters
                        // applies the values that were read. The device and module identities are
                        // written to close the SETUP block. On the lines that use ?., a null Value
                        // adds nothing after the label.
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCalibrationOPM;
                        ModuleCalibration.SetFactoryParameters();
                        ModuleCalibration.UpDateRichBox("Device Serial number= " + ModuleFactory.PC_P0004.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("IPM Article number= " + ModuleFactory.PC_P0203.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("IPM Serial number= " + ModuleFactory.PC_P0205.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("IPM Vo number= " + ModuleFactory.PC_P0249.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("IPM HW version= " + ModuleFactory.PC_P0204.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("IPM Software version= " + ModuleFactory.PC_P9655.Value.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM Article number= " + ModuleFactory.PC_P0404.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM Serial number= " + ModuleFactory.PC_P0406.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM Vo number= " + ModuleFactory.PC_P0420.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM HW version= " + ModuleFactory.PC_P0405.Value?.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM HART Device type code(P0602)= " + ModuleFactory.PC_P0602.StringValue + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM HART number= " + ModuleFactory.PC_P0605.Value.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("OPM Software version= " + ModuleFactory.PC_P9755.Value.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("END SETUP\r\n", true, true);
                        return;
                    }
                case ModuleCalibration.Calibration520ManagerStates.CurrentStartCalibrationOPM:
                    // Starts the OPM trim on the LOW range. The 4mA radio is checked and one
                    // increment is sent through ButtonInc1000_Click with ButtonInc1 as sender.
                    // FirstCurrent makes the next reading log as the start current. This method
                    // never leaves CurrentWait4mACalibrationOPM itself; only a state set from
                    // outside or the timeout does.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.UpDateRichBox("OPM CALIBRATION\r\n", true, true);
                    ModuleCalibration.FirstCurrent = true;
                    ModuleCalibration.MeasRange = "LOW";
                    FormParameter.Default.RadioButton4mA.Checked = true;
                    FormParameter.Default.ButtonInc1000_Click(FormParameter.Default.ButtonInc1, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentStartReadOPM:
                    // The status label is set to Start before GetDCV is called, so the Ready test
                    // in the next state only matches after this reading is done.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitReadOPM;
                    FormAgilent.Default.LabelStatus.Text = "Start";
                    FormAgilent.Default.GetDCV(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitReadOPM:
                    // Polls once per call until the instrument form reports Ready. The timeout
                    // keeps running, so a reading that never completes ends in
                    // ErrorManagerTimeOut.
                    if (FormAgilent.Default.LabelStatus.Text == "Ready")
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentReadOPM;
                        return;
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.CurrentReadOPM:
                    // Zero stays as the reading if the parse below throws.
                    humValue = 0u;
                    try
                    {
                        // The meter text is parsed as a signed int and cast to uint, and the
                        // thresholds below compare that integer directly. FirstCurrent makes only
                        // the first reading after a range change log as the start current of the
                        // range that is checked.
                        humValue = (uint)int.Parse(FormAgilent.Default.TextBoxDCV.Text);
                        if (ModuleCalibration.FirstCurrent)
                        {
                            ModuleCalibration.FirstCurrent = false;
                            if (FormParameter.Default.RadioButton4mA.Checked)
                            {
                                ModuleCalibration.UpDateRichBox("StartCurrent(4mA)= " + humValue.ToString() + "\r\n", true, true);
                            }
                            else
                            {
                                ModuleCalibration.UpDateRichBox("StartCurrent(20mA)= " + humValue.ToString() + "\r\n", true, true);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // After a parse failure the range checks below still run with humValue at
                        // 0. That is under 37000 on 4mA and under 197000 on 20mA, so
                        // ErrorValueCurrent replaces ErrorData.
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorData;
                    }
                    // The checked radio button picks the window. On 4mA the accepted window is
                    // 39991 to 40009, split at 40000. Below the window an increment is sent, above
                    // it a decrement, and readings under 37000 or over 43000 stop the run.
                    if (FormParameter.Default.RadioButton4mA.Checked)
                    {
                        if (humValue <= 40000u)
                        {
                            // Example: 36500 is under 37000, so the reading is logged with a time
                            // stamp and the run ends in ErrorValueCurrent.
                            if (humValue < 37000u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorValueCurrent;
                                ModuleCalibration.UpDateRichBox("Current =" + humValue.ToString() + "  " + System.DateTime.Now.ToString() + "\r\n", true, true);
                                return;
                            }
                            // Example: 39500 is above 37000 but under 39991, so one increment is
                            // sent and the state returns to the wait. The timeout is not reset on
                            // this step, so the stepping has to settle within the calls that
                            // remain.
                            if (humValue < 39991u)
                            {
                                // continue stair-step
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                FormParameter.Default.ButtonInc1000_Click(FormParameter.Default.ButtonInc1, null);
                                return;
                            }
                            // 39991 to 40000 is accepted as the final 4mA value. The timeout
                            // restarts and P0417 is logged. MeasRange becomes HIGH, the 20mA radio
                            // is checked, and one increment starts the 20mA trim with FirstCurrent
                            // set again. The state stays CurrentWait4mACalibrationOPM for both
                            // ranges.
                            if (humValue >= 39991u && humValue <= 40009u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                                ModuleCalibration.UpDateRichBox("FinalCurrent(4mA)= " + humValue.ToString() + "\r\n", true, true);
                                ModuleCalibration.UpDateRichBox("P0417= " + ModuleFactory.PC_P0417.StringValue + "\r\n", true, true);
                                ModuleCalibration.MeasRange = "HIGH";
                                FormParameter.Default.RadioButton20mA.Checked = true;
                                FormParameter.Default.ButtonInc1000_Click(FormParameter.Default.ButtonInc1, null);
                                ModuleCalibration.FirstCurrent = true;
                                return;
                            }
                        }
                        else
                        {
                            // Example: 43500 is over 43000, so the run stops with
                            // ErrorValueCurrent.
                            if (humValue > 43000u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorValueCurrent;
                                ModuleCalibration.UpDateRichBox("Current =" + humValue.ToString() + "  " + System.DateTime.Now.ToString() + "\r\n", true, true);
                                return;
                            }
                            // Example: 40200 is above the window top of 40009, so one decrement is
                            // sent, again with ButtonInc1 as sender.
                            if (humValue > 40009u)
                            {
                                // step down
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                FormParameter.Default.ButtonDec1000_Click(FormParameter.Default.ButtonInc1, null);
                                return;
                            }
                            // 40001 to 40009 takes the same accept path as the low side; 40000
                            // itself was already caught there.
                            if (humValue >= 40000u && humValue <= 40009u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                                ModuleCalibration.UpDateRichBox("FinalCurrent(4mA)= " + humValue.ToString() + "\r\n", true, true);
                                ModuleCalibration.UpDateRichBox("P0417= " + ModuleFactory.PC_P0417.StringValue + "\r\n", true, true);
                                ModuleCalibration.MeasRange = "HIGH";
                                FormParameter.Default.RadioButton20mA.Checked = true;
                                FormParameter.Default.ButtonInc1000_Click(FormParameter.Default.ButtonInc1, null);
                                ModuleCalibration.FirstCurrent = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The 20mA window is 199990 to 200010, split at 200000, with stop limits
                        // of 197000 and 203000. These are five times the 4mA numbers, but the
                        // window reaches one lower at its bottom.
                        if (humValue <= 200000u)
                        {
                            if (humValue < 197000u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorValueCurrent;
                                ModuleCalibration.UpDateRichBox("Current =" + humValue.ToString() + "  " + System.DateTime.Now.ToString() + "\r\n", true, true);
                                return;
                            }
                            // Example: 199000 is under 199990, so one increment is sent and the
                            // shared wait state is reused.
                            if (humValue < 199990u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                FormParameter.Default.ButtonInc1000_Click(FormParameter.Default.ButtonInc1, null);
                                return;
                            }
                            // Accepting on 20mA ends the stepped trim. It logs the final value and
                            // P0416, zeroes TimeOutCheckingCurrent for the averaged checks, and
                            // moves to CurrentStartCheckLow without restarting the timeout.
                            if (humValue >= 199990u && humValue <= 200010u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow;
                                ModuleCalibration.UpDateRichBox("FinalCurrent(20mA)= " + humValue.ToString() + "\r\n", true, true);
                                ModuleCalibration.UpDateRichBox("P0416= " + ModuleFactory.PC_P0416.StringValue + "\r\n", true, true);
                                ModuleCalibration.TimeOutCheckingCurrent = 0;
                                return;
                            }
                        }
                        else
                        {
                            // Example: 205000 is over 203000, so the run stops with
                            // ErrorValueCurrent.
                            if (humValue > 203000u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorValueCurrent;
                                ModuleCalibration.UpDateRichBox("Current =" + humValue.ToString() + "  " + System.DateTime.Now.ToString() + "\r\n", true, true);
                                return;
                            }
                            // Example: 200500 is above 200010, so one decrement is sent.
                            if (humValue > 200010u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM;
                                FormParameter.Default.ButtonDec1000_Click(FormParameter.Default.ButtonInc1, null);
                                return;
                            }
                            // 200001 to 200010 is accepted the same way as the low side.
                            if (humValue >= 200000u && humValue <= 200010u)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow;
                                ModuleCalibration.UpDateRichBox("FinalCurrent(20mA)= " + humValue.ToString() + "\r\n", true, true);
                                ModuleCalibration.UpDateRichBox("P0416= " + ModuleFactory.PC_P0416.StringValue + "\r\n", true, true);
                                ModuleCalibration.TimeOutCheckingCurrent = 0;
                                return;
                            }
                        }
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow:
                    // Starts an averaged 4mA check. The sum and count are cleared, and P0418 is
                    // loaded from the accepted P0417 value and shown on the form. A factory write
                    // of P0418 is put into CommandArray slot 1 with slot 2 left empty, and
                    // TimerCommandArray is enabled. CurrentWaitStartCheckLow is left only by
                    // outside code or the timeout.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitStartCheckLow;
                    ModuleCalibration.MVCurrent = 0u;
                    ModuleCalibration.MVCounter = 0;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0417.Value;
                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0418.ParameterName, ModuleFactory.PC_P0418.StringValue);
                    ModuleFormParameter.CommandArray[1] = "Factory\\P0418\\Write";
                    ModuleFormParameter.CommandArray[2] = "";
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentControlLow:
                    // Takes one more meter reading. Start is written before GetDCV so the wait
                    // case only reacts to a fresh Ready.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitControlLow;
                    FormAgilent.Default.LabelStatus.Text = "Start";
                    FormAgilent.Default.GetDCV(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitControlLow:
                    {
                        // Adds each reading to MVCurrent and goes back to CurrentControlLow for
                        // the next, so these two cases alternate until 50 readings are summed. The
                        // sum is then divided by 50 in place and sorted into bands. Example: 50
                        // readings summing to 2000150 average 40003, which passes, and the log
                        // shows 4000 because it divides by 10 with integer division.
                        if (FormAgilent.Default.LabelStatus.Text == "Ready")
                        {
                            uint humResult = 0u;
                            humResult = (uint)int.Parse(FormAgilent.Default.TextBoxDCV.Text);
                            ModuleCalibration.MVCurrent += humResult;
                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentControlLow;
                            ModuleCalibration.MVCounter++;
                            if (ModuleCalibration.MVCounter >= 50)
                            {
                                ModuleCalibration.MVCurrent /= 50u;
                                // 35000 to 39849 is far low. It restarts the whole check, and the
                                // third such average ends in ErrorControlingCurrent. The counter
                                // was zeroed when the 20mA trim was accepted, so the three tries
                                // belong to this check.
                                if (ModuleCalibration.MVCurrent >= 35000u && ModuleCalibration.MVCurrent <= 39849u)
                                {
                                    ModuleCalibration.TimeOutCheckingCurrent++;
                                    if (ModuleCalibration.TimeOutCheckingCurrent > 2)
                                    {
                                        ModuleCalibration.UpDateRichBox("Error controlling 4mA current / Timeout Current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorControlingCurrent;
                                        return;
                                    }
                                    ModuleCalibration.UpDateRichBox("Start 4 mA test again Current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow;
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 39850u && ModuleCalibration.MVCurrent <= 39989u)
                                {
                                    // 39850 to 39989 is slightly low, so P0417 is raised by one
                                    // through an int conversion, shown on the form and logged. The
                                    // check then restarts: CurrentStartCheckLow copies the new
                                    // P0417 into P0418 and clears the sum and count. Example: 50
                                    // readings summing to 1996000 average 39920, which raises
                                    // P0417 by one.
                                    ModuleFactory.PC_P0417.Value = Convert.ToInt32(ModuleFactory.PC_P0417.Value) + 1;
                                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0417.ParameterName, ModuleFactory.PC_P0417.StringValue);
                                    ModuleCalibration.UpDateRichBox("Updated 4mA current =" + (ModuleCalibration.MVCurrent / 10u).ToString() + " +1 / P0417= " + ModuleFactory.PC_P0417.StringValue + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow;
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 39990u && ModuleCalibration.MVCurrent <= 40010u)
                                {
                                    // 39990 to 40010 passes the 4mA check. The retry counter is
                                    // zeroed so the 20mA check gets its own three tries.
                                    ModuleCalibration.TimeOutCheckingCurrent = 0;
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckHigh;
                                    ModuleCalibration.UpDateRichBox("Checked 4mA current = " + (ModuleCalibration.MVCurrent / 10u).ToString() + "\r\n", true, true);
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 40010u && ModuleCalibration.MVCurrent <= 40150u)
                                {
                                    // 40011 to 40150 is slightly high, since 40010 was taken by
                                    // the pass band above. P0417 drops by one and the check
                                    // restarts.
                                    ModuleFactory.PC_P0417.Value = Convert.ToInt32(ModuleFactory.PC_P0417.Value) - 1;
                                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0417.ParameterName, ModuleFactory.PC_P0417.StringValue);
                                    ModuleCalibration.UpDateRichBox("Updated 4mA current =" + (ModuleCalibration.MVCurrent / 10u).ToString() + " -1 / P0417= " + ModuleFactory.PC_P0417.StringValue + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckLow;
                                    return;
                                }
                                else
                                {
                                    // Averages under 35000 or over 40150 stop the run at once,
                                    // without a retry.
                                    ModuleCalibration.UpDateRichBox("Error controlling 4mA current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorControlingCurrent;
                                    return;
                                }
                            }
                        }
                        break;
                    }
                case ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckHigh:
                    // Same as the low check, except P0418 is loaded from P0416, the value accepted
                    // for 20mA.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitStartCheckHigh;
                    ModuleCalibration.MVCurrent = 0u;
                    ModuleCalibration.MVCounter = 0;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0416.Value;
                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0418.ParameterName, ModuleFactory.PC_P0418.StringValue);
                    ModuleFormParameter.CommandArray[1] = "Factory\\P0418\\Write";
                    ModuleFormParameter.CommandArray[2] = "";
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentControlHigh:
                    // Same single-reading trigger as CurrentControlLow, used for the 20mA check.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitControlHigh;
                    FormAgilent.Default.LabelStatus.Text = "Start";
                    FormAgilent.Default.GetDCV(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitControlHigh:
                    {
                        // Same 50-reading average as the low check, with the bands scaled for
                        // 20mA. 195000 to 199849 retries up to twice, 199850 to 199989 raises
                        // P0416, 199990 to 200010 passes, 200011 to 200150 lowers P0416, and
                        // anything else stops the run. Fifty readings near 200000 sum to about
                        // 10000000, well inside uint.
                        if (FormAgilent.Default.LabelStatus.Text == "Ready")
                        {
                            uint humResult = 0u;
                            humResult = (uint)int.Parse(FormAgilent.Default.TextBoxDCV.Text);
                            ModuleCalibration.MVCurrent += humResult;
                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentControlHigh;
                            ModuleCalibration.MVCounter++;
                            if (ModuleCalibration.MVCounter >= 50)
                            {
                                ModuleCalibration.MVCurrent /= 50u;
                                if (ModuleCalibration.MVCurrent >= 195000u && ModuleCalibration.MVCurrent <= 199849u)
                                {
                                    // The low check zeroed TimeOutCheckingCurrent when it passed,
                                    // so three far-low averages here end in
                                    // ErrorControlingCurrent.
                                    ModuleCalibration.TimeOutCheckingCurrent++;
                                    if (ModuleCalibration.TimeOutCheckingCurrent > 2)
                                    {
                                        ModuleCalibration.UpDateRichBox("Error controlling 20mA current / Timeout Current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorControlingCurrent;
                                        return;
                                    }
                                    ModuleCalibration.UpDateRichBox("Start 20 mA test again Current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckHigh;
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 199850u && ModuleCalibration.MVCurrent <= 199989u)
                                {
                                    // Example: an average of 199900 raises P0416 by one and logs
                                    // 19990. The check restarts with the new value copied into
                                    // P0418.
                                    ModuleFactory.PC_P0416.Value = Convert.ToInt32(ModuleFactory.PC_P0416.Value) + 1;
                                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0416.ParameterName, ModuleFactory.PC_P0416.StringValue);
                                    ModuleCalibration.UpDateRichBox("Updated 20mA current =" + (ModuleCalibration.MVCurrent / 10u).ToString() + " +1 / P0416= " + ModuleFactory.PC_P0416.StringValue + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckHigh;
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 199990u && ModuleCalibration.MVCurrent <= 200010u)
                                {
                                    // Passing the 20mA check ends the averaged checks and moves to
                                    // the register reset step.
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitReadyOPM;
                                    ModuleCalibration.UpDateRichBox("Checked 20mA current = " + (ModuleCalibration.MVCurrent / 10u).ToString() + "\r\n", true, true);
                                    return;
                                }
                                else if (ModuleCalibration.MVCurrent >= 200011u && ModuleCalibration.MVCurrent <= 200150u)
                                {
                                    // Example: an average of 200100 lowers P0416 by one and
                                    // restarts the high check.
                                    ModuleFactory.PC_P0416.Value = Convert.ToInt32(ModuleFactory.PC_P0416.Value) - 1;
                                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0416.ParameterName, ModuleFactory.PC_P0416.StringValue);
                                    ModuleCalibration.UpDateRichBox("Updated 20mA current =" + (ModuleCalibration.MVCurrent / 10u).ToString() + " -1 / P0416= " + ModuleFactory.PC_P0416.StringValue + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentStartCheckHigh;
                                    return;
                                }
                                else
                                {
                                    // Averages under 195000 or over 200150 stop the run without a
                                    // retry.
                                    ModuleCalibration.UpDateRichBox("Error controlling 20mA current = " + ModuleCalibration.MVCurrent.ToString() + "\r\n", true, true);
                                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorControlingCurrent;
                                    return;
                                }
                            }
                        }
                        break;
                    }
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitReadyOPM:
                    // Loads P0418 with uint.MaxValue, all bits set, and queues the same factory
                    // write the checks used, then waits in CurrentWaitResetCurrentRegister. The
                    // timeout is not reset here.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.CurrentWaitResetCurrentRegister;
                    ModuleFactory.PC_P0418.Value = 4294967295u;
                    ModuleCalibration.WriteToFORM(ModuleFactory.PC_P0418.ParameterName, ModuleFactory.PC_P0418.StringValue);
                    ModuleFormParameter.CommandArray[1] = "Factory\\P0418\\Write";
                    ModuleFormParameter.CommandArray[2] = "";
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    ModuleCalibration.UpDateRichBox("END OPM CALIBRATION\r\n", true, true);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.CurrentReadyOPM:
                    // Begins the IPM part by enabling Continue and waiting in
                    // IPMWaitLowVoltageConnect. This method does not leave that state itself, and
                    // the timeout is not reset, so the ticks already used still count.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltageConnect;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    ModuleCalibration.UpDateRichBox("START IPM CALIBRATION\r\n", true, true);
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "CONNECT VOLTAGE";
                    FormCalibration520.Default.ButtonContinue.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.IPMLowVoltageStart:
                    // Restarts the timeout and clears AcceptVoltageErrorConter before the 100mV
                    // measurement, so the error count logged later covers only this measurement.
                    // Continue is disabled while measuring.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleFormParameter.AcceptVoltageErrorConter = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltage;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "LOW VOLTAGE MEASURING";
                    ModuleCalibration.UpDateRichBox("Start Low Voltage\r\n", true, true);
                    FormCalibration520.Default.ButtonContinue.Enabled = false;
                    FormParameter.Default.ButtonStart100mV_Click(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.IPMHighVoltageStart:
                    // Logs the 100mV statistics gathered by other code, including Max minus Min as
                    // the spread, and the IPM parameters that came out of them. The parameter
                    // lines pass false as the last UpDateRichBox argument, unlike the measurement
                    // lines. Then it resets the timeout and error counter and starts the 1000mV
                    // measurement.
                    ModuleCalibration.UpDateRichBox("PlintTemp 100mV= " + ModuleCalibration.PlintTemp100mv.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Max100mV = " + ModuleCalibration.Max100mV_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Median100mV = " + ModuleCalibration.Median100mV_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Min100mV = " + ModuleCalibration.Min100mV_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Diff 100mV = " + (ModuleCalibration.Max100mV_AD - ModuleCalibration.Min100mV_AD).ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("NumberOnMedian = " + ModuleCalibration.NoOfMedian100mV_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Error = " + ModuleFormParameter.AcceptVoltageErrorConter.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("P0237 = " + ModuleFactory.PC_P0237.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0239 = " + ModuleFactory.PC_P0239.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0241 = " + ModuleFactory.PC_P0241.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0243 = " + ModuleFactory.PC_P0243.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0245 = " + ModuleFactory.PC_P0245.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0246 = " + ModuleFactory.PC_P0246.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0247 = " + ModuleFactory.PC_P0247.StringValue + "\r\n", true, false);
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleFormParameter.AcceptVoltageErrorConter = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitHighVoltage;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "HIGH VOLTAGE MEASURING";
                    ModuleCalibration.UpDateRichBox("Start high Voltage\r\n", true, true);
                    FormParameter.Default.ButtonStart1000mV_Click(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistanceStartConnect:
                    // The 1000mV statistics are logged inside a try with an empty catch, so a
                    // failure while building them still lets the parameter lines and the state
                    // change run.
                    try
                    {
                        ModuleCalibration.UpDateRichBox("PlintTemp 1000mV= " + ModuleCalibration.PlintTemp1000mV.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Max1000mV = " + ModuleCalibration.Max1000mV_AD.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Median1000mV = " + ModuleCalibration.Median1000mV_AD.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Min1000mV = " + ModuleCalibration.Min1000mV_AD.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Diff 1000mV = " + (ModuleCalibration.Max1000mV_AD - ModuleCalibration.Min1000mV_AD).ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("NumberOnMedian = " + ModuleCalibration.NoOfMedian1000mV_AD.ToString() + "\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Error = " + ModuleFormParameter.AcceptVoltageErrorConter.ToString() + "\r\n", true, true);
                    }
                    catch (Exception)
                    {
                    }
                    ModuleCalibration.UpDateRichBox("P0226 = " + ModuleFactory.PC_P0226.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0228 = " + ModuleFactory.PC_P0228.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0230 = " + ModuleFactory.PC_P0230.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0232 = " + ModuleFactory.PC_P0232.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0234 = " + ModuleFactory.PC_P0234.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0235 = " + ModuleFactory.PC_P0235.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0236 = " + ModuleFactory.PC_P0236.StringValue + "\r\n", true, false);
                    // Resets the timeout and AcceptResistanceErrorConter for the resistance step,
                    // then waits for the operator with Continue enabled.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleFormParameter.AcceptResistanceErrorConter = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitResistanceConnect;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "CONNECT RESISTANCE";
                    FormCalibration520.Default.ButtonContinue.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.IPMResistanceStart:
                    // Disables Continue, resets the timeout, sets IPMWaitResistance and then
                    // starts the resistance measurement.
                    FormCalibration520.Default.ButtonContinue.Enabled = false;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitResistance;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "RESISTANCE MEASURING";
                    ModuleCalibration.UpDateRichBox("Start resistance\r\n", true, true);
                    FormParameter.Default.ButtonStartResistance_Click(null, null);
                    return;
                case ModuleCalibration.Calibration520ManagerStates.IPMReadyCalibration:
                    // Logs the fixed text 600 ohm with the resistance statistics and parameters
                    // P0208 to P0214. It then ends the IPM part and waits in
                    // WaitDisConnectInSignal with Continue enabled.
                    ModuleCalibration.UpDateRichBox("ResistorValue = 600 ohm\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("PlintTemp Resistance = " + ModuleCalibration.PlintTempResistance.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("MaxResistance = " + ModuleCalibration.MaxResistance_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("MedianResistance = " + ModuleCalibration.MedianResistance_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("MinResistance = " + ModuleCalibration.MinResistance_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Diff Resistance = " + (ModuleCalibration.MaxResistance_AD - ModuleCalibration.MinResistance_AD).ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("NumberOnMedian = " + ModuleCalibration.NoOfMedianResistance_AD.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("Error = " + ModuleFormParameter.AcceptResistanceErrorConter.ToString() + "\r\n", true, true);
                    ModuleCalibration.UpDateRichBox("P0208 = " + ModuleFactory.PC_P0208.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0209 = " + ModuleFactory.PC_P0209.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0210 = " + ModuleFactory.PC_P0210.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0211 = " + ModuleFactory.PC_P0211.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0212 = " + ModuleFactory.PC_P0212.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0213 = " + ModuleFactory.PC_P0213.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("P0214 = " + ModuleFactory.PC_P0214.StringValue + "\r\n", true, false);
                    ModuleCalibration.UpDateRichBox("END IPM CALIBRATION\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.WaitDisConnectInSignal;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "DISCONNECT INSTRUMENTS";
                    FormCalibration520.Default.ButtonContinue.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.TransferParameters:
                    //setup parameters
                    FormCalibration520.Default.ButtonContinue.Enabled = false;
                    // ParameterStatus is set to 1 before TransferParameterToDeviceNoDefault runs,
                    // so the later test for 3 in SaveIpmParameters reflects this transfer and not
                    // an earlier one. TimerCommandArray is enabled only after the call.
                    // TransferWaitParameters is left by outside code or the timeout.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.UpDateRichBox("Transfer parameters\r\n", true, true);
                    ModuleC220Globals.ParameterStatus = 1;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.TransferWaitParameters;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "TRANSFER PARAMETERS";
                    ModuleCalibration.TransferParameterToDeviceNoDefault();
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveIPM:
                    // Starts a fixed delay. The counter is zeroed here and counted in the next
                    // state.
                    ModuleCalibration.DelayBeforeSaveIPMCounter = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveIPMWait;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveIPMWait:
                    // Moving on when the counter exceeds 25 means 26 calls in this state. Neither
                    // delay state resets the timeout.
                    ModuleCalibration.DelayBeforeSaveIPMCounter++;
                    if (ModuleCalibration.DelayBeforeSaveIPMCounter > 25)
                    {
                        ModuleCalibration.DelayBeforeSaveIPMCounter = 0;
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SaveIpmParameters;
                        return;
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.SaveIpmParameters:
                    // Restarts the timeout, then requires ParameterStatus 3 from the transfer; any
                    // other value ends in ErrorTransferParameters. With 3, it sets
                    // SaveWaitIPMParameters and then starts the IPM save through its button
                    // handler.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    if (ModuleC220Globals.ParameterStatus == 3)
                    {
                        //Write Factory PM to flash
                        ModuleCalibration.UpDateRichBox("Transfer parameters ready\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Save IPM\r\n", true, true);
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SaveWaitIPMParameters;
                        ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                        FormCalibration520.Default.TextBoxStatusCalibration.Text = "SAVE IPM";
                        FormParameter.Default.ButtonSaveIPMFactory_Click(null, null);
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorTransferParameters;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveOPM:
                    // Same delay pattern as before the IPM save, counted in the next state.
                    ModuleCalibration.DelayBeforeSaveOPMCounter = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveOPMWait;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeSaveOPMWait:
                    // More than 15 means 16 calls before SaveOPMParameters.
                    ModuleCalibration.DelayBeforeSaveOPMCounter++;
                    if (ModuleCalibration.DelayBeforeSaveOPMCounter > 15)
                    {
                        ModuleCalibration.DelayBeforeSaveOPMCounter = 0;
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SaveOPMParameters;
                        return;
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.SaveOPMParameters:
                    // ParameterStatus must still be 3 here, as left by the IPM save.
                    // UpDateHartSerialNumber runs before the OPM save. ParameterStatus is then
                    // dropped to 1 so SaveOPMParametersReady tests the result of this save only.
                    // This case does not reset the timeout.
                    if (ModuleC220Globals.ParameterStatus == 3)
                    {
                        //Start saving OPM Parameters to flash
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SaveWaitOPMParameters;
                        ModuleCalibration.UpDateHartSerialNumber();
                        ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                        ModuleCalibration.UpDateRichBox("Save IPM ready\r\n", true, true);
                        ModuleCalibration.UpDateRichBox("Save OPM\r\n", true, true);
                        FormCalibration520.Default.TextBoxStatusCalibration.Text = "SAVE OPM";
                        ModuleC220Globals.ParameterStatus = 1;
                        FormParameter.Default.ButtonSaveAllOPM_Click(null, null);
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorSavingOPMParameters;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SaveOPMParametersReady:
                    // Checks the OPM save result. A 3 moves on to the delay before the user
                    // parameters, and anything else ends in ErrorSavingOPMParameters.
                    if (ModuleC220Globals.ParameterStatus == 3)
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DelayBeforeTransferUserParameters;
                        ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                        ModuleCalibration.UpDateRichBox("Save OPM ready\r\n", true, true);
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorSavingOPMParameters;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeTransferUserParameters:
                    // Same delay pattern, zeroed here and counted in the next state.
                    ModuleCalibration.DelayBeforeTransferUserParameters = 0;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.DelayBeforeTransferUserParametersWait;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.DelayBeforeTransferUserParametersWait:
                    // More than 15 means 16 calls before the user parameters are written.
                    ModuleCalibration.DelayBeforeTransferUserParameters++;
                    if (ModuleCalibration.DelayBeforeTransferUserParameters > 15)
                    {
                        ModuleCalibration.DelayBeforeTransferUserParameters = 0;
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.TransferUserParameters;
                        return;
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.TransferUserParameters:
                    // Reads the user file again before writing, so the file as it is now is what
                    // gets written. ParameterStatus is set to 1 before ButtonWriteUserPM_Click so
                    // SaveUserParametersReady tests this write. A failed read ends in
                    // ErrorReadingUserFile.
                    if (ModuleCalibration.ReadDefaultUserFile(FormCalibration520.Default.LabelUserFile.Text))
                    {
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.TransferWaitUserParameters;
                        ModuleCalibration.UpDateRichBox("Transfer User parameters\r\n", true, true);
                        ModuleC220Globals.ParameterStatus = 1;
                        FormCalibration520.Default.TextBoxStatusCalibration.Text = "TRANSFER USER PARAMETERS";
                        FormParameter.Default.ButtonWriteUserPM_Click(null, null);
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorReadingUserFile;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SaveUserParametersReady:
                    // A ParameterStatus of 3 completes the full run through Ready; anything else
                    // ends in ErrorSavingUserParameters.
                    if (ModuleC220Globals.ParameterStatus == 3)
                    {
                        ModuleCalibration.UpDateRichBox("Transfer User parameters ready\r\n", true, true);
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Ready;
                        return;
                    }
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorSavingUserParameters;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetLowVoltage:
                    // The set-voltage and set-resistance actions bypass Start, so each one sets
                    // AutoCalibrationRunning itself, resets the timeout, and sets ParameterStatus
                    // to 1 before calling its ModuleFormParameter setter. TimerCommandArray is
                    // then enabled and the state waits for outside code to set the matching Ready
                    // state.
                    ModuleCalibration.AutoCalibrationRunning = true;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.UpDateRichBox("Set Low Voltage\r\n", true, true);
                    ModuleC220Globals.ParameterStatus = 1;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SetLowVoltageWait;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET LOW VOLTAGE";
                    ModuleFormParameter.SetLowVoltage();
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetLowVoltageReady:
                    // Only reports and finishes. It is reached when outside code moves on from
                    // SetLowVoltageWait.
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET LOW VOLTAGE READY";
                    ModuleCalibration.UpDateRichBox("SET LOW VOLTAGE READY " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetHighVoltage:
                    // Same pattern as SetLowVoltage, using SetHighVoltage.
                    ModuleCalibration.AutoCalibrationRunning = true;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.UpDateRichBox("Set High Voltage\r\n", true, true);
                    ModuleC220Globals.ParameterStatus = 1;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SetHighVoltageWait;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET HIGH VOLTAGE";
                    ModuleFormParameter.SetHighVoltage();
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetHighVoltageReady:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET HIGH VOLTAGE READY";
                    ModuleCalibration.UpDateRichBox("SET HIGH VOLTAGE READY " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetResistance:
                    // Same pattern as SetLowVoltage, using SetResistance.
                    ModuleCalibration.AutoCalibrationRunning = true;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    ModuleCalibration.UpDateRichBox("Set Resistance\r\n", true, true);
                    ModuleC220Globals.ParameterStatus = 1;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.SetResistanceWait;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET RESISTANCE";
                    ModuleFormParameter.SetResistance();
                    FormParameter.Default.TimerCommandArray.Enabled = true;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.SetResistanceReady:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "SET RESISTANCE READY";
                    ModuleCalibration.UpDateRichBox("SET RESISTANCE READY " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.HARTtestStart:
                    // Sets the timeout to 400 instead of 0. Each attempt, retries included,
                    // therefore has 25 calls before ErrorManagerTimeOut, which is more than the 11
                    // calls HARTtestWait waits before retrying.
                    ModuleCalibration.AutoCalibrationRunning = true;
                    ModuleCalibration.AutoManagerCalibrationTimeot = 400u;
                    ModuleCalibration.UpDateRichBox("Start HART test " + ModuleCalibration.NumberOfHartTry.ToString() + "\r\n", true, true);
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "START HART TEST";
                    // HARTtestWait is set before the port work, so the error states set inside the
                    // try can replace it.
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestWait;
                    try
                    {
                        // Opens the port only if it is closed. A non-empty HARTPortName replaces
                        // the port name first, and DTR is raised after opening.
                        if (!FormCalibration520.Default.HARTPort.IsOpen)
                        {
                            if (!string.IsNullOrEmpty(FormCalibration520.Default.HARTPortName))
                            {
                                FormCalibration520.Default.HARTPort.PortName = FormCalibration520.Default.HARTPortName;
                            }
                            FormCalibration520.Default.HARTPort.Open();
                            FormCalibration520.Default.HARTPort.DtrEnable = true;
                        }
                        int sendIndex = 0;
                        // SetupCommand_0 fills SendBuffer and returns the byte count through
                        // sendIndex. A false result sets HARTtestError.
                        bool flag = !ModuleCalibration.SetupCommand_0(ref sendIndex);
                        if (flag)
                        {
                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestError;
                        }
                        // Discards bytes already waiting and blanks the first TIMEOUT_ICT_MANAGER
                        // InBuffer slots, so parsing only sees bytes received after this write.
                        if (FormCalibration520.Default.HARTPort.BytesToRead != 0)
                        {
                            FormCalibration520.Default.HARTPort.DiscardInBuffer();
                        }
                        for (int as_ = 0; as_ < TIMEOUT_ICT_MANAGER; as_++)
                        {
                            ModuleCalibration.InBuffer[as_] = "";
                        }
                        // Sends sendIndex bytes from SendBuffer, then resets the read position,
                        // the wait counter and the hex answer text used by HARTtestWait.
                        FormCalibration520.Default.HARTPort.Write(ModuleCalibration.SendBuffer, 0, sendIndex);
                        ModuleCalibration.InBufferIndex = 0;
                        ModuleCalibration.HartTimeout = 0;
                        ModuleCalibration.HartAnswerString = "";
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the port ends this attempt as HARTtestError. The
                        // message box shows only when AutoProductionCalibration is false.
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestError;
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Error open port" + ex.ToString());
                        }
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.HARTtestWait:
                    try
                    {
                        // Reads nothing until more than 25 bytes are waiting, then drains the port
                        // up to the buffer limit. Each byte becomes two upper-case hex digits:
                        // Conversion.Hex gives A for 10, the pad turns it into 0A, and a two-digit
                        // result gets an empty prefix. Each byte adds three characters to
                        // HartAnswerString.
                        if (FormCalibration520.Default.HARTPort.BytesToRead > 25)
                        {
                            while (FormCalibration520.Default.HARTPort.BytesToRead != 0 & ModuleCalibration.InBufferIndex < TIMEOUT_ICT_MANAGER)
                            {
                                string InString = null;
                                InString = Conversion.Hex(FormCalibration520.Default.HARTPort.ReadByte());
                                InString = "00".Substring(0, 2 - InString.Length) + InString;
                                ModuleCalibration.InBuffer[ModuleCalibration.InBufferIndex] = InString;
                                ModuleCalibration.InBufferIndex++;
                                ModuleCalibration.HartAnswerString += InString + " ";
                            }
                        }
                        // At three characters per byte, 50 or more characters means at least 17
                        // bytes have been read; 17 bytes give 51.
                        if (ModuleCalibration.HartAnswerString.Length >= 50)
                        {
                            // Finds the first 06 byte. The bytes 7 and 8 positions after it must
                            // form a pair that fits the product code in P0002.
                            int hartStartIndex = 0;
                            while (ModuleCalibration.InBuffer[hartStartIndex] != "06" && hartStartIndex < TIMEOUT_ICT_MANAGER)
                            {
                                hartStartIndex++;
                            }
                            if (hartStartIndex < TIMEOUT_ICT_MANAGER)
                            {
                                // Example: if 06 sits at index 3, then index 10 must be 45 and
                                // index 11 D3 when P0002 holds one of four product-code
                                // substrings, or 5B and EB for two others. Every other combination
                                // gives HARTtestErrorID.
                                switch (ModuleCalibration.InBuffer[hartStartIndex + 7])
                                {
                                    case "45":
                                        if (ModuleFactory.PC_P0002.StringValue.Contains("VGD141U") || ModuleFactory.PC_P0002.StringValue.Contains("VGD142U") || ModuleFactory.PC_P0002.StringValue.Contains("VTT141U") || ModuleFactory.PC_P0002.StringValue.Contains("VTT142U"))
                                        {
                                            if (ModuleCalibration.InBuffer[hartStartIndex + 8] == "D3")
                                            {
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestReady;
                                            }
                                            else
                                            {
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                                            }
                                        }
                                        else
                                        {
                                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                                        }
                                        break;
                                    case "5B":
                                        if (ModuleFactory.PC_P0002.StringValue.Contains("70C520") || ModuleFactory.PC_P0002.StringValue.Contains("70R520"))
                                        {
                                            if (ModuleCalibration.InBuffer[hartStartIndex + 8] == "EB")
                                            {
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestReady;
                                            }
                                            else
                                            {
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                                            }
                                        }
                                        else
                                        {
                                            ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                                        }
                                        break;
                                    default:
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                                        break;
                                }
                                // Blanks the compared byte after the decision has been made.
                                ModuleCalibration.InBuffer[hartStartIndex + 7] = "";
                            }
                        }
                        // Counts every call in this state, even after a decision. More than 10
                        // means the 11th call, which counts one try and restarts HARTtestStart.
                        // From the third try on it ends in HARTtestErrorID instead. This method
                        // never resets NumberOfHartTry, and on that call it replaces any result
                        // decided above.
                        ModuleCalibration.HartTimeout++;
                        if (ModuleCalibration.HartTimeout > 10)
                        {
                            ModuleCalibration.NumberOfHartTry++;

                            if (ModuleCalibration.NumberOfHartTry >= 3)
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID;
                            }
                            else
                            {
                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestStart;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read or parse exception ends the test as HARTtestError. The message
                        // box shows only outside a production run.
                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.HARTtestError;
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Error waiting for answer" + ex.ToString());
                        }
                    }
                    break;
                case ModuleCalibration.Calibration520ManagerStates.HARTtestReady:
                    // HART results, like the other single actions, report their outcome with a
                    // time stamp and go to Finish.
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "HART COMMUNICATION READY";
                    ModuleCalibration.UpDateRichBox("HART COMMUNICATION READY " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.HARTtestErrorID:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: HART ID";
                    ModuleCalibration.UpDateRichBox("ERROR: HART ID " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.HARTtestError:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: HART COMMUNICATION";
                    ModuleCalibration.UpDateRichBox("ERROR: HART COMMUNICATION " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorNonRecoverableError:
                    // The error states share one pattern: set the status text, log it with a time
                    // stamp and go to Finish. The two error-counter states also log
                    // LastErrorCode.ErrorType and set GlobalStopFactoryReading, which Start clears
                    // on the next run.
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: NonRecverable Error";
                    ModuleCalibration.UpDateRichBox("ERROR: NonRecverable Error " + FormParameter.LastErrorCode.ErrorType + " " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleFormParameter.GlobalStopFactoryReading = true;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMReset:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM Reset";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM Reset " + FormParameter.LastErrorCode.ErrorType + " " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleFormParameter.GlobalStopFactoryReading = true;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorCommunication:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: COMMUNICATION";
                    ModuleCalibration.UpDateRichBox("ERROR: COMMUNICATION " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorControlingCurrent:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: CONTROLLING CURRENT";
                    ModuleCalibration.UpDateRichBox("ERROR: CONTROLLING CURRENT " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorSavingUserParameters:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: SAVEING USER PARAMETERS";
                    ModuleCalibration.UpDateRichBox("ERROR: SAVE IPM PARAMETERS " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorSavingIPMParameters:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: SAVE IPM PARAMETERS";
                    ModuleCalibration.UpDateRichBox("ERROR: SAVE IPM PARAMETERS " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMLogFile:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM LOGFILE";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM LOGFILE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMErrorMessage:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM MEASSAGE";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM MEASSAGE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMMeaasuringState:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM MEASURING STATE";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM MEASURING STATE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMLowVoltage:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM LOW VOLTAGE";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM LOW VOLTAGE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMHighVoltage:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM HIGH VOLTAGE";
                    ModuleCalibration.UpDateRichBox("ERROR: IPM HIGH VOLTAGE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorIPMResistance:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IPM RESISTANCE";
                    ModuleCalibration.UpDateRichBox("ERROR: RESISTANCE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorInstrument:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: INIT INSTRUMENT";
                    ModuleCalibration.UpDateRichBox("ERROR: INIT INSTRUMENT " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorInstrumentCurrent:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: READING CURRENT";
                    ModuleCalibration.UpDateRichBox("ERROR: READING CURRENT " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorValueCurrent:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: VALUE CURRENT";
                    ModuleCalibration.UpDateRichBox("ERROR: VALUE CURRENT " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorReadingUserFile:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: READING USER FILE";
                    ModuleCalibration.UpDateRichBox("ERROR: READING USER FILE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorHartNumber:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IN HART NUMBER FILE";
                    ModuleCalibration.UpDateRichBox("ERROR: IN HART NUMBER FILE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorManagerTimeOut:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    // Zeroes the tick counter so the timeout cannot fire again while the run
                    // finishes.
                    ModuleCalibration.AutoManagerCalibrationTimeot = 0u;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: TIMEOUT MANAGER";
                    ModuleCalibration.UpDateRichBox("ERROR: TIMEOUT MANAGER " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorReadingFactoryParameters:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: READING FACTORY PM";
                    ModuleCalibration.UpDateRichBox("ERROR: READING FACTORY PM " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorNextState:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: NEXT STATE";
                    ModuleCalibration.UpDateRichBox("ERROR: NEXT STATE " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorTimeOut:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: TIMEOUT";
                    ModuleCalibration.UpDateRichBox("ERROR: TIMEOUT " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.ErrorInData:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: IN DATA";
                    ModuleCalibration.UpDateRichBox("ERROR: IN DATA " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.Cancel:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "CANCEL";
                    ModuleCalibration.UpDateRichBox("CANCEL " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.Stopped:
                    // Stopped also blocks factory reading, like the error-counter states, before
                    // finishing.
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    ModuleFormParameter.GlobalStopFactoryReading = true;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "STOP";
                    ModuleCalibration.UpDateRichBox("STOP " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.Ready:
                    // Reached from SaveUserParametersReady at the end of a full run, or from any
                    // state outside code sets to Ready.
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "READY";
                    ModuleCalibration.UpDateRichBox("READY " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    return;
                case ModuleCalibration.Calibration520ManagerStates.Finish:
                    // Every ending passes through here. The run is marked not running and IPM
                    // calibration mode is set to Done, and the state parks in WaitForStart. Start
                    // and the single-action buttons are enabled while Stop and Continue are
                    // disabled, and TimerCalibrationManager is turned off.
                    ModuleCalibration.AutoCalibrationRunning = false;
                    ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Done;
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.WaitForStart;
                    FormCalibration520.Default.ButtonStop.Enabled = false;
                    FormCalibration520.Default.ButtonSetLowVoltage.Enabled = true;
                    FormCalibration520.Default.ButtonSetHighVoltage.Enabled = true;
                    FormCalibration520.Default.ButtonSetResistance.Enabled = true;
                    FormCalibration520.Default.ButtonHartTest.Enabled = true;
                    FormCalibration520.Default.ButtonStart.Enabled = true;
                    FormCalibration520.Default.ButtonContinue.Enabled = false;
                    FormCalibration520.Default.TimerCalibrationManager.Enabled = false;
                    return;
                // The wait states do nothing in this method; other code must set the next state.
                // The tick counter and the error counter above still apply on each call.
                case ModuleCalibration.Calibration520ManagerStates.WaitForStart:
                case ModuleCalibration.Calibration520ManagerStates.FacoryFileWait:
                case ModuleCalibration.Calibration520ManagerStates.CurrentWait4mACalibrationOPM:
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitStartCheckLow:
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitStartCheckHigh:
                case ModuleCalibration.Calibration520ManagerStates.CurrentWaitResetCurrentRegister:

                case ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltageConnect:
                case ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltage:
                case ModuleCalibration.Calibration520ManagerStates.IPMWaitHighVoltage:

                case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistanceConnect:
                case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistance:

                case ModuleCalibration.Calibration520ManagerStates.WaitDisConnectInSignal:

                case ModuleCalibration.Calibration520ManagerStates.TransferWaitParameters:
                case ModuleCalibration.Calibration520ManagerStates.SaveWaitIPMParameters:
                case ModuleCalibration.Calibration520ManagerStates.SaveWaitOPMParameters:
                case ModuleCalibration.Calibration520ManagerStates.TransferWaitUserParameters:

                case ModuleCalibration.Calibration520ManagerStates.SetLowVoltageWait:
                case ModuleCalibration.Calibration520ManagerStates.SetHighVoltageWait:
                case ModuleCalibration.Calibration520ManagerStates.SetResistanceWait:
                    break;

                // Any state without a case of its own is reported as ERROR: MANAGER and finished.
                // This includes ErrorData, ErrorTransferParameters and ErrorSavingOPMParameters,
                // all set above.
                default:
                    ModuleCalibration.AutoCalibrationStatusLineChanged = false;
                    FormCalibration520.Default.TextBoxStatusCalibration.Text = "ERROR: MANAGER";
                    ModuleCalibration.UpDateRichBox("ERROR: MANAGER " + System.DateTime.Now.ToString() + "\r\n", true, true);
                    ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.Finish;
                    break;
            }
        }

    }
}
