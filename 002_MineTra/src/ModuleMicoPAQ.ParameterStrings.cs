/*
 * Builds and checks the ASCII hex text exchanged with the device through the shared
 * MicroPAQSerialBuffer. InBufferCheckSumControl checks a received frame in place. It reads the hex
 * checksum at the end of the frame, zeroes it so the frame becomes zero-terminated, then sums the
 * bytes before it. The Setup methods build outgoing parameter strings from FactorySettings,
 * CustomerSetting, form text boxes and MeasureArray. They use fixed-width padding and the hex
 * helpers OneByteToAscii and OneIntegerToAscii. Small converters map between nibble values, ASCII
 * codes and hex digits, and CheckChar checks hex that a user types.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		/// <summary>
		/// Expects MicroPAQSerialBufferIndex to sit just past the received frame. Returns true only
		/// when the computed sum matches the checksum text. On success, StartIndex tells the caller
		/// where the payload begins. Either way the checksum bytes are overwritten with zeros and
		/// LastCharInInBuffer is moved back to the checksum position.
		/// </summary>
		private static bool InBufferCheckSumControl(ref int StartIndex)
		{
			bool result = false;
			int num = 0;
			int num4 = 0;
			int num5;
			int num6;
			// TypeOf201 picks the frame layout and is compared as case-sensitive binary text. SPI
			// uses a 4-digit sum over the whole buffer. RS485 uses a 2-digit sum starting at the
			// STX byte.
			string text = TypeOf201;
			if (Operators.CompareString(text, "SPI", false) != 0)
			{
				if (Operators.CompareString(text, "RS485", false) == 0)
				{
					result = false;
					// RS485 frames end in two checksum characters plus one more byte, so stepping
					// back 3 puts the index on the first checksum character.
					MicroPAQSerialBufferIndex -= 3;
					LastCharInInBuffer = MicroPAQSerialBufferIndex;
					if (MicroPAQSerialBufferIndex > 0)
					{
						// The two characters form one byte, high nibble first. For example '3','A'
						// gives 3*16 + 10 = 58.
						num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex];
						num4 = AsciiToValue(num4);
						checked
						{
							num4 *= 16;
							num += num4;
							num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 1];
							num4 = AsciiToValue(num4);
							num += num4;
							// Zeroing the checksum and the byte after it creates the terminator
							// that stops the summing loop below.
							MicroPAQSerialBuffer[MicroPAQSerialBufferIndex] = 0;
							MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 1] = 0;
							MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 2] = 0;
							num5 = 0;
							num6 = 0;
							byte b = 0;
							// The sum starts at the first STX byte rather than at index 0, so any
							// bytes before STX are excluded.
							while (MicroPAQSerialBuffer[num6] != ModuleFormParameter.STX)
							{
								num6++;
								// Past index 1999 an STX is written at the current slot so the
								// scan ends there instead of running on.
								if (num6 > 1999)
								{
									MicroPAQSerialBuffer[num6] = ModuleFormParameter.STX;
								}
							}
							// The payload begins right after STX. The caller gets this position
							// even when the checksum later fails.
							StartIndex = num6 + 1;
							// The STX byte itself is included in the sum. The loop stops at the
							// first zero, which the zeroing above guarantees at the checksum
							// position.
							while (MicroPAQSerialBuffer[num6] != 0)
							{
								b = (byte)(unchecked(b + (MicroPAQSerialBuffer[num6] & 0xFF & 0xFF)) & 0xFF);
								num5 = unchecked(num5 + MicroPAQSerialBuffer[num6]);
								num6++;
								if (num6 > 1999)
								{
									MicroPAQSerialBuffer[num6] = 0;
								}
							}

							// Only the low 8 bits are compared. For example, a raw sum of 826
							// becomes 826 & 255 = 58.
							num5 &= 255;
							if (num5 == num)
							{
								result = true;
							}
							else
							{
								// A mismatch only sets CommandStatus; the buffer stays truncated
								// at the checksum position.
								Module1.CommandStatus = "ERROR";
							}
						}
					}
					else
					{
						// An index of zero or less after stepping back means the buffer held too
						// little for a checksum. Here no message box is shown, unlike the SPI
						// branch.
						Module1.CommandStatus = "ERROR";
					}
				}
				else if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					// Any TypeOf201 other than SPI or RS485 returns false and leaves CommandStatus
					// unchanged.
					MessageBox.Show("Fatal Error in WriteToDevice");
				}
			}
			else
			{
				result = false;
				checked
				{
					// SPI frames end in four checksum characters plus one more byte. Stepping back
					// 5 lands on the first checksum character.
					MicroPAQSerialBufferIndex -= 5;
					LastCharInInBuffer = MicroPAQSerialBufferIndex;
					if (MicroPAQSerialBufferIndex > 0)
					{
						num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex];
						num4 = AsciiToValue(num4);
						// The four characters form a 16-bit value, most significant digit first.
						// For example '1','2','A','F' gives 4096 + 2*256 + 10*16 + 15 = 4783.
						num = num4 * 4096;
						num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 1];
						num4 = AsciiToValue(num4);
						num4 *= 256;
						num += num4;
						num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 2];
						num4 = AsciiToValue(num4);
						num4 *= 16;
						num += num4;
						num4 = MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 3];
						num4 = AsciiToValue(num4);
						num += num4;
						// All five trailing bytes are cleared so the summing loop stops at the
						// checksum position.
						MicroPAQSerialBuffer[MicroPAQSerialBufferIndex] = 0;
						MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 1] = 0;
						MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 2] = 0;
						MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 3] = 0;
						MicroPAQSerialBuffer[MicroPAQSerialBufferIndex + 4] = 0;
						num5 = 0;
						num6 = 0;
						// SPI has no STX scan. StartIndex is fixed at 1 and the sum runs from
						// index 0.
						StartIndex = num6 + 1;
						while (MicroPAQSerialBuffer[num6] != 0)
						{
							num5 += MicroPAQSerialBuffer[num6];
							num6++;
							if (num6 > 1999)
							{
								MicroPAQSerialBuffer[num6] = 0;
							}
						}

						// The comparison uses the low 16 bits of the byte sum.
						num5 &= 65535;
						if (num5 == num)
						{
							result = true;
						}
						else
						{
							Module1.CommandStatus = "ERROR";
						}
					}
					else
					{
						if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
						{
							MessageBox.Show("Error in inbuffer");
						}
						Module1.CommandStatus = "ERROR";
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the two hex characters at InIndex and InIndex+1 as text. Any code that is not an
		/// uppercase hex digit becomes "?".
		/// </summary>
		private static string TwoBytesToString(int InIndex)
		{
			return AsciiToString(MicroPAQSerialBuffer[InIndex]) + AsciiToString(MicroPAQSerialBuffer[InIndex + 1]);
		}

		private static string FourBytesToString(int InIndex)
		{
			checked
			{
				// Uses only the characters at InIndex+1 and InIndex+3, so the result has two
				// characters.
				return string.Concat("", AsciiToString(MicroPAQSerialBuffer[InIndex + 1]), AsciiToString(MicroPAQSerialBuffer[InIndex + 3]));
			}
		}

		/// <summary>
		/// Turns a nibble value 0 to 15 into its hex digit. Any value of 16 or more gives "?".
		/// </summary>
		private static string ByteToAscii(byte Inbyte)
		{
			string result;
			switch (Inbyte)
			{
				case 0:
					result = "0";
					break;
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
				case 7:
					result = "7";
					break;
				case 8:
					result = "8";
					break;
				case 9:
					result = "9";
					break;
				case 10:
					result = "A";
					break;
				case 11:
					result = "B";
					break;
				case 12:
					result = "C";
					break;
				case 13:
					result = "D";
					break;
				case 14:
					result = "E";
					break;
				case 15:
					result = "F";
					break;
				default:
					result = "?";
					break;
			}
			return result;
		}

		/// <summary>
		/// Accepts the ASCII codes for '0' to '9' and 'A' to 'F' and returns the same character.
		/// Code 255 also maps to "F". Lowercase hex letters fall to "?".
		/// </summary>
		private static string AsciiToString(int Inbyte)
		{
			string result;
			switch (Inbyte)
			{
				case 48:
					result = "0";
					break;
				case 49:
					result = "1";
					break;
				case 50:
					result = "2";
					break;
				case 51:
					result = "3";
					break;
				case 52:
					result = "4";
					break;
				case 53:
					result = "5";
					break;
				case 54:
					result = "6";
					break;
				case 55:
					result = "7";
					break;
				case 56:
					result = "8";
					break;
				case 57:
					result = "9";
					break;
				case 65:
					result = "A";
					break;
				case 66:
					result = "B";
					break;
				case 67:
					result = "C";
					break;
				case 68:
					result = "D";
					break;
				case 69:
					result = "E";
					break;
				case 70:
					result = "F";
					break;
				case 255:
					result = "F";
					break;
				default:
					result = "?";
					break;
			}
			return result;
		}

		/// <summary>
		/// Turns an ASCII hex digit into its value 0 to 15. Any other code, including lowercase
		/// letters, returns 15. A malformed checksum character is therefore read as F rather than
		/// raising an error.
		/// </summary>
		private static byte AsciiToValue(int Inbyte)
		{
			byte result;
			switch (Inbyte)
			{
				case 48:
					result = 0;
					break;
				case 49:
					result = 1;
					break;
				case 50:
					result = 2;
					break;
				case 51:
					result = 3;
					break;
				case 52:
					result = 4;
					break;
				case 53:
					result = 5;
					break;
				case 54:
					result = 6;
					break;
				case 55:
					result = 7;
					break;
				case 56:
					result = 8;
					break;
				case 57:
					result = 9;
					break;
				case 65:
					result = 10;
					break;
				case 66:
					result = 11;
					break;
				case 67:
					result = 12;
					break;
				case 68:
					result = 13;
					break;
				case 69:
					result = 14;
					break;
				case 70:
					result = 15;
					break;
				default:
					result = 15;
					break;
			}
			return result;
		}

		public static string OneByteToAscii(int value)
		{
			string result = null;
			try
			{
				// Masking to 8 bits keeps the value in 0 to 255, so exactly two digits come out,
				// even for negative input.
				value &= 0xFF;
				// Strings.Mid is 1-based, hence the 1 +. For example 60 (0x3C) gives 60/16 = 3,
				// position 4 is "3". Then 60%16 = 12, position 13 is "C", giving "3C".
				result = Strings.Mid("0123456789ABCDEF", Conversion.Int(1 + value / 16), 1);
				result = Conversions.ToString(result + Strings.Mid("0123456789ABCDEF", 1 + value % 16, 1));
				return result;
			}
			catch (Exception)
			{
				// On an exception the VB Err source is tagged and any partial result is returned
				// instead of rethrowing.
				ErrObject err = Information.Err();
				err.Source = err.Source + "\nGlobals:toASCII";
				return result;
			}
		}

		/// <summary>
		/// Produces exactly four hex digits, high byte first; bits above 16 are dropped. For
		/// example 4783 (0x12AF) gives "12" from 0x1200/256 = 18, then "AF" from 0xAF.
		/// </summary>
		public static string OneIntegerToAscii(long value)
		{
			string result = null;
			try
			{
				long num = value & 0xFF00L;
				checked
				{
					num = num / 256L;
					result = Strings.Mid("0123456789ABCDEF", (int)Conversion.Int(1L + num / 16L), 1);
					result += Strings.Mid("0123456789ABCDEF", Convert.ToInt32(1L + num % 16L), 1);
					value &= 0xFFFFL;
					num = value & 0xFF;
					result += Strings.Mid("0123456789ABCDEF", (int)Conversion.Int(1L + num / 16L), 1);
					result += Strings.Mid("0123456789ABCDEF", Convert.ToInt32(1L + num % 16L), 1);
					return result;
				}
			}
			catch (Exception)
			{
				ErrObject err = Information.Err();
				err.Source = err.Source + "\nGlobals:toASCII";
				return result;
			}
		}

		public static string KelvinToPCDegree(int Kelvin)
		{
			// Subtracts the whole number 273 rather than 273.15, so 300 K gives "27". Trim removes
			// the leading space that Str puts before non-negative numbers.
			return Conversion.Str(Kelvin - 273L).Trim();
		}

		public static string CelsiusDegreeToKelvin(int Celsius)
		{
			// Adds 273.15, so 25 gives "298.15". Str always uses '.' as the decimal separator,
			// whatever the culture.
			return Conversion.Str((double)Celsius + 273.15).Trim();
		}

		/// <summary>
		/// Checks one hex digit when the text has length 1. Otherwise only the first two characters
		/// are checked and the rest are ignored. Both cases are accepted. An empty string reaches
		/// Substring(0, 1) and throws ArgumentOutOfRangeException. On failure a message box is
		/// shown before returning false.
		/// </summary>
		public static bool CheckChar(string InChar, object sender)
		{
			bool result = false;
			result = false;
			if (InChar.Length == 1)
			{
				// The "0" to "9" range test works because binary comparison of one-character
				// strings follows character codes.
				if (Operators.CompareString(InChar, "0", false) >= 0 && Operators.CompareString(InChar, "9", false) <= 0 || Operators.CompareString(InChar, "A", false) == 0 || Operators.CompareString(InChar, "B", false) == 0 || Operators.CompareString(InChar, "C", false) == 0 || Operators.CompareString(InChar, "D", false) == 0 || Operators.CompareString(InChar, "E", false) == 0 || Operators.CompareString(InChar, "F", false) == 0 || Operators.CompareString(InChar, "a", false) == 0 || Operators.CompareString(InChar, "b", false) == 0 || Operators.CompareString(InChar, "c", false) == 0 || Operators.CompareString(InChar, "d", false) == 0 || Operators.CompareString(InChar, "e", false) == 0 || Operators.CompareString(InChar, "f", false) == 0)
				{
					result = true;
				}
			}
			else
			{
				string text = InChar.Substring(0, 1);
				if (Operators.CompareString(text, "0", false) >= 0 && Operators.CompareString(text, "9", false) <= 0 || Operators.CompareString(text, "A", false) == 0 || Operators.CompareString(text, "B", false) == 0 || Operators.CompareString(text, "C", false) == 0 || Operators.CompareString(text, "D", false) == 0 || Operators.CompareString(text, "E", false) == 0 || Operators.CompareString(text, "F", false) == 0 || Operators.CompareString(text, "a", false) == 0 || Operators.CompareString(text, "b", false) == 0 || Operators.CompareString(text, "c", false) == 0 || Operators.CompareString(text, "d", false) == 0 || Operators.CompareString(text, "e", false) == 0 || Operators.CompareString(text, "f", false) == 0)
				{
					text = InChar.Substring(1, 1);
					if (Operators.CompareString(text, "0", false) >= 0 && Operators.CompareString(text, "9", false) <= 0 || Operators.CompareString(text, "A", false) == 0 || Operators.CompareString(text, "B", false) == 0 || Operators.CompareString(text, "C", false) == 0 || Operators.CompareString(text, "D", false) == 0 || Operators.CompareString(text, "E", false) == 0 || Operators.CompareString(text, "F", false) == 0 || Operators.CompareString(text, "a", false) == 0 || Operators.CompareString(text, "b", false) == 0 || Operators.CompareString(text, "c", false) == 0 || Operators.CompareString(text, "d", false) == 0 || Operators.CompareString(text, "e", false) == 0 || Operators.CompareString(text, "f", false) == 0)
					{
						result = true;
					}
				}
			}
			if (!result)
			{
				MessageBox.Show("Must be 0-9 and A,B,C,D,E,F");
			}
			return result;
		}

		/// <summary>
		/// Fields are concatenated in fixed order: factory id unpadded, product id and software
		/// version as 2 digits, then calibration date, serial number as 6 digits, PC number as 2
		/// digits, then PRODUCT_NAME. Padding is only added, never trimmed, so a longer value
		/// widens its field. For example ProductId 4 becomes "04" and SerialNumber 123 becomes
		/// "000123".
		/// </summary>
		private static string SetupInitParameterString()
		{
			string str = Conversion.Str(FactorySettings.FactoryId).Trim();
			string str2 = str;
			str = Conversion.Str(FactorySettings.ProductId).Trim();
			if (str.Length < 2)
			{
				str = Conversions.ToString(0) + str;
			}
			string str3 = str2 + str;
			str = Conversion.Str(FactorySettings.SoftWareVer).Trim();
			if (str.Length < 2)
			{
				str = Conversions.ToString(0) + str;
			}
			string str4 = str3 + str;
			str = FactorySettings.CalibrationDate;
			// A stored date shorter than 6 characters is replaced by the form's calibration date
			// text as typed.
			if (checked(str.Length < 6))
			{
				str = FormCalibration.Default.TextBoxCalibrationDate.Text;
			}
			string str5 = str4 + str;
			str = Conversion.Str(FactorySettings.SerialNumber).Trim();
			if (checked(str.Length < 6))
			{
				str = "000000".Substring(0, 6 - str.Length) + str;
			}
			string str6 = str5 + str;
			str = Conversion.Str(FactorySettings.PcNumber).Trim();
			if (checked(str.Length < 2))
			{
				str = Conversions.ToString(0) + str;
			}
			string str7 = str6 + str;
			str = PRODUCT_NAME;
			return str7 + str;
		}

		/// <summary>
		/// Same field order as SetupInitParameterString, but taken verbatim from the text boxes
		/// with no padding. The field widths are whatever the boxes hold.
		/// </summary>
		private static string UpDateInitParameterString()
		{
			return FormCalibration.Default.TextBoxFactoryId.Text + FormCalibration.Default.TextBoxProductId.Text + FormCalibration.Default.TextBoxSoftWare.Text + FormCalibration.Default.TextBoxCalibrationDate.Text + FormCalibration.Default.TextBoxSerialNumber.Text + FormCalibration.Default.TextBoxPcNumber.Text + PRODUCT_NAME;
		}

		/// <summary>
		/// Copies form values into CustomerSetting, picking the range by product id and device
		/// type. Fixed ranges are written back to the text boxes so the form shows what is sent.
		/// Then it builds a right-aligned fixed-width record: tag 16, upper 4, lower 4, connection
		/// 2, RCompensation 4, RTD type 2, each error correction 5, and a 1-character sensor flag,
		/// 43 characters in all.
		/// </summary>
		private static string SetupCustomParameterString()
		{
			checked
			{
				string text = "";
				CustomerSetting.Tag = FormCalibration.Default.TextBoxTag.Text.Trim();
				// The lower range is read before the switch. Branches that set only UpperRange,
				// such as 04 and 07 for non-PeltaDor types and the default, keep this value.
				CustomerSetting.LowerRange = FormCalibration.Default.TextBoxLowerRange.Text.Trim();
				switch (FormCalibration.Default.TextBoxProductId.Text)
				{
					case "02":
						CustomerSetting.LowerRange = FormCalibration.Default.TextBoxLowerRange.Text.Trim();
						CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
						break;
					case "04":
						if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor", false) == 0)
						{
							// The PeltaDor variants fix the range in kelvin, 273 to 423 K. Cryo
							// uses 233 to 333 K.
							CustomerSetting.UpperRange = "423";
							CustomerSetting.LowerRange = "273";
						}
						else
						{
							CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
						}
						FormCalibration.Default.TextBoxUpperRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.UpperRange));
						FormCalibration.Default.TextBoxLowerRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.LowerRange));
						break;
					case "05":
						if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor", false) == 0)
						{
							CustomerSetting.UpperRange = "423";
							CustomerSetting.LowerRange = "273";
						}
						else if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor Cryo", false) == 0)
						{
							CustomerSetting.UpperRange = "333";
							CustomerSetting.LowerRange = "233";
						}
						else
						{
							CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
							CustomerSetting.LowerRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxLowerRange.Text));
						}
						FormCalibration.Default.TextBoxUpperRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.UpperRange));
						FormCalibration.Default.TextBoxLowerRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.LowerRange));
						break;
					case "06":
						switch (FormCalibrationControl.Default.ComboBoxTypeOf201.Text)
						{
							case "OEM 201 - Fixed Fahrenheit":
								// The OEM 201 fixed types take the range from the factory
								// calibration points, formatted with no fractional digits.
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint, "#."));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint, "#."));
								break;
							case "OEM 201 - Fixed 0 - 100":
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint, "#."));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint, "#."));
								break;
							case "OEM 201 - Fixed 0 - 150":
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint, "#."));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint, "#."));
								break;
							case "OEM 201 - Fixed -50 - 150":
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint, "#."));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint, "#."));
								break;
							case "OEM 201 - Fixed Flex":
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint, "#."));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Format(FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint, "#."));
								break;
							default:
								CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
								CustomerSetting.LowerRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxLowerRange.Text));
								// An unknown OEM type keeps the typed range but warns the user;
								// the string is still built.
								Interaction.MsgBox("Error in SetupCustomParameterString Product Id = 06 Range not defined");
								break;
						}
						FormCalibration.Default.TextBoxUpperRange.Text = CustomerSetting.UpperRange;
						FormCalibration.Default.TextBoxLowerRange.Text = CustomerSetting.LowerRange;
						break;
					case "07":
						if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor", false) == 0)
						{
							CustomerSetting.UpperRange = "423";
							CustomerSetting.LowerRange = "273";
						}
						else
						{
							CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
						}
						FormCalibration.Default.TextBoxUpperRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.UpperRange));
						FormCalibration.Default.TextBoxLowerRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.LowerRange));
						break;
					case "08":
						if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor", false) == 0)
						{
							CustomerSetting.UpperRange = "423";
							CustomerSetting.LowerRange = "273";
						}
						else if (Operators.CompareString(FormCalibrationControl.Default.ComboBoxTypeOf201.Text, "PeltaDor Cryo", false) == 0)
						{
							CustomerSetting.UpperRange = "333";
							CustomerSetting.LowerRange = "233";
						}
						else
						{
							CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
							CustomerSetting.LowerRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxLowerRange.Text));
						}
						FormCalibration.Default.TextBoxUpperRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.UpperRange));
						FormCalibration.Default.TextBoxLowerRange.Text = Conversions.ToString(Strings.Trim(CustomerSetting.LowerRange));
						break;
					default:
						CustomerSetting.UpperRange = Conversions.ToString(Strings.Trim(FormCalibration.Default.TextBoxUpperRange.Text));
						break;
				}
				CustomerSetting.UnderOverScale = byte.Parse("00");
				// Val reads leading digits and gives 0 for non-numeric text, whereas int.Parse for
				// RCompensation throws. In this checked block, a rounded value above 255 throws
				// OverflowException on the byte cast.
				CustomerSetting.Connection = (byte)Math.Round(Conversion.Val(FormCalibration.Default.TextBoxConnection.Text.Trim()));
				CustomerSetting.RCompensation = int.Parse(FormCalibration.Default.TextBoxRCompensation.Text.Trim());
				CustomerSetting.RTDType = (byte)Math.Round(Conversion.Val(FormCalibration.Default.TextBoxRTDType.Text.Trim()));
				CustomerSetting.ErrorCorrectionLower = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionLower.Text.Trim());
				CustomerSetting.ErrorCorrectionUpper = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text.Trim());
				// Each field is padded by taking width minus length spaces. A value longer than
				// its width makes the Substring length negative and throws. For example UpperRange
				// "423" becomes " 423".
				string left = "                ".Substring(0, 16 - CustomerSetting.Tag.Length) + CustomerSetting.Tag;
				text = left;
				left = "    ".Substring(0, 4 - CustomerSetting.UpperRange.Length) + CustomerSetting.UpperRange;
				text += left;
				left = "    ".Substring(0, 4 - CustomerSetting.LowerRange.Length) + CustomerSetting.LowerRange;
				text += left;
				left = "  ".Substring(0, 2 - Conversions.ToString(CustomerSetting.Connection).Trim().Length) + Conversions.ToString(CustomerSetting.Connection).Trim();
				text += left;
				left = "    ".Substring(0, 4 - Conversions.ToString(CustomerSetting.RCompensation).Trim().Length) + Conversions.ToString(CustomerSetting.RCompensation).Trim();
				text += left;
				left = "  ".Substring(0, 2 - Conversions.ToString(CustomerSetting.RTDType).Trim().Length) + Conversions.ToString(CustomerSetting.RTDType).Trim();
				text += left;
				left = "     ".Substring(0, 5 - CustomerSetting.ErrorCorrectionLower.Length) + CustomerSetting.ErrorCorrectionLower;
				text += left;
				left = "     ".Substring(0, 5 - CustomerSetting.ErrorCorrectionUpper.Length) + CustomerSetting.ErrorCorrectionUpper;
				text += left;
				// Only the exact text "1" sets the sensor flag; any other text sends "0".
				if (Operators.CompareString(FormCalibration.Default.TextBoxSensorBrak.Text, "1", false) == 0)
				{
					text += "1";
				}
				else
				{
					text += "0";
				}
				return text;
			}
		}

		private static string SetupRegisterString()
		{
			// Joins register text boxes 4 through 15 in order, with no separators or padding, so
			// each box must already hold its final width.
			return "" + FormCalibration.Default.TextRegister_4.Text + FormCalibration.Default.TextRegister_5.Text + FormCalibration.Default.TextRegister_6.Text + FormCalibration.Default.TextRegister_7.Text + FormCalibration.Default.TextRegister_8.Text + FormCalibration.Default.TextRegister_9.Text + FormCalibration.Default.TextRegister_10.Text + FormCalibration.Default.TextRegister_11.Text + FormCalibration.Default.TextRegister_12.Text + FormCalibration.Default.TextRegister_13.Text + FormCalibration.Default.TextRegister_14.Text + FormCalibration.Default.TextRegister_15.Text;
		}

		public static string SetupCalibrationParameterString()
		{
			checked
			{
				string text = "";
				int num = default(int);
				int num2 = default(int);
				int num3 = default(int);
				long num4 = default(long);
				long num5 = default(long);
				string text2 = null;
				string str = null;
				int num6 = default(int);
				int num7 = default(int);
				int num8 = default(int);
				int num9 = default(int);
				int num10 = default(int);
				// LoadDefault runs before the range calculation. FinalWriting stays true only
				// while CalculateNewDefaultRange runs.
				ModuleMicoPAQ.LoadDefault();
				text = "";
				Module1.FinalWriting = true;
				// The kelvin range passed in depends on the device type: 423.15/273.15 for
				// PeltaDor, 333.15/233.15 for Cryo, otherwise 373.15/273.15. All use the currents
				// in MeasureArray[6,1,1].
				switch (FormCalibrationControl.Default.ComboBoxTypeOf201.Text)
				{
					case "PeltaDor":
						text2 = ModuleMicoPAQ.CalculateNewDefaultRange("423.15", "273.15", MeasureArray[6, 1, 1].LowCurrent, MeasureArray[6, 1, 1].HighCurrent, MeasureArray[6, 1, 1].HighCurrent_2);
						break;
					case "PeltaDor Cryo":
						text2 = ModuleMicoPAQ.CalculateNewDefaultRange("333.15", "233.15", MeasureArray[6, 1, 1].LowCurrent, MeasureArray[6, 1, 1].HighCurrent, MeasureArray[6, 1, 1].HighCurrent_2);
						break;
					default:
						text2 = ModuleMicoPAQ.CalculateNewDefaultRange("373.15", "273.15", MeasureArray[6, 1, 1].LowCurrent, MeasureArray[6, 1, 1].HighCurrent, MeasureArray[6, 1, 1].HighCurrent_2);
						break;
				}
				Module1.FinalWriting = false;
				// A second copy of the range text follows the first, with its first six characters
				// replaced by "0132FF".
				str = "0132FF" + text2.Substring(6);
				text = text2 + str;
				num9 = 0;
				num4 = 0L;
				// Covers 5 ranges × 6 gains × 2 spans, with three currents each: 180 values, each
				// sent as 4 hex digits. The loop indices name the first three positions in the
				// error message.
				for (num = 1; num <= 5; num++)
				{
					for (num2 = 1; num2 <= 6; num2++)
					{
						for (num3 = 1; num3 <= 2; num3++)
						{
							text += OneIntegerToAscii(Conversions.ToLong(MeasureArray[num, num2, num3].LowCurrent));
							// The checksum adds the low and high bytes of each value separately.
							// For example 0x12AF adds 0x12 + 0xAF = 18 + 175 = 193.
							num4 += MeasureArray[num, num2, num3].LowCurrent & 0xFF;
							num4 += (MeasureArray[num, num2, num3].LowCurrent & 0xFF00) / 256;
							// Each zero current counts as missing. The range, gain and span of the
							// last zero found are kept for the message.
							if (MeasureArray[num, num2, num3].LowCurrent == 0)
							{
								num9++;
								num6 = num;
								num7 = num2;
								num8 = num3;
							}
							text += OneIntegerToAscii(MeasureArray[num, num2, num3].HighCurrent);
							num4 += MeasureArray[num, num2, num3].HighCurrent & 0xFF;
							num4 += (MeasureArray[num, num2, num3].HighCurrent & 0xFF00) / 256;
							if (MeasureArray[num, num2, num3].HighCurrent == 0)
							{
								num9++;
								num6 = num;
								num7 = num2;
								num8 = num3;
							}
							text += OneIntegerToAscii(MeasureArray[num, num2, num3].HighCurrent_2);
							num4 += MeasureArray[num, num2, num3].HighCurrent_2 & 0xFF;
							num4 += (MeasureArray[num, num2, num3].HighCurrent_2 & 0xFF00) / 256;
							if (MeasureArray[num, num2, num3].HighCurrent_2 == 0)
							{
								num6 = num;
								num7 = num2;
								num8 = num3;
								num9++;
							}
						}
					}
				}
				// The default-range currents are appended and summed, but a zero here is not
				// counted as missing.
				text += OneIntegerToAscii(MeasureArray[6, 1, 1].LowCurrent);
				num4 += MeasureArray[6, 1, 1].LowCurrent & 0xFF;
				num4 += (MeasureArray[6, 1, 1].LowCurrent & 0xFF00) / 256;
				text += OneIntegerToAscii(MeasureArray[6, 1, 1].HighCurrent);
				num4 += MeasureArray[6, 1, 1].HighCurrent & 0xFF;
				num4 += (MeasureArray[6, 1, 1].HighCurrent & 0xFF00) / 256;
				text += OneIntegerToAscii(MeasureArray[6, 1, 1].HighCurrent_2);
				num4 += MeasureArray[6, 1, 1].HighCurrent_2 & 0xFF;
				num4 += (MeasureArray[6, 1, 1].HighCurrent_2 & 0xFF00) / 256;
				num10 = 0;
				// Four zero characters are appended between the current values and the checksum.
				text += OneIntegerToAscii(num10);
				// The sum can exceed 16 bits, for example 183 values × 510 = 93330 = 0x16C92. So
				// it is sent as two 4-digit words, "0001" then "6C92".
				num5 = num4 & 0xFFFF0000L;
				num5 = num5 / 65536L;
				text += OneIntegerToAscii(num5);
				num5 = num4 & 0xFFFFL;
				text += OneIntegerToAscii(num5);
				// ParameterError reports missing values, but the string is returned and usable
				// even when values are missing.
				if (num9 != 0)
				{
					ParameterError = true;
					if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
					{
						MessageBox.Show("Error in calibration.Missing value(s) Counter = " + Conversions.ToString(num9) + " Range = " + Conversions.ToString(num6) + " Gain = " + Conversions.ToString(num7) + " Spann = " + Conversions.ToString(num8));
					}
				}
				else
				{
					ParameterError = false;
				}
				return text;
			}
		}
	}
}
