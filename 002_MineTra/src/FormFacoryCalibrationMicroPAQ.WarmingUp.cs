/*
 * Runs the warm-up stage of a factory calibration as a state machine driven by TimerWarmingUp,
 * where each tick advances WarmingUpStateMode by at most one step. It sets the RTD source to
 * 400.00 on whichever of two instruments the radio button selects, waits, then reads current on
 * each tick until the readings settle or a tick limit is passed. On success it logs the start and
 * finish current and times and picks the next TimerCalibrationMode. On error it sets a
 * CalibrationError code and routes to CalibrationErrorHandler. Both paths end in FinishAlwaysOut,
 * which hands control from the warm-up timer back to TimerCalibration.
 */
namespace MineTra
{
	using System;
	using System.Windows.Forms;
	using System.Globalization;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;

	public partial class FormFacoryCalibrationMicroPAQ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Step names for the correction-byte sequence; here only Waiting is used, when the stop
		/// button resets that sequence.
		/// </summary>
		public enum DoCorrectionByteModeDef
		{
			Waiting,
			Init,
			StartInitInstrument,
			WaitInitInstrumnent,
			InitDevice,
			WaitInitDevice,
			NewCustomSetting,
			WaitNewCustomSetting,
			StartCorrect,
			StartCorrectWaitInstrument,
			StartUpDateDevice,
			StartUpDateDeviceWait,
			StartMeassureCurrent,
			StartMeassureCurrentWaitDevice,
			StartMeassureFineCurrent,
			StartMeassureFineCurrentWaitDevice,
			StartFineUpDateDevice,
			StartFineUpDateDeviceWait,
			StartFineMeassureCurrent,
			StartFineMeassureCurrentWaitDevice,
			MeasuringResult,
			MeasuringContinue,
			MeasuringReady,
			SaveCorrectionByte,
			WaitSaveCorrectionByte,
			RestoreDevice,
			WaitRestoreDevice,
			DeviceReadyEnd,
			DeviceMeasuringErrorEnd,
			DeviceMeasuringError,
			ErrorUndef,
			ErrorState,
			ErrorCommunication,
			ErrorMeasuring,
			FinalOutAlways,
			WaitCommunication,
		}

