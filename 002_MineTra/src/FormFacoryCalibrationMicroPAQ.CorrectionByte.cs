using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
	public partial class FormFacoryCalibrationMicroPAQ : Form
	{
		private void TimerCorrectionByte_Tick(Object sender, System.EventArgs e)
		{
			// Counts ticks, not milliseconds; after 1000 ticks any state is forced to ErrorState.
			// Every error state and FinalOutAlways reset it to 0.
			TimeOutCorrectionByte++;
			if ((TimeOutCorrectionByte > 1000))
			{
				DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorState;
			}
			switch (DoCorrectionByteMode)
			{
				case DoCorrectionByteModeDef.Init:
					{
						LastCorrectionMode = DoCorrectionByteModeDef.Init;
						// Stays off until FinalOutAlways, so a second run can't start
						// mid-sequence.
						FormCalibration.Default.ButtonDoCorrectionByte.Enabled = false;
						ModuleMicoPAQ.CalibrationStatusLineChanged(FormCalibrationControl.Default.Calibration_201_Run_CorrectionByte);
						// Step accumulators, summed in MeasuringResult.
						SaveCorrectionByte = 0;
						SaveCoarce = 0;
						SaveFineCoarce = 0;
						DoCorrectionByteMode = DoCorrectionByteModeDef.StartInitInstrument;
						break;
					}
				case DoCorrectionByteModeDef.StartInitInstrument:
					{
						// The same command goes to whichever instrument is selected; the Fluke is
						// used unless Martel is checked.
						if ((!StartCalibration201.Default.RadioButtonMartel.Checked))
						{
							FormFluke525A.Default.TextBoxCommand.Text = "80.31";
							FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
						}
						else
						{
							FormMartel3001.Default.TextBoxCommand.Text = "80.31";
							FormMartel3001.Default.ButtonSendCommand_Click(sender, e);
						}
						DoCorrectionByteMode = DoCorrectionByteModeDef.WaitInitInstrumnent;
						// Clock.TickCount is in milliseconds; the wait states compare against this
						// stamp.
						DelayCounter = new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount;
						break;
					}
				case DoCorrectionByteModeDef.WaitInitInstrumnent:
					{
						if (System.Math.Abs((new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount) - (DelayCounter)) > 1000)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.InitDevice;
							CorrectionByteErrorCounter = 0;
						}
						break;
					}

				case DoCorrectionByteModeDef.InitDevice:
					{
						// ****************************************************************************
						//*
						//* Read CALIBRATION REGISTER AND Setting
						//*
						//****************************************************************************
						DoCorrectionByteMode = DoCorrectionByteModeDef.WaitInitDevice;
						// The wait state leaves only on "READY" or "ERROR" in this box, so it is
						// reset to "WAIT" before the call; a leftover "READY" would otherwise pass
						// at once. Update repaints it before the device call runs on this thread.
						TextBoxStatus.Text = "WAIT";
						TextBoxStatus.Update();
						ModuleMicoPAQ.ReadFromDevice();
						break;
					}
				case DoCorrectionByteModeDef.WaitInitDevice:
					{
						// Any other text keeps polling; only the tick timeout ends an endless
						// wait.
						if (System.String.CompareOrdinal(TextBoxStatus.Text, "READY") == 0)
						{
							DoOneMeasureErrorCounter = 0;
							DoCorrectionByteMode = DoCorrectionByteModeDef.NewCustomSetting;
						}
						else
						{
							if (System.String.CompareOrdinal(TextBoxStatus.Text, "ERROR") == 0)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Communication Error" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorCommunication;
							}
						}
						break;
					}

				case DoCorrectionByteModeDef.NewCustomSetting:
					{
						// ****************************************************************************
						//*
						//* Set new Customer Setting ( for 4 - 20 mA ))
						//*
						//****************************************************************************
						DoCorrectionByteMode = DoCorrectionByteModeDef.WaitNewCustomSetting;
						// send standard setting to Microcontroll
						FormCalibration.Default.TextBoxICorrection.Text = "00";
						FormCalibration.Default.TextBoxPCorrection.Text = "00";
						ModuleMicoPAQ.CustomerSetting.UpperRange = "273"; // for 4 - 20 mA 
						ModuleMicoPAQ.CustomerSetting.LowerRange = "223"; // for 4 - 20 mA
						TextBoxStatus.Text = "WAIT";
						TextBoxStatus.Update();
						ModuleMicoPAQ.UpDateXTR108Register(2);
						break;
					}
				case DoCorrectionByteModeDef.WaitNewCustomSetting:
					{
						if (System.String.CompareOrdinal(TextBoxStatus.Text, "READY") == 0)
						{
							// Cleared again right before measuring, so only steps from this run
							// are summed.
							SaveCorrectionByte = 0;
							SaveCoarce = 0;
							SaveFineCoarce = 0;
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartCorrectWaitInstrument;
							DelayCounter = new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount;
						}
						else
						{
							if (System.String.CompareOrdinal(TextBoxStatus.Text, "ERROR") == 0)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Communication Error" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorCommunication;
							}
						}
						break;
					}

				case DoCorrectionByteModeDef.StartCorrectWaitInstrument:
					{
						// Settles for 1500 ms after the register update before the first reading.
						if (System.Math.Abs((new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount) - (DelayCounter)) > 1500)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartCorrect;
							CorrectionByteErrorCounter = 0;
						}
						break;
					}
				// *************************************************
				// First Correction..  Coarce
				// *************************************************
				case DoCorrectionByteModeDef.StartCorrect:
					{
						Int32 MyDiffValue = 0;
						Int32 MyCoarceByte = 0;
						string MyAnswerFromCurrent = null;
						double MyNewCurrent = 0;
						Int32 MyCoarceByteTemp = 0;
						Int32 MyNewCoarceByte = 0;
						string StrNewCoarceByte = null;
						MyNewCurrent = 0;
						MyDiffValue = 0;
						MyCoarceByte = 0;
						MyCoarceByteTemp = 0;
						// Set first so the error branches below can overwrite it; a zero step
						// replaces it with the fine state.
						DoCorrectionByteMode = DoCorrectionByteModeDef.StartUpDateDevice;
						MyAnswerFromCurrent = FormatTo4Decimal(ReadCurrent(sender, e));
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Current = " + MyAnswerFromCurrent + "\r\n");
						// Integer division happens before the double is stored, so the fraction is
						// dropped: "12345" gives 1234.
						MyNewCurrent = System.Convert.ToInt32(MyAnswerFromCurrent) / 10;
						// calculate difference
						MyDiffValue = (Int32)(CalibrationStep_2_1_max - MyNewCurrent);
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Diff = " + MyDiffValue + "\r\n");
						// A diff outside (-170, 170) aborts as ErrorMeasuring.
						if (MyDiffValue <= -170)
						{
							MyCoarceByte = 255; // out of range will cause an error
							DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Diff to Low < -170" + "\r\n");
						}
						else
						{
							// Only these exact diffs move the coarse byte, each step worth 16 in
							// SaveCoarce: diff 80 gives +3 on the register and +48 in SaveCoarce.
							// Diff 10 and any unlisted value leave the step at 0, which goes
							// straight to fine correction.
							if ((MyDiffValue > 0) && (MyDiffValue < 170))
							{
								switch (MyDiffValue)
								{
									case 100:
										MyCoarceByte = 4;
										SaveCoarce = SaveCoarce + 4 * 16;
										break;
									case 80:
										MyCoarceByte = 3;
										SaveCoarce = SaveCoarce + 3 * 16;
										break;
									case 60:
										MyCoarceByte = 2;
										SaveCoarce = SaveCoarce + 2 * 16;
										break;
									case 40:
										MyCoarceByte = 1;
										SaveCoarce = SaveCoarce + 1 * 16;
										break;
									case 10:
										MyCoarceByte = 0;
										break;
								}
							}
							else
							{
								if (MyDiffValue >= 170)
								{
									MyCoarceByte = 255; // out of range will cause an error
									DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Diff to High > 170" + "\r\n");
								}
								else
								{
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("This is Information Negativ Diff Coarce No Error Diff=" + MyDiffValue + "\r\n");
									// Negative side: -80, -60 and -40 step down by 3, 2 and 1; -10
									// and any unlisted value leave the step at 0.
									if (MyDiffValue <= -80)
									{
										switch (MyDiffValue)
										{
											case -80:
												MyCoarceByte = -3;
												SaveCoarce = SaveCoarce - 3 * 16;
												break;
										}
									}
									else
									{
										switch (MyDiffValue)
										{
											case -60:
												MyCoarceByte = -2;
												SaveCoarce = SaveCoarce - 2 * 16;
												break;
											case -40:
												MyCoarceByte = -1;
												SaveCoarce = SaveCoarce - 1 * 16;
												break;
											case -10:
												MyCoarceByte = 0;
												break;
										}
									}
								}
							}
						}
						// go to the fine correction
						if (MyCoarceByte == 0)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartMeassureFineCurrent;
						}
						else
						{
							try
							{
								// Register 13 holds two hex digits. Above 127 it is treated as the
								// upper half and may grow to 255; otherwise the sum must stay
								// under 127. "7E" (126) + 1 = 127 fails, and so does "FE" (254) +
								// 3 = 257.
								MyCoarceByteTemp = System.Convert.ToInt32(FormCalibration.Default.TextRegister_13.Text, 16);
								if ((MyCoarceByteTemp > 127))
								{
									MyNewCoarceByte = MyCoarceByteTemp + MyCoarceByte;
									if ((MyNewCoarceByte > 255))
									{
										FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error MyNewCoarceByte > 127" + "\r\n");
										DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring; // Muss nur bekannt sein
									}
								}
								else
								{
									MyNewCoarceByte = MyCoarceByteTemp + MyCoarceByte;
									if ((MyNewCoarceByte >= 127))
									{
										FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error MyNewCoarceByte > 127" + "\r\n");
										DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring; // Muss nur bekannt sein
									}
								}
							}
							catch (Exception Ex)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Convert Coarce to Integer" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
							}
							try
							{
								// & 255 keeps the value to at most two hex digits, so the Mid
								// length never goes negative; a negative sum wraps, e.g. 2 - 3 =
								// -1 is written as "FF". Conversion.Hex drops leading zeros and
								// Mid pads one: 10 gives "A", then "0A".
								string MyHexCoarceByte = Conversion.Hex(MyNewCoarceByte & 255).Trim();
								StrNewCoarceByte = Strings.Mid("00", 1, 2 - Strings.Len(MyHexCoarceByte)) + MyHexCoarceByte;
								FormCalibration.Default.TextRegister_13.Text = StrNewCoarceByte;
								FormCalibration.Default.TextRegister_13.Update();
							}
							catch (Exception Ex)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Convert MyNewCoarceByte to String" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
							}
						}

						break;
					}

				// ****************************************************************************
				//*
				//* Set New Correction Byte current to lowest (0V for current)
				//*
				//****************************************************************************

				case DoCorrectionByteModeDef.StartUpDateDevice:
					{
						DoCorrectionByteMode = DoCorrectionByteModeDef.StartUpDateDeviceWait;
						TextBoxStatus.Text = "WAIT";
						TextBoxStatus.Update();
						// Sends the changed register; the status handshake works as in InitDevice.
						ModuleMicoPAQ.UpDateXTR108Register(0);
						break;
					}
				case DoCorrectionByteModeDef.StartUpDateDeviceWait:
					{
						if (System.String.CompareOrdinal(TextBoxStatus.Text, "READY") == 0)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartMeassureCurrentWaitDevice;
							DelayCounter = new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount;
						}
						else
						{
							if (System.String.CompareOrdinal(TextBoxStatus.Text, "ERROR") == 0)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Communication Updating XTR" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorCommunication;
							}
						}
						break;
					}
				case DoCorrectionByteModeDef.StartMeassureCurrentWaitDevice:
					{
						// Settles for 1500 ms after the write before re-measuring.
						if (System.Math.Abs((new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount) - (DelayCounter)) > 1500)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartMeassureCurrent;
							CorrectionByteErrorCounter = 0;
						}
						break;
					}
				// ****************************************************************************
				//*
				//* Meassure current and check if lowest value
				//*
				//****************************************************************************
				case DoCorrectionByteModeDef.StartMeassureCurrent:
					{
						Int32 MyDiffValue = 0;
						string MyAnswerFromCurrent = null;
						double MyNewCurrent = 0;
						MyNewCurrent = 0;
						MyDiffValue = 0;
						MyAnswerFromCurrent = FormatTo4Decimal(ReadCurrent(sender, e));
						MyNewCurrent = System.Convert.ToInt32(MyAnswerFromCurrent) / 10;
						// calculate difference
						MyDiffValue = (Int32)(CalibrationStep_2_1_max - MyNewCurrent);
						// Repeats the coarse step until the diff is within ±9, then hands over to
						// fine; only the tick timeout bounds this loop.
						if ((MyDiffValue >= 10) || (MyDiffValue <= -10))
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartCorrect;
						}
						else
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartMeassureFineCurrent;
						}
						break;
					}


				// *************************************************
				// Second Correction..  fine Coarce
				// *************************************************
				case DoCorrectionByteModeDef.StartMeassureFineCurrent:
					{
						Int32 MyDiffValue = 0;
						Int32 MyCoarceByte = 0;
						string MyAnswerFromCurrent = null;
						double MyNewCurrent = 0;
						Int32 MyNewCoarceByte = 0;
						string StrNewCoarceByte = null;
						MyNewCurrent = 0;
						MyDiffValue = 0;
						MyCoarceByte = 0;
						Int32 MyFineCoarceByte = 0;
						// Set first so the error branches below can overwrite it.
						DoCorrectionByteMode = DoCorrectionByteModeDef.StartFineUpDateDevice;
						MyAnswerFromCurrent = FormatTo4Decimal(ReadCurrent(sender, e));
						MyNewCurrent = System.Convert.ToInt32(MyAnswerFromCurrent) / 10;
						// calculate difference
						MyDiffValue = (Int32)(CalibrationStep_2_1_max - MyNewCurrent);
						if (MyDiffValue <= -75)
						{
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Diff < -75" + "\r\n");
							DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
						}
						else
						{
							if ((MyDiffValue > 0) && (MyDiffValue < 75))
							{

								// Fine steps are not linear: diffs 25, 20, 15, 10 and 5 give 12,
								// 8, 4, 2 and 1 on register 12 and in SaveFineCoarce.
								switch (MyDiffValue)
								{
									case 25:
										MyCoarceByte = 12;
										SaveFineCoarce = SaveFineCoarce + 12;
										break;
									case 20:
										MyCoarceByte = 8;
										SaveFineCoarce = SaveFineCoarce + 8;
										break;
									case 15:
										MyCoarceByte = 4;
										SaveFineCoarce = SaveFineCoarce + 4;
										break;
									case 10:
										MyCoarceByte = 2;
										SaveFineCoarce = SaveFineCoarce + 2;
										break;
									case 5:
										MyCoarceByte = 1;
										SaveFineCoarce = SaveFineCoarce + 1;
										break;
									case 0:
										MyCoarceByte = 0;
										break;
								}
							}
							else
							{
								// Covers diffs from -74 to 0: the mirrored values step down and
								// unlisted ones leave the step at 0. A diff of 75 or more ends as
								// ErrorMeasuring in the else.
								if (MyDiffValue < 75)
								{
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Info Negativ Diff CoarceFine No Error" + MyDiffValue + "\r\n");
									if (MyDiffValue <= -15)
									{
										if (MyDiffValue == -25)
										{
											MyCoarceByte = -12;
											SaveFineCoarce = SaveFineCoarce - 12;
										}
										else if (MyDiffValue == -20)
										{
											MyCoarceByte = -8;
											SaveFineCoarce = SaveFineCoarce - 8;
										}
										else if (MyDiffValue == -15)
										{
											MyCoarceByte = -4;
											SaveFineCoarce = SaveFineCoarce - 4;
										}
									}
									else
									{
										if (MyDiffValue == -10)
										{
											MyCoarceByte = -2;
											SaveFineCoarce = SaveFineCoarce - 2;
										}
										else if (MyDiffValue == -5)
										{
											MyCoarceByte = -1;
											SaveFineCoarce = SaveFineCoarce - 1;
										}
										else if (MyDiffValue == 0)
										{
											MyCoarceByte = 0;
										}
									}
								}
								else
								{
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Diff > 75" + "\r\n");
									DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
								}
							}
						}
						if (MyCoarceByte == 0)
						{
							//*******************************
							// fine Byte is not changed
							//*******************************
							DoCorrectionByteMode = DoCorrectionByteModeDef.MeasuringResult;
						}
						else
						{
							//*******************************
							// fine Byte must be change
							//*******************************
							try
							{
								// Same sign rule and hex padding as register 13 in the coarse
								// step.
								MyFineCoarceByte = System.Convert.ToInt32(FormCalibration.Default.TextRegister_12.Text, 16);
								MyNewCoarceByte = MyFineCoarceByte + MyCoarceByte;
								if ((MyFineCoarceByte > 127))
								{
									if ((MyNewCoarceByte > 255))
									{
										FormCalibrationControl.Default.RichTextBoxInfo.AppendText("MyNewFineCoarceByte > 127" + "\r\n");
										DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring; // Muss nur bekannt sein
									}
								}
								else if ((MyNewCoarceByte >= 127))
								{
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("MyNewFineCoarceByte > 127" + "\r\n");
									DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring; // Muss nur bekannt sein
								}
							}
							catch (Exception Ex)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Convert FineCoarce to Integer" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
							}

							try
							{
								string MyHexFineCoarceByte = Conversion.Hex(MyNewCoarceByte & 255);
								StrNewCoarceByte = Strings.Mid("00", 1, 2 - Strings.Len(MyHexFineCoarceByte)) + MyHexFineCoarceByte;
								FormCalibration.Default.TextRegister_12.Text = StrNewCoarceByte;
								FormCalibration.Default.TextRegister_12.Update();
							}
							catch (Exception Ex)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Convert MyNewFineCoarceByte to String" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring;
							}

						}

						break;
					}


				// ****************************************************************************
				//*
				//* Set New Correction Byte 
				//*
				//****************************************************************************

				case DoCorrectionByteModeDef.StartFineUpDateDevice:
					{
						DoCorrectionByteMode = DoCorrectionByteModeDef.StartFineUpDateDeviceWait;
						TextBoxStatus.Text = "WAIT";
						TextBoxStatus.Update();
						// Sends the changed fine register; the status handshake works as in
						// InitDevice.
						ModuleMicoPAQ.UpDateXTR108Register(0);
						break;
					}
				case DoCorrectionByteModeDef.StartFineUpDateDeviceWait:
					{
						if (System.String.CompareOrdinal(TextBoxStatus.Text, "READY") == 0)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartFineMeassureCurrent;
							DelayCounter = new Microsoft.VisualBasic.Devices.Computer().Clock.TickCount;
						}
						else
						{
							if (System.String.CompareOrdinal(TextBoxStatus.Text, "ERROR") == 0)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Communication Updating XTR" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorCommunication;
							}
						}
						break;
					}

				// ****************************************************************************
				//*
				//* Meassure current and check if lowest value
				//*
				//****************************************************************************
				case DoCorrectionByteModeDef.StartFineMeassureCurrent:
					{
						Int32 MyDiffValue = 0;
						string MyAnswerFromCurrent = null;
						double MyNewCurrent = 0;
						MyNewCurrent = 0;
						MyDiffValue = 0;
						MyAnswerFromCurrent = FormatTo4Decimal(ReadCurrent(sender, e));
						MyNewCurrent = System.Convert.ToInt32(MyAnswerFromCurrent) / 10;
						// calculate difference
						MyDiffValue = (Int32)(CalibrationStep_2_1_max - MyNewCurrent);
						// Repeats the fine step until the diff is within ±4.
						if ((MyDiffValue >= 5) || (MyDiffValue <= -5))
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.StartMeassureFineCurrent;
						}
						else
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.MeasuringResult;
						}
						break;
					}


				// ****************************************************************************
				//*
				//* Correction R1+/-R2+ finish.... new Correction Byte found
				//*
				//****************************************************************************

				case DoCorrectionByteModeDef.MeasuringResult:
					{
						string StrNewCoarceByte = null;
						SaveCorrectionByte = SaveCoarce;
						// The total is coarse plus fine, e.g. 48 + 3 = 51; the line above is
						// overwritten.
						SaveCorrectionByte = SaveCoarce + SaveFineCoarce;
						// From -15 to -1 the total is clamped to 0. Below -15 the boxes keep the
						// "00" from NewCustomSetting, and the run still goes on to the EEPROM
						// save.
						if ((SaveCorrectionByte >= -15))
						{

							try
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Save correction byte is " + Convert.ToString(SaveCorrectionByte) + "\r\n");
								if ((SaveCorrectionByte < 0))
								{
									FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Save correction byte is < 0" + Convert.ToString(SaveCorrectionByte) + "\r\n");
									SaveCorrectionByte = 0;
								}
								// Written in decimal, not hex, and padded to two characters: 5
								// gives "05". A total of 100 or more has three digits, so Mid gets
								// a negative length and throws into the catch below.
								string MyString = System.Convert.ToString(SaveCorrectionByte & 255).Trim();
								StrNewCoarceByte = Strings.Mid("00", 1, 2 - Strings.Len(MyString)) + MyString;
								FormCalibration.Default.TextBoxICorrection.Text = StrNewCoarceByte;
								// P correction becomes "FF" only on this path.
								FormCalibration.Default.TextBoxPCorrection.Text = "FF";
								DoCorrectionByteMode = DoCorrectionByteModeDef.SaveCorrectionByte;
							}
							catch (Exception Ex)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Converting CorrectionByte to string" + Convert.ToString(SaveCorrectionByte) + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorMeasuring; // Muss nur bekannt sein
							}
						}
						else
						{
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Save correction byte is < 0" + Convert.ToString(SaveCorrectionByte) + "\r\n");
							DoCorrectionByteMode = DoCorrectionByteModeDef.SaveCorrectionByte; // Muss nur bekannt sein
						}

						break;
					}
				// ****************************************************************************
				//*
				//* Save Correction in EEPROM
				//*
				//****************************************************************************

				case DoCorrectionByteModeDef.SaveCorrectionByte:
					{
						DoCorrectionByteMode = DoCorrectionByteModeDef.WaitSaveCorrectionByte;
						TextBoxStatus.Text = "WAIT";
						TextBoxStatus.Update();
						// The status handshake works as in InitDevice.
						ModuleMicoPAQ.WriteCorrectionRegToEEprom(0);
						break;
					}
				case DoCorrectionByteModeDef.WaitSaveCorrectionByte:
					{
						if (System.String.CompareOrdinal(TextBoxStatus.Text, "READY") == 0)
						{
							DoCorrectionByteMode = DoCorrectionByteModeDef.MeasuringReady;
						}
						else
						{
							if (System.String.CompareOrdinal(TextBoxStatus.Text, "ERROR") == 0)
							{
								FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error Communication Saving CorrectionByte" + "\r\n");
								DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorCommunication;
							}
						}
						break;
					}

				// ****************************************************************************
				//*
				//* Output Correction Byte and ready
				//*
				//****************************************************************************

				case DoCorrectionByteModeDef.MeasuringReady:
					{
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Correction byte I = " + FormCalibration.Default.TextBoxICorrection.Text + "\r\n");
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Correction byte P = " + FormCalibration.Default.TextBoxPCorrection.Text + "\r\n");
						// Reports success to the outer calibration sequence.
						TimerCalibrationMode = CalibrationCorrectionByte_OK;
						DoCorrectionByteMode = DoCorrectionByteModeDef.FinalOutAlways;
						break;
					}

				case DoCorrectionByteModeDef.ErrorState:
					{
						//time for setting device lapse
						TimeOutCorrectionByte = 0;
						// All four error states share error code 7 and hand over to
						// CalibrationErrorHandler.
						CalibrationError = 7;
						TimerCalibrationMode = CalibrationErrorHandler;
						// Stopped around the message box because its modal loop keeps dispatching
						// messages, and ticks would re-enter this handler. It is restarted so the
						// next tick runs FinalOutAlways.
						TimerCorrectionByte.Enabled = false;
						if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
						{
							Interaction.MsgBox("Error in ErrorState, program is stoped");
						}
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error state " + "\r\n");
						TimerCorrectionByte.Enabled = true;
						DoCorrectionByteMode = DoCorrectionByteModeDef.FinalOutAlways;
						break;
					}

				case DoCorrectionByteModeDef.ErrorUndef:
					{
						//time for setting device lapse
						TimeOutCorrectionByte = 0;
						CalibrationError = 7;
						TimerCalibrationMode = CalibrationErrorHandler;
						TimerCorrectionByte.Enabled = false;
						if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
						{
							Interaction.MsgBox("Error in ErrorUndef, program is stoped");
						}
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error undefine " + "\r\n");
						TimerCorrectionByte.Enabled = true;
						DoCorrectionByteMode = DoCorrectionByteModeDef.FinalOutAlways;
						break;
					}

				case DoCorrectionByteModeDef.ErrorMeasuring:
					{
						//time for setting device lapse
						TimeOutCorrectionByte = 0;
						CalibrationError = 7;
						TimerCalibrationMode = CalibrationErrorHandler;
						TimerCorrectionByte.Enabled = false;
						if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
						{
							Interaction.MsgBox("Error in ErrorMeasuring, program is stoped");
						}
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error measuring " + "\r\n");
						TimerCorrectionByte.Enabled = true;
						DoCorrectionByteMode = DoCorrectionByteModeDef.FinalOutAlways;
						break;
					}

				case DoCorrectionByteModeDef.ErrorCommunication:
					{
						//time for setting device lapse
						TimeOutCorrectionByte = 0;
						CalibrationError = 7;
						TimerCalibrationMode = CalibrationErrorHandler;
						TimerCorrectionByte.Enabled = false;
						if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
						{
							Interaction.MsgBox("Error in ErrorCommunication, program is stoped");
						}
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Error communication " + "\r\n");
						TimerCorrectionByte.Enabled = true;
						DoCorrectionByteMode = DoCorrectionByteModeDef.FinalOutAlways;
						break;
					}

				case DoCorrectionByteModeDef.FinalOutAlways:
					{
						//time for setting device lapse
						TimeOutCorrectionByte = 0;
						// Ends every run: re-enables the start button, stops this timer and
						// resumes TimerCalibration.
						FormCalibration.Default.ButtonDoCorrectionByte.Enabled = true;
						TimerCorrectionByte.Enabled = false;
						TimerCalibration.Enabled = true;
						break;
					}
				case DoCorrectionByteModeDef.Waiting:
					{
						// Idle states; only the tick timeout moves out of them.
						break;
					}
				case DoCorrectionByteModeDef.WaitCommunication:
					{
						break;
					}
				default:
					{
						// An unknown state ends as ErrorUndef.
						DoCorrectionByteMode = DoCorrectionByteModeDef.ErrorUndef;
						break;
					}
			}
		}
	}
}
