/*
 * Runs the calibration side of the parameter form: the reference-result buttons, a timer-driven
 * state machine that tunes the output parameters P0417 (tied to the 4 mA radio button) and P0416
 * (tied to the 20 mA radio button) against readings from the Martel form, instrument-setup checks,
 * tab entry and leave handling, and manual step buttons. The state machine in
 * TimerOPMCalibrationStateManager_Tick reads and writes ModuleCalibration.OPMCalibrationMode once
 * per tick, and several of its wait states are never left by that handler itself. Output changes
 * go through ButtonInc1000_Click, ButtonDec1000_Click or SendOutputParameter. Each of these copies
 * the chosen value into P0418, fills ModuleFormParameter.CommandArray from index 1, sets
 * ParameterStatus and enables TimerCommandArray to send it. Which parameter gets stepped depends
 * only on RadioButton20mA.Checked, so the radio buttons must be switched before the target
 * changes.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
    public partial class FormParameter : Form
    {
        #region Reference calibration

        /// <summary>
        /// Recomputes the 1000 mV reference parameter, then allows the transfer only when all four
        /// result boxes (50 mV, 100 mV, 1000 mV, resistance) hold text; one empty box keeps
        /// ButtonTransferParameters disabled.
        /// </summary>
        public void ButtonCalculate1000mV_Click(object sender, EventArgs e)
        {
            ModuleCalibration.Calculate1000mVReferansParameter();

            bool AllResultsPresent = !string.IsNullOrEmpty(TextBoxResult50mV.Text)
                && !string.IsNullOrEmpty(TextBoxResult100mV.Text)
                && !string.IsNullOrEmpty(TextBoxResult1000mV.Text)
                && !string.IsNullOrEmpty(TextBoxResultResistance.Text);

            ButtonTransferParameters.Enabled = AllResultsPresent;
        }

        /// <summary>
        /// Hands the calculated parameters to ModuleCalibration, then enables TimerCommandArray,
        /// the same timer the step handlers below use to send queued commands.
        /// </summary>
        public void ButtonTransferParameters_Click(object sender, EventArgs e)
        {
            ModuleCalibration.TransferParameterToDevice();
            TimerCommandArray.Enabled = true;
        }

        private void DisableButtons()
        {
            SetCalibrationButtons(false);
        }

        private void EnabledCalibrationButtons()
        {
            SetCalibrationButtons(true);
        }

        /// <summary>
        /// Switches all eight start and calculate buttons of the four reference ranges together;
        /// DisableButtons and EnabledCalibrationButtons are thin wrappers around it.
        /// </summary>
        private void SetCalibrationButtons(bool Enable)
        {
            ButtonStart100mV.Enabled = Enable;
            ButtonStart1000mV.Enabled = Enable;
            ButtonStart50mV.Enabled = Enable;
            ButtonStartResistance.Enabled = Enable;
            ButtonCalculate100mV.Enabled = Enable;
            ButtonCalculate1000mV.Enabled = Enable;
            ButtonCalculate50mV.Enabled = Enable;
            ButtonCalculateResistance.Enabled = Enable;
        }

        /// <summary>
        /// Lets a caller with only an event signature run the send-command handler; sender and
        /// event args pass through unchanged.
        /// </summary>
        public void DoAutoCommand(object sender, EventArgs e)
        {
            ButtonSendCommand_Click(sender, e);
        }

        #endregion

        #region OPM calibration state manager

        /// <summary>
        /// Runs one step of the OPM current-output calibration per timer tick. From InitCalibration
        /// it tunes P0417 toward 40000 in the 4 mA pass, then P0416 toward 200000 in the 20 mA
        /// pass, saves and ends at CalibrationStop. Each tuning stage increments the output, waits,
        /// has the Martel form take a reading and compares it with the target, and an overshoot
        /// steps back with a decrement. Wait counts are in ticks, so real delays scale with the
        /// timer interval.
        /// </summary>
        public void TimerOPMCalibrationStateManager_Tick(object sender, EventArgs e)
        {
            // Holds either the parsed reading (step 1 range check) or the target of the current
            // pass; it stays 0 when parsing fails, and the range check treats 0 as an error.
            uint TargetCurrent = 0;

            // The timer is off while the handler runs and is turned back on at the end only when
            // the mode isn't CalibrationStop, so reaching CalibrationStop is what ends the
            // polling.
            TimerOPMCalibrationStateManager.Enabled = false;

            switch (ModuleCalibration.OPMCalibrationMode)
            {
                case ModuleCalibration.OPMCalibrationState.InitCalibration:
                    FormMartel3001.Default.Show();
                    ButtonAutoCalibrationStop.Enabled = true;
                    ButtonAutoCalibration.Enabled = false;
                    // Fixed starting points for the tuning, 2560 for P0417 and 13568 for P0416;
                    // the search moves upward from these values unless a reading overshoots.
                    ModuleFactory.PC_P0417.Value = 2560;
                    ModuleFactory.PC_P0416.Value = 13568;
                    TextBoxCalibration4mA.Text = ModuleFactory.PC_P0417.StringValue;
                    TextBoxCalibration20mA.Text = ModuleFactory.PC_P0416.StringValue;
                    // Toggle to force the CheckedChanged handler to run
                    RadioButton4mA.Checked = false;
                    RadioButton4mA.Checked = true;
                    // Four_mA_Calibration picks both the target (40000 or 200000) and
                    // TestCurrent's reference for the whole pass; it is cleared only in
                    // Ready_4mA_Calibration when the 20 mA pass starts.
                    Four_mA_Calibration = true;
                    ModuleCalibration.RunningOPMCalibration = true;
                    // WaitInitCalibration is never left by this handler; the tick keeps polling
                    // with no action until the mode is moved on from outside this handler.
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitInitCalibration;
                    break;

                // Step 1 (coarse, 100 steps)
                case ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_1:
                    // The step size comes from the Tag of the button passed as sender, not from
                    // its name; ButtonInc1000_Click adds 256 for Tag 100, 16 for Tag 10 and 1 for
                    // Tag 1 to the parameter picked by the radio buttons, and queues the writes.
                    ButtonInc1000_Click(ButtonInc100, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_1;
                    break;
                // Re-arms the wait counter to 8 on every tick without changing the mode, so the
                // full 8-tick settle delay is ready whenever the mode is moved to
                // WaitStabilCurrentValue_1 from outside this handler.
                case ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_1:
                    WaitForValueTime = 8;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitStabilCurrentValue_1:
                    // With the counter at 8, CountDownWaitTime returns true on the eighth tick
                    // (8→7…1→0), so the read starts about eight timer intervals after the wait
                    // began.
                    if (CountDownWaitTime())
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_1;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_1:
                    // Arms the 8-tick wait before triggering the meter read, so ReadCurrentValue_1
                    // gives the Martel form time to fill its text box.
                    WaitForValueTime = 8;
                    FormMartel3001.Default.ButtonReadMartel_Click(null, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.ReadCurrentValue_1;
                    break;
                case ModuleCalibration.OPMCalibrationState.ReadCurrentValue_1:
                    if (!CountDownWaitTime())
                    {
                        break;
                    }
                    // The reading is taken from the Martel form's current text box; the text "Low
                    // value" counts as an error.
                    CurrentStringValue = FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text;
                    if (CurrentStringValue == "Low value")
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationCurrentError;
                    }
                    else
                    {
                        try
                        {
                            // Non-numeric text fails int.Parse and a negative number fails
                            // Convert.ToUInt32; either exception is swallowed and TargetCurrent
                            // stays 0, which the next check sends to CalibrationCurrentError.
                            TargetCurrent = Convert.ToUInt32(int.Parse(CurrentStringValue));
                        }
                        catch (Exception)
                        {
                        }

                        // Coarse plausibility bands: below 30000, 50001–189999 and above 210000
                        // are errors; 30001–39999 and 190000–200000 step up again without a fine
                        // check; the rest (exactly 30000, 40000–50000, 200001–210000) goes to
                        // CalculateCurrentValue_1. For example 35000 loops back to another
                        // increment, while 40050 moves on to the fine comparison.
                        if (TargetCurrent < 30000)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationCurrentError;
                        }
                        else if (TargetCurrent >= 30001 && TargetCurrent <= 39999)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_1;
                        }
                        else if (TargetCurrent >= 50001 && TargetCurrent <= 189999)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationCurrentError;
                        }
                        else if (TargetCurrent >= 190000 && TargetCurrent <= 200000)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_1;
                        }
                        else if (TargetCurrent > 210000)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationCurrentError;
                        }
                        else
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_1;
                        }
                    }
                    // Runs after every outcome, including the error paths, so the debug log also
                    // shows the reading that stopped the calibration.
                    LogCurrent(1);
                    break;
                case ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_1:
                    // If parsing fails, the loop goes to CalibrationCurrentError.
                    ParseCurrentValue();
                    // The early break keeps the error state set by ParseCurrentValue from being
                    // overwritten by the comparison below.
                    if (ModuleCalibration.OPMCalibrationMode == ModuleCalibration.OPMCalibrationState.CalibrationCurrentError) break;
                    TargetCurrent = Four_mA_Calibration ? 40000u : 200000u;
                    // Within 100 of the target counts as done (see TestCurrent); a reading below
                    // the target steps up again, and one at or above target+100 steps back one
                    // increment of this size. For example, a 4 mA pass reading of 40250 is not
                    // within 100 and not below 40000, so it goes to BackOneCurrentDecad_1.
                    if (TestCurrent((uint)CurrentValue, Four_mA_Calibration))
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration;
                    }
                    else if (CurrentValue < TargetCurrent)
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_1;
                    }
                    else
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_1;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_1:
                    // Undoes one coarse step with the decrement handler, again sized by the
                    // sender's Tag, then parks in WaitForBackCommand_1, which this handler never
                    // leaves on its own.
                    ButtonDec1000_Click(ButtonDec100, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitForBackCommand_1;
                    break;

                // Step 2 (10 steps)
                case ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_2:
                    // Same cycle as step 1 with the finer button; ReadCurrentValue_2 below skips
                    // step 1's range bands, so any text reaches the comparison.
                    ButtonInc1000_Click(ButtonInc10, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_2;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_2:
                    WaitForValueTime = 8;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitStabilCurrentValue_2:
                    if (CountDownWaitTime())
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_2;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_2:
                    WaitForValueTime = 8;
                    FormMartel3001.Default.ButtonReadMartel_Click(null, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.ReadCurrentValue_2;
                    break;
                case ModuleCalibration.OPMCalibrationState.ReadCurrentValue_2:
                    if (CountDownWaitTime())
                    {
                        // Logs as soon as the wait ends and leaves all checking to
                        // CalculateCurrentValue_2, where non-numeric text becomes
                        // CalibrationCurrentError.
                        CurrentStringValue = FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text;
                        LogCurrent(2);
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_2;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_2:
                    // Reparses the stored text into CurrentValue; on failure ParseCurrentValue has
                    // already set CalibrationCurrentError, which the following break keeps.
                    ParseCurrentValue();
                    if (ModuleCalibration.OPMCalibrationMode == ModuleCalibration.OPMCalibrationState.CalibrationCurrentError) break;
                    TargetCurrent = Four_mA_Calibration ? 40000u : 200000u;
                    // An overshoot in this stage goes to BackOneCurrentDecad_2, so the stage's own
                    // step is undone rather than a coarse one.
                    if (TestCurrent((uint)CurrentValue, Four_mA_Calibration))
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration;
                    }
                    else if (CurrentValue < TargetCurrent)
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_2;
                    }
                    else
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_2;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_2:
                    // Undoes one step of the middle size and parks in WaitForBackCommand_2.
                    ButtonDec1000_Click(ButtonDec10, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitForBackCommand_2;
                    break;

                // Step 3 (single steps)
                case ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_3:
                    // Single-unit steps; from here on step 3 and step 4 both increment with
                    // ButtonInc1.
                    ButtonInc1000_Click(ButtonInc1, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_3;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_3:
                    WaitForValueTime = 8;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitStabilCurrentValue_3:
                    if (CountDownWaitTime())
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_3;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_3:
                    WaitForValueTime = 8;
                    FormMartel3001.Default.ButtonReadMartel_Click(null, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.ReadCurrentValue_3;
                    break;
                case ModuleCalibration.OPMCalibrationState.ReadCurrentValue_3:
                    if (CountDownWaitTime())
                    {
                        CurrentStringValue = FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text;
                        LogCurrent(3);
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_3;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_3:
                    ParseCurrentValue();
                    if (ModuleCalibration.OPMCalibrationMode == ModuleCalibration.OPMCalibrationState.CalibrationCurrentError) break;
                    TargetCurrent = Four_mA_Calibration ? 40000u : 200000u;
                    if (TestCurrent((uint)CurrentValue, Four_mA_Calibration))
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration;
                    }
                    else if (CurrentValue < TargetCurrent)
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_3;
                    }
                    else
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_3;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_3:
                    // Undoes one single step and parks in WaitForBackCommand_3.
                    ButtonDec1000_Click(ButtonDec1, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitForBackCommand_3;
                    break;

                // Step 4 (fine tuning)
                case ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_4:
                    // Step 4 increments with the same button as step 3, but it reads with its own
                    // wait time and picks its back-step from the size of the overshoot.
                    ButtonInc1000_Click(ButtonInc1, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_4;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitParameterCommandUpdate_4:
                    WaitForValueTime = 8;
                    break;
                case ModuleCalibration.OPMCalibrationState.WaitStabilCurrentValue_4:
                    if (CountDownWaitTime())
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_4;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.StartReadCurrentValue_4:
                    // Only this stage uses WaitReadFineTime instead of 8 ticks for the meter read.
                    WaitForValueTime = WaitReadFineTime;
                    FormMartel3001.Default.ButtonReadMartel_Click(null, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.ReadCurrentValue_4;
                    break;
                case ModuleCalibration.OPMCalibrationState.ReadCurrentValue_4:
                    if (CountDownWaitTime())
                    {
                        CurrentStringValue = FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text;
                        LogCurrent(4);
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_4;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.CalculateCurrentValue_4:
                    ParseCurrentValue();
                    if (ModuleCalibration.OPMCalibrationMode == ModuleCalibration.OPMCalibrationState.CalibrationCurrentError) break;
                    TargetCurrent = Four_mA_Calibration ? 40000u : 200000u;
                    if (TestCurrent((uint)CurrentValue, Four_mA_Calibration))
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration;
                    }
                    else if (CurrentValue < TargetCurrent)
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStartWriteParameters_4;
                    }
                    else
                    {
                        // The overshoot above the target is mapped to a back-step size. For the 20
                        // mA target of 200000, a reading of 201500 (1500) backs off by a coarse
                        // step, 200250 (250) by a middle step, and 200100 (100) by a single step
                        // through BackOneCurrentDecad_4.
                        long Deviation = CurrentValue - TargetCurrent;
                        if (Deviation > 1000)
                        {
                            // Reuses step 1's back path: a coarse decrement, then a wait in
                            // WaitForBackCommand_1.
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_1;
                        }
                        else if (Deviation > 100)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_2;
                        }
                        else if (Deviation > 20)
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_4;
                        }
                        else
                        {
                            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration;
                        }
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.BackOneCurrentDecad_4:
                    // Single-step back path for step 4, parking in WaitForBackCommand_4.
                    ButtonDec1000_Click(ButtonDec1, null);
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitForBackCommand_4;
                    break;

                // Despite its name, this state ends both passes; the flag decides whether the 20
                // mA pass starts or saving follows.
                case ModuleCalibration.OPMCalibrationState.Ready_4mA_Calibration:
                    if (Four_mA_Calibration)
                    {
                        // 4 mA done, continue with 20 mA
                        Four_mA_Calibration = false;
                        // Checking RadioButton20mA fires its CheckedChanged handler, which sends
                        // P0416 as P0418, and makes the step handlers work on P0416 from now on.
                        // The mode then waits in WaitInitCalibration, as after the first start.
                        RadioButton20mA.Checked = true;
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitInitCalibration;
                    }
                    else
                    {
                        ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.SaveCalibrationParamters;
                    }
                    break;
                case ModuleCalibration.OPMCalibrationState.SaveCalibrationParamters:
                    // The mode is set to the wait state before UpdateOPMCalibrationParameters
                    // runs, so a mode set during that call is not overwritten here.
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.WaitSaveCalibrationParameters;
                    ModuleCalibration.UpdateOPMCalibrationParameters();
                    break;
                case ModuleCalibration.OPMCalibrationState.CalibrationReady:
                    TimerOPMCalibrationStateManager.Enabled = false;
                    // Reports success through StatusDeviceManager; the block after the switch then
                    // handles CalibrationStop, re-enabling ButtonAutoCalibration and clearing
                    // ICTTimeOutMangaer.
                    ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.ReadyOPMCalibration;
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
                    ModuleCalibration.RunningOPMCalibration = false;
                    break;
                case ModuleCalibration.OPMCalibrationState.CalibrationStop:
                    // Only reached when the mode was already CalibrationStop at tick time; the
                    // block after the switch does the same clean-up.
                    ButtonAutoCalibration.Enabled = true;
                    break;
                case ModuleCalibration.OPMCalibrationState.CalibrationError:
                    // Both error states record a status and drop to CalibrationStop in the same
                    // tick, so the timer stops right after.
                    ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.ErrorCalibration;
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
                    break;
                case ModuleCalibration.OPMCalibrationState.CalibrationCurrentError:
                    ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.ErrorCalibrationCurrent;
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
                    break;

                // States that are advanced from elsewhere
                case ModuleCalibration.OPMCalibrationState.WaitInitCalibration:
                case ModuleCalibration.OPMCalibrationState.WaitForBackCommand_1:
                case ModuleCalibration.OPMCalibrationState.WaitForBackCommand_2:
                case ModuleCalibration.OPMCalibrationState.WaitForBackCommand_3:
                case ModuleCalibration.OPMCalibrationState.WaitForBackCommand_4:
                case ModuleCalibration.OPMCalibrationState.WaitSaveCalibrationParameters:
                    break;

                // Any other mode value stops the calibration rather than leaving the timer
                // polling.
                default:
                    ModuleCalibration.RunningOPMCalibration = false;
                    ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
                    break;
            }

            if (ModuleCalibration.OPMCalibrationMode != ModuleCalibration.OPMCalibrationState.CalibrationStop)
            {
                TimerOPMCalibrationStateManager.Enabled = true;
            }
            else
            {
                TimerOPMCalibrationStateManager.Enabled = false;
                ButtonAutoCalibration.Enabled = true;
                // This reset runs on every path that ends in CalibrationStop, including the error
                // states and the default case.
                ModuleCalibration.ICTTimeOutMangaer = 0;
                ModuleCalibration.RunningOPMCalibration = false;
            }
        }

        /// <summary>
        /// Decrements the wait counter; returns true when the wait time has run out.
        /// </summary>
        private bool CountDownWaitTime()
        {
            // Guarding the decrement keeps the counter from going below zero, so a counter already
            // at 0 makes every call return true at once.
            if (WaitForValueTime > 0)
            {
                WaitForValueTime--;
            }
            return WaitForValueTime <= 0;
        }

        /// <summary>
        /// On a parse error CurrentValue keeps its previous value and the state becomes
        /// CalibrationCurrentError.
        /// </summary>
        private void ParseCurrentValue()
        {
            // int.Parse also throws for null text, and the catch turns that into the same error
            // state.
            try
            {
                CurrentValue = int.Parse(CurrentStringValue);
            }
            catch (Exception)
            {
                ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationCurrentError;
            }
        }

        private void LogCurrent(int StateNumber)
        {
            // Logs only when LogValue is set; each line carries the stage number (1–4) passed by
            // the caller.
            if (LogValue)
            {
                FormDebugView.Default.RichTextBoxAnswer.AppendText("Current = " + CurrentStringValue + " State " + StateNumber + " \r\n");
            }
        }

        /// <summary>
        /// Accepts a reading strictly less than 100 away from the reference: 40000 for the 4 mA
        /// pass (39901–40099) and 200000 otherwise (199901–200099). A reading of 40100 fails with a
        /// difference of exactly 100.
        /// </summary>
        private bool TestCurrent(uint MeassuredValue, bool Low)
        {
            uint Reference = Low ? 40000u : 200000u;
            uint Difference;

            // Subtracting in the order that keeps the result non-negative stops the unsigned
            // difference from wrapping.
            if (MeassuredValue >= Reference)
            {
                Difference = MeassuredValue - Reference;
            }
            else
            {
                Difference = Reference - MeassuredValue;
            }

            return Difference < 100;
        }

        #endregion

        #region Current instrument

        /// <summary>
        /// Checks the configured instrument choice, stores the result in CurrenInstrumenStatus and
        /// shows a message box for each invalid case. Valid setups are Martel "On" with a port
        /// other than "Select port" (the Agilent settings are then not checked), or Martel "Off"
        /// with exactly one of Agilent_34405A and Agilent_34410A set to "On". Any value other than
        /// "On" or "Off" in the Martel or 34405A setting is rejected.
        /// </summary>
        private void SetUpCurrentMeasuring()
        {
            // Starts as valid and is cleared by any failed check below.
            CurrenInstrumenStatus = true;

            switch (ModuleCalibration.Martel_Is_Measuring)
            {
                case "On":
                    if (ModuleCalibration.MartelComPort == "Select port")
                    {
                        CurrenInstrumenStatus = false;
                        MessageBox.Show(" Martelport is not valid");
                    }
                    break;

                case "Off":
                    switch (ModuleCalibration.Agilent_34405A)
                    {
                        case "Off":
                            if (ModuleCalibration.Agilent_34410A != "On")
                            {
                                CurrenInstrumenStatus = false;
                                MessageBox.Show("Not valid setup for Agilent_34410A");
                            }
                            break;
                        case "On":
                            if (ModuleCalibration.Agilent_34410A != "Off")
                            {
                                CurrenInstrumenStatus = false;
                                MessageBox.Show("Not valid setup for Agilent_34410A");
                            }
                            break;
                        default:
                            CurrenInstrumenStatus = false;
                            MessageBox.Show("Not valid setup for Agilent_34405A");
                            break;
                    }
                    break;

                default:
                    CurrenInstrumenStatus = false;
                    MessageBox.Show("Not valid setup for Martel");
                    break;
            }
        }

        private bool ReadCurrent(ref uint Current, ref string CurrentString, ref string CurrentHexString)
        {
            Current = 0;
            CurrentString = "";
            CurrentHexString = "";
            return CurrenInstrumenStatus;
        }

        #endregion

        #region Tab pages

        /// <summary>
        /// Reads the factory parameters on the first visit only; ReadFactoryParameters is shared
        /// with TabPage33_Enter, so whichever tab is entered first does the read.
        /// </summary>
        public void TabPage17_Enter(object sender, EventArgs e)
        {
            if (!ReadFactoryParameters)
            {
                ButtonReadFactoryPM_Click(this, e);
                ReadFactoryParameters = true;
            }
        }

        /// <summary>
        /// On the first visit this only starts the factory read and returns, so the OPM text boxes
        /// and the output selection are set up only from the second entry on.
        /// </summary>
        public void TabPage33_Enter(object sender, EventArgs e)
        {
            if (!ReadFactoryParameters)
            {
                ButtonReadFactoryPM_Click(this, e);
                ReadFactoryParameters = true;
                return;
            }

            // Convert.ToInt64 compares the boxed values numerically whatever their type;
            // OPMInitParameters runs only when both parameters equal uint.MaxValue.
            if (Convert.ToInt64(ModuleFactory.PC_P0416.Value) == uint.MaxValue && Convert.ToInt64(ModuleFactory.PC_P0417.Value) == uint.MaxValue)
            {
                ModuleCalibration.OPMInitParameters();
            }

            TextBoxCalibration4mA.Text = ModuleFactory.PC_P0417.StringValue;
            TextBoxCalibration20mA.Text = ModuleFactory.PC_P0416.StringValue;

            // Toggle the selected radio button so its CheckedChanged handler resends P0418
            if (RadioButton20mA.Checked)
            {
                RadioButton20mA.Checked = false;
                RadioButton20mA.Checked = true;
            }
            else if (RadioButton4mA.Checked)
            {
                RadioButton4mA.Checked = false;
                RadioButton4mA.Checked = true;
            }
            else
            {
                // With neither button checked, checking RadioButton4mA fires its handler, which
                // sends P0417 as P0418.
                RadioButton4mA.Checked = true;
            }

            FormMartel3001.Default.RadioButtonOn.Checked = true;
        }

        /// <summary>
        /// Leaving the tab writes uint.MaxValue into P0418 and queues its write with the same
        /// CommandArray, ParameterStatus and TimerCommandArray sequence the step handlers use.
        /// </summary>
        public void TabPage33_Leave(object sender, EventArgs e)
        {
            ModuleFactory.PC_P0418.Value = uint.MaxValue;
            ModuleFormParameter.GetParameter("P0418");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
            ModuleFormParameter.CommandArray[1] = "Factory\\P0418\\Write";
            ModuleFormParameter.CommandArray[2] = "";
            ModuleC220Globals.ParameterStatus = 1;
            TimerCommandArray.Enabled = true;
        }

        #endregion

        #region Current output adjustment

        /// <summary>
        /// Raises the output parameter chosen by the radio buttons by the step named in the
        /// sender's Tag: 1000 adds 4096, 100 adds 256, 10 adds 16 and 1 adds 1, each masked to 16
        /// bits. Any other Tag leaves the value unchanged, though the writes are still queued. The
        /// sender must be a Button, or the cast throws.
        /// </summary>
        public void ButtonInc1000_Click(object sender, EventArgs e)
        {
            Button StepButton = (Button)sender;
            // Convert.ToInt32 turns a null Tag into 0, which matches no case and so changes
            // nothing.
            int Step = Convert.ToInt32(StepButton.Tag);

            if (RadioButton20mA.Checked)
            {
                switch (Step)
                {
                    case 1000:
                        // Masking with 65535 wraps within 16 bits: 65280 + 256 = 65536 becomes 0.
                        ModuleFactory.PC_P0416.Value = (Convert.ToUInt32(ModuleFactory.PC_P0416.Value) + 4096u) & 65535u;
                        break;
                    case 100:
                        ModuleFactory.PC_P0416.Value = (Convert.ToUInt32(ModuleFactory.PC_P0416.Value) + 256u) & 65535u;
                        break;
                    case 10:
                        ModuleFactory.PC_P0416.Value = (Convert.ToUInt32(ModuleFactory.PC_P0416.Value) + 16u) & 65535u;
                        break;
                    case 1:
                        ModuleFactory.PC_P0416.Value = (Convert.ToUInt32(ModuleFactory.PC_P0416.Value) + 1u) & 65535u;
                        break;
                }
                TextBoxCalibration20mA.Text = ModuleFactory.PC_P0416.StringValue;
                ModuleFormParameter.GetParameter("P0416");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0416.StringValue;
                // P0418 mirrors the adjusted parameter, so its queued write carries the same
                // value; the two commands go in slots 1 and 2, with an empty slot 3 after them.
                ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0416.Value;
                ModuleFormParameter.GetParameter("P0418");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
                ModuleFormParameter.CommandArray[1] = "Factory\\P0416\\Write";
                ModuleFormParameter.CommandArray[2] = "Factory\\P0418\\Write";
                ModuleFormParameter.CommandArray[3] = "";
            }
            else
            {
                switch (Step)
                {
                    case 1000:
                        ModuleFactory.PC_P0417.Value = (Convert.ToInt32(ModuleFactory.PC_P0417.Value) + 4096) & 65535;
                        break;
                    case 100:
                        ModuleFactory.PC_P0417.Value = (Convert.ToInt32(ModuleFactory.PC_P0417.Value) + 256) & 65535;
                        break;
                    case 10:
                        ModuleFactory.PC_P0417.Value = (Convert.ToInt32(ModuleFactory.PC_P0417.Value) + 16) & 65535;
                        break;
                    case 1:
                        ModuleFactory.PC_P0417.Value = (Convert.ToInt32(ModuleFactory.PC_P0417.Value) + 1) & 65535;
                        break;
                }
                TextBoxCalibration4mA.Text = ModuleFactory.PC_P0417.StringValue;
                ModuleFormParameter.GetParameter("P0417");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0417.StringValue;
                ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0417.Value;
                ModuleFormParameter.GetParameter("P0418");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
                ModuleFormParameter.CommandArray[1] = "Factory\\P0417\\Write";
                ModuleFormParameter.CommandArray[2] = "Factory\\P0418\\Write";
                ModuleFormParameter.CommandArray[3] = "";
            }
            // Slots 4 and 5 are also cleared before ParameterStatus and the timer start the send.
            ModuleFormParameter.CommandArray[4] = "";
            ModuleFormParameter.CommandArray[5] = "";
            ModuleC220Globals.ParameterStatus = 1;
            TimerCommandArray.Enabled = true;
        }

        /// <summary>
        /// Mirror image of ButtonInc1000_Click: subtracts 4096, 256, 16 or 1 according to the Tag,
        /// masks to 16 bits, then updates P0418 and queues the same two writes.
        /// </summary>
        public void ButtonDec1000_Click(object sender, EventArgs e)
        {
            Button StepButton = (Button)sender;
            int Step = Convert.ToInt32(StepButton.Tag);

            if (RadioButton20mA.Checked)
            {
                switch (Step)
                {
                    case 1000:
                        // The signed subtraction can go negative; masking the two's-complement
                        // result wraps it into 0–65535, so 100 - 256 = -156 becomes 65380.
                        ModuleFactory.PC_P0416.Value = (Convert.ToInt32(ModuleFactory.PC_P0416.Value) - 4096) & 65535;
                        break;
                    case 100:
                        ModuleFactory.PC_P0416.Value = (Convert.ToInt32(ModuleFactory.PC_P0416.Value) - 256) & 65535;
                        break;
                    case 10:
                        ModuleFactory.PC_P0416.Value = (Convert.ToInt32(ModuleFactory.PC_P0416.Value) - 16) & 65535;
                        break;
                    case 1:
                        ModuleFactory.PC_P0416.Value = (Convert.ToInt32(ModuleFactory.PC_P0416.Value) - 1) & 65535;
                        break;
                }
                TextBoxCalibration20mA.Text = ModuleFactory.PC_P0416.StringValue;
                ModuleFormParameter.GetParameter("P0416");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0416.StringValue;
                ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0416.Value;
                ModuleFormParameter.GetParameter("P0418");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
                ModuleFormParameter.CommandArray[1] = "Factory\\P0416\\Write";
                ModuleFormParameter.CommandArray[2] = "Factory\\P0418\\Write";
                ModuleFormParameter.CommandArray[3] = "";
            }
            else
            {
                switch (Step)
                {
                    case 1000:
                        // unchecked lets the unsigned subtraction wrap instead of throwing in a
                        // checked build; the mask then gives the same 16-bit result as the signed
                        // branch, so 100 - 256 also becomes 65380.
                        ModuleFactory.PC_P0417.Value = unchecked(Convert.ToUInt32(ModuleFactory.PC_P0417.Value) - 4096u) & 65535u;
                        break;
                    case 100:
                        ModuleFactory.PC_P0417.Value = unchecked(Convert.ToUInt32(ModuleFactory.PC_P0417.Value) - 256u) & 65535u;
                        break;
                    case 10:
                        ModuleFactory.PC_P0417.Value = unchecked(Convert.ToUInt32(ModuleFactory.PC_P0417.Value) - 16u) & 65535u;
                        break;
                    case 1:
                        ModuleFactory.PC_P0417.Value = unchecked(Convert.ToUInt32(ModuleFactory.PC_P0417.Value) - 1u) & 65535u;
                        break;
                }
                TextBoxCalibration4mA.Text = ModuleFactory.PC_P0417.StringValue;
                ModuleFormParameter.GetParameter("P0417");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0417.StringValue;
                ModuleFactory.PC_P0418.Value = ModuleFactory.PC_P0417.Value;
                ModuleFormParameter.GetParameter("P0418");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
                ModuleFormParameter.CommandArray[1] = "Factory\\P0417\\Write";
                ModuleFormParameter.CommandArray[2] = "Factory\\P0418\\Write";
                ModuleFormParameter.CommandArray[3] = "";
            }
            ModuleFormParameter.CommandArray[4] = "";
            ModuleC220Globals.ParameterStatus = 1;
            TimerCommandArray.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking; acting only when Checked is true
        /// means each false/true toggle elsewhere sends exactly one write.
        /// </summary>
        public void RadioButton20mA_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton20mA.Checked)
            {
                SendOutputParameter(ModuleFactory.PC_P0416.Value);
            }
        }

        public void RadioButton4mA_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton4mA.Checked)
            {
                SendOutputParameter(ModuleFactory.PC_P0417.Value);
            }
        }

        /// <summary>
        /// Copies the given value into P0418 and queues a single P0418 write, followed by an empty
        /// slot 2; both radio-button handlers use it when the selected output changes.
        /// </summary>
        private void SendOutputParameter(object OutputValue)
        {
            ModuleFactory.PC_P0418.Value = OutputValue;
            ModuleFormParameter.GetParameter("P0418");
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0418.StringValue;
            ModuleFormParameter.CommandArray[1] = "Factory\\P0418\\Write";
            ModuleFormParameter.CommandArray[2] = "";
            ModuleC220Globals.ParameterStatus = 1;
            TimerCommandArray.Enabled = true;
        }

        #endregion
    }
}