		public void TimerWarmingUp_Tick(System.Object sender, System.EventArgs e)
		{
			// Counts ticks spent without progress; SetupMultimeterInstrument and each Measuring
			// tick reset it, so waiting states accumulate, and passing SizeOfSamples forces
			// ErrorState within this same tick.
			WarmingUpStateTimeoutCounter += 1;
			if (WarmingUpStateTimeoutCounter > SizeOfSamples)
			{
				WarmingUpStateMode = WarmingUpStateDef.ErrorState;
			}
			switch (WarmingUpStateMode)
			{
				case WarmingUpStateDef.Init:
					TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
					TimeCounter = 0;
					// Clears the drift history, which is indexed by TimeCounter from zero.
					for (int I = 0; I <= SizeOfSamples - 1; I++)
					{
						DiffCurrent[I] = 0;
					}
					WarmingUpStateMode = WarmingUpStateDef.Start;
					break;
				case WarmingUpStateDef.Start:
					WarmingUpStateMode = WarmingUpStateDef.SetupRTDInstrument;
					break;
				case WarmingUpStateDef.SetupRTDInstrument:
					if (!StartCalibration201.Default.RadioButtonMartel.Checked)
					{
						FormFluke525A.Default.TextBoxCommand.Text = "400.00";
						FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
					}
					else
					{
						FormMartel3001.Default.TextBoxCommand.Text = "400.00";
						FormMartel3001.Default.ButtonSendCommand_Click(sender, e);
					}
					WarmingUpStateMode = WarmingUpStateDef.SetupRTDInstrumentWait;
					// Records a millisecond tick count so the wait state can let the source settle
					// for more than 600 ms before reading current.
					DelayCounter = (new Microsoft.VisualBasic.Devices.Computer()).Clock.TickCount;
					break;
				case WarmingUpStateDef.SetupRTDInstrumentWait:
					if (System.Math.Abs((new Microsoft.VisualBasic.Devices.Computer()).Clock.TickCount - DelayCounter) > 600)
					{
						WarmingUpStateMode = WarmingUpStateDef.SetupMultimeterInstrument;
						CorrectionByteErrorCounter = 0;
					}
					break;
				case WarmingUpStateDef.SetupMultimeterInstrument:
					WarmingUpStateTimeoutCounter = 0;
					// The reading is padded to four decimals, parsed invariantly, divided by 10
					// and truncated, e.g. "5.1" becomes "5.1000", then 0.51, then 0.
					StartCurrent = (int)(double.Parse(FormatTo4Decimal(ReadCurrent(sender, e)), CultureInfo.InvariantCulture) / 10);
					// The first history entry is always zero and serves as the baseline.
					DiffCurrent[TimeCounter] = StartCurrent - StartCurrent;
					PresentCurrent = StartCurrent;
					TimeCounter += 1;
					TimerWarmingUp.Interval = CalibrationStep_5_1_max;
					StopCounter = 0;
					ClockStartTime = DateAndTime.Now;
					FormCalibrationControl.Default.RichTextBoxInfo.AppendText("\r\n" + "Warming Up Starttime = " + ClockStartTime.ToString() + "\r\n");
					WarmingUpStateMode = WarmingUpStateDef.Measuring;
					break;
				case WarmingUpStateDef.Measuring:
					LastCurrent = PresentCurrent;
					PresentCurrent = (int)(double.Parse(FormatTo4Decimal(ReadCurrent(sender, e)), CultureInfo.InvariantCulture) / 10);
					FinalCurrent = PresentCurrent;
					// Drift is previous minus present; a step within ±2 extends the run of stable
					// readings, and any larger step restarts it.
					DiffCurrent[TimeCounter] = LastCurrent - PresentCurrent;
					if (DiffCurrent[TimeCounter] <= 2 && DiffCurrent[TimeCounter] >= -2)
					{
						StopCounter += 1;
					}
					else
					{
						StopCounter = 0;
					}
					TimeCounter += 1;
					WarmingUpStateTimeoutCounter = 0;
					// Ends when TimeCounter passes CalibrationWarmingUp or after six stable steps
					// in a row, e.g. readings 100,101,100,102,101,101,100 give steps -1,1,-2,1,0,1
					// and StopCounter 6.
					if (TimeCounter > CalibrationWarmingUp | StopCounter > 5)
					{
						WarmingUpStateMode = WarmingUpStateDef.FinishOk;
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("StartCurrent = " + StartCurrent.ToString() + "   StopCurrent = " + FinalCurrent.ToString() + "   DiffCurrent = " + (FinalCurrent - StartCurrent).ToString() + "\r\n");
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("TimeCounter = " + TimeCounter.ToString() + "   StopCounter = " + StopCounter.ToString() + "\r\n");
						ClockStopTime = DateAndTime.Now;
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Warming Up Finishtime = " + ClockStopTime.ToString() + "\r\n");
						TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
						// Writes a tab-separated line of serial number, start time, start current,
						// stop time, final current and elapsed time; a failed write only prints a
						// notice, and the state still moves to FinishOk.
						if (!FormCalibrationControl.Default.UpDateTempLogFile(TextBoxSerialNumber.Text + "\t" + ClockStartTime.ToString() + "\t" + StartCurrent.ToString() + "\t" + ClockStopTime.ToString() + "\t" + FinalCurrent.ToString() + "\t" + (ClockStopTime - ClockStartTime).ToString()))
						{
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error writing to logfile");
						}
					}
					break;
				case WarmingUpStateDef.FinishOk:
					FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Warming Up Ok \r\n");
					FormCalibrationControl.Default.RichTextBoxInfo.Text = FormCalibrationControl.Default.RichTextBoxInfo.Text + "______________________________________________________________\n";
					FormCalibrationControl.Default.RichTextBoxInfo.Text = FormCalibrationControl.Default.RichTextBoxInfo.Text + "\n";
					FormCalibrationControl.Default.RichTextBoxInfo.Text = FormCalibrationControl.Default.RichTextBoxInfo.Text + "No\tRange\t\tGain\tSpann\tLower Range\tUpper Range\tLin RTD\tMeasure Final\tRegister     \n";
					TimerCalibrationMode = 1000;
					LastTimerCalibrationMode = TimerCalibrationMode;
					// Devices of TYPE 4 resume calibration at CalibrationStep_OPC_1 instead of
					// mode 1000; LastTimerCalibrationMode mirrors the choice.
					if (ModuleXTR108.TYPE == 4)
					{
						TimerCalibrationMode = CalibrationStep_OPC_1;
						LastTimerCalibrationMode = TimerCalibrationMode;
					}
					WarmingUpStateMode = WarmingUpStateDef.FinishAlwaysOut;
					break;
				// The three error states differ only in error code (14 timeout, 16 drift, 15
				// measuring) and message; the timer is disabled while the modal box is shown so
				// its message loop cannot run further ticks.
				case WarmingUpStateDef.ErrorState:
					TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
					WarmingUpStateTimeoutCounter = 0;
					CalibrationError = 14;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerWarmingUp.Enabled = false;
					if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
					{
						MessageBox.Show("Error in Warming Up Error in state timeout , program is stoped");
					}
					TimerWarmingUp.Enabled = true;
					WarmingUpStateMode = WarmingUpStateDef.FinishAlwaysOut;
					break;
				case WarmingUpStateDef.ErrorDrift:
					TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
					WarmingUpStateTimeoutCounter = 0;
					CalibrationError = 16;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerWarmingUp.Enabled = false;
					if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
					{
						MessageBox.Show("Error in Warming Up Drift to high");
					}
					TimerWarmingUp.Enabled = true;
					WarmingUpStateMode = WarmingUpStateDef.FinishAlwaysOut;
					break;
				case WarmingUpStateDef.ErrorMeasuring:
					TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
					WarmingUpStateTimeoutCounter = 0;
					CalibrationError = 15;
					TimerCalibrationMode = CalibrationErrorHandler;
					TimerWarmingUp.Enabled = false;
					if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
					{
						MessageBox.Show("Error in Warming Up Mesuring error");
					}
					TimerWarmingUp.Enabled = true;
					WarmingUpStateMode = WarmingUpStateDef.FinishAlwaysOut;
					break;
				// Final state for both success and error: stops this timer and lets
				// TimerCalibration act on the TimerCalibrationMode set earlier.
				case WarmingUpStateDef.FinishAlwaysOut:
					TimerWarmingUp.Enabled = false;
					TimerCalibration.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Normal order is Init, Start, SetupRTDInstrument, SetupRTDInstrumentWait,
		/// SetupMultimeterInstrument, Measuring, FinishOk, FinishAlwaysOut; states without a case
		/// in the tick switch only advance the timeout counter.
		/// </summary>
		public enum WarmingUpStateDef
		{
			Init,
			Start,
			SetupRTDInstrument,
			SetupRTDInstrumentWait,
			SetupMultimeterInstrument,
			SetupMultimeterInstrumentWait,
			Measuring,
			FinishOk,
			FinishError,
			Waiting,
			ErrorState,
			ErrorDrift,
			ErrorMeasuring,
			FinishAlwaysOut,
			Stoped,
		}

		/// <summary>
		/// Counts a time value down by one without going below zero from zero, e.g. 5 gives 4 and 0
		/// stays 0.
		/// </summary>
		private int TestCalibrationTime(int Time)
		{
			int result = 0;
			result = Time;
			if (Time != 0)
			{
				Time -= 1;
				result = Time;
			}
			return result;
		}
		private string FormatTo4Decimal(string InString)	//this function format the InString into 4 decimal
		{
			int Length = 0;
			int IndexOfPointm = 0;
			int AddZero = 0;
			string AddString = null;
			AddZero = 0;
			AddString = "";

			Length = InString.Length;
			IndexOfPointm = InString.IndexOf(".");
			// Only decimal points at index 1 or 2 are padded, to lengths 6 and 7, e.g. "12.3"
			// becomes "12.3000". A string without a point gets ".0000", and other positions and
			// longer fractions are left unchanged.
			switch (IndexOfPointm)
			{
				case -1:
					AddString = ".0000";
					break;
				case 1:
					if (Length < 6)
					{
						AddZero = 6 - Length;
					}
					break;
				case 2:
					if (Length < 7)
					{
						AddZero = 7 - Length;
					}
					break;
	   }
			while (AddZero != 0)
			{
				AddString += "0";
				AddZero -= 1;
			}
			return InString + AddString;
		} //FormatTo4Decimal 
		/// <summary>
		/// Restarts the calibration sequence from mode 0 on the calibration timer.
		/// </summary>
		public void ButtonStartCalibration_Click(Object sender, System.EventArgs e)
		{
			TimerCalibrationMode = 0;
			TimerCalibration.Enabled = true;
		}
		/// <summary>
		/// Halts every running sequence by disabling its five timers and resetting its modes, so a
		/// later start begins cleanly. For a new device it also clears the serial number through
		/// the factory-clear handler.
		/// </summary>
		public void ButtonStopCalibration_Click(Object sender, System.EventArgs e)
		{
			LabelNumber.Text = "STOP";
			DoOneMeasureMode = 0;
			TimerOneMeasure.Enabled = false;
			TimerCalibrationMode = CalibrationStop;
			TimerCalibration.Enabled = false;
			TimerWarmingUp.Enabled = false;
			WarmingUpStateMode = WarmingUpStateDef.Stoped;
			TimerCorrectionByte.Enabled = false;
			DoCorrectionByteMode = DoCorrectionByteModeDef.Waiting;
			TimerStatus = 0;
			TimerCounter = 0;
			TimerDelay.Enabled = false;
			if (ModuleMicoPAQ.NewDevice)
			{
				FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Devices serial number is clearing \r\n");
				FormCalibration.Default.ButtonClearFacory_Click(sender, e);
			}
		} //ButtonStopCalibration_Click 

		/// <summary>
		/// Each tick performs one measurement step through DoOneMeasure.
		/// </summary>
		public void TimerOneMeasure_Tick(System.Object sender, System.EventArgs e)
		{
			DoOneMeasure(sender, e);
		}

		public void ButtonFluke_Click(System.Object sender, System.EventArgs e)
		{
			FormFluke525A.Default.Show();
		}

		public void ButtonAgilent_Click(System.Object sender, System.EventArgs e)
		{
			FormAgilent.Default.Show();
		}

		public void ButtonMartel_Click(System.Object sender, System.EventArgs e)
		{
			FormMartel3001.Default.Show();
		}
	}
}
