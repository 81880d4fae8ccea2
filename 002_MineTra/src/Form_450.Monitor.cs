/*
 * Polls a connected transmitter over the serial link and shows its readings, takes single
 * calibration readings, logs the shown values to CSV, and updates range limits and wiring diagrams
 * when the sensor or connection choice changes. Two timer-driven state machines do the polling.
 * timerLog_Tick keeps requesting readings for as long as monitoring runs. timerMeasure_Tick_1
 * stops after one good reading and stores it as the upper or lower calibration point. Both send a
 * request, then watch FormCommunication.AnswerFrom_9600_Port, which they clear before sending and
 * after reading. The CSV timer only copies the monitor text boxes, so its rows hold fresh values
 * only while monitoring updates them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MineTra.My;
using MineTra.My.Resources;
using MineTra._330;

namespace MineTra
{
	public partial class Form_450 : FormTransmitter
	{
		/// <summary>
		/// Runs one step of the monitoring state machine per tick; LogMode330 keeps the current
		/// step between ticks.
		/// </summary>
		private void timerLog_Tick(object sender, EventArgs e)
		{
			switch (LogMode330)
			{
			case LogModeDEf.LogInit:
				// Any stale offline count is cleared here. While a simulation runs (its stop
				// button enabled), connecting is skipped and the next tick goes straight to
				// sending.
				LogMode330 = LogModeDEf.LogConnect;
				textBoxLogOn.Text = "On";
				CountOffLine = 0;
				Delay = 15;
				if (buttonStopSimulation.Enabled)
				{
					LogMode330 = LogModeDEf.LogWriting;
				}
				break;
			case LogModeDEf.LogConnect:
				// An empty ConnectedDeviceText means "still waiting", so it is cleared before the
				// connect handler runs and fills it in.
				Module1.ConnectedDeviceText = "";
				Module1.AskForId = false;
				FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
				LogMode330 = LogModeDEf.LogWaitConnect;
				break;
			case LogModeDEf.LogWaitConnect:
				timerAnswer.Enabled = true;
				// timerLog is switched off during the blocking loop below, so DoEvents cannot
				// re-enter this handler.
				timerLog.Enabled = false;
				// Pumps messages until the connect handler sets ConnectedDeviceText. If Delay
				// reaches 0 first, the text is forced to "Error", which ends the loop. Delay is
				// set to -1 so this branch fires only once.
				while (Module1.ConnectedDeviceText == "")
				{
					Application.DoEvents();
					if (Delay == 0)
					{
						Delay = -1;
						Module1.ConnectedDeviceText = "Error";
						LogMode330 = LogModeDEf.LogErrorConnect;
					}
				}
				timerAnswer.Enabled = false;
				// The timer resumes only while Module1.LoggingInProgress is set; otherwise
				// monitoring stops here.
				timerLog.Enabled = Module1.LoggingInProgress;
				// On "Error" the mode stays LogErrorConnect, as set inside the loop, and the next
				// tick reports it.
				if (Module1.ConnectedDeviceText != "Error")
				{
					LogMode330 = LogModeDEf.LogWriting;
				}
				break;
			case LogModeDEf.LogWriting:
			{
				LogMode330 = LogModeDEf.LogWaitingAnswer;
				FormCommunication.AnswerFrom_9600_Port = "";
				string textToSend = LogTransmitter.BuildExtendedLogCommand("00", "0", true);
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(textToSend, false);
				// Starts the 500 ms window that LogWaitingAnswer uses to decide on a resend.
				timeStart.Restart();
				break;
			}
			case LogModeDEf.LogWaitingAnswer:
				if (FormCommunication.AnswerFrom_9600_Port != "")
				{
					string Adress = "";
					string text = "";
					// The answer is taken and cleared at once, so a later tick cannot handle the
					// same reply twice.
					string anserToSort = FormCommunication.AnswerFrom_9600_Port;
					FormCommunication.AnswerFrom_9600_Port = "";
					// Any reply counts as contact and clears the offline count, even one that
					// fails CheckAnswer.
					CountOffLine = 0;
					if (LogTransmitter.CheckAnswer(anserToSort, ref Adress, ref text))
					{
						textBoxMonitorSensorStatus.Text = text;
						string text2 = "";
						string text3 = "";
						// The four blocks are zeroed because C# requires struct locals to be fully
						// assigned before they are passed by ref.
						SC1504.LogDataBlockFloat block;
						block.Unit = 0;
						block.Number = 0;
						block.MessuredValue = 0;
						block.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block2;
						block2.Unit = 0;
						block2.Number = 0;
						block2.MessuredValue = 0;
						block2.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block3;
						block3.Unit = 0;
						block3.Number = 0;
						block3.MessuredValue = 0;
						block3.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block4;
						block4.Unit = 0;
						block4.Number = 0;
						block4.MessuredValue = 0;
						block4.MessuredValueFloat = 0f;
						if (LogTransmitter.SortLogAnswer_530(anserToSort, ref text2, ref text3, ref block, ref block2, ref block3, ref block4))
						{
							TextBox obj = textBoxMonitorCurrentLoop;
							// The first block carries the loop current in thousandths; for
							// example, 12345 becomes 12.345 and is shown with three decimals.
							decimal d = (decimal)block.MessuredValue / new decimal(1000);
							obj.Text = d.ToString("0.000");
							decimal d2 = default(decimal);
							// The terminal temperature is shown only when the fourth block's float
							// is nonzero. The shown value comes from its integer field read as
							// millikelvin (298150 gives 298.15 K) and converted to the selected
							// unit. A failed conversion leaves the text box as it was.
							if (block4.MessuredValueFloat != 0f)
							{
								try
								{
									TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
									d2 = decimal.Round((decimal)(block4.MessuredValue / 1000.0), 2);
									textBoxPlintTemp.Text = Convert.ToString(new AbsoluteTemperature(d2, TemperatureUnit.K)[temperatureUnit]);
								}
								catch (Exception)
								{
								}
							}
							// block2.Number selects how the main value is scaled and whether it
							// passes through the kelvin-to-unit conversion.
							switch (block2.Number)
							{
							case 2:
							case 3:
							case 4:
							case 83:
							case 129:
							case 130:
							case 202:
							case 203:
							case 204:
							case 208:
								// With status "Ok", Engineering takes precedence over Linearize.
								// Number 130 with neither box checked scales the float by 1000;
								// any other number with neither box checked uses the float as it
								// is.
								if (text == "Ok")
								{
									if (block2.Number == 130)
									{
										if (checkBoxEngineering.Checked)
										{
											d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
										}
										else if (checkBoxLinearize.Checked)
										{
											byte outputUnit = (byte)block2.Unit;
											// Replaces the block's own unit with 32, 33 or 35 to
											// match the selected temperature unit. Any other
											// setting keeps block2.Unit.
											switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
											{
											case "°C":
												outputUnit = 32;
												break;
											case "°F":
												outputUnit = 33;
												break;
											case "K":
												outputUnit = 35;
												break;
											}
											d2 = (decimal)ConvertKelvinToOutputSpann(block2.MessuredValueFloat, outputUnit);
											d2 = decimal.Round(d2, 2);
										}
										else
										{
											// For example, a float of 0.0123 is shown as 12.30.
											d2 = decimal.Round((decimal)(block2.MessuredValueFloat * 1000.0), 2);
										}
									}
									else if (checkBoxEngineering.Checked)
									{
										d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
									}
									else if (checkBoxLinearize.Checked)
									{
										byte outputUnit2 = (byte)block2.Unit;
										switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
										{
										case "°C":
											outputUnit2 = 32;
											break;
										case "°F":
											outputUnit2 = 33;
											break;
										case "K":
											outputUnit2 = 35;
											break;
										}
										d2 = (decimal)ConvertKelvinToOutputSpann(block2.MessuredValueFloat, outputUnit2);
										d2 = decimal.Round(d2, 2);
									}
									else
									{
										d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
									}
								}
								else if (text == "Sensor short")
								{
									d2 = decimal.Divide(new decimal(FormTransmitter.MyCompleteSensor.MaxLower), new decimal(1000));
								}
								else if (text == "Sensor open")
								{
									d2 = decimal.Divide(new decimal(FormTransmitter.MyCompleteSensor.MaxUpper), new decimal(1000));
								}
								else if (checkBoxEngineering.Checked)
								{
									d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
								}
								else if (checkBoxLinearize.Checked)
								{
									byte outputUnit3 = (byte)block2.Unit;
									switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
									{
									case "°C":
										outputUnit3 = 32;
										break;
									case "°F":
										outputUnit3 = 33;
										break;
									case "K":
										outputUnit3 = 35;
										break;
									}
									d2 = (decimal)ConvertKelvinToOutputSpann(block2.MessuredValueFloat, outputUnit3);
									d2 = decimal.Round(d2, 2);
								}
								else if (block2.Number == 130)
								{
									d2 = decimal.Round((decimal)(block2.MessuredValueFloat * 1000.0), 2);
								}
								else
								{
									d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
								}
								// For these numbers the value is shown as computed, without the
								// kelvin conversion used in the default branch.
								textBoxMonitorTemperature.Text = d2.ToString();
								break;
							// Numbers 200 and 201 take their limits from MainCustomTabel. They
							// show 2 decimals for a temperature table and 3 decimals otherwise.
							case 200:
							case 201:
							{
								TemperatureUnit temperatureUnit4 = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
								if (text == "Ok")
								{
									if (FormTransmitter.MainCustomTabel.IsTemperature)
									{
										d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
									}
									else
									{
										d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 3);
									}
									textBoxMonitorTemperature.Text = d2.ToString();
								}
								else if (text != "Sensor short" && text != "Sensor open" && FormTransmitter.MainCustomTabel.IsTemperature)
								{
									d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
									textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(d2, TemperatureUnit.K)[temperatureUnit4]);
								}
								else
								{
									if (text == "Sensor short")
									{
										d2 = decimal.Divide(new decimal(FormTransmitter.MainCustomTabel.MaxLower), new decimal(1000));
									}
									else if (text == "Sensor open")
									{
										d2 = decimal.Divide(new decimal(FormTransmitter.MainCustomTabel.MaxUpper), new decimal(1000));
									}
									else
									{
										d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
									}
									textBoxMonitorTemperature.Text = d2.ToString();
								}
								break;
							}
							// Any other number is treated as kelvin. The status limits or the
							// float are converted to the selected unit before being shown.
							default:
							{
								TemperatureUnit temperatureUnit2 = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
								if (text == "Ok")
								{
									d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
								}
								else if (text == "Sensor short")
								{
									d2 = decimal.Divide(new decimal(FormTransmitter.MyCompleteSensor.MaxLower), new decimal(1000));
								}
								else if (text == "Sensor open")
								{
									d2 = decimal.Divide(new decimal(FormTransmitter.MyCompleteSensor.MaxUpper), new decimal(1000));
								}
								else
								{
									d2 = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
								}
								textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(d2, TemperatureUnit.K)[temperatureUnit2]);
								break;
							}
							}
						}
					}
					// After any reply, valid or not, the next tick sends a new request, so
					// readings repeat about once per tick.
					LogMode330 = LogModeDEf.LogWriting;
				}
				else if (timeStart.ElapsedMilliseconds > 500)
				{
					LogMode330 = LogModeDEf.LogWriting;
					int countOffLine = CountOffLine;
					CountOffLine = countOffLine + 1;
					if (countOffLine > 10)
					{
						LogMode330 = LogModeDEf.LogErrorConnect;
					}
				}
				break;
			case LogModeDEf.LogErrorConnect:
				Module1.ConnectedDeviceText = "Error";
				// The timer is stopped while the modal message shows, so ticks cannot run this
				// state again. It is restarted so the next tick runs LogFinishLogging.
				timerLog.Enabled = false;
				MessageBox.Show(Resources.ErrorCommunication);
				LogMode330 = LogModeDEf.LogFinishLogging;
				timerLog.Enabled = true;
				break;
			case LogModeDEf.LogFinishLogging:
				// Stops monitoring through the stop button's handler, then stops the timer ready
				// for the next start from LogInit.
				buttonStopMonitor_Click(null, null);
				LogMode330 = LogModeDEf.LogInit;
				timerLog.Enabled = false;
				break;
			// These states do nothing and leave the mode unchanged, so the timer idles in them.
			case LogModeDEf.LogSortedANswerr:
				break;
			case LogModeDEf.LogError:
				break;
			case LogModeDEf.LogFinishOk:
				break;
			case LogModeDEf.LogEndErrorMessage:
				break;
			// An unknown mode resets the machine and clears the "On" indicator.
			default:
				LogMode330 = LogModeDEf.LogInit;
				textBoxLogOn.Text = "";
				break;
			}
		}

		private void buttonDefaultSystemValue_Click(object sender, EventArgs e)
		{
			// Reference values are copied from the range, and measured values from the reference,
			// so both calibration points match before UpdateTemperatureValues recomputes.
			TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
			TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
			TextBoxMeasuredLow.Text = TextBoxReferenceLow.Text;
			TextBoxMeasuredHigh.Text = TextBoxReferenceHigh.Text;
			UpdateTemperatureValues();
		}

		/// <summary>
		/// Runs one step of the single-reading calibration machine. Unlike the log machine it waits
		/// for the connection by polling on each tick instead of looping inside one tick.
		/// </summary>
		private void timerMeasure_Tick_1(object sender, EventArgs e)
		{
			switch (SysMode330)
			{
			case SystemMeasuringDef.SysInit:
				SysMode330 = SystemMeasuringDef.SysConnect;
				Delay = 20;
				break;
			case SystemMeasuringDef.SysConnect:
				Module1.ConnectedDeviceText = "";
				FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
				SysMode330 = SystemMeasuringDef.SysWaitConnect;
				timerAnswer.Enabled = true;
				break;
			case SystemMeasuringDef.SysWaitConnect:
				// The connection is accepted as soon as ConnectedDeviceText is non-empty; the
				// error branch below is reached only when the text is still empty and Delay has
				// reached 0.
				if (Module1.ConnectedDeviceText != "")
				{
					timerAnswer.Enabled = false;
					SysMode330 = SystemMeasuringDef.SysWriting;
				}
				else if (Delay == 0)
				{
					SysMode330 = SystemMeasuringDef.SysErrorConnect;
				}
				break;
			case SystemMeasuringDef.SysWriting:
			{
				SysMode330 = SystemMeasuringDef.SysWaitingAnswer;
				FormCommunication.AnswerFrom_9600_Port = "";
				// Uses the plain log command instead of the extended one used for monitoring.
				string textToSend = LogTransmitter.BuildLogCommand("00", "0000", true);
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(textToSend, false);
				timeStart.Restart();
				break;
			}
			case SystemMeasuringDef.SysWaitingAnswer:
				if (FormCommunication.AnswerFrom_9600_Port != "")
				{
					string Adress = "";
					string text = "";
					string anserToSort = FormCommunication.AnswerFrom_9600_Port;
					FormCommunication.AnswerFrom_9600_Port = "";
					if (LogTransmitter.CheckAnswer(anserToSort, ref Adress, ref text))
					{
						textBoxMonitorSensorStatus.Text = text;
						string text2 = "";
						string text3 = "";
						SC1504.LogDataBlockFloat block;
						block.Unit = 0;
						block.Number = 0;
						block.MessuredValue = 0;
						block.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block2;
						block2.Unit = 0;
						block2.Number = 0;
						block2.MessuredValue = 0;
						block2.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block3;
						block3.Unit = 0;
						block3.Number = 0;
						block3.MessuredValue = 0;
						block3.MessuredValueFloat = 0f;
						SC1504.LogDataBlockFloat block4;
						block4.Unit = 0;
						block4.Number = 0;
						block4.MessuredValue = 0;
						block4.MessuredValueFloat = 0f;
						if (LogTransmitter.SortLogAnswer_530(anserToSort, ref text2, ref text3, ref block, ref block2, ref block3, ref block4))
						{
							decimal d = default(decimal);
							switch (block2.Number)
							{
							// For other numbers the unrounded float is stored as the correction
							// value. The text box shows it rounded to 2 decimals and converted
							// from kelvin to the selected unit.
							default:
							{
								TemperatureUnit temperatureUnit2 = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
								d = decimal.Round((decimal)(double)block2.MessuredValueFloat, 2);
								if (UpperMeasuring)
								{
									errorCorrectionMeasuringUpper = (decimal)block2.MessuredValueFloat;
									TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(d, TemperatureUnit.K)[temperatureUnit2]);
								}
								else
								{
									errorCorrectionMeasuringLower = (decimal)block2.MessuredValueFloat;
									TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(d, TemperatureUnit.K)[temperatureUnit2]);
								}
								SysMode330 = SystemMeasuringDef.SysFinishOk;
								break;
							}
							// These sensor numbers show the value with 3 decimals, without a
							// kelvin conversion, and store it as the calibration point selected
							// by UpperMeasuring.
							case 2:
							case 3:
							case 4:
							case 83:
							case 129:
							case 130:
							case 200:
							case 201:
							case 202:
							case 203:
							case 204:
								d = decimal.Round((decimal)(double)block2.MessuredValueFloat, 3);
								textBoxMonitorTemperature.Text = d.ToString();
								if (UpperMeasuring)
								{
									errorCorrectionMeasuringUpper = d;
									TextBoxMeasuredHigh.Text = d.ToString();
								}
								else
								{
									errorCorrectionMeasuringLower = d;
									TextBoxMeasuredLow.Text = d.ToString();
								}
								SysMode330 = SystemMeasuringDef.SysFinishOk;
								break;
							}
						}
					}
					else
					{
						// A reply that fails CheckAnswer ends the measurement through the error
						// path, whereas the log machine simply resends.
						SysMode330 = SystemMeasuringDef.SysEndErrorMessage;
					}
				}
				else if (timeStart.ElapsedMilliseconds > 500)
				{
					// A timeout resends the request; this machine keeps no count of timeouts.
					SysMode330 = SystemMeasuringDef.SysWriting;
				}
				break;
			case SystemMeasuringDef.SysFinishOk:
				// Ends the measurement: stops the timer, disconnects, re-enables both measure
				// buttons and resets the mode for the next run.
				timerMeasure.Enabled = false;
				DisconnectTransmitter();
				ButtonMeasureLower.Enabled = true;
				ButtonMeasureUpper.Enabled = true;
				SysMode330 = SystemMeasuringDef.SysInit;
				break;
			case SystemMeasuringDef.SysEndErrorMessage:
				// This state is only a one-tick step into SysErrorConnect.
				SysMode330 = SystemMeasuringDef.SysErrorConnect;
				break;
			case SystemMeasuringDef.SysErrorConnect:
				Module1.ConnectedDeviceText = "Error";
				// The timer is paused for the modal message and then restarted, so the next tick
				// runs SysFinishOk, which disconnects and stops the timer.
				timerMeasure.Enabled = false;
				SysMode330 = SystemMeasuringDef.SysFinishOk;
				MessageBox.Show(Resources.ErrorCommunication);
				SysMode330 = SystemMeasuringDef.SysFinishOk;
				timerMeasure.Enabled = true;
				break;
			case SystemMeasuringDef.SysFinishMeasuring:
				SysMode330 = SystemMeasuringDef.SysInit;
				break;
			case SystemMeasuringDef.SysSortedANswerr:
				break;
			case SystemMeasuringDef.SysError:
				break;
			default:
				SysMode330 = SystemMeasuringDef.SysInit;
				break;
			}
		}

		/// <summary>
		/// Toggles CSV logging. The sampling box is read in seconds and converted to milliseconds;
		/// for example, "2.5" gives 2500. Parsing follows the current culture, and any parse
		/// failure falls back to 1 s.
		/// </summary>
		private void buttonSave330Samples_Click(object sender, EventArgs e)
		{
			try
			{
				LogTime = double.Parse(textBoxSampling.Text) * 1000.0;
			}
			catch
			{
				LogTime = 1000.0;
				textBoxSampling.Text = "1";
			}
			if (!LogToFile)
			{
				// The flag is set before the dialog opens and cleared again if the dialog is
				// cancelled.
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
						// The first line records the device identity as semicolon-separated
						// fields.
						string text = "Id: " + TextProductId.Text;
						text = text + ";PO number: " + TextVONumber.Text;
						text = text + ";SN:" + TextSerialNumber.Text;
						text = text + ";Operational hour: " + TextHourCounter.Text;
						text = text + ";Hardware Version: " + TextHardwareVersion.Text;
						text = text + ";Firmware Version: " + TextSoftwareVer.Text;
						text += " \r\n";
						LogWriterUser = new StreamWriter(fileName);
						LogWriterUser.WriteLine(text);
						text = "Date";
						text += ";Time";
						// The blank fields after the value label and after CurrentLoop line up
						// with the unit columns that TimerLogToFile writes, so the header and each
						// row both have seven fields.
						text = text + ";" + labelInputLog.Text + ";";
						text += ";CurrentLoop;";
						text += ";Sensor status";
						LogWriterUser.Write(text + "\r\n");
						// An interval of 0 or less makes the Interval setter throw; the catch
						// below handles that and resets the logging state.
						TimerLogToFile.Interval = Convert.ToInt32(LogTime);
						TimerLogToFile.Enabled = true;
						buttonSaveSamples.Text = Resources.StopLogToFile;
					}
					catch (Exception ex)
					{
						progressBarLogToFile.Visible = false;
						LogToFile = false;
						TimerLogToFile.Enabled = false;
						buttonSaveSamples.Text = Resources.StartLogToFile;
						MessageBox.Show(ex.ToString());
					}
				}
				else
				{
					LogToFile = false;
				}
			}
			else
			{
				// Stopping resets the UI before closing the file, and any error while closing is
				// ignored.
				progressBarLogToFile.Visible = false;
				LogToFile = false;
				TimerLogToFile.Enabled = false;
				buttonSaveSamples.Text = Resources.StartLogToFile;
				try
				{
					LogWriterUser.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Writes one CSV row per tick from the values currently shown. It relies on LogWriterUser,
		/// which is open whenever this timer is enabled.
		/// </summary>
		private void TimerLogToFile_Tick(object sender, EventArgs e)
		{
			MyDate = Strings.Format(DateTime.Now, "yyyy-MM-dd");
			MyTime = Strings.Format(DateTime.Now, "HH:mm:ss");
			TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
			LineText = MyDate + ";" + MyTime;
			string text = "";
			text = temperatureUnit.ToString();
			// Turns the unit's text form into a unit name for the unit column.
			if (text.StartsWith("°C"))
			{
				text = "Celsius";
			}
			else if (text.StartsWith("°F"))
			{
				text = "Fahreheit";
			}
			else if (text == "K")
			{
				text = "Kelvin";
			}
			// When CustomSwitch is 1 and the label has no degree sign, the label text is used as
			// the unit instead of a temperature name.
			if (CustomSwitch == 1 && !labelLogTemperature.Text.Contains("°"))
			{
				text = labelLogTemperature.Text;
			}
			LineText = LineText + ";" + textBoxMonitorTemperature.Text + ";" + text;
			LineText = LineText + ";" + textBoxMonitorCurrentLoop.Text + ";mA";
			LineText = LineText + ";" + textBoxMonitorSensorStatus.Text;
			LogWriterUser.Write(LineText + "\r\n");
		}

		private void Form_530_Leave(object sender, EventArgs e)
		{
			// Leaving the form stops whatever is running, with the monitor taking precedence over
			// a simulation. If nothing is running it disconnects and stops Timer_500 directly.
			if (buttonStopMonitor.Enabled || buttonStopSimulation.Enabled)
			{
				if (buttonStopMonitor.Enabled)
				{
					buttonStopMonitor_Click(null, null);
				}
				else
				{
					buttonStopSimulation_Click(null, null);
				}
			}
			else
			{
				FormCommunication.Default.ButtonDisConnect_Click(null, null);
				FormCommunication.Default.Timer_500.Enabled = false;
			}
		}

		private void TabPageConfiguration_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Chooses the wiring picture from the sensor and connection indexes and sets the filter.
		/// The filter is first reset to 0, then set to 1 for 2- or 3-wire resistive inputs and to 2
		/// for the thermocouple group 9–18. Sensor index 21 gets a thermocouple picture but keeps
		/// filter 0. A connection index outside 0–2 leaves the previous picture in place.
		/// </summary>
		private void Update_ConnectionChart()
		{
			int selectedIndex = comboBoxConnection.SelectedIndex;
			int selectedIndex2 = comboBoxSensors.SelectedIndex;
			UpdateFilter(0);
			switch (selectedIndex2)
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 22:
				switch (selectedIndex)
				{
				case 0:
					pictureBoxConnectionChart.Image = Resources.CR330_RTD_2W;
					UpdateFilter(1);
					break;
				case 1:
					pictureBoxConnectionChart.Image = Resources.CR330_RTD_3W;
					UpdateFilter(1);
					break;
				case 2:
					pictureBoxConnectionChart.Image = Resources.CR330_RTD_4W;
					break;
				}
				break;
			case 7:
				switch (selectedIndex)
				{
				case 0:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_2W;
					UpdateFilter(1);
					break;
				case 1:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_3W;
					UpdateFilter(1);
					break;
				case 2:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_4W;
					break;
				}
				break;
			case 8:
				pictureBoxConnectionChart.Image = Resources.CR330_POT;
				break;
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
				if (RadioExternal.Checked)
				{
					pictureBoxConnectionChart.Image = Resources.CR330_TC_Ext_CJC;
				}
				else
				{
					pictureBoxConnectionChart.Image = Resources.CR330_TC;
				}
				UpdateFilter(2);
				break;
			case 19:
				pictureBoxConnectionChart.Image = Resources.CR330_mV;
				break;
			case 21:
				if (RadioExternal.Checked)
				{
					pictureBoxConnectionChart.Image = Resources.CR330_TC_Ext_CJC;
				}
				else
				{
					pictureBoxConnectionChart.Image = Resources.CR330_TC;
				}
				break;
			case 20:
				switch (selectedIndex)
				{
				case 0:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_2W;
					UpdateFilter(1);
					break;
				case 1:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_3W;
					UpdateFilter(1);
					break;
				case 2:
					pictureBoxConnectionChart.Image = Resources.CR330_RES_4W;
					break;
				}
				break;
			default:
				pictureBoxConnectionChart.Image = null;
				break;
			}
		}

		private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			// The cable resistance field is shown only for connection index 0, which maps to the
			// 2-wire pictures in Update_ConnectionChart.
			if (comboBox.SelectedIndex == 0)
			{
				labelCableResistance.Visible = true;
				textBoxCableResistance.Visible = true;
			}
			else
			{
				labelCableResistance.Visible = false;
				textBoxCableResistance.Visible = false;
			}
			// Range limits are recomputed only when both combos have a selection. Sensor limits
			// are divided by 1000; for example, a MaxUpper of 850000 gives 850.
			if (comboBoxSensors.SelectedIndex != -1 && comboBoxConnection.SelectedIndex != -1)
			{
				_330.Sensor sensor = new _330.Sensor();
				SensorType = sensor.SensorNumberFromCombobox_530(comboBoxSensors.SelectedIndex, comboBoxConnection.SelectedIndex);
				sensor = new _330.Sensor(SensorType, true);
				rangeMaxUpper = decimal.Divide(new decimal(sensor.MaxUpper), new decimal(1000));
				rangeMinLower = decimal.Divide(new decimal(sensor.MaxLower), new decimal(1000));
				MinSpann = decimal.Divide(new decimal(sensor.Spann), new decimal(1000));
				Temperature = sensor.Temperature;
			}
			// The chart and temperature fields are refreshed after the new ranges are set, so
			// UpdateTemperatureValues works with the current limits.
			Update_ConnectionChart();
			UpdateTemperatureValues();
		}
	}
}
