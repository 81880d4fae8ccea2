/*
 * Chooses gain settings and corrects calibration bytes for RTD sensors, and builds a register
 * string for a new default range. The two GetGainIndex tables map a high-range value and a range
 * number to a gain index from 1 to 6, and store band data in the shared static fields CustomTemp
 * and CustomSpann. CalculateNewDefaultRange formats three integer currents as decimal strings and
 * feeds them, in a fixed order, to the ModuleXTR108 register calculators before appending
 * SetupFromGlobalRegisterString. SetupRTDType reads the RTD type from the calibration form and
 * runs the matching coarse/fine adjustment, then the zero-point adjustment, both driven by
 * CustomerSetting.UpperRange and LowerRange. Error pop-ups appear only while CheckBoxMessage on
 * FormCalibrationControl is checked.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		/// <summary>
		/// Ranges 1 to 5 each split into six bands; a value in a narrower, lower band gets a higher
		/// gain index (6), and the top band, always ending at 1123, gets 1. Within each band
		/// CustomSpann is the band's upper bound minus its lower bound, and CustomTemp is how far
		/// the value lies below that upper bound. A value matching no band, including a fraction
		/// between two bands or text that Conversion.Val reads as 0, returns 0 and leaves both
		/// fields as they were.
		/// </summary>
		private static int GetGainIndex_2(string InputHighRange, int Range)
		{
			int gainIndex = 0;
			int range = Range;
			if (range == 1L)
			{
				// Example for Range 1: "300" misses 253..271 and lands in 272..310, so CustomTemp
				// = 310 - 300 = 10, CustomSpann = 38 and gain 5 is returned.
				if (253d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 271d)
				{
					// The cast truncates toward zero, so a value of 260.7 gives 271 - 260.7 = 10.3
					// and stores 10.
					CustomTemp = (int)(271d - Conversion.Val(InputHighRange));
					CustomSpann = 18;
					gainIndex = 6;
				}
				else if (272d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 310d)
				{
					CustomTemp = (int)(310d - Conversion.Val(InputHighRange));
					CustomSpann = 38;
					gainIndex = 5;
				}
				else if (311d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 387d)
				{
					CustomTemp = (int)(387d - Conversion.Val(InputHighRange));
					CustomSpann = 76;
					gainIndex = 4;
				}
				else if (388d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 540d)
				{
					CustomTemp = (int)(540d - Conversion.Val(InputHighRange));
					CustomSpann = 152;
					gainIndex = 3;
				}
				else if (541d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 846d)
				{
					CustomTemp = (int)(846d - Conversion.Val(InputHighRange));
					CustomSpann = 305;
					gainIndex = 2;
				}
				else if (847d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 276;
					gainIndex = 1;
				}
			}
			else if (range == 2L)
			{
				// Each higher range number shifts the lowest band's start up by 20 (253, 273, 293,
				// 313, 333), while the last band keeps its upper bound of 1123.
				if (273d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 291d)
				{
					CustomTemp = (int)(291d - Conversion.Val(InputHighRange));
					CustomSpann = 18;
					gainIndex = 6;
				}
				else if (292d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 330d)
				{
					CustomTemp = (int)(330d - Conversion.Val(InputHighRange));
					CustomSpann = 38;
					gainIndex = 5;
				}
				else if (331d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 408d)
				{
					CustomTemp = (int)(408d - Conversion.Val(InputHighRange));
					CustomSpann = 77;
					gainIndex = 4;
				}
				else if (409d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 562d)
				{
					CustomTemp = (int)(562d - Conversion.Val(InputHighRange));
					CustomSpann = 153;
					gainIndex = 3;
				}
				else if (563d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 870d)
				{
					CustomTemp = (int)(870d - Conversion.Val(InputHighRange));
					CustomSpann = 307;
					gainIndex = 2;
				}
				else if (871d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 252;
					gainIndex = 1;
				}
			}
			else if (range == 3L)
			{
				if (293d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 311d)
				{
					CustomTemp = (int)(311d - Conversion.Val(InputHighRange));
					CustomSpann = 18;
					gainIndex = 6;
				}
				else if (312d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 350d)
				{
					CustomTemp = (int)(350d - Conversion.Val(InputHighRange));
					CustomSpann = 38;
					gainIndex = 5;
				}
				else if (351d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 428d)
				{
					CustomTemp = (int)(428d - Conversion.Val(InputHighRange));
					CustomSpann = 77;
					gainIndex = 4;
				}
				else if (429d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 584d)
				{
					CustomTemp = (int)(584d - Conversion.Val(InputHighRange));
					CustomSpann = 155;
					gainIndex = 3;
				}
				else if (585d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 893d)
				{
					CustomTemp = (int)(893d - Conversion.Val(InputHighRange));
					CustomSpann = 308;
					gainIndex = 2;
				}
				else if (894d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 229;
					gainIndex = 1;
				}
			}
			else if (range == 4L)
			{
				if (313d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 332d)
				{
					CustomTemp = (int)(332d - Conversion.Val(InputHighRange));
					CustomSpann = 19;
					gainIndex = 6;
				}
				else if (333d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 371d)
				{
					CustomTemp = (int)(371d - Conversion.Val(InputHighRange));
					CustomSpann = 38;
					gainIndex = 5;
				}
				else if (372d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 449d)
				{
					CustomTemp = (int)(449d - Conversion.Val(InputHighRange));
					CustomSpann = 77;
					gainIndex = 4;
				}
				else if (450d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 606d)
				{
					CustomTemp = (int)(606d - Conversion.Val(InputHighRange));
					CustomSpann = 156;
					gainIndex = 3;
				}
				else if (607d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 917d)
				{
					CustomTemp = (int)(917d - Conversion.Val(InputHighRange));
					CustomSpann = 310;
					gainIndex = 2;
				}
				else if (918d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 205;
					gainIndex = 1;
				}
			}
			else if (range == 5L)
			{
				// The checks run in order and the first match wins, so a value sitting on a shared
				// bound is handled by the earlier band.
				if (333d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 352d)
				{
					CustomTemp = (int)(352d - Conversion.Val(InputHighRange));
					CustomSpann = 19;
					gainIndex = 6;
				}
				else if (353d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 391d)
				{
					CustomTemp = (int)(391d - Conversion.Val(InputHighRange));
					CustomSpann = 38;
					gainIndex = 5;
				}
				else if (392d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 470d)
				{
					CustomTemp = (int)(470d - Conversion.Val(InputHighRange));
					CustomSpann = 78;
					gainIndex = 4;
				}
				else if (471d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 628d)
				{
					CustomTemp = (int)(628d - Conversion.Val(InputHighRange));
					CustomSpann = 157;
					gainIndex = 3;
				}
				else if (628d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 941d)
				{
					CustomTemp = (int)(941d - Conversion.Val(InputHighRange));
					CustomSpann = 313;
					gainIndex = 2;
				}
				else if (942d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 181;
					gainIndex = 1;
				}
			}
			else if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				// Reached only for a range number outside 1..5; with the checkbox unchecked the
				// method just returns 0.
				MessageBox.Show("Error in GetGainIndex");
			}
			// The caller sees 0 both for an unknown range and for an out-of-band value, so it
			// cannot tell the two apart from the return alone.
			return gainIndex;
		}

		/// <summary>
		/// Works like GetGainIndex_2 but with a different band table, and it defines bands only for
		/// ranges 1 and 2. Each branch returns at once, so only the first matching band writes
		/// CustomTemp and CustomSpann.
		/// </summary>
		private static int GetGainIndex_3(string InputHighRange, int Range)
		{
			int gainIndex = 0;
			int range = Range;
			if (range == 1L)
			{
				// Example for Range 1: "120" lies in 109..143, so CustomTemp = 143 - 120 = 23,
				// CustomSpann = 34 and gain 5 is returned.
				if (93d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 108d)
				{
					CustomTemp = (int)(108d - Conversion.Val(InputHighRange));
					CustomSpann = 15;
					gainIndex = 6;
					return gainIndex;
				}
				if (109d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 143d)
				{
					CustomTemp = (int)(143d - Conversion.Val(InputHighRange));
					CustomSpann = 34;
					gainIndex = 5;
					return gainIndex;
				}
				if (144d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 214d)
				{
					CustomTemp = (int)(214d - Conversion.Val(InputHighRange));
					CustomSpann = 70;
					gainIndex = 4;
					return gainIndex;
				}
				if (215d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 359d)
				{
					CustomTemp = (int)(359d - Conversion.Val(InputHighRange));
					CustomSpann = 144;
					gainIndex = 3;
					return gainIndex;
				}
				if (360d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 652d)
				{
					CustomTemp = (int)(652d - Conversion.Val(InputHighRange));
					CustomSpann = 292;
					gainIndex = 2;
					return gainIndex;
				}
				if (653d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 470;
					gainIndex = 1;
					return gainIndex;
				}
				// No band matched (below 93, above 1123 or between two integer bounds); the result
				// is 0 and the shared fields are untouched.
				return gainIndex;
			}
			if (range == 2L)
			{
				if (193d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 210d)
				{
					CustomTemp = (int)(210d - Conversion.Val(InputHighRange));
					CustomSpann = 17;
					gainIndex = 6;
					return gainIndex;
				}
				if (211d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 248d)
				{
					CustomTemp = (int)(248d - Conversion.Val(InputHighRange));
					CustomSpann = 37;
					gainIndex = 5;
					return gainIndex;
				}
				if (249d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 323d)
				{
					CustomTemp = (int)(323d - Conversion.Val(InputHighRange));
					CustomSpann = 74;
					gainIndex = 4;
					return gainIndex;
				}
				if (324d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 475d)
				{
					CustomTemp = (int)(475d - Conversion.Val(InputHighRange));
					CustomSpann = 151;
					gainIndex = 3;
					return gainIndex;
				}
				if (476d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 775d)
				{
					CustomTemp = (int)(775d - Conversion.Val(InputHighRange));
					CustomSpann = 299;
					gainIndex = 2;
					return gainIndex;
				}
				if (776d <= Conversion.Val(InputHighRange) & Conversion.Val(InputHighRange) <= 1123d)
				{
					CustomTemp = (int)(1123d - Conversion.Val(InputHighRange));
					CustomSpann = 347;
					gainIndex = 1;
					return gainIndex;
				}
				return gainIndex;
			}
			// Ranges 3 to 5 return 0 silently, without the error message that other unknown ranges
			// get.
			if (range == 3L || range == 4L || range == 5L)
			{
				return gainIndex;
			}
			if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
			{
				// Only range numbers outside 1..5 get this far.
				Interaction.MsgBox((object)"Error in GetGainIndex", MsgBoxStyle.OkOnly, (object)null);
			}
			return gainIndex;
		}

		/// <summary>
		/// The return value is "00000000" on any formatting failure and otherwise those eight zeros
		/// followed by SetupFromGlobalRegisterString. Each current is an integer with three implied
		/// decimals and must have four or five digits.
		/// </summary>
		public static string CalculateNewDefaultRange(string Max, string Min, int LowCurrent, int HighCurrent, int HighCurrent_2)
		{
			string result = null;
			string inputValue = null;
			string inputValueHigh = null;
			// This prefix is also the complete value returned when any current has the wrong digit
			// count.
			result = "00000000";
			// This call runs before any current is checked, so it has already taken effect even
			// when the method later returns early.
			ModuleXTR108.CalculatXTR108Register(Max, Min);
			// Conversion.Str puts a leading space before non-negative numbers, which Trim removes
			// so that the length check counts digits only; a negative value keeps its minus sign,
			// and that sign counts toward the length.
			inputValue = Conversion.Str((object)LowCurrent).Trim();
			// A decimal point is inserted three digits from the right: 4000 becomes "4.000" and
			// 20000 becomes "20.000"; 400 or 100000 fail.
			if (inputValue.Length == 4L)
			{
				inputValue = inputValue.Substring(0, 1) + "." + inputValue.Substring(1, 3);
			}
			else if (inputValue.Length == 5L)
			{
				inputValue = inputValue.Substring(0, 2) + "." + inputValue.Substring(2, 3);
			}
			else
			{
				// The same message text is used for all three currents, so it does not show which
				// of them failed.
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("Error in SetupCalibrationParameterString, to short string, LOWCURRENT");
				}
				// Returning here skips the correction steps and does not append the register
				// string.
				return result;
			}
			inputValueHigh = Conversion.Str((object)HighCurrent).Trim();
			if (inputValueHigh.Length == 4L)
			{
				inputValueHigh = inputValueHigh.Substring(0, 1) + "." + inputValueHigh.Substring(1, 3);
			}
			else if (inputValueHigh.Length == 5L)
			{
				inputValueHigh = inputValueHigh.Substring(0, 2) + "." + inputValueHigh.Substring(2, 3);
			}
			else
			{
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("Error in SetupCalibrationParameterString, to short string, LOWCURRENT");
				}
				return result;
			}
			// The high value is passed first and the low value second; both have already been
			// turned into decimal strings.
			ModuleXTR108.CalculateCorrXTR108Register(inputValueHigh, inputValue);
			// inputValue is reused for the third current, because the low-current string is no
			// longer needed after the call above.
			inputValue = Conversion.Str((object)HighCurrent_2).Trim();
			if (inputValue.Length == 4L)
			{
				inputValue = inputValue.Substring(0, 1) + "." + inputValue.Substring(1, 3);
			}
			else if (inputValue.Length == 5L)
			{
				inputValue = inputValue.Substring(0, 2) + "." + inputValue.Substring(2, 3);
			}
			else
			{
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("Error in SetupCalibrationParameterString, to short string, LOWCURRENT");
				}
				return result;
			}
			// This runs only when all three currents had four or five digits, and always after the
			// two previous ModuleXTR108 calls.
			ModuleXTR108.CalculateLinCorrXTR108Register(inputValue);
			// The register string is read only after all three ModuleXTR108 calls have finished.
			result += SetupFromGlobalRegisterString();
			return result;
		}

		/// <summary>
		/// The three byte pairs are changed in place by reference. Type "1" and any other text
		/// leave them untouched, while "2" and "3" each run their coarse/fine adjustment first and
		/// their zero-point adjustment second.
		/// </summary>
		public static void SetupRTDType(ref byte Coarce, ref byte Fine, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			// The text is trimmed before comparing, so " 3 " selects the same branch as "3"; the
			// comparison is exact and case-sensitive.
			string rtdTypeText = FormCalibration.Default.TextBoxRTDType.Text.Trim();
			string rtdType = rtdTypeText;
			if (!(rtdType == "1"))
			{
				if (!(rtdType == "2"))
				{
					if (rtdType == "3")
					{
						// The span adjustment runs before the zero-point adjustment; the zero
						// point is computed from CustomerSetting.LowerRange and the same Gain.
						AdjustRtdType_3916(ref Coarce, ref Fine, Gain);
						AdjustZeroPointRTD_3916(CustomerSetting.LowerRange, ref CoarceZero, ref FineZero, Gain);
					}
				}
				else
				{
					AdjustRtdType_3902(ref Coarce, ref Fine, Gain);
					AdjustZeroPointRTD_3902(CustomerSetting.LowerRange, ref CoarceZero, ref FineZero, Gain);
				}
			}
		}

		/// <summary>
		/// Normalises Fine into a low range by borrowing from Coarce, then shifts Fine by an offset
		/// interpolated from the customer's range width, using a high/low pair chosen by Gain 1..6.
		/// For a Gain outside 1..6 only the borrowing loop runs.
		/// </summary>
		public static void AdjustRtdType_3916(ref byte Coarce, ref byte Fine, byte Gain)
		{
			float fineLow = 0f;
			float fineDiff = 0f;
			float rangeDelta = 0f;
			float rangeSpan = 0f;
			float fineOffset = 0f;
			float newFine;
			// Each pass lowers Coarce by one and raises Fine by 16 with byte wrap-around, until
			// Fine is 128 or less, or exactly 255. Example: Fine 200 goes through 216, 232 and 248
			// to 264, which wraps to 8, so four passes lower Coarce by 4. A start of 143 climbs to
			// exactly 255 and stops there. Coarce also wraps, so at 0 it becomes 255.
			while (Fine < byte.MaxValue && (int)Fine > 128)
			{
				if (Fine < byte.MaxValue)
				{
					Coarce = (byte)(Coarce - 1);
					Fine = (byte)(byte)(int)((uint)(byte)(Fine + 16) & 0xFFu);
				}
			}
			// For each gain the offset runs linearly from -fineHigh, when UpperRange minus
			// LowerRange equals the subtracted constant, to -fineLow when it equals that constant
			// plus rangeSpan. For Gain 1 that is from 621 to 850, and widths outside that interval
			// extrapolate past these ends.
			if (Gain == 1)
			{
				rangeSpan = 229f;
				float fineHigh = 126f;
				fineLow = 95f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				// Conversion.Val reads a non-numeric range setting as 0, which changes the width
				// used below.
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 621f;
				// Worked Gain 1 example: a width of 850 gives 850 - 621 = 229, then 31 * 229 / 229
				// = 31, so fineOffset = -126 + 31 = -95, which is -fineLow.
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				// After the loop, Fine can still be 128 or 255; those values are negated before
				// the offset is added, while lower values are used as they are.
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				// newFine is truncated toward zero and only its low 8 bits are kept, so negative
				// results wrap. Example: Fine 10 with offset -95 gives -85, stored as 171; Fine
				// 128 gives -128 - 95 = -223, stored as 33.
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 2)
			{
				// Gains 2 to 6 repeat the Gain 1 steps with their own constants; their width
				// intervals are 312..620, 156..311, 78..155, 39..77 and 20..38.
				rangeSpan = 308f;
				float fineHigh = 121f;
				fineLow = 63f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 312f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 3)
			{
				rangeSpan = 155f;
				float fineHigh = 120f;
				fineLow = 61f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 156f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 4)
			{
				rangeSpan = 77f;
				float fineHigh = 120f;
				fineLow = 60f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 78f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 5)
			{
				rangeSpan = 38f;
				float fineHigh = 110f;
				fineLow = 59f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 39f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 6)
			{
				rangeSpan = 18f;
				float fineHigh = 110f;
				fineLow = 58f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 20f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
		}

		/// <summary>
		/// Same borrowing loop, interpolation and byte wrap as AdjustRtdType_3916, with the same
		/// width constants and spans for each gain; only the fineHigh/fineLow pairs differ.
		/// </summary>
		public static void AdjustRtdType_3902(ref byte Coarce, ref byte Fine, byte Gain)
		{
			float fineLow = 0f;
			float fineDiff = 0f;
			float rangeDelta = 0f;
			float rangeSpan = 0f;
			float fineOffset = 0f;
			float newFine;
			// Fine ends at 128 or below, or at exactly 255, before the gain step; each pass costs
			// one from Coarce.
			while (Fine < byte.MaxValue && (int)Fine > 128)
			{
				if (Fine < byte.MaxValue)
				{
					Coarce = (byte)(Coarce - 1);
					Fine = (byte)(byte)(int)((uint)(byte)(Fine + 16) & 0xFFu);
				}
			}
			// Worked Gain 1 example: fineDiff = 99 - 74 = 25, so a width of 621 gives an offset of
			// -99 and a width of 850 gives -74.
			if (Gain == 1)
			{
				rangeSpan = 229f;
				float fineHigh = 99f;
				fineLow = 74f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 621f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 2)
			{
				rangeSpan = 308f;
				float fineHigh = 97f;
				fineLow = 53f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 312f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 3)
			{
				rangeSpan = 155f;
				float fineHigh = 97f;
				fineLow = 48f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 156f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 4)
			{
				rangeSpan = 77f;
				float fineHigh = 94f;
				fineLow = 48f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 78f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 5)
			{
				rangeSpan = 38f;
				float fineHigh = 89f;
				fineLow = 47f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 39f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
			else if (Gain == 6)
			{
				rangeSpan = 18f;
				float fineHigh = 91f;
				fineLow = 45f;
				fineDiff = fineHigh - fineLow;
				fineOffset = System.Convert.ToSingle(0f - fineHigh);
				rangeDelta = (float)(Conversion.Val(CustomerSetting.UpperRange) - Conversion.Val(CustomerSetting.LowerRange));
				rangeDelta -= 20f;
				rangeDelta = fineDiff * rangeDelta / rangeSpan;
				fineOffset += rangeDelta;
				if (Fine >= 128 && Fine <= byte.MaxValue)
				{
					newFine = System.Convert.ToSingle(0f - Fine);
					newFine += fineOffset;
				}
				else
				{
					newFine = (float)(int)(uint)Fine + fineOffset;
				}
				Fine = (byte)(byte)((uint)(int)newFine & 0xFFu);
			}
		}

		/// <summary>
		/// Applies the RTD 3916 zero-point correction to the pair for the lower range, passing a
		/// fixed 0.429 factor and the gain.
		/// </summary>
		private static void AdjustZeroPointRTD_3916(string LowPoint, ref byte CoarceZero, ref byte FineZero, byte Gain)
		{
			// Only CoarceZero is passed on by reference; FineZero goes by value, so anything the
			// callee does to it does not reach the caller through this call.
			AdjustZero_RtdType_3916(LowPoint, ref CoarceZero, FineZero, 0.429f, Gain);
		}
	}
}
