/*
 * Runs a step-by-step calibration sequence on this form. A timer tick handler works through a
 * state machine held in ModuleCalibration.IPMCalibrationMode, measuring a 100 mV, 1000 mV, 50 mV
 * and resistance input in turn and then handing the results to parameter transfer. Each
 * measurement follows the same path: a Start state clears old results and configures the
 * instrument through ButtonSetParameter_Click, a StartLog state builds an "E"/"00" command and
 * turns on auto-test, a Calculate state reads the log file and derives median and reference
 * values, and a Ready state either ends the run or chains on to the next measurement. The
 * per-measurement Start buttons mark a single-step run by setting their caption to "Wait", which
 * the Ready states read back. Wait states do nothing, so the mode has to be moved on from outside
 * the tick handler while the timer keeps polling.
 */
using MineTra.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows;
using System.Windows.Forms;

namespace MineTra
{
    public partial class FormParameter : Form
    {

        /// <summary>
        /// Runs one state-machine step per tick. The shared flags
        /// Module220Global.AutoProductionCalibration and ModuleCalibration.AutoCalibrationRunning
        /// replace operator prompts and advance an outer manager state.
        /// </summary>
        public void TimerCalibrationStateManager_Tick(object sender, EventArgs e)
        {
            // The timer is off while a step runs, so a step that shows a modal message box gets no
            // further ticks meanwhile. If any call in the step throws, the re-enable after the
            // switch is skipped and the sequence halts with the timer off.
            TimerIPMCalibrationStateManager.Enabled = false;
            // Each case does one of three things: it moves the mode on, leaves it unchanged (the
            // Wait states) or ends in Done. The check after the switch then decides whether
            // polling continues.
            switch (ModuleCalibration.IPMCalibrationMode)
            {
                // Entry point of a full run (set by ButtonStartCalibration_Click) and of a single
                // 100 mV run (set by ButtonStart100mV_Click). Old 100 mV results are cleared so
                // that stale values cannot reach the transfer step.
                case ModuleCalibration.IPMCalibrationState.Start100mV:
                    {
                        RichTextBoxFilter.Clear();
                        ModuleCalibration.ClearAllValue();
                        TextBoxResult100mV.Text = "";
                        TextBoxResult100mV_Decimal.Text = "";
                        TextBoxResultRef100mV.Text = "";
                        TextBoxResultRef100mV_Decimal.Text = "";
                        TextBox100mVNoMedian.Text = "";
                        ModuleCalibration.Max100mV_AD = 0;
                        ModuleCalibration.Median100mV_AD = 0;
                        ModuleCalibration.Min100mV_AD = 0;
                        ModuleCalibration.NoOfMedian100mV_AD = 0;
                        // Transfer and save stay disabled until a new set of references exists.
                        // Only ReadyResistance, CalibrationReady or Done enable them again.
                        ButtonSaveAtoB.Enabled = false;
                        ButtonTransferParameters.Enabled = false;
                        // Only the 100 mV start checks this radio button on the FormMartel3001
                        // default instance. The 1000 mV, 50 mV and resistance starts leave it as
                        // it is.
                        FormMartel3001.Default.RadioButtonOn.Checked = true;
                        // In auto-production mode no prompt appears and the step goes straight on
                        // to configuration.
                        if (!Module220Global.AutoProductionCalibration)
                            Interaction.MsgBox("Connect 100mV");
                        // The radio button has to be set before ButtonSetParameter_Click, because
                        // that method picks Setup_100mV from whichever measurement radio button is
                        // checked.
                        RadioButtonVoltageHigh100mV.Checked = true;
                        // The mode is set to the wait state before configuring. After the call
                        // returns, ticks idle until the mode is set to StartLog100mV from outside
                        // this handler.
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitStart100mV;
                        ButtonSetParameter_Click(sender, e);
                        break;
                    }

                // Starts logging 100 mV samples. It raises the running and reference-connected
                // flags, reads the sample count, builds a command and turns on auto-test.
                case ModuleCalibration.IPMCalibrationState.StartLog100mV:
                    {
                        ModuleCalibration.RunningIPMCalibration = true;
                        ModuleCalibration.IsReferensConnectedTest = true;
                        try
                        {
                            // int.Parse throws on empty, non-numeric or out-of-range text such as
                            // "", "abc" or "99999999999", which lands in the catch and falls back
                            // to 115. A negative entry such as "-5" parses and is used as it is.
                            ModuleCalibration.SamplesCounter = int.Parse(TextBoxNumberOfSamples.Text);
                        }
                        catch (Exception)
                        {
                            // An operator run gets a message box. An auto-production run stores
                            // the same text in StationErrString instead, so no dialog waits for
                            // input.
                            if (!Module220Global.AutoProductionCalibration)
                                Interaction.MsgBox("Not a value Samples is set to deafault = 115)");
                            else
                                Module220Global.StationErrString = "Not a value Samples is set to deafault = 115)";
                            ModuleCalibration.SamplesCounter = 115;
                        }

                        LabelCalibrationStatus.Text = "Measuring 100mV";
                        TextBox_Command_Mode.Text = "0";
                        TextBox_Command_Mode.Text = "E";
                        // The mode, type and string boxes are the inputs to BuildNewCommandString.
                        // Its result is read back from LabelCommandString on the next line.
                        TextBox_Command_Type.Text = "00";
                        TextBox_Command_String.Text = "";
                        ModuleFormParameter.BuildNewCommandString();
                        // The built command is copied from the label into the shared
                        // GlobalCommandString.
                        ModuleFormParameter.GlobalCommandString = LabelCommandString.Text;
                        // Turns on TimerAutoTest and AutoRun. The start-button captions are not
                        // touched, so a "Wait" marker set earlier survives to the Ready state.
                        ButtonAutoTestOn_Click(sender, e);
                        // Ticks idle here until the mode is set to Calculate100mV from outside
                        // this handler.
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitLog100mV;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.Calculate100mV:
                    {
                        LabelCalibrationStatus.Text = "Calculate 100mV";
                        // The log file is read first. The two calculations follow in a fixed
                        // order: median first, then reference.
                        ModuleCalibration.ReadLogfile();
                        // The mode moves to Ready100mV before the calculations run. The next tick
                        // therefore goes to Ready100mV whatever they produce, unless one of them
                        // throws and leaves the timer off.
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Ready100mV;
                        ModuleCalibration.CalculateMedian100mVParameter();
                        ModuleCalibration.Calculate100mVReferansParameter();
                        break;
                    }

                // Chooses between ending a single-step run and chaining a full run. Example: after
                // ButtonStart100mV_Click the caption is "Wait", so it is reset to "Start" and the
                // run ends at CalibrationReady. With any other caption the run continues at
                // Start1000mV.
                case ModuleCalibration.IPMCalibrationState.Ready100mV:
                    {
                        LabelCalibrationStatus.Text = "Ready 100mV";
                        // `?? ""` turns a null caption into an empty string before the comparison.
                        if ((ButtonStart100mV.Text ?? "") == "Wait")
                        {
                            ButtonStart100mV.Text = "Start";
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationReady;
                            break;
                        }
                        else
                        {
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Start1000mV;
                        }

                        break;
                    }

                // Same reset as Start100mV, applied to the 1000 mV results. It is reached from
                // Ready100mV in a full run or on its own from ButtonStart1000mV_Click, and shows
                // no operator prompt.
                case ModuleCalibration.IPMCalibrationState.Start1000mV:
                    {
                        RichTextBoxFilter.Clear();
                        ModuleCalibration.ClearAllValue();
                        TextBoxResult1000mV.Text = "";
                        TextBoxResult1000mV_Decimal.Text = "";
                        TextBoxResultRef1000mV.Text = "";
                        TextBoxResultRef1000mV_Decimal.Text = "";
                        TextBox1000mVNoMedian.Text = "";
                        ModuleCalibration.Max1000mV_AD = 0;
                        ModuleCalibration.Median1000mV_AD = 0;
                        ModuleCalibration.Min1000mV_AD = 0;
                        ModuleCalibration.NoOfMedian1000mV_AD = 0;
                        ButtonSaveAtoB.Enabled = false;
                        ButtonTransferParameters.Enabled = false;
                        // With this radio button checked, ButtonSetParameter_Click calls
                        // Setup_1000mV.
                        RadioButtonVoltageHigh_1000mV.Checked = true;
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitStart1000mV;
                        ButtonSetParameter_Click(sender, e);
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.StartLog1000mV:
                    {
                        ModuleCalibration.RunningIPMCalibration = true;
                        ModuleCalibration.IsReferensConnectedTest = true;
                        try
                        {
                            // Same sample-count rule as the 100 mV log: unparsable text falls back
                            // to 115.
                            ModuleCalibration.SamplesCounter = int.Parse(TextBoxNumberOfSamples.Text);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                                Interaction.MsgBox("Not a value Samples is set to deafault = 115)");
                            else
                                Module220Global.StationErrString = "Not a value Samples is set to deafault = 115)";
                            ModuleCalibration.SamplesCounter = 115;
                        }

                        // Unlike StartLog100mV, this step writes only "E" to the mode box.
                        LabelCalibrationStatus.Text = "Measuring 1000mV";
                        TextBox_Command_Mode.Text = "E";
                        TextBox_Command_Type.Text = "00";
                        TextBox_Command_String.Text = "";
                        ModuleFormParameter.BuildNewCommandString();
                        ModuleFormParameter.GlobalCommandString = LabelCommandString.Text;
                        ButtonAutoTestOn_Click(sender, e);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitLog1000mV;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.Calculate1000mV:
                    {
                        LabelCalibrationStatus.Text = "Calculate 1000mV";
                        // Same order as the 100 mV calculation: read the log, set the Ready mode,
                        // calculate the median, then the reference.
                        ModuleCalibration.ReadLogfile();
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Ready1000mV;
                        ModuleCalibration.CalculateMedian1000mVParameter();
                        ModuleCalibration.Calculate1000mVReferansParameter();
                        break;
                    }

                // A full run continues at StartResistance, so the 50 mV step is skipped. Among the
                // handlers here, only ButtonStart50mV_Click enters Start50mV.
                case ModuleCalibration.IPMCalibrationState.Ready1000mV:
                    {
                        LabelCalibrationStatus.Text = "Ready 1000mV";
                        if ((ButtonStart1000mV.Text ?? "") == "Wait")
                        {
                            ButtonStart1000mV.Text = "Start";
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationReady;
                        }
                        else
                        {
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.StartResistance;
                        }

                        break;
                    }

                // Clears the 50 mV results for a single 50 mV run.
                case ModuleCalibration.IPMCalibrationState.Start50mV:
                    {
                        RichTextBoxFilter.Clear();
                        ModuleCalibration.ClearAllValue();
                        TextBoxResult50mV.Text = "";
                        TextBoxResult50mV_Decimal.Text = "";
                        TextBoxResultRef50mV.Text = "";
                        TextBoxResultRef50mV_Decimal.Text = "";
                        TextBox50mVNoMedian.Text = "";
                        ModuleCalibration.Max50mV_AD = 0;
                        ModuleCalibration.Median50mV_AD = 0;
                        ModuleCalibration.Min50mV_AD = 0;
                        ModuleCalibration.NoOfMedian50mV_AD = 0;
                        ButtonSaveAtoB.Enabled = false;
                        ButtonTransferParameters.Enabled = false;
                        // With RadioButtonVoltageLow_50mV checked, ButtonSetParameter_Click calls
                        // Setup_Low_100mV.
                        RadioButtonVoltageLow_50mV.Checked = true;
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitStart50mV;
                        ButtonSetParameter_Click(sender, e);
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.StartLog50mV:
                    {
                        ModuleCalibration.RunningIPMCalibration = true;
                        ModuleCalibration.IsReferensConnectedTest = true;
                        try
                        {
                            // Same 115 fallback when the sample count cannot be parsed.
                            ModuleCalibration.SamplesCounter = int.Parse(TextBoxNumberOfSamples.Text);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                                Interaction.MsgBox("Not a value Samples is set to deafault = 115)");
                            else
                                Module220Global.StationErrString = "Not a value Samples is set to deafault = 115)";
                            ModuleCalibration.SamplesCounter = 115;
                        }

                        LabelCalibrationStatus.Text = "Measuring 50mV";
                        TextBox_Command_Mode.Text = "E";
                        TextBox_Command_Type.Text = "00";
                        TextBox_Command_String.Text = "";
                        ModuleFormParameter.BuildNewCommandString();
                        ModuleFormParameter.GlobalCommandString = LabelCommandString.Text;
                        ButtonAutoTestOn_Click(sender, e);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitLog50mV;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.Calculate50mV:
                    {
                        LabelCalibrationStatus.Text = "Calculate 50mV";
                        // Same read-then-calculate order, with Ready50mV set before the
                        // calculations.
                        ModuleCalibration.ReadLogfile();
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Ready50mV;
                        ModuleCalibration.CalculateMedian50mVParameter();
                        ModuleCalibration.Calculate50mVReferansParameter();
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.Ready50mV:
                    {
                        LabelCalibrationStatus.Text = "Ready 50mV";
                        // A single-step 50 mV run calls Calculate50mVReferansParameter once more
                        // before ending at CalibrationReady.
                        if ((ButtonStart50mV.Text ?? "") == "Wait")
                        {
                            ModuleCalibration.Calculate50mVReferansParameter();
                            ButtonStart50mV.Text = "Start";
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationReady;
                            break;
                        }
                        else
                        {
                            // Otherwise the run chains on to the resistance measurement.
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.StartResistance;
                        }

                        // In auto-production mode the prompt is skipped; the mode is already
                        // StartResistance.
                        if (Module220Global.AutoProductionCalibration)
                            break;
                        // CALIBRATION_RESISTOR must equal one of four constants, each with its own
                        // prompt; for example 1000000u shows "Connect 1000.000 Ohm". Any other
                        // value shows "Not defined" and overrides the mode with CalibrationError,
                        // so the next tick reports ERROR instead of measuring.
                        if (ModuleCalibration.CALIBRATION_RESISTOR == 4000000u)
                            Interaction.MsgBox("Connect 4000.000 Ohm");
                        else if (ModuleCalibration.CALIBRATION_RESISTOR == 1000000u)
                            Interaction.MsgBox("Connect 1000.000 Ohm");
                        else if (ModuleCalibration.CALIBRATION_RESISTOR == 600000u)
                            Interaction.MsgBox("Connect 600.000 Ohm");
                        else if (ModuleCalibration.CALIBRATION_RESISTOR == 400000u)
                            Interaction.MsgBox("Connect 400.000 Ohm");
                        else
                        {
                            Interaction.MsgBox("Not defined");
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationError;
                        }

                        break;
                    }

                // Resistance measurement start. It is reached from Ready1000mV or Ready50mV when
                // chaining, or from ButtonStartResistance_Click.
                case ModuleCalibration.IPMCalibrationState.StartResistance:
                    {
                        RichTextBoxFilter.Clear();
                        ModuleCalibration.ClearAllValue();
                        TextBoxResultResistance.Text = "";
                        TextBoxResultResistance_Decimal.Text = "";
                        TextBoxResultRefResistance.Text = "";
                        TextBoxResultRefResistance_Decimal.Text = "";
                        TextBoxResistanceNoMedian.Text = "";
                        ModuleCalibration.MaxResistance_AD = 0;
                        ModuleCalibration.MedianResistance_AD = 0;
                        ModuleCalibration.MinResistance_AD = 0;
                        ModuleCalibration.NoOfMedianResistance_AD = 0;
                        ButtonSaveAtoB.Enabled = false;
                        ButtonTransferParameters.Enabled = false;
                        RadioButtonResistance.Checked = true;
                        // Set before the resistor check, so that an unknown resistor value below
                        // can replace it with CalibrationError.
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitStartResistance;
                        // The resistor value is checked and prompted for only in operator mode. In
                        // operator mode the same prompt appears here even if Ready50mV has just
                        // shown it.
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            if (ModuleCalibration.CALIBRATION_RESISTOR == 4000000u)
                                Interaction.MsgBox("Connect 4000.000 Ohm");
                            else if (ModuleCalibration.CALIBRATION_RESISTOR == 1000000u)
                                Interaction.MsgBox("Connect 1000.000 Ohm");
                            else if (ModuleCalibration.CALIBRATION_RESISTOR == 600000u)
                                Interaction.MsgBox("Connect 600.000 Ohm");
                            else if (ModuleCalibration.CALIBRATION_RESISTOR == 400000u)
                                Interaction.MsgBox("Connect 400.000 Ohm");
                            else
                            {
                                Interaction.MsgBox("Not defined");
                                ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationError;
                            }
                        }

                        // ButtonSetParameter_Click runs even when the mode has just become
                        // CalibrationError. RadioButtonResistance leads it to Setup_Resistance, so
                        // the instrument is still configured before the next tick reports ERROR.
                        LabelCalibrationStatus.Text = "Configuring Martel";
                        ButtonSetParameter_Click(sender, e);
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.StartLogResistance:
                    {
                        ModuleCalibration.RunningIPMCalibration = true;
                        ModuleCalibration.IsReferensConnectedTest = true;
                        try
                        {
                            // Same sample-count parsing with the 115 fallback.
                            ModuleCalibration.SamplesCounter = int.Parse(TextBoxNumberOfSamples.Text);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                                Interaction.MsgBox("Not a value Samples is set to deafault = 115)");
                            else
                                Module220Global.StationErrString = "Not a value Samples is set to deafault = 115)";
                            ModuleCalibration.SamplesCounter = 115;
                        }

                        // The label always reads 1000 Ohm, whatever CALIBRATION_RESISTOR holds.
                        LabelCalibrationStatus.Text = "Measuring 1000 Ohm";
                        TextBox_Command_Mode.Text = "E";
                        TextBox_Command_Type.Text = "00";
                        TextBox_Command_String.Text = "";
                        ModuleFormParameter.BuildNewCommandString();
                        ModuleFormParameter.GlobalCommandString = LabelCommandString.Text;
                        ButtonAutoTestOn_Click(sender, e);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitLogResistance;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.CalculateResistance:
                    {
                        LabelCalibrationStatus.Text = "Calculate 1000 ohm";
                        // Same order as the voltage steps, with ReadyResistance set before the
                        // median and reference calculations.
                        ModuleCalibration.ReadLogfile();
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.ReadyResistance;
                        ModuleCalibration.CalculateMedianResistanceParameter();
                        ModuleCalibration.CalculateResictanceReferansParameter();
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.ReadyResistance:
                    {
                        LabelCalibrationStatus.Text = "Ready Resistance";
                        // A single-step resistance run ends at CalibrationReady. A full run goes
                        // on to the reference and transfer stage.
                        if ((ButtonStartResistance.Text ?? "") == "Wait")
                        {
                            ButtonStartResistance.Text = "Start";
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationReady;
                        }
                        else
                        {
                            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationCalculateReferenses;
                            // Transfer and save are enabled as soon as the resistance step of a
                            // full run completes.
                            ButtonTransferParameters.Enabled = true;
                            ButtonSaveAtoB.Enabled = true;
                        }

                        break;
                    }

                // No calculation happens in this state. It updates the label and moves to the
                // transfer step on the next tick.
                case ModuleCalibration.IPMCalibrationState.CalibrationCalculateReferenses:
                    {
                        LabelCalibrationStatus.Text = "Calculate referenses";
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationTransferReferenses;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.CalibrationTransferReferenses:
                    {
                        LabelCalibrationStatus.Text = "Transfer parameters";
                        // ButtonTransferParameters_Click is invoked directly with null sender and
                        // args. ButtonSetParameter is then locked and the machine idles in
                        // WaitTransfer until the mode is changed from outside.
                        ButtonTransferParameters_Click(null, null);
                        ButtonSetParameter.Enabled = false;
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitTransfer;
                        break;
                    }

                // No case in this handler sets either save state, so the mode has to be set to
                // them from outside. Each one calls its save handler once and then idles in the
                // matching wait state.
                case ModuleCalibration.IPMCalibrationState.CalibrationSaveIPMParameters:
                    {
                        ButtonSaveIPMFactory_Click(null, null);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitSaveIPM;
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.CalibrationSaveOPMParameters:
                    {
                        ButtonSaveAllOPM_Click(null, null);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.WaitSaveOPM;
                        break;
                    }

                // Common end of every completed run, single-step or full. The mode becomes Done,
                // so the timer is not re-enabled after this tick.
                case ModuleCalibration.IPMCalibrationState.CalibrationReady:
                    {
                        ModuleCalibration.RunningIPMCalibration = false;
                        ModuleCalibration.IsReferensConnectedTest = false;
                        LabelCalibrationStatus.Text = "READY";
                        // Stops TimerAutoTest and resets every start button to an enabled "Start".
                        ButtonAutoTestOFF_Click(sender, e);
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Done;
                        if (ModuleCalibration.AutoCalibrationRunning)
                        {
                            // Moves the outer 520 manager on by one step. IPMWaitLowVoltage
                            // becomes IPMHighVoltageStart, IPMWaitHighVoltage becomes
                            // IPMWaitResistanceStartConnect, and IPMWaitResistance becomes
                            // IPMReadyCalibration. Any other manager state becomes
                            // ErrorIPMErrorMessage.
                            switch (ModuleCalibration.StatusCalibration520Manager)
                            {
                                case ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltage:
                                    {
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMHighVoltageStart;
                                        break;
                                    }

                                case ModuleCalibration.Calibration520ManagerStates.IPMWaitHighVoltage:
                                    {
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMWaitResistanceStartConnect;
                                        break;
                                    }

                                case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistance:
                                    {
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.IPMReadyCalibration;
                                        break;
                                    }

                                default:
                                    {
                                        ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMErrorMessage;
                                        break;
                                    }
                            }
                        }

                        // Transfer and save need text in the 100 mV, 1000 mV and resistance
                        // reference boxes; the 50 mV reference is not tested. Example: if the
                        // resistance reference box is empty, both buttons are disabled.
                        if (!string.IsNullOrEmpty(TextBoxResultRef100mV.Text) && !string.IsNullOrEmpty(TextBoxResultRef1000mV.Text) && !string.IsNullOrEmpty(TextBoxResultRefResistance.Text))
                        {
                            ButtonTransferParameters.Enabled = true;
                            ButtonSaveAtoB.Enabled = true;
                        }
                        else
                        {
                            ButtonTransferParameters.Enabled = false;
                            ButtonSaveAtoB.Enabled = false;
                        }

                        break;
                    }

                // Entered after an undefined calibration resistor. The label shows ERROR and the
                // mode becomes Done, which leaves the timer off after this tick.
                case ModuleCalibration.IPMCalibrationState.CalibrationError:
                    {
                        LabelCalibrationStatus.Text = "ERROR";
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Done;
                        break;
                    }

                // Set by ButtonStopCalibration_Click. If the timer is still polling a Wait state,
                // the next tick shows STOP and finishes with the timer off.
                case ModuleCalibration.IPMCalibrationState.CalibrationStop:
                    {
                        LabelCalibrationStatus.Text = "STOP";
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Done;
                        break;
                    }

                // Cleanup state. It runs only on a tick that starts with the mode already Done,
                // because the cases that set Done end their tick with the timer off. It restores
                // the buttons and captions and, under auto calibration, calls
                // NextStateAutoCalibration last.
                case ModuleCalibration.IPMCalibrationState.Done:
                    {
                        EnabledCalibrationButtons();
                        ModuleCalibration.IsReferensConnectedTest = false;
                        ButtonStart100mV.Text = "Start";
                        ButtonStart1000mV.Text = "Start";
                        ButtonStart50mV.Text = "Start";
                        ButtonStartResistance.Text = "Start";
                        ButtonStartCalibration.Enabled = true;
                        // The timer stays off: the mode remains Done, so the check after the
                        // switch does not re-enable it.
                        TimerIPMCalibrationStateManager.Enabled = false;
                        if (!string.IsNullOrEmpty(TextBoxResultRef100mV.Text) && !string.IsNullOrEmpty(TextBoxResultRef1000mV.Text) && !string.IsNullOrEmpty(TextBoxResultRefResistance.Text))
                        {
                            ButtonTransferParameters.Enabled = true;
                            ButtonSaveAtoB.Enabled = true;
                        }
                        else
                        {
                            ButtonTransferParameters.Enabled = false;
                            ButtonSaveAtoB.Enabled = false;
                        }

                        if (ModuleCalibration.AutoCalibrationRunning)
                            ModuleCalibration.NextStateAutoCalibration();
                        break;
                    }

                // None of the Wait states do anything. Since none of them is Done, the timer is
                // re-enabled after every tick and keeps polling until the mode is changed from
                // outside this handler.
                case ModuleCalibration.IPMCalibrationState.WaitStart100mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitLog100mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitStart1000mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitLog1000mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitStart50mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitLog50mV:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitStartResistance:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitLogResistance:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitTransfer:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitSaveIPM:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.WaitSaveOPM:
                    {
                        break;
                    }

                case ModuleCalibration.IPMCalibrationState.CalibrationWait:
                    {
                        break;
                    }

                // Any state without its own case shows ERROR and goes straight to Done, bypassing
                // CalibrationError.
                default:
                    {
                        LabelCalibrationStatus.Text = "ERROR";
                        ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Done;
                        break;
                    }
            }

            // Example: after a WaitLog100mV tick the timer is switched back on, while after
            // CalibrationReady, CalibrationError or CalibrationStop it stays off.
            if (ModuleCalibration.IPMCalibrationMode != ModuleCalibration.IPMCalibrationState.Done)
                TimerIPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Configures the instrument for the measurement picked by the radio buttons, then starts
        /// the command-array timer. It is called by the Start states of the state machine and
        /// directly as a button handler.
        /// </summary>
        public void ButtonSetParameter_Click(object sender, EventArgs e)
        {
            // The Martel form is shown whenever an instrument is connected. When
            // Martel_Is_Measuring is non-null, the Fluke form is shown too if either FlukeOnLine
            // or MeaTestOnLine is set; `|` evaluates both operands.
            if (ModuleCalibration.InstrumentConnected)
            {
                if (ModuleCalibration.Martel_Is_Measuring == null)
                {
                    FormMartel3001.Default.Show();
                }
                else
                {
                    FormMartel3001.Default.Show();
                    if (ModuleCalibration.FlukeOnLine | ModuleCalibration.MeaTestOnLine)
                        FormFluke525A.Default.Show();
                }
            }

            ButtonSetParameter.Enabled = false;
            // The first checked radio button in this order wins. If none is checked, no setup
            // method runs, but the stop flag is still cleared and TimerCommandArray still starts.
            if (RadioButtonVoltageHigh100mV.Checked)
                ModuleCalibration.Setup_100mV();
            else if (RadioButtonVoltageHigh_1000mV.Checked)
                ModuleCalibration.Setup_1000mV();
            else if (RadioButtonVoltageLow_50mV.Checked)
                ModuleCalibration.Setup_Low_100mV();
            else if (RadioButtonResistance.Checked)
                ModuleCalibration.Setup_Resistance();
            // Clearing GlobalStopFactoryReading undoes a stop requested by
            // ButtonStopCalibration_Click before the command timer starts.
            ModuleFormParameter.GlobalStopFactoryReading = false;
            TimerCommandArray.Enabled = true;
        }

        public void ButtonStartLog_Click(object sender, EventArgs e)
        {
            ModuleFormParameter.LastMode = "";
            LabelCommandString.Text = "\u0002E<00>\u000324";
            LabelCalibrationStatus.Text = "Run log";
            TextBox_Command_Mode.Text = "E";
            TextBox_Command_Type.Text = "00";
            TextBox_Command_String.Text = "";
            ButtonAutoTestOn_Click(sender, e);
        }

        public void ButtonStartCalibration_Click(object sender, EventArgs e)
        {
            // The Martel form is shown minimised with a taskbar entry only when the instrument is
            // both online and connected; `&` evaluates both operands.
            if (ModuleCalibration.MartelOnLine & ModuleCalibration.InstrumentConnected)
            {
                FormMartel3001.Default.ShowInTaskbar = true;
                FormMartel3001.Default.Show();
                FormMartel3001.Default.WindowState = FormWindowState.Minimized;
                if (!ModuleCalibration.MartelOnLine)
                    Interaction.MsgBox("Select a InstrumentComport");
            }

            // The modal DialogCalibration must return OK before anything starts. Any other result
            // shows a message and leaves the mode and timer as they were.
            DialogCalibration.Default.ShowDialog();
            if (DialogCalibration.Default.DialogResult == DialogResult.OK)
            {
                FormDebugView.Default.ButtonClear_Click(sender, e);
                ButtonStartCalibration.Enabled = false;
                // A full run always starts at Start100mV, with the start button locked until Done
                // or auto-test off enables it again.
                ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Start100mV;
                TimerIPMCalibrationStateManager.Enabled = true;
            }
            else
                Interaction.MsgBox("The program is disrupted");
        }

        /// <summary>
        /// Stops a run. It clears the running flag, sets the factory-reading stop flag, zeroes the
        /// sample counter, requests CalibrationStop and switches auto-test off. The state timer is
        /// not touched: if the mode is not changed before another tick runs, that tick reports
        /// STOP.
        /// </summary>
        public void ButtonStopCalibration_Click(object sender, EventArgs e)
        {
            ModuleCalibration.RunningIPMCalibration = false;
            ModuleFormParameter.GlobalStopFactoryReading = true;
            ModuleCalibration.SamplesCounter = 0;
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationStop;
            ButtonAutoTestOFF_Click(sender, e);
        }

        public void ButtonOpenView_Click(object sender, EventArgs e)
        {
            // sender is cast to Button, so a sender of another type throws InvalidCastException
            // and a null sender throws at the Text access. The new Button created on this line is
            // replaced by the cast.
            var localButton_Renamed = new System.Windows.Forms.Button();
            localButton_Renamed = (System.Windows.Forms.Button)sender;
            // The caption decides the action. Any caption other than "Open Communication View"
            // hides the debug view and sets that caption.
            if ((Conversions.ToString(localButton_Renamed.Text) ?? "") == "Open Communication View")
            {
                FormDebugView.Default.Show();
                localButton_Renamed.Text = "Close Communication View";
            }
            else
            {
                FormDebugView.Default.Hide();
                localButton_Renamed.Text = "Open Communication View";
            }
        }

        /// <summary>
        /// Starts the auto-test cycle. The counter is reset to 0, MessageReady_C220 and AutoRun are
        /// set, and only the OFF button stays usable.
        /// </summary>
        public void ButtonAutoTestOn_Click(object sender, EventArgs e)
        {
            ButtonAutoTestOn.Enabled = false;
            ButtonAutoTestOFF.Enabled = true;
            TimerAutoTest.Enabled = true;
            AutoTestCounter = 0;
            ModuleFormParameter.MessageReady_C220 = true;
            ModuleFormParameter.AutoRun = true;
        }

        /// <summary>
        /// Returns the form to idle. Every start button is re-enabled with the caption "Start",
        /// which also removes any "Wait" single-step marker, and TimerAutoTest and AutoRun are
        /// switched off.
        /// </summary>
        public void ButtonAutoTestOFF_Click(object sender, EventArgs e)
        {
            ButtonStartCalibration.Enabled = true;
            ButtonAutoTestOn.Enabled = true;
            ButtonStart100mV.Enabled = true;
            ButtonStart100mV.Text = "Start";
            ButtonStart1000mV.Enabled = true;
            ButtonStart1000mV.Text = "Start";
            ButtonStart50mV.Enabled = true;
            ButtonStart50mV.Text = "Start";
            ButtonStartResistance.Enabled = true;
            ButtonStartResistance.Text = "Start";
            ButtonAutoTestOFF.Enabled = false;
            TimerAutoTest.Enabled = false;
            ModuleFormParameter.AutoRun = false;
        }

        /// <summary>
        /// Single-step 100 mV run. DisableButtons runs first, and the "Wait" caption tells
        /// Ready100mV to stop after this measurement instead of chaining to 1000 mV.
        /// </summary>
        public void ButtonStart100mV_Click(object sender, EventArgs e)
        {
            DisableButtons();
            ButtonStart100mV.Text = "Wait";
            TextBoxResult100mV.Text = "";
            TextBoxResult100mV_Decimal.Text = "";
            TextBoxResultRef100mV.Text = "";
            TextBoxResultRef100mV_Decimal.Text = "";
            TextBox100mVNoMedian.Text = "";
            ModuleCalibration.Max100mV_AD = 0;
            ModuleCalibration.Median100mV_AD = 0;
            ModuleCalibration.Min100mV_AD = 0;
            ModuleCalibration.NoOfMedian100mV_AD = 0;
            ButtonStartCalibration.Enabled = false;
            // Setting the mode before enabling the timer makes the first tick run Start100mV,
            // which clears the same fields again and configures the instrument.
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Start100mV;
            TimerIPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Single-step 1000 mV run. The "Wait" caption makes Ready1000mV end at CalibrationReady
        /// instead of chaining to the resistance step.
        /// </summary>
        public void ButtonStart1000mV_Click(object sender, EventArgs e)
        {
            DisableButtons();
            ButtonStart1000mV.Text = "Wait";
            TextBoxResult1000mV.Text = "";
            TextBoxResult1000mV_Decimal.Text = "";
            TextBoxResultRef1000mV.Text = "";
            TextBoxResultRef1000mV_Decimal.Text = "";
            TextBox1000mVNoMedian.Text = "";
            ModuleCalibration.Max1000mV_AD = 0;
            ModuleCalibration.Median1000mV_AD = 0;
            ModuleCalibration.Min1000mV_AD = 0;
            ModuleCalibration.NoOfMedian1000mV_AD = 0;
            ButtonStartCalibration.Enabled = false;
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Start1000mV;
            TimerIPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Single-step 50 mV run and the only handler here that sets Start50mV. Its "Wait" caption
        /// makes Ready50mV recalculate the reference and end the run.
        /// </summary>
        public void ButtonStart50mV_Click(object sender, EventArgs e)
        {
            DisableButtons();
            ButtonStart50mV.Text = "Wait";
            TextBoxResult50mV.Text = "";
            TextBoxResult50mV_Decimal.Text = "";
            TextBoxResultRef50mV.Text = "";
            TextBoxResultRef50mV_Decimal.Text = "";
            TextBox50mVNoMedian.Text = "";
            ModuleCalibration.Max50mV_AD = 0;
            ModuleCalibration.Median50mV_AD = 0;
            ModuleCalibration.Min50mV_AD = 0;
            ModuleCalibration.NoOfMedian50mV_AD = 0;
            ButtonStartCalibration.Enabled = false;
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.Start50mV;
            TimerIPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Single-step resistance run. In operator mode StartResistance prompts for the resistor,
        /// and the "Wait" caption makes ReadyResistance end at CalibrationReady.
        /// </summary>
        public void ButtonStartResistance_Click(object sender, EventArgs e)
        {
            DisableButtons();
            ButtonStartResistance.Text = "Wait";
            TextBoxResultResistance.Text = "";
            TextBoxResultResistance_Decimal.Text = "";
            TextBoxResultRefResistance.Text = "";
            TextBoxResultRefResistance_Decimal.Text = "";
            TextBoxResistanceNoMedian.Text = "";
            ModuleCalibration.MaxResistance_AD = 0;
            ModuleCalibration.MedianResistance_AD = 0;
            ModuleCalibration.MinResistance_AD = 0;
            ModuleCalibration.NoOfMedianResistance_AD = 0;
            ButtonStartCalibration.Enabled = false;
            ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.StartResistance;
            TimerIPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// The button stays locked with the caption WAIT while ReadAllFile runs. If ReadAllFile
        /// throws, the button stays disabled with that caption.
        /// </summary>
        public void ButtonReadAll_Click(object sender, EventArgs e)
        {
            ButtonReadAll.Text = "WAIT";
            ButtonReadAll.Enabled = false;
            ModuleCalibration.ReadAllFile();
            ButtonReadAll.Text = "Read All";
            ButtonReadAll.Enabled = true;
            RichTextBoxFilter.Focus();
        }

        public void ButtonReadFileToConert_Click(object sender, EventArgs e)
        {
            ButtonReadFileToConert.Text = "WAIT";
            ButtonReadFileToConert.Enabled = false;
            // MakeTabFile is called with the chosen path only when the dialog returns OK.
            // Cancelling just restores the button.
            if (OpenFileDialogTabFile.ShowDialog() == DialogResult.OK)
            {
                ModuleCalibration.MakeTabFile(OpenFileDialogTabFile.FileName);
            }

            ButtonReadFileToConert.Text = "Read UserLog";
            ButtonReadFileToConert.Enabled = true;
            RichTextBoxFilter.Focus();
        }

        public void ButtonSaveCal100mV_1_Click(object sender, EventArgs e)
        {
            // Saves the calibration file under the fixed label "100mV CH1".
            ModuleCalibration.SaveCalibFile("100mV CH1");
        }

        public void ButtonCalculate100mV_Click(object sender, EventArgs e)
        {
            // Recomputes the 100 mV reference by hand, then gates transfer on all four result
            // boxes (50 mV, 100 mV, 1000 mV, resistance) rather than the three reference boxes the
            // state machine tests. Example: with no 50 mV result yet, transfer is disabled.
            ModuleCalibration.Calculate100mVReferansParameter();
            if (!string.IsNullOrEmpty(TextBoxResult50mV.Text) & !string.IsNullOrEmpty(TextBoxResult100mV.Text) & !string.IsNullOrEmpty(TextBoxResult1000mV.Text) & !string.IsNullOrEmpty(TextBoxResultResistance.Text))
                ButtonTransferParameters.Enabled = true;
            else
                ButtonTransferParameters.Enabled = false;
        }

        public void ButtonCalculateResistance_Click(object sender, EventArgs e)
        {
            // Same four-box gate on transfer after recomputing the resistance reference. The save
            // button is not changed here.
            ModuleCalibration.CalculateResictanceReferansParameter();
            if (!string.IsNullOrEmpty(TextBoxResult50mV.Text) & !string.IsNullOrEmpty(TextBoxResult100mV.Text) & !string.IsNullOrEmpty(TextBoxResult1000mV.Text) & !string.IsNullOrEmpty(TextBoxResultResistance.Text))
                ButtonTransferParameters.Enabled = true;
            else
                ButtonTransferParameters.Enabled = false;
        }

        public void ButtonCalculate50mV_Click(object sender, EventArgs e)
        {
            // Same four-box gate after recomputing the 50 mV reference. Every check is evaluated
            // because `&` does not short-circuit.
            ModuleCalibration.Calculate50mVReferansParameter();
            if (!string.IsNullOrEmpty(TextBoxResult50mV.Text) & !string.IsNullOrEmpty(TextBoxResult100mV.Text) & !string.IsNullOrEmpty(TextBoxResult1000mV.Text) & !string.IsNullOrEmpty(TextBoxResultResistance.Text))
                ButtonTransferParameters.Enabled = true;
            else
                ButtonTransferParameters.Enabled = false;
        }
    }
}
