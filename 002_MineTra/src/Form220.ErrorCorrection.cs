/*
 * Works out a two-point sensor error correction for two measurement channels and drives the
 * transmitter settings form around it: enabling and locking controls, reading measured
 * temperatures and checking saturation limits. For each channel, ButtonCalculate_Click takes a
 * "Max" and a "Min" pair of entered temperatures (the R and M boxes), converts them to kelvin and
 * combines them with the form's rangeLower/rangeUpper and the entered output limits into a lower
 * and an upper correction. The results are stored in the ErrorCorrectionCh1/Ch2 fields and shown
 * in the current temperature unit. The four measure buttons, TimerWaitMeasure and DoMeasure run in
 * that order to fill the M boxes from FormParameter.Default's log fields. The SIL, switchover and
 * fixed-current handlers keep dependent controls consistent, and some of them write flags to the
 * main window when it is a MainView.
 */
using System;

namespace MineTra
{
    public partial class Form220 : global::MineTra.FormTransmitter
    {

        /// <summary>
        /// Gives a zero correction when each M entry equals its R entry: then yk equals yn1, and
        /// both newx1 and newx2 reduce to 0. Runs channel 1 and channel 2 through the same formula
        /// in two separate try blocks, so a failure in one block does not stop the other from
        /// running.
        /// </summary>
        public void ButtonCalculate_Click(object sender, System.EventArgs e)
        {
            // Every text entry is read in the unit chosen in the application settings; the
            // calculation itself runs in kelvin.
            TemperatureUnit TemperaturReferenceUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal check;
            // Works on local copies of the texts so that substituting "0" for a bad entry never
            // changes what the user typed.
            var ch1MaxR = TextBoxCh1MaxR.Text;
            var ch1MaxM = TextBoxCh1MaxM.Text;
            var ch1MinR = TextBoxCh1MinR.Text;
            var ch1MinM = TextBoxCh1MinM.Text;
            var ch2MaxR = TextBoxCh2MaxR.Text;
            var ch2MaxM = TextBoxCh2MaxM.Text;
            var ch2MinR = TextBoxCh2MinR.Text;
            var ch2MinM = TextBoxCh2MinM.Text;

            // An empty field, a lone minus sign or other text that is not a number counts as 0,
            // so the Parse calls further down do not throw while the user is still typing. The
            // kelvin preview is blanked in that case.
            if (!decimal.TryParse(ch1MaxR, out check))
            {
                ch1MaxR = "0";
                Ch1MaxRKShow = "";
            }
            else
            {
                // The ...KShow preview holds the same entry expressed in kelvin, formatted with at
                // most two decimals.
                Ch1MaxRKShow = new AbsoluteTemperature(decimal.Parse(ch1MaxR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch1MaxM, out check))
            {
                ch1MaxM = "0";
                Ch1MaxMKShow = "";
            }
            else
            {
                Ch1MaxMKShow = new AbsoluteTemperature(decimal.Parse(ch1MaxM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch1MinR, out check))
            {
                ch1MinR = "0";
                Ch1MinRKShow = "";
            }
            else
            {
                Ch1MinRKShow = new AbsoluteTemperature(decimal.Parse(ch1MinR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch1MinM, out check))
            {
                ch1MinM = "0";
                Ch1MinMKShow = "";
            }
            else
            {
                Ch1MinMKShow = new AbsoluteTemperature(decimal.Parse(ch1MinM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch2MaxR, out check))
            {
                ch2MaxR = "0";
                Ch2MaxRKShow = "";
            }
            else
            {
                Ch2MaxRKShow = new AbsoluteTemperature(decimal.Parse(ch2MaxR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch2MaxM, out check))
            {
                ch2MaxM = "0";
                Ch2MaxMKShow = "";
            }
            else
            {

                Ch2MaxMKShow = new AbsoluteTemperature(decimal.Parse(ch2MaxM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch2MinR, out check))
            {
                ch2MinR = "0";
                Ch2MinRKShow = "";
            }
            else
            {

                Ch2MinRKShow = new AbsoluteTemperature(decimal.Parse(ch2MinR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            if (!decimal.TryParse(ch2MinM, out check))
            {
                ch2MinM = "0";
                Ch2MinMKShow = "";
            }
            else
            {
                Ch2MinMKShow = new AbsoluteTemperature(decimal.Parse(ch2MinM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K);
            }

            // Each entry is converted to kelvin, formatted with "0.##" and parsed back, so the
            // values used below are rounded to at most two decimals, exactly as the preview shows
            // them. The Ix values come from the R boxes and the x values from the M boxes.
            decimal Ix1 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch1MaxR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal x1 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch1MaxM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal Ix2 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch1MinR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal x2 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch1MinM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal Ix3 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch2MaxR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal x3 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch2MaxM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal Ix4 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch2MinR), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));
            decimal x4 = decimal.Parse(new AbsoluteTemperature(decimal.Parse(ch2MinM), TemperaturReferenceUnit).ToString("0.##", TemperatureUnit.K));

            // All values become offsets from rangeLower, and k is the span of the range. The
            // pairing is crossed in the names: channel 1 uses y1 and y3 (R) with Iy1 and Iy3 (M),
            // and channel 2 uses y2 and y4 with Iy2 and Iy4.
            decimal k = rangeUpper - rangeLower;
            decimal y1 = Ix1 - rangeLower;
            decimal y2 = Ix3 - rangeLower;
            decimal y3 = Ix2 - rangeLower;
            decimal y4 = Ix4 - rangeLower;
            decimal Iy1 = x1 - rangeLower;
            decimal Iy2 = x3 - rangeLower;
            decimal Iy3 = x2 - rangeLower;
            decimal Iy4 = x4 - rangeLower;

            // These start at zero, so whatever is not reached because of an exception below is
            // shown and stored as 0.
            decimal newx1 = default;
            decimal newx2 = default;
            decimal OutputMin = default;
            decimal OutputMax = default;
            decimal yn1 = default;
            decimal xn1 = default;
            decimal yk = default;
            decimal newx = default;
            decimal newy = default;
            decimal reference1 = default;
            // On a non-numeric output limit (FormatException) or a zero divisor
            // (DivideByZeroException), the remaining steps are skipped. For example, OutputMax
            // equal to OutputMin stops at the first division, and newx1 and newx2 stay 0.
            try
            {
                // The second block below reuses these two limits without parsing them again.
                OutputMin = decimal.Parse(TextOutputMin.Text);
                OutputMax = decimal.Parse(TextOutputMax.Text);

                // yn1 is kelvin per output unit and xn1 is the offset of OutputMin in kelvin.
                // Example: rangeLower 0, rangeUpper 100, OutputMin 4, OutputMax 20 gives yn1 =
                // 100/16 = 6.25 and xn1 = 25.
                yn1 = k / (OutputMax - OutputMin);
                xn1 = OutputMin * yn1;
                // This maps the Min and Max R offsets onto the output scale. Example: y3 = 20
                // gives newx = (20+25)/6.25 = 7.2, and y1 = 80 gives newy = 16.8.
                newx = (y3 + xn1) / yn1;
                newy = (y1 + xn1) / yn1;
                // yk is the slope of the M readings against those output positions. With Iy1 = 82
                // and Iy3 = 21, yk = 61/9.6 ≈ 6.354. Equal Max and Min R entries make the divisor
                // zero.
                yk = (Iy1 - Iy3) / (newy - newx);
                reference1 = newx * yk;

                // This is the lower correction: Iy3 - yk*(newx - OutputMin). In the example it is
                // 21 + 25.417 - 45.75 ≈ 0.67.
                newx1 = Iy3 + yk * OutputMin - reference1;
                // reference1 is reused for the upper point, so the value printed as "a2" below is
                // the one for newy, not for newx.
                reference1 = newy * yk;
                // This is the upper correction: Iy1 + yk*(OutputMax - newy) - k. In the example it
                // is 82 + 127.083 - 106.75 - 100 ≈ 2.33.
                newx2 = Iy1 + yk * OutputMax - reference1 - k;
                // Both corrections are kept to two decimals before they are stored and displayed.
                newx1 = Math.Round(newx1, 2);
                newx2 = Math.Round(newx2, 2);
            }
            catch (FormatException ex)
            {
            }
            catch (DivideByZeroException ex)
            {
            }

            if (!decimal.TryParse(newx1.ToString(), out check))
            {
                newx1 = 0.0m;
            }

            if (!decimal.TryParse(newx2.ToString(), out check))
            {
                newx2 = 0.0m;
            }

            // Channel 2 repeats the channel 1 steps with y2/y4 and Iy2/Iy4. Here yn2A plays the
            // part of newy and yn1A the part of newx.
            decimal newx1a = default;
            decimal newx2a = default;
            try
            {
                decimal yn1a;
                decimal xn1a;
                decimal ykA;
                decimal yn1A;
                decimal yn2A;

                // If OutputMin or OutputMax failed to parse in the first block, its value here is
                // still 0.
                yn1a = k / (OutputMax - OutputMin);
                xn1a = OutputMin * yn1a;
                yn2A = (y2 + xn1a) / yn1a;
                yn1A = (y4 + xn1a) / yn1a;
                ykA = (Iy2 - Iy4) / (yn2A - yn1A);
                decimal reference2 = yn1A * ykA;

                newx1a = Iy4 + ykA * OutputMin - reference2;
                reference2 = yn2A * ykA;
                newx2a = Iy2 + ykA * OutputMax - reference2 - k;
                newx1a = Math.Round(newx1a, 2);
                newx2a = Math.Round(newx2a, 2);
            }
            catch (FormatException ex)
            {
            }
            catch (DivideByZeroException ex)
            {
            }

            if (!decimal.TryParse(newx1a.ToString(), out check))
            {
                newx1a = 0.0m;
            }

            if (!decimal.TryParse(newx2a.ToString(), out check))
            {
                newx2a = 0.0m;
            }

            // Only the channel 1 intermediate values go to the text box. The line labelled "k"
            // shows yn1 and the line labelled "a" shows xn1.
            RichTextBox1.Text = "k = " + yn1 + "\n" +
                             "a = " + xn1 + "\n" +
                             "x1 = " + newx + "\n" +
                             "x2 = " + newy + "\n" +
                             "k2 = " + yk + "\n" +
                             "a2 = " + reference1 + "\n" +
                             "Newx1 = " + newx1 + "\n" +
                             "Newx2 = " + newx2;

            // The upper result (newx2) is stored as Upper and the lower result (newx1) as Lower.
            // The same pairing applies to channel 2.
            ErrorCorrectionCh1Upper = newx2;
            ErrorCorrectionCh1Lower = newx1;
            ErrorCorrectionCh2Upper = newx2a;
            ErrorCorrectionCh2Lower = newx1a;

            // The kelvin corrections are turned into temperature differences and shown in the
            // reference unit with at most two decimals. Both double conversions used here give the
            // same value.
            TextBoxSensorErrorLower.Text = new DifferenceTemperature((double) (decimal) newx1, TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
            TextBoxSensorErrorUpper.Text = new DifferenceTemperature(Convert.ToDouble(newx2), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
            TextBoxSensorErrorLower2.Text = new DifferenceTemperature(Convert.ToDouble(newx1a), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
            TextBoxSensorErrorUpper2.Text = new DifferenceTemperature(Convert.ToDouble(newx2a), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
        }

        /// <summary>
        /// Resets the eight inputs, the four shown and stored corrections and the kelvin previews.
        /// RichTextBox1 and the output limit boxes are left untouched.
        /// </summary>
        public void ButtonClear_Click(object sender, System.EventArgs e)
        {
            TextBoxCh1MaxR.Text = "";
            TextBoxCh1MaxM.Text = "";
            TextBoxCh1MinR.Text = "";
            TextBoxCh1MinM.Text = "";
            TextBoxCh2MaxR.Text = "";
            TextBoxCh2MaxM.Text = "";
            TextBoxCh2MinR.Text = "";
            TextBoxCh2MinM.Text = "";
            TextBoxSensorErrorLower.Text = "0";
            TextBoxSensorErrorUpper.Text = "0";
            TextBoxSensorErrorLower2.Text = "0";
            TextBoxSensorErrorUpper2.Text = "0";
            ErrorCorrectionCh1Upper = 0m;
            ErrorCorrectionCh1Lower = 0m;
            ErrorCorrectionCh2Upper = 0m;
            ErrorCorrectionCh2Lower = 0m;
            Ch1MaxRKShow = "";
            Ch1MaxMKShow = "";
            Ch1MinRKShow = "";
            Ch1MinMKShow = "";
            Ch2MaxRKShow = "";
            Ch2MaxMKShow = "";
            Ch2MinRKShow = "";
            Ch2MinMKShow = "";
        }

        /// <summary>
        /// Fills the output limit labels from rangeLower and rangeUpper in the current unit. When
        /// the box is checked, the two are swapped, so the lower range limit appears as the maximum
        /// output value.
        /// </summary>
        public void CheckInvertOutput_CheckedChanged(object sender, System.EventArgs e)
        {
            TemperatureUnit TemperaturReferenceUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            if (CheckInvertOutput.Checked)
            {
                LabelOutputMaxValue.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                LabelOutputMinValue.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
            }
            else
            {
                LabelOutputMinValue.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                LabelOutputMaxValue.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
            }
        }

        /// <summary>
        /// Keeps RadioIndicateError in step with the check box in both directions.
        /// </summary>
        public void CheckBoxIndicateError_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBoxIndicateError.Checked)
            {
                RadioIndicateError.Checked = true;
            }
            else
            {
                RadioIndicateError.Checked = false;
            }
        }

        /// <summary>
        /// Switchover and sensor drift cannot be on together: checking switchover clears and locks
        /// drift.
        /// </summary>
        public void CheckBoxSwitchover_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBoxSwitchover.Checked)
            {
                RadioSwitchover.Checked = true;
                CheckSensorDrift.Enabled = false;
                CheckSensorDrift.Checked = false;
            }
            else
            {
                RadioSwitchover.Checked = false;
                // Drift is offered again only when the selected output function text equals one of
                // the three resource strings. The single "|" evaluates all three comparisons,
                // which gives the same result as "||".
                CheckSensorDrift.Enabled = (System.Convert.ToString(ComboOutputFunction.SelectedItem) == MineTra.My.Resources.Resources.Channel1) | (System.Convert.ToString(ComboOutputFunction.SelectedItem) == MineTra.My.Resources.Resources.Channel2) | (System.Convert.ToString(ComboOutputFunction.SelectedItem) == MineTra.My.Resources.Resources.Average);
            }
        }

        /// <summary>
        /// Turns the YesNoCancel answer into a three-state result: true for Yes, false for No, and
        /// null for Cancel or any other result.
        /// </summary>
        public override bool? Close()
        {
            switch (System.Windows.Forms.MessageBox.Show(MineTra.My.Resources.Resources.SaveConfiguration, "Exit", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question))
            {
                case System.Windows.Forms.DialogResult.Yes:
                    {
                        return true;
                    }

                case System.Windows.Forms.DialogResult.No:
                    {
                        return false;
                    }

                case System.Windows.Forms.DialogResult.Cancel:
                    {
                        return null;
                    }

                default:
                    {
                        return null;
                    }
            }
        }

        public void Form220_Load(object sender, System.EventArgs e)
        {
            // The window title comes from the shared transmitter name in Module1. The same name
            // selects the error picture further down.
            this.Text = Module1.transmitterName;
            // With no ID entered, the SIL option stays available. Otherwise the ID decides whether
            // it is allowed.
            if (string.IsNullOrEmpty(TextId.Text))
            {
                CheckBoxSILOn.Enabled = true;
            }
            else
            {
                var checkSIL = TextId.Text.ToString();
                var SIL = false;
                // For VGD, VTT
                if (checkSIL.ToString().StartsWith("VGD") || checkSIL.ToString().StartsWith("VTT"))
                {
                    // This branch needs an ID of at least twelve characters, since Substring(11,
                    // 1) reads the twelfth character; only "1" there allows SIL.
                    checkSIL = checkSIL.ToString().Substring(11, 1);
                    if (checkSIL == "1")
                    {
                        SIL = true;
                    }
                    else
                    {
                        SIL = false;
                    }
                }
                // For TT 70
                else if (checkSIL.ToString().StartsWith("70"))
                {
                    // Reads the eighth character, so the ID needs at least eight characters; only
                    // "S" there allows SIL.
                    checkSIL = checkSIL.ToString().Substring(7, 1);
                    if (checkSIL == "S")
                    {
                        SIL = true;
                    }
                    else
                    {
                        SIL = false;
                    }
                }
                // IDs with any other prefix leave SIL false, so the box is disabled and unchecked.
                if (SIL)
                {
                    CheckBoxSILOn.Enabled = true;
                }
                else
                {
                    CheckBoxSILOn.Enabled = false;
                    CheckBoxSILOn.Checked = false;
                }
            }
            // Names matching neither prefix pair keep whatever image PictureBox2 already has.
            if (Module1.transmitterName.StartsWith("C520") || Module1.transmitterName.StartsWith("TT 51 C"))
            {
                PictureBox2.Image = MineTra.My.Resources.Resources.SystemErrorC520;
            }
            else if (Module1.transmitterName.StartsWith("R520") || Module1.transmitterName.StartsWith("TT 51 R"))
            {
                PictureBox2.Image = MineTra.My.Resources.Resources.SystemErrorR520;
            }
            // This applies at load the same state that CheckBoxFixedCurrentMood_CheckedChanged
            // sets when the box is cleared: HART reset to "0" and locked.
            if (!CheckBoxFixedCurrentMood.Checked)
            {
                TextBoxHART.Text = "0";
                TextBoxHART.Enabled = false;
            }
            // This applies at load the same drift rule as CheckBoxSwitchover_CheckedChanged.
            if (CheckBoxSwitchover.Checked)
            {
                CheckSensorDrift.Checked = false;
                CheckSensorDrift.Enabled = false;
            }
            // When textBoxIdJaldeto has text, it is placed exactly over TextId and brought to the
            // front, so it covers that box.
            if (textBoxIdJaldeto.Text != "")
            {
                textBoxIdJaldeto.Location = TextId.Location;
                textBoxIdJaldeto.Visible = true;
                textBoxIdJaldeto.BringToFront();
            }
        }

        public void GroupRedundancy_Enter(object sender, System.EventArgs e)
        {

        }

        public void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Checking SIL forces a fixed set of output and fault settings and locks them. Clearing it
        /// only re-enables the controls: the values forced here stay as they are, and PanelNamur
        /// stays hidden.
        /// </summary>
        public void CheckBoxSILOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBoxSILOn.Checked)
            {
                {
                    // The flag is written only when the main window is a MainView; otherwise "as"
                    // yields null and nothing happens.
                    var withBlock = System.Windows.Application.Current.MainWindow as MineTra.Views.MainView;
                    if (withBlock != null)
                        withBlock.FormSIL = true;
                }

                GroupBoxSaturationOutput.Enabled = false;
                // These decimals have scale 1, so the texts become 3.8 and 20.5. Both lie inside
                // the ranges that TextSaturation_Validating checks (3.7 to 4 and 20 to 20.9).
                TextSaturationOutputMin.Text = new decimal(38, 0, 0, false, 1).ToString();
                TextSaturationOutputMax.Text = new decimal(205, 0, 0, false, 1).ToString();
                // Break and short-circuit detection are forced on, and their "Other" output choice
                // is disabled. A selected "Other" is moved to "Down", so no custom output value
                // remains.
                CheckSensorBreak.Checked = true;
                CheckSensorBreak.Enabled = false;
                RadioSensorBreakOther.Enabled = false;
                TextSensorBreakOutput.Text = "";
                if (RadioSensorBreakOther.Checked)
                {
                    RadioSensorBreakDown.Checked = true;
                }

                CheckSensorShortCircuit.Checked = true;
                CheckSensorShortCircuit.Enabled = false;
                RadioSensorShortCircuitOther.Enabled = false;
                TextSensorShortCircuitOutput.Text = "";
                if (RadioSensorShortCircuitOther.Checked)
                {
                    RadioSensorShortCircuitDown.Checked = true;
                }

                // Low-isolation detection is forced off instead of on, but its "Other" choice is
                // handled in the same way.
                CheckSensorLowIsolation.Checked = false;
                CheckSensorLowIsolation.Enabled = false;
                RadioSensorLowIsolationOther.Enabled = false;
                TextSensorLowIsolationOutput.Text = "";
                if (RadioSensorLowIsolationOther.Checked)
                {
                    RadioSensorLowIsolationDown.Checked = true;
                }

                // The drift check box itself is not changed here; only its "Other" output choice
                // is removed.
                RadioSensorDriftOther.Enabled = false;
                TextSensorDriftOutput.Text = "";
                if (RadioSensorDriftOther.Checked)
                {
                    RadioSensorDriftDown.Checked = true;
                }

                RadioButtonSystemErrorUp.Checked = true;
                RadioButtonSystemErrorDown.Enabled = false;
                // The output limits are fixed at 4 and 20 and locked, and ButtonCalculate_Click
                // reads them from these boxes.
                TextOutputMin.Text = "4";
                TextOutputMin.Enabled = false;
                TextOutputMax.Text = "20";
                TextOutputMax.Enabled = false;
                PanelNamur.Visible = false;
            }
            else
            {
                {
                    var withBlock1 = System.Windows.Application.Current.MainWindow as MineTra.Views.MainView;
                    if (withBlock1 != null)
                        withBlock1.FormSIL = false;
                }

                GroupBoxSaturationOutput.Enabled = true;
                CheckSensorLowIsolation.Enabled = true;
                CheckSensorBreak.Enabled = true;
                RadioSensorBreakOther.Enabled = true;
                CheckSensorShortCircuit.Enabled = true;
                RadioSensorShortCircuitOther.Enabled = true;
                CheckSensorLowIsolation.Enabled = true;
                RadioSensorLowIsolationOther.Enabled = true;
                // Drift is re-enabled here without checking the switchover or output function
                // rules used elsewhere.
                CheckSensorDrift.Enabled = true;
                RadioSensorDriftOther.Enabled = true;
                TextOutputMin.Enabled = true;
                TextOutputMax.Enabled = true;
                RadioButtonSystemErrorDown.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the password text to the main window on every change. If the main window is not a
        /// MainView, nothing is written.
        /// </summary>
        private void UpdateFormPassword()
        {
            {
                var withBlock = System.Windows.Application.Current.MainWindow as MineTra.Views.MainView;
                if (withBlock != null)
                    withBlock.FormPassword = TextBoxPassword.Text;
            }
        }

        public void TextBoxPassword_TextChanged(object sender, System.EventArgs e)
        {
            UpdateFormPassword();
        }

        public void TextBoxCh1MaxR_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh1MaxM_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh1MinR_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh1MinM_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh2MaxR_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh2MaxM_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh2MinR_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void TextBoxCh2MinM_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Fixed-current mode and inverted output exclude each other: checking fixed current clears
        /// and locks the invert option. It also swaps the output value group for the fixed group,
        /// moved to a fixed position.
        /// </summary>
        public void CheckBoxFixedCurrentMood_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBoxFixedCurrentMood.Checked)
            {
                CheckInvertOutput.Checked = false;
                CheckInvertOutput.Enabled = false;
                GroupBoxOutputValue.Visible = false;
                GroupBoxOutputFixed.Visible = true;
                GroupBoxOutputFixed.Location = new System.Drawing.Point(22, 67);
                TextBoxHART.Enabled = true;
            }
            else if (!CheckBoxFixedCurrentMood.Checked)
            {
                CheckInvertOutput.Enabled = true;
                GroupBoxOutputValue.Visible = true;
                GroupBoxOutputFixed.Visible = false;
                // Leaving fixed-current mode resets HART to "0" and locks it, the same state
                // Form220_Load applies.
                TextBoxHART.Text = "0";
                TextBoxHART.Enabled = false;
            }
        }

        /// <summary>
        /// Visibility depends on RadioButtonSensorErrorCorrection, whichever radio raised the
        /// event. When it is checked, the measure buttons are hidden and Labels 27, 25, 23 and 21
        /// are shown; otherwise the reverse.
        /// </summary>
        public void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButtonSensorErrorCorrection.Checked)
            {
                ButtonMeasure1.Visible = false;
                ButtonMeasure2.Visible = false;
                ButtonMeasure3.Visible = false;
                ButtonMeasure4.Visible = false;
                Label27.Visible = true;
                Label25.Visible = true;
                Label23.Visible = true;
                Label21.Visible = true;
            }
            else
            {
                ButtonMeasure1.Visible = true;
                ButtonMeasure2.Visible = true;
                ButtonMeasure3.Visible = true;
                ButtonMeasure4.Visible = true;
                Label27.Visible = false;
                Label25.Visible = false;
                Label23.Visible = false;
                Label21.Visible = false;
            }
        }

        /// <summary>
        /// Starts measurement 1: the progress indicator is shown, the number is remembered for
        /// DoMeasure, and the user-log action on FormParameter is triggered. The form is then
        /// disabled until TimerWaitMeasure fires. Buttons 2 to 4 differ only in the number they
        /// set.
        /// </summary>
        public void ButtonMeasure1_Click(object sender, System.EventArgs e)
        {
            CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IProgressService>().ReportProgress(null, true);
            MeasureNo = "1";
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            TimerWaitMeasure.Enabled = true;
            this.Enabled = false;
        }

        public void ButtonMeasure2_Click(object sender, System.EventArgs e)
        {
            CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IProgressService>().ReportProgress(null, true);
            MeasureNo = "2";
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            TimerWaitMeasure.Enabled = true;
            this.Enabled = false;
        }

        public void ButtonMeasure3_Click(object sender, System.EventArgs e)
        {
            CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IProgressService>().ReportProgress(null, true);
            MeasureNo = "3";
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            TimerWaitMeasure.Enabled = true;
            this.Enabled = false;
        }

        public void ButtonMeasure4_Click(object sender, System.EventArgs e)
        {
            CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IProgressService>().ReportProgress(null, true);
            MeasureNo = "4";
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            TimerWaitMeasure.Enabled = true;
            this.Enabled = false;
        }

        /// <summary>
        /// Fires once per measurement because the timer switches itself off. The form is enabled
        /// again before the reading is taken.
        /// </summary>
        public void TimerWaitMeasure_Tick(object sender, System.EventArgs e)
        {
            this.Enabled = true;
            TimerWaitMeasure.Enabled = false;
            DoMeasure(sender, e);
        }

        /// <summary>
        /// Only the branch matching MeasureNo runs. Numbers 1 and 2 read channel 1 from
        /// TextBoxLogFiled_2 into the Ch1 Max and Min M boxes. Numbers 3 and 4 read channel 2 from
        /// TextBoxLogFiled_3 into the Ch2 M boxes. MeasureNo must hold an integer, or int.Parse
        /// throws before any branch runs.
        /// </summary>
        private void DoMeasure(object sender, System.EventArgs e)
        {
            TemperatureUnit TemperaturReferenceUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            if (int.Parse(MeasureNo) == 1)
            {
                try
                {
                    // The status text must match one of the two strings exactly; any other status
                    // shows "Sensor not connected" and leaves the M box unchanged.
                    if (FormParameter.Default.TextBoxStatusChannel1.Text == "Sensor Ok" |
                        FormParameter.Default.TextBoxStatusChannel1.Text == "Channel 1 not active")
                    {
                        string ch1MaxMValue = default;
                        int pos = default;
                        ch1MaxMValue = FormParameter.Default.TextBoxLogFiled_2.Text;
                        // Only the text before the first space is used, and it is divided by 100
                        // and taken as kelvin. For example, "29315 ..." becomes 293.15 K, which is
                        // then shown in the reference unit. Text without a space makes Remove(-1)
                        // throw, which ends in "Error in communication".
                        pos = ch1MaxMValue.IndexOf(" ");
                        ch1MaxMValue = ch1MaxMValue.Remove(pos);
                        ch1MaxMValue = (decimal.Parse(ch1MaxMValue) / (decimal) 100.0).ToString();
                        ch1MaxMValue = new AbsoluteTemperature(decimal.Parse(ch1MaxMValue), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                        TextBoxCh1MaxM.Text = ch1MaxMValue;
                    }
                    else
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Sensor not connected", Microsoft.VisualBasic.MsgBoxStyle.Information);
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error in communication", Microsoft.VisualBasic.MsgBoxStyle.Information);
                }
            }

            if (int.Parse(MeasureNo) == 2)
            {
                try
                {
                    if (FormParameter.Default.TextBoxStatusChannel1.Text == "Sensor Ok" |
                        FormParameter.Default.TextBoxStatusChannel1.Text == "Channel 1 not active")
                    {
                        string ch1MinMValue = default;
                        int pos = default;
                        ch1MinMValue = FormParameter.Default.TextBoxLogFiled_2.Text;
                        pos = ch1MinMValue.IndexOf(" ");
                        ch1MinMValue = ch1MinMValue.Remove(pos);
                        ch1MinMValue = (decimal.Parse(ch1MinMValue) / (decimal) 100.0).ToString();
                        ch1MinMValue = new AbsoluteTemperature(decimal.Parse(ch1MinMValue), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                        TextBoxCh1MinM.Text = ch1MinMValue;
                    }
                    else
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Sensor not connected", Microsoft.VisualBasic.MsgBoxStyle.Information);
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error in communication", Microsoft.VisualBasic.MsgBoxStyle.Information);
                }
            }

            if (int.Parse(MeasureNo) == 3)
            {
                try
                {
                    if (FormParameter.Default.TextBoxStatusChannel2.Text == "Sensor Ok" |
                        FormParameter.Default.TextBoxStatusChannel2.Text == "Channel 2 not active")
                    {
                        string ch2MaxMValue = default;
                        int pos = default;
                        ch2MaxMValue = FormParameter.Default.TextBoxLogFiled_3.Text;
                        pos = ch2MaxMValue.IndexOf(" ");
                        ch2MaxMValue = ch2MaxMValue.Remove(pos);
                        ch2MaxMValue = (decimal.Parse(ch2MaxMValue) / (decimal) 100.0).ToString();
                        ch2MaxMValue = new AbsoluteTemperature(decimal.Parse(ch2MaxMValue), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                        TextBoxCh2MaxM.Text = ch2MaxMValue;
                    }
                    else
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Sensor not connected", Microsoft.VisualBasic.MsgBoxStyle.Information);
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error in communication", Microsoft.VisualBasic.MsgBoxStyle.Information);
                }
            }

            if (int.Parse(MeasureNo) == 4)
            {
                try
                {
                    if (FormParameter.Default.TextBoxStatusChannel2.Text == "Sensor Ok" |
                        FormParameter.Default.TextBoxStatusChannel2.Text == "Channel 2 not active")
                    {
                        string ch2MinMValue = default;
                        int pos = default;
                        ch2MinMValue = FormParameter.Default.TextBoxLogFiled_3.Text;
                        pos = ch2MinMValue.IndexOf(" ");
                        ch2MinMValue = ch2MinMValue.Remove(pos);
                        ch2MinMValue = (decimal.Parse(ch2MinMValue) / (decimal) 100.0).ToString();
                        ch2MinMValue = new AbsoluteTemperature(decimal.Parse(ch2MinMValue), TemperatureUnit.K).ToString("0.##", TemperaturReferenceUnit);
                        TextBoxCh2MinM.Text = ch2MinMValue;
                    }
                    else
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Sensor not connected", Microsoft.VisualBasic.MsgBoxStyle.Information);
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error in communication", Microsoft.VisualBasic.MsgBoxStyle.Information);
                }
            }

            // The user-log action is triggered again after the reading, pairing with the call made
            // by the measure button. The progress indicator is then set back to ready.
            FormParameter.Default.ButtonUserLog_Click(sender, e);
            CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IProgressService>().ReportReady();
        }

        private void ValueLabelRangeLimits_Click(object sender, System.EventArgs e)
        {
        }

        private void TextTag_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void LabelSaturationValid_Click(object sender, System.EventArgs e)
        {

        }

        private void GroupBoxSaturationOutput_Enter(object sender, System.EventArgs e)
        {

        }

        private void PanelSaturationValid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void TextOutputMin_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void TabPageOutput_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The limits are passed in thousandths: 3700 and 4000 become 3.7 and 4. The input is
        /// rounded to one decimal before the check, so 20.94 passes against a maximum of 20.9. With
        /// the default midpoint-to-even rounding, 3.65 becomes 3.6 and fails against 3.7.
        /// </summary>
        private void Saturation_Validating(System.Windows.Forms.TextBox txt, double minvalue, double maxValue)
        {
            decimal check;
            check = default;
            decimal min = new decimal(minvalue) / 1000;
            decimal max = new decimal(maxValue) / 1000;
            if (!decimal.TryParse(txt.Text, out check))
            {
                SetError(txt, MineTra.My.Resources.Resources.MustBeNumeric);
            }
            else
            {
                check = System.Math.Round(check, 1);
                if (check < min | check > max)
                {
                    // The message shows the two limits as the decimals produce them, for example
                    // "3.7...4" or "20...20.9".
                    SetError(txt, string.Format("{0}...{1}", min, max));
                }
                else
                {
                    ClearError(txt);
                }
            }
        }

        /// <summary>
        /// Both saturation boxes are checked whichever one raised the event. e.Cancel is never set,
        /// so this handler alone does not keep the focus in a box that fails.
        /// </summary>
        private void TextSaturation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Saturation_Validating(TextSaturationOutputMin, 3700d, 4000d);
            Saturation_Validating(TextSaturationOutputMax, 20000d, 20900d);
        }
    }
}
