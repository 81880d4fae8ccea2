/*
 * Runs the calibration station's device manager as a state machine, one step per timer tick. Each
 * step advances a shared timeout counter, checks the last error counter, then runs the case for
 * the current StatusDeviceManager value. Load states check the form's input and fill
 * ModuleFormParameter.CommandArray through SaveOPMParameters or SaveIPMParameters, then wait until
 * NextStateInCircuitTest moves them to a Ready state or to Errors. The HART states open the serial
 * port, send a command and decode the reply. Each Ready and error display case passes through
 * ResetButtons to WaitForStart, while UpDateC520 separately applies parameter values from two
 * setup files.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
	sealed partial class ModuleCalibration
	{
		/// <summary>
		/// The order within one call is fixed: timeout counter, then the fault-counter check, then
		/// the case for the resulting state. A state set by either check is therefore acted on in
		/// the same tick. Most action cases assign the next state themselves, so a sequence such as
		/// LoadOPMParameters, WaitOPMParameters advances one case per tick.
		/// </summary>
		public static void TimerDeviceManager() //called by form 520 timer
		{

			//do device manager tick
			FormCalibration520.Default.TextBoxManagerTimout.Text = Convert.ToString(ModuleCalibration.ICTTimeOutMangaer);
			if (StatusDeviceManager == StatusDeviceManagerStates.OpmCalibration)
			{
				// The increment stops at 701, so the counter cannot grow past it however long
				// OpmCalibration lasts.
				if (ICTTimeOutMangaer < 701)
				{
					ICTTimeOutMangaer++;
				}
				// Example: StartOPMCalibration resets the counter to 0, and it reaches 700 on the
				// 700th tick spent in OpmCalibration. The state then becomes ErrorTimeOutManager
				// and the OPM calibration mode CalibrationReady, and the switch below shows the
				// timeout text in this same tick.
				if (ICTTimeOutMangaer >= 700)
				{
					StatusDeviceManager = StatusDeviceManagerStates.ErrorTimeOutManager;
					OPMCalibrationMode = OPMCalibrationState.CalibrationReady;
				}
			}
			else
			{
				// Outside OpmCalibration the counter stops rising at 101 and is compared with
				// TIMEOUT_ICT_MANAGER instead. Start resets it in its case on every tick, so it
				// never accumulates there; the Load and Start cases reset it to 0 when they begin
				// work.
				if (ICTTimeOutMangaer < 101)
				{
					ICTTimeOutMangaer++;
				}
				if (ICTTimeOutMangaer >= TIMEOUT_ICT_MANAGER)
				{
					StatusDeviceManager = StatusDeviceManagerStates.ErrorTimeOutManager;
				}
			}
			#region fault code
			// This check runs after the timeout checks, so a fault state replaces a timeout state
			// set in the same tick. Counter at 1000 or more selects ErrorIPMReset, 10 to 999
			// selects ErrorNonRecoverable, and below 10 leaves the state alone. Either match
			// zeroes Counter, so the same count is not acted on twice.
			if (FormParameter.LastErrorCode.Status) //check if can be reset
			{
				if (FormParameter.LastErrorCode.Counter >= 1000)
				{
					StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.ErrorIPMReset;
					FormParameter.LastErrorCode.Counter = 0;
				}
				else if (FormParameter.LastErrorCode.Counter >= 10)
				{
					StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.ErrorNonRecoverable;
					FormParameter.LastErrorCode.Counter = 0;
				}
			}
			#endregion
			//transition state
			switch (StatusDeviceManager)
			{

				// Start only holds the timeout counter at zero; it has no transition of its own.
				case StatusDeviceManagerStates.Start:
					{
						//initialization
						ModuleCalibration.ICTTimeOutMangaer = 0;
						break;
					}
				// This 2x3 IPM load skips the input check used by LoadIPMParameters and passes
				// channel "2" instead of "1".
				case StatusDeviceManagerStates.LoadIPMParameters_2x3:
					{

						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "WAIT";
						ModuleCalibration.ICTTimeOutMangaer = 0;
						// clear the error
						FormParameter.LastErrorCode.ClearIPMResetError();
						// The value 5 places Counter below both fault thresholds (10 and 1000)
						// when the load begins.
						FormParameter.LastErrorCode.Counter = 5;
						// The state is set to WaitIPMParameters before SaveIPMParameters runs, so
						// an Errors state set inside that call for a bad channel is the one that
						// remains.
						StatusDeviceManager = StatusDeviceManagerStates.WaitIPMParameters;
						ModuleCalibration.SaveIPMParameters("2");
						// The command timer is enabled only after CommandArray has been filled
						// completely.
						FormParameter.Default.TimerCommandArray.Enabled = true;
						break;
					}
				case StatusDeviceManagerStates.LoadIPMParameters:
					{
						// The non-short-circuit | evaluates all four checks. Any empty field
						// (article number, hardware version, serial number or VOnumber) ends the
						// load with Errors and a message box, and nothing is queued in
						// CommandArray.
						if (String.IsNullOrEmpty(FormCalibration520.Default.TextBoxArticleNumber.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxHWVersion.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxSerialNumber.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxVOnumber.Text))
						{
							StatusDeviceManager = StatusDeviceManagerStates.Errors;
							MessageBox.Show("Input data is mising");
						}
						else
						{
							StatusChanged = false;
							FormCalibration520.Default.TextBoxStatus.Text = "WAIT";
							ModuleCalibration.ICTTimeOutMangaer = 0;
							// clear the error
							FormParameter.LastErrorCode.ClearIPMResetError();
							FormParameter.LastErrorCode.Counter = 5;
							StatusDeviceManager = StatusDeviceManagerStates.WaitIPMParameters;
							ModuleCalibration.SaveIPMParameters("1");
							FormParameter.Default.TimerCommandArray.Enabled = true;
						}
						break;
					}
				// Shows READY and moves to ResetButtons on the next tick.
				case StatusDeviceManagerStates.ReadyIPMParameters:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "READY";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				// Unlike the IPM loads, the OPM loads do not preset LastErrorCode.Counter.
				case StatusDeviceManagerStates.LoadOPMParameters_2x3:
					{

						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "WAIT";
						ModuleCalibration.ICTTimeOutMangaer = 0;
						// clear the error
						FormParameter.LastErrorCode.ClearIPMResetError();
						StatusDeviceManager = StatusDeviceManagerStates.WaitOPMParameters;
						ModuleCalibration.SaveOPMParameters("2");
						FormParameter.Default.TimerCommandArray.Enabled = true;
						break;
					}
				// This uses the same input check as LoadIPMParameters; SaveOPMParameters then
				// writes the four fields as P0404, P0405, P0406 and P0420.
				case StatusDeviceManagerStates.LoadOPMParameters_1x4:
					{
						if (String.IsNullOrEmpty(FormCalibration520.Default.TextBoxArticleNumber.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxHWVersion.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxSerialNumber.Text) |
						String.IsNullOrEmpty(FormCalibration520.Default.TextBoxVOnumber.Text))
						{
							StatusDeviceManager = StatusDeviceManagerStates.Errors;
							MessageBox.Show("Input data is mising");

						}
						else
						{
							StatusChanged = false;
							FormCalibration520.Default.TextBoxStatus.Text = "WAIT";
							ModuleCalibration.ICTTimeOutMangaer = 0;
							// clear the error
							FormParameter.LastErrorCode.ClearIPMResetError();
							StatusDeviceManager = StatusDeviceManagerStates.WaitOPMParameters;
							ModuleCalibration.SaveOPMParameters("1");
							FormParameter.Default.TimerCommandArray.Enabled = true;
						}
						break;
					}
				case StatusDeviceManagerStates.ReadyOPMParameters:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "READY";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				// The state becomes OpmCalibration before the auto-calibration handler is called,
				// so the 700-tick limit applies from the next tick. Update repaints the status
				// text at once because the handler is called synchronously within this tick.
				case StatusDeviceManagerStates.StartOPMCalibration:
					{
						ModuleCalibration.ICTTimeOutMangaer = 0;
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "WAIT";
						FormCalibration520.Default.TextBoxStatus.Update();
						StatusDeviceManager = StatusDeviceManagerStates.OpmCalibration;
						FormParameter.Default.ButtonAutoCalibration_Click(null, null);
						break;
					}
				// This is the same READY display as the other Ready states, with an immediate
				// repaint.
				case StatusDeviceManagerStates.ReadyOPMCalibration:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "READY";
						FormCalibration520.Default.TextBoxStatus.Update();
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.StartHartCommunication:
					{

						// The next state is set first. A failed SetupCommand_0 or an exception
						// below overrides it with Errors or PortError.
						StatusDeviceManager = StatusDeviceManagerStates.WaitForHARTAnswer;
						try
						{
							// An open port is reused as it is. A closed port takes HARTPortName
							// when that is not empty and otherwise keeps its current name; DTR is
							// raised after opening.
							if (FormCalibration520.Default.HARTPort.IsOpen == false)
							{
								//try to open port
								//open new port
								if (string.IsNullOrEmpty(FormCalibration520.Default.HARTPortName) == false)
								{
									FormCalibration520.Default.HARTPort.PortName = FormCalibration520.Default.HARTPortName;
								}
								FormCalibration520.Default.HARTPort.Open();
								FormCalibration520.Default.HARTPort.DtrEnable = true;
							}
							//create the send array						
							int Length = 0;
							// SetupCommand_0 fills SendBuffer and returns the byte count in
							// Length. A false result changes the state only, and the steps below
							// still run.
							if (SetupCommand_0(ref Length) == false)
							{
								StatusDeviceManager = StatusDeviceManagerStates.Errors;
							}
							//send it

							if (FormCalibration520.Default.HARTPort.BytesToRead != 0)
							{
								// Waiting input is discarded and the first TIMEOUT_ICT_MANAGER
								// entries of InBuffer are blanked before sending. This keeps the
								// search for the 06 byte in WaitForHARTAnswer from matching bytes
								// left from an earlier reply.
								FormCalibration520.Default.HARTPort.DiscardInBuffer();
							}

							//clear input buffer
							for (int i = 0; i < TIMEOUT_ICT_MANAGER; i++)
							{
								ModuleCalibration.InBuffer[i] = "";
							}
							// InBufferIndex, HartTimeout and HartAnswerString are reset only after
							// Write returns, so an exception from Write leaves them at their old
							// values.
							FormCalibration520.Default.HARTPort.Write(SendBuffer, 0, Length);
							//reset the index
							ModuleCalibration.InBufferIndex = 0;
							// HartTimeout counts ticks in WaitForHARTAnswer from this send.
							// NumberOfHartTry is not reset in this case, so it keeps counting
							// across the retries that return here.
							ModuleCalibration.HartTimeout = 0;
							ModuleCalibration.HartAnswerString = "";
						}
						catch (Exception error)
						{
							StatusDeviceManager = StatusDeviceManagerStates.PortError;
							// In automatic production mode the error goes to StationErrString
							// instead of a dialog, and each store replaces the previous text.
							if (Module220Global.AutoProductionCalibration == false)
							{
								MessageBox.Show("Error open port" + error.ToString());
							}
							else
							{
								Module220Global.StationErrString = "Error open port" + error.ToString();
							}
						}
						break;
					}
				case StatusDeviceManagerStates.WaitForHARTAnswer:
					{
						try
						{
							// Nothing is read until more than 25 bytes are waiting. Then every
							// waiting byte is taken, up to TIMEOUT_ICT_MANAGER entries in
							// InBuffer.
							if (FormCalibration520.Default.HARTPort.BytesToRead > 25)
							{
								while (FormCalibration520.Default.HARTPort.BytesToRead != 0 & ModuleCalibration.InBufferIndex < TIMEOUT_ICT_MANAGER)
								{
									string ReadByte = null;
									ReadByte = Conversion.Hex(FormCalibration520.Default.HARTPort.ReadByte());
									// This pads the hex text to two digits. A byte 6 gives "6",
									// Substring(0, 1) of "00" adds "0", and the result is "06"; a
									// byte 0x5B gives "5B" and nothing is added. Conversion.Hex
									// returns upper-case digits, which the "5B" case relies on.
									ReadByte = "00".Substring(0, 2 - ReadByte.Length) + ReadByte;
									ModuleCalibration.InBuffer[ModuleCalibration.InBufferIndex] = ReadByte;
									ModuleCalibration.InBufferIndex++;
									// Each byte adds three characters (two digits and a space), so
									// the length test of 50 is first met at 17 bytes (51
									// characters). A first read of 26 or more bytes therefore
									// already passes it.
									ModuleCalibration.HartAnswerString = ModuleCalibration.HartAnswerString + ReadByte + " ";
								}
							}
							//now decode the string
							if (ModuleCalibration.HartAnswerString.Length >= 50)
							{
								//remove the returnd byte from input array
								//find the first 06 byte that is the begin of the response
								int Index = 0;
								while (InBuffer[Index] != "06" && Index < TIMEOUT_ICT_MANAGER) Index++;
								// Index is the first InBuffer entry equal to "06", and the entry
								// seven places after it selects the label. Example: with "06" at
								// entry 2, entry 9 is checked; "45" and "5B" each give their own
								// READY text, and any other value gives READY UNKNOWN.
								if (Index < TIMEOUT_ICT_MANAGER)
								{
									switch (InBuffer[Index + 7])
									{
										case "45":
											{
												StatusChanged = false;
												FormCalibration520.Default.TextBoxStatus.Text = "READY JALDETO";
												break;
											}
										case "5B":
											{
												StatusChanged = false;
												FormCalibration520.Default.TextBoxStatus.Text = "READY SYMEZA";
												break;
											}
										default:
											{
												StatusChanged = false;
												FormCalibration520.Default.TextBoxStatus.Text = "READY UNKNOWN";
												break;
											}
									}
									//transition
									ModuleCalibration.InBuffer[Index + 7] = "";
									// The checked byte is blanked so that a later pass over the
									// same buffer cannot match it again, and a decoded reply moves
									// on to ResetButtons.
									StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
								}
							}
							// HartTimeout rises on every tick in this state, including the tick a
							// reply is decoded. Because this runs after the decode, a timeout on
							// that tick replaces ResetButtons with the retry or Errors state.
							ModuleCalibration.HartTimeout++;
							// After a send, ticks 1 to 10 wait and the 11th exceeds the limit.
							// NumberOfHartTry reaching 3 ends in Errors; lower counts send again
							// through StartHartCommunication, which resets HartTimeout.
							if (ModuleCalibration.HartTimeout > 10)
							{
								ModuleCalibration.NumberOfHartTry++;
								if (ModuleCalibration.NumberOfHartTry >= 3)
								{

									ModuleCalibration.StatusDeviceManager = StatusDeviceManagerStates.Errors;
								}
								else
								{
									ModuleCalibration.StatusDeviceManager = StatusDeviceManagerStates.StartHartCommunication;
								}
							}

						}
						catch (Exception error)
						{
							// Any port exception while waiting ends in PortError, which shows the
							// port error text on the next tick.
							StatusDeviceManager = StatusDeviceManagerStates.PortError;

							if (Module220Global.AutoProductionCalibration == false)
							{
								MessageBox.Show("Error waiting for answer" + error.ToString());
							}
							else
							{
								Module220Global.StationErrString = "Error waiting for answer" + error.ToString();
							}
						}

						break;
					}
				// Each display case from here on shows one status text and then moves to
				// ResetButtons, so the text stays visible while WaitForStart idles.
				case StatusDeviceManagerStates.PortError:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "HART_PORT_ERROR";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.ErrorTimeOutManager:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR TIMOUT";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.ErrorCalibration:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR CALIBRATION";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.ErrorCalibrationCurrent:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR CURRENT";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.ErrorIPMReset:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR IPM RESET";
						// Both fault states also set GlobalStopFactoryReading and zero
						// LastErrorCode.Counter, whichever way the state was reached.
						ModuleFormParameter.GlobalStopFactoryReading = true;
						FormParameter.LastErrorCode.Counter = 0;
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.ErrorNonRecoverable:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR NON RECOVERABLE";
						ModuleFormParameter.GlobalStopFactoryReading = true;
						FormParameter.LastErrorCode.Counter = 0;
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}
				case StatusDeviceManagerStates.Errors:
					{
						StatusChanged = false;
						FormCalibration520.Default.TextBoxStatus.Text = "ERROR";
						StatusDeviceManager = StatusDeviceManagerStates.ResetButtons;
						break;
					}

				// Each Ready and error display case leads here. OPM calibration is stopped, the
				// OPM calibration timer and TimerInitDevice are disabled, and the six start
				// buttons are enabled again before idling in WaitForStart.
				case StatusDeviceManagerStates.ResetButtons:
					{
						///The calibration has ended with events
						OPMCalibrationMode = OPMCalibrationState.CalibrationStop;
						FormParameter.Default.TimerOPMCalibrationStateManager.Enabled = false;
						FormCalibration520.Default.TimerInitDevice.Enabled = false;
						FormCalibration520.Default.Button_INIT_OPM_1CH.Enabled = true;
						FormCalibration520.Default.Button_INIT_OPM_2CH.Enabled = true;
						FormCalibration520.Default.Button_INIT_IPM_1x4.Enabled = true;
						FormCalibration520.Default.Button_INIT_IPM_2x3.Enabled = true;
						FormCalibration520.Default.ButtonHARTCommunication.Enabled = true;
						FormCalibration520.Default.Button_INIT_LOOP_CALIBRATION.Enabled = true;
						StatusDeviceManager = StatusDeviceManagerStates.WaitForStart;
						break;


					}
				// The remaining cases do nothing. These states change only through
				// NextStateInCircuitTest, another assignment to StatusDeviceManager, or the
				// timeout and fault checks at the top of this method.
				case StatusDeviceManagerStates.WaitForStart:
					{
						break;
					}
				case StatusDeviceManagerStates.WaitIPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.WaitOPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.OpmCalibration:
					{
						break;
					}
				case StatusDeviceManagerStates.WaitTransmittCommand:
					{
						break;
					}
				case StatusDeviceManagerStates.SaveOPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.WaitSaveOPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.ReadySaveOPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.SaveIPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.WaitSaveIPMParameters:
					{
						break;
					}
				case StatusDeviceManagerStates.ReadySaveIPMParameters:
					{
						break;

					}
				case StatusDeviceManagerStates.DirectStop:
					{
						break;
					}
			}
		}
		/// <summary>
		/// Maps the outcome of a parameter transfer to the next state. A ParameterStatus of 4 gives
		/// Errors whatever State is; otherwise State picks the next state. SaveOPMParameters and
		/// SaveIPMParameters set ParameterStatus to 1 before a transfer.
		/// </summary>
		public static void NextStateInCircuitTest(StatusDeviceManagerStates State)
		{

			switch (ModuleC220Globals.ParameterStatus)
			{
				case (4): //Errors
					{
						StatusDeviceManager = StatusDeviceManagerStates.Errors;
						break;
					}
				default: //Done:
					{
						switch (State)
						{
							// OpmCalibration is left unchanged here; only the 700-tick timeout or
							// another assignment ends it.
							case StatusDeviceManagerStates.OpmCalibration:
								{
									break;
								}
							case StatusDeviceManagerStates.WaitOPMParameters:
								{
									StatusDeviceManager = StatusDeviceManagerStates.ReadyOPMParameters;
									break;
								}
							case StatusDeviceManagerStates.WaitIPMParameters:
								{
									StatusDeviceManager = StatusDeviceManagerStates.ReadyIPMParameters;
									break;
								}
							// Any state without a pending transfer counts as an error; for
							// example, a call with WaitForStart sets Errors.
							default:
								{
									StatusDeviceManager = StatusDeviceManagerStates.Errors;
									break;
								}
						}
						break;
					}
			}
		}

		/// <summary>
		/// Fills the shared parameter objects and ModuleFormParameter.CommandArray for an OPM
		/// write. Each parameter takes the same three steps: GetParameter, assign Value, copy
		/// StringValue into AnswerText; its write command is then queued at the next index. Index
		/// is incremented before each store, so entry 0 is never written. For channel "1" the list
		/// runs to entry 20 (SystemOPMFactoryWrite) with empty strings at 21 to 23. For "2" it ends
		/// at 19, with empty strings at 20 to 22.
		/// </summary>
		public static void SaveOPMParameters(string channel)
		{
			int Index = 0;
			//set the parameter status
			ModuleFormParameter.NoAnswerIsExpected = "Done";
			ModuleC220Globals.ParameterStatus = 1;
			#region Load common OPM variables
			Index = 0;
			//article number
			ModuleFormParameter.GetParameter("P0404");
			ModuleFactory.PC_P0404.Value = FormCalibration520.Default.TextBoxArticleNumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0404.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0404\\Write";

			//hw
			ModuleFormParameter.GetParameter("P0405");
			ModuleFactory.PC_P0405.Value = FormCalibration520.Default.TextBoxHWVersion.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0405.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0405\\Write";

			//serial number
			ModuleFormParameter.GetParameter("P0406");
			ModuleFactory.PC_P0406.Value = FormCalibration520.Default.TextBoxSerialNumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0406.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0406\\Write";

			//vo number
			ModuleFormParameter.GetParameter("P0420");
			ModuleFactory.PC_P0420.Value = FormCalibration520.Default.TextBoxVOnumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0420.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0420\\Write";

			//C220
			//current range
			ModuleFormParameter.GetParameter("P0520");
			ModuleUser.PC_P0520.Value = (int)22000;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0520.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0520\\Write";

			ModuleFormParameter.GetParameter("P0521");
			ModuleUser.PC_P0521.Value = (int)22000;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0521.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0521\\Write";
			#endregion
			#region Load OPM variables
			// Only "1" and "2" are accepted. The branches differ in the P1002, P2002 and P0505
			// values and in whether the system write command is queued at the end.
			if (channel == "1") //1X4
			{
				ModuleFormParameter.GetParameter("P1002");
				ModuleUser.PC_P1002.Value = (int)33751107;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;

	            // P1002 and P2002 get their values here, but their write commands are queued
	            // later, after P0605, at entries 12 and 13.
	            ModuleFormParameter.GetParameter("P2002");
		        ModuleUser.PC_P2002.Value = (int)0;
		        ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;

				//current mode
				ModuleFormParameter.GetParameter("P0505");
				ModuleUser.PC_P0505.Value = (int)0;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;
				Index++;
				ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";



			}
			else if (channel == "2") //2X3
			{
				ModuleFormParameter.GetParameter("P1002");
				ModuleUser.PC_P1002.Value = (int)33751090;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;

                ModuleFormParameter.GetParameter("P2002");
                ModuleUser.PC_P2002.Value = (int)33751090;
                ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;

				//current mode
				ModuleFormParameter.GetParameter("P0505");
				ModuleUser.PC_P0505.Value = (int)2;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;
				Index++;
				ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";

			}
			else
			{
				// An unknown channel sets Errors and reports it, but the method continues. P1002,
				// P2002 and P0505 keep their previous values, no P0505 command is queued, and each
				// later command lands one entry lower.
				StatusDeviceManager = StatusDeviceManagerStates.Errors;
				if (Module220Global.AutoProductionCalibration == false)
				{
					MessageBox.Show("Error in OPM setup");
				}
				else
				{
					Module220Global.StationErrString = "Error in OPM setup";
				}
			}
			#endregion
			#region Business Layer variables

			//Business Layer variables
			//setpoint 1 mode
			ModuleFormParameter.GetParameter("P0602");
			ModuleFactory.PC_P0602.Value = (int)23531;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0602.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0602\\Write";
			//setpoint 1 value
			ModuleFormParameter.GetParameter("P0603");
			ModuleFactory.PC_P0603.Value = (int)91;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0603.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0603\\Write";
			//setpoint 2 value
			ModuleFormParameter.GetParameter("P0604");
			ModuleFactory.PC_P0604.Value = (int)91;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0604.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0604\\Write";
			//setpoint 2 mode
			ModuleFormParameter.GetParameter("P0605");
			ModuleFactory.PC_P0605.Value = (int)0;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0605.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0605\\Write";

            // These queue the writes for the P1002 and P2002 values chosen in the channel branch.
            Index++;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index++;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";

			//Low factory current/upper factory current
			ModuleFormParameter.GetParameter("P0508");
			ModuleUser.PC_P0508.Value = (int)20000;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0508.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0508\\Write";

			//low user current/upper user current
			ModuleFormParameter.GetParameter("P0509");
			ModuleUser.PC_P0509.Value = (int)4000;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0509.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0509\\Write";

			//low range limit/upper range limit 
			ModuleFormParameter.GetParameter("P0510");
			ModuleUser.PC_P0510.Value = (int)37315;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0510\\Write";
			//low sensor limit/upper range limit 
			ModuleFormParameter.GetParameter("P0511");
			ModuleUser.PC_P0511.Value = (int)27315;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0511\\Write";


			//loop test override
			ModuleFormParameter.GetParameter("P0307");
			ModuleUser.PC_P0307.Value = (int)0;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0307.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0307\\Write";

			//current control
			ModuleFormParameter.GetParameter("P0527");
			ModuleUser.PC_P0527.Value = (int)0;
			ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0527.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0527\\Write";

			#endregion
			// Only the 1x4 setup appends SystemOPMFactoryWrite after the parameter writes.
			if (channel == "1")
			{
				Index++;
				ModuleFormParameter.CommandArray[Index] = "SystemOPMFactoryWrite";
			}
			// Three empty entries follow the last command.
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";

		}
		/// <summary>
		/// Follows the same pattern as SaveOPMParameters, using P0203, P0204, P0205 and P0249 for
		/// the four text fields, followed by P0505, P1002 and P2002. Channel "1" queues commands at
		/// entries 1 to 7, SystemIPMFactoryWrite at 8 and empty strings at 9 to 11. Channel "2"
		/// puts the empty strings at 8 to 10.
		/// </summary>
		static void SaveIPMParameters(string channel)
		{
			int Index = 0;
			//set the parameter
			ModuleFormParameter.NoAnswerIsExpected = "Done";
			ModuleC220Globals.ParameterStatus = 1;
			#region Load common IPM variables
			Index = 0;
			//article number
			ModuleFormParameter.GetParameter("P0203");
			ModuleFactory.PC_P0203.Value = FormCalibration520.Default.TextBoxArticleNumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0203.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0203\\Write";
			ModuleFormParameter.GetParameter("P0204");
			ModuleFactory.PC_P0204.Value = FormCalibration520.Default.TextBoxHWVersion.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0204.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0204\\Write";
			//serial number
			ModuleFormParameter.GetParameter("P0205");
			ModuleFactory.PC_P0205.Value = FormCalibration520.Default.TextBoxSerialNumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0205.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0205\\Write";
			//vo number
			ModuleFormParameter.GetParameter("P0249");
			ModuleFactory.PC_P0249.Value = FormCalibration520.Default.TextBoxVOnumber.Text;
			ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0249.StringValue;
			Index++;
			ModuleFormParameter.CommandArray[Index] = "Factory\\P0249\\Write";
			#endregion
			#region Load OPM variables
			// The channel values match those SaveOPMParameters sets for the same channel.
			if (channel == "1") //1X4
			{
				ModuleFormParameter.GetParameter("P1002");
				ModuleUser.PC_P1002.Value = (int)33751107;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;

                ModuleFormParameter.GetParameter("P2002");
                ModuleUser.PC_P2002.Value = (int)0;
                ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;

				//current mode
				ModuleFormParameter.GetParameter("P0505");
				ModuleUser.PC_P0505.Value = (int)0;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;
				Index++;
				ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";



			}
			else if (channel == "2") //2X3
			{
				ModuleFormParameter.GetParameter("P1002");
				ModuleUser.PC_P1002.Value = (int)33751090;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;

                ModuleFormParameter.GetParameter("P2002");
                ModuleUser.PC_P2002.Value = (int)33751090;
                ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;

				//current mode
				ModuleFormParameter.GetParameter("P0505");
				ModuleUser.PC_P0505.Value = (int)2;
				ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;
				Index++;
				ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";

			}
			else
			{
				// An unknown channel sets Errors, but the P1002 and P2002 writes are still queued,
				// at entries 5 and 6.
				StatusDeviceManager = StatusDeviceManagerStates.Errors;
				if (Module220Global.AutoProductionCalibration == false)
				{
					MessageBox.Show("Error in IPM setup");
				}
				else
				{
					Module220Global.StationErrString = "Error in IPM setup";
				}
			}
            Index++;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index++;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";

			#endregion
			if (channel == "1") //1X4
			{
				Index++;
				ModuleFormParameter.CommandArray[Index] = "SystemIPMFactoryWrite";
			}
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";
			Index++;
			ModuleFormParameter.CommandArray[Index] = "";

		}

		/// <summary>
		/// Applies parameter values from two fixed setup files, the OPM file first and then the IPM
		/// file. status starts true and becomes false when either file cannot be opened or read
		/// through. A bad parameter line is only reported and does not change it, and the second
		/// file is still processed when the first fails.
		/// </summary>
		public static bool UpDateC520()
		{
			bool status = false;
			status = true;

			//choose UpDate file
			try
			{
				using (System.IO.StreamReader defaultFile = new System.IO.StreamReader((System.IO.Stream)(System.IO.File.Open("C:\\IntellIPAQSetupFiles\\C520_OPM_1x4.usr", System.IO.FileMode.Open))))
				{
					string aLine = null;
					do
					{
						aLine = defaultFile.ReadLine();
						if (aLine != null)
						{
							PM_Base aPM = null;
							string PmNumber = null;
							// Each line is split at its first space: "P0404 ABC" gives PmNumber
							// "P0404" and PmArgument "ABC", since FirstSpace + 2 - 1 is the index
							// just after the space. In a line without a space, IndexOf returns -1
							// and Substring throws outside the inner try. The outer catch then
							// stops reading that file and sets status to false.
							string PmArgument = null;
							//marked end of the first token, single space
							int FirstSpace;
							//search for the single space, single space - the end of the token string
							FirstSpace = aLine.IndexOf(" ");
							//decode token string
							PmNumber = aLine.Substring(0, FirstSpace);
							//decode setting, the space after equal sign is token from the first option">"
							PmArgument = aLine.Substring(FirstSpace + 2 - 1);
							//get parameter definition
							try
							{
								// An empty ParameterName or any exception here is reported with
								// the parameter number, and the loop continues with the next line.
								aPM = (PM_Base)ModuleFormParameter.GetParameter(PmNumber);
								if (String.IsNullOrEmpty(aPM.ParameterName) == false)
								{
									ModuleFormParameter.AnswerText.Text = PmArgument;
									// The argument passes through AnswerText, the same field the
									// Save methods fill, before UpdateParameter applies it.
									FormParameter.Default.UpdateParameter(aPM, ModuleFormParameter.AnswerText.Text);
								}
								else
								{
									if (Module220Global.AutoProductionCalibration == false)
									{
										MessageBox.Show("Parameter is not valid / " + PmNumber);
									}
									else
									{
										Module220Global.StationErrString = "Parameter is not valid / " + PmNumber;
									}
								}

							}
							catch (Exception)
							{
								if (Module220Global.AutoProductionCalibration == false)
								{
									MessageBox.Show("Parameter is not valid / " + PmNumber);
								}
								else
								{
									Module220Global.StationErrString = "Parameter is not valid / " + PmNumber;
								}
							}
						}
					}
					while (!(aLine == null));
					defaultFile.Close();
				}
			}
			catch (Exception error)
			{
				status = false;
				if (Module220Global.AutoProductionCalibration == false)
				{
					MessageBox.Show("The file could not be read:" + error.ToString());
				}
				else
				{
					Module220Global.StationErrString = "The file could not be read:" + error.ToString();
				}
			}
			//IPM
			//choose UpDate file
			try
			{
				// The IPM file is read with the same line format and error handling as the first
				// file.
				using (System.IO.StreamReader defaultFile = new System.IO.StreamReader((System.IO.Stream)(System.IO.File.Open("C:\\IntellIPAQSetupFiles\\C520_IPM.fact", System.IO.FileMode.Open))))
				{
					string aLine = null;
					do
					{
						aLine = defaultFile.ReadLine();
						if (aLine != null)
						{
							PM_Base aPM = null;
							string PmNumber = null;
							string PmArgument = null;
							//marked end of the first token, single space
							int FirstSpace;
							//search for the single space, single space - the end of the token string
							FirstSpace = aLine.IndexOf(" ");
							//decode token string
							PmNumber = aLine.Substring(0, FirstSpace);
							//decode setting, the space after equal sign is token from the first option">"
							PmArgument = aLine.Substring(FirstSpace + 2 - 1);
							//get parameter definition
							try
							{
								aPM = (PM_Base)ModuleFormParameter.GetParameter(PmNumber);
								if (String.IsNullOrEmpty(aPM.ParameterName) == false)
								{
									ModuleFormParameter.AnswerText.Text = PmArgument;
									FormParameter.Default.UpdateParameter(aPM, ModuleFormParameter.AnswerText.Text);
								}
								else
								{
									if (Module220Global.AutoProductionCalibration == false)
									{
										MessageBox.Show("Parameter is not valid / " + PmNumber);
									}
									else
									{
										Module220Global.StationErrString = "Parameter is not valid / " + PmNumber;
									}
								}

							}
							catch (Exception)
							{
								if (Module220Global.AutoProductionCalibration == false)
								{
									MessageBox.Show("Parameter is not valid / " + PmNumber);
								}
								else
								{
									Module220Global.StationErrString = "Parameter is not valid / " + PmNumber;
								}
							}
						}
					}
					while (!(aLine == null));
					defaultFile.Close();
				}
			}
			catch (Exception error)
			{
				status = false;
				if (Module220Global.AutoProductionCalibration == false)
				{
					MessageBox.Show("The file could not be read:" + error.ToString());
				}
				else
				{
					Module220Global.StationErrString = "The file could not be read:" + error.ToString();
				}
			}
			// This is true only when both files were read to the end without an outer exception.
			return status;
		}
	} // End Class
} // End Namespace
