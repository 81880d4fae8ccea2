/*
 * Runs the factory-parameter part of the 520 calibration. It writes progress text to the
 * calibration log or the main log, and moves the shared calibration state machine from its wait
 * states to the next step. It also fills the factory parameters from the calibration form, copies
 * them into the factory parameter block, and loads parameter values from default user and factory
 * files. Every parameter write passes through the shared AnswerText box before it is applied, so
 * these steps must not run interleaved. StatusCalibration520Manager carries both progress and
 * error states to callers, and AutoProductionCalibration sends errors to StationErrString instead
 * of a message box.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using static MineTra.ModuleFormParameter;
using static MineTra.ModuleFactory;
using static MineTra.Module220Global;

namespace MineTra
{
    internal sealed partial class ModuleCalibration
    {
        /// <summary>
        /// Appends NewLine exactly as given, with no line break added, so callers must supply their
        /// own. Calibration selects the calibration form's box and MyOperator selects the operator
        /// output; both may be set in one call.
        /// </summary>
        public static void UpDateRichBox(string NewLine, bool Calibration, bool MyOperator)
        {
            if (Calibration)
            {
                FormCalibration520.Default.RichTextBoxAutoCalibration_520.AppendText(Conversions.ToString(NewLine));
                // Scrolling to the caret after each append keeps the newest text in view.
                FormCalibration520.Default.RichTextBoxAutoCalibration_520.ScrollToCaret();
            }

            if (MyOperator)
            {
                // The operator output depends on CalibrationStation: station 6 logs to the main
                // form, station 5 shows a message box, and any other station value gives no
                // operator output at all.
                switch (CalibrationStation)
                {
                    case 5:
                        System.Windows.Forms.MessageBox.Show("Removed Code SNS");
                        break;
                    case 6:
                        FormMainScorpion.Default.RichTextLog.AppendText(Conversions.ToString(NewLine));
                        FormMainScorpion.Default.RichTextLog.ScrollToCaret();
                        break;
                }
            }
        }

        /// <summary>
        /// Advances the calibration manager one step, from a wait state to the step that follows
        /// it. For example, CurrentWaitReadyOPM becomes IPMStartCalibration. NotInitialized is left
        /// untouched, the listed error states and Finish stay as they are, and every other state
        /// without a case here turns into ErrorNextState.
        /// </summary>
        public static void NextStateAutoCalibration()
        {
            if (StatusCalibration520Manager != Calibration520ManagerStates.NotInitialized)
            {
                switch (StatusCalibration520Manager)
                {
                    // Leaving the factory-file wait also clears StartReadAllFactoryParameters. It
                    // is the only case here that changes anything besides the state.
                    case Calibration520ManagerStates.FacoryFileWait:
                        ModuleFormParameter.StartReadAllFactoryParameters = false;
                        StatusCalibration520Manager = Calibration520ManagerStates.FactoryParameterUpdate;
                        break;

                    // The current-calibration waits each hand over to their matching step, ending
                    // in CurrentReadyOPM after the current register reset.
                    case Calibration520ManagerStates.CurrentWait4mACalibrationOPM:
                        StatusCalibration520Manager = Calibration520ManagerStates.CurrentStartReadOPM;
                        break;

                    case Calibration520ManagerStates.CurrentWaitReadyOPM:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMStartCalibration;
                        break;

                    case Calibration520ManagerStates.CurrentWaitStartCheckLow:
                        StatusCalibration520Manager = Calibration520ManagerStates.CurrentControlLow;
                        break;

                    case Calibration520ManagerStates.CurrentWaitStartCheckHigh:
                        StatusCalibration520Manager = Calibration520ManagerStates.CurrentControlHigh;
                        break;

                    case Calibration520ManagerStates.CurrentWaitResetCurrentRegister:
                        StatusCalibration520Manager = Calibration520ManagerStates.CurrentReadyOPM;
                        break;

                    case Calibration520ManagerStates.IPMWaitLowVoltageConnect:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMLowVoltageStart;
                        break;

                    case Calibration520ManagerStates.IPMWaitLowVoltage:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMWaitLowVoltage;
                        break;

                    case Calibration520ManagerStates.IPMWaitHighVoltage:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMWaitHighVoltage;
                        break;

                    case Calibration520ManagerStates.IPMWaitResistanceConnect:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMResistanceStart;
                        break;

                    case Calibration520ManagerStates.IPMWaitResistance:
                        StatusCalibration520Manager = Calibration520ManagerStates.IPMWaitResistance;
                        break;

                    // From here the waits lead through the parameter transfer and then the IPM and
                    // OPM saves, each wait handing over to the step after it.
                    case Calibration520ManagerStates.WaitDisConnectInSignal:
                        StatusCalibration520Manager = Calibration520ManagerStates.TransferParameters;
                        break;

                    case Calibration520ManagerStates.TransferWaitParameters:
                        StatusCalibration520Manager = Calibration520ManagerStates.DelayBeforeSaveIPM;
                        break;

                    case Calibration520ManagerStates.SaveWaitIPMParameters:
                        StatusCalibration520Manager = Calibration520ManagerStates.DelayBeforeSaveOPM;
                        break;

                    case Calibration520ManagerStates.SaveWaitOPMParameters:
                        StatusCalibration520Manager = Calibration520ManagerStates.SaveOPMParametersReady;
                        break;

                    // The user parameter transfer has its own wait, ending in
                    // SaveUserParametersReady, apart from the IPM and OPM save chain.
                    case Calibration520ManagerStates.TransferWaitUserParameters:
                        StatusCalibration520Manager = Calibration520ManagerStates.SaveUserParametersReady;
                        break;

                    // The voltage and resistance set waits each end in their matching Ready state.
                    case Calibration520ManagerStates.SetLowVoltageWait:
                        StatusCalibration520Manager = Calibration520ManagerStates.SetLowVoltageReady;
                        break;

                    case Calibration520ManagerStates.SetHighVoltageWait:
                        StatusCalibration520Manager = Calibration520ManagerStates.SetHighVoltageReady;
                        break;

                    case Calibration520ManagerStates.SetResistanceWait:
                        StatusCalibration520Manager = Calibration520ManagerStates.SetResistanceReady;
                        break;

                    // These end and error states are kept unchanged, so a later call cannot
                    // overwrite an error or the finish state with ErrorNextState.
                    case Calibration520ManagerStates.ErrorIPMLowVoltage:
                    case Calibration520ManagerStates.ErrorIPMHighVoltage:
                    case Calibration520ManagerStates.ErrorIPMResistance:
                    case Calibration520ManagerStates.Finish:
                        break;

                    // An unlisted state becomes ErrorNextState instead of being ignored, so a call
                    // at the wrong time shows up in the state.
                    default:
                        {
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorNextState;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Fills the factory parameters from the calibration form and writes each one through
        /// WriteToFORM. It then adds the article number, the HART serial number and fixed values.
        /// Returns false only when SetupNewHartSerialNumber fails; in that case the state becomes
        /// ErrorHartNumber and nothing after that step is written.
        /// </summary>
        private static bool SetFactoryParameters()
        {
            bool returnValue = false;
            string IntString = "";
            // returnValue starts as true and is changed only on the HART serial setup failure
            // path.
            returnValue = true;

            // Product, Specification, Device Version
            FormCalibration520.Default.ComboBoxProductSelect.Update();
            // The product text from the combo box goes into both PC_P0002 and PC_P0248. PC_P0002
            // later chooses the set of constants for PC_P0602 to PC_P0604.
            PC_P0002.Value = FormCalibration520.Default.ComboBoxProductSelect.Text;
            WriteToFORM(PC_P0002.ParameterName, Conversions.ToString(PC_P0002.StringValue));
            FormCalibration520.Default.ComboBoxProductSelect.Update();
            PC_P0248.Value = FormCalibration520.Default.ComboBoxProductSelect.Text;
            WriteToFORM(PC_P0248.ParameterName, Conversions.ToString(PC_P0248.StringValue));
            FormCalibration520.Default.TextBoxDeviceVersion.Update();
            PC_P0003.Value = FormCalibration520.Default.TextBoxDeviceVersion.Text;
            WriteToFORM(PC_P0003.ParameterName, Conversions.ToString(PC_P0003.StringValue));
            // With KeepSerialNumber set, PC_P0004 keeps its current value and the serial number
            // box is not read.
            if (!KeepSerialNumber)
            {
                FormCalibration520.Default.TextBoxDeviceSerialNumber.Update();
                PC_P0004.Value = FormCalibration520.Default.TextBoxDeviceSerialNumber.Text;
                WriteToFORM(PC_P0004.ParameterName, Conversions.ToString(PC_P0004.StringValue));
            }

            PC_P0005.Value = FormCalibration520.Default.TextBoxDeviceVONumber.Text;
            WriteToFORM(PC_P0005.ParameterName, Conversions.ToString(PC_P0005.StringValue));

            // Article Number is written together with Hart ID

            IntString = Strings.Mid(PC_P0204.Value.ToString(), 1, 2) + "-" + Strings.Mid(PC_P0405.Value.ToString(), 1, 2);
            // IntString joins the first two characters of PC_P0204 and of PC_P0405 with a dash.
            // For example, "12345" and "AB9" give "12-AB", and a value shorter than two characters
            // adds only what it has. The same string is then written into both parameters and
            // shown in the article number box.
            PC_P0204.Value = IntString;
            WriteToFORM(PC_P0204.ParameterName, Conversions.ToString(PC_P0204.StringValue));
            PC_P0405.Value = IntString;
            WriteToFORM(PC_P0405.ParameterName, Conversions.ToString(PC_P0405.StringValue));

            // Hart Article Number

            FormCalibration520.Default.TextBoxDeviceArticleNumber.Text = IntString;

            // Hart Serial Number

            if (!Conversions.ToBoolean(DialogCalibration.Default.SetupNewHartSerialNumber()))
            {
                // A false result from the HART serial number setup stops the method here, before
                // PC_P0605 and the fixed values below are set.
                returnValue = false;
                StatusCalibration520Manager = Calibration520ManagerStates.ErrorHartNumber;
                return returnValue;
            }

            // PC_P0605 is replaced only when the dialog asks for an updated HART serial number;
            // otherwise it keeps its value.
            if (DialogCalibration.Default.UpdateHARTSerialNumber)
            {
                try
                {
                    PC_P0605.Value = DialogCalibration.Default.TextBox_PC_0605.Text;
                    WriteToFORM(PC_P0605.ParameterName, Conversions.ToString(PC_P0605.StringValue));
                }
                catch (Exception ex)
                {
                    // A failure while setting PC_P0605 sets ErrorHartNumber but does not return.
                    // The fixed values below are still written and the method returns true, so
                    // callers see this failure only through the state and the error text.
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorHartNumber;
                    if (!AutoProductionCalibration)
                    {
                        System.Windows.Forms.MessageBox.Show(Conversions.ToString("Error in parameter 0605" + ex.ToString()));
                    }
                    else
                    {
                        StationErrString = Conversions.ToString("Error in parameter 0605" + ex.ToString());
                    }
                }
            }

            // The product name chooses the constants for PC_P0602 to PC_P0604: product text
            // containing "520" anywhere takes the first set, and all other text takes the second.
            if (PC_P0002.Value.ToString().Contains("520"))
            {
                PC_P0602.Value = 23531;
                WriteToFORM(PC_P0602.ParameterName, Conversions.ToString(PC_P0602.StringValue));
                PC_P0603.Value = 91;
                WriteToFORM(PC_P0603.ParameterName, Conversions.ToString(PC_P0603.StringValue));
                PC_P0604.Value = 91;
                WriteToFORM(PC_P0604.ParameterName, Conversions.ToString(PC_P0604.StringValue));
            }
            else
            {
                PC_P0602.Value = 17875;
                WriteToFORM(PC_P0602.ParameterName, Conversions.ToString(PC_P0602.StringValue));
                PC_P0603.Value = 69;
                WriteToFORM(PC_P0603.ParameterName, Conversions.ToString(PC_P0603.StringValue));
                PC_P0604.Value = 69;
                WriteToFORM(PC_P0604.ParameterName, Conversions.ToString(PC_P0604.StringValue));
            }

            // These values are written for every product, after the product-dependent ones.
            PC_P0416.Value = 13728;
            WriteToFORM(PC_P0416.ParameterName, Conversions.ToString(PC_P0416.StringValue));
            PC_P0417.Value = 2736;
            WriteToFORM(PC_P0417.ParameterName, Conversions.ToString(PC_P0417.StringValue));
            // PC_P0418 takes the value just set in PC_P0417, so the two match after this method.
            PC_P0418.Value = PC_P0417.Value;
            WriteToFORM(PC_P0418.ParameterName, Conversions.ToString(PC_P0418.StringValue));
            return returnValue;
        }

        /// <summary>
        /// Assigns each factory parameter held in ModuleFactory to the field of the same name in
        /// DEVICE_Factory_Parameter_BLock. It covers the groups 0000 to 0005, 0200 to 0249, 0400 to
        /// 0423 and 0600 to 0605. A new factory parameter must be added here as well, or the block
        /// will not carry it.
        /// </summary>
        private static void CoopyFactoryPMToBlock()
        {
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0000 = ModuleFactory.PC_P0000;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0001 = ModuleFactory.PC_P0001;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0002 = ModuleFactory.PC_P0002;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0003 = ModuleFactory.PC_P0003;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0004 = ModuleFactory.PC_P0004;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0005 = ModuleFactory.PC_P0005;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0200 = ModuleFactory.PC_P0200;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0201 = ModuleFactory.PC_P0201;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0202 = ModuleFactory.PC_P0202;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0203 = ModuleFactory.PC_P0203;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0204 = ModuleFactory.PC_P0204;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0205 = ModuleFactory.PC_P0205;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0206 = ModuleFactory.PC_P0206;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0207 = ModuleFactory.PC_P0207;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0208 = ModuleFactory.PC_P0208;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0209 = ModuleFactory.PC_P0209;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0210 = ModuleFactory.PC_P0210;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0211 = ModuleFactory.PC_P0211;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0212 = ModuleFactory.PC_P0212;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0213 = ModuleFactory.PC_P0213;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0214 = ModuleFactory.PC_P0214;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0215 = ModuleFactory.PC_P0215;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0216 = ModuleFactory.PC_P0216;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0217 = ModuleFactory.PC_P0217;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0218 = ModuleFactory.PC_P0218;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0219 = ModuleFactory.PC_P0219;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0220 = ModuleFactory.PC_P0220;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0221 = ModuleFactory.PC_P0221;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0222 = ModuleFactory.PC_P0222;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0223 = ModuleFactory.PC_P0223;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0224 = ModuleFactory.PC_P0224;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0225 = ModuleFactory.PC_P0225;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0226 = ModuleFactory.PC_P0226;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0227 = ModuleFactory.PC_P0227;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0228 = ModuleFactory.PC_P0228;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0229 = ModuleFactory.PC_P0229;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0230 = ModuleFactory.PC_P0230;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0231 = ModuleFactory.PC_P0231;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0232 = ModuleFactory.PC_P0232;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0233 = ModuleFactory.PC_P0233;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0234 = ModuleFactory.PC_P0234;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0235 = ModuleFactory.PC_P0235;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0236 = ModuleFactory.PC_P0236;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0237 = ModuleFactory.PC_P0237;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0238 = ModuleFactory.PC_P0238;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0239 = ModuleFactory.PC_P0239;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0240 = ModuleFactory.PC_P0240;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0241 = ModuleFactory.PC_P0241;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0242 = ModuleFactory.PC_P0242;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0243 = ModuleFactory.PC_P0243;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0244 = ModuleFactory.PC_P0244;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0245 = ModuleFactory.PC_P0245;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0246 = ModuleFactory.PC_P0246;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0247 = ModuleFactory.PC_P0247;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0248 = ModuleFactory.PC_P0248;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0249 = ModuleFactory.PC_P0249;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0400 = ModuleFactory.PC_P0400;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0401 = ModuleFactory.PC_P0401;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0402 = ModuleFactory.PC_P0402;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0403 = ModuleFactory.PC_P0403;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0404 = ModuleFactory.PC_P0404;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0405 = ModuleFactory.PC_P0405;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0406 = ModuleFactory.PC_P0406;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0407 = ModuleFactory.PC_P0407;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0408 = ModuleFactory.PC_P0408;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0409 = ModuleFactory.PC_P0409;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0410 = ModuleFactory.PC_P0410;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0411 = ModuleFactory.PC_P0411;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0412 = ModuleFactory.PC_P0412;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0413 = ModuleFactory.PC_P0413;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0414 = ModuleFactory.PC_P0414;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0415 = ModuleFactory.PC_P0415;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0416 = ModuleFactory.PC_P0416;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0417 = ModuleFactory.PC_P0417;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0418 = ModuleFactory.PC_P0418;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0419 = ModuleFactory.PC_P0419;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0420 = ModuleFactory.PC_P0420;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0421 = ModuleFactory.PC_P0421;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0422 = ModuleFactory.PC_P0422;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0423 = ModuleFactory.PC_P0423;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0600 = ModuleFactory.PC_P0600;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0601 = ModuleFactory.PC_P0601;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0602 = ModuleFactory.PC_P0602;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0603 = ModuleFactory.PC_P0603;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0604 = ModuleFactory.PC_P0604;
            ModuleFactory.DEVICE_Factory_Parameter_BLock.PC_P0605 = ModuleFactory.PC_P0605;
        }

        /// <summary>
        /// Looks up the parameter by name through GetParameter, then puts the new value, converted
        /// to text, into the shared AnswerText box.
        /// </summary>
        private static void WriteToFORM(string ParameterNemae, object NewValue)
        {
            _ = GetParameter(ParameterNemae);
            ModuleFormParameter.AnswerText.Text = Conversions.ToString(NewValue);
        }

        /// <summary>
        /// Reads a user file line by line, where each line holds a parameter name, one space and
        /// the value, and applies every known parameter through FormParameter.UpdateParameter.
        /// Returns false if the file cannot be opened, or if any line names an unknown parameter or
        /// fails to apply. The good lines are still applied in that case.
        /// </summary>
        private static bool ReadDefaultUserFile(string UserFile)
        {
            bool returnValue;
            returnValue = true;
            try
            {
                using (var MyReader = new System.IO.StreamReader(System.IO.File.Open(UserFile, System.IO.FileMode.Open)))
                {
                    string InputText = null;
                    do
                    {
                        InputText = Conversions.ToString(MyReader.ReadLine());
                        if (InputText is object)
                        {
                            var baseParameter = default(PM_Base);
                            string PMString = null;
                            string ValueString = null;
                            int SepPosition = default;
                            // Only the first space splits the line, so the value may itself
                            // contain spaces. Example: "PC_P0002 ABC" has its separator at 8,
                            // which gives the name "PC_P0002" and, from 1-based position 10, the
                            // value "ABC".
                            SepPosition = InputText.IndexOf(" ");
                            // A line with no space, including an empty line, gives a separator of
                            // -1. Strings.Left then throws outside the inner try, the outer
                            // handler returns false, and the remaining lines are not read.
                            PMString = Strings.Left(InputText, SepPosition);
                            ValueString = Strings.Mid(InputText, SepPosition + 2);
                            try
                            {
                                baseParameter = (PM_Base)GetParameter(PMString);
                                // An empty ParameterName from the lookup marks an unknown name;
                                // that line is skipped and the result becomes false.
                                if (!string.IsNullOrEmpty(baseParameter.ParameterName))
                                {
                                    // As in WriteToFORM, the value passes through the shared
                                    // AnswerText box before UpdateParameter reads it back.
                                    ModuleFormParameter.AnswerText.Text = ValueString;
                                    FormParameter.Default.UpdateParameter(baseParameter, ModuleFormParameter.AnswerText.Text);
                                }
                                else
                                {
                                    returnValue = false;
                                }
                            }
                            catch (Exception)
                            {
                                // A lookup or update that throws counts the same as an unknown
                                // name: the line is skipped and reading goes on with the next one.
                                returnValue = false;
                            }

                        }
                    }
                    while (InputText is object); // E of do
                    MyReader.Close();
                }
            }
            catch (Exception)
            {
                // Reached when the file cannot be opened or read, or when a line has no space.
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Loads a factory file in the same "name value" format as the user file and applies each
        /// known parameter. It returns nothing; problems are reported per line, by message box in
        /// manual runs or in StationErrString during automatic production. In StationErrString each
        /// new error replaces the previous text, so only the last one remains.
        /// </summary>
        private static void ReadDefaultFactoryFile(string FactoryFile)
        {
            try
            {
                using (var MyReader = new System.IO.StreamReader(System.IO.File.Open(FactoryFile, System.IO.FileMode.Open)))
                {
                    string InputText = null;
                    do
                    {
                        InputText = Conversions.ToString(MyReader.ReadLine());
                        if (InputText is object)
                        {
                            var Parameter = default(PM_Base);
                            string PMString = null;
                            string ValueString = null;
                            int SepPosition = default;
                            SepPosition = InputText.IndexOf(" ");
                            // The split is the same as in the user file: a line without a space
                            // throws here and ends the whole read through the outer handler.
                            PMString = Strings.Left(InputText, SepPosition);
                            ValueString = Strings.Mid(InputText, SepPosition + 2);
                            try
                            {
                                Parameter = (PM_Base)GetParameter(PMString);
                                // An unknown name is reported with the name exactly as it was read
                                // from the file, and reading continues.
                                if (!string.IsNullOrEmpty(Parameter.ParameterName))
                                {
                                    ModuleFormParameter.AnswerText.Text = ValueString;
                                    FormParameter.Default.UpdateParameter(Parameter, ModuleFormParameter.AnswerText.Text);
                                }
                                else if (!AutoProductionCalibration)
                                {
                                    System.Windows.Forms.MessageBox.Show(Conversions.ToString("Parameter is not valid / " + PMString));
                                }
                                else
                                {
                                    StationErrString = Conversions.ToString("Parameter is not valid / " + PMString);
                                }
                            }
                            catch (Exception)
                            {
                                // An exception from the lookup or update gives the same message as
                                // an unknown name, so the two cases cannot be told apart in the
                                // report.
                                if (!AutoProductionCalibration)
                                {
                                    System.Windows.Forms.MessageBox.Show(Conversions.ToString("Parameter is not valid / " + PMString));
                                }
                                else
                                {
                                    StationErrString = Conversions.ToString("Parameter is not valid / " + PMString);
                                }
                            }

                        }
                    }
                    while (InputText is object); // E of do
                    MyReader.Close();
                }
            }
            catch (Exception ex)
            {
                // When the file cannot be opened or read, or a line has no space, the read ends
                // here and the report includes the exception text.
                if (!AutoProductionCalibration)
                {
                    System.Windows.Forms.MessageBox.Show(Conversions.ToString("The file could not be read:" + ex.ToString()));
                }
                else
                {
                    StationErrString = Conversions.ToString("The file could not be read:" + ex.ToString());
                }
            }
        }

        private static void SaveLogFile(string SerialNumber)
        {
        }
    }
}
