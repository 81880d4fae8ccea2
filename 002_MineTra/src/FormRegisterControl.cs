/*
 * Runs a calibration sweep for the transmitter one timer tick at a time. ButtonStart resets the
 * state, and each TimerManager tick then runs one case of a state machine. For each temperature
 * from Min to Max, the machine sets the simulated RTD resistance, reads the loop current from the
 * meter picked on FormAutoCheck, and steps the zero and reference-current registers until the low
 * point reads near 4 and the high point near 20, logging every reading to RichTextBoxRegisterTest.
 * Current reads are a shared sub-sequence: a caller sets ReturnState, jumps to Current_start_read,
 * and Current_ready jumps back. Register writes and EEPROM reads go through FormCalibration and
 * ModuleMicoPAQ, and their completion is polled through Module1.CommandStatus.
 */
#pragma warning disable 108,114


using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormRegisterControl : Form
	{
		/// <summary>
		/// Makes sure only the first StartBaseRange of a run writes the log header.
		/// TestControlWaiting sets it back to true.
		/// </summary>
		private bool StartUp = true;

		#region "Default Instance"
		/// <summary>
		/// Whichever instance is built first becomes the one Default returns, unless one has
		/// already been stored.
		/// </summary>
		public FormRegisterControl()
		{
			InitializeComponent();

			if (defaultInstance == null)
				defaultInstance = this;
		}

		private static FormRegisterControl defaultInstance;

		/// <summary>
		/// Creates the form lazily on first access. Only a form created here gets the FormClosed
		/// handler that clears the cached instance.
		/// </summary>
		public static FormRegisterControl Default
		{
			get
			{
				if (defaultInstance == null) {
					defaultInstance = new FormRegisterControl();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		/// <summary>
		/// Clearing the cache means the next Default access builds a new form instead of returning
		/// a disposed one.
		/// </summary>
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}
		#endregion

		/// <summary>
		/// States are grouped as a name, a Wait state that polls or gives the hardware a tick, and
		/// a Ready state that logs the result. The Current_ states form the reusable read sequence
		/// entered through ReturnState.
		/// </summary>
		public enum StatusControlMode
		{
			TestControlInit,
			TestControlWaiting,
			InitRtdSimulator,
			InitRtdSimulatorWait,
			ReadAllEEprom,
			ReadAllEEpromWait,
			InitXTR,
			InitXTRWait,
			StartBaseRange,
			StartBaseRangeReady,
			StartBaseRangeReadyHigh,
			StartMeasure,
			StartMeasureWait,
			MeasuringReady,
			SetNewRange,
			SetNewRangeWait,
			SetNewRangeReady,
			SetNegTen,
			SetNegTenWait,
			SetNegTenReady,
			SetNegTenHigh,
			SetNegTenHighWait,
			SetNegTenHighReady,
			SetPosTen,
			SetPosTenWait,
			SetPosTenReady,
			Current_start_read,
			Current_wait_before_read,
			Currnet_read,
			Current_wait_result,
			Current_ready,
			AdjustLowRegister,
			AdjustLowRegisterWait,
			AdjustLowRegisterReady,
			AdjustHighRegister,
			AdjustHighRegisterWait,
			AdjustHighRegisterReady,
			AdjustHighRegisterUp,
			AdjustHighRegisterDown,
			ErrorReadingEEprom,
			ErrorReadingCurrent,
			ErrorTimeout,
			Ready,
			Finish
		}

		public const int LOWLEVEL_50 = 50;
		public const int LOWLEVEL_25 = 25;
		public const int LOWLEVEL_0 = 0;
		public const int LOWLEVEL_n25 = -25;
		public const int LOWLEVEL_n50 = -50;

		public const int PGA_1 = 1;
		public const int PGA_2 = 2;
		public const int PGA_3 = 3;
		public const int PGA_4 = 4;
		public const int PGA_5 = 5;
		public const int PGA_6 = 6;

		/// <summary>
		/// HIGH_LOW_6 is the large zero-register step used by AdjustLowRegister when the PGA text
		/// is "1".
		/// </summary>
		public const int HIGH_LOW_6 = 20;
		public const int HIGH_LOW_5 = 39;
		public const int HIGH_LOW_4 = 39 * 2;
		public const int HIGH_LOW_3 = 78 * 2;
		public const int HIGH_LOW_2 = 156 * 2;
		public const int HIGH_LOW_1 = 621;

		public const int SPANN_6 = 18;
		public const int SPANN_5 = 38;
		public const int SPANN_4 = 77;
		public const int SPANN_3 = 155;
		public const int SPANN_2 = 308;
		public const int SPANN_1 = 229;

		/// <summary>
		/// Written by TextBoxTestLevel_Leave whenever the step box loses focus.
		/// </summary>
		public bool TestValueIsOk;

		/// <summary>
		/// Current state of the sweep; each tick executes exactly one case of the switch on this
		/// value.
		/// </summary>
		private StatusControlMode ManagerTestControlMode;
		/// <summary>
		/// State to resume once Current_ready has stored a new reading in Current.
		/// </summary>
		private StatusControlMode ReturnState;
		/// <summary>
		/// False on the first pass at a temperature, which uses the TextBoxLowLevel offset. True on
		/// the second pass, which uses the TextBoxHighLevel offset.
		/// </summary>
		private bool PosLevel;
		/// <summary>
		/// Last reading formatted with "#0.000". The adjust states parse it back with double.Parse
		/// or float.Parse.
		/// </summary>
		private string Current;
		/// <summary>
		/// Tick counter for the overall timeout. It is reset at run start, in TestControlInit and
		/// before each register adjustment.
		/// </summary>
		private int ManagerControlTimeout;
		private int ManagerControlDelay;
		private int InTime;
		/// <summary>
		/// Used twice: as a TickCount baseline before a read, and then as a countdown of ticks
		/// after the meter is triggered.
		/// </summary>
		private int DelayCounter;
		private decimal MyCurrent;
		/// <summary>
		/// Extra seconds to wait before reading. It is always set to 0 here, so the pre-read wait
		/// is just over 600 ms.
		/// </summary>
		private int TimeBeforeMeasuring;
		private int NewHighTemp;
		private int ZeroFine;
		private int ZeroCoarce;
		private int ZeroRegister;
		private int IRefFine;
		private int IRefCorace;
		private int IRefRegister;
		private float DiffCurrent;
		private float SaveLowCurrent;
		private float SaveHighCurrent;

		private int Timeout;

		public void TimerManager_Tick(object sender, System.EventArgs e)
		{
			// Once 2000 ticks pass without a reset, the run is forced to Finish. At the Timer's
			// default 100 ms interval, left unchanged by the designer, that is roughly 200
			// seconds. The switch below still runs in the same tick, so Finish restores the
			// buttons at once.
			ManagerControlTimeout += 1;
			if (ManagerControlTimeout > 2000) {
				TimerManager.Enabled = false;
				ManagerTestControlMode = StatusControlMode.Finish;
				MessageBox.Show("TimeOut in TimerManager_Tick");
			}
			switch (ManagerTestControlMode) {
				case StatusControlMode.TestControlInit:
					ManagerControlTimeout = 0;
					ManagerTestControlMode = StatusControlMode.TestControlWaiting;
					break;
				case StatusControlMode.TestControlWaiting:
					// Each new temperature re-enters at InitRtdSimulator, not here, so StartUp is
					// only re-armed when a run begins.
					ManagerTestControlMode = StatusControlMode.InitRtdSimulator;
					PosLevel = false;
					StartUp = true;
					break;
				case StatusControlMode.InitRtdSimulator:
					// Sets the simulator to the resistance for the zero-point temperature from
					// ComboBoxLowLevel. The value is formatted to three decimals.
					FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(ComboBoxLowLevel.Text), 100f), "##0.000"));
					ManagerTestControlMode = StatusControlMode.InitRtdSimulatorWait;
					break;
				case StatusControlMode.InitRtdSimulatorWait:
					ManagerTestControlMode = StatusControlMode.ReadAllEEprom;
					break;
				case StatusControlMode.ReadAllEEprom:
					ManagerTestControlMode = StatusControlMode.ReadAllEEpromWait;
					// Starts a full register read on the calibration form. Module1.CommandStatus
					// then reports "START" while it runs and "DONE" when it finishes.
					FormCalibration.Default.ButtonRead_Click(null, null);
					break;
				case StatusControlMode.ReadAllEEpromWait:
					// "START" keeps polling and "DONE" moves on. Any other status is treated as a
					// failed EEPROM read.
					if (Module1.CommandStatus == "DONE") {
						ManagerTestControlMode = StatusControlMode.InitXTRWait;
						// Ranges are handed over with 273 added to the Celsius values. For
						// example, a zero point of 0 and Min of 100 give "273" and "373". The
						// upper range follows TextBoxMin, which moves with each step, so the chip
						// is reconfigured at every temperature.
						ModuleMicoPAQ.CustomerSetting.LowerRange = (Conversion.Val(ComboBoxLowLevel.Text) + 273).ToString();
						ModuleMicoPAQ.CustomerSetting.UpperRange = (Conversion.Val(TextBoxMin.Text) + 273).ToString();
						ModuleMicoPAQ.UpDateXTR108Register(2);
					} else if (Module1.CommandStatus != "START") {
						ManagerTestControlMode = StatusControlMode.ErrorReadingEEprom;
					}
					break;
				// Branches on PosLevel. The first pass measures the base range, and the second
				// goes straight to the positive offset point.
				case StatusControlMode.InitXTRWait:
					if (Module1.CommandStatus == "DONE") {
						if (!PosLevel) {
							ManagerTestControlMode = StatusControlMode.StartBaseRange;
						} else {
							ManagerTestControlMode = StatusControlMode.SetPosTen;
						}
					} else if (Module1.CommandStatus != "START") {
						ManagerTestControlMode = StatusControlMode.ErrorReadingEEprom;
					}
					break;
				case StatusControlMode.StartBaseRange:
					if (StartUp) {
						// The header names two extra column groups after the offsets in
						// TextBoxLowLevel and TextBoxHighLevel, matching the two passes logged on
						// each line.
						RichTextBoxRegisterTest.AppendText("\r\nSTART " + ModuleMicoPAQ.MyDate + "\r\n");
						RichTextBoxRegisterTest.AppendText("PGA = " + ComboBoxPGA.Text + " Zero point = " + ComboBoxLowLevel.Text + " LowLevel = " + TextBoxMin.Text + " High level = " + TextBoxMax.Text + "\r\n");
						RichTextBoxRegisterTest.AppendText("Steps = " + TextBoxStep.Text + "\r\n");
						RichTextBoxRegisterTest.AppendText("L Lev.\tH Lev.\tL Cur.\tH Cur.\tZero\tIRef\t");
						RichTextBoxRegisterTest.AppendText(TextBoxLowLevel.Text + "\tL Cur.\tH.Lev.\tH Cur.\tZero\tIRef\t");
						RichTextBoxRegisterTest.AppendText(TextBoxHighLevel.Text + "\tL Cur.\tH.Lev.\tH Cur.\tZero\tIRef\t\r\n");
					}
					StartUp = false;
					ReturnState = StatusControlMode.StartBaseRangeReady;
					// Enters the read sequence at the wait step, skipping Current_start_read, so
					// the 600 ms wait is measured from the DelayCounter value left by the last
					// read.
					ManagerTestControlMode = StatusControlMode.Current_wait_before_read;
					break;
				// Logs the zero-point reading, then moves the simulator to the Min temperature and
				// reads again.
				case StatusControlMode.StartBaseRangeReady:
					RichTextBoxRegisterTest.AppendText(ComboBoxLowLevel.Text + "\t" + TextBoxMin.Text + "\t");
					RichTextBoxRegisterTest.AppendText(Current + "\t");
					FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxMin.Text), 100f), "##0.000"));
					ReturnState = StatusControlMode.StartBaseRangeReadyHigh;
					ManagerTestControlMode = StatusControlMode.Current_start_read;
					break;
				case StatusControlMode.StartBaseRangeReadyHigh:
					// Reads the current Iref and zero register values from the calibration form.
					// Registers 11/10 hold Iref and 13/12 hold zero, as high and low hex bytes.
					IRefRegister = BuildIntegerRegister(FormCalibration.Default.TextRegister_11.Text, FormCalibration.Default.TextRegister_10.Text);
					ZeroRegister = BuildIntegerRegister(FormCalibration.Default.TextRegister_13.Text, FormCalibration.Default.TextRegister_12.Text);
					RichTextBoxRegisterTest.AppendText(Current + "\t" + ZeroRegister.ToString() + "\t" + IRefRegister.ToString() + "\t");
					RichTextBoxRegisterTest.ScrollToCaret();
					ManagerTestControlMode = StatusControlMode.SetNegTen;
					break;
				case StatusControlMode.SetNegTen:
					// Sets the low check point to the zero-point temperature plus the
					// TextBoxLowLevel offset. With the defaults, 0 and "-10" give -10 degrees.
					FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)(Conversion.Val(ComboBoxLowLevel.Text) + Conversion.Val(TextBoxLowLevel.Text)), 100f), "##0.000"));
					ManagerTestControlMode = StatusControlMode.SetNegTenWait;
					break;
				case StatusControlMode.SetNegTenWait:
					// The first assignment is overwritten two lines later. The effective path is a
					// current read that returns to SetNegTenReady.
					ManagerTestControlMode = StatusControlMode.SetNegTenReady;
					ReturnState = StatusControlMode.SetNegTenReady;
					ManagerTestControlMode = StatusControlMode.Current_start_read;
					break;
				case StatusControlMode.SetNegTenReady:
					RichTextBoxRegisterTest.AppendText(Current + "\t");
					// Resets the timeout here so the register search that follows gets the full
					// 2000 ticks.
					ManagerControlTimeout = 0;
					ManagerTestControlMode = StatusControlMode.AdjustLowRegister;
					break;
				// Each visit steps ZeroRegister toward a reading of 4 and either writes it and
				// goes to Wait, or stops at Ready. The step size shrinks as the error shrinks. For
				// example, with PGA "2" and readings 3.950, 3.990 and 3.998, the error is 0.05,
				// 0.01 and 0.002, giving steps of +30, +1 and then +1 plus Ready.
				case StatusControlMode.AdjustLowRegister:
					ManagerTestControlMode = StatusControlMode.AdjustLowRegisterWait;
					Timeout = 1000;
					// Positive when the reading is below 4, so the zero register is raised. Zero
					// or negative lowers it.
					DiffCurrent = (float)(4 - double.Parse(Current));
					if (DiffCurrent > 0)
					{
						switch (ComboBoxPGA.Text) {
							// With PGA "6" no step is taken and the state stays
							// AdjustLowRegisterWait, so the same register value is written and
							// read back each round.
							case "6":
								break;
							case "1":
								if (DiffCurrent > 0.02) {
									ZeroRegister = ZeroRegister + HIGH_LOW_6;
								} else {
									// The fine step happens before the tolerance check, so the +1
									// is applied in memory even on the visit that chooses Ready.
									ZeroRegister += 1;
									if (DiffCurrent < 0.005)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "2":
								if (DiffCurrent > 0.035) {
									ZeroRegister = ZeroRegister + 30;
								} else {
									if (DiffCurrent > 0.02) {
										ZeroRegister += 10;
									} else {
										ZeroRegister += 1;
									}
									if (DiffCurrent < 0.004) {
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "3":
								if (DiffCurrent > 0.085) {
									ZeroRegister = ZeroRegister + 80;
								} else {
									if (DiffCurrent > 0.02) {
										ZeroRegister += 10;
									} else {
										ZeroRegister += 1;
									}
									if (DiffCurrent < 0.005) {
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "4":
								if (DiffCurrent > 0.1) {
									ZeroRegister = ZeroRegister + 100;
								} else {
									if (DiffCurrent > 0.02) {
										ZeroRegister += 10;
									} else {
										ZeroRegister += 1;
									}
									if (DiffCurrent < 0.008) {
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "5":
								if (DiffCurrent > 0.2) {
									ZeroRegister = ZeroRegister + 200;
								} else {
									if (DiffCurrent > 0.02) {
										ZeroRegister += 10;
									} else {
										ZeroRegister += 1;
									}
									if (DiffCurrent < 0.008) {
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							default:
								// A PGA text outside "1" to "6" shows this message but still falls
								// through to the write below with ZeroRegister unchanged.
								MessageBox.Show("Error in TimerManager_Tick / Switch PGA Zero / Up");
								break;
						}
					} else
					{
						switch (ComboBoxPGA.Text) {
							case "6":
								break;
							case "1":
								if (DiffCurrent < -0.02) {
									ZeroRegister = ZeroRegister - HIGH_LOW_6;
								} else {
									ZeroRegister -= 1;
									if (DiffCurrent > -0.005)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "2":
								if (DiffCurrent < -0.035) {
									ZeroRegister -= 30;
								} else {
									if (DiffCurrent < -0.02) {
										ZeroRegister -= 10;
									} else {
										ZeroRegister -= 1;
									}
									if (DiffCurrent > -0.004)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "3":
								if (DiffCurrent < -0.085) {
									ZeroRegister -= 80;
								} else {
									if (DiffCurrent < -0.02) {
										ZeroRegister -= 10;
									} else {
										ZeroRegister -= 1;
									}
									if (DiffCurrent > -0.005)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "4":
								if (DiffCurrent < -0.1) {
									ZeroRegister -= 100;
								} else {
									if (DiffCurrent < -0.02) {
										ZeroRegister -= 10;
									} else {
										ZeroRegister -= 1;
									}
									if (DiffCurrent > -0.008)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							case "5":
								if (DiffCurrent < -0.2) {
									ZeroRegister -= 200;
								} else {
									if (DiffCurrent < -0.02) {
										ZeroRegister -= 10;
									} else {
										ZeroRegister -= 1;
									}
									if (DiffCurrent > -0.008)
									{
										SaveLowCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustLowRegisterReady;
									}
								}
								break;
							default:
								MessageBox.Show("Error in TimerManager_Tick / Switch PGA Zero / Down");
								break;
						}
					}
					// The write is skipped once Ready is chosen. The last fine step then stays in
					// ZeroRegister and is only seen in the log.
					if (ManagerTestControlMode != StatusControlMode.AdjustLowRegisterReady) {
						// Splits the value into a 4-bit fine part and an 8-bit coarse part from
						// bits 4 to 11. For example, 300 (0x12C) gives fine 12 and coarse 18. A
						// negative value wraps as 12-bit two's complement: -5 gives fine 11 and
						// coarse 255.
						int tmpFine = ZeroRegister & 0xF;
						int tmpCoarce = (ZeroRegister & 0xFF0) / 16;
						ModuleMicoPAQ.UpDateCoarceZero(tmpCoarce);
						ModuleMicoPAQ.UpDateFineZero(tmpFine);
						FormCalibration.Default.ButtonWriteXTR_Click(null, null);
					}
					break;
				case StatusControlMode.AdjustLowRegisterWait:
					// Only "DONE" moves on; any other status keeps waiting until the overall
					// timeout. The read then returns to AdjustLowRegister for the next step.
					if (Module1.CommandStatus == "DONE") {
						ReturnState = StatusControlMode.AdjustLowRegister;
						ManagerTestControlMode = StatusControlMode.Current_start_read;
					}
					break;
				case StatusControlMode.AdjustLowRegisterReady:
					RichTextBoxRegisterTest.AppendText(Current + "\t");
					RichTextBoxRegisterTest.ScrollToCaret();
					// The second check point is Min plus the offset that matches this pass. The
					// low offset is used on the first pass and the high offset on the second.
					if (!PosLevel) {
						FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)(Conversion.Val(TextBoxMin.Text) + Conversion.Val(TextBoxLowLevel.Text)), 100f), "##0.000"));
					} else {
						FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)(Conversion.Val(TextBoxMin.Text) + Conversion.Val(TextBoxHighLevel.Text)), 100f), "##0.000"));
					}
					ManagerTestControlMode = StatusControlMode.SetNegTenHighWait;
					break;
				case StatusControlMode.SetNegTenHighWait:
					// As in SetNegTenWait, the first assignment is overwritten, so only the
					// read-and-return to SetNegTenHighReady takes effect.
					ManagerTestControlMode = StatusControlMode.SetNegTenHighReady;
					ReturnState = StatusControlMode.SetNegTenHighReady;
					ManagerTestControlMode = StatusControlMode.Current_start_read;
					break;
				case StatusControlMode.SetNegTenHighReady:
					RichTextBoxRegisterTest.AppendText(Current + "\t");
					ManagerTestControlMode = StatusControlMode.AdjustHighRegister;
					break;
				// Same search as AdjustLowRegister, but on IRefRegister toward a reading of 20. It
				// uses fixed steps of 5 and 1 for every PGA, and a tolerance of 0.005, or 0.008
				// for PGA "5".
				case StatusControlMode.AdjustHighRegister:
					ManagerTestControlMode = StatusControlMode.AdjustHighRegisterWait;
					Timeout = 1000;
					DiffCurrent = (float)(20 - double.Parse(Current));
					if (DiffCurrent > 0)
					{
						switch (ComboBoxPGA.Text) {
							case "6":
								break;
							case "1":
								if (DiffCurrent > 0.02) {
									IRefRegister += 5;
								} else {
									IRefRegister += 1;
									// Here the tolerance test uses <=, unlike the low search, so
									// an error of exactly 0.005 already counts as done.
									if (DiffCurrent <= 0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "2":
								if (DiffCurrent > 0.02) {
									IRefRegister += 5;
								} else {
									IRefRegister += 1;
									if (DiffCurrent <= 0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "3":
								if (DiffCurrent > 0.02) {
									IRefRegister += 5;
								} else {
									IRefRegister += 1;
									if (DiffCurrent <= 0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "4":
								if (DiffCurrent > 0.02) {
									IRefRegister += 5;
								} else {
									IRefRegister += 1;
									if (DiffCurrent <= 0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "5":
								if (DiffCurrent > 0.02) {
									IRefRegister += 5;
								} else {
									IRefRegister += 1;
									if (DiffCurrent <= 0.008) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							default:
								MessageBox.Show("Error in TimerManager_Tick / Switch PGA Iref / Up");
								break;
						}
					} else
					{
						switch (ComboBoxPGA.Text) {
							case "6":
								break;
							case "1":
								if (DiffCurrent < -0.02) {
									IRefRegister -= 5;
								} else {
									IRefRegister -= 1;
									if (DiffCurrent > -0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "2":
								if (DiffCurrent < -0.02) {
									IRefRegister -= 5;
								} else {
									IRefRegister -= 1;
									if (DiffCurrent > -0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "3":
								if (DiffCurrent < -0.02) {
									IRefRegister -= 5;
								} else {
									IRefRegister -= 1;
									if (DiffCurrent > -0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "4":
								if (DiffCurrent < -0.02) {
									IRefRegister -= 5;
								} else {
									IRefRegister -= 1;
									if (DiffCurrent > -0.005) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							case "5":
								if (DiffCurrent < -0.02) {
									IRefRegister -= 5;
								} else {
									IRefRegister -= 1;
									if (DiffCurrent > -0.008) {
										SaveHighCurrent = float.Parse(Current);
										ManagerTestControlMode = StatusControlMode.AdjustHighRegisterReady;
									}
								}
								break;
							default:
								MessageBox.Show("Error in TimerManager_Tick / Switch PGA Zero / Down");
								break;
						}
					}
					// Uses the same fine/coarse split as the zero register, written through the
					// Iref update calls.
					if (ManagerTestControlMode != StatusControlMode.AdjustHighRegisterReady) {
						int tmpFine = IRefRegister & 0xF;
						int tmpCoarce = (IRefRegister & 0xFF0) / 16;
						ModuleMicoPAQ.UpDateCoarceIref(tmpCoarce);
						ModuleMicoPAQ.UpDateFineIref(tmpFine);
						FormCalibration.Default.ButtonWriteXTR_Click(null, null);
					}
					break;
				case StatusControlMode.AdjustHighRegisterWait:
					if (Module1.CommandStatus == "DONE") {
						ReturnState = StatusControlMode.AdjustHighRegister;
						ManagerTestControlMode = StatusControlMode.Current_start_read;
					}
					break;
				// Ends one pass at a temperature. The first pass switches PosLevel on and repeats
				// the whole setup. The second ends the log line and advances Min.
				case StatusControlMode.AdjustHighRegisterReady:
					RichTextBoxRegisterTest.AppendText(Current + "\t" + ZeroRegister.ToString() + "\t" + IRefRegister.ToString() + "\t");
					ManagerTestControlMode = StatusControlMode.InitRtdSimulator;
					if (!PosLevel) {
						PosLevel = true;
					} else {
						RichTextBoxRegisterTest.AppendText("\r\n");
						PosLevel = false;
						int NewValue = 0;
						// Advances the sweep by writing the new temperature back into TextBoxMin.
						// The user's start value is overwritten as the run goes on.
						NewValue = (int)(Conversion.Val(TextBoxMin.Text) + Conversion.Val(TextBoxStep.Text));
						// The last step is clamped to Max rather than skipped. For example, with
						// Min 100, Step 30 and Max 150, the sweep goes 130, then 160 is clamped to
						// 150, and then 180 overshoots by a full step and ends the run.
						if (NewValue > Conversion.Val(TextBoxMax.Text)) {
							if ((int)(NewValue - Conversion.Val(TextBoxMax.Text)) < Conversion.Val(TextBoxStep.Text)) {
								TextBoxMin.Text = TextBoxMax.Text;
							} else {
								ManagerTestControlMode = StatusControlMode.Finish;
								RichTextBoxRegisterTest.AppendText("Ready\r\n");
							}
						} else {
							TextBoxMin.Text = NewValue.ToString();
						}
					}
					break;
				case StatusControlMode.SetPosTen:
					ManagerTestControlMode = StatusControlMode.SetPosTenWait;
					// Uses double.Parse on the combo text, unlike the Conversion.Val used
					// elsewhere, so a non-numeric zero point throws here.
					FormMartel3001.Default.SetupRTD("Low resistance", Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(double.Parse(ComboBoxLowLevel.Text) + Conversion.Val(TextBoxHighLevel.Text)), 100f), "##0.000"));
					break;
				case StatusControlMode.SetPosTenWait:
					ManagerTestControlMode = StatusControlMode.SetPosTenReady;
					ReturnState = StatusControlMode.SetPosTenReady;
					ManagerTestControlMode = StatusControlMode.Current_start_read;
					break;
				case StatusControlMode.SetPosTenReady:
					RichTextBoxRegisterTest.AppendText(Current + "\t");
					// The registers are reloaded from the calibration form because the positive
					// pass re-read the EEPROM. The search therefore starts from the stored values,
					// not from the first pass's result.
					IRefRegister = BuildIntegerRegister(FormCalibration.Default.TextRegister_11.Text, FormCalibration.Default.TextRegister_10.Text);
					ZeroRegister = BuildIntegerRegister(FormCalibration.Default.TextRegister_13.Text, FormCalibration.Default.TextRegister_12.Text);
					ManagerControlTimeout = 0;
					ManagerTestControlMode = StatusControlMode.AdjustLowRegister;
					break;
				case StatusControlMode.Current_start_read:
					// Starts the pre-read wait from now. With TimeBeforeMeasuring at 0, the
					// threshold below is 600 ms.
					TimeBeforeMeasuring = 0;
					DelayCounter = (new Microsoft.VisualBasic.Devices.Computer()).Clock.TickCount;
					ManagerTestControlMode = StatusControlMode.Current_wait_before_read;
					break;
				case StatusControlMode.Current_wait_before_read:
					InTime = (new Microsoft.VisualBasic.Devices.Computer()).Clock.TickCount;
					// Math.Abs lets the comparison survive TickCount wrapping to negative. It
					// compares elapsed milliseconds against seconds times 1000 plus 600.
					if (System.Math.Abs(InTime - DelayCounter) > TimeBeforeMeasuring * 1000 + 600)
					{
						ManagerTestControlMode = StatusControlMode.Currnet_read;
					}
					break;
				case StatusControlMode.Currnet_read:
					// DelayCounter now counts ticks: 5 decrements and one more tick for the zero
					// check, so the result is taken six ticks after the meter is triggered.
					DelayCounter = 5;
					ManagerTestControlMode = StatusControlMode.Current_wait_result;
					// Only one meter button is triggered, chosen by the first checked radio button
					// on FormAutoCheck. Both Agilent choices use the same DCV read.
					if (FormAutoCheck.Default.RadioButtonMartel.Checked) {
						FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
					} else if (FormAutoCheck.Default.RadioButtonAgilent34405A.Checked) {
						FormAgilent.Default.ButtonGetDCV_Click(sender, e);
					} else if (FormAutoCheck.Default.RadioButton34410A.Checked) {
						FormAgilent.Default.ButtonGetDCV_Click(sender, e);
					}
					break;
				case StatusControlMode.Current_wait_result:
					//this delay is needed for reset the buffer value in the Martell
					//The are two ways to mesure 
					//1) wait for the result to change
					//2) wait a set time for the first correct result
					//As the value is of interest the delay is the best way
					if (DelayCounter != 0) {
						DelayCounter -= 1;
					} else {
						ManagerTestControlMode = StatusControlMode.Current_ready;
					}
					break;
				case StatusControlMode.Current_ready:
					try {
						if (FormAutoCheck.Default.RadioButtonMartel.Checked) {
							// Both meter texts are divided by 10000. For example, "40000" becomes
							// 4 and is stored as "4.000". If no meter is checked, MyCurrent keeps
							// its previous value.
							MyCurrent = decimal.Parse(FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text) / 10000m;
						} else if (FormAutoCheck.Default.RadioButtonAgilent34405A.Checked) {
							MyCurrent = int.Parse(FormAgilent.Default.TextBoxDCV.Text) / 10000m;
						} else if (FormAutoCheck.Default.RadioButton34410A.Checked) {
							MyCurrent = int.Parse(FormAgilent.Default.TextBoxDCV.Text) / 10000m;
						}
						Current = Strings.Format(MyCurrent, "#0.000");
						// Resumes the state that requested the reading. Any parse failure goes to
						// ErrorReadingCurrent instead.
						ManagerTestControlMode = ReturnState;
					} catch (Exception ex) {
						ManagerTestControlMode = StatusControlMode.ErrorReadingCurrent;
					}
					break;
				case StatusControlMode.Finish:
					// Stops the timer, swaps the Start and Stop buttons back, and parks the
					// machine in TestControlWaiting. The next Start then begins again from
					// TestControlInit.
					TimerManager.Enabled = false;
					ButtonStart.Enabled = true;
					ButtonStop.Enabled = false;
					ManagerTestControlMode = StatusControlMode.TestControlWaiting;
					break;
				case StatusControlMode.ErrorReadingEEprom:
					// The timer is stopped before Finish is set, so the Finish case does not run
					// and the buttons keep their running state until Stop is pressed. The same
					// holds for the other error cases.
					TimerManager.Enabled = false;
					ManagerTestControlMode = StatusControlMode.Finish;
					MessageBox.Show("Error reading EEprom");
					break;
				case StatusControlMode.ErrorReadingCurrent:
					TimerManager.Enabled = false;
					ManagerTestControlMode = StatusControlMode.Finish;
					MessageBox.Show("Error reading Current");
					break;
				case StatusControlMode.ErrorTimeout:
					TimerManager.Enabled = false;
					ManagerTestControlMode = StatusControlMode.Finish;
					MessageBox.Show("Error Timeout");
					ManagerTestControlMode = StatusControlMode.Finish;
					break;
				default:
					TimerManager.Enabled = false;
					ManagerTestControlMode = StatusControlMode.Finish;
					MessageBox.Show("Fatal error in TimerManager_Tick / NOT Defined state");
					break;
			}
		}

		/// <summary>
		/// Fills both combo boxes, selects a default zero point and PGA "1", and loads the matching
		/// Min/Max. It shows the two instrument forms because the sweep drives them through their
		/// Default instances.
		/// </summary>
		public void FormRegisterControl_Load(object sender, System.EventArgs e)
		{
			// Called before any ModuleXTR108 range or Rtd value is used by this form.
			ModuleXTR108.Set_resistors();

			ComboBoxLowLevel.Items.Add(ModuleXTR108.PGA_6_Range1_LOW.ToString());
			ComboBoxLowLevel.Items.Add(ModuleXTR108.PGA_6_Range2_LOW.ToString());
			ComboBoxLowLevel.Items.Add(ModuleXTR108.PGA_6_Range3_LOW.ToString());
			ComboBoxLowLevel.Items.Add(ModuleXTR108.PGA_6_Range4_LOW.ToString());
			ComboBoxLowLevel.Items.Add(ModuleXTR108.PGA_6_Range5_LOW.ToString());
			ComboBoxLowLevel.Text = ModuleXTR108.PGA_6_Range3_LOW.ToString();
			ComboBoxPGA.Items.Add(1.ToString());
			ComboBoxPGA.Items.Add(2.ToString());
			ComboBoxPGA.Items.Add(3.ToString());
			ComboBoxPGA.Items.Add(4.ToString());
			ComboBoxPGA.Items.Add(5.ToString());
			ComboBoxPGA.Items.Add(6.ToString());
			ComboBoxPGA.Text = PGA_1.ToString();
			UpDateMinMax();
			FormAgilent.Default.Show();
			FormMartel3001.Default.Show();
		}

		/// <summary>
		/// Combines the two hex register texts into one signed 12-bit value in the range -2048 to
		/// 2047. A parse failure shows a message and leaves the unparsed byte as 0. If the low byte
		/// fails to parse, the high byte is never parsed either.
		/// </summary>
		public int BuildIntegerRegister(string HighReg, string LowReg)
		{
			int tmpCresult = 0;

			uint tmpLow = 0;
			uint tmpHigh = 0;
			tmpCresult = 0;
			try {
				tmpLow = uint.Parse(LowReg, System.Globalization.NumberStyles.HexNumber);
				tmpHigh = uint.Parse(HighReg, System.Globalization.NumberStyles.HexNumber);
			} catch (Exception ex) {
				MessageBox.Show("Error in BuildIntegerRegister Low or High = nothing");
			}
			//<--------------// this part calculate the value in the low 7 bit and transfer the overflow to high byte
			//an overflow from a increment usualle give the error that High is incremented but not low and for increment
			//that low become higher than 16 that low lose 16
			if (tmpLow >= 0 && tmpLow < 0x80) {
				// For example, low 0x25 (37) becomes 21 and then 5 while high gains 2, so high
				// 0x10 gives 18*16+5 = 293, the same as 16*16+37. A low value of exactly 0x10 is
				// left unchanged because the test is strict.
				while (tmpLow > 0x10) {
					try {
						tmpLow = tmpLow - 16 & 0xff;
						tmpHigh = tmpHigh + 1 & 0xff;
					} catch (Exception ex) {
						MessageBox.Show("Error in BuildIntegerRegister Low < 16");
					}
				}
			} else {
				// A low byte of 0x80 or above is folded as a negative 8-bit value. For example,
				// 0xF5 becomes 5 with high reduced by 1, a net offset of -11 (245-256).
				while (tmpLow > 0x10) {
					try {
						tmpLow = tmpLow + 16 & 0xff;
						tmpHigh = tmpHigh - 1 & 0xff;
					} catch (Exception ex) {
						MessageBox.Show("Error in BuildIntegerRegister Low > 16");
					}
				}
			}
			//-------------->
			tmpCresult = System.Convert.ToInt32(tmpHigh * 16);
			tmpCresult = System.Convert.ToInt32(tmpCresult + tmpLow);
			// Maps the 12-bit result to a signed value. For example, high 0xFF and low 0x0B give
			// 4091, which becomes -5.
			if (tmpCresult >= 2048) {
				tmpCresult = System.Convert.ToInt32(tmpCresult - 4096);
			}
			return tmpCresult;
		}

		/// <summary>
		/// Looks up the default Min and Max for the selected zero point and PGA in the ModuleXTR108
		/// tables. An empty zero point does nothing. A PGA outside "1" to "6" leaves both boxes
		/// unchanged. An unknown zero point shows an error.
		/// </summary>
		private void UpDateMinMax()
		{
			if (!string.IsNullOrEmpty(ComboBoxLowLevel.Text)) {
				if (ComboBoxLowLevel.Text == ModuleXTR108.PGA_6_Range5_LOW.ToString()) {
					if (ComboBoxPGA.Text == 1.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_1_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_1_Range5_MAX.ToString();
					} else if (ComboBoxPGA.Text == 2.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_2_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_2_Range5_MAX.ToString();
					} else if (ComboBoxPGA.Text == 3.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_3_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_3_Range5_MAX.ToString();
					} else if (ComboBoxPGA.Text == 4.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_4_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_4_Range5_MAX.ToString();
					} else if (ComboBoxPGA.Text == 5.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_5_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_5_Range5_MAX.ToString();
					} else if (ComboBoxPGA.Text == 6.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_6_Range5_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_6_Range5_MAX.ToString();
					}
				} else if (ComboBoxLowLevel.Text == ModuleXTR108.PGA_6_Range4_LOW.ToString()) {
					if (ComboBoxPGA.Text == 1.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_1_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_1_Range4_MAX.ToString();
					} else if (ComboBoxPGA.Text == 2.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_2_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_2_Range4_MAX.ToString();
					} else if (ComboBoxPGA.Text == 3.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_3_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_3_Range4_MAX.ToString();
					} else if (ComboBoxPGA.Text == 4.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_4_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_4_Range4_MAX.ToString();
					} else if (ComboBoxPGA.Text == 5.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_5_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_5_Range4_MAX.ToString();
					} else if (ComboBoxPGA.Text == 6.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_6_Range4_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_6_Range4_MAX.ToString();
					}
				} else if (ComboBoxLowLevel.Text == ModuleXTR108.PGA_6_Range3_LOW.ToString()) {
					if (ComboBoxPGA.Text == 1.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_1_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_1_Range3_MAX.ToString();
					} else if (ComboBoxPGA.Text == 2.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_2_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_2_Range3_MAX.ToString();
					} else if (ComboBoxPGA.Text == 3.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_3_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_3_Range3_MAX.ToString();
					} else if (ComboBoxPGA.Text == 4.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_4_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_4_Range3_MAX.ToString();
					} else if (ComboBoxPGA.Text == 5.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_5_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_5_Range3_MAX.ToString();
					} else if (ComboBoxPGA.Text == 6.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_6_Range3_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_6_Range3_MAX.ToString();
					}
				} else if (ComboBoxLowLevel.Text == ModuleXTR108.PGA_6_Range2_LOW.ToString()) {
					if (ComboBoxPGA.Text == 1.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_1_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_1_Range2_MAX.ToString();
					} else if (ComboBoxPGA.Text == 2.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_2_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_2_Range2_MAX.ToString();
					} else if (ComboBoxPGA.Text == 3.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_3_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_3_Range2_MAX.ToString();
					} else if (ComboBoxPGA.Text == 4.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_4_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_4_Range2_MAX.ToString();
					} else if (ComboBoxPGA.Text == 5.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_5_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_5_Range2_MAX.ToString();
					} else if (ComboBoxPGA.Text == 6.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_6_Range2_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_6_Range2_MAX.ToString();
					}
				} else if (ComboBoxLowLevel.Text == ModuleXTR108.PGA_6_Range1_LOW.ToString()) {
					if (ComboBoxPGA.Text == 1.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_1_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_1_Range1_MAX.ToString();
					} else if (ComboBoxPGA.Text == 2.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_2_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_2_Range1_MAX.ToString();
					} else if (ComboBoxPGA.Text == 3.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_3_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_3_Range1_MAX.ToString();
					} else if (ComboBoxPGA.Text == 4.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_4_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_4_Range1_MAX.ToString();
					} else if (ComboBoxPGA.Text == 5.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_5_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_5_Range1_MAX.ToString();
					} else if (ComboBoxPGA.Text == 6.ToString()) {
						TextBoxMin.Text = ModuleXTR108.PGA_6_Range1_MIN.ToString();
						TextBoxMax.Text = ModuleXTR108.PGA_6_Range1_MAX.ToString();
					}
				} else {
					MessageBox.Show("Error in UpDateMinMax");
				}
			}
		}

		/// <summary>
		/// Changing either combo reloads Min and Max, which also discards any value a previous
		/// sweep wrote into TextBoxMin.
		/// </summary>
		public void ComboBoxLowLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpDateMinMax();
		}

		public void ComboBoxPGA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpDateMinMax();
		}

		public void TextBoxTestLevel_KeyUp(object sender, KeyEventArgs e)
		{
			var tmpText = (TextBox)sender;
			try {
				if (Strings.Chr(int.Parse(tmpText.Text.Substring(tmpText.TextLength - 1, 1))) == char.Parse("\r"))
					//check if return key pressed
				{
					ButtonStart.Focus();
				}
			} catch (Exception ex) {
			}
		}

		public void TextBoxTestLevel_Leave(object sender, System.EventArgs e)
		{
			// Flags a step that would move Min downward, meaning a negative step, or a step larger
			// than Max. For example, with Min 0 and Max 50, a step of -5 or 60 is rejected. The
			// single | evaluates both comparisons.
			if (Conversion.Val(TextBoxStep.Text) + Conversion.Val(TextBoxMin.Text) < Conversion.Val(TextBoxMin.Text) | Conversion.Val(TextBoxStep.Text) > Conversion.Val(TextBoxMax.Text)) {
				MessageBox.Show("Error value is outside spann");
				TestValueIsOk = false;
			} else {
				TestValueIsOk = true;
			}
		}

		public void TextBoxTestLevel_TextChanged(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Starting at TestControlInit resets the timeout counter on the first tick. The log is not
		/// cleared, so each run appends a new header.
		/// </summary>
		public void ButtonStart_Click(object sender, System.EventArgs e)
		{
			ManagerTestControlMode = StatusControlMode.TestControlInit;
			ManagerControlTimeout = 0;
			TimerManager.Enabled = true;
			ButtonStart.Enabled = false;
			ButtonStop.Enabled = true;
		}

		/// <summary>
		/// Converts the Celsius box to resistance with the same Rtd(temperature, 100) call the
		/// sweep uses. int.Parse accepts only whole degrees, so any other input lands in the catch.
		/// </summary>
		public void Button1_Click(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TextBoxCelsius.Text)) {
				try {
					double tmpVal = 0;
					if (TextBoxCelsius.Text.Contains(",")) {
						TextBoxCelsius.Text.Replace(",", ".");
					}
					tmpVal = double.Parse(ModuleXTR108.Rtd(int.Parse(TextBoxCelsius.Text), 100f).ToString());
					TextBoxResistance.Text = Strings.Format(tmpVal, "##0.000");
				} catch (Exception ex) {
					MessageBox.Show("Erroe in input value");
				}
			}
		}

		/// <summary>
		/// Only changes state: the next tick runs the Finish case, which stops the timer. Any
		/// reading in progress is abandoned, and ReturnState is also set to Finish.
		/// </summary>
		public void ButtonStop_Click(object sender, System.EventArgs e)
		{
			ReturnState = StatusControlMode.Finish;
			ButtonStop.Enabled = false;
			ButtonStart.Enabled = true;
			ManagerTestControlMode = StatusControlMode.Finish;
		}
	}
}
