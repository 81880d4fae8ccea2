/*
 * Decodes one answer string from the device, fills the log and status text boxes of
 * FormParameter.Default, and may append one tab-separated line to LogWriter. The part after '>' is
 * split on commas into fields of hex digits, and each field is scaled by a type letter (V, R, T,
 * S, Q, W) into volts, ohms, degrees Celsius, percent or raw units. Answers with 'E' at index 1
 * take a short path that shows one value and several temperatures and builds no log text. Other
 * answers, unless Acknowledge is set, are routed to channel 1 or 2, update the per-channel max and
 * min boxes, and build the log line from the texts just written to the boxes. Two status
 * characters then set the channel, IPM and OPM status texts, and the error counters, LogMode state
 * and calibration state are shared with the rest of the class.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
	internal sealed partial class ModuleFormParameter
	{

		/// <summary>
		/// Decodes one answer and updates the form. Answer needs at least five characters, because
		/// index 1 and the status characters at indexes 3 and 4 are read outside any try block; a
		/// shorter string throws out of the method. Value decoding sits inside try blocks, so a
		/// malformed payload stops decoding part way through, leaves the boxes written so far with
		/// their new text, and still lets the status section run.
		/// </summary>
		static private void DoLogCommand(string Answer)
		{
			// S holds the '>' split first and then the comma-separated payload fields. A holds the
			// type letter plus a space, and later the first status character. B holds the decimal
			// text of a parsed hex value, and later the second status character.
			string[] S;
			string A;
			string B;

			decimal I;
			// These hold the scaled value of payload field 1 and field 2 for the compensated
			// output calculation near the end; they stay 0 when those fields are not reached.
			decimal SensorTemperature = 0;
			decimal SensorResistance = 0;

			int P;
			string SValue;
			string LogText;
			string ValueUnitIdentifier;
			// Set to 1 here, but on the long path it is overwritten from the payload before any
			// use, so this starting value only matters if the parse at that point throws.
			byte ChannelIdentifier;

			// Stays empty on the 'E' path and when Acknowledge is set; the long path starts it
			// with a timestamp, and the all-OK status path appends four status columns.
			LogText = "";
			ValueUnitIdentifier = "";

			ChannelIdentifier = 1;
			// The character at index 1 selects the short display path; it is checked before
			// anything else, so a one-character answer throws here.
			if (Answer[1] == 'E')
			{
				try
				{
					// These boxes are cleared because this path never writes them, and old values
					// from a long-path answer would otherwise stay on screen; boxes 4 and 5 are
					// overwritten below.
					FormParameter.Default.TextBoxLogFiled_1B.Text = "";
					FormParameter.Default.TextBoxLogFiled_2.Text = "";
					FormParameter.Default.TextBoxLogFiled_3.Text = "";
					FormParameter.Default.TextBoxLogFiled_6.Text = "";
					FormParameter.Default.TextBoxLogFiled_7.Text = "";

					// The payload after the first '>' is split on commas, so S[0] is the main
					// value field, S[1] and S[2] are temperatures, and S[3] is a four-digit count.
					S = Answer.Split(new char[] { '>' });
					S = S[1].Split(new char[] { ',' });
					A = S[0].Substring(0, 1) + " ";
					// Six hex digits at offsets 3 to 8 of field 0 give 0 to 16777215; for example
					// "0004D2" there becomes B = "1234". Fewer than nine characters in field 0
					// throw and end this block.
					B = Int32.Parse(S[0].Substring(3, 6), System.Globalization.NumberStyles.HexNumber).ToString();
					switch (A)
					{
                        case "V ":
                            I = decimal.Parse(B);
						    // The six-digit value is read as 24-bit two's complement in
						    // microvolts. For example, FFFFFF is 16777215, so 16777215 - 16777215
						    // + 1 = 1 and I = -0.000001 V, while 0F4240 is 1000000 and gives
						    // 1.000000 V. Exactly 8388608 takes the positive branch.
						    if (I > 8388608)
						    {
							    I = 16777215 - I + 1;
							    I = -I / 1000000;
						    }
						    else
						    {
							    I = I / 1000000;
						    }

                            // During the reference connection test, a reading outside 0.035 V to
                            // 1.15 V counts as a bad sample. The checks use the bitwise '|' on
                            // bools, so both comparisons are always evaluated, which gives the
                            // same result as '||' here.
                            if (ModuleCalibration.IsReferensConnectedTest && ((double)I < 0.035 | (double)I > 1.15))
                            {
                                // The counter is only reset when it trips, so the third
                                // out-of-range reading counted since the last trip stops the
                                // calibration, whether or not good readings came between them.
                                AcceptVoltageErrorConter = AcceptVoltageErrorConter + 1;
                                if (AcceptVoltageErrorConter > 2)
                                {
                                    AcceptVoltageErrorConter = 0;
                                    ModuleCalibration.IsReferensConnectedTest = false;
                                    // The stop handler is called directly with null sender and
                                    // args, so it must not depend on them; the test flag is
                                    // cleared first so later answers do not trip again.
                                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                                    // In manual mode the operator gets a message box, which blocks
                                    // this thread until it is dismissed. In automatic production
                                    // mode the calibration state machine is moved into an error
                                    // state instead.
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Check the input signal. Connect correct voltage and restart calibration");
                                    }
                                    else
                                    {
                                        // The error state mirrors the step that was waiting, so a
                                        // wait for low voltage becomes ErrorIPMLowVoltage. Any
                                        // other state gets the generic error state and the station
                                        // error text is set for display.
                                        switch (ModuleCalibration.StatusCalibration520Manager)
                                        {
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltage:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMLowVoltage;
                                                break;
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitHighVoltage:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMHighVoltage;
                                                break;
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistance:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMResistance;
                                                break;
                                            default:
                                                Module220Global.StationErrString = "Input Signal uncorrect voltage";
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMErrorMessage;
                                                break;
                                        }
                                    }
                                }
                            }

						    // Conversion.Val gives back the same digits for these integer strings,
						    // so B stays the decimal text of the raw value.
						    B = Conversion.Val(B).ToString();

						    // Left-pads to eight digits; the largest six-digit hex value,
						    // 16777215, has eight digits, so 8 - B.Length is never negative. For
						    // example "1234" becomes "V 00001234".
						    B = "V " + ("00000000".Substring(0, 8 - B.Length) + B);

						    // Shows the padded raw value next to the scaled volts to six decimals,
						    // for example "V 00001234  (0.001234 V)".
						    FormParameter.Default.TextBoxLogFiled_1A.Text = B + "  (" + ((double)I).ToString("#0.000000") + " V)";
						    ValueUnitIdentifier = " V";
						    break;
                        case "R ":
                            I = decimal.Parse(B);
                            // The window is applied to the raw value before scaling, so ±50000 raw
                            // units is ±50.000 ohm in the displayed value; an unsigned constant is
                            // used, so CALIBRATION_RESISTOR must be at least 50000 for the lower
                            // bound to make sense.
                            if (ModuleCalibration.IsReferensConnectedTest && (I > (ModuleCalibration.CALIBRATION_RESISTOR + 50000u) | I < (ModuleCalibration.CALIBRATION_RESISTOR - 50000u)))
                            {
                                // Same three-strike rule as the voltage check, with its own
                                // counter, so voltage and resistance failures are counted
                                // separately.
                                AcceptResistanceErrorConter = AcceptResistanceErrorConter + 1;
                                if (AcceptResistanceErrorConter > 2)
                                {
                                    AcceptResistanceErrorConter = 0;
                                    ModuleCalibration.IsReferensConnectedTest = false;
                                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Check the input signal. Connect correct resistor and restart calibration");
                                    }
                                    else
                                    {
                                        switch (ModuleCalibration.StatusCalibration520Manager)
                                        {
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitLowVoltage:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMLowVoltage;
                                                break;
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitHighVoltage:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMHighVoltage;
                                                break;
                                            case ModuleCalibration.Calibration520ManagerStates.IPMWaitResistance:
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMResistance;
                                                break;
                                            default:
                                                Module220Global.StationErrString = "Input Signal uncorrect resistance";
                                                ModuleCalibration.StatusCalibration520Manager = ModuleCalibration.Calibration520ManagerStates.ErrorIPMErrorMessage;
                                                break;
                                        }
                                    }
                                }
                            }

                            // Scaling happens after the tolerance check on purpose, because the
                            // check uses raw units; raw 100000 is shown as 100.000 ohm.
                            I = I / 1000;
                            B = Conversion.Val(B).ToString();

                            B = "R " + ("00000000".Substring(0, 8 - B.Length) + B);

                            FormParameter.Default.TextBoxLogFiled_1A.Text = B + "  (" + ((double)I).ToString("#0.000") + " ohm)";
                            ValueUnitIdentifier = " R";
                            break;
                        case "T ":
                            I = decimal.Parse(B);
						    // The raw value is shown in °C as (raw - 27315) / 100; for example raw
						    // 29815 gives (29815 - 27315) / 100 = 25.00 °C.
						    I = (I - 27315) / 100;

						    B = Conversion.Val(B).ToString();

						    // Unlike the other types, the temperature display has no letter prefix
						    // and no zero padding.
						    FormParameter.Default.TextBoxLogFiled_1A.Text = B + "  (" + ((double)I).ToString("#0.00") + " °C)";
						    ValueUnitIdentifier = " T";
						    break;
                        case "S ":
                            // S readings are shown unscaled, so the value in brackets equals the
                            // raw count to three decimals.
                            I = decimal.Parse(B);

						    B = Conversion.Val(B).ToString();

						    B = "S " + ("00000000".Substring(0, 8 - B.Length) + B);

						    FormParameter.Default.TextBoxLogFiled_1A.Text = B + "  (" + ((double)I).ToString("#0.000") + " Unit)";
						    ValueUnitIdentifier = " S";
						    break;
                        case "Q ":
                            I = decimal.Parse(B);
						    // Q is scaled by 1/1000 into percent; raw 12345 is shown as 12.345 %.
						    I = I / 1000;
						    B = Conversion.Val(B).ToString();

						    B = "Q " + ("00000000".Substring(0, 8 - B.Length) + B);

						    FormParameter.Default.TextBoxLogFiled_1A.Text = B + "  (" + ((double)I).ToString("#0.000") + " %)";
						    ValueUnitIdentifier = " Q";
						    break;
                        // An unknown letter shows the letter, a space and the decimal value, with
                        // no unit.
                        default:
						    A += Conversion.Val(B).ToString();
						    FormParameter.Default.TextBoxLogFiled_1A.Text = A;
						    break;
					}

					// On this path field 1 is shown as a temperature, whatever type letter field 0
					// had.
					B = Int32.Parse(S[1].Substring(0, 6), System.Globalization.NumberStyles.HexNumber).ToString();

					I = decimal.Parse(B);
					B = Conversion.Val(B).ToString();
					// Field 1 is shown in TextBoxLogFiled_2 and field 2 in TextBoxLogFiled_3.
					FormParameter.Default.TextBoxLogFiled_2.Text = I + "  (" + ((double)((I - 27315) / 100)).ToString("#0.00") + " °C)";

					B = Int32.Parse(S[2].Substring(0, 6), System.Globalization.NumberStyles.HexNumber).ToString();

					I = decimal.Parse(B);
					B = Conversion.Val(B).ToString();
					FormParameter.Default.TextBoxLogFiled_3.Text = I + "  (" + ((double)((I - 27315) / 100)).ToString("#0.00") + " °C)";
					// The four hex digits right after '@' in field 2 are read; if there is no '@',
					// IndexOf gives -1 and the substring starts at 0 instead.
					P = Convert.ToInt32(S[2].IndexOf("@"));
					B = S[2].Substring(P + 2 - 1, 4);
					B = Int32.Parse(B, System.Globalization.NumberStyles.HexNumber).ToString();
					I = decimal.Parse(B);
					I = (I - 27315) / 100;

					B = Conversion.Val(B).ToString();
					// The '@' temperature uses the same offset and scale as the others but is
					// formatted with at least two integer digits, so 5 °C shows as "05.00".
					FormParameter.Default.TextBoxLogFiled_4.Text = B + "  (" + ((double)I).ToString("#00.00") + " °C)";

					// Field 3 gives four hex digits, shown as a plain decimal count in box 5 with
					// no unit.
					B = Int32.Parse(S[3].Substring(0, 4), System.Globalization.NumberStyles.HexNumber).ToString();

					B = Conversion.Val(B).ToString();
					FormParameter.Default.TextBoxLogFiled_5.Text = B;
                    // Only reached when every parse above succeeded; a failure leaves
                    // TimerUserLogState unchanged for this answer.
                    if (LogMode)
                        TimerUserLogState = UserLogState.ReadValue;
				}
				catch (Exception e)
				{

				}


            }
            else
            {
                // All answers except the communication acknowledge.
                if (Acknowledge == false)
                {
                    // A character defines if the answer is a log value or status word
                    if (LogMode) // Must now look for acknowleged 
                        TimerUserLogState = UserLogState.ReadValue;
                    // The LogMode state is set just before this try, so even a malformed payload
                    // moves the user-log timer on. Any exception here ends decoding silently;
                    // LogText keeps only what was built so far, and the status section still runs
                    // with it.
                    try
                    {
                        S = Answer.Split(new char[] { '>' });

                        // Find if answer is AI1 or AI2
                        ChannelIdentifier = Convert.ToByte(Int32.Parse(S[1].Substring(2, 1), System.Globalization.NumberStyles.HexNumber) & 0x0f);

                        // One hex digit at payload offset 2 selects the channel: 9 maps to 1 and A
                        // maps to 2, and 1 and 2 are kept as they are. Any other digit goes to the
                        // "Not defined" branches below.
                        if (ChannelIdentifier == 0x9)
                            ChannelIdentifier = 1;
                        else if (ChannelIdentifier == 0xa)
                            ChannelIdentifier = 2;

                        // After the channel digit is read, the payload is split into the comma
                        // fields used for the rest of this path: the main value, two values in the
                        // same unit, a current, an output value and a count.
                        S = S[1].Split(new char[] { ',' });
                        A = S[0].Substring(0, 1) + " ";
                        // Six hex digits at offsets 3 to 8 of field 0, converted to decimal text.
                        SValue = S[0].Substring(3, 6);
                        SValue = Int32.Parse(S[0].Substring(3, 6), System.Globalization.NumberStyles.HexNumber).ToString();

                        // The letter chooses the scale and unit; W is decoded as signed 24-bit
                        // microvolts, the same as V, but gets its own identifier for the later
                        // switches.
                        switch (A)
                        {
                            case "V ":
                                I = decimal.Parse(SValue);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                SValue = Conversion.Val(SValue).ToString();

                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                // Channel 1 readings go to box 1A and clear 1B, so the log code
                                // below takes its value from 1A and writes "0" columns for 1B.
                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    // An empty max or min box is seeded with the first reading, so
                                    // UpDateMaxMinValueCh1 always has a value to compare against.
                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);
                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    // For channel 2 voltage the min box is seeded only together
                                    // with an empty max box, and UpDateMaxMinValueCh2 runs only
                                    // when the max box already had a value, so the first reading
                                    // is never compared.
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                    {
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();
                                        if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                            FormParameter.Default.TextBoxMinCh2.Text = I.ToString();
                                    }
                                    else
                                    {
                                        UpDateMaxMinValueCh2(I);
                                    }
                                }
                                else
                                {
                                    // For an unmapped channel both boxes show "Not defined", so
                                    // the log later takes "Not" as the value and no unit for each.
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                // The identifier has no trailing space, unlike A, and it selects
                                // how payload fields 1 and 2 are decoded below.
                                ValueUnitIdentifier = "V";
                                break;
                            case "R ":
                                I = decimal.Parse(SValue);
                                // Resistance is unsigned and scaled by 1/1000; raw 100000 gives
                                // 100.000 ohm.
                                I = I / 1000;
                                SValue = Conversion.Val(SValue).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                // The same channel routing and max/min seeding as for voltage,
                                // except that channel 2 always seeds both boxes and then updates.
                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " ohm)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);
                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " ohm)";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                        FormParameter.Default.TextBoxMinCh2.Text = I.ToString();

                                    UpDateMaxMinValueCh2(I);
                                }
                                else
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                ValueUnitIdentifier = "R";

                                break;
                            case "T ":
                                I = decimal.Parse(SValue);
                                // Same offset and scale as on the short path; raw 29815 shows as
                                // 25.00 °C, and the max and min boxes get the °C value, not the
                                // raw one.
                                I = (I - 27315) / 100;

                                SValue = Conversion.Val(SValue).ToString();

                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.00") + " °C)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);
                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.00") + " °C)";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                        FormParameter.Default.TextBoxMinCh2.Text = I.ToString();

                                    UpDateMaxMinValueCh2(I);
                                }
                                else
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                ValueUnitIdentifier = "T";
                                break;
                            case "S ":
                                // S values are passed to the max/min update unscaled.
                                I = decimal.Parse(SValue);

                                SValue = Conversion.Val(SValue).ToString();

                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " Unit)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);

                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " Unit)";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                        FormParameter.Default.TextBoxMinCh2.Text = I.ToString();

                                    UpDateMaxMinValueCh2(I);
                                }
                                else
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                ValueUnitIdentifier = "S";

                                break;
                            case "Q ":
                                I = decimal.Parse(SValue);
                                // Raw 12345 becomes 12.345 %, and this percent value is what the
                                // max and min boxes track.
                                I = I / 1000;
                                SValue = Conversion.Val(SValue).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " %)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);
                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " %)";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                        FormParameter.Default.TextBoxMinCh2.Text = I.ToString();

                                    UpDateMaxMinValueCh2(I);
                                }
                                else
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                ValueUnitIdentifier = "Q";
                                break;
                            // W uses the same two's complement rule, so 16777215 becomes -0.000001
                            // V.
                            case "W ":
                                I = decimal.Parse(SValue);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                SValue = Conversion.Val(SValue).ToString();
                             
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                // W readings use the same box routing and channel 2 seeding rule
                                // as V.
                                if (ChannelIdentifier == 1)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "";

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh1.Text))
                                        FormParameter.Default.TextBoxMaxCh1.Text = I.ToString();

                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh1.Text))
                                        FormParameter.Default.TextBoxMinCh1.Text = I.ToString();

                                    UpDateMaxMinValueCh1(I);
                                }
                                else if (ChannelIdentifier == 2)
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                    if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMaxCh2.Text))
                                    {
                                        FormParameter.Default.TextBoxMaxCh2.Text = I.ToString();
                                        if (String.IsNullOrEmpty(FormParameter.Default.TextBoxMinCh2.Text))
                                            FormParameter.Default.TextBoxMinCh2.Text = I.ToString();
                                    }
                                    else
                                    {
                                        UpDateMaxMinValueCh2(I);
                                    }
                                }
                                else
                                {
                                    FormParameter.Default.TextBoxLogFiled_1A.Text = "Not defined";
                                    FormParameter.Default.TextBoxLogFiled_1B.Text = "Not defined";
                                }

                                ValueUnitIdentifier = "W";
                                break;
                            default:
                                // The letter and value are written and then overwritten with an
                                // empty text, so 1A and 1B both end empty and the log gets blank
                                // channel 1 columns and "0" for channel 2.
                                A += Conversion.Val(SValue).ToString();
                                FormParameter.Default.TextBoxLogFiled_1A.Text = A;
                                FormParameter.Default.TextBoxLogFiled_1A.Text = "";
                                FormParameter.Default.TextBoxLogFiled_1B.Text = "";
                                break;

                        }

                        // Make log in output file if selected by user
                        string SignalValue = "";
                        string SignalUnit = "";
                        int pos;

                        // Each log line starts with DateTime.Now in the current culture's default
                        // format.
                        LogText = System.DateTime.Now.ToString();

                        if (!String.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_1A.Text))
                        {
                            try
                            {
                                // The value column is the text before the first space. If 1A has
                                // no space, Substring(0, -1) throws, the catch leaves SignalValue
                                // empty, and the unit step still runs.
                                pos = FormParameter.Default.TextBoxLogFiled_1A.Text.IndexOf(" ");
                                SignalValue = FormParameter.Default.TextBoxLogFiled_1A.Text.Substring(0, pos);
                            }
                            catch (Exception e) { }
                        }
                            
                        if (!String.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_1A.Text))
                        {
                            try
                            {
                                pos = FormParameter.Default.TextBoxLogFiled_1A.Text.IndexOf("(");
                                // The unit column runs from '(' to the end, bracket included; for
                                // example "00001234  (0.001234 V)" gives "00001234" and "(0.001234
                                // V)".
                                SignalUnit = FormParameter.Default.TextBoxLogFiled_1A.Text.Substring(pos + 1 - 1);
                            }
                            catch (Exception e) { }
                        }
                            
                        // Channel 1 columns come first; for a channel 2 reading 1A is empty, so
                        // these two columns are empty strings.
                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        // This extraction has no inner try, so a 1B text without a space or '('
                        // jumps to the outer catch and ends decoding. The new line puts a tab
                        // before the timestamp as well, which shifts every column of a channel 2
                        // line one place to the right.
                        if (!String.IsNullOrEmpty(FormParameter.Default.TextBoxLogFiled_1B.Text))
                        {
                            pos = FormParameter.Default.TextBoxLogFiled_1B.Text.IndexOf(" ");
                            SignalValue = FormParameter.Default.TextBoxLogFiled_1B.Text.Substring(0, pos);
                            pos = FormParameter.Default.TextBoxLogFiled_1B.Text.IndexOf("(");
                            SignalUnit = FormParameter.Default.TextBoxLogFiled_1B.Text.Substring(pos + 1 - 1);
                            LogText = "\t" + LogText + "\t" + SignalValue + "\t" + SignalUnit;
                        }
                        else
                        {
                            // With no channel 2 reading, its two columns hold "0" so the column
                            // count of the line stays the same.
                            SignalValue = "0";
                            SignalUnit = "0";
                            LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;
                        }

                        // Field 1 is decoded in the same unit as field 0, chosen by
                        // ValueUnitIdentifier, not by a letter of its own.
                        B = Int32.Parse(S[1].Substring(0, 6), System.Globalization.NumberStyles.HexNumber).ToString();

                        switch (ValueUnitIdentifier)
                        {
                            case "V":
                                I = decimal.Parse(B);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                // For V, R, S, Q and W the scaled value is kept; only the T case
                                // stores the raw value.
                                SensorTemperature = I;
                                SValue = Conversion.Val(B).ToString();

                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                ValueUnitIdentifier = "V";
                                break;
                            case "R":
                                I = decimal.Parse(B); 
                                I = I / 1000;
                                SensorTemperature = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " ohm)";
                                ValueUnitIdentifier = "R";
                                break;
                            case "T":
                                I = decimal.Parse(B);
                                // The raw count is stored before the Celsius conversion, so for T
                                // the compensation below works in raw hundredths.
                                SensorTemperature = I;
                                I = (I - 27315) / 100;

                                SValue = Conversion.Val(B).ToString();

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.00") + " °C)";
                                ValueUnitIdentifier = "T";
                                break;
                            case "S":
                                I = decimal.Parse(B);
                                SensorTemperature = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " Unit)";
                                ValueUnitIdentifier = "S";
                                break;
                            case "Q":
                                I = decimal.Parse(B);
                                I = I / 1000;
                                SensorTemperature = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " %)";
                                ValueUnitIdentifier = "Q";
                                break;
                            case "W":
                                I = decimal.Parse(B);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                SensorTemperature = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_2.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                ValueUnitIdentifier = "W";
                                break;
                            // An unrecognised identifier appends the number to A, which already
                            // holds the letter, a space and the field 0 value, so the text keeps
                            // growing across the three fields.
                            default:
                                A += Conversion.Val(B).ToString();
                                FormParameter.Default.TextBoxLogFiled_2.Text = A;
                                break;
                        }

                        // Box 2 always has a space on this path, since every case writes a padded
                        // value followed by two spaces or "letter space".
                        pos = FormParameter.Default.TextBoxLogFiled_2.Text.IndexOf(" ");
                        SignalValue = FormParameter.Default.TextBoxLogFiled_2.Text.Substring(0, pos);
                        pos = FormParameter.Default.TextBoxLogFiled_2.Text.IndexOf("(");
                        SignalUnit = FormParameter.Default.TextBoxLogFiled_2.Text.Substring(pos + 1 - 1);

                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        // Field 2 gets the same unit-based decoding, and its result becomes
                        // SensorResistance.
                        B = Int32.Parse(S[2].Substring(0, 6), System.Globalization.NumberStyles.HexNumber).ToString();

                        switch (ValueUnitIdentifier)
                        {
                            case "V":
                                I = decimal.Parse(B);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                SensorResistance = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                ValueUnitIdentifier = "V";
                                break;
                            case "R":
                                I = decimal.Parse(B); 
                                I = I / 1000;
                                SensorResistance = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " ohm)";

                                ValueUnitIdentifier = "R";
                                break;
                            case "T":
                                I = decimal.Parse(B);
                                // As with field 1, the T case keeps the raw count for the
                                // compensation arithmetic.
                                SensorResistance = I;
                                I = (I - 27315) / 100;

                                SValue = Conversion.Val(B).ToString();

                                FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.00") + " °C)";

                                ValueUnitIdentifier = "T";
                                break;
                            case "S":
                                I = decimal.Parse(B);
                                SensorResistance = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " Unit)";
                                ValueUnitIdentifier = "S";
                                break;
                            case "Q":
                                I = decimal.Parse(B);
                                if(I != 16777215) // If the value is greater then 16777214 then there is no Q signal
                                {
                                    I = I / 1000;
                                    SensorResistance = I;
                                    SValue = Conversion.Val(B).ToString();
                                    SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                    FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.000") + " %)";
                                }
                                else
                                {
                                    // "No value" has a space, so the value split still works.
                                    // IndexOf("(") returns -1 here, and the unit is then left
                                    // empty.
                                    FormParameter.Default.TextBoxLogFiled_3.Text = "No value";
                                }
                                ValueUnitIdentifier = "Q";
                                break;
                            case "W":
                                I = decimal.Parse(B);
                                if (I > 8388608)
                                {
                                    I = 16777215 - I + 1;
                                    I = -I / 1000000;
                                }
                                else
                                {
                                    I = I / 1000000;
                                }

                                SensorResistance = I;
                                SValue = Conversion.Val(B).ToString();
                                SValue = "00000000".Substring(0, 8 - SValue.Length) + SValue;

                                FormParameter.Default.TextBoxLogFiled_3.Text = SValue + "  (" + ((double)I).ToString("#0.000000") + " V)";
                                ValueUnitIdentifier = "W";
                                break;
                            default:
                                A += Conversion.Val(B).ToString();
                                FormParameter.Default.TextBoxLogFiled_3.Text = A;
                                break;
                        }

                        pos = FormParameter.Default.TextBoxLogFiled_3.Text.IndexOf(" ");
                        SignalValue = FormParameter.Default.TextBoxLogFiled_3.Text.Substring(0, pos);
                        pos = FormParameter.Default.TextBoxLogFiled_3.Text.IndexOf("(");
                        SignalUnit = pos < 0 ? "" : FormParameter.Default.TextBoxLogFiled_3.Text.Substring(pos + 1 - 1);

                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        //current
                        B = S[3].Substring(0, 4);
                        // Field 3 is four hex digits of current in microamperes; 4E20 is 20000 and
                        // is shown as "20.000 mA".
                        B = Int32.Parse(B, System.Globalization.NumberStyles.HexNumber).ToString();

                        I = decimal.Parse(B);

                        // A reading of 0 or 65535 and above is still shown, but with "Not valid"
                        // added after the bracket.
                        if (I >= 65535 | I == 0) 
                            FormParameter.Default.TextBoxLogFiled_4.Text = I + "  (" + ((double)(I / 1000)).ToString("#00.000") + " mA) Not valid";
                        else
                        FormParameter.Default.TextBoxLogFiled_4.Text = I + "  (" + ((double)(I / 1000)).ToString("#00.000") + " mA)";

                        // "Not valid" follows the '(' so it ends up inside the unit column, for
                        // example "(00.000 mA) Not valid".
                        pos = FormParameter.Default.TextBoxLogFiled_4.Text.IndexOf(" ");
                        SignalValue = FormParameter.Default.TextBoxLogFiled_4.Text.Substring(0, pos);
                        pos = FormParameter.Default.TextBoxLogFiled_4.Text.IndexOf("(");
                        SignalUnit = FormParameter.Default.TextBoxLogFiled_4.Text.Substring(pos + 1 - 1);

                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        B = Int32.Parse(S[4], System.Globalization.NumberStyles.HexNumber).ToString();
                        SValue = S[4];
                        I = Convert.ToUInt32(S[4], 16);

                        SValue = Conversion.Val(B).ToString();

                        switch ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value)) // OutputFunction
                        {
                            case OutputFunction.COMPENSATED_SENSOR_TEMPERATURE:
                                if((OutputCalculationType)Convert.ToByte(ModuleUser.PC_P0526.Value) == OutputCalculationType.SENSOR_DIFFERENCE)
                                {
                                    // The difference is re-based on 27315 so that box 5 shows it
                                    // in °C. With T readings, raw 30315 and 29315 give I = 27315 +
                                    // 1000 = 28315, shown as (28315 - 27315) / 100 = 10.00 °C.
                                    var Value = Convert.ToDecimal(SensorTemperature - SensorResistance);
                                    I = 27315 + Value;
                                }
                                break;
                            case OutputFunction.COMPENSATED_SENSOR_TEMPERATURE_CALCULATION:
                                if((OutputCalculationType)Convert.ToByte(ModuleUser.PC_P0526.Value) == OutputCalculationType.SENSOR_DIFFERENCE)
                                {
                                    // The calculation variant subtracts in the other order, field
                                    // 2 minus field 1, so the same example shows -10.00 °C.
                                    var Value1 = Convert.ToDecimal(SensorResistance - SensorTemperature);
                                    I = 27315 + Value1;
                                }
                                break;
                            case OutputFunction.VOLTAGE:
                            case OutputFunction.ONLY_TEMPERATURE_SENSOR:
                            case OutputFunction.ONLY_TEMPERATURE_SENSOR_CALCULATION:
                            case OutputFunction.ONLY_RESISTANCE:
                            case OutputFunction.ONLY_VOLTAGE:
                                // Do nothing
                                break;
                            default:
                                MessageBox.Show("OutputFunction not defined in DoLogCommand");
                                break;

                        }

                        FormParameter.Default.TextBoxLogFiled_5.Text = I + "  (" + ((double)((I - 27315) / 100)).ToString("#0.00") + " °C)";

                        pos = FormParameter.Default.TextBoxLogFiled_5.Text.IndexOf(" ");
                        SignalValue = FormParameter.Default.TextBoxLogFiled_5.Text.Substring(0, pos);
                        pos = FormParameter.Default.TextBoxLogFiled_5.Text.IndexOf("(");
                        SignalUnit = FormParameter.Default.TextBoxLogFiled_5.Text.Substring(pos + 1 - 1);

                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        // The four hex digits right after '@' in field 0 give a temperature for
                        // box 6, using the same scale as the T readings.
                        P = Convert.ToInt32(S[0].IndexOf("@"));
                        B = S[0].Substring(P + 2 - 1, 4);
                        B = Int32.Parse(B, System.Globalization.NumberStyles.HexNumber).ToString();
                        I = decimal.Parse(B);
                        I = (I - 27315) / 100;

                        SValue = Conversion.Val(B).ToString();

                        FormParameter.Default.TextBoxLogFiled_6.Text = SValue + "  (" + ((double)I).ToString("#00.00") + " °C)";

                        pos = FormParameter.Default.TextBoxLogFiled_6.Text.IndexOf(" ");
                        SignalValue = FormParameter.Default.TextBoxLogFiled_6.Text.Substring(0, pos);
                        pos = FormParameter.Default.TextBoxLogFiled_6.Text.IndexOf("(");
                        SignalUnit = FormParameter.Default.TextBoxLogFiled_6.Text.Substring(pos + 1 - 1);

                        LogText = LogText + "\t" + SignalValue + "\t" + SignalUnit;

                        // Field 5 gives four hex digits, shown as a plain count in box 7 and
                        // written as the last value column with no unit column.
                        B = S[5].Substring(0, 4);
                        B = Int32.Parse(B, System.Globalization.NumberStyles.HexNumber).ToString();
                        I = (decimal)Conversion.Val(B);

                        FormParameter.Default.TextBoxLogFiled_7.Text = I.ToString();

                        LogText = LogText + "\t" + FormParameter.Default.TextBoxLogFiled_7.Text;
                    }
                    catch (Exception e)
                    {

                    }
                }

			}

			// The status characters are read from the whole answer, not from the payload, and this
			// runs after both paths, including the Acknowledge case.
			A = Answer.Substring(3, 1);
			B = Answer.Substring(4, 1);

			// Any status character other than '0' shows the log and status group boxes; these are
			// not hidden again in this method.
			if (B != "0" | A != "0")
			{
				// Show status
				FormParameter.Default.GroupBoxLogField.Visible = true;
				FormParameter.Default.GroupBoxStatus.Visible = true;

                // The first character gives the error class and the second the code passed to the
                // description helpers. Values that match no case leave every status text as it
                // was.
                switch (A)
                {
                    // CH1
                    case "2": // Sensor is recoverable
                        FormParameter.Default.TextBoxStatusChannel1.Text = GetRecoverableSensorErrorDescription(B, "CH1 ");

                        // For a channel 1 error, channel 2 shows "Off" when parameter P2002 is 0
                        // or uint max, or "Channel is not active" for ONLY_RESISTANCE; otherwise
                        // its text is left unchanged.
                        if ((UInt32)ModuleUser.PC_P2002.Value == 0 || (UInt32)ModuleUser.PC_P2002.Value == UInt32.MaxValue)
                            FormParameter.Default.TextBoxStatusChannel2.Text = "Off";
                        else if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_RESISTANCE)
                            FormParameter.Default.TextBoxStatusChannel2.Text = "Channel is not active";

                        // A sensor error implies the modules themselves are fine, so both module
                        // texts are reset to "Ok".
                        FormParameter.Default.TextBoxOPMStatus.Text = "Ok";
                        FormParameter.Default.TextBoxIPMStatus.Text = "Ok";
                        break;
                    case "3": // Sensor is not recoverable
                        FormParameter.Default.TextBoxStatusChannel1.Text = GetUnRecoverableSensorErrorDescription(B, "CH1 ");

                        if ((UInt32)ModuleUser.PC_P2002.Value == 0 || (UInt32)ModuleUser.PC_P2002.Value == UInt32.MaxValue)
                            FormParameter.Default.TextBoxStatusChannel2.Text = "Off";
                        else if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_RESISTANCE)
                            FormParameter.Default.TextBoxStatusChannel2.Text = "Channel is not active";

                        FormParameter.Default.TextBoxOPMStatus.Text = "Ok";
                        FormParameter.Default.TextBoxIPMStatus.Text = "Ok";
                        break;
                // CH2
                    case "4": // Sensor is recoverable
                        // Channel 2 errors mirror the channel 1 handling, with P1002 and
                        // ONLY_TEMPERATURE_SENSOR deciding the text of channel 1.
                        FormParameter.Default.TextBoxStatusChannel2.Text = GetRecoverableSensorErrorDescription(B, "CH2 ");

                        if ((UInt32)ModuleUser.PC_P1002.Value == 0 || (UInt32)ModuleUser.PC_P1002.Value == UInt32.MaxValue)
                            FormParameter.Default.TextBoxStatusChannel1.Text = "Off";
                        else if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_TEMPERATURE_SENSOR)
                            FormParameter.Default.TextBoxStatusChannel1.Text = "Channel is not active";

                        FormParameter.Default.TextBoxOPMStatus.Text = "Ok";
                        FormParameter.Default.TextBoxIPMStatus.Text = "Ok";
                        break;
                    case "5": // Sensor is not recoverable
                        FormParameter.Default.TextBoxStatusChannel2.Text = GetUnRecoverableSensorErrorDescription(B, "CH2 ");

                        if ((UInt32)ModuleUser.PC_P1002.Value == 0 || (UInt32)ModuleUser.PC_P1002.Value == UInt32.MaxValue)
                            FormParameter.Default.TextBoxStatusChannel1.Text = "Off";
                        else if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_TEMPERATURE_SENSOR)
                            FormParameter.Default.TextBoxStatusChannel1.Text = "Channel is not active";

                        FormParameter.Default.TextBoxOPMStatus.Text = "Ok";
                        FormParameter.Default.TextBoxIPMStatus.Text = "Ok";
                        break;
                    // A module error replaces both channel texts with the module description; the
                    // OPM text is not touched here.
                    case "8": // IPM error and recoverable
                        FormParameter.Default.TextBoxIPMStatus.Text = GetRecoverableIPMSystemrrorDescription(B);
                        FormParameter.Default.TextBoxStatusChannel1.Text = FormParameter.Default.TextBoxIPMStatus.Text;
                        FormParameter.Default.TextBoxStatusChannel2.Text = FormParameter.Default.TextBoxIPMStatus.Text;
                        break;
                    case "9": // IPM error and not recoverable
                        FormParameter.Default.TextBoxIPMStatus.Text = GetUnRecoverableIPMSystemErrorDescription(B);
                        FormParameter.Default.TextBoxStatusChannel1.Text = FormParameter.Default.TextBoxIPMStatus.Text;
                        FormParameter.Default.TextBoxStatusChannel2.Text = FormParameter.Default.TextBoxIPMStatus.Text;
                        break;
                    // OPM errors are copied to both channels the same way, and the IPM text keeps
                    // its last value.
                    case "E": // OPM error and recoverable
                        FormParameter.Default.TextBoxOPMStatus.Text = GetRecoverableOPMSystemrrorDescription(B);
                        FormParameter.Default.TextBoxStatusChannel1.Text = FormParameter.Default.TextBoxOPMStatus.Text;
                        FormParameter.Default.TextBoxStatusChannel2.Text = FormParameter.Default.TextBoxOPMStatus.Text;
                        break;
                    case "F": // OPM error and not recoverable
                        FormParameter.Default.TextBoxOPMStatus.Text = GetUnRecoverableOPMSystemErrorDescription(B);
                        FormParameter.Default.TextBoxStatusChannel1.Text = FormParameter.Default.TextBoxOPMStatus.Text;
                        FormParameter.Default.TextBoxStatusChannel2.Text = FormParameter.Default.TextBoxOPMStatus.Text;
                        break;
                }
			}
            else
            {
                // Both channels count as configured only when P1002 and P2002 are neither 0 nor
                // uint max.
                if (Convert.ToUInt32(ModuleUser.PC_P1002.Value) != 0 &&
                    Convert.ToUInt32(ModuleUser.PC_P1002.Value) != UInt32.MaxValue &&
                    Convert.ToUInt32(ModuleUser.PC_P2002.Value) != 0 &&
                    Convert.ToUInt32(ModuleUser.PC_P2002.Value) != UInt32.MaxValue)
                {
                    // With both channels configured, the output function decides which channel
                    // shows as inactive.
                    if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_RESISTANCE)
                    {
                        FormParameter.Default.TextBoxStatusChannel1.Text = "Sensor Ok";
                        FormParameter.Default.TextBoxStatusChannel2.Text = "Channel is not active";
                    }
                    if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) == OutputFunction.ONLY_TEMPERATURE_SENSOR)
                    {
                        FormParameter.Default.TextBoxStatusChannel2.Text = "Sensor Ok";
                        FormParameter.Default.TextBoxStatusChannel1.Text = "Channel is not active";
                    }
                    // This compares enum values numerically, so every output function above
                    // ONLY_TEMPERATURE_SENSOR is treated as using both channels; functions below
                    // ONLY_RESISTANCE match no branch and leave the texts unchanged.
                    if ((OutputFunction)Convert.ToByte(ModuleUser.PC_P0505.Value) > OutputFunction.ONLY_TEMPERATURE_SENSOR)
                    {// Both active
                        FormParameter.Default.TextBoxStatusChannel1.Text = "Sensor Ok";
                        FormParameter.Default.TextBoxStatusChannel2.Text = "Sensor Ok";
                    }
                }
                else
                {
                    // When at least one channel parameter is 0 or uint max, each channel is shown
                    // on or off by its own parameter, whatever the output function.
                    if (Convert.ToUInt32(ModuleUser.PC_P1002.Value) != 0 && Convert.ToUInt32(ModuleUser.PC_P1002.Value) != UInt32.MaxValue)
                        FormParameter.Default.TextBoxStatusChannel1.Text = "Sensor Ok";
                    else
                        FormParameter.Default.TextBoxStatusChannel1.Text = "Off";

                    if (Convert.ToUInt32(ModuleUser.PC_P2002.Value) != 0 && Convert.ToUInt32(ModuleUser.PC_P2002.Value) != UInt32.MaxValue)
                        FormParameter.Default.TextBoxStatusChannel2.Text = "Sensor Ok";
                    else
                        FormParameter.Default.TextBoxStatusChannel2.Text = "Off";
                }

                // The OK path resets both module texts, which clears any earlier module error
                // text.
                FormParameter.Default.TextBoxOPMStatus.Text = "Ok";
                FormParameter.Default.TextBoxIPMStatus.Text = "Ok";

                // Status columns are added only on this all-OK path, so lines written during an
                // error have no status columns.
                LogText = LogText + "\t" + FormParameter.Default.TextBoxStatusChannel1.Text;
                LogText = LogText + "\t" + FormParameter.Default.TextBoxStatusChannel2.Text;
                LogText = LogText + "\t" + FormParameter.Default.TextBoxOPMStatus.Text;
                LogText = LogText + "\t" + FormParameter.Default.TextBoxIPMStatus.Text;
            }
        
            
            // Logging depends on the checkbox caption, not its checked state, so the caption must
            // read exactly "File open" while LogWriter is open.
            if (FormParameter.Default.CheckBoxLogToFile.Text == "File open")
            {
                try
                {
                    // Lines of 30 characters or fewer are not written; a decoded line with its
                    // timestamp is longer than that.
                    if (LogText.Length > 30)
                        LogWriter.Write(LogText + "\r\n");
                }
                catch (Exception e)
                {
                    // If the write throws, a placeholder line is attempted on the same writer; an
                    // exception from that second write leaves the method.
                    LogWriter.Write("Error A\tError B\r\n");
                }
            }

		}




	}
}
