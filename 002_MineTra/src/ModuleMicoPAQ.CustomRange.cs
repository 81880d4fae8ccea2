/*
 * Builds calibration register bytes for a custom measuring range and returns them as a text
 * string, or an empty string when a step fails. SetupNewCustumRange picks range and gain indices
 * from the customer's lower range and the device type. It then interpolates stored measurement
 * currents by CustomTemp/CustomSpann and asks CalculateNewDefaultRange for a hex register string.
 * Two-character fields are sliced from that string into SharpEEArea, corrected, given a
 * sensor-break byte and a checksum, and bytes 4 to 15 are encoded. The method reads and writes
 * many shared static fields, among them PcRangeIndex, PcGainIndex, MyZero, MyIref and their saved
 * copies. Adjust_Zero_Point only checks whether a PGA value is in 1..5.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic;

namespace MineTra
{
   sealed partial class ModuleMicoPAQ
    {

        /// <summary>
        /// Returns the encoded register bytes 4..15 of SharpEEArea, or "" when
        /// CalculateNewDefaultRange returns too short a string, AdjustSpan fails, or
        /// FoundRegisterOffset fails on the second path. As side effects it leaves new values in
        /// PcRangeIndex, PcGainIndex, RangeIndex, GainIndex, SpannIndex, MyStartZero, MyStartIref,
        /// MyZeroSave, MyIrefSave and SharpEEArea, which other methods can read afterwards.
        /// </summary>
        private static string SetupNewCustumRange()
			
		{
			// Every early return hands back this value, which is set to "" below, so callers see
			// an empty string on failure rather than null.
			string functionReturnValue = null;

            int LowCurrentLine0 = 0;
            int LowCurrentLine1 = 0;
            int HighCurrentLine2Correct = 0;
            int HighCurrentLine0 = 0;
            int HighCurrentLine1 = 0;
            int HighCurrentLine2 = 0;
			int LowDiffLine2 = 0;
			int DiffLine2 = 0;
			int HighDiffLine1 = 0;
			int NewHighCurrentLine1 = 0;
			int NewHighCurrentLine2 = 0;
			int NewLowCurrentLine1 = 0;
			double TempValue = 0;
			string resNewCalibration = null;
			string SharpHexPublicGain = null;
			string SharpHexPublicSpann = null;
			string SharpHexStartZeroMSB = null;
			string SharpHexStartZeroLSB = null;
			string SharpHexStartIrefMSB = null;
			string SharpHexStartIrefLSB = null;
			string SharpHexIrefLI15MSB = null;
			string SharpHexIrefLI15LSB = null;
			string MyRegistresCal = null;
            // Stays true unless a range case below clears it. Cases that only show a message box,
            // and unknown lower ranges, therefore take the second path.
            bool isXTR = true;
            int ZeroPoint = 0;
            int StartIref = 0;
            int StartZero = 0;
            int NewZero = 0;

			functionReturnValue = "";

            // The lower range is matched as an exact string. A value like " 223" or "223.0" falls
            // to the default case. Each case sets PcRangeIndex, derives PcGainIndex from the upper
            // range with one of three gain lookups, and chooses the path through isXTR.
            switch (CustomerSetting.LowerRange)
            {
                // "73" and "173" are only handled for PRISAREX, which is the only use of
                // GetGainIndex_3 here.
                case "73":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            // The message-box cases change neither PcRangeIndex nor PcGainIndex
                            // and leave isXTR true. Execution continues into the second path with
                            // whatever indices an earlier call left behind.
                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 73 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            PcRangeIndex = 1;
                            PcGainIndex = GetGainIndex_3(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 73 ");

                            break;
                    }
                    break;
                case "173":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 173 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            PcRangeIndex = 2;
                            PcGainIndex = GetGainIndex_3(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 173 ");

                            break;
                    }
                    break;
                // For "223" the XTR105 and PRISAREX devices use GetGainIndex and take the first
                // path, while PULSOMETER uses GetGainIndex_2 and takes the second.
                case "223":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            PcRangeIndex = 1;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PRISAREX:

                            // The gain index is looked up against range index 1, and only then is
                            // the range index moved to 4. The PcMeasureArray reads below therefore
                            // combine range 4 with a gain chosen for range 1.
                            PcRangeIndex = 1;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            PcRangeIndex = 4;
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 1;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = true;

                            break;
                    }
                    break;
                case "248":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            PcRangeIndex = 2;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 248 ");

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 2;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = true;

                            break;
                    }
                    break;
                case "273":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            PcRangeIndex = 3;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PRISAREX:

                            PcRangeIndex = 3;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            // Unlike the PULSOMETER cases for 223, 248, 298 and 323, this one
                            // clears isXTR, so "273" takes the first path for every device type.
                            PcRangeIndex = 3;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                    }
                    break;
                case "298":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            PcRangeIndex = 4;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 298 ");

                            break;
                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 4;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = true;

                            break;
                    }
                    break;
                case "323":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            PcRangeIndex = 5;
                            PcGainIndex = GetGainIndex(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 323 ");
                            break;

                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 5;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = true;

                            break;
                    }
                    break;
                case "233":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 233 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            // Same pattern as PRISAREX "223": the gain is chosen with range index
                            // 1, but the measurement rows are read from range index 5.
                            PcRangeIndex = 1;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            PcRangeIndex = 5;
                            isXTR = false;

                            break;
                         // "233", "253", "293" and "313" always use GetGainIndex_2 and clear
                         // isXTR. 253, 293 and 313 are only accepted for PULSOMETER.
                         case XTR108.XTR108_PULSOMETER:

                             PcRangeIndex = 1;
                             PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                             isXTR = false;

                             break;
                    }
                    break;
                case "253":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 253 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 253 ");
                            break;

                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 2;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                    }
                    break;
                case "293":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 293 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 293 ");
                            break;

                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 4;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                    }
                    break;
                case "313":

                    switch (ModuleXTR108.TYPE)
                    {

                        case XTR108.XTR108_XTR105:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 313 ");

                            break;
                        case XTR108.XTR108_PRISAREX:

                            Interaction.MsgBox("Fatal Error in SetupNewCustumRange / 313 ");
                            break;

                        case XTR108.XTR108_PULSOMETER:

                            PcRangeIndex = 5;
                            PcGainIndex = GetGainIndex_2(CustomerSetting.UpperRange, PcRangeIndex);
                            isXTR = false;

                            break;
                    }
                    break;
                // An unrecognised lower range leaves both indices untouched and forces the second
                // path.
                default:
                    isXTR = true;
                    break;
            }
			// First path: the customer's upper and lower range strings go straight to
			// CalculateNewDefaultRange. Span and offset tuning happen afterwards, and the result
			// of FoundRegisterOffset does not decide anything.
			if (!isXTR)
            {
				// Each PcMeasureArray cell is addressed by range, gain and a third index. Entry 1
				// supplies the base currents and entry 2 the values they are interpolated toward.
				LowCurrentLine0 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].LowCurrent;
                LowCurrentLine1 = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].LowCurrent;
                HighCurrentLine0 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].HighCurrent;
                HighCurrentLine1 = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].HighCurrent;
                HighCurrentLine2 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].HighCurrent_2;
                HighCurrentLine2Correct = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].HighCurrent_2;
                // Each difference is the step from entry 1 to entry 2. It is scaled below by
                // CustomTemp/CustomSpann and added back onto entry 1.
                LowDiffLine2 = LowCurrentLine0 - LowCurrentLine1;
                HighDiffLine1 = HighCurrentLine0 - HighCurrentLine1;
                DiffLine2 = HighCurrentLine2 - HighCurrentLine2Correct;

				// The quotient goes through text and Conversion.Val before Math.Round, which
				// rounds halves to even. Example: CustomTemp 50, CustomSpann 100, LowCurrentLine0
				// 1200 and LowCurrentLine1 1000 give a diff of 200, then 50*200/100 = 100 and
				// NewLowCurrentLine1 = 1100.
				TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * LowDiffLine2) / CustomSpann)));
                NewLowCurrentLine1 = (int) ((double) (LowCurrentLine1) + TempValue);

				TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * HighDiffLine1) / CustomSpann)));
                NewHighCurrentLine1 = (int) ((double) (HighCurrentLine1) + TempValue);

				TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * DiffLine2) / CustomSpann)));
                NewHighCurrentLine2 = (int) ((double) (HighCurrentLine2Correct) + TempValue);

                // RangeIndex, GainIndex and SpannIndex are set to 0 on both paths right before
                // CalculateNewDefaultRange is called.
                RangeIndex = 0;
                GainIndex = 0;
                SpannIndex = 0;
				// ".15" is appended to both range strings before they are passed, together with
				// the three interpolated currents.
				resNewCalibration = CalculateNewDefaultRange((CustomerSetting.UpperRange + ".15"), (CustomerSetting.LowerRange + ".15"), NewLowCurrentLine1, NewHighCurrentLine1, NewHighCurrentLine2);
                // The substrings below read up to character 29, so a string shorter than 30
                // characters ends the call with "".
                if (resNewCalibration.Length < 30) {

                    resNewCalibration = "";
                    return functionReturnValue;
                }
				MyRegistresCal = resNewCalibration;
				// Layout of the register string as read here: span at 12, IrefLI15 MSB/LSB at 16
				// and 18, StartIref LSB/MSB at 20 and 22, StartZero LSB/MSB at 24 and 26, gain at
				// 28. Each field is two hex digits. Characters 0 to 11 and 14 to 15 are not used.
				SharpHexPublicSpann = MyRegistresCal.Substring(12, 2);
				SharpHexIrefLI15MSB = MyRegistresCal.Substring(16, 2);
				SharpHexIrefLI15LSB = MyRegistresCal.Substring(18, 2);
				SharpHexStartIrefLSB = MyRegistresCal.Substring(20, 2);
				SharpHexStartIrefMSB = MyRegistresCal.Substring(22, 2);
				SharpHexStartZeroLSB = MyRegistresCal.Substring(24, 2);
				SharpHexStartZeroMSB = MyRegistresCal.Substring(26, 2);
				SharpHexPublicGain = MyRegistresCal.Substring(28, 2);

                // MyStartZero and MyStartIref get integer forms of the StartZero and StartIref
                // register pairs, and the saved copies hold those same starting values on this
                // path.
                MyStartZero = FormRegisterControl.Default.BuildIntegerRegister(SharpHexStartZeroMSB, SharpHexStartZeroLSB);
                MyStartIref = FormRegisterControl.Default.BuildIntegerRegister(SharpHexStartIrefMSB, SharpHexStartIrefLSB);

                MyZeroSave = MyStartZero;
                MyIrefSave = MyStartIref;

                // SharpEEArea byte map as filled here: 4 is set to 1, 6 span, 7 sensor break (set
                // later), 8/9 IrefLI15, 10/11 StartIref LSB/MSB, 12/13 StartZero LSB/MSB, 14 gain,
                // 15 checksum. Index 5 is not written in this method.
                SharpEEArea[4] = 1;

                SharpEEArea[6] = int.Parse(SharpHexPublicSpann, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[8] = int.Parse(SharpHexIrefLI15MSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[9] = int.Parse(SharpHexIrefLI15LSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[10] = int.Parse(SharpHexStartIrefLSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[11] = int.Parse(SharpHexStartIrefMSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[12] = int.Parse(SharpHexStartZeroLSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[13] = int.Parse(SharpHexStartZeroMSB, System.Globalization.NumberStyles.HexNumber);
                SharpEEArea[14] = int.Parse(SharpHexPublicGain, System.Globalization.NumberStyles.HexNumber);

                // Only XTR105 passes the Iref and Zero bytes, plus the span byte, through
                // SetupRTDType by reference. The possibly changed bytes are written back to the
                // same slots.
                if (ModuleXTR108.TYPE == XTR108.XTR108_XTR105)
                {
                    Byte RtdIrefMsb = (Byte)SharpEEArea[11];
                    Byte RtdIrefLsb = (Byte)SharpEEArea[10];
                    Byte RtdZeroMsb = (Byte)SharpEEArea[13];
                    Byte RtdZeroLsb = (Byte)SharpEEArea[12];
                    SetupRTDType(ref RtdIrefMsb, ref RtdIrefLsb, ref RtdZeroMsb, ref RtdZeroLsb, (Byte)SharpEEArea[6]);
                    SharpEEArea[11] = RtdIrefMsb;
                    SharpEEArea[10] = RtdIrefLsb;
                    SharpEEArea[13] = RtdZeroMsb;
                    SharpEEArea[12] = RtdZeroLsb;
                }

				// AdjustSpan fills ZeroPoint and StartIref by reference. If it succeeds,
				// FoundRegisterOffset runs with StartZero and NewZero still 0, and its boolean
				// result is ignored. Neither call's outcome stops this path.
				if (AdjustSpan(ref ZeroPoint, ref StartIref))
                {

					FoundRegisterOffset(ZeroPoint, StartIref, StartZero, NewZero, isXTR);
                }
                // AdjustErrorCorrection gets the four Iref/Zero bytes by reference and the span
                // byte by value. Whatever it returns is copied back before the checksum is
                // computed.
                Byte IrefMsb = (Byte)SharpEEArea[11];
                Byte IrefLsb = (Byte)SharpEEArea[10];
                Byte ZeroMsb = (Byte)SharpEEArea[13];
                Byte ZeroLsb = (Byte)SharpEEArea[12];
                AdjustErrorCorrection(ref IrefMsb, ref IrefLsb, ref ZeroMsb, ref ZeroLsb, (Byte)SharpEEArea[6]);
                SharpEEArea[11] = IrefMsb;
                SharpEEArea[10] = IrefLsb;
                SharpEEArea[13] = ZeroMsb;
                SharpEEArea[12] = ZeroLsb;


			}
			else
			{
				// Second path: AdjustSpan must succeed first, because its ZeroPoint and StartIref
				// outputs replace the customer range strings as inputs to
				// CalculateNewDefaultRange.
				if (AdjustSpan(ref ZeroPoint, ref StartIref))
                {
					LowCurrentLine0 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].LowCurrent;
                    LowCurrentLine1 = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].LowCurrent;
                    HighCurrentLine0 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].HighCurrent;
                    HighCurrentLine1 = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].HighCurrent;
                    HighCurrentLine2 = PcMeasureArray[PcRangeIndex, PcGainIndex, 2].HighCurrent_2;
                    HighCurrentLine2Correct = PcMeasureArray[PcRangeIndex, PcGainIndex, 1].HighCurrent_2;
                    LowDiffLine2 = LowCurrentLine0 - LowCurrentLine1;
                    HighDiffLine1 = HighCurrentLine0 - HighCurrentLine1;
                    DiffLine2 = HighCurrentLine2 - HighCurrentLine2Correct;

					// Same interpolation as the first path. Here the rounded value is cast to int
					// and added directly, which gives the same sum because TempValue is already
					// whole.
					TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * LowDiffLine2) / CustomSpann)));
                    NewLowCurrentLine1 = LowCurrentLine1 + (int) TempValue;

					TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * HighDiffLine1) / CustomSpann)));
                    NewHighCurrentLine1 = HighCurrentLine1 + (int) TempValue;

					TempValue = Math.Round(Conversion.Val(Convert.ToString((CustomTemp * DiffLine2) / CustomSpann)));
                    NewHighCurrentLine2 = HighCurrentLine2Correct + (int) TempValue;

                    RangeIndex = 0;
                    GainIndex = 0;
                    SpannIndex = 0;
					// The upper and lower ranges are built from the AdjustSpan results, so they
					// depend on the values AdjustSpan wrote into StartIref and ZeroPoint.
					resNewCalibration = CalculateNewDefaultRange((StartIref.ToString() + ".15"), (ZeroPoint.ToString() + ".15"), NewLowCurrentLine1, NewHighCurrentLine1, NewHighCurrentLine2);
                    // This path returns "" only when the string is shorter than 10 characters.
                    if (resNewCalibration.Length < 10) {

                        resNewCalibration = "";
                        return functionReturnValue;
                    }
					MyRegistresCal = resNewCalibration;
					
					SharpHexPublicSpann = MyRegistresCal.Substring(12, 2);
					SharpHexIrefLI15MSB = MyRegistresCal.Substring(16, 2);
					SharpHexIrefLI15LSB = MyRegistresCal.Substring(18, 2);
					SharpHexStartIrefLSB = MyRegistresCal.Substring(20, 2);
					SharpHexStartIrefMSB = MyRegistresCal.Substring(22, 2);
					SharpHexStartZeroLSB = MyRegistresCal.Substring(24, 2);
					SharpHexStartZeroMSB = MyRegistresCal.Substring(26, 2);
					SharpHexPublicGain = MyRegistresCal.Substring(28, 2);

					// Unlike the first path, a false result from FoundRegisterOffset ends the call
					// with "". It runs before MyZero and MyIref are rebuilt from the sliced hex
					// fields.
					if (FoundRegisterOffset(ZeroPoint, StartIref, StartZero, NewZero, isXTR))
                    {

                        int ICorrection = 0;
                        int PCorrection = 0;

                        // MyZero and MyIref are the working values that the correction formulas
                        // below change. MyStartZero and MyStartIref keep the uncorrected starting
                        // point.
                        MyZero = FormRegisterControl.Default.BuildIntegerRegister(SharpHexStartZeroMSB, SharpHexStartZeroLSB);
                        MyIref = FormRegisterControl.Default.BuildIntegerRegister(SharpHexStartIrefMSB, SharpHexStartIrefLSB);

                        MyStartZero = MyZero;
                        MyStartIref = MyIref;


                        // ICorrection is parsed from the calibration form. PCorrection is parsed
                        // only inside this block, so it stays 0 when the text box is empty.
                        if (!string.IsNullOrEmpty(FormCalibration.Default.TextBoxICorrection.Text))
                        {

                            try
                            {

                                ICorrection = int.Parse(FormCalibration.Default.TextBoxICorrection.Text);

                                // The text "FF" in the P box means PCorrection is derived as
                                // ICorrection - 10. For example, ICorrection 30 gives PCorrection
                                // 20.
                                if (FormCalibration.Default.TextBoxPCorrection.Text != "FF")
                                {

                                    PCorrection = int.Parse(FormCalibration.Default.TextBoxPCorrection.Text);

                                } else {

                                    PCorrection = ICorrection - 10;

                                
                                }


                            }
                            catch (System.Exception) {

                                ICorrection = 0;

                                if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {

                                 
                                    MessageBox.Show("TextBoxICorrection must be a number");

                                
                                }

                            }

                        }
                        else
                        {

                            ICorrection = 0;

                        }

                        // Both branches pick a quadratic in DiffInRange by PcGainIndex and divide
                        // it by 10 to get a zero offset per unit. They then scale it by ZeroOffset
                        // and shift Iref by a gain-specific multiple of ZeroOffset/10. A gain
                        // index outside 1..5 leaves MyZero and MyIref unchanged.
                        if (ModuleXTR108.FloatinZeroPos)
                        {
                            switch (PcGainIndex)
                            {


                                // In the floating case the correction is taken from PCorrection
                                // and scaled by 1, 1/2, 1/4, 1/8 and 1/16 for gains 5 down to 1.
                                // It is subtracted from MyZero after being scaled by ZeroOffset/10
                                // and (1 - MyErrorCorrectionFactor).
                                case 5:
                                    TempValue = -10.81 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange + 186.33 * ModuleXTR108.DiffInRange - 1886.7;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = PCorrection;
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    // Only gains 3 to 5 add ICorrection/4 back when
                                    // MyErrorCorrectionFactor is above 0.5. Gains 1 and 2 never
                                    // get this term.
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 4f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) - ((int) TempValue);

                                    MyIref = MyIref + (int) ((5 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 4:
                                    // Example with DiffInRange 10, ZeroOffset 1, PCorrection 20
                                    // and factor 0: the quadratic gives -687.05, so MyOffsetZero
                                    // is -68.705 and truncates to -68. ICorrection is 10, giving
                                    // 10*0.1 = 1. MyZero changes by -68 - 1 = -69, and MyIref by
                                    // (int)0.8 = 0.
                                    TempValue = -1.6066 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange + 62.001 * ModuleXTR108.DiffInRange - 1146.4;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = PCorrection / 2;
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 4f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) - ((int) TempValue);
                                    MyIref = MyIref + (int) ((8 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 3:
                                    TempValue = -0.2029 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange + 15.227 * ModuleXTR108.DiffInRange - 556.85;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (PCorrection) / 4f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 4f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) - ((int) TempValue);

                                    MyIref = MyIref + (int) ((8 * ModuleXTR108.ZeroOffset) / 10f);
                                    break;
                                case 2:
                                    // Each (int) cast truncates toward zero. At small gains,
                                    // ICorrection/8 or /16 times ZeroOffset/10 often comes out to
                                    // 0, and then only the quadratic offset moves MyZero.
                                    TempValue = -0.0951 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange + 7.3877 * ModuleXTR108.DiffInRange - 275.15;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (PCorrection) / 8f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    MyZero = MyZero + ((int) MyOffsetZero) - ((int) TempValue);
                                    MyIref = MyIref + (int) ((8 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 1:
                                    TempValue = -0.0231 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange + 2.3171 * ModuleXTR108.DiffInRange - 136.12;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (PCorrection) / 16f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    MyZero = MyZero + ((int) MyOffsetZero) - ((int) TempValue);

                                    MyIref = MyIref + (int) ((8 * ModuleXTR108.ZeroOffset) / 10f);
                                    break;

                            }
                        }
                        else
                        {
                            // The non-floating case mirrors the floating one with opposite-sign
                            // coefficients. It scales ICorrection rather than PCorrection, adds
                            // the correction to MyZero, and subtracts 5, 6, 10, 12 or 13 times
                            // ZeroOffset/10 from MyIref for gains 5 down to 1.
                            switch (PcGainIndex)
                            {
                                case 5:
                                    TempValue = 11.167 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange - 191.9 * ModuleXTR108.DiffInRange + 1905.4;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    // Gain 5 uses ICorrection unscaled. For gains 4 and 5, the
                                    // factor-above-0.5 term adds ICorrection/2, versus /4 for gain
                                    // 3.
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 2f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) + ((int) TempValue);

                                    MyIref = MyIref - (int) ((5 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 4:
                                    TempValue = 1.415 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange - 58.997 * ModuleXTR108.DiffInRange + 1146.3;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (ICorrection) / 2f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 2f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) + ((int) TempValue);
                                    MyIref = MyIref - (int) ((6 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 3:
                                    TempValue = 0.1777 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange - 14.333 * ModuleXTR108.DiffInRange + 557.26;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (ICorrection) / 4f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    if (MyErrorCorrectionFactor > 0.5)
                                    {
                                        TempValue = (int) ((double) (TempValue) + ((double) (ICorrection) / 4f));
                                    }
                                    MyZero = MyZero + ((int) MyOffsetZero) + ((int) TempValue);

                                    MyIref = MyIref - (int) ((10 * ModuleXTR108.ZeroOffset) / 10f);
                                    break;
                                case 2:
                                    TempValue = 0.1073 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange - 7.6493 * ModuleXTR108.DiffInRange + 283.42;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (ICorrection) / 8f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    MyZero = MyZero + ((int) MyOffsetZero) + ((int) TempValue);
                                    MyIref = MyIref - (int) ((12 * ModuleXTR108.ZeroOffset) / 10f);

                                    break;
                                case 1:
                                    TempValue = 0.027 * ModuleXTR108.DiffInRange * ModuleXTR108.DiffInRange - 2.368 * ModuleXTR108.DiffInRange + 144.09;
                                    MyOffsetZero = (float) ((double) (TempValue) / 10);
                                    MyOffsetZero = (float) ((double) (MyOffsetZero) * ModuleXTR108.ZeroOffset);
                                    ICorrection = (int) ((double) (ICorrection) / 16f);
                                    TempValue = (int) ((double) (ICorrection) * (ModuleXTR108.ZeroOffset / 10f));
                                    TempValue = (int) ((double) (TempValue) * (1 - MyErrorCorrectionFactor));
                                    MyZero = MyZero + ((int) MyOffsetZero) + ((int) TempValue);
                                    MyIref = MyIref - (int) ((13 * ModuleXTR108.ZeroOffset) / 10f);
                                    break;
                            }
                        }
                        // The saved copies must be taken here, because the nibble split below
                        // divides MyZero and MyIref by 16 in place.
                        MyZeroSave = MyZero;
                        MyIrefSave = MyIref;

                        // MyIref is split into two hex strings. The LSB string holds the low 4
                        // bits and the MSB string holds the value divided by 16. Negative values
                        // are first offset by 4096 as 12-bit two's complement.
                        if (MyIref < 0)
                        {

                            // Below -2048 the MSB is pinned at 0x80 and the overflow goes into the
                            // LSB. Example: -2100 gives Excess -52, LSB Hex(-52 & 255) = "CC", and
                            // MyIref becomes -2048 + 4096 = 2048, so the MSB is 2048/16 = 128 =
                            // "80".
                            if (MyIref < -2048)
                            {
                                int Excess = 0;
                                Excess = MyIref + 2048;
                                MyIref = MyIref - Excess;
                                SharpHexStartIrefLSB = Conversion.Hex((Excess & 255)).ToString();
                                MyIref = MyIref + 4096;
                                MyIref = MyIref / 16;
                                SharpHexStartIrefMSB = Conversion.Hex(MyIref).ToString();
                            }
                            else {
                                // Example for -100: 3996, low nibble 12 = "C", 3996/16 = 249 =
                                // "F9".
                                MyIref = MyIref + 4096;
                                SharpHexStartIrefLSB = Conversion.Hex((MyIref & 15)).ToString();
                                MyIref = MyIref / 16;
                                SharpHexStartIrefMSB = Conversion.Hex(MyIref).ToString();
                            }
                        }
                        else
                        {
                            // Example for 300: low nibble 12 = "C", 300/16 = 18 = "12". A value of
                            // 4096 or more gives an MSB string longer than two digits.
                            SharpHexStartIrefLSB = Conversion.Hex((MyIref & 15)).ToString();
                            MyIref = MyIref / 16;
                            SharpHexStartIrefMSB = Conversion.Hex(MyIref).ToString();
                        }

                        // MyZero is split the same way as MyIref, including the pin at 0x80 below
                        // -2048.
                        if (MyZero < 0)
                        {
                            if (MyZero < -2048)
                            {
                                int Excess = 0;
                                Excess = MyZero + 2048;
                                MyZero = MyZero - Excess;
                                SharpHexStartZeroLSB = Conversion.Hex((Excess & 255)).ToString();
                                MyZero = MyZero + 4096;
                                MyZero = MyZero / 16;
                                SharpHexStartZeroMSB = Conversion.Hex(MyZero).ToString();
                            }
                            else {
                                MyZero = MyZero + 4096;
                                SharpHexStartZeroLSB = Conversion.Hex((MyZero & 15)).ToString();
                                MyZero = MyZero / 16;
                                SharpHexStartZeroMSB = Conversion.Hex(MyZero).ToString();
                            }
                        }
                        else
                        {
                            SharpHexStartZeroLSB = Conversion.Hex((MyZero & 15)).ToString();
                            MyZero = MyZero / 16;
                            SharpHexStartZeroMSB = Conversion.Hex(MyZero).ToString();
                        }
                        // Bytes 0 to 3 are cleared only on this path. They are included in the
                        // checksum but not in the returned string.
                        SharpEEArea[0] = 0;
                        SharpEEArea[1] = 0;
                        SharpEEArea[2] = 0;
                        SharpEEArea[3] = 0;

                        SharpEEArea[4] = 1;

                        // The hex strings, including the recomputed Iref and Zero nibbles, are
                        // parsed back into the byte slots. Span, IrefLI15 and gain come straight
                        // from the CalculateNewDefaultRange result.
                        SharpEEArea[6] = int.Parse(SharpHexPublicSpann, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[8] = int.Parse(SharpHexIrefLI15MSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[9] = int.Parse(SharpHexIrefLI15LSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[10] = int.Parse(SharpHexStartIrefLSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[11] = int.Parse(SharpHexStartIrefMSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[12] = int.Parse(SharpHexStartZeroLSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[13] = int.Parse(SharpHexStartZeroMSB, System.Globalization.NumberStyles.HexNumber);
                        SharpEEArea[14] = int.Parse(SharpHexPublicGain, System.Globalization.NumberStyles.HexNumber);


                        // Same error-correction step as the first path, applied to the corrected
                        // Iref and Zero bytes.
                        Byte IrefMsb = (Byte)SharpEEArea[11];
                        Byte IrefLsb = (Byte)SharpEEArea[10];
                        Byte ZeroMsb = (Byte)SharpEEArea[13];
                        Byte ZeroLsb = (Byte)SharpEEArea[12];
                        AdjustErrorCorrection(ref IrefMsb, ref IrefLsb, ref ZeroMsb, ref ZeroLsb, (Byte)SharpEEArea[6]);
                        SharpEEArea[11] = IrefMsb;
                        SharpEEArea[10] = IrefLsb;
                        SharpEEArea[13] = ZeroMsb;
                        SharpEEArea[12] = ZeroLsb;

                    }
                    else
                    {
                        // FoundRegisterOffset failed, so nothing has been written to SharpEEArea
                        // on this path.
                        resNewCalibration = "";
                        return functionReturnValue;
                    }
				}
				else
				{
					// AdjustSpan failed before any PcMeasureArray read or register calculation, so
					// shared state from earlier calls is left as it was.
					resNewCalibration = "";
					return functionReturnValue;
					
				}
				
			}

			// Byte 7 is 0 only when the sensor-break box trims to exactly "0". Any other text,
			// including an empty box, gives 255.
			try
            {

                if (FormCalibration.Default.TextBoxSensorBrak.Text.Trim() == "0")
                {

                    SharpEEArea[7] = 0;

                }
                else
                {
                    SharpEEArea[7] = 255;
                }

			}
            catch (System.Exception) {

                // Any failure reading the text box sets byte 7 to 0, and a message is shown only
                // when the message check box is ticked.
                SharpEEArea[7] = 0;

                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {


                    MessageBox.Show("Error value Sensorbreak in SetupNewCustumRange");
                
                }

			
			}
			// Bytes 0 to 14 are summed, and 255 is subtracted whenever the running sum passes 255.
			// The checksum is 255 minus that total. Example: bytes summing to 300 fold to 45, so
			// byte 15 becomes 210.
			int ChkSum = 0;
            int ByteIndex = 0;
            for (ByteIndex = 0; ByteIndex <= 14; ByteIndex++)
            {
                ChkSum = ChkSum + SharpEEArea[ByteIndex];
                if (ChkSum > 255)
                {
                    ChkSum = ChkSum - 255;
                }
            }
            // The subtraction goes through an sbyte cast before being stored.
            SharpEEArea[15] = (sbyte) (255 - ChkSum);
            string MyRegistres = "";
            // The twelve bytes from 4 to 15 (header, span, sensor break, registers, gain and
            // checksum) are each turned into text by OneByteToAscii and concatenated in index
            // order.
            ByteIndex = 4;
            for (ByteIndex = 4; ByteIndex <= 15; ByteIndex++)
            {
                MyRegistres = MyRegistres + OneByteToAscii(SharpEEArea[ByteIndex]);
            }

            functionReturnValue = (string) (MyRegistres);

			return functionReturnValue;

		}

		

		/// <summary>
		/// Returns true for PGA 1 to 5 and false otherwise. Zero, Iref and Positive are not read.
		/// </summary>
		private static bool Adjust_Zero_Point(int Zero, int Iref, int PGA, bool Positive)
		{

			bool functionReturnValue = false;
			functionReturnValue = true;


			// Each valid case only breaks, so the value set to true above is kept. Only the
			// default case changes the result to false.
			switch (PGA)
			{
				case 1:
					break;

				case 2:
					break;

				case 3:
					break;

				case 4:
					break;

				case 5:
					break;

				default:
					functionReturnValue = false;
					break;
			}

			return functionReturnValue;

		}

    }



}
