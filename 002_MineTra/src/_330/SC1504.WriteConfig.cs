/*
 * Builds the text of a configuration write command from the field values held by SC1504. It has
 * two variants, and each writes the code "40", an address and then the same 45 fields in the same
 * order. Each value becomes text: most are uppercase hexadecimal, three use default formatting,
 * and the seven CVD coefficients go through Build4DecimalBytestring. Each value is then appended
 * after Checksum.NewcharSeparators. If any conversion fails, the ref string is overwritten with an
 * error message and the method returns false, so callers must test the result before using the
 * string. With CompleteCommand set, the body is checksummed, framed with control characters and
 * also stored in _newCommandString.
 */
using System;

namespace MineTra._330
{
	public partial class SC1504
	{
		/// <summary>
		/// Builds the command with the address always "00" and the unit taken from
		/// GetCurrentSettingsTemperatureUnit() rather than from a stored field. Whatever NewCommand
		/// holds on entry is discarded by the first assignment. On success it holds either the bare
		/// separator-joined body or the framed string, depending on CompleteCommand. On failure it
		/// holds a short error text, and _newCommandString keeps its previous value.
		/// </summary>
		public bool BuilWriteUserConfig_330(ref string NewCommand, bool CompleteCommand)
		{
			// Address part of the header; this variant has no way to send another address.
			string a = "00";
			// The header already ends with a separator, so the first field below is added with +=
			// and no separator of its own, while every later field is prefixed with one. Moving
			// this step or adding a separator before the first field would shift every position
			// the command is parsed by.
			NewCommand = "40" + Checksum.NewcharSeparators + a + Checksum.NewcharSeparators;
			string text = "";
			try
			{
				// Format "X" gives uppercase hexadecimal with no prefix, e.g. 1 becomes "1" and 26
				// becomes "1A". FixedStingLength is then handed the width this field uses in the
				// command, 2 here. If the value's type does not support "X", ToString throws
				// FormatException, and the catch turns that into a false result.
				text = this.GetCurrentSettingsTemperatureUnit().ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand += text;
			}
			catch (Exception)
			{
				// The partially built command is replaced rather than kept, so a failed build
				// never leaves half a body in NewCommand. Every later catch follows the same
				// pattern with its own field name in the message.
				NewCommand = "Error convert unit";
				return false;
			}
			try
			{
				// From here on each field is joined with a leading separator. The width passed to
				// FixedStingLength (2, 4 or 8) is fixed per position and must stay in step with
				// the other method.
				text = this._sensorType.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert sensor type";
				return false;
			}
			try
			{
				// Span values use width 8, room for eight hex digits; e.g. 4096 formats as "1000".
				// For a negative 32-bit integer, "X" writes the two's-complement form, so -1
				// becomes "FFFFFFFF".
				text = this._spanHi.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spann Hi";
				return false;
			}
			try
			{
				text = this._spanLo.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spann Low";
				return false;
			}
			try
			{
				// Current-loop span values use width 4, half the width of the span values above.
				text = this._CLSpanHi.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Current loop Hi";
				return false;
			}
			try
			{
				text = this._CLSpanLo.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Current loop Low";
				return false;
			}
			try
			{
				// Each switch field is written with width 2, directly before its paired value,
				// which uses width 4 for the SC, break, transmitter error and low isolation pairs.
				text = this._sensorCorrectionSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionSwitch";
				return false;
			}
			try
			{
				// The Hi correction pair, reference then measured, uses width 8 for each value.
				text = this._sensorCorrectionHiReferenceValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionHiReferenceValue";
				return false;
			}
			try
			{
				text = this._sensorCorrectionHiMeasuredValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionHiMeasuredValue";
				return false;
			}
			try
			{
				text = this._sensorSCSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorSCSwitch";
				return false;
			}
			try
			{
				text = this._sensorSCValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorSCValue";
				return false;
			}
			try
			{
				text = this._sensorBreakSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorBreakSwitch";
				return false;
			}
			try
			{
				text = this._sensorBreakValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorBreakValue";
				return false;
			}
			try
			{
				text = this._transmitterErrorSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert TransmitterErrorSwitch";
				return false;
			}
			try
			{
				text = this._transmitterErrorValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert TransmitterErrorValue";
				return false;
			}
			try
			{
				text = this._sensorLowIsolationSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorLowIsolationSwitch";
				return false;
			}
			try
			{
				text = this._sensorLowIsolationValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorLowIsolationValue";
				return false;
			}
			try
			{
				// Filter settings: the main filter and the spike-filter switch use width 2, the
				// spike-filter value width 4.
				text = this._mainFilter.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert MainFilter";
				return false;
			}
			try
			{
				text = this._spikeFilterSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SpikeFilterSwitch";
				return false;
			}
			try
			{
				text = this._spikeFilterValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SpikeFilterValue";
				return false;
			}
			try
			{
				// Loop resistance uses width 8, like the span and correction values.
				text = this._RTD_2wireLoopResistance.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert RTD_2wireLoopResistance";
				return false;
			}
			try
			{
				// CJC settings use three widths: select type 2, fixed value 8 and offset 4.
				text = this._CJCSelectType.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCSelectType";
				return false;
			}
			try
			{
				text = this._CJCFixedValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCFixedValue";
				return false;
			}
			try
			{
				text = this._CJCOffsetValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCOffsetValue";
				return false;
			}
			try
			{
				// The Lo correction pair comes here, well after the Hi pair, so the two pairs are
				// not adjacent in the command.
				text = this._sensorCorrectionLoReferenceValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionLoReferenceValue";
				return false;
			}
			try
			{
				text = this._sensorCorrectionLoMeasuredValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionLoMeasuredValue";
				return false;
			}
			try
			{
				text = this._PtXResistanceZeroDegreeCelsius.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert PtXResistanceZeroDegreeCelsius";
				return false;
			}
			try
			{
				// CVD_type uses default ToString and no FixedStingLength, so its length varies
				// with the value. Replacing "," with "." keeps a dot as decimal mark even when the
				// current culture formats fractions with a comma, e.g. "0,5" becomes "0.5". Trim
				// drops any surrounding whitespace.
				text = this._CVD_type.ToString();
				text = text.Replace(",", ".").Trim();
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CVD_type";
				return false;
			}
			// BitConverter.GetBytes returns the value's bytes in the machine's byte order, least
			// significant first on little-endian systems, and indices 0 to 3 are passed on. These
			// steps are not inside a try block, so failure is detected only through an empty
			// string from Build4DecimalBytestring.
			byte[] bytes = BitConverter.GetBytes(this._CVD_A);
			string text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_A";
				return false;
			}
			// The same byte extraction repeats for B, C, R0, alpha, beta and delta, always in this
			// order after A.
			bytes = BitConverter.GetBytes(this._CVD_B);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_B";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_C);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_C";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_R0);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_R0";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_alpha);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_alpha";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_beta);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_beta";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_delta);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_delta";
				return false;
			}
			try
			{
				// Unlike the hex fields, these three use default ToString, so an integer 12 is
				// written as "12" rather than "C". The command carries decimal digits at these
				// positions.
				text = this._engineeringUnit.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Engineering unit";
				return false;
			}
			try
			{
				text = this._led_mode.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Led mode";
				return false;
			}
			try
			{
				text = this._HighNoiceEnviroment.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert High Noice Enviroment";
				return false;
			}
			try
			{
				// Custom alarm settings go back to hex: switch width 2, high and low limits width
				// 4 each.
				text = this._CustomAlarmSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm switch";
				return false;
			}
			try
			{
				text = this._CustomAlarmHigh.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm high";
				return false;
			}
			try
			{
				text = this._CustomAlarmLow.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm Low";
				return false;
			}
			try
			{
				// The last four fields are literals that do not depend on object state: "00", two
				// "00000000" and the 16-character "1234567890123456". Each still passes through
				// FixedStingLength with a width equal to its own length. Removing any of them
				// would change the field count and the positions that follow.
				text = "00";
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 1/Hart fixed current";
				return false;
			}
			try
			{
				text = "00000000";
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 2 / Hart address";
				return false;
			}
			try
			{
				text = "00000000";
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 3";
				return false;
			}
			try
			{
				text = "1234567890123456";
				this.FixedStingLength(ref text, 16);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 4";
				return false;
			}
			// The body is framed only when CompleteCommand is true. Otherwise NewCommand stays as
			// the bare body and _newCommandString is left unchanged.
			if (CompleteCommand)
			{
				this._newCommandString = NewCommand;
				// The checksum is built over the unframed body, before the control characters are
				// added. Building it after framing would cover different text and give a different
				// value.
				Checksum checksum = new Checksum(NewCommand);
				this._newCommandString = string.Concat(new string[]
				{
					"\u0002",
					this._newCommandString,
					"\u0003",
					checksum.AsciiCheckSum,
					"\t"
				});
				// The framed string is kept in _newCommandString for other members and is also
				// returned through NewCommand.
				NewCommand = this._newCommandString;
			}
			// True only means every field converted and, if requested, the frame was built;
			// nothing is sent here.
			return true;
		}

		/// <summary>
		/// Same layout as BuilWriteUserConfig_330, with two differences: the unit comes from the
		/// _unit field instead of GetCurrentSettingsTemperatureUnit(), and the address may be
		/// FIXED_ADDRESS. CompleteCommand defaults to true here, so a call that passes only
		/// NewCommand returns the framed command.
		/// </summary>
		public bool BuilWriteUserConfig_1601(ref string NewCommand, bool CompleteCommand = true, bool useFixedAddress = false)
		{
			// With useFixedAddress false, the header matches the 330 variant: "40", separator,
			// "00", separator.
			string a = useFixedAddress ? FIXED_ADDRESS : "00";
			NewCommand = "40" + Checksum.NewcharSeparators + a + Checksum.NewcharSeparators;
			string text = "";
			try
			{
				// The unit is read from stored state rather than current settings, then formatted
				// the same way; e.g. a unit of 10 gives "A" before FixedStingLength is applied.
				text = this._unit.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand += text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert unit";
				return false;
			}
			try
			{
				// From this field on, the sequence matches the 330 variant one for one. A change
				// to the order or width of a field in one method must be repeated in the other to
				// keep the two commands aligned.
				text = this._sensorType.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert sensor type";
				return false;
			}
			try
			{
				// Width 8 as in the other variant; e.g. 255 formats as "FF" before
				// FixedStingLength is given the width.
				text = this._spanHi.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spann Hi";
				return false;
			}
			try
			{
				text = this._spanLo.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spann Low";
				return false;
			}
			try
			{
				text = this._CLSpanHi.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Current loop Hi";
				return false;
			}
			try
			{
				text = this._CLSpanLo.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Current loop Low";
				return false;
			}
			try
			{
				// The switches and their paired values keep the same 2 and 4 widths as in the 330
				// variant.
				text = this._sensorCorrectionSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionSwitch";
				return false;
			}
			try
			{
				text = this._sensorCorrectionHiReferenceValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionHiReferenceValue";
				return false;
			}
			try
			{
				text = this._sensorCorrectionHiMeasuredValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionHiMeasuredValue";
				return false;
			}
			try
			{
				text = this._sensorSCSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorSCSwitch";
				return false;
			}
			try
			{
				text = this._sensorSCValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorSCValue";
				return false;
			}
			try
			{
				text = this._sensorBreakSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorBreakSwitch";
				return false;
			}
			try
			{
				text = this._sensorBreakValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorBreakValue";
				return false;
			}
			try
			{
				text = this._transmitterErrorSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert TransmitterErrorSwitch";
				return false;
			}
			try
			{
				text = this._transmitterErrorValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert TransmitterErrorValue";
				return false;
			}
			try
			{
				text = this._sensorLowIsolationSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorLowIsolationSwitch";
				return false;
			}
			try
			{
				text = this._sensorLowIsolationValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorLowIsolationValue";
				return false;
			}
			try
			{
				text = this._mainFilter.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert MainFilter";
				return false;
			}
			try
			{
				text = this._spikeFilterSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SpikeFilterSwitch";
				return false;
			}
			try
			{
				text = this._spikeFilterValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SpikeFilterValue";
				return false;
			}
			try
			{
				// Loop resistance at width 8, followed by the three CJC fields at widths 2, 8 and
				// 4.
				text = this._RTD_2wireLoopResistance.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert RTD_2wireLoopResistance";
				return false;
			}
			try
			{
				text = this._CJCSelectType.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCSelectType";
				return false;
			}
			try
			{
				text = this._CJCFixedValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCFixedValue";
				return false;
			}
			try
			{
				text = this._CJCOffsetValue.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CJCOffsetValue";
				return false;
			}
			try
			{
				text = this._sensorCorrectionLoReferenceValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionLoReferenceValue";
				return false;
			}
			try
			{
				text = this._sensorCorrectionLoMeasuredValue.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert SensorCorrectionLoMeasuredValue";
				return false;
			}
			try
			{
				text = this._PtXResistanceZeroDegreeCelsius.ToString("X");
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert PtXResistanceZeroDegreeCelsius";
				return false;
			}
			try
			{
				// Same culture handling as the 330 variant: a comma in the default text becomes a
				// dot, and the length is not fixed.
				text = this._CVD_type.ToString();
				text = text.Replace(",", ".").Trim();
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert CVD_type";
				return false;
			}
			// Coefficient bytes follow machine byte order. An empty string from
			// Build4DecimalBytestring is the only failure signal here, so each coefficient is
			// checked before it is appended.
			byte[] bytes = BitConverter.GetBytes(this._CVD_A);
			string text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_A";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_B);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_B";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_C);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_C";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_R0);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_R0";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_alpha);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_alpha";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_beta);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_beta";
				return false;
			}
			bytes = BitConverter.GetBytes(this._CVD_delta);
			text2 = this.Build4DecimalBytestring(bytes[0], bytes[1], bytes[2], bytes[3]);
			if (text2 != "")
			{
				NewCommand = NewCommand + Checksum.NewcharSeparators + text2;
			}
			else
			{
				NewCommand = "Error convert CVD_delta";
				return false;
			}
			try
			{
				// Default formatting again for these three fields, so their digits are decimal,
				// unlike the neighbouring hex fields.
				text = this._engineeringUnit.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Engineering unit";
				return false;
			}
			try
			{
				text = this._led_mode.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Led mode";
				return false;
			}
			try
			{
				text = this._HighNoiceEnviroment.ToString();
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert High Noice Enviroment";
				return false;
			}
			try
			{
				// Custom alarm switch, high and low use hex at widths 2, 4 and 4, as in the first
				// method.
				text = this._CustomAlarmSwitch.ToString("X");
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm switch";
				return false;
			}
			try
			{
				text = this._CustomAlarmHigh.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm high";
				return false;
			}
			try
			{
				text = this._CustomAlarmLow.ToString("X");
				this.FixedStingLength(ref text, 4);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Custom alarm Low";
				return false;
			}
			try
			{
				// Fixed literals that do not depend on state, identical to those in the 330
				// variant, including the 16-character pattern at the end.
				text = "00";
				this.FixedStingLength(ref text, 2);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 1/Hart fixed current";
				return false;
			}
			try
			{
				text = "00000000";
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 2 / Hart address";
				return false;
			}
			try
			{
				text = "00000000";
				this.FixedStingLength(ref text, 8);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 3";
				return false;
			}
			try
			{
				text = "1234567890123456";
				this.FixedStingLength(ref text, 16);
				NewCommand = NewCommand + Checksum.NewcharSeparators + text;
			}
			catch (Exception)
			{
				NewCommand = "Error convert Spare 4";
				return false;
			}
			// With the default CompleteCommand of true, the framed form is what the caller
			// receives. Passing false returns only the body and leaves _newCommandString as it
			// was.
			if (CompleteCommand)
			{
				this._newCommandString = NewCommand;
				// The checksum covers only the unframed body, exactly as in the 330 variant.
				Checksum checksum = new Checksum(NewCommand);
				this._newCommandString = string.Concat(new string[]
				{
					"\u0002",
					this._newCommandString,
					"\u0003",
					checksum.AsciiCheckSum,
					"\t"
				});
				// The framed result replaces the body in NewCommand and stays in
				// _newCommandString.
				NewCommand = this._newCommandString;
			}
			// Reached only after all 45 fields have been appended; every failure returns false
			// earlier, with an error message in NewCommand.
			return true;
		}
	}
}
