/*
 * Drives the later stages of a step-by-step calibration on the FormCalibration window and saves
 * the measured calibration table to a text file. Each SetToStep method enables only the controls
 * for the next stage. Each Write method first disables input through WaitForCommand and clears
 * MessageReady, then sets TimerCommandMode to 30, 40 or 50, resets TimerCommandCounter and starts
 * TimerCommand at a 100 ms interval. The XTR108 register writes only begin when the matching
 * ModuleXTR108 calculation returns true. The measurement arrays, flags and serial buffer are
 * static members of this partial class, so every caller shares one copy.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		/// <summary>
		/// One calibration point holding three integer readings. It is the element type of the
		/// three-dimensional measurement arrays below.
		/// </summary>
		public struct CalibrationDataDef
		{
			public int LowCurrent;

			public int HighCurrent;

			public int HighCurrent_2;
		}

		/// <summary>
		/// Customer-side settings kept as one record. When saving to file, only UnderOverScale is
		/// read from CustomerSetting; the other customer values are taken from the form's text
		/// boxes.
		/// </summary>
		public struct CustomSettingDef
		{
			public string Tag;

			public string LowerRange;

			public string UpperRange;

			public byte UnderOverScale;

			public byte Connection;

			public int RCompensation;

			public byte RTDType;

			public string ErrorCorrectionLower;

			public string ErrorCorrectionUpper;
		}

		/// <summary>
		/// Factory identification fields kept as one record; the serial number is a long and the
		/// calibration date is text.
		/// </summary>
		public struct FactorySettingsDef
		{
			public byte FactoryId;

			public byte ProductId;

			public byte SoftWareVer;

			public string CalibrationDate;

			public long SerialNumber;

			public byte PcNumber;
		}

		/// <summary>
		/// One test result line in which every value, including the range, gain and four results,
		/// is held as text.
		/// </summary>
		public struct ResultDef
		{
			public string Range;

			public string Gain;

			public string Spann;

			public string Result_1;

			public string Result_2;

			public string Result_3;

			public string Result_4;
		}

		/// <summary>
		/// Held as a string of hexadecimal digits; nothing in this part of the class parses or
		/// changes it.
		/// </summary>
		public static string CalibrationString = "00000000011404FF03031F110BFC832555AA0000011404FF03031F110BFC83250FAF45944E5B0FAF48634E400FAB48324E4B0FAA4B334E390FA34AEE4E2F0FA24C664E2D0F904C374E320F8E4CF84E370F6E4CE44E2F0F684D4A4E2E0F254E204E160F724E574E370FBA45B74E480FB2484E4E340FA9481B4E4B0FA74B284E340F9F4AE44E2C0F9C4C5E4E2C0F8A4C314E430F834CEB4E280F604CDC4E490F544D344E420F0B4E0C4E210F7A4E324E480FAF45E04E510FAF483F4E330FAA480B4E470FAA4B224E3A0FA84ADC4E3D0FA24C5F4E230F8E4C324E3A0F904CF44E370F684CE54E290F6E4D484E380F204E1A4E290FB94E594E3B0FAA46084E370FA948244E440FA447F14E390F9E4B0F4E3F0F9A4AC54E3A0F884C444E220F884C444E3A0F5E4CC84E380F324CAE4E2A0F114CEC4E370ECF4DB04E150F5C4D964E3E0FAD46364E4B0FBC48164E3A0FA847E04E440FA74B0F4E2B0F9C4AC64E2C0F9B4C504E290F854C204E2C0F834CE54E3F0F554CCA4E350F584D344E320F1B4DF24E270FDF4E284E3F0F8D4CC44E2A0000000071D1";

		public static string PortClosed = "";

		private static int WaitMaxTime = 0;

		private static int OffLineTimer = 0;

		public static bool NewDevice = true;

		public static bool ParameterError = false;

		public static byte FACTORY = 85;

		/// <summary>
		/// The value is "201" padded with seven spaces to a fixed width of 10 characters.
		/// </summary>
		public static string PRODUCT_NAME = "201       ";

		public static string TypeOf201 = "SPI";

		public static string Connected201Name = "";

		public static string Connected201Type = "";

		public static bool FactoryCalibrationIsActive = false;

		/// <summary>
		/// Sized 7 x 7 x 3, but the file export reads only indices 1..5, 1..6 and 1..2, plus the
		/// single entry [6,1,1]. Index 0 in each dimension is never read there.
		/// </summary>
		public static ModuleMicoPAQ.CalibrationDataDef[,,] MeasureArray = new ModuleMicoPAQ.CalibrationDataDef[7, 7, 3];

		public static ModuleMicoPAQ.CalibrationDataDef[,,] PcMeasureArray = new ModuleMicoPAQ.CalibrationDataDef[7, 7, 3];

		public static ModuleMicoPAQ.CalibrationDataDef[,,] DeviceMeasuredArray = new ModuleMicoPAQ.CalibrationDataDef[7, 7, 3];

		/// <summary>
		/// Has 62 entries, each one a ResultDef of strings.
		/// </summary>
		public static ModuleMicoPAQ.ResultDef[] TestResult = new ModuleMicoPAQ.ResultDef[62];

		private static int[] SharpEEArea = new int[17];

		private static byte[] FactoryResetEEArea = new byte[17];

		private static byte[] SpareArea = new byte[17];

		public static int MicroPaqAnswerTimeout = 0;

		/// <summary>
		/// A shared receive buffer of 2011 bytes that is not used anywhere in this part of the
		/// class.
		/// </summary>
		public static byte[] MicroPAQSerialBuffer = new byte[2011];

		/// <summary>
		/// Stops the command timer and opens stage two. The measurement write button and both
		/// current text boxes become usable, and the calculated-write button is locked.
		/// </summary>
		public static void SetToStepTwoCalibration()
		{
			checked
			{
				FormCalibration.Default.TimerCommand.Enabled = false;
				FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
				FormCalibration.Default.ButtonWR_XTR_CALC.Enabled = false;
				FormCalibration.Default.ButtonWR_XTR_MEAS.Enabled = true;
				FormCalibration.Default.TextBoxAtMaxCurrent.Enabled = true;
				FormCalibration.Default.TextBoxAtMinCurrent.Enabled = true;
			}
		}

		/// <summary>
		/// If CalculateCorrXTR108Register returns false, nothing changes and the timer stays off.
		/// Otherwise the controls are locked before the register update is sent, so the user cannot
		/// start a second write while the device exchange is running under mode 30.
		/// </summary>
		public static void WriteCalibrationRegisterStepTwo()
		{
			checked
			{
				if (ModuleXTR108.CalculateCorrXTR108Register(string.Empty, string.Empty))
				{
					ModuleMicoPAQ.MessageReady = false;
					ModuleMicoPAQ.WaitForCommand();
					ModuleMicoPAQ.UpDateXTR108Register(0);
					ModuleMicoPAQ.TimerCommandMode = 30;
					ModuleMicoPAQ.TimerCommandCounter = 0;
					FormCalibration.Default.TimerCommand.Interval = 100;
					FormCalibration.Default.TimerCommand.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Opens stage three by locking the stage-two inputs and enabling only the second
		/// high-current button and its text box.
		/// </summary>
		private static void SetToStepThreeCalibration()
		{
			checked
			{
				FormCalibration.Default.TimerCommand.Enabled = false;
				FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
				FormCalibration.Default.ButtonWR_XTR_MEAS.Enabled = false;
				FormCalibration.Default.TextBoxAtMaxCurrent.Enabled = false;
				FormCalibration.Default.TextBoxAtMinCurrent.Enabled = false;
				FormCalibration.Default.ButtonWR_XTR_HIGH_SECOND.Enabled = true;
				FormCalibration.Default.TextBoxATMaxCurrentSecond.Enabled = true;
			}
		}

		/// <summary>
		/// Works like WriteCalibrationRegisterStepTwo but uses mode 40 and the linear correction
		/// calculation. Here the timer is armed before UpDateXTR108Register(0) is called, not
		/// after.
		/// </summary>
		public static void WriteCalibrationRegisterStepThree()
		{
			checked
			{
				if (ModuleXTR108.CalculateLinCorrXTR108Register(string.Empty))
				{
					ModuleMicoPAQ.MessageReady = false;
					ModuleMicoPAQ.WaitForCommand();
					ModuleMicoPAQ.TimerCommandMode = 40;
					ModuleMicoPAQ.TimerCommandCounter = 0;
					FormCalibration.Default.TimerCommand.Interval = 100;
					FormCalibration.Default.TimerCommand.Enabled = true;
					ModuleMicoPAQ.UpDateXTR108Register(0);
				}
			}
		}

		/// <summary>
		/// Opens stage four by locking every earlier input and leaving only the EEPROM write button
		/// and the initial-calibration button enabled.
		/// </summary>
		private static void SetToStepFourCalibration()
		{
			checked
			{
				FormCalibration.Default.TimerCommand.Enabled = false;
				FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
				FormCalibration.Default.ButtonWR_XTR_MEAS.Enabled = false;
				FormCalibration.Default.TextBoxAtMaxCurrent.Enabled = false;
				FormCalibration.Default.TextBoxAtMinCurrent.Enabled = false;
				FormCalibration.Default.ButtonWR_XTR_HIGH_SECOND.Enabled = false;
				FormCalibration.Default.TextBoxATMaxCurrentSecond.Enabled = false;
				FormCalibration.Default.Button_WR_EE_SHARP.Enabled = true;
			}
		}

		/// <summary>
		/// Has no calculation guard and always starts mode 50 and the EEPROM register write.
		/// </summary>
		public static void WriteCalibrationDataToEEprom()
		{
			checked
			{
				ModuleMicoPAQ.MessageReady = false;
				ModuleMicoPAQ.WaitForCommand();
				ModuleMicoPAQ.TimerCommandMode = 50;
				ModuleMicoPAQ.TimerCommandCounter = 0;
				FormCalibration.Default.TimerCommand.Interval = 100;
				FormCalibration.Default.TimerCommand.Enabled = true;
				ModuleMicoPAQ.WriteRegToEEprom(0);
			}
		}

		/// <summary>
		/// Ends the sequence by stopping the timer and locking the EEPROM button, so only the
		/// initial-calibration button stays usable.
		/// </summary>
		private static void SetToStepReadyCalibration()
		{
			checked
			{
				FormCalibration.Default.TimerCommand.Enabled = false;
				FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
				FormCalibration.Default.Button_WR_EE_SHARP.Enabled = false;
			}
		}

		/// <summary>
		/// Locks the same controls as WaitForCommand and also restores the default cursor, undoing
		/// any wait cursor set elsewhere.
		/// </summary>
		private static void ResetCaliBration()
		{
			FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
			FormCalibration.Default.ButtonWR_XTR_CALC.Enabled = false;
			FormCalibration.Default.ButtonWR_XTR_MEAS.Enabled = false;
			FormCalibration.Default.ButtonWR_XTR_HIGH_SECOND.Enabled = false;
			FormCalibration.Default.Button_WR_EE_SHARP.Enabled = false;
			FormCalibration.Default.TextBoxAtMinCurrent.Enabled = false;
			FormCalibration.Default.TextBoxAtMaxCurrent.Enabled = false;
			FormCalibration.Default.TextBoxATMaxCurrentSecond.Enabled = false;
			FormCalibration.Default.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Leaves the initial-calibration button as the only enabled control. The Write methods
		/// call it so that no step button can be pressed while a command is in progress.
		/// </summary>
		private static void WaitForCommand()
		{
			FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
			FormCalibration.Default.ButtonWR_XTR_CALC.Enabled = false;
			FormCalibration.Default.ButtonWR_XTR_MEAS.Enabled = false;
			FormCalibration.Default.ButtonWR_XTR_HIGH_SECOND.Enabled = false;
			FormCalibration.Default.Button_WR_EE_SHARP.Enabled = false;
			FormCalibration.Default.TextBoxAtMinCurrent.Enabled = false;
			FormCalibration.Default.TextBoxAtMaxCurrent.Enabled = false;
			FormCalibration.Default.TextBoxATMaxCurrentSecond.Enabled = false;
		}

		/// <summary>
		/// If the dialog is cancelled, nothing is written. FileMode.Create replaces any existing
		/// file of the same name.
		/// </summary>
		public static void SaveCalibrationDataToFIle()
		{
			string text = null;
			DateTime now = default(DateTime);
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 1;
			FormCalibration.Default.SaveFileDialogEEprom.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			checked
			{
				if (FormCalibration.Default.SaveFileDialogEEprom.ShowDialog() == DialogResult.OK)
				{
					now = DateTime.Now;
					text = FormCalibration.Default.SaveFileDialogEEprom.FileName;
					StreamWriter streamWriter = new StreamWriter(File.Open(text, FileMode.Create));
					// The first line is the current local time, formatted with the current
					// culture.
					streamWriter.Write(now.ToString() + "\r\n");
					streamWriter.Write("*********************** Facory Parameters Start ***************************\r\n");
					streamWriter.Write("FacoryId " + FormCalibration.Default.TextBoxFactoryId.Text + "\r\n");
					streamWriter.Write("ProductId " + FormCalibration.Default.TextBoxProductId.Text + "\r\n");
					streamWriter.Write("Software " + FormCalibration.Default.TextBoxSoftWare.Text + "\r\n");
					streamWriter.Write("Calibration date " + FormCalibration.Default.TextBoxCalibrationDate.Text + "\r\n");
					streamWriter.Write("SerialNumber " + FormCalibration.Default.TextBoxSerialNumber.Text + "\r\n");
					streamWriter.Write("PcNumber" + FormCalibration.Default.TextBoxPcNumber.Text + "\r\n");
					streamWriter.Write("*********************** Facory Parameters End *****************************\r\n");
					streamWriter.Write("\r\n");
					streamWriter.Write("*********************** Customer Parameters Start *************************\r\n");
					streamWriter.Write("Tag " + FormCalibration.Default.TextBoxTag.Text + "\r\n");
					streamWriter.Write("UpperRange " + FormCalibration.Default.TextBoxUpperRange.Text + "\r\n");
					streamWriter.Write("LowerRange " + FormCalibration.Default.TextBoxLowerRange.Text + "\r\n");
					streamWriter.Write("UnderOverScale " + ModuleMicoPAQ.CustomerSetting.UnderOverScale.ToString() + "\r\n");
					streamWriter.Write("Connection " + FormCalibration.Default.TextBoxConnection.Text + "\r\n");
					streamWriter.Write("RCompensation " + FormCalibration.Default.TextBoxRCompensation.Text + "\r\n");
					streamWriter.Write("RTDType " + FormCalibration.Default.TextBoxRTDType.Text + "\r\n");
					streamWriter.Write("*********************** Customer Parameters End ***************************\r\n");
					streamWriter.Write("\r\n");
					// Writes 5 x 6 x 2 = 60 rows numbered by num4. For example, [1,1,1] is row 1,
					// [1,1,2] is row 2, and [5,6,2] is row 60. Each row lists HighCurrent,
					// HighCurrent_2 and LowCurrent in that order, separated by tabs.
					for (num = 1; num <= 5; num++)
					{
						for (num2 = 1; num2 <= 6; num2++)
						{
							for (num3 = 1; num3 <= 2; num3++)
							{
								// A write failure on one row shows a message only when
								// CheckBoxMessage is ticked. The loop then moves on to the next
								// row instead of stopping.
								try
								{
									streamWriter.Write(num4.ToString() + "\t\t");
									streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[num, num2, num3].HighCurrent.ToString() + "\t");
									streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[num, num2, num3].HighCurrent_2.ToString() + "\t");
									streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[num, num2, num3].LowCurrent.ToString() + "\t");
									streamWriter.WriteLine();
									num4++;
								}
								catch (Exception)
								{
									if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
									{
										MessageBox.Show("Error writing to file " + text);
									}
								}
							}
						}
					}
					// The default-value row comes from [6,1,1], which is outside the loop's
					// first-index range of 1..5, so it is written separately after the numbered
					// rows.
					streamWriter.WriteLine();
					streamWriter.Write("Default value\t");
					streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[6, 1, 1].HighCurrent.ToString() + "\t");
					streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[6, 1, 1].HighCurrent_2.ToString() + "\t");
					streamWriter.Write(ModuleMicoPAQ.PcMeasureArray[6, 1, 1].LowCurrent.ToString() + "\t");
					streamWriter.WriteLine();
					num4++;
					streamWriter.Write("*********************** Checksum ******************************************\r\n");
					// Conversion.Hex writes PcCalibrationChecksum in uppercase hexadecimal with no
					// leading zeros, so a value of 255 appears as 0xFF.
					streamWriter.Write("0x" + Conversion.Hex(ModuleMicoPAQ.PcCalibrationChecksum) + "\r\n");
					streamWriter.Close();
				}
			}
		}

		/// <summary>
		/// Calling Update repaints the status box at once, so the message shows even while the
		/// caller keeps the UI thread busy with a long operation.
		/// </summary>
		public static void CalibrationStatusLineChanged(string Message)
		{
			FormCalibrationControl.Default.TextBoxCalibrationStatus.Text = Message;
			FormCalibrationControl.Default.TextBoxCalibrationStatus.Update();
		}
	}
}
