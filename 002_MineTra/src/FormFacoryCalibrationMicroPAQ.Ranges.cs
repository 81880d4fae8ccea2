using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormFacoryCalibrationMicroPAQ : Form
	{
		private void UpDate_RTD_120()
		{
			switch (ComboBoxGain.Text)
			{
			case "1":
			{
				string text2 = ComboBoxSpann.Text;
				if (!(text2 == "Min"))
				{
					if (text2 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(681);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(681f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 1;
				break;
			}
			case "2":
			{
				string text3 = ComboBoxSpann.Text;
				if (!(text3 == "Min"))
				{
					if (text3 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(680);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(680f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(367);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(367f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 2;
				break;
			}
			case "3":
			{
				string text7 = ComboBoxSpann.Text;
				if (!(text7 == "Min"))
				{
					if (text7 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(366);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(366f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(209);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(209f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 3;
				break;
			}
			case "4":
			{
				string text4 = ComboBoxSpann.Text;
				if (!(text4 == "Min"))
				{
					if (text4 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(208);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(208f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(130);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(130f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 4;
				break;
			}
			case "5":
			{
				string text5 = ComboBoxSpann.Text;
				if (!(text5 == "Min"))
				{
					if (text5 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(129);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(129f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(90);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(90f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 5;
				break;
			}
			case "6":
			{
				string text6 = ComboBoxSpann.Text;
				if (!(text6 == "Min"))
				{
					if (text6 == "Max")
					{
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(89);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(89f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
					}
				}
				else
				{
					TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(70);
					TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(70f, 100f), "##0.00"));
					ModuleMicoPAQ.SpannIndex = 2;
				}
				ModuleMicoPAQ.GainIndex = 6;
				break;
			}
			}
		}

		private void UpDate_RTD_DEFAULT()
		{
			if (!(ComboBoxGain.Text == "A"))
			{
				if (!(ComboBoxSpann.Text == "Dummy"))
				{
					string text = FormCalibrationControl.Default.ComboBoxTypeOf201.Text;
					switch (text)
					{
					case "PeltaDor":
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(150);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(150f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
						break;
					case "PeltaDor Cryo":
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(60);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(60f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
						break;
					case "OEM 201 - Fixed Fahrenheit":
						TextBoxTempHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(HighCalibrationPoint, "#.##"));
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.HighCalibrationPoint - 273.15f, 100f), "#.##"));
						break;
					case "OEM 201 - Fixed 0 - 100":
						TextBoxTempHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(HighCalibrationPoint, "#.##"));
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.HighCalibrationPoint - 273.15f, 100f), "#.##"));
						break;
					case "OEM 201 - Fixed 0 - 150":
						TextBoxTempHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(HighCalibrationPoint, "#.##"));
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.HighCalibrationPoint - 273.15f, 100f), "#.##"));
						break;
					case "OEM 201 - Fixed -50 - 150":
						TextBoxTempHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(HighCalibrationPoint, "#.##"));
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.HighCalibrationPoint - 273.15f, 100f), "#.##"));
						break;
					case "OEM 201 - Fixed Flex":
						TextBoxTempHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(HighCalibrationPoint, "#.##"));
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.HighCalibrationPoint - 273.15f, 100f), "#.##"));
						break;
					default:
						TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(CalibrationTimerSetupDevice);
						TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(100f, 100f), "##0.00"));
						ModuleMicoPAQ.SpannIndex = 1;
						break;
					}
				}
				ModuleMicoPAQ.GainIndex = 1;
			}
		}

		private void UpDateHighRTD()
		{
			if (ComboBoxRange.Text == "DEFAULT")
			{
				UpDate_RTD_DEFAULT();
			}
			else
			{
				switch (TextBoxRTDLow.Text)
				{
				case "80.31":
					UpDate_RTD_82R5();
					break;
				case "90.19":
					UpDate_RTD_91R2();
					break;
				case "100":
					UpDate_RTD_100();
					break;
				case "109.73":
					UpDate_RTD_110();
					break;
				case "119.40":
					UpDate_RTD_120();
					break;
				case "84.27":
					UpDate_RTD_84R3();
					break;
				case "92.16":
					UpDate_RTD_92R2();
					break;
				case "107.79":
					UpDate_RTD_107R8();
					break;
				case "115.54":
					UpDate_RTD_115R5();
					break;
				case "18.52":
					UpDate_RTD_18R52();
					break;
				case "60.26":
					UpDate_RTD_60R26();
					break;
				default:
					MessageBox.Show("No maching resistor in UpDateHighRTD");
					break;
				}
			}
			LabelRangeIndex.Text = ConvertRangeIndexToText(ModuleMicoPAQ.RangeIndex);
			LabelGainIndex.Text = ConvertGainIndexToString(ModuleMicoPAQ.GainIndex);
			LabelSpannIndex.Text = ConvertSpannIndexToText(ModuleMicoPAQ.SpannIndex);
			MicroPAQModul1.LabelRangeIndex.Text = LabelRangeIndex.Text;
			MicroPAQModul1.LabelGainIndex.Text = LabelGainIndex.Text;
			MicroPAQModul1.LabelSpannIndex.Text = LabelSpannIndex.Text;
		}

		private void UpDateRtd()
		{
			string text = ComboBoxRange.Text;
			switch (text)
			{
			case "223 to 1123":
				TextBoxRTDLow.Text = "80.31";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-50);
				ModuleMicoPAQ.RangeIndex = 1;
				if (FormCalibrationControl.Default.ComboBoxTypeOf201.Text == "PeltaDor Cryo")
				{
					ModuleMicoPAQ.RangeIndex = 4;
				}
				else
				{
					ModuleMicoPAQ.RangeIndex = 1;
				}
				UpDateHighRTD();
				return;
			case "248 to 1123":
				TextBoxRTDLow.Text = "90.19";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-25);
				ModuleMicoPAQ.RangeIndex = 2;
				UpDateHighRTD();
				return;
			case "273 to 1123":
				TextBoxRTDLow.Text = "100";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(0);
				ModuleMicoPAQ.RangeIndex = 3;
				UpDateHighRTD();
				return;
			case "298 to 1123":
				TextBoxRTDLow.Text = "109.73";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(25);
				ModuleMicoPAQ.RangeIndex = 4;
				UpDateHighRTD();
				return;
			case "323 to 1123":
				TextBoxRTDLow.Text = "119.40";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(CalibrationWarmingUp);
				ModuleMicoPAQ.RangeIndex = 5;
				UpDateHighRTD();
				return;
			case "233 to 1123":
				TextBoxRTDLow.Text = "84.27";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-40);
				ModuleMicoPAQ.RangeIndex = 1;
				if (FormCalibrationControl.Default.ComboBoxTypeOf201.Text == "PeltaDor Cryo")
				{
					ModuleMicoPAQ.RangeIndex = 5;
				}
				else
				{
					ModuleMicoPAQ.RangeIndex = 1;
				}
				UpDateHighRTD();
				return;
			case "253 to 1123":
				TextBoxRTDLow.Text = "92.16";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-20);
				ModuleMicoPAQ.RangeIndex = 2;
				UpDateHighRTD();
				return;
			case "293 to 1123":
				TextBoxRTDLow.Text = "107.79";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(20);
				ModuleMicoPAQ.RangeIndex = 4;
				UpDateHighRTD();
				return;
			case "313 to 1123":
				TextBoxRTDLow.Text = "115.54";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(CalibrationInitObjectReady);
				ModuleMicoPAQ.RangeIndex = 5;
				UpDateHighRTD();
				return;
			case "73 to 1123":
				TextBoxRTDLow.Text = "18.52";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-200);
				ModuleMicoPAQ.RangeIndex = 1;
				UpDateHighRTD();
				return;
			case "173 to 1123":
				TextBoxRTDLow.Text = "60.26";
				TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-100);
				ModuleMicoPAQ.RangeIndex = 2;
				UpDateHighRTD();
				return;
			case "DEFAULT":
			{
				string text2 = FormCalibrationControl.Default.ComboBoxTypeOf201.Text;
				switch (text2)
				{
				case "PeltaDor Cryo":
					TextBoxRTDLow.Text = "84.27";
					TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-40);
					ModuleMicoPAQ.RangeIndex = 6;
					break;
				case "OEM 201 - Fixed Fahrenheit":
					TextBoxRTDLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.LowCalibrationPoint - 273.15f, 100f), "#.##"));
					TextBoxTempLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.LowCalibrationPoint, "#.##"));
					break;
				case "OEM 201 - Fixed 0 - 100":
					TextBoxRTDLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.LowCalibrationPoint - 273.15f, 100f), "#.##"));
					TextBoxTempLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.LowCalibrationPoint, "#.##"));
					break;
				case "OEM 201 - Fixed 0 - 150":
					TextBoxRTDLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.LowCalibrationPoint - 273.15f, 100f), "#.##"));
					TextBoxTempLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.LowCalibrationPoint, "#.##"));
					break;
				case "OEM 201 - Fixed -50 - 150":
					TextBoxRTDLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.LowCalibrationPoint - 273.15f, 100f), "#.##"));
					TextBoxTempLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.LowCalibrationPoint, "#.##"));
					break;
				case "OEM 201 - Fixed Flex":
					TextBoxRTDLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(ModuleXTR108.LowCalibrationPoint - 273.15f, 100f), "#.##"));
					TextBoxTempLow.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.LowCalibrationPoint, "#.##"));
					break;
				default:
					TextBoxRTDLow.Text = "100";
					TextBoxTempLow.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(0);
					ModuleMicoPAQ.RangeIndex = 6;
					break;
				}
				UpDateHighRTD();
				return;
			}
			default:
				MessageBox.Show("Bad inparameter in UpDateRTD");
				return;
			}
		}

		private string ConvertRangeIndexToText(int Range)
		{
			string text = null;
			text = "";
			switch (Range)
			{
			case 1:
				switch (ModuleXTR108.TYPE)
				{
				case 1:
					text = "223 to 1123";
					break;
				case 3:
					text = "73 to 1123";
					break;
				case 2:
					text = "233 to 1123";
					break;
				case 4:
					text = "233 to 1123";
					break;
				}
				break;
			case 2:
				switch (ModuleXTR108.TYPE)
				{
				case 1:
					text = "248 to 1123";
					break;
				case 3:
					text = "173 to 1123";
					break;
				case 2:
					text = "253 to 1123";
					break;
				case 4:
					text = "253 to 1123";
					break;
				}
				break;
			case 3:
				switch (ModuleXTR108.TYPE)
				{
				case 1:
					text = "273 to 1123";
					break;
				case 3:
					text = "273 to 1123";
					break;
				case 2:
					text = "273 to 1123";
					break;
				case 4:
					text = "273 to 1123";
					break;
				}
				break;
			case 4:
				switch (ModuleXTR108.TYPE)
				{
				case 1:
					text = "298 to 1123";
					break;
				case 3:
					text = "223 to 1123";
					break;
				case 2:
					text = "293 to 1123";
					break;
				case 4:
					text = "293 to 1123";
					break;
				}
				break;
			case 5:
				switch (ModuleXTR108.TYPE)
				{
				case 1:
					text = "323 to 1123";
					break;
				case 3:
					text = "233 to 1123";
					break;
				case 2:
					text = "313 to 1123";
					break;
				case 4:
					text = "313 to 1123";
					break;
				}
				break;
			case 6:
				text = "DEFAULT";
				break;
			}
			return text;
		}

		private string ConvertGainIndexToString(int Gain)
		{
			string result = null;
			result = "";
			switch (Gain)
			{
			case 1:
				result = "1";
				break;
			case 2:
				result = "2";
				break;
			case 3:
				result = "3";
				break;
			case 4:
				result = "4";
				break;
			case 5:
				result = "5";
				break;
			case 6:
				result = "6";
				break;
			}
			return result;
		}

		private string ConvertSpannIndexToText(int Spann)
		{
			string result = null;
			result = "";
			switch (Spann)
			{
			case 1:
				result = "Max";
				break;
			case 2:
				result = "Min";
				break;
			}
			return result;
		}

		public void FormFacoryCalibrationMicroPAQ_Load(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReadRegister();
			ComboBoxRange.Items.Clear();
			switch (ModuleXTR108.TYPE)
			{
			case 1:
				ComboBoxRange.Items.Add("223 to 1123");
				ComboBoxRange.Items.Add("248 to 1123");
				ComboBoxRange.Items.Add("273 to 1123");
				ComboBoxRange.Items.Add("298 to 1123");
				ComboBoxRange.Items.Add("323 to 1123");
				ComboBoxRange.Items.Add("DEFAULT");
				ComboBoxRange.Text = "223 to 1123";
				break;
			case 2:
				ComboBoxRange.Items.Add("233 to 1123");
				ComboBoxRange.Items.Add("253 to 1123");
				ComboBoxRange.Items.Add("273 to 1123");
				ComboBoxRange.Items.Add("293 to 1123");
				ComboBoxRange.Items.Add("313 to 1123");
				ComboBoxRange.Items.Add("DEFAULT");
				ComboBoxRange.Text = "233 to 1123";
				break;
			case 3:
				ComboBoxRange.Items.Add("73 to 1123");
				ComboBoxRange.Items.Add("173 to 1123");
				ComboBoxRange.Items.Add("273 to 1123");
				ComboBoxRange.Items.Add("223 to 1123");
				ComboBoxRange.Items.Add("233 to 1123");
				ComboBoxRange.Items.Add("DEFAULT");
				ComboBoxRange.Text = "73 to 1123";
				break;
			default:
				ButtonStart.Enabled = false;
				Interaction.MsgBox("Error in type declaration / FormFacoryCalibrationMicroPAQ_Load ");
				break;
			}
			ComboBoxGain.Text = "1";
			ComboBoxSpann.Text = "Max";
			MyMaxLimit = ModuleMicoPAQ.MaxLimit;
			MyMinLimit = ModuleMicoPAQ.MinLimit;
		}

		public void ComboBoxRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpDateRtd();
		}

		public void ComboBoxGain_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpDateRtd();
		}

		public void ComboBoxSpann_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpDateRtd();
		}

		public void ButtonMeasureLin_Click(object sender, EventArgs e)
		{
			TextBoxStatus.Text = "WAIT";
			string text = TextBoxUpperRangeLin.Text;
			if (!string.IsNullOrEmpty(text))
			{
				Module1.FinalWriting = false;
				ModuleXTR108.CalculateLinCorrXTR108Register(text);
				ModuleMicoPAQ.UpDateXTR108Register(1);
				return;
			}
			TimeOutResult_2 = 0;
			TimerResult_2.Enabled = true;
		}

		public void LabelLowerRange_Click(object sender, EventArgs e)
		{
		}

		public void LabelSpann_Click(object sender, EventArgs e)
		{
		}

		public void ButtonInitialMicroPAQ_Click(object sender, EventArgs e)
		{
			TextBoxStatus.Text = "WAIT 0";
			ModuleMicoPAQ.ClearLastTransmitter();
			FormCalibration.Default.ButtonWriteEE_Click(sender, e);
			TimerStatus = 0;
			TimerDelay.Interval = CalibrationTimerSetupDevice;
			TimerCounter = 0;
			TimerDelay.Enabled = true;
		}

		public void ButtonStart_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.FactoryCalibrationIsActive = true;
			TextBoxStatus.Text = "WAIT";
			string text = TextBoxTempHigh.Text;
			string text2 = TextBoxTempLow.Text;
			if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text2))
			{
				Module1.FinalWriting = false;
				ModuleXTR108.CalculatXTR108Register(text, text2);
				ModuleMicoPAQ.UpDateXTR108Register(1);
				return;
			}
			TimeOutStartButton = 0;
			TimerButtonStart.Enabled = true;
		}

		public void TimerDelay_Tick(object sender, EventArgs e)
		{
			TimerCounter++;
			switch (TimerStatus)
			{
			case 0:
				if (TimerCounter > CalibrationWarmingUp)
				{
					TextBoxStatus.Text = "ERROR";
					TimerDelay.Enabled = false;
					return;
				}
				if (TextBoxStatus.Text == "READY")
				{
					TimerCounter = 0;
					TextBoxStatus.Text = "WAIT 1";
					TextBoxStatus.Update();
					FormCalibration.Default.ButtonWriteCustom_Click(sender, e);
					TimerStatus = 1;
					return;
				}
				break;
			case 1:
				if (TimerCounter > CalibrationTimerSetupDevice)
				{
					TextBoxStatus.Text = "ERROR";
					TimerDelay.Enabled = false;
					return;
				}
				if (TextBoxStatus.Text == "READY")
				{
					TimerCounter = 0;
					TextBoxStatus.Text = "WAIT 2";
					TextBoxStatus.Update();
					FormCalibration.Default.ButtonReadInitialData_Click(sender, e);
					TimerStatus = 2;
					return;
				}
				break;
			case 2:
				if (TimerCounter > CalibrationWarmingUp)
				{
					TextBoxStatus.Text = "ERROR";
					TimerDelay.Enabled = false;
					return;
				}
				if (TextBoxStatus.Text == "READY")
				{
					TimerCounter = 0;
					TextBoxStatus.Text = "WAIT 3";
					TextBoxStatus.Update();
					if (FormCalibration.Default.TextBoxFactoryId.Text == "FF" || FormCalibration.Default.TextBoxProductId.Text == "FF" || FormCalibration.Default.TextBoxCalibrationDate.Text == "FFFFFF" || FormCalibration.Default.TextBoxSerialNumber.Text == "FFFFFF")
					{
						ModuleMicoPAQ.NewDevice = true;
						FormCalibrationControl.Default.RichTextBoxInfo.AppendText("New Device\r\n");
						FormCalibration.Default.ButtonWriteInitData_Click(sender, e);
					}
					else
					{
						ModuleMicoPAQ.NewDevice = false;
						try
						{
							Convert.ToUInt32(FormCalibration.Default.TextBoxFactoryId.Text, 16);
						}
						catch (Exception)
						{
							ModuleMicoPAQ.NewDevice = true;
						}
						try
						{
							Convert.ToUInt32(FormCalibration.Default.TextBoxProductId.Text, 16);
						}
						catch (Exception)
						{
							ModuleMicoPAQ.NewDevice = true;
						}
						try
						{
							Convert.ToUInt32(FormCalibration.Default.TextBoxCalibrationDate.Text, 16);
						}
						catch (Exception)
						{
							ModuleMicoPAQ.NewDevice = true;
						}
						try
						{
							Convert.ToUInt32(FormCalibration.Default.TextBoxSerialNumber.Text, 16);
						}
						catch (Exception)
						{
							ModuleMicoPAQ.NewDevice = true;
						}
						if (ModuleMicoPAQ.NewDevice)
						{
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("New Device\r\n");
							FormCalibration.Default.ButtonWriteInitData_Click(sender, e);
						}
						else
						{
							FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Old Device / Number = " + FormCalibration.Default.TextBoxSerialNumber.Text + "\r\n");
							ModuleMicoPAQ.WriteInitToEEprom(2);
						}
					}
					TimerStatus = 3;
					return;
				}
				break;
			case 3:
				if (TimerCounter > CalibrationWarmingUp)
				{
					TextBoxStatus.Text = "ERROR";
					TimerDelay.Enabled = false;
					return;
				}
				if (TextBoxStatus.Text == "READY")
				{
					TimerCounter = 0;
					TextBoxStatus.Text = "READY 4";
					TextBoxStatus.Update();
					TimerDelay.Enabled = false;
					return;
				}
				break;
			default:
				TimerDelay.Enabled = false;
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("Error in TimerDelay");
				}
				break;
			}
		}

		public void ButtonMeasure_Click(object sender, EventArgs e)
		{
			TextBoxStatus.Text = "WAIT";
			string text = TextBoxUpperRange.Text;
			string text2 = TextBoxLowerRange.Text;
			if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text2))
			{
				Module1.FinalWriting = false;
				ModuleXTR108.CalculateCorrXTR108Register(text, text2);
				ModuleMicoPAQ.UpDateXTR108Register(1);
				return;
			}
			TimeoutResult_1 = 0;
			TimerResult_1.Enabled = true;
		}

		public void ButtonLoad_Click(object sender, EventArgs e)
		{
			FormCommunication.Default.Visible = true;
		}

		public void ButtonConnect_Click(object sender, EventArgs e)
		{
			FormCommunication.Default.ButtonConnect_Click(sender, e);
		}

		public void ButtonExit_Click(object sender, EventArgs e)
		{
			FormCommunication.Default.ButtonExit_Click(sender, e);
		}

		public void ButtonFinal_Click(object sender, EventArgs e)
		{
			TextBoxStatus.Text = "WAIT";
			FormCalibration.Default.ButtonWriteCalibration_Click(sender, e);
		}

		public void TextBoxStatus_TextChanged(object sender, EventArgs e)
		{
			MicroPAQModul1.TextBoxStatus.Text = TextBoxStatus.Text;
		}

		public void TextBoxSerialNumber_TextChanged(object sender, EventArgs e)
		{
			MicroPAQModul1.TextBoxSerialNumber.Text = TextBoxSerialNumber.Text;
		}
	}
}
