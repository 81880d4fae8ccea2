/*
 * Builds text commands for a device: two builders produce a user-configuration write command in
 * two layouts, and a third produces a short unlock command. Each configuration builder starts from
 * a fixed prefix, then appends the object's settings one by one in a fixed order, mostly as
 * uppercase hex text passed through FixedStingLength with a set width and separated by
 * Checksum.NewcharSeparators. The order and widths fix each field's position in the text, so
 * moving or resizing one field shifts every later one. A conversion failure replaces the ref
 * string with an error text and returns false, so callers must check the return value before using
 * the string. With CompleteCommand true the body is checksummed, framed with STX, ETX, the
 * checksum text and a tab, and also kept in _newCommandString.
 */
using System;
namespace MineTra._330
{
public partial class SC1504
{
    /// <summary>
    /// Builds the configuration write command in this method's layout: a fixed prefix, then each
    /// setting in a fixed order. On success it returns true with the command in NewCommand. At the
    /// first field that throws, or for the CVD coefficients yields an empty string, it returns
    /// false and NewCommand holds only an error text naming that field, so nothing partial reaches
    /// the caller.
    /// </summary>
    public bool BuilWriteUserConfig_330_Hart(ref string NewCommand, bool CompleteCommand)
    {
        // this builds the ful new Command that is returned in newCommand.
        // Manually added setting are send and verified as well
        string BusActiveMode = "00";
        // The prefix already ends in a separator, which is why the unit value below is appended
        // without one while every later field adds its own. With BusActiveMode "00" the text
        // starts as 40, separator, 00, separator.
        NewCommand = "40" + Checksum.NewcharSeparators.ToString() + BusActiveMode + Checksum.NewcharSeparators.ToString();
        String tmp = "";
        try
        {
            // The unit is a byte; "X" gives uppercase hex without leading zeros, e.g. 3 gives "3"
            // and 12 gives "C", and FixedStingLength then works on tmp through ref with the target
            // width 2.
            tmp = (GetCurrentSettingsTemperatureUnit()).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += (tmp);
        }
        catch (Exception)
        {
            // Replacing the whole ref string, rather than appending to it, discards everything
            // built so far; callers can tell success from failure only by the return value, since
            // the error text is also a non-empty string.
            NewCommand = "Error convert unit";
            return false;
        }
        try
        {
            // The "X" format is accepted only by integral types; a FormatException from a
            // non-integral value would land in the catch below.
            tmp = _sensorType.ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert sensor type";
            return false;
        }
        try
        {
            // Span values take 8 hex digits. If _spanHi is a 32-bit signed integer, a negative
            // value comes out in two's complement, e.g. -1 gives "FFFFFFFF", which already fills
            // all 8 digits.
            tmp = _spanHi.ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spann Hi";
            return false;
        }
        try
        {
            tmp = _spanLo.ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spann Low";
            return false;
        }
        try
        {
            // The two current-loop span values take 4 hex digits each, half the width of the
            // sensor spans above.
            tmp = (_CLSpanHi).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Current loop Hi";
            return false;
        }
        try
        {
            tmp = (_CLSpanLo).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Current loop Low";
            return false;
        }
        try
        {
            // From here to the spike filter value, switches are written 2 digits wide; the sensor
            // correction switch is followed by two 8-digit values, the other switches by one
            // 4-digit value, and the main filter stands alone.
            tmp = (_sensorCorrectionSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionSwitch";
            return false;
        }
        try
        {
            // Only the high reference/measured pair sits here; the matching low pair is written
            // much later, after the CJC fields, so the two pairs are not adjacent in the command.
            tmp = (_sensorCorrectionHiReferenceValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionHiReferenceValue";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionHiMeasuredValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionHiMeasuredValue";
            return false;
        }
        try
        {
            tmp = (_sensorSCSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorSCSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorSCValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorSCValue";
            return false;
        }
        try
        {
            tmp = (_sensorBreakSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorBreakSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorBreakValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorBreakValue";
            return false;
        }
        try
        {
            tmp = (_transmitterErrorSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert TransmitterErrorSwitch";
            return false;
        }
        try
        {
            tmp = (_transmitterErrorValue).ToString("X");
            FixedStingLength(ref tmp,4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert TransmitterErrorValue";
            return false;
        }
        try
        {
            tmp = (_sensorLowIsolationSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorLowIsolationSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorLowIsolationValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorLowIsolationValue";
            return false;
        }
        try
        {
            tmp = (_mainFilter).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert MainFilter";
            return false;
        }
        try
        {
            tmp = (_spikeFilterSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SpikeFilterSwitch";
            return false;
        }
        try
        {
            tmp = (_spikeFilterValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SpikeFilterValue";
            return false;
        }
        try
        {
            // The 2-wire loop resistance uses the 8-digit width, like the span and correction
            // values.
            tmp = (_RTD_2wireLoopResistance).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert RTD_2wireLoopResistance";
            return false;
        }
        try
        {
            // The CJC group is written as select type (2 digits), fixed value (8) and offset (4),
            // in that order.
            tmp = (_CJCSelectType).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCSelectType";
            return false;
        }
        try
        {
            tmp = (_CJCFixedValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCFixedValue";
            return false;
        }
        try
        {
            tmp = (_CJCOffsetValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCOffsetValue";
            return false;
        }
        try
        {
            // The low correction pair reuses the 8-digit width of the high pair written earlier.
            tmp = (_sensorCorrectionLoReferenceValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionLoReferenceValue";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionLoMeasuredValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionLoMeasuredValue";
            return false;
        }
        try
        {
            // The PtX resistance at zero degrees Celsius is the last hex field before the CVD
            // group.
            tmp = (_PtXResistanceZeroDegreeCelsius).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert PtXResistanceZeroDegreeCelsius";
            return false;
        }
        try
        {
            // CVD_type is written with plain ToString, which follows the current culture; any
            // comma, as written by cultures that use one for decimals, becomes a dot, and
            // surrounding whitespace is trimmed. No width is applied, so this field's length
            // varies with the value.
            tmp = (_CVD_type.ToString());
            tmp = tmp.Replace(",", ".").Trim();
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CVD_type";
            return false;
        }
        // The CVD coefficients are not in try blocks: BitConverter.GetBytes returns the value's
        // bytes in the machine's byte order (see BitConverter.IsLittleEndian), and only the first
        // four are handed to Build4DecimalBytestring. For a 4-byte type such as float that is the
        // whole value. An empty result is the failure signal here instead of an exception.
        Byte[] ba = BitConverter.GetBytes(_CVD_A);
        String Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + (Output);
        }
        else
        {
            NewCommand = "Error convert CVD_A";
            return false;
        }
        // B, C, R0, alpha, beta and delta follow the same byte path as A, each with its own error
        // text.
        ba = BitConverter.GetBytes(_CVD_B);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_B";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_C);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_C";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_R0);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_R0";
            return false;
        }
        // A failure on alpha, beta or delta discards the coefficients already appended along with
        // the rest of the body.
        ba = BitConverter.GetBytes(_CVD_alpha);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_alpha";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_beta);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_beta";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_delta);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
        }
        else
        {
            NewCommand = "Error convert CVD_delta";
            return false;
        }
        try
        {
            // Unlike most fields, the engineering unit is written with plain ToString, so a number
            // comes out in decimal: 12 gives "12" here where "X" would have given "C".
            tmp = (_engineeringUnit.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Engineering unit";
            return false;
        }
        try
        {
            // LED mode and the high-noise setting below also use plain ToString, so they share
            // that decimal form before the width is applied.
            tmp = (_led_mode.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Led mode";
            return false;
        }
        try
        {
            tmp = (_HighNoiceEnviroment.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert High Noice Enviroment";
            return false;
        }
        try
        {
            // The custom alarm switch is 2 digits wide, and the high and low limits after it are 4
            // each.
            tmp = (_CustomAlarmSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm switch";
            return false;
        }
        try
        {
            tmp = (_CustomAlarmHigh).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm high";
            return false;
        }
        try
        {
            tmp = (_CustomAlarmLow).ToString("X");
            FixedStingLength(ref tmp, 4);
           NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm Low";
            return false;
        }
        try
        {
            // This position always receives the constant "00" in this layout, independent of any
            // setting.
            tmp = ("00");
            FixedStingLength(ref tmp, 2);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 1/Hart fixed current";
            return false;
        }
        try
        {
            // The final assembly number fills 8 hex digits at this position.
            tmp = ( _HartFinalAssemblyNumber).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 2 / Hart address";
            return false;
        }
        try
        {
            // The HART bus address is written as 8 hex digits.
            tmp = (HartBusAddress).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 3";
            return false;
        }
        try
        {
            // The long tag is appended as is, with no width applied, so it decides the total
            // length of the body. A null tag adds only the separator, since string concatenation
            // treats null as empty.
            tmp = (_longtag);
            NewCommand +=Checksum.NewcharSeparators.ToString() + tmp;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 4";
            return false;
        }
        // With CompleteCommand false, the bare body is returned and _newCommandString keeps its
        // earlier value.
        if (CompleteCommand)
        {
            _newCommandString = (NewCommand);
            // The checksum is computed over the unframed body, so the STX and ETX characters added
            // next are not part of it.
            Checksum calcCheckSum = new Checksum(NewCommand);
            _newCommandString = "\u0002" + _newCommandString + "\u0003" + calcCheckSum.AsciiCheckSum + "\t";
            // The framed string is returned through NewCommand as well as kept in
            // _newCommandString.
            NewCommand = (_newCommandString);
        }
        return true;
    }
    /// <summary>
    /// Builds the configuration write command in this method's layout. The fields up to the custom
    /// alarm limits match BuilWriteUserConfig_330_Hart in order and width. After that the tail
    /// differs: multidrop mode, address fields, fixed text fields, second-channel sensor type,
    /// output inversion, a zero field and the long tag. A running count of appended fields is kept,
    /// and failure handling and framing follow the same rules as the 330 builder.
    /// </summary>
    public bool BuilWriteUserConfig_530(ref string NewCommand, bool CompleteCommand)
    {
        int numberOfValues = 1; // start at 1 because the type is always the first value and it doesn't count
        // this builds the ful new Command that is returned in newCommand.
        // Manually added setting are send and verified as well
        string BusActiveMode = "00";
        NewCommand = "40" + Checksum.NewcharSeparators.ToString() + BusActiveMode + Checksum.NewcharSeparators.ToString();
        String tmp = "";
        try
        {
            // The unit byte is read into a local before conversion; its hex text has no leading
            // zeros, e.g. 5 gives "5".
            Byte tmpByte = GetCurrentSettingsTemperatureUnit();
            tmp = (tmpByte).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += (tmp);
            // The counter is set to 1 after the unit, so the unit counts as the first value and
            // each later field adds one.
            numberOfValues = 1;
        }
        catch (Exception)
        {
            NewCommand = "Error convert unit";
            return false;
        }
        try
        {
            tmp = _sensorType.ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            // Each increment comes after the append, so when a conversion throws, the counter is
            // not advanced for that field.
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert sensor type";
            return false;
        }
        try
        {
            tmp = _spanHi.ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spann Hi";
            return false;
        }
        try
        {
            // Low span follows high span, both 8 digits wide.
            tmp = _spanLo.ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spann Low";
            return false;
        }
        try
        {
            tmp = (_CLSpanHi).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Current loop Hi";
            return false;
        }
        try
        {
            tmp = (_CLSpanLo).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Current loop Low";
            return false;
        }
        try
        {
            // Switch fields keep their 2-digit width, and values their 4- or 8-digit widths,
            // exactly as in the 330 layout; the count grows by one per field.
            tmp = (_sensorCorrectionSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionHiReferenceValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionHiReferenceValue";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionHiMeasuredValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionHiMeasuredValue";
            return false;
        }
        try
        {
            tmp = (_sensorSCSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorSCSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorSCValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorSCValue";
            return false;
        }
        try
        {
            tmp = (_sensorBreakSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorBreakSwitch";
            return false;
        }
        try
        {
            tmp = (_sensorBreakValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorBreakValue";
            return false;
        }
        try
        {
            tmp = (_transmitterErrorSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert TransmitterErrorSwitch";
            return false;
        }
        try
        {
            tmp = (_transmitterErrorValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert TransmitterErrorValue";
            return false;
        }
        try
        {
            tmp = (_sensorLowIsolationSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorLowIsolationSwitch";
            return false;
        }
        try
        {
            // The low-isolation value, like the other switch companions, is 4 digits wide.
            tmp = (_sensorLowIsolationValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorLowIsolationValue";
            return false;
        }
        try
        {
            // The main filter has no companion value and counts as a single field.
            tmp = (_mainFilter).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert MainFilter";
            return false;
        }
        try
        {
            tmp = (_spikeFilterSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SpikeFilterSwitch";
            return false;
        }
        try
        {
            tmp = (_spikeFilterValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SpikeFilterValue";
            return false;
        }
        try
        {
            tmp = (_RTD_2wireLoopResistance).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert RTD_2wireLoopResistance";
            return false;
        }
        try
        {
            tmp = (_CJCSelectType).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCSelectType";
            return false;
        }
        try
        {
            // The CJC fixed value keeps 8 digits between the 2-digit select type and the 4-digit
            // offset.
            tmp = (_CJCFixedValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCFixedValue";
            return false;
        }
        try
        {
            tmp = (_CJCOffsetValue).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CJCOffsetValue";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionLoReferenceValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionLoReferenceValue";
            return false;
        }
        try
        {
            tmp = (_sensorCorrectionLoMeasuredValue).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert SensorCorrectionLoMeasuredValue";
            return false;
        }
        try
        {
            tmp = (_PtXResistanceZeroDegreeCelsius).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert PtXResistanceZeroDegreeCelsius";
            return false;
        }
        try
        {
            // The CVD type is converted with the current culture and has any comma turned into a
            // dot, as in the 330 layout; its length is not fixed.
            tmp = (_CVD_type.ToString());
            tmp = tmp.Replace(",",".").Trim();
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert CVD_type";
            return false;
        }
        // Each CVD coefficient is counted only after Build4DecimalBytestring returns non-empty
        // text for its first four bytes.
        Byte[] ba = BitConverter.GetBytes(_CVD_A);
        String Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + (Output);
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_A";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_B);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_B";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_C);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_C";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_R0);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_R0";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_alpha);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_alpha";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_beta);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_beta";
            return false;
        }
        ba = BitConverter.GetBytes(_CVD_delta);
        Output = Build4DecimalBytestring(ba[0], ba[1], ba[2], ba[3]);
        if (Output != "")
        {
            NewCommand += Checksum.NewcharSeparators.ToString() + Output;
            numberOfValues++;
        }
        else
        {
            NewCommand = "Error convert CVD_delta";
            return false;
        }
        try
        {
            // Engineering unit, LED mode and the high-noise setting are written with plain
            // ToString rather than hex, so numbers here appear as decimal digits.
            tmp = (_engineeringUnit.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Engineering unit";
            return false;
        }
        try
        {
            tmp = (_led_mode.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Led mode";
            return false;
        }
        try
        {
            tmp = (_HighNoiceEnviroment.ToString());
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert High Noice Enviroment";
            return false;
        }
        try
        {
            tmp = (_CustomAlarmSwitch).ToString("X");
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm switch";
            return false;
        }
        try
        {
            tmp = (_CustomAlarmHigh).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm high";
            return false;
        }
        try
        {
            // The low alarm limit is the last field converted the same way as in the 330 layout;
            // the fields after it are specific to this layout.
            tmp = (_CustomAlarmLow).ToString("X");
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Custom alarm Low";
            return false;
        }
        try
        {
            tmp = ("00");
            // The multidrop mode, in hex and 2 digits wide, is what ends up at this position; the
            // "00" assigned just before is replaced.
            tmp = (_HartMultidropmode.ToString("X"));
            FixedStingLength(ref tmp, 2);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 1/Hart fixed current";
            return false;
        }
        try
        {
            // The bus address fills 8 hex digits here; the "00000000" on the same line is replaced
            // by it before use.
            tmp = ("00000000"); tmp = (HartBusAddress).ToString("X");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 2 / Hart address";
            return false;
        }
        try
        {
            // A constant 8-character "00000000" is written here regardless of settings.
            tmp = ("00000000");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 3";
            return false;
        }
        try
        {
            // A constant 16-character text is written here, the same on every call, with a width
            // of 16 passed to FixedStingLength.
            tmp = ("1234567890123456");
            FixedStingLength(ref tmp, 16);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Spare 4";
            return false;
        }
        try
        {
            // This field and the next are appended with no separator, so their text runs directly
            // on from the constant text above with nothing between them.
            tmp = (_sensorType_ch2.ToString("X"));
            FixedStingLength(ref tmp, 2);
            NewCommand += ((tmp));
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error Sensortype ch2";
            return false;
        }
        try
        {
            // Output inversion is written in hex, 2 digits wide, also with no separator before it.
            tmp = (_OutputInverted.ToString("X"));
            FixedStingLength(ref tmp, 2);
            NewCommand += ((tmp));
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error Output inverted";
            return false;
        }
        try
        {
            // The bus address appears a second time in this layout, now 4 hex digits wide instead
            // of 8.
            tmp = (HartBusAddress.ToString("X"));
            FixedStingLength(ref tmp, 4);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Bus address";
            return false;
        }
        try
        {
            // The single character "0" is passed with a width of 8 at this position.
            tmp = ("0");
            FixedStingLength(ref tmp, 8);
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Final Assembly Number";
            return false;
        }
        try
        {
            // Unlike the 330 layout, the tag goes through ToString here, so a null _longtag throws
            // NullReferenceException, which the catch turns into an error text and a false result.
            tmp = (_longtag.ToString());
            NewCommand += Checksum.NewcharSeparators.ToString() + tmp;
            numberOfValues++;
        }
        catch (Exception)
        {
            NewCommand = "Error convert Final Assembly Number";
            return false;
        }
        // Same framing as the 330 builder: checksum over the unframed body, then STX, body, ETX,
        // checksum and tab, stored in _newCommandString and returned through NewCommand.
        if (CompleteCommand)
        {
            _newCommandString = (NewCommand);
            Checksum calcCheckSum = new Checksum(NewCommand);
            _newCommandString = "\u0002" + _newCommandString + "\u0003" + calcCheckSum.AsciiCheckSum + "\t";
            NewCommand = (_newCommandString);
        }
        return true;
    }
    /// <summary>
    /// Builds the fixed unlock command; it reads no settings and returns true whenever it runs to
    /// the end.
    /// </summary>
    public bool BuildUnlockFactory(ref string NewCommand, bool CompleteCommand)
    {
        bool Done = false;
        string AddInfo = ",00"; // this is a dummy value, but is required
        Done = true;
        NewCommand = "Error";
        // The body is the literal text "80,00": the comma comes from AddInfo itself rather than
        // from Checksum.NewcharSeparators, and the "Error" assigned just before is replaced.
        NewCommand = "80" + (AddInfo);
        // With CompleteCommand true, the short body is framed the same way as the configuration
        // commands; otherwise "80,00" is returned bare.
        if (CompleteCommand)
        {
            _newCommandString = (NewCommand);
            Checksum calcCheckSum = new Checksum(NewCommand);
            _newCommandString = "\u0002" + _newCommandString + "\u0003" + calcCheckSum.AsciiCheckSum + "\t";
            NewCommand = (_newCommandString);
        }
        // Done is true at this point on every path.
        return Done;
    }
}
}
