/*
 * Trims a pair of coarse and fine reference bytes until a measured span error is cancelled, keeps
 * the form's hex register boxes and their checksum in step, and runs a polled command sequence.
 * AdjustRef repeatedly calls IncSpann or DecSpann, which move the fine byte one count per call and
 * trade sixteen fine counts for one coarse count, and then calls FineRefAdjust for a proportional
 * correction scaled by the customer range and MyErrorCorrectionFactor. Checksums fold the running
 * sum at 255 and store 255 minus the total, both for the shared MicroPAQRegister array and for the
 * text boxes. InitialCalibration and WriteCalibrationRegisterStepOne clear MessageReady, send a
 * command and set TimerCommandMode. TimerCommandManager then counts its calls, moves to the next
 * step when the device answers, or drops to mode 999 and resets on timeout.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		/// <summary>
		/// Works on the difference ErrorHigh - ErrorLow; a zero difference leaves both bytes
		/// untouched. Example with Gain 4: a difference of 0.3 falls by 0.045 per IncSpann call
		/// (0.255, 0.21, ... 0.03, -0.015), so seven calls lower FineRef by seven plus any carries,
		/// and FineRefAdjust then runs with AdjustPoint 0.3.
		/// </summary>
		private static void AdjustRef(float ErrorLow, float ErrorHigh, ref byte CoarceRef, ref byte FineRef, byte Gain)
		{
			float spanError = default(float);
			spanError = ErrorHigh - ErrorLow;
			if (spanError != 0f)
			{
				if (spanError > 0f)
				{
					// The loop only ends because each IncSpann call lowers spanError, which
					// happens only for Gain 1 to 6; any other Gain changes nothing here.
					while (spanError > 0f)
					{
						IncSpann(ref spanError, ref CoarceRef, ref FineRef, Gain);
					}
					// FineRefAdjust receives the full ErrorHigh - ErrorLow again, not the residue
					// left in spanError, and it reads the range from CustomerSetting itself.
					FineRefAdjust(Convert.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange)), ErrorHigh - ErrorLow, ref CoarceRef, ref FineRef, Gain);
				}
				else
				{
					// Mirror of the branch above: DecSpann raises spanError toward zero, again
					// only for Gain 1 to 6.
					while (spanError < 0f)
					{
						DecSpann(ref spanError, ref CoarceRef, ref FineRef, Gain);
					}
					FineRefAdjust(Convert.ToString(double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange)), ErrorHigh - ErrorLow, ref CoarceRef, ref FineRef, Gain);
				}
			}
		}

		/// <summary>
		/// Lowers FineRef by one and subtracts a gain-specific step from SpannChange, rounded to
		/// three decimals, after first shifting FineRef out of the 129..254 band.
		/// </summary>
		private static void IncSpann(ref float SpannChange, ref byte CoarceRef, ref byte FineRef, byte Gain)
		{
			// While FineRef is in 129..254, one coarse count is taken off and 16 fine counts
			// added, with & 255 wrapping both bytes. Starting at 130, eight passes give 146, 162,
			// ... 242, then 258 & 255 = 2, so CoarceRef drops by 8; starting at 143 the loop stops
			// on exactly 255.
			while ((int)FineRef < 255 & (int)FineRef > 128 && (int)FineRef < 255)
			{
				// Masking wraps the byte instead of underflowing: a CoarceRef of 0 becomes 255.
				CoarceRef = Convert.ToByte((int)(CoarceRef - 1 & 255));
				FineRef = Convert.ToByte((int)(FineRef + 16 & 255));
			}
			// Step sizes per Gain are 0.165, 0.18, 0.09, 0.045, 0.02 and 0.08; any other Gain
			// leaves SpannChange and FineRef unchanged.
			if (Gain == 1)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.165, 3);
			}
			else if (Gain == 2)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.18, 3);
			}
			else if (Gain == 3)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.09, 3);
			}
			else if (Gain == 4)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.045, 3);
			}
			else if (Gain == 5)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.02, 3);
			}
			else if (Gain == 6)
			{
				FineRef = Convert.ToByte((int)(FineRef - 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange - 0.08, 3);
			}
		}

		/// <summary>
		/// Counterpart of IncSpann: raises FineRef by one and adds the gain-specific step to
		/// SpannChange, after moving FineRef out of the 1..127 band.
		/// </summary>
		private static void DecSpann(ref float SpannChange, ref byte CoarceRef, ref byte FineRef, byte Gain)
		{
			// While FineRef is in 1..127, one coarse count is added and 16 fine counts removed.
			// Starting at 20: 20 gives 4, then 4 - 16 wraps to 244, which ends the loop with
			// CoarceRef raised by 2; a FineRef of 0 skips the loop.
			while ((int)FineRef > 0 & (int)FineRef < 128 && (int)FineRef > 0)
			{
				CoarceRef = Convert.ToByte((int)(CoarceRef + 1 & 255));
				FineRef = Convert.ToByte((int)(FineRef - 16 & 255));
			}
			// Step sizes here are 0.165, 0.16, 0.08, 0.045, 0.02 and 0.08 for Gain 1 to 6; other
			// gains change nothing.
			if (Gain == 1)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.165, 3);
			}
			else if (Gain == 2)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.16, 3);
			}
			else if (Gain == 3)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.08, 3);
			}
			else if (Gain == 4)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.045, 3);
			}
			else if (Gain == 5)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.02, 3);
			}
			else if (Gain == 6)
			{
				FineRef = Convert.ToByte((int)(FineRef + 1 & 255));
				SpannChange = (float)Math.Round((double)SpannChange + 0.08, 3);
			}
		}

		/// <summary>
		/// Converts the error AdjustPoint into a count of fine steps. A positive error lowers
		/// FineRef and a negative one raises it, the same direction as IncSpann and DecSpann. Each
		/// gain uses its own slope, reduced by MyErrorCorrectionFactor.
		/// </summary>
		private static void FineRefAdjust(string Range, float AdjustPoint, ref byte CoarceRef, ref byte FineRef, byte Gain)
		{
			float correctionFactor = 0f;
			int steps = 0;
			int newFineRef = 0;
			float fullScale = default(float);
			// fullScale is 2 % of the customer range, so a range of 0 to 100 gives 2.0. The two
			// range strings are parsed here, before the try block, so a bad number throws to the
			// caller.
			fullScale = (float)((double.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - double.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange)) * 0.01 * 2.0);
			try
			{
				if (Gain == 1)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					// Example: correctionFactor 0.2 gives 65 - 11 = 54 counts per full scale; with
					// AdjustPoint 0.3 and fullScale 2.0 that is 54 × 0.15 = 8.1, truncated to 8
					// steps.
					steps = (int)((65.0 - 55.0 * (double)correctionFactor) * ((double)Math.Abs(AdjustPoint) / (double)fullScale));
					// Keeps the step count within one byte so the cast below does not lose bits in
					// an unexpected way; the subtraction or addition then wraps through & 255.
					steps &= 255;
					if (AdjustPoint > 0f)
					{
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Gain == 2)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					// Example: correctionFactor 0.5 gives a slope of 50; with AdjustPoint -0.3 and
					// fullScale 2.0 that is 7.5, truncated to 7, so FineRef rises by 7.
					steps = (int)((100.0 - 100.0 * (double)correctionFactor) * ((double)Math.Abs(AdjustPoint) / (double)fullScale));
					steps &= 255;
					if (AdjustPoint > 0f)
					{
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Gain == 3)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					steps = (int)((100.0 - 100.0 * (double)correctionFactor) * ((double)Math.Abs(AdjustPoint) / (double)fullScale));
					steps &= 255;
					if (AdjustPoint > 0f)
					{
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Gain == 4)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					steps = (int)((110.0 - 110.0 * (double)correctionFactor) * (double)Math.Abs(AdjustPoint) / (double)fullScale);
					steps &= 255;
					if (AdjustPoint > 0f)
					{
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Gain == 5)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					steps = (int)((90.0 - 80.0 * (double)correctionFactor) * ((double)Math.Abs(AdjustPoint) / (double)fullScale));
					// Unlike the other gains, the count is masked to 127, so one call never moves
					// FineRef by more than 127.
					steps &= 127;
					if (AdjustPoint > 0f)
					{
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Gain == 6)
				{
					correctionFactor = ModuleMicoPAQ.MyErrorCorrectionFactor;
					steps = (int)((120.0 - 60.0 * (double)correctionFactor) * ((double)Math.Abs(AdjustPoint) / (double)fullScale));
					steps &= 255;
					if (AdjustPoint > 0f)
					{
						// Large corrections above 112 counts move one coarse count and take 16 off
						// the fine count. For example, 120 steps become CoarceRef - 1 and FineRef
						// - 104.
						if (steps > 112)
						{
							CoarceRef = (byte)(CoarceRef - 1);
							steps -= 16;
						}
						newFineRef = Convert.ToInt32((int)(FineRef - (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
					else
					{
						if (steps > 112)
						{
							CoarceRef = (byte)(CoarceRef + 1);
							steps -= 16;
						}
						newFineRef = Convert.ToInt32((int)(FineRef + (byte)steps & 255));
						FineRef = (byte)newFineRef;
					}
				}
				else if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
				{
					// Reached for a Gain outside 1 to 6; the message appears only when
					// CheckBoxMessage is ticked, and both bytes stay as they were.
					MessageBox.Show("Error in routine FineRefAdjust,Gain");
				}
			}
			catch (Exception ex)
			{
				// Any exception inside the try is recorded and cleared, so the caller sees the
				// bytes as they stood when the failure occurred.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Builds the register string from the shared MicroPAQRegister array. When
		/// Module1.FinalWriting is set, register 5 is fixed to 20 and the checksum in register 15
		/// is recomputed first.
		/// </summary>
		public static string SetupFromGlobalRegisterString()
		{
			int checksum = 0;
			int index = 0;
			if (Module1.FinalWriting)
			{
				// Register 5 is set before the sum is taken so that the checksum covers its new
				// value.
				ModuleXTR108.MicroPAQRegister[5] = (sbyte)20;
				checksum = 0;
				index = 0;
				// Sums registers 0 to 14 and folds at 255. For example, 0x80 + 0x90 = 272 becomes
				// 17. The registers are sbyte, so a stored negative value lowers the sum.
				while (index <= 14)
				{
					checksum += (int)ModuleXTR108.MicroPAQRegister[index];
					if (checksum > 255)
					{
						checksum -= 255;
					}
					index++;
				}
				// Stores the complement: a folded sum of 17 writes 238, which the sbyte cast holds
				// as -18.
				ModuleXTR108.MicroPAQRegister[15] = (sbyte)(255 - checksum);
			}
			// Only registers 4 to 15 go into the string, each passed through ModuleXTR108.toASCII,
			// in index order.
			return ("" + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[4]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[5]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[6]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[7]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[8]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[9]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[10]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[11]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[12]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[13]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[14]) + ModuleXTR108.toASCII((int)ModuleXTR108.MicroPAQRegister[15]));
		}

		/// <summary>
		/// Writes a coarse value as hex into register box 11 and then refreshes the checksum box.
		/// </summary>
		public static void UpDateCoarceIref(object NewValue)
		{
			string hexText = null;
			hexText = Conversion.Hex(NewValue);
			// Conversion.Hex of a negative Integer yields eight hex digits, for example -1 gives
			// "FFFFFFFF", so only the last two, "FF", are kept. A non-negative value is written
			// unshortened, so 300 would appear as "12C".
			if (Conversions.ToInteger(NewValue) < 0)
			{
				hexText = hexText.Substring(hexText.Length - 1 - 1, 2);
			}
			else
			{
				hexText = Conversion.Hex(NewValue);
			}
			FormCalibration.Default.TextRegister_11.Text = hexText;
			// The checksum must follow every register edit. ReCalculateChecksum also pads each
			// register box to two digits as a side effect.
			FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
		}

		/// <summary>
		/// Same conversion as UpDateCoarceIref, writing into register box 10.
		/// </summary>
		public static void UpDateFineIref(object NewValue)
		{
			string hexText = null;
			hexText = Conversion.Hex(NewValue);
			if (Conversions.ToInteger(NewValue) < 0)
			{
				hexText = hexText.Substring(hexText.Length - 1 - 1, 2);
			}
			else
			{
				hexText = Conversion.Hex(NewValue);
			}
			FormCalibration.Default.TextRegister_10.Text = hexText;
			FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
		}

		/// <summary>
		/// Same conversion, writing into register box 13.
		/// </summary>
		public static void UpDateCoarceZero(object NewValue)
		{
			string hexText = null;
			hexText = Conversion.Hex(NewValue);
			if (Conversions.ToInteger(NewValue) < 0)
			{
				hexText = hexText.Substring(hexText.Length - 1 - 1, 2);
			}
			else
			{
				hexText = Conversion.Hex(NewValue);
			}
			FormCalibration.Default.TextRegister_13.Text = hexText;
			FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
		}

		/// <summary>
		/// Same conversion, writing into register box 12.
		/// </summary>
		public static void UpDateFineZero(object NewValue)
		{
			string hexText = null;
			hexText = Conversion.Hex(NewValue);
			if (Conversions.ToInteger(NewValue) < 0)
			{
				hexText = hexText.Substring(hexText.Length - 1 - 1, 2);
			}
			else
			{
				hexText = Conversion.Hex(NewValue);
			}
			FormCalibration.Default.TextRegister_12.Text = hexText;
			FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
		}

		/// <summary>
		/// Copies register boxes 11, 10, 13 and 12, read as hex, into the four numeric up-down
		/// controls, then refreshes the checksum.
		/// </summary>
		public static void UpDateUpDownBoxes()
		{
			try
			{
				// Text that is not valid hex, or a value outside a control's Minimum..Maximum,
				// throws here. Controls already assigned keep their new values, and the later ones
				// and the checksum are skipped.
				FormCalibration.Default.NumericUpDownCoarceIRef.Value = int.Parse(FormCalibration.Default.TextRegister_11.Text, NumberStyles.HexNumber);
				FormCalibration.Default.NumericUpDownFineIref.Value = int.Parse(FormCalibration.Default.TextRegister_10.Text, NumberStyles.HexNumber);
				FormCalibration.Default.NumericUpDownCoarceZero.Value = int.Parse(FormCalibration.Default.TextRegister_13.Text, NumberStyles.HexNumber);
				FormCalibration.Default.NumericUpDownFineZero.Value = int.Parse(FormCalibration.Default.TextRegister_12.Text, NumberStyles.HexNumber);
				FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// This message is shown whether or not CheckBoxMessage is ticked.
				MessageBox.Show(" Error in UpDateUpDownBoxes");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Recomputes the checksum from register boxes 4 to 14 as shown on the form, not from
		/// MicroPAQRegister, and returns it as at least two hex digits for box 15.
		/// </summary>
		public static string ReCalculateChecksum()
		{
			int checksum = 0;
			checksum = 0;
			// Each box is normalised to upper case and at least two characters and written back
			// before parsing, so an empty box becomes "0" and counts as zero, while non-hex text
			// throws FormatException.
			FormCalibration.Default.TextRegister_4.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_4.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_4.Text, 16);
			// Folding at 255 is repeated after every register. Example: 0xF0 then 0x20 gives 272,
			// folded to 17.
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_5.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_5.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_5.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_6.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_6.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_6.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_7.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_7.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_7.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_8.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_8.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_8.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_9.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_9.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_9.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_10.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_10.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_10.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_11.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_11.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_11.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_12.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_12.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_12.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_13.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_13.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_13.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			FormCalibration.Default.TextRegister_14.Text = ModuleMicoPAQ.MakeTwoBytesAsciiString(FormCalibration.Default.TextRegister_14.Text.ToUpper());
			checksum += Convert.ToInt32(FormCalibration.Default.TextRegister_14.Text, 16);
			if (checksum > 255)
			{
				checksum -= 255;
			}
			// A folded sum of 17 gives 238, returned as "EE"; a sum of exactly 255 gives 0,
			// returned as "00".
			checksum = 255 - checksum;
			return ModuleMicoPAQ.MakeTwoBytesAsciiString(Conversion.Hex(checksum));
		}

		/// <summary>
		/// Pads a one-character string with a leading "0", so "A" becomes "0A" and "" becomes "0";
		/// longer strings pass unchanged.
		/// </summary>
		private static string MakeTwoBytesAsciiString(string InString)
		{
			string result = null;
			result = InString;
			if (checked(InString.Length < 2))
			{
				result = "0" + InString;
			}
			return result;
		}

		/// <summary>
		/// Each call counts one tick in TimerCommandCounter for the current TimerCommandMode. The
		/// timer interval is set to 100 ms where the modes are started, so a limit of 20 ticks is
		/// about two seconds plus ExtraTime ticks.
		/// </summary>
		public static void TimerCommandManager()
		{
			switch (ModuleMicoPAQ.TimerCommandMode)
			{
			// Mode 10 always waits the full 70 + ExtraTime ticks and only then checks the result
			// of the read started by InitialCalibration.
			case 10:
				ModuleMicoPAQ.TimerCommandCounter = checked(ModuleMicoPAQ.TimerCommandCounter + 1);
				if (ModuleMicoPAQ.TimerCommandCounter > checked(70 + ModuleMicoPAQ.ExtraTime))
				{
					// CommandStatus is cleared to "" before the read is sent, so only a "DONE"
					// from that read can pass here; anything else ends in mode 999.
					if (Operators.CompareString(Conversions.ToString(Module1.CommandStatus), "DONE", false) == 0)
					{
						ModuleMicoPAQ.SetToStepOneCalibration();
					}
					else
					{
						ModuleMicoPAQ.TimerCommandMode = 999;
					}
				}
				break;
			// Modes 20 to 50 advance as soon as MessageReady is set. The timeout test comes first,
			// so a reply seen on the tick that passes the limit still times out.
			case 20:
				ModuleMicoPAQ.TimerCommandCounter = checked(ModuleMicoPAQ.TimerCommandCounter + 1);
				if (ModuleMicoPAQ.TimerCommandCounter > checked(20 + ModuleMicoPAQ.ExtraTime))
				{
					ModuleMicoPAQ.TimerCommandMode = 999;
					return;
				}
				if (ModuleMicoPAQ.MessageReady)
				{
					// Each step handler is expected to set the next mode, 30, 40, 50, and so on.
					ModuleMicoPAQ.SetToStepTwoCalibration();
					return;
				}
				break;
			case 30:
				ModuleMicoPAQ.TimerCommandCounter = checked(ModuleMicoPAQ.TimerCommandCounter + 1);
				if (ModuleMicoPAQ.TimerCommandCounter > checked(20 + ModuleMicoPAQ.ExtraTime))
				{
					ModuleMicoPAQ.TimerCommandMode = 999;
					return;
				}
				if (ModuleMicoPAQ.MessageReady)
				{
					ModuleMicoPAQ.SetToStepThreeCalibration();
					return;
				}
				break;
			case 40:
				ModuleMicoPAQ.TimerCommandCounter = checked(ModuleMicoPAQ.TimerCommandCounter + 1);
				if (ModuleMicoPAQ.TimerCommandCounter > checked(20 + ModuleMicoPAQ.ExtraTime))
				{
					ModuleMicoPAQ.TimerCommandMode = 999;
					return;
				}
				if (ModuleMicoPAQ.MessageReady)
				{
					ModuleMicoPAQ.SetToStepFourCalibration();
					return;
				}
				break;
			case 50:
				ModuleMicoPAQ.TimerCommandCounter = checked(ModuleMicoPAQ.TimerCommandCounter + 1);
				if (ModuleMicoPAQ.TimerCommandCounter > checked(20 + ModuleMicoPAQ.ExtraTime))
				{
					ModuleMicoPAQ.TimerCommandMode = 999;
					return;
				}
				if (ModuleMicoPAQ.MessageReady)
				{
					ModuleMicoPAQ.SetToStepReadyCalibration();
					return;
				}
				break;
			// Timeout handling: the timer is stopped first so this runs once. The tick count and
			// CommandStatus are shown if messages are enabled, and then the counter is zeroed and
			// the calibration is reset.
			case 999:
				FormCalibration.Default.TimerCommand.Enabled = false;
				if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
				{
					MessageBox.Show(string.Concat(new string[]
					{
						"TimeOut in TimerCommandManager. Timer = ",
						ModuleMicoPAQ.TimerCommandCounter.ToString(),
						" CommandStatus = ",
						Conversions.ToString(Module1.CommandStatus)
					}));
				}
				ModuleMicoPAQ.TimerCommandCounter = 0;
				ModuleMicoPAQ.ResetCaliBration();
				break;
			// Any mode other than 10, 20, 30, 40, 50 or 999 only shows a message, and the timer
			// keeps running.
			default:
				if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
				{
					MessageBox.Show("Undefined error in TimerCommandManager");
				}
				break;
			}
		}

		/// <summary>
		/// Reacts to Module1.WriteSharpAndCustum. "NEXTCOMMAND" sends the next register update and
		/// "LASTCOMMAND" writes the registers to EEPROM, and either one stops TimerNextCommand.
		/// </summary>
		public static void TimerStartNextCommand()
		{
			if (Operators.CompareString(Module1.WriteSharpAndCustum, "NEXTCOMMAND", false) == 0)
			{
				ModuleMicoPAQ.UpDateXTR108Register(2);
				FormCalibration.Default.TimerNextCommand.Enabled = false;
			}
			// This second test runs in the same call after UpDateXTR108Register, so it sees
			// whatever value WriteSharpAndCustum has at that point.
			if (Operators.CompareString(Module1.WriteSharpAndCustum, "LASTCOMMAND", false) == 0)
			{
				ModuleMicoPAQ.WriteRegToEEprom(2);
				FormCalibration.Default.TimerNextCommand.Enabled = false;
			}
		}

		/// <summary>
		/// Maps an exact, case-sensitive product name to TYPE, TypeOf201, factory and product ids,
		/// PRODUCT_NAME and the OCP point setting, and mirrors the ids on the form. It returns
		/// false only for an unknown name.
		/// </summary>
		public static bool SetupProductParameters(string ProductName)
		{
			string selectedProduct = null;
			bool result = false;
			result = true;
			selectedProduct = ProductName;
			if (Operators.CompareString(selectedProduct, "Static 201", false) == 0)
			{
				ModuleXTR108.TYPE = 1;
				ModuleMicoPAQ.TypeOf201 = "SPI";
				ModuleMicoPAQ.FactorySettings.FactoryId = 85;
				ModuleMicoPAQ.FactorySettings.ProductId = 2;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				// Left-pads the product id to two digits: id 2 has length 1, so Mid("00", 1, 1)
				// gives "0" and the box shows "02". An id of three or more digits would give Mid a
				// negative length.
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				// Every PRODUCT_NAME set here is ten characters, padded with spaces where the text
				// is shorter.
				ModuleMicoPAQ.PRODUCT_NAME = "MICROPAQ  ";
				FormCalibrationControl.Default.TurnOffOCPPoints();
			}
			else if (Operators.CompareString(selectedProduct, "Floating 201 Not ready", false) == 0)
			{
				ModuleXTR108.TYPE = 2;
				ModuleMicoPAQ.TypeOf201 = "SPI";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 4;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201     01";
				FormCalibrationControl.Default.TurnOffOCPPoints();
			}
			else if (Operators.CompareString(selectedProduct, "PeltaDor", false) == 0)
			{
				ModuleXTR108.TYPE = 2;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 4;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 01";
				FormCalibrationControl.Default.TurnOffOCPPoints();
			}
			else if (Operators.CompareString(selectedProduct, "PeltaDor Cryo", false) == 0)
			{
				ModuleXTR108.TYPE = 3;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 5;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 02";
				FormCalibrationControl.Default.TurnOffOCPPoints();
			}
			else if (Operators.CompareString(selectedProduct, "OEM 201 - Fixed Fahrenheit", false) == 0)
			{
				ModuleXTR108.TYPE = 4;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 6;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 03";
				FormCalibrationControl.Default.TurnOffOCPPoints();
				// The fixed variants also preset both factory calibration points; this variant and
				// the others share the same ids and PRODUCT_NAME and differ only in these points.
				FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint = 233.14999999999998;
				FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint = 366.47999999999996;
			}
			else if (Operators.CompareString(selectedProduct, "OEM 201 - Fixed 0 - 100", false) == 0)
			{
				ModuleXTR108.TYPE = 4;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 6;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 03";
				FormCalibrationControl.Default.TurnOffOCPPoints();
				// These points are the Celsius ends plus 273.15, the offset InitialCalibration
				// uses: 0 and 100 give 273.15 and 373.15.
				FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint = 273.15;
				FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint = 373.15;
			}
			else if (Operators.CompareString(selectedProduct, "OEM 201 - Fixed 0 - 150", false) == 0)
			{
				ModuleXTR108.TYPE = 4;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 6;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 03";
				FormCalibrationControl.Default.TurnOffOCPPoints();
				FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint = 273.15;
				FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint = 423.15;
			}
			else if (Operators.CompareString(selectedProduct, "OEM 201 - Fixed -50 - 150", false) == 0)
			{
				ModuleXTR108.TYPE = 4;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 6;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 03";
				FormCalibrationControl.Default.TurnOffOCPPoints();
				FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint = 223.14999999999998;
				FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint = 423.15;
			}
			else if (Operators.CompareString(selectedProduct, "OEM 201 - Fixed Flex", false) == 0)
			{
				ModuleXTR108.TYPE = 4;
				ModuleMicoPAQ.TypeOf201 = "RS485";
				ModuleMicoPAQ.FactorySettings.FactoryId = 86;
				ModuleMicoPAQ.FactorySettings.ProductId = 6;
				FormCalibration.Default.TextBoxFactoryId.Text = ModuleMicoPAQ.FactorySettings.FactoryId.ToString();
				FormCalibration.Default.TextBoxProductId.Text = Strings.Mid("00", 1, 2 - Strings.Len(ModuleMicoPAQ.FactorySettings.ProductId.ToString())) + ModuleMicoPAQ.FactorySettings.ProductId.ToString();
				FormCalibration.Default.TextBoxSoftWare.Text = ModuleMicoPAQ.SoftWareVersion.ToString();
				FormCalibration.Default.ComboBoxProductName.Text = ProductName;
				ModuleMicoPAQ.PRODUCT_NAME = "201 OEM 03";
				// The flexible variant leaves the calibration points at whatever they held before
				// and turns the OCP points on instead of off.
				FormCalibrationControl.Default.TurnOnOCPPoints();
			}
			else
			{
				// For an unknown name, the shared settings keep their previous values; only the
				// OCP points are switched off.
				result = false;
				FormCalibrationControl.Default.TurnOffOCPPoints();
				if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
				{
					Interaction.MsgBox(" Type of 201 not defined\"", MsgBoxStyle.OkOnly, null);
				}
			}
			return result;
		}

		/// <summary>
		/// Converts the optional Celsius range boxes to Kelvin, checks that both Kelvin boxes hold
		/// text, and then starts mode 10 of the command sequence with a device read.
		/// </summary>
		public static void InitialCalibration()
		{
			if (!string.IsNullOrEmpty(FormCalibration.Default.TextBoxMinTempCelsius.Text))
			{
				try
				{
					// int.Parse accepts whole degrees only, so "12.5" fails. On failure, the
					// Kelvin box keeps its earlier text, and that old text then passes the range
					// check below.
					int minCelsius = int.Parse(FormCalibration.Default.TextBoxMinTempCelsius.Text);
					double minKelvin = (double)minCelsius + 273.15;
					// Conversion.Str puts a leading space before non-negative numbers, so 25 °C is
					// stored as " 298.15".
					FormCalibration.Default.TextBoxMinTemp.Text = Conversion.Str(minKelvin);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
					{
						MessageBox.Show("Not a value " + FormCalibration.Default.TextBoxMinTempCelsius.Text);
					}
					ProjectData.ClearProjectError();
				}
			}
			if (!string.IsNullOrEmpty(FormCalibration.Default.TextBoxMaxTempCelsius.Text))
			{
				try
				{
					int maxCelsius = int.Parse(FormCalibration.Default.TextBoxMaxTempCelsius.Text);
					double maxKelvin = (double)maxCelsius + 273.15;
					FormCalibration.Default.TextBoxMaxTemp.Text = Conversion.Str(maxKelvin);
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
					{
						MessageBox.Show("Not a value " + FormCalibration.Default.TextBoxMaxTempCelsius.Text);
					}
					ProjectData.ClearProjectError();
				}
			}
			// An empty Celsius box skips the conversion, so the range check falls back to whatever
			// the Kelvin boxes already contain.
			if (string.IsNullOrEmpty(FormCalibration.Default.TextBoxMinTemp.Text) || string.IsNullOrEmpty(FormCalibration.Default.TextBoxMaxTemp.Text))
			{
				if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(FormCalibrationControl.Default.CheckBoxMessage.Checked, true, false)))
				{
					MessageBox.Show("Error in input range");
				}
			}
			else
			{
				// MessageReady is cleared before the command is prepared, so a reply left from an
				// earlier step cannot satisfy a later mode.
				ModuleMicoPAQ.MessageReady = false;
				ModuleMicoPAQ.WaitForCommand();
				ModuleMicoPAQ.TimerCommandMode = 10;
				ModuleMicoPAQ.TimerCommandCounter = 0;
				FormCalibration.Default.TimerCommand.Interval = 100;
				FormCalibration.Default.TimerCommand.Enabled = true;
				// The button stays disabled until SetToStepOneCalibration or a reset turns it back
				// on, which prevents a second start while a read is pending.
				FormCalibration.Default.ButtonInitialCalibration.Enabled = false;
				// Cleared before ReadFromDevice so that mode 10's "DONE" test only sees this
				// read's status.
				Module1.CommandStatus = "";
				ModuleMicoPAQ.ReadFromDevice();
			}
		}

		/// <summary>
		/// Stops the timer, so the sequence waits here until WriteCalibrationRegisterStepOne starts
		/// mode 20. It re-enables the buttons and calculates the register values with empty
		/// arguments.
		/// </summary>
		private static void SetToStepOneCalibration()
		{
			FormCalibration.Default.TimerCommand.Enabled = false;
			FormCalibration.Default.ButtonInitialCalibration.Enabled = true;
			FormCalibration.Default.ButtonWR_XTR_CALC.Enabled = true;
			ModuleXTR108.CalculatXTR108Register("", "");
		}

		/// <summary>
		/// Sends the first register update and arms mode 20. Clearing MessageReady comes first, and
		/// the counter is zeroed before the timer starts, so the 20-tick limit is counted from this
		/// call.
		/// </summary>
		public static void WriteCalibrationRegisterStepOne()
		{
			ModuleMicoPAQ.MessageReady = false;
			ModuleMicoPAQ.WaitForCommand();
			ModuleMicoPAQ.UpDateXTR108Register(0);
			ModuleMicoPAQ.TimerCommandMode = 20;
			ModuleMicoPAQ.TimerCommandCounter = 0;
			FormCalibration.Default.TimerCommand.Interval = 100;
			FormCalibration.Default.TimerCommand.Enabled = true;
		}
	}
}
