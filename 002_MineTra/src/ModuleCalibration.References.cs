/*
 * Turns ADC readings shown on the parameter form into calibration parameters for a 100 mV, 1000
 * mV, 50 mV and resistance reference. The CalculateMedian methods first take a snapshot of the
 * max, median and min hex boxes of one channel (C2 for the voltages, C3 for resistance) into
 * numeric fields, and copy the median into the result box that the matching Referans method reads
 * later. Each Referans method parses that result box, divides a fixed numerator by the reading,
 * range-checks the quotient, scales it by four temperature factors into ModuleFactory parameters
 * and, for all but 50 mV, derives three slopes between neighbouring points. Every failure goes
 * through the same two-way branch on Module220Global.AutoProductionCalibration, and ClearAllValue
 * blanks the channel boxes between runs.
 */
namespace MineTra {
    using Microsoft.VisualBasic;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    internal sealed partial class ModuleCalibration
    {
        /// <summary>
        /// Takes a snapshot of channel C2's statistics as the 1000 mV measurement. It sets the 1000
        /// mV fields and fills TextBoxResult1000mV, which is the box
        /// Calculate1000mVReferansParameter reads. For that reason this method should run first
        /// whenever C2 holds the 1000 mV reading.
        /// </summary>
        public static void CalculateMedian1000mVParameter()
        {
            // Control.Update only repaints any invalid area of the box at once. It does not change
            // the Text read on the next line.
            FormParameter.Default.TextBoxMedian_C2.Update();
            // If the median box is empty, for example right after ClearAllValue, this copies an
            // empty string. Calculate1000mVReferansParameter then takes its "There must be a
            // value" error branch.
            FormParameter.Default.TextBoxResult1000mV.Text = FormParameter.Default.TextBoxMedian_C2.Text;
            FormParameter.Default.TextBox1000mVNoMedian.Text = MedianCounter_C2.ToString();

            try
            {
                // The box holds hex without a prefix: "7FF" parses to 2047. An eight-digit value
                // with the top bit set, such as "FFFFFFFF", parses to -1. A value over eight
                // digits, or text that is not hex, throws, and the catch below stores 0.
                Max1000mV_AD = int.Parse(FormParameter.Default.TextBoxMax_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                // A blank or unreadable box ends up as 0, the same as a real zero reading. Code
                // that uses these fields cannot tell the two apart.
                Max1000mV_AD = 0;
            }
            try
            {
                Median1000mV_AD = int.Parse(FormParameter.Default.TextBoxMedian_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Median1000mV_AD = 0;
            }

            // The sample count is read straight from MedianCounter_C2, not parsed from the text
            // box shown above.
            NoOfMedian1000mV_AD = MedianCounter_C2;

            try
            {
                Min1000mV_AD = int.Parse(FormParameter.Default.TextBoxMin_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Min1000mV_AD = 0;
            }
            // Records PlintTemp at the moment of this snapshot, so later changes to PlintTemp do
            // not change the 1000 mV record.
            PlintTemp1000mV = PlintTemp;
        }
        /// <summary>
        /// Same steps as the 1000 mV snapshot, but stored in the 50 mV fields. It reads the same C2
        /// boxes, so what it captures depends on which measurement C2 holds when it is called.
        /// </summary>
        public static void CalculateMedian50mVParameter()
        {
            FormParameter.Default.TextBoxMedian_C2.Update();
            // This is the box Calculate50mVReferansParameter parses, so that method depends on
            // this copy unless the box is filled some other way.
            FormParameter.Default.TextBoxResult50mV.Text = FormParameter.Default.TextBoxMedian_C2.Text;
            FormParameter.Default.TextBox50mVNoMedian.Text = MedianCounter_C2.ToString();

            try
            {
                // On failure, each of the three parses falls back to 0 on its own, so one bad box
                // does not stop the others from being read.
                Max50mV_AD = int.Parse(FormParameter.Default.TextBoxMax_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Max50mV_AD = 0;
            }
            try
            {
                Median50mV_AD = int.Parse(FormParameter.Default.TextBoxMedian_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Median50mV_AD = 0;
            }

            NoOfMedian50mV_AD = MedianCounter_C2;

            try
            {
                Min50mV_AD = int.Parse(FormParameter.Default.TextBoxMin_C2.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Min50mV_AD = 0;
            }
            // Keeps the temperature that goes with this 50 mV snapshot apart from the 1000 mV and
            // resistance ones.
            PlintTemp50mV = PlintTemp;

        }
        /// <summary>
        /// Resistance counterpart of the two voltage snapshots. It reads the C3 boxes and
        /// MedianCounter_C3 and fills TextBoxResultResistance for
        /// CalculateResictanceReferansParameter.
        /// </summary>
        public static void CalculateMedianResistanceParameter()
        {


            FormParameter.Default.TextBoxMedian_C3.Update();
            FormParameter.Default.TextBoxResultResistance.Text = FormParameter.Default.TextBoxMedian_C3.Text;
            FormParameter.Default.TextBoxResistanceNoMedian.Text = MedianCounter_C3.ToString();
            try
            {
                // Same hex parse and zero fallback as in the voltage snapshots. "FFFFFFFF" becomes
                // -1, and an empty box becomes 0.
                MaxResistance_AD = int.Parse(FormParameter.Default.TextBoxMax_C3.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MaxResistance_AD = 0;
            }
            try
            {
                MedianResistance_AD = int.Parse(FormParameter.Default.TextBoxMedian_C3.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MedianResistance_AD = 0;
            }

            // The count comes from MedianCounter_C3 directly, like the C2 methods use
            // MedianCounter_C2.
            NoOfMedianResistance_AD = MedianCounter_C3;

            try
            {
                MinResistance_AD = int.Parse(FormParameter.Default.TextBoxMin_C3.Text, NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MinResistance_AD = 0;
            }
            // Records the PlintTemp value that applies to this resistance snapshot.
            PlintTempResistance = PlintTemp;
        }
        /// <summary>
        /// Works out the 100 mV reference and writes four temperature points (P0237, P0239, P0241,
        /// P0243) and three slopes (P0247, P0246, P0245). Unlike the 1000 mV, 50 mV and resistance
        /// methods, it does no range check on the quotient. A failed first parse returns before any
        /// parameter is written. A failed slope only marks the error and goes on to the next slope.
        /// </summary>
        public static void Calculate100mVReferansParameter()
        {
            ulong adcValue = 0L;
            ulong referenceValue = 0L;
            string hexValue = "";
            // Repaints the result box before its Text is checked. Update does not change the Text.
            FormParameter.Default.TextBoxResult100mV.Update();

            // An empty box skips all parsing and goes to the error branch at the end. No parameter
            // is touched in that case.
            if (!string.IsNullOrEmpty(FormParameter.Default.TextBoxResult100mV.Text))
            {
                try
                {
                    // Whitespace around the hex digits is allowed. Text that is not hex, or a
                    // value longer than sixteen digits, throws into the catch below.
                    adcValue = ulong.Parse(FormParameter.Default.TextBoxResult100mV.Text, NumberStyles.HexNumber);
                    // Division binds tighter than &, so the quotient is masked to its low 32 bits.
                    // The numerator is 100000 × 0x1000000. Example: 0xA00000 (10485760) gives
                    // 160000. A reading of 0 throws DivideByZeroException, which is caught. A
                    // reading of 1 gives 1677721600000, and the mask cuts that to 2684354560.
                    referenceValue = 1677721600000UL / adcValue & 0xffffffffUL;
                }
                catch (Exception ex)
                {
                    // Manual runs show the full exception text in a modal box and mark
                    // IPMCalibrationMode as failed. Production runs stop the calibration through
                    // its stop button handler and pass the text to StationErrString for the log
                    // state.
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show(ex.ToString());
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        // The handler is called with null sender and args. It runs the same stop
                        // logic as a click and must come before the status change below.
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = ex.ToString();
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                    // Returns before any parameter assignment, so P0237 to P0247 keep the values
                    // they had before this call.
                    return;
                }
                // The one reference value is scaled by four TCAL_100mV factors. Each parameter is
                // set, passed to GetParameter and shown in AnswerText, in the same three steps
                // every time.
                ModuleFactory.PC_P0237.Value = referenceValue * TCAL_100mV_85;
                ModuleFormParameter.GetParameter("P0237");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0237.StringValue;
                ModuleFactory.PC_P0239.Value = referenceValue * TCAL_100mV_25;
                ModuleFormParameter.GetParameter("P0239");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0239.StringValue;
                ModuleFactory.PC_P0241.Value = referenceValue * TCAL_100mV_0;
                ModuleFormParameter.GetParameter("P0241");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0241.StringValue;
                ModuleFactory.PC_P0243.Value = referenceValue * TCAL_100mV_n40;
                ModuleFormParameter.GetParameter("P0243");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0243.StringValue;
                // The form shows the P0239 point (from the TCAL_100mV_25 factor) as the 100 mV
                // reference result.
                FormParameter.Default.TextBoxResultRef100mV.Text = ModuleFactory.PC_P0239.StringValue;

                //-40 - 0
                try
                {
                    // Slope from P0243 to P0241: (P0241 − P0243) / 4000 × 32768, rounded to an
                    // int. Example: a difference of 1000 gives 8192, hex "2000", stored as 0x2000.
                    // Math.Round on decimal rounds half to even, so 2.5 gives 2. A result outside
                    // int range throws on the cast and is caught below.
                    hexValue = Conversion.Hex((int)System.Math.Round((Convert.ToDecimal(ModuleFactory.PC_P0241.Value) - Convert.ToDecimal(ModuleFactory.PC_P0243.Value)) / new decimal(4000) * new decimal(32768)));
                    // Conversion.Hex writes a negative int as eight two's-complement digits, and
                    // uint.Parse with HexNumber reads those eight digits as the 32-bit pattern the
                    // parameter holds, so a negative slope is stored in two's complement.
                    ModuleFactory.PC_P0247.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0247");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0247.StringValue;
                }
                catch (Exception)
                {
                    // A slope failure does not return. The next slope is still computed even
                    // though the error state has been set.
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate100mVReferansParameter -40 - 0");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate100mVReferansParameter -40 - 0";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
                //0 - 25
                try
                {
                    // Slope from P0241 to P0239 with divisor 2500. Example: a difference of 1
                    // gives 13.1072, which rounds to 13, so Conversion.Hex gives "D" and P0246
                    // becomes 13.
                    hexValue = Conversion.Hex((int)System.Math.Round((Convert.ToDecimal(ModuleFactory.PC_P0239.Value) - Convert.ToDecimal(ModuleFactory.PC_P0241.Value)) / new decimal(2500) * new decimal(32768)));
                    ModuleFactory.PC_P0246.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0246");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0246.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate100mVReferansParameter 0-25 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate100mVReferansParameter 0-25 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
                //25 - 85
                try
                {
                    // Slope from P0239 to P0237 with divisor 6000. A difference of exactly 6000
                    // gives 32768, stored as 0x8000.
                    hexValue = Conversion.Hex((int)System.Math.Round((Convert.ToDecimal(ModuleFactory.PC_P0237.Value) - Convert.ToDecimal(ModuleFactory.PC_P0239.Value)) / new decimal(6000) * new decimal(32768)));
                    ModuleFactory.PC_P0245.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0245");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0245.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate100mVReferansParameter 25-85 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate100mVReferansParameter 25-85 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
            }
            else
            {
                // Same manual and production error routing as above, used here for an empty result
                // box.
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("There must be a value in MV_ADC_100");
                    IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                }
                else
                {
                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                    Module220Global.StationErrString = "There must be a value in MV_ADC_100";
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                }
            }

        }
        /// <summary>
        /// Same steps as the 100 mV method, but for P0226 to P0236. It adds a window check before
        /// any parameter is written: the quotient must lie from 2495000 to 2505000 inclusive.
        /// </summary>
        public static void Calculate1000mVReferansParameter()
        {
            ulong adcValue = 0L;
            ulong referenceValue = 0L;
            string hexValue = "";
            // Repaints only. The Text checked next was usually put there by
            // CalculateMedian1000mVParameter.
            FormParameter.Default.TextBoxResult1000mV.Update();

            if (!string.IsNullOrEmpty(FormParameter.Default.TextBoxResult1000mV.Text))
            {
                try
                {
                    adcValue = ulong.Parse(FormParameter.Default.TextBoxResult1000mV.Text, NumberStyles.HexNumber);
                    // The numerator is 1000000 × 0x1000000. Example: a reading of 0x666666
                    // (6710886) gives 2500000 after integer division, the middle of the accepted
                    // window. A larger reading gives a smaller quotient.
                    referenceValue = 16777216000000UL / adcValue & 0xffffffffUL;
                    // The upper and lower bounds are checked one after the other with the same
                    // message. Both return before P0226 is written, so an out-of-range reading
                    // leaves the earlier parameters in place.
                    if (referenceValue > 2505000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Voltage out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Voltage out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }
                        return;
                    }
                    // For this bound to pass, the reading must be at most about 6724335
                    // (16777216000000 / 2495000). A larger reading lands here.
                    if (referenceValue < 2495000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Voltage out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Voltage out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }
                        return;
                    }

                }

                catch (Exception ex)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show(ex.ToString());
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = ex.ToString();
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                    // Returning here, from inside the catch, skips the parameter and slope code
                    // just as the range returns do.
                    return;
                }

                // Points for the four TCAL_1V factors. P0228 (the _25 factor) is also the value
                // shown as the 1000 mV reference.
                ModuleFactory.PC_P0226.Value = referenceValue * TCAL_1V_85;
                ModuleFormParameter.GetParameter("P0226");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0226.StringValue;
                ModuleFactory.PC_P0228.Value = referenceValue * TCAL_1V_25;
                ModuleFormParameter.GetParameter("P0228");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0228.StringValue;
                ModuleFactory.PC_P0230.Value = referenceValue * TCAL_1V_0;
                ModuleFormParameter.GetParameter("P0230");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0230.StringValue;
                ModuleFactory.PC_P0232.Value = referenceValue * TCAL_1V_n40;
                ModuleFormParameter.GetParameter("P0232");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0232.StringValue;
                FormParameter.Default.TextBoxResultRef1000mV.Text = ModuleFactory.PC_P0228.StringValue;

                //-40 - 0
                try
                {
                    // P0236 is set to (P0230 − P0232) / 4000 × 32768, using the same rounding, int
                    // cast and hex round trip as the 100 mV slopes.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0230.Value) - Convert.ToDecimal(ModuleFactory.PC_P0232.Value)) / new decimal(4000) * new decimal(32768)));
                    ModuleFactory.PC_P0236.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0236");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0236.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate1000mVReferansParameter -40 - 0");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate1000mVReferansParameter -40 - 0";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
                //0 - 25
                try
                {
                    // P0235 uses divisor 2500 between P0228 and P0230. If this step fails, the 25
                    // to 85 slope after it is still attempted.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0228.Value) - System.Convert.ToDecimal(ModuleFactory.PC_P0230.Value)) / new decimal(2500) * new decimal(32768)));
                    ModuleFactory.PC_P0235.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0235");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0235.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate1000mVReferansParameter 0-25 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate1000mVReferansParameter 0-25 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
                //25 - 85
                try
                {
                    // P0234 uses divisor 6000 between P0226 and P0228. Only the points written
                    // above feed it, so it must run after them.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0226.Value) - System.Convert.ToDecimal(ModuleFactory.PC_P0228.Value)) / new decimal(6000) * new decimal(32768)));
                    ModuleFactory.PC_P0234.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0234");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0234.StringValue;
                }

                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Calculate1000mVReferansParameter 25-85 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in Calculate1000mVReferansParameter 25-85 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }
            }
            else
            {
                // Without a result box value, none of P0226 to P0236 is changed. Only the error
                // routing runs.
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("There must be a value in MV_ADC_1000");
                    IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                }
                else
                {
                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                    Module220Global.StationErrString = "There must be a value in MV_ADC_1000";
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                }
            }

        }
        /// <summary>
        /// Works out the 50 mV reference with a window of 200000 to 215000. It writes only four
        /// points and computes no slopes. These are P0237 to P0243 with the TCAL_100mV factors, the
        /// same parameters Calculate100mVReferansParameter writes, so whichever of the two runs
        /// later sets their values.
        /// </summary>
        public static void Calculate50mVReferansParameter()
        {
            ulong adcValue = 0L;
            ulong referenceValue = 0L;
            // Repaints the box filled by CalculateMedian50mVParameter before it is read.
            FormParameter.Default.TextBoxResult50mV.Update();

            if (!string.IsNullOrEmpty(FormParameter.Default.TextBoxResult50mV.Text))
            {
                try
                {
                    adcValue = ulong.Parse(FormParameter.Default.TextBoxResult50mV.Text, NumberStyles.HexNumber);
                    // The numerator is 50000 × 0x1000000. Example: a reading of 0x400000 (4194304)
                    // gives exactly 200000, the lowest accepted value. Working through the integer
                    // division, readings from 3901660 to 4194304 pass both bounds.
                    referenceValue = 838860800000UL / adcValue & 0xffffffffUL;
                    // A reading of 3901659 gives 215001 and is rejected here. It returns before
                    // any parameter is written.
                    if (referenceValue > 215000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Voltage out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Voltage out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }
                        return;
                    }
                    // A reading of 4194305 gives 199999 after integer division and is rejected by
                    // this bound.
                    if (referenceValue < 200000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Voltage out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Voltage out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }
                        return;
                    }
                }
                catch (Exception ex)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show(ex.ToString());
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = ex.ToString();
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                    return;
                }
                // No slope parameters follow, so after this method P0245 to P0247 still hold
                // whatever an earlier 100 mV run left in them.
                ModuleFactory.PC_P0237.Value = referenceValue * TCAL_100mV_85;
                ModuleFormParameter.GetParameter("P0237");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0237.StringValue;
                ModuleFactory.PC_P0239.Value = referenceValue * TCAL_100mV_25;
                ModuleFormParameter.GetParameter("P0239");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0239.StringValue;
                ModuleFactory.PC_P0241.Value = referenceValue * TCAL_100mV_0;
                ModuleFormParameter.GetParameter("P0241");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0241.StringValue;
                ModuleFactory.PC_P0243.Value = referenceValue * TCAL_100mV_n40;
                ModuleFormParameter.GetParameter("P0243");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0243.StringValue;
                // The 50 mV result box shows P0239, the same parameter the 100 mV method shows as
                // its reference.
                FormParameter.Default.TextBoxResultRef50mV.Text = ModuleFactory.PC_P0239.StringValue;



            }
            else
            {
                // Unlike the other reference methods, an empty result in a manual run does not
                // set the calibration error state; only the message is shown.
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("There must be a value in MV_ADC_50");
                }
                else
                {
                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                    Module220Global.StationErrString = "There must be a value in MV_ADC_50";
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                }
            }

        }
        /// <summary>
        /// Resistance counterpart: reads TextBoxResultResistance and writes the four TCAL_R points
        /// P0208 to P0211 and the slopes P0214, P0213 and P0212. It uses an accepted window of
        /// 8000000 to 8100000.
        /// </summary>
        public static void CalculateResictanceReferansParameter()
        {
            ulong adcValue = 0L;
            ulong referenceValue = 0L;
            string hexValue = "";
            // Repaints the box that CalculateMedianResistanceParameter filled from channel C3.
            FormParameter.Default.TextBoxResultResistance.Update();

            if ((!String.IsNullOrEmpty(FormParameter.Default.TextBoxResultResistance.Text)))
            {
                try
                {
                    adcValue = ulong.Parse(FormParameter.Default.TextBoxResultResistance.Text, NumberStyles.HexNumber);
                    // CALIBRATION_RESISTOR × 0x1000000 is divided by the reading, so doubling the
                    // reading halves the quotient. A reading of 0 throws and is reported through
                    // the catch.
                    referenceValue = (CALIBRATION_RESISTOR * 0x1000000UL) / adcValue & 0xffffffffUL;
                    // Both bounds return before P0208 is written, so a reading outside the window
                    // leaves all resistance parameters unchanged.
                    if (referenceValue > 8100000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Resistor out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Resistor out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }

                        return;
                    }
                    if (referenceValue < 8000000UL)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Resistor out of range");
                            IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                        }
                        else
                        {
                            FormParameter.Default.ButtonStopCalibration_Click(null, null);
                            Module220Global.StationErrString = "Resistor out of range";
                            StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                        }

                        return;
                    }

                }
                catch (Exception ex)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show(ex.ToString());
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = ex.ToString();
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                    // Parse or division failures stop here, after the error has been routed, so no
                    // parameter is written.
                    return;
                }
                // P0209 (the TCAL_R_25 point) is the one later shown as the resistance reference.
                // The slopes below read all four points, so these assignments must come first.
                ModuleFactory.PC_P0208.Value = referenceValue * TCAL_R_85;
                ModuleFormParameter.GetParameter("P0208");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0208.StringValue;
                ModuleFactory.PC_P0209.Value = referenceValue * TCAL_R_25;
                ModuleFormParameter.GetParameter("P0209");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0209.StringValue;
                ModuleFactory.PC_P0210.Value = referenceValue * TCAL_R_0;
                ModuleFormParameter.GetParameter("P0210");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0210.StringValue;
                ModuleFactory.PC_P0211.Value = referenceValue * TCAL_R_n40;
                ModuleFormParameter.GetParameter("P0211");
                ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0211.StringValue;
                FormParameter.Default.TextBoxResultRefResistance.Text = ModuleFactory.PC_P0209.StringValue;

                // -40 - 0              
                try
                {

                    // P0214 = (P0210 − P0211) / 4000 × 32768. A negative difference gives a
                    // negative int, which ends up as the 32-bit two's-complement pattern, as in
                    // the 100 mV slopes.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0210.Value) - System.Convert.ToDecimal(ModuleFactory.PC_P0211.Value)) / new decimal(4000) * new decimal(32768)));
                    ModuleFactory.PC_P0214.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0214");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0214.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in CalculateResictanceReferansParameter -40 - 0  ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in CalculateResictanceReferansParameter -40 - 0  ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                }

                //0 - 25
                try
                {
                    // P0213 uses divisor 2500 between P0209 and P0210. Each slope has its own try,
                    // so one failure does not block the others.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0209.Value) - System.Convert.ToDecimal(ModuleFactory.PC_P0210.Value)) / new decimal(2500) * new decimal(32768)));
                    ModuleFactory.PC_P0213.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0213");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0213.StringValue;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in CalculateResictanceReferansParameter 0-25 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in CalculateResictanceReferansParameter 0-25 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }

                }

                //25 - 85
                try
                {
                    // P0212 uses divisor 6000 between P0208 and P0209.
                    hexValue = Conversion.Hex((int)System.Math.Round((System.Convert.ToDecimal(ModuleFactory.PC_P0208.Value) - System.Convert.ToDecimal(ModuleFactory.PC_P0209.Value)) / new decimal(6000) * new decimal(32768)));
                    ModuleFactory.PC_P0212.Value = uint.Parse(hexValue, NumberStyles.HexNumber);
                    ModuleFormParameter.GetParameter("P0212");
                    ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0212.StringValue;
                }

                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in CalculateResictanceReferansParameter 25-85 ");
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                    else
                    {
                        FormParameter.Default.ButtonStopCalibration_Click(null, null);
                        Module220Global.StationErrString = "Error in CalculateResictanceReferansParameter 25-85 ";
                        StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                    }
                }

            }

            else
            {
                // Same error routing as the voltage methods, used here for an empty resistance
                // result box.
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("There must be a value in MV_ADC_RESISTANCE");
                    IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                }
                else
                {
                    FormParameter.Default.ButtonStopCalibration_Click(null, null);
                    Module220Global.StationErrString = "There must be a value in MV_ADC_RESISTANCE";
                    StatusCalibration520Manager = Calibration520ManagerStates.ErrorIPMLogFile;
                }
            }
        }
        /// <summary>
        /// Resets the display between calibration runs. It blanks the median, max and min boxes of
        /// channels C1 to C5. The result boxes are not cleared. The CalculateMedian methods then
        /// copy empty text into them, store 0 in every parsed field, and the Referans methods fall
        /// into their "There must be a value" branch.
        /// </summary>
        public static void ClearAllValue()
        {
            // Clears the filter log text box on the parameter form.
            FormParameter.Default.RichTextBoxFilter.Clear();
            // Calls the debug view's clear button handler directly with null arguments, the same
            // way the stop button handler is called elsewhere in this class.
            FormDebugView.Default.ButtonClear_Click(null, null);
            // Empty strings here are what make the hex parses in the CalculateMedian methods throw
            // and fall back to 0.
            FormParameter.Default.TextBoxMedian_C1.Text = "";
            FormParameter.Default.TextBoxMedian_C2.Text = "";
            FormParameter.Default.TextBoxMedian_C3.Text = "";
            FormParameter.Default.TextBoxMedian_C4.Text = "";
            FormParameter.Default.TextBoxMedian_C5.Text = "";
            FormParameter.Default.TextBoxMax_C1.Text = "";
            FormParameter.Default.TextBoxMax_C2.Text = "";
            FormParameter.Default.TextBoxMax_C3.Text = "";
            FormParameter.Default.TextBoxMax_C4.Text = "";
            FormParameter.Default.TextBoxMax_C5.Text = "";
            FormParameter.Default.TextBoxMin_C1.Text = "";
            FormParameter.Default.TextBoxMin_C2.Text = "";
            FormParameter.Default.TextBoxMin_C3.Text = "";
            FormParameter.Default.TextBoxMin_C4.Text = "";
            FormParameter.Default.TextBoxMin_C5.Text = "";
        }
    }
}
