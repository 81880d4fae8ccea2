namespace MineTra
{
	using global::System;
	using global::System.Globalization;
	using global::Microsoft.VisualBasic;
	using global::Microsoft.VisualBasic.CompilerServices;

	internal sealed partial class ModuleMicoPAQ
	{
		private static void AdjustZero_RtdType_3916(string LowPoint, ref byte CoarceZero, byte FineZero, float Value, byte Gain)
		{
			float num = 0;
			float num2 = 0;
			float num3 = 0;
			float num4 = 0;
			float num5 = 0;
			string lowPoint = LowPoint;
			if (string.Equals(lowPoint, "223"))
			{
				if (Gain == 3)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 311f - Math.Abs(num - num2);
					num4 = 1f * num3 / 155f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 4)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 155f - Math.Abs(num - num2);
					num4 = 3f * num3 / 77f;
					num5 = 3f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 5)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 77f - Math.Abs(num - num2);
					num4 = 6f * num3 / 38f;
					num5 = 6f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 6)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 38f - Math.Abs(num - num2);
					num4 = 12f * num3 / 18f;
					num5 = 12f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
			}
			else if (string.Equals(lowPoint, "248"))
			{
				if (Gain == 3)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 311f - Math.Abs(num - num2);
					num4 = 1f * num3 / 155f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 4)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 155f - Math.Abs(num - num2);
					num4 = 3f * num3 / 77f;
					num5 = 3f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 5)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 77f - Math.Abs(num - num2);
					num4 = 6f * num3 / 38f;
					num5 = 6f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 6)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 38f - Math.Abs(num - num2);
					num4 = 12f * num3 / 18f;
					num5 = 12f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
			}
			else if (string.Equals(lowPoint, "298"))
			{
				if (Gain == 3)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 311f - (num - num2);
					num4 = 1f * num3 / 155f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 4)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 155f - (num - num2);
					num4 = 3f * num3 / 77f;
					num5 = 3f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 5)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 77f - (num - num2);
					num4 = 6f * num3 / 38f;
					num5 = 6f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 6)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 38f - (num - num2);
					num4 = 12f * num3 / 18f;
					num5 = 12f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
			}
			else if (string.Equals(lowPoint, "323"))
			{
				if (Gain == 3)
				{
					num5 = 0;
					num = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 311f - (num - num2);
					num4 = 1f * num3 / 155f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 4)
				{
					num5 = 0;
					num = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 155f - (num - num2);
					num4 = 3f * num3 / 77f;
					num5 = 3f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 5)
				{
					num5 = 0;
					num = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 77f - (num - num2);
					num4 = 6f * num3 / 38f;
					num5 = 6f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
				else if (Gain == 6)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 38f - (num - num2);
					num4 = 12f * num3 / 18f;
					num5 = 12f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
				}
			}
		}

		private static void AdjustZeroPointRTD_3902(string LowPoint, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			ModuleMicoPAQ.AdjustZero_RtdType_3902(LowPoint, ref CoarceZero, FineZero, 0.429f, Gain);
		}

		private static void AdjustZero_RtdType_3902(string LowPoint, ref byte CoarceZero, byte FineZero, float Value, byte Gain)
		{
			float num = 0;
			float num2 = 0;
			float num3 = 0;
			float num4 = 0;
			float num5 = 0;
			string lowPoint = LowPoint;
			if (string.Equals(lowPoint, "223"))
			{
				if (Gain == 1)
				{
					num5 = 0;
					num = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = Conversions.ToSingle(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 850f - Math.Abs(num - num2);
					num4 = 1f * num3 / 229f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 2)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 620f - Math.Abs(num - num2);
					num4 = 1f * num3 / 308f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 3)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 311f - Math.Abs(num - num2);
					num4 = 1f * num3 / 155f;
					num5 = 1f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 4)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 155f - Math.Abs(num - num2);
					num4 = 2f * num3 / 77f;
					num5 = 2f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 5)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 77f - Math.Abs(num - num2);
					num4 = 5f * num3 / 38f;
					num5 = 5f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
				else if (Gain == 6)
				{
					num5 = 0;
					num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
					num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
					num3 = 38f - Math.Abs(num - num2);
					num4 = 9f * num3 / 18f;
					num5 = 9f + num4;
					CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
				}
			}
			else if (!string.Equals(lowPoint, "248"))
			{
				if (string.Equals(lowPoint, "298"))
				{
					if (Gain == 1)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 850f - (num - num2);
						num4 = 1f * num3 / 229f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 2)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 620f - (num - num2);
						num4 = 1f * num3 / 308f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 3)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 311f - (num - num2);
						num4 = 1f * num3 / 155f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 4)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 155f - (num - num2);
						num4 = 2f * num3 / 77f;
						num5 = 2f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 5)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 77f - (num - num2);
						num4 = 5f * num3 / 38f;
						num5 = 5f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 6)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 38f - (num - num2);
						num4 = 9f * num3 / 18f;
						num5 = 9f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
				}
				else if (string.Equals(lowPoint, "323"))
				{
					if (Gain == 1)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 850f - (num - num2);
						num4 = 1f * num3 / 229f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 2)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 620f - (num - num2);
						num4 = 1f * num3 / 308f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 3)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 311f - (num - num2);
						num4 = 1f * num3 / 155f;
						num5 = 1f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 4)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 155f - (num - num2);
						num4 = 2f * num3 / 77f;
						num5 = 2f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 5)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 77f - (num - num2);
						num4 = 5f * num3 / 38f;
						num5 = 5f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
					else if (Gain == 6)
					{
						num5 = 0;
						num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
						num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
						num3 = 38f - (num - num2);
						num4 = 9f * num3 / 18f;
						num5 = 9f + num4;
						CoarceZero = Conversions.ToByte((int)(CoarceZero - num5) & 0xFF);
					}
				}
			}
			else if (Gain == 1)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 850f - Math.Abs(num - num2);
				num4 = 1f * num3 / 229f;
				num5 = 1f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
			else if (Gain == 2)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 620f - Math.Abs(num - num2);
				num4 = 1f * num3 / 308f;
				num5 = 1f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
			else if (Gain == 3)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 311f - Math.Abs(num - num2);
				num4 = 1f * num3 / 155f;
				num5 = 1f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
			else if (Gain == 4)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 155f - Math.Abs(num - num2);
				num4 = 2f * num3 / 77f;
				num5 = 2f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
			else if (Gain == 5)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 77f - Math.Abs(num - num2);
				num4 = 5f * num3 / 38f;
				num5 = 5f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
			else if (Gain == 6)
			{
				num5 = 0;
				num = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0);
				num2 = (float)(double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273.0);
				num3 = 38f - Math.Abs(num - num2);
				num4 = 9f * num3 / 18f;
				num5 = 9f + num4;
				CoarceZero = Conversions.ToByte((int)(CoarceZero + num5) & 0xFF);
			}
		}

		private static void AdjustErrorCorrection(ref byte CoarceRef, ref byte FineRef, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			CultureInfo cultureInfo = new CultureInfo("en-US");
			float num2 = 0f;
			float num3;
			try
			{
				num3 = Conversions.ToSingle(double.Parse(FormCalibration.Default.TextBoxErrorCorrectionLower.Text, NumberStyles.Number, cultureInfo));
			}
			catch (Exception)
			{
				num3 = 0f;
			}
			try
			{
				num2 = Conversions.ToSingle(double.Parse(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text, NumberStyles.Number, cultureInfo));
			}
			catch (Exception)
			{
				num2 = 0f;
			}
			num3 = (float)(num3 + 273.15);
			num2 = (float)(num2 + 273.15);
			ModuleMicoPAQ.AdjustZeroPoint(num3, ref CoarceZero, ref FineZero, Gain);
			ModuleMicoPAQ.AdjustRef(num3, num2, ref CoarceRef, ref FineRef, Gain);
		}

		private static void AdjustZeroPoint(float ErrorLow, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			float num = 0;
			num = Conversions.ToSingle(Math.Round((double)ErrorLow - 273.15, 3));
			if (Gain == 1)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (Gain == 2)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (Gain == 3)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (Gain == 4)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (Gain == 5)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(ModuleMicoPAQ.CustomerSetting.UpperRange, ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (Gain == 6)
			{
				if (num != 0f)
				{
					if (num > 0f)
					{
						while (num > 0f)
						{
							ModuleMicoPAQ.IncZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
					else
					{
						while (num < 0f)
						{
							ModuleMicoPAQ.DecZeroPoint(ref num, ref CoarceZero, ref FineZero, Gain);
						}
						ModuleMicoPAQ.FineZeroAdjust(Conversions.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273.0), ErrorLow, CoarceZero, ref FineZero, Gain);
					}
				}
			}
			else if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				Interaction.MsgBox("Error in routine AdjustZeroPoint");
			}
		}

		private static void IncZeroPoint(ref float ErrorLow, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			while (FineZero < 255 & FineZero > 128 && FineZero < 255)
			{
				CoarceZero = Conversions.ToByte((CoarceZero - 1) & 0xFF);
				FineZero = Conversions.ToByte((FineZero + 16) & 0xFF);
			}
			if (Gain == 1)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.072, 3));
				return;
			}
			if (Gain == 2)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.036, 3));
				return;
			}
			if (Gain == 3)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.018, 3));
				return;
			}
			if (Gain == 4)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.0085, 3));
				return;
			}
			if (Gain == 5)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.004, 3));
				return;
			}
			if (Gain == 6)
			{
				FineZero = Conversions.ToByte((FineZero - 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow - 0.002, 3));
				return;
			}
			if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				Interaction.MsgBox("Error in routine IncZeroPoint,Gain");
			}
		}

		private static void DecZeroPoint(ref float ErrorLow, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			while (FineZero > 0 & FineZero < 128 && FineZero > 0)
			{
				CoarceZero = Conversions.ToByte((CoarceZero + 1) & 0xFF);
				FineZero = Conversions.ToByte((FineZero - 16) & 0xFF);
			}
			if (Gain == 1)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.072, 3));
				return;
			}
			if (Gain == 2)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.036, 3));
				return;
			}
			if (Gain == 3)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.018, 3));
				return;
			}
			if (Gain == 4)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.0085, 3));
				return;
			}
			if (Gain == 5)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.004, 3));
				return;
			}
			if (Gain == 6)
			{
				FineZero = Conversions.ToByte((FineZero + 1) & 0xFF);
				ErrorLow = Conversions.ToSingle(Math.Round((double)ErrorLow + 0.002, 3));
				return;
			}
			if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				Interaction.MsgBox("Error in routine DecZeroPoint,Gain");
			}
		}

		private static void FineZeroAdjust(string Range, float AdjustPoint, byte CoarceZero, ref byte FineZero, byte Gain)
		{
			float myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
			int num = 0;
			int value = 0;
			float num2 = (float)((double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange)) * 0.01 * 2.0);
			if (Gain == 1)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(4.0 * myErrorCorrectionFactor * (double)Math.Abs(AdjustPoint - 273.15f));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (Gain == 2)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(15.0 * myErrorCorrectionFactor * (double)Math.Abs(AdjustPoint - 273.15f));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (Gain == 3)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(29.0 * myErrorCorrectionFactor * (double)Math.Abs(AdjustPoint - 273.15f));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (Gain == 4)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(60.0 * myErrorCorrectionFactor * (double)Math.Abs(AdjustPoint - 273.15f));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (Gain == 5)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(140.0 * myErrorCorrectionFactor * (double)Math.Abs(AdjustPoint - 273.15f));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (Gain == 6)
			{
				myErrorCorrectionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
				num = (int)(150.0 * myErrorCorrectionFactor * (Math.Abs(AdjustPoint - 273.15) / num2));
				num &= 0xFF;
				if (AdjustPoint - 273.15 > 0.0)
				{
					value = (FineZero + num) & 0xFF;
					FineZero = (byte)value;
				}
				else
				{
					value = (FineZero - num) & 0xFF;
					FineZero = (byte)value;
				}
			}
			else if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				Interaction.MsgBox("Error in routine FineZeroAdjust,Gain");
			}
		}
	}
}
