/*
 * Runs one calibration measurement as a state machine that advances one step each time
 * DoOneMeasure is called, with DoOneMeasureMode holding the current step between calls. The steps
 * set a low and then a high source value on the Fluke 525A or Martel 3001 form, start device
 * set-up and measurement through this form's buttons, wait on TextBoxStatus and a countdown, and
 * read the loop current through ReadCurrent. The readings are stored in
 * ModuleMicoPAQ.TestResult[ResultIndex], and the last one is checked against MyMinLimit and
 * MyMaxLimit. On failure, CalibrationError is set and TimerCalibrationMode is pointed at
 * CalibrationErrorHandler, which hands control back to the TimerCalibration sequence. ReadCurrent
 * can itself move DoOneMeasureMode to 1000. UpDateComboRange maps a range number and the XTR108
 * daughter type to a range text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	public partial class FormFacoryCalibrationMicroPAQ : Form
	{
		/// <summary>
		/// Writes the range text for Range 1 to 5 and the current ModuleXTR108.TYPE into
		/// ComboBoxRange and returns the same text. For example, Range 2 with ExternalThermoXTR108D
		/// gives "173 to 1123". If TYPE matches none of the three listed types, the combo box is
		/// left unchanged and "" is returned. Any other Range shows a message box and also returns
		/// "".
		/// </summary>
		private string UpDateComboRange(int Range)
		{
			string UpDateComboRange = null;
			UpDateComboRange = "";
			switch (Range)
			{
				case 1:
				{
					switch (ModuleXTR108.TYPE)
					{
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108A:
						{
							ComboBoxRange.Text = "223 to 1123";
							UpDateComboRange = "223 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108D:
						{
							ComboBoxRange.Text = "73 to 1123";
							UpDateComboRange = "73 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108B:
						{
							ComboBoxRange.Text = "233 to 1123";
							UpDateComboRange = "233 to 1123";
							break;
						}
					}
					
					break;
				}
				
				case 2:
				{
					switch (ModuleXTR108.TYPE)
					{
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108A:
						{
							ComboBoxRange.Text = "248 to 1123";
							UpDateComboRange = "248 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108D:
						{
							ComboBoxRange.Text = "173 to 1123";
							UpDateComboRange = "173 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108B:
						{
							ComboBoxRange.Text = "253 to 1123";
							UpDateComboRange = "253 to 1123";
							break;
						}
					}
					
					break;
				}
				
				case 3:
				{
					switch (ModuleXTR108.TYPE)
					{
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108A:
						{
							ComboBoxRange.Text = "273 to 1123";
							UpDateComboRange = "273 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108D:
						{
							ComboBoxRange.Text = "273 to 1123";
							UpDateComboRange = "273 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108B:
						{
							ComboBoxRange.Text = "273 to 1123";
							UpDateComboRange = "273 to 1123";
							break;
						}
					}
					
					break;
				}
				
				case 4:
				{
					switch (ModuleXTR108.TYPE)
					{
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108A:
						{
							ComboBoxRange.Text = "298 to 1123";
							UpDateComboRange = "298 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108D:
						{
							ComboBoxRange.Text = "223 to 1123";
							UpDateComboRange = "223 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108B:
						{
							ComboBoxRange.Text = "293 to 1123";
							UpDateComboRange = "293 to 1123";
							break;
						}
					}
					
					break;
				}
				
				case 5:
				{
					switch (ModuleXTR108.TYPE)
					{
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108A:
						{
							ComboBoxRange.Text = "323 to 1123";
							UpDateComboRange = "323 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108D:
						{
							ComboBoxRange.Text = "233 to 1123";
							UpDateComboRange = "233 to 1123";
							break;
						}
						
						case EmbeddedProcedures.TypeOfDaughter.ExternalThermoXTR108B:
						{
							ComboBoxRange.Text = "313 to 1123";
							UpDateComboRange = "313 to 1123";
							break;
						}
					}
					
					break;
				}
				
				default:
				{
					Interaction.MsgBox("Error in UpDateComboRange, No valid range", MsgBoxStyle.OkOnly, null);
					break;
				}
			}
			
			// Repaints the combo box immediately, so the new text shows even while the calling
			// code keeps the UI thread busy.
			ComboBoxRange.Update();
			return UpDateComboRange;
		}
			
		/// <summary>
		/// Runs one step of the measurement sequence per call; a timer tick is expected to call it
		/// repeatedly. Most steps only change DoOneMeasureMode, so progress depends on the next
		/// call arriving. It returns true except when a wait step sees more than three ERROR
		/// statuses, which returns false.
		/// </summary>
		private bool DoOneMeasure(object sender, EventArgs e)
		{
			bool DoOneMeasure = false;
			string OneValue = null;
			DoOneMeasure = true;
			TimerOneMeasure.Enabled = true;
			// Counts calls since the last reset at mode 0, 1000 or 2000. On the 1001st call the
			// step is forced to mode 1000, whatever step it was on, so a wait that never ends
			// still reaches the error handler.
			TimeOutOneMeasure++;
			if (TimeOutOneMeasure > 1000)
			{
				DoOneMeasureMode = 1000;
			}
			
			switch (DoOneMeasureMode)
			{
				case 0:
				{
					// Mode 0 is the entry point: it clears the timeout and error counters so every
					// measurement starts with a full budget.
					TimeOutOneMeasure = 0;
					DoOneMeasureErrorCounter = 0;
					DoOneMeasureMode = DoOneMeasureMode + 1;
					break;
				}
				
				case 1:
				{
					// The mode is advanced first, so the wait in mode 2 runs on the next call even
					// though the send and ButtonStart_Click below do their work now.
					DoOneMeasureMode = DoOneMeasureMode + 1;
					
					//Set the lower value of the Calibration on the calibrator
					if (StartCalibration201.Default.RadioButtonMartel.Checked == false)
					{
						FormFluke525A.Default.TextBoxCommand.Text = TextBoxRTDLow.Text;
						FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
					}
					else
					{
						FormMartel3001.Default.TextBoxCommand.Text = TextBoxRTDLow.Text;
						FormMartel3001.Default.ButtonSendCommand_Click(sender, e);
					}
					
					TextBoxStatus.Text = "WAIT";
					TextBoxStatus.Update();
					// ButtonStart_Click is expected to move TextBoxStatus from WAIT to READY or
					// ERROR, which mode 2 polls.
					ButtonStart_Click(sender, e);
					CalibrationTimer = CalibrationTimerSetupDevice;
					break;
				}
				
				//Wait for setup device
				case 2:
				{
					// The countdown runs only while the status reads READY. Each pass hands
					// CalibrationTimer to TestCalibrationTime, and the step moves on once that
					// returns 0.
					if (TextBoxStatus.Text == "READY")
					{
						DoOneMeasureErrorCounter = 0;
						CalibrationTimer = TestCalibrationTime(CalibrationTimer);
						if (CalibrationTimer == 0)
						{
							DoOneMeasureMode = DoOneMeasureMode + 1;
						}
					}
					else if (TextBoxStatus.Text == "ERROR")
					{
						// After an ERROR status the step falls back to mode 1 to resend and
						// restart, up to three retries. On the fourth ERROR the step goes to mode
						// 2000, which reports error code 10.
						DoOneMeasureErrorCounter++;
						if (DoOneMeasureErrorCounter > 3)
						{
							DoOneMeasure = false;
							DoOneMeasureMode = 2000;
						}
						else
						{
							DoOneMeasureMode = 1;
						}
					}
					
					break;
				}
				
				case 3:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					// The range, gain and span texts are saved with tab separators, because they
					// are later joined into one line of the info box.
					ModuleMicoPAQ.TestResult[ResultIndex].Range = LabelLow.Text + " to " + LabelHigh.Text + "    \t";
					ModuleMicoPAQ.TestResult[ResultIndex].Gain = ComboBoxGain.Text + "\t";
					ModuleMicoPAQ.TestResult[ResultIndex].Spann = ComboBoxSpann.Text + "\t";
					if (StartCalibration201.Default.RadioButtonMartel.Checked)
					{
						FormMartel3001.Default.TextBoxMartelAnswer.Text = "";
						FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "";
						FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
					}
					else
					{
						// Without the Martel calibrator, 4 + 1 lands on mode 5: only the Martel's
						// read-wait in case 4 is passed over and the multimeter is read in case 5.
						// Cases 8, 13 and 18 skip ahead the same way.
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				case 4:
				{
					// The step waits here until the Martel form's answer contains "Ready", which
					// ReadCurrent also checks before it takes mACurrent.
					if (FormMartel3001.Default.TextBoxMartelAnswer.Text.Contains("Ready"))
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				//
				//Measure current, multimeter
				//
				case 5:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					TextBoxLowerRange.Text = FormatTo4Decimal(this.ReadCurrent(sender, e));
					// Conversion.Val reads a leading number and accepts only a period as the
					// decimal sign. An empty or non-numeric reading gives 0, which is below 3.0
					// and so sends the run to mode 1000.
					if (Conversion.Val(TextBoxLowerRange.Text) < 3.0)
					{
						DoOneMeasureMode = 1000;
					}
					else
					{
						TextBoxLowerRange.Update();
						ModuleMicoPAQ.TestResult[ResultIndex].Result_1 = TextBoxLowerRange.Text + "\t";
						// If the device is not reporting RUN, both timers are stopped and the
						// error form is shown, so the sequence halts here instead of going on to
						// the high point.
						if (LabelMeasuringStatus.Text != "RUN")
						{
							TimerCalibration.Enabled = false;
							TimerOneMeasure.Enabled = false;
							FormCalibrationError.Default.Show();
						}
					}
					
					break;
				}
				
				//Set the upper value of the calibration on the calibrator
				//
				case 6:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					if (StartCalibration201.Default.RadioButtonMartel.Checked == false)
					{
						FormFluke525A.Default.TextBoxCommand.Text = TextBoxRTDHigh.Text;
						FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
					}
					else
					{
						FormMartel3001.Default.TextBoxCommand.Text = TextBoxRTDHigh.Text;
						FormMartel3001.Default.ButtonSendCommand_Click(sender, e);
					}
					
					// Unlike the low point, the settle time after the high value is a fixed 80 and
					// does not wait for a READY status.
					CalibrationTimer = 80;
					break;
				}
				
				//Wait for setup device
				case 7:
				{
					CalibrationTimer = TestCalibrationTime(CalibrationTimer);
					if (CalibrationTimer == 0)
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				case 8:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					if (StartCalibration201.Default.RadioButtonMartel.Checked)
					{
						FormMartel3001.Default.TextBoxMartelAnswer.Text = "";
						FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "";
						FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
					}
					else
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				case 9:
				{
					if (FormMartel3001.Default.TextBoxMartelAnswer.Text.Contains("Ready"))
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				//
				//Measure current, multimeter
				//
				case 10:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					TextBoxUpperRange.Text = FormatTo4Decimal(this.ReadCurrent(sender, e));
					// The upper reading must lie between 16.0 and 25.0 inclusive. For example,
					// 15.9 or 25.1 both send the run to mode 1000.
					if (Conversion.Val(TextBoxUpperRange.Text) < 16.0 || Conversion.Val(TextBoxUpperRange.Text) > 25.0)
					{
						DoOneMeasureMode = 1000;
					}
					else
					{
						TextBoxUpperRange.Update();
						ModuleMicoPAQ.TestResult[ResultIndex].Result_2 = TextBoxUpperRange.Text + "\t";
						if (LabelMeasuringStatus.Text != "RUN")
						{
							TimerCalibration.Enabled = false;
							TimerOneMeasure.Enabled = false;
							FormCalibrationError.Default.Show();
						}
					}
					
					break;
				}
				
				case 11:
				{
					//Start the measure after setting the range etc
					TextBoxStatus.Text = "WAIT";
					TextBoxStatus.Update();
					// This step restarts after an ERROR, unlike modes 1 and 11 which are followed
					// by the Martel read-wait steps.
					ButtonMeasure_Click(sender, e);
					DoOneMeasureMode = DoOneMeasureMode + 1;
					CalibrationTimer = CalibrationTimerSetupDevice;
					break;
				}
				
				case 12:
				{
					//Wait for setup device
					if (TextBoxStatus.Text == "READY")
					{
						DoOneMeasureErrorCounter = 0;
						CalibrationTimer = TestCalibrationTime(CalibrationTimer);
						if (CalibrationTimer == 0)
						{
							DoOneMeasureMode = DoOneMeasureMode + 1;
						}
					}
					else if (TextBoxStatus.Text == "ERROR")
					{
						DoOneMeasureErrorCounter++;
						if (DoOneMeasureErrorCounter > 3)
						{
							DoOneMeasure = false;
							// When the retries run out here, the step goes to mode 1000 (error
							// code 8), whereas mode 2 goes to 2000 (error code 10).
							DoOneMeasureMode = 1000;
						}
						else
						{
							DoOneMeasureMode = 11;
						}
					}
					
					break;
				}
				
				case 13:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					if (StartCalibration201.Default.RadioButtonMartel.Checked)
					{
						FormMartel3001.Default.TextBoxMartelAnswer.Text = "";
						FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "";
						FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
					}
					else
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				case 14:
				{
					if (FormMartel3001.Default.TextBoxMartelAnswer.Text.Contains("Ready"))
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				//
				//Measure current, multimeter
				//
				case 15:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					TextBoxUpperRangeLin.Text = FormatTo4Decimal(this.ReadCurrent(sender, e));
					if (Conversion.Val(TextBoxUpperRangeLin.Text) < 16.0 || Conversion.Val(TextBoxUpperRangeLin.Text) > 25.0)
					{
						DoOneMeasureMode = 1000;
					}
					else
					{
						TextBoxUpperRangeLin.Update();
						ModuleMicoPAQ.TestResult[ResultIndex].Result_3 = TextBoxUpperRangeLin.Text + "\t";
					}
					
					break;
				}
				
				case 16:
				{
					//Start the measure after setting the range etc
					TextBoxStatus.Text = "WAIT";
					TextBoxStatus.Update();
					// This is the same start-and-wait pattern as modes 11 and 12, but it triggers
					// the linearisation measurement and retries from mode 16.
					ButtonMeasureLin_Click(sender, e);
					DoOneMeasureMode = DoOneMeasureMode + 1;
					CalibrationTimer = CalibrationTimerSetupDevice;
					break;
				}
				
				case 17:
				{
					//Wait for setup device
					if (TextBoxStatus.Text == "READY")
					{
						DoOneMeasureErrorCounter = 0;
						CalibrationTimer = TestCalibrationTime(CalibrationTimer);
						if (CalibrationTimer == 0)
						{
							DoOneMeasureMode = DoOneMeasureMode + 1;
							// Once the countdown ends, the device must report READY, not RUN as
							// checked in modes 5 and 10; otherwise the timers stop and the error
							// form opens.
							if (LabelMeasuringStatus.Text != "READY")
							{
								DoOneMeasureErrorCounter = 0;
								TimerCalibration.Enabled = false;
								TimerOneMeasure.Enabled = false;
								FormCalibrationError.Default.Show();
							}
						}
					}
					else if (TextBoxStatus.Text == "ERROR")
					{
						DoOneMeasureErrorCounter++;
						if (DoOneMeasureErrorCounter > 3)
						{
							DoOneMeasure = false;
							DoOneMeasureMode = 1000;
						}
						else
						{
							DoOneMeasureMode = 16;
						}
					}
					
					break;
				}
				
				case 18:
				{
					DoOneMeasureMode = DoOneMeasureMode + 1;
					if (StartCalibration201.Default.RadioButtonMartel.Checked)
					{
						FormMartel3001.Default.TextBoxMartelAnswer.Text = "";
						FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text = "";
						FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
					}
					else
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				case 19:
				{
					if (FormMartel3001.Default.TextBoxMartelAnswer.Text.Contains("Ready"))
					{
						DoOneMeasureMode = DoOneMeasureMode + 1;
					}
					
					break;
				}
				
				//And copy the results
				case 20:
				{
					// TimerOneMeasure is stopped before the final read, so no further step runs
					// unless a branch below enables it again.
					TimerOneMeasure.Enabled = false;
					
					//
					//Measure current, multimeter
					//
					OneValue = FormatTo4Decimal(this.ReadCurrent(sender, e));
					LabelFinallyResult.Text = OneValue;
					LabelFinallyResult.Update();
					ModuleMicoPAQ.TestResult[ResultIndex].Result_4 = LabelFinallyResult.Text;
					// The reading in mA is scaled by 1000 to the integer scale of the limits. For
					// example, "16.2345" gives 16234.5, and Math.Round's default
					// round-half-to-even turns that into 16234.
					Result = Math.Round(Conversion.Val(OneValue) * 1000, 0);
					
					//
					//The limits for CriysCoupples are to strict, 158-168
					//Very small variation in Current give a large ohmic variation
					//
					double BigOMinLimit = MyMinLimit;
					double BigOMaxLimit = MyMaxLimit;
					// For result indexes 56 to 60 on the "ItalCoppie Cryo" type, both limits are
					// widened by 6 on the scaled value, which is 0.006 mA.
					if ((ResultIndex == 56 | ResultIndex == 57 | ResultIndex == 58 | ResultIndex == 59 | ResultIndex == 60) & FormCalibrationControl.Default.ComboBoxTypeOf201.Text == "ItalCoppie Cryo")
					{
						BigOMinLimit = BigOMinLimit - 6;
						BigOMaxLimit = BigOMaxLimit + 6;
					}
					
					if (Result < BigOMinLimit | Result > BigOMaxLimit)
					{
						TryAgainCounter++;
						// When this branch is taken, mode 1000 is set and TimerOneMeasure is
						// switched back on, so the next tick runs the mode 1000 handler.
						// Otherwise, the calibration sequence resumes at LastTimerCalibrationMode.
						if (TryAgainCounter > 0)
						{
							DoOneMeasureMode = 1000;
							TimerOneMeasure.Enabled = true;
						}
						else
						{
							TimerCalibrationMode = LastTimerCalibrationMode;
							TimerCalibration.Enabled = true;
						}
					}
					else
					{
						TryAgainCounter = 0;
						TimerCalibration.Enabled = true;
						// This info line reads TestResult at the index parsed from LabelNumber,
						// not at ResultIndex, so it shows this run's values only when the two
						// point to the same entry. The C= and Z= fields join two register boxes
						// each, higher-numbered box first.
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText(LabelNumber.Text + "\t" + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Range + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Gain + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Spann + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Result_1 + "\t" + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Result_2 + "\t" + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Result_3 + "\t" + ModuleMicoPAQ.TestResult[(int) Conversion.Val(LabelNumber.Text)].Result_4 + "\t\tC= " + FormCalibration.Default.TextRegister_11.Text + FormCalibration.Default.TextRegister_10.Text + " \tZ= " + FormCalibration.Default.TextRegister_13.Text + FormCalibration.Default.TextRegister_12.Text + " \tL= " + FormCalibration.Default.TextRegister_14.Text + "\r\n");
						// The warning appears only when one of the four stored results is exactly
						// "0" and CheckBoxMessage is checked.
						if (ModuleMicoPAQ.TestResult[ResultIndex].Result_1 != "0" && ModuleMicoPAQ.TestResult[ResultIndex].Result_2 != "0" && ModuleMicoPAQ.TestResult[ResultIndex].Result_3 != "0" && ModuleMicoPAQ.TestResult[ResultIndex].Result_4 != "0")
						{
						}
						else
						{
							if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
							{
								MessageBox.Show("Testing value value is missing here / DoOneMeasure");
							}
						}
					}
					
					break;
				}
				
				case 2000:
				{
					// Error code 10 covers a device set-up that still failed after the retries in
					// mode 2. Control passes to TimerCalibration, which runs
					// CalibrationErrorHandler.
					TimeOutOneMeasure = 0;
					//Error on set device 
					CalibrationError = 10;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerOneMeasure.Enabled = false;
					TimerCalibration.Enabled = true;
					break;
				}
				
				case 1000:
				{
					// Mode 1000 is the common failure exit: an out-of-range reading, the
					// call-count timeout, failed retries in modes 12 and 17, or an empty read
					// flagged by ReadCurrent.
					TimeOutOneMeasure = 0;
					//The current reading is not satisfying, run again
					CalibrationError = 8;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerOneMeasure.Enabled = false;
					TimerCalibration.Enabled = true;
					break;
				}
				
				default:
				{
					// Any mode with no case, such as a value set from outside, stops the sequence
					// with error code 9.
					CalibrationError = 9;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerOneMeasure.Enabled = false;
					TimerCalibration.Enabled = true;
					if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
					{
						MessageBox.Show("Error in DoOneMeasure, program is stoped");
					}
					break;
				}
			}
			
			return DoOneMeasure;
		}
		
		/// <summary>
		/// Returns the loop current in mA as text, read from the Agilent form when the Martel
		/// option is off and from the Martel form when it is on. On the Agilent path, an empty
		/// reading also changes the sequence state.
		/// </summary>
		public string ReadCurrent(object sender, EventArgs e)
		{
			string ReadCurrent = null;
			int Limit = 0;
			int tickStart = 0;
			decimal GetmACurrent = default(decimal);
			ReadCurrent = "";
			
			Limit = 1;
			// On the Agilent path the DCV box is cleared first, so an empty box after GetDCV means
			// no new value arrived.
			if (StartCalibration201.Default.RadioButtonMartel.Checked == false)
			{
				FormAgilent.Default.TextBoxDCV.Text = "";
				tickStart = new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount;
				// The loop ends when more than 1000 clock ticks (milliseconds) have passed or when
				// TextBoxDCV is empty. Because the box was just cleared, it normally ends on the
				// first pass.
				while (Limit != 0)
				{
					if (Math.Abs(new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount - tickStart) > 1000)
					{
						Limit = 0;
					}
					if (string.IsNullOrEmpty(FormAgilent.Default.TextBoxDCV.Text))
					{
						Limit = 0;
					}
				}
				
				FormAgilent.Default.GetDCV(sender, e);
				// TextBoxDCV holds whole counts of 0.1 µA (40000 = 4 mA); the result is in mA.
				ReadCurrent = string.IsNullOrEmpty(FormAgilent.Default.TextBoxDCV.Text) ? "" : ModuleXTR108.DecimalInStringToPoint((decimal.Parse(FormAgilent.Default.TextBoxDCV.Text) / 10000m).ToString());
				// An empty reading sets mode 1000, CalibrationError 1 and the error handler mode.
				// The calling step can still overwrite DoOneMeasureMode, and mode 1000 itself
				// later sets CalibrationError to 8.
				if (string.IsNullOrEmpty(ReadCurrent))
				{
					DoOneMeasureMode = 1000;
					CalibrationError = 1;
					TimerCalibrationMode = CalibrationErrorHandler;
				}
				
				if (ReadCurrent == "ERROR")
				{
				}
			}
			else
			{
				// mACurrent is used only when the Martel answer contains "Ready". Otherwise "0" is
				// returned, which fails every range check in DoOneMeasure and leads to mode 1000.
				if (FormMartel3001.Default.TextBoxMartelAnswer.Text.Contains("Ready"))
				{
					GetmACurrent = FormMartel3001.Default.mACurrent;
					ReadCurrent = ModuleXTR108.DecimalInStringToPoint(GetmACurrent.ToString());
				}
				else
				{
					GetmACurrent = 0;
					ReadCurrent = ModuleXTR108.DecimalInStringToPoint(GetmACurrent.ToString());
				}
			}
			
			return ReadCurrent;
		}
	}
	
}
