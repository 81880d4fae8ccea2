/*
 * Turns the customer's range settings into calibration values kept in shared static state.
 * AdjustSpan removes a 273 offset and slides the range so its low end sits on an anchor (-40, -20,
 * 0, 20 or 40). It records the slide in ModuleXTR108 and stores PcRangeIndex, PcGainIndex and the
 * span in MyHighBaseSpann. FoundRegisterOffset reduces a low/high pair to its span and, by
 * PcGainIndex, calls a FoundSpannPosition method. That method maps the span to a stepped position
 * in ModuleXTR108.DiffInRange and sets MyErrorCorrectionFactor from MyHighBaseSpann, so it relies
 * on AdjustSpan having run first. GetGainIndex is a separate table lookup that sets CustomTemp and
 * CustomSpann.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace MineTra
{
    internal sealed partial class ModuleMicoPAQ
    {
        /// <summary>
        /// Returns true when the low setting falls in one of five bands. Through the ref parameters
        /// it hands back the slid range with 273 added again. For example, settings "318" and "373"
        /// give 45 and 100. Since 45 is above the anchor 40, both ends move down 5 to 40 and 95,
        /// and ZeroOffset becomes 5 with FloatinZeroPos true. The range index is 5, the outputs are
        /// 313 and 368, and MyHighBaseSpann is 55.
        /// </summary>
        private static bool AdjustSpan(ref int LowValue, ref int HighValue)
        {
            bool success = false;
            // int.Parse throws on text that is not a whole number, and this happens before any
            // shared state below is changed. The bands that follow are tested on these values
            // after the 273 is taken off.
            int lowTemp = int.Parse(ModuleMicoPAQ.CustomerSetting.LowerRange) - 273;
            int highTemp = int.Parse(ModuleMicoPAQ.CustomerSetting.UpperRange) - 273;
            success = true;
            // These are reset first so that a setting matching no band leaves FloatinZeroPos false
            // and ZeroOffset zero rather than values from an earlier call.
            ModuleXTR108.FloatinZeroPos = false;
            ModuleXTR108.ZeroOffset = 0;
            // Bands are tested from the top down and do not overlap, so at most one branch runs.
            // Each band has an anchor at or near its middle, here 40.
            if (lowTemp >= 30 && lowTemp <= 50)
            {
                // Above the anchor the range moves down and FloatinZeroPos is set. At or below it
                // the range moves up and the flag stays false. A low value exactly on the anchor
                // skips its loop, so ZeroOffset stays 0.
                if (lowTemp > 40)
                {
                    ModuleXTR108.FloatinZeroPos = true;
                    // Both ends move by the same step, so the span never changes while ZeroOffset
                    // counts the steps. The band limits keep the count between 0 and 10, and the
                    // loop ends because lowTemp moves toward 40 each pass.
                    while (lowTemp != 40)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        --lowTemp;
                        --highTemp;
                    }
                }
                else
                {
                    ModuleXTR108.FloatinZeroPos = false;
                    // For example, 30 climbs to 40 in 10 steps, so ZeroOffset is 10 and a high end
                    // of 80 becomes 90.
                    while (lowTemp != 40)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        ++lowTemp;
                        ++highTemp;
                    }
                }
                // Range indexes run from 5 for the top band down to 1 for the bottom band, and
                // GetGainIndex_2 receives that index together with the slid high end.
                ModuleMicoPAQ.PcRangeIndex = 5;
                lowTemp += 273;
                highTemp += 273;
                // The high end is passed as text after 273 is added back, so the gain lookup sees
                // the same units the settings were entered in.
                ModuleMicoPAQ.PcGainIndex = ModuleMicoPAQ.GetGainIndex_2(highTemp.ToString(), ModuleMicoPAQ.PcRangeIndex);
            }
            else if (lowTemp >= 10 && lowTemp <= 29)
            {
                // Same pattern with anchor 20 for low values 10 to 29. For example, 25 moves down
                // 5 steps to 20, and 12 moves up 8 steps to 20.
                if (lowTemp > 20)
                {
                    ModuleXTR108.FloatinZeroPos = true;
                    while (lowTemp != 20)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        --lowTemp;
                        --highTemp;
                    }
                }
                else
                {
                    ModuleXTR108.FloatinZeroPos = false;
                    while (lowTemp != 20)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        ++lowTemp;
                        ++highTemp;
                    }
                }
                ModuleMicoPAQ.PcRangeIndex = 4;
                lowTemp += 273;
                highTemp += 273;
                ModuleMicoPAQ.PcGainIndex = ModuleMicoPAQ.GetGainIndex_2(highTemp.ToString(), ModuleMicoPAQ.PcRangeIndex);
            }
            else if (lowTemp >= -10 && lowTemp <= 9)
            {
                // Anchor 0 for low values -10 to 9. For example, 5 moves down 5 steps with
                // FloatinZeroPos true, and -10 moves up 10 steps.
                if (lowTemp > 0)
                {
                    ModuleXTR108.FloatinZeroPos = true;
                    while (lowTemp != 0)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        --lowTemp;
                        --highTemp;
                    }
                }
                else
                {
                    ModuleXTR108.FloatinZeroPos = false;
                    while (lowTemp != 0)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        ++lowTemp;
                        ++highTemp;
                    }
                }
                ModuleMicoPAQ.PcRangeIndex = 3;
                lowTemp += 273;
                highTemp += 273;
                ModuleMicoPAQ.PcGainIndex = ModuleMicoPAQ.GetGainIndex_2(highTemp.ToString(), ModuleMicoPAQ.PcRangeIndex);
            }
            else if (lowTemp >= -30 && lowTemp <= -11)
            {
                // Anchor -20 for low values -30 to -11. For example, -15 is above -20, so it moves
                // down 5 steps.
                if (lowTemp > -20)
                {
                    ModuleXTR108.FloatinZeroPos = true;
                    while (lowTemp != -20)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        --lowTemp;
                        --highTemp;
                    }
                }
                else
                {
                    ModuleXTR108.FloatinZeroPos = false;
                    while (lowTemp != -20)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        ++lowTemp;
                        ++highTemp;
                    }
                }
                ModuleMicoPAQ.PcRangeIndex = 2;
                lowTemp += 273;
                highTemp += 273;
                ModuleMicoPAQ.PcGainIndex = ModuleMicoPAQ.GetGainIndex_2(highTemp.ToString(), ModuleMicoPAQ.PcRangeIndex);
            }
            else if (lowTemp >= -50 && lowTemp <= -31)
            {
                // Anchor -40 for low values -50 to -31. For example, -50 moves up 10 steps to -40,
                // and -31 moves down 9 steps.
                if (lowTemp > -40)
                {
                    ModuleXTR108.FloatinZeroPos = true;
                    while (lowTemp != -40)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        --lowTemp;
                        --highTemp;
                    }
                }
                else
                {
                    ModuleXTR108.FloatinZeroPos = false;
                    while (lowTemp != -40)
                    {
                        ++ModuleXTR108.ZeroOffset;
                        ++lowTemp;
                        ++highTemp;
                    }
                }
                ModuleMicoPAQ.PcRangeIndex = 1;
                lowTemp += 273;
                highTemp += 273;
                ModuleMicoPAQ.PcGainIndex = ModuleMicoPAQ.GetGainIndex_2(highTemp.ToString(), ModuleMicoPAQ.PcRangeIndex);
            }
            else
                success = false;
            // The span equals UpperRange minus LowerRange whichever branch ran, because sliding
            // changes both ends equally. When no band matched, the 273 is not added back, so
            // LowValue and HighValue come back in the shifted units, and PcRangeIndex and
            // PcGainIndex keep their earlier values.
            ModuleMicoPAQ.MyHighBaseSpann = highTemp - lowTemp;
            LowValue = lowTemp;
            HighValue = highTemp;
            return success;
        }

        /// <summary>
        /// Works out the span of a low/high pair whose low end should sit on an anchor. It stores
        /// that span's position for the current PcGainIndex in ModuleXTR108.DiffInRange. It returns
        /// false when the low end is not an anchor or the gain index is outside 1 to 6.
        /// NewZeroIndex and NewIrefIndex are not read here.
        /// </summary>
        private static bool FoundRegisterOffset(
          int Lower,
          int Upper,
          int NewZeroIndex,
          int NewIrefIndex,
          bool FloatinZero)
        {
            bool found = false;
            // The flag starts true and is cleared only by the two default branches below. Neither
            // of them stops the method early.
            found = true;
            // After the 273 is removed, the low value should be one of the anchors that AdjustSpan
            // slides to.
            int myValue = Lower - 273;
            int myBaseResistor = Upper - 273;
            // Each anchor case subtracts the anchor from the shifted high value, so myBaseResistor
            // ends up as Upper minus Lower, the span. For example, 313 and 368 give myValue 40 and
            // myBaseResistor 95 - 40 = 55.
            if (myValue != -40)
            {
                if (myValue != -20)
                {
                    switch (myValue)
                    {
                        case 0:
                            break;
                        case 20:
                            myBaseResistor -= 20;
                            break;
                        case 40:
                            myBaseResistor -= 40;
                            break;
                        // A low value that is not an anchor leaves myBaseResistor as Upper minus
                        // 273, and that value is still passed on below.
                        default:
                            found = false;
                            break;
                    }
                }
                else
                    myBaseResistor += 20;
            }
            else
                myBaseResistor += 40;
            // PcGainIndex is read from shared state, not from the arguments, so it is the value
            // last set through AdjustSpan. The span is passed first, so inside each
            // FoundSpannPosition method it arrives as MyValue and the anchor arrives as
            // MyBaseResistor.
            switch (ModuleMicoPAQ.PcGainIndex)
            {
                case 1:
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA1(myBaseResistor, myValue);
                    break;
                case 2:
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA2(myBaseResistor, myValue);
                    break;
                case 3:
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA3(myBaseResistor, myValue);
                    break;
                case 4:
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA4(myBaseResistor, myValue);
                    break;
                case 5:
                    // Gain 5 has two tables. When FloatinZero is set, the window that starts at 50
                    // is used. Otherwise the FULL window that starts at 39 is used.
                    if (FloatinZero)
                    {
                        ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA5(myBaseResistor, myValue);
                        break;
                    }
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA5_FULL(myBaseResistor, myValue);
                    break;
                case 6:
                    ModuleXTR108.DiffInRange = ModuleMicoPAQ.FoundSpannPosition_PGA6(myBaseResistor, myValue);
                    break;
                // An unknown gain index leaves DiffInRange at whatever it held before.
                default:
                    found = false;
                    break;
            }
            return found;
        }

        /// <summary>
        /// Maps a span of 20 to 38 onto positions 1.0 to 4.6 in steps of 0.2. Anything outside that
        /// window returns 0. The span arrives as MyValue and the anchor as MyBaseResistor, and all
        /// anchors share the same window here.
        /// </summary>
        private static float FoundSpannPosition_PGA6(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            long wholePart = 1;
            // Counting starts at the bottom of the window, where the position is 1.0.
            int currentValue = 20;
            int stepsPerWhole = 5;
            int stepCount = 0;
            float notFound = 0.0f;
            if (MyBaseResistor != 20)
            {
                if (MyBaseResistor != 40)
                {
                    // An out-of-window span returns 0 before MyErrorCorrectionFactor is written,
                    // so the factor keeps its previous value.
                    if (MyValue < 20 || MyValue > 38)
                        return notFound;
                    // The factor is (MyHighBaseSpann - 20) / 18, so it runs from 0 at 20 to 1 at
                    // 38. For example, a span of 27 gives 7/18, about 0.389. It uses the shared
                    // span from AdjustSpan rather than MyValue.
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((20.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -18.0);
                }
                else
                {
                    if (MyValue < 20 || MyValue > 38)
                        return notFound;
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((20.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -18.0);
                }
            }
            else
            {
                // For anchor 20 the window starts at 20, the same value counting starts from. A
                // span of 20 therefore yields 1.0.
                if (MyValue < 20 || MyValue > 38)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((20.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -18.0);
            }
            // The window check guarantees MyValue is at least 20, so this loop reaches it and
            // ends. For example, a span of 27 takes 7 steps: 1.2 through 1.8, then a snap to 2,
            // then 2.2 and 2.4.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.2);
                ++currentValue;
                ++stepCount;
                // Every fifth step the position is reset to the next whole number, which throws
                // away the rounding error that builds up from adding 0.2 in float.
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span from 39 upward onto positions from 1.0 in 0.2 steps. FoundRegisterOffset
        /// uses it for gain 5 when FloatinZero is false. Anchors 20 and 40 allow spans up to 78,
        /// and any other anchor allows up to 77. Out-of-window spans return 0.
        /// </summary>
        private static float FoundSpannPosition_PGA5_FULL(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 39;
            int stepsPerWhole = 5;
            int stepCount = 0;
            float notFound = 0.0f;
            if (MyBaseResistor != 20)
            {
                if (MyBaseResistor != 40)
                {
                    // For anchors other than 20 and 40 the window is 39 to 77. The factor
                    // (MyHighBaseSpann - 39) / 38 goes from 0 at 39 to 1 at 77.
                    if (MyValue < 39 || MyValue > 77)
                        return notFound;
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((39.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -38.0);
                }
                else
                {
                    if (MyValue < 39 || MyValue > 78)
                        return notFound;
                    // Anchors 20 and 40 stretch the window to 78, so the divisor is 39 and the
                    // factor reaches 1 at 78.
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((39.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -39.0);
                }
            }
            else
            {
                if (MyValue < 39 || MyValue > 78)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((39.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -39.0);
            }
            // For example, a span of 50 is 11 steps above 39: 5 steps snap to 2, 10 steps snap to
            // 3, and one more step gives 3.2.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.2);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span from 50 upward onto positions from 1.0 in 0.2 steps. FoundRegisterOffset
        /// uses it for gain 5 when FloatinZero is set. The upper limit is 78 for anchors 20 and 40
        /// and 77 for the others. Out-of-window spans return 0.
        /// </summary>
        private static float FoundSpannPosition_PGA5(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 50;
            int stepsPerWhole = 5;
            int stepCount = 0;
            float notFound = 0.0f;
            if (MyBaseResistor != 20)
            {
                if (MyBaseResistor != 40)
                {
                    if (MyValue < 50 || MyValue > 77)
                        return notFound;
                    // The factor is (MyHighBaseSpann - 50) / 27, so it is 0 at 50 and 1 at 77. For
                    // example, a span of 63 gives about 0.481.
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((50.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -27.0);
                }
                else
                {
                    if (MyValue < 50 || MyValue > 78)
                        return notFound;
                    // With anchor 20 or 40 the window ends at 78, so the divisor becomes 28.
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((50.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -28.0);
                }
            }
            else
            {
                if (MyValue < 50 || MyValue > 78)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((50.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -28.0);
            }
            // For example, a span of 63 is 13 steps above 50, which gives 1 + 13 × 0.2 = 3.6 after
            // two snaps, to 2 and then 3.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.2);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span of roughly 78 to 157 onto positions from 1.0 in 0.2 steps. Both the starting
        /// value and the upper limit depend on the anchor. In each branch the factor is 0 at the
        /// starting value and 1 at that branch's upper limit. Out-of-window spans return 0.
        /// </summary>
        private static float FoundSpannPosition_PGA4(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 78;
            int stepsPerWhole = 5;
            int stepCount = 0;
            float notFound = 0.0f;
            // The anchors give these windows: -40 gives 78 to 154, 20 gives 79 to 156, 40 gives 79
            // to 157, and any other anchor gives 78 to 155. The position is 1.0 at whichever
            // starting value applies.
            if (MyBaseResistor != -40)
            {
                if (MyBaseResistor != 20)
                {
                    if (MyBaseResistor != 40)
                    {
                        currentValue = 78;
                        if (MyValue < 78 || MyValue > 155)
                            return notFound;
                        ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((78.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -77.0);
                    }
                    else
                    {
                        // With anchor 40, both the counting start and the factor's zero point move
                        // up to 79. For example, a span of 157 gives (157 - 79) / 78 = 1.
                        currentValue = 79;
                        if (MyValue < 79 || MyValue > 157)
                            return notFound;
                        ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((79.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -78.0);
                    }
                }
                else
                {
                    currentValue = 79;
                    if (MyValue < 79 || MyValue > 156)
                        return notFound;
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((79.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -77.0);
                }
            }
            else
            {
                currentValue = 78;
                if (MyValue < 78 || MyValue > 154)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((78.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -76.0);
            }
            // For example, anchor 0 with a span of 100 starts at 78 and takes 22 steps, which
            // gives 1 + 22 × 0.2 = 5.4.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.2);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span of roughly 155 to 315 onto positions from 1.0 in 0.2 steps. Both the
        /// starting value and the upper limit depend on the anchor. Out-of-window spans return 0
        /// and leave MyErrorCorrectionFactor unchanged.
        /// </summary>
        private static float FoundSpannPosition_PGA3(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 156;
            int stepsPerWhole = 5;
            int stepCount = 0;
            float notFound = 0.0f;
            // The anchors give these windows: -40 gives 155 to 307, -20 gives 156 to 309, 20 gives
            // 157 to 313, 40 gives 158 to 315, and any other anchor gives 156 to 311.
            if (MyBaseResistor != -40)
            {
                if (MyBaseResistor != -20)
                {
                    if (MyBaseResistor != 20)
                    {
                        if (MyBaseResistor != 40)
                        {
                            currentValue = 156;
                            if (MyValue < 156 || MyValue > 311)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((156.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -155.0);
                        }
                        else
                        {
                            currentValue = 158;
                            if (MyValue < 158 || MyValue > 315)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((158.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -157.0);
                        }
                    }
                    else
                    {
                        currentValue = 157;
                        if (MyValue < 157 || MyValue > 313)
                            return notFound;
                        ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((157.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -156.0);
                    }
                }
                else
                {
                    currentValue = 156;
                    if (MyValue < 156 || MyValue > 309)
                        return notFound;
                    // In this branch the factor uses 155 as its zero point while counting starts
                    // at 156. So a span of 156 gives about 0.0065 here, and a span of 309 gives 1.
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((155.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -154.0);
                }
            }
            else
            {
                currentValue = 155;
                if (MyValue < 155 || MyValue > 307)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((155.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -152.0);
            }
            // Each step adds 0.2 with a snap every fifth step. For example, anchor 0 with a span
            // of 200 takes 44 steps from 156, which gives 9.8.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.2);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span of roughly 308 to 628 onto positions from 1.0. The steps are 0.1 wide, and
        /// the position snaps to a whole number every tenth step. Out-of-window spans return 0.
        /// </summary>
        private static float FoundSpannPosition_PGA2(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 312;
            int stepsPerWhole = 10;
            int stepCount = 0;
            float notFound = 0.0f;
            // The anchors give these windows: -40 gives 308 to 613, -20 gives 310 to 617, 20 gives
            // 314 to 624, 40 gives 316 to 628, and any other anchor gives 312 to 620. In each, the
            // factor runs from 0 at the start to 1 at the top.
            if (MyBaseResistor != -40)
            {
                if (MyBaseResistor != -20)
                {
                    if (MyBaseResistor != 20)
                    {
                        if (MyBaseResistor != 40)
                        {
                            currentValue = 312;
                            if (MyValue < 312 || MyValue > 620)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((312.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -308.0);
                        }
                        else
                        {
                            currentValue = 316;
                            if (MyValue < 316 || MyValue > 628)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((316.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -312.0);
                        }
                    }
                    else
                    {
                        currentValue = 314;
                        if (MyValue < 314 || MyValue > 624)
                            return notFound;
                        ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((314.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -310.0);
                    }
                }
                else
                {
                    currentValue = 310;
                    if (MyValue < 310 || MyValue > 617)
                        return notFound;
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((310.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -307.0);
                }
            }
            else
            {
                currentValue = 308;
                if (MyValue < 308 || MyValue > 613)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((308.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -305.0);
            }
            // For example, anchor 0 with a span of 337 starts at 312 and takes 25 steps: two snaps
            // bring it to 3, then five 0.1 steps give 3.5.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.1);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Maps a span of roughly 614 to 890 onto positions from 1.0 in 0.1 steps, snapping every
        /// tenth step. The window narrows as the anchor rises. Out-of-window spans return 0.
        /// </summary>
        private static float FoundSpannPosition_PGA1(int MyValue, int MyBaseResistor)
        {
            float position = 1f;
            int wholePart = 1;
            int currentValue = 621;
            int stepsPerWhole = 10;
            int stepCount = 0;
            float notFound = 0.0f;
            // The anchors give these windows: -40 gives 614 to 890, -20 gives 618 to 870, 20 gives
            // 625 to 830, 40 gives 629 to 810, and any other anchor gives 621 to 850. The factor
            // divisor is the width of that window.
            if (MyBaseResistor != -40)
            {
                if (MyBaseResistor != -20)
                {
                    if (MyBaseResistor != 20)
                    {
                        if (MyBaseResistor != 40)
                        {
                            currentValue = 621;
                            if (MyValue < 621 || MyValue > 850)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((621.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -229.0);
                        }
                        else
                        {
                            currentValue = 629;
                            if (MyValue < 629 || MyValue > 810)
                                return notFound;
                            ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((629.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -181.0);
                        }
                    }
                    else
                    {
                        currentValue = 625;
                        if (MyValue < 625 || MyValue > 830)
                            return notFound;
                        ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((625.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -205.0);
                    }
                }
                else
                {
                    currentValue = 618;
                    if (MyValue < 618 || MyValue > 870)
                        return notFound;
                    ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((618.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -252.0);
                }
            }
            else
            {
                currentValue = 614;
                if (MyValue < 614 || MyValue > 890)
                    return notFound;
                ModuleMicoPAQ.MyErrorCorrectionFactor = (float)((614.0 - (double)ModuleMicoPAQ.MyHighBaseSpann) / -276.0);
            }
            // For example, anchor 40 with a span of 700 starts at 629 and takes 71 steps: seven
            // snaps bring it to 8, and one more step gives 8.1.
            while (currentValue != MyValue)
            {
                position = (float)(position + 0.1);
                ++currentValue;
                ++stepCount;
                if (stepCount == stepsPerWhole)
                {
                    stepCount = 0;
                    ++wholePart;
                    position = (float)wholePart;
                }
            }
            return position;
        }

        /// <summary>
        /// Finds which band a high value falls in for range cases 1 to 5, the same values
        /// AdjustSpan stores in PcRangeIndex. It returns the gain index of the first matching band:
        /// 6 for the lowest band, down to 1 for bands topping out at 1123. It returns 0 when
        /// nothing matches.
        /// </summary>
        private static int GetGainIndex(string InputHighRange, int Range)
        {
            int gainIndex = 0;
            switch (Range)
            {
                case 1:
                    // Conversion.Val reads the leading number of the text and gives 0 when there
                    // is none. So non-numeric input matches no band here, and the method returns
                    // 0.
                    if (Conversion.Val("243") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("261"))
                    {
                        // CustomTemp is the distance from the value up to the band's top,
                        // truncated by the int cast, and CustomSpann is the band's width. For
                        // example, "250" in range 1 gives 261 - 250 = 11, a width of 18, and gain
                        // 6.
                        ModuleMicoPAQ.CustomTemp = (int)((261.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 18;
                        gainIndex = 6;
                        break;
                    }
                    // The bands are tested in rising order, and whole numbers from the lowest band
                    // up to 1123 each fall into one band. A fractional value between two bands,
                    // such as 261.5, matches neither.
                    if (Conversion.Val("262") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("299"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((299.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 37;
                        gainIndex = 5;
                        break;
                    }
                    if (Conversion.Val("300") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("376"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((376.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 76;
                        gainIndex = 4;
                        break;
                    }
                    if (Conversion.Val("377") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("530"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((530.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 153;
                        gainIndex = 3;
                        break;
                    }
                    if (Conversion.Val("531") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("835"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((835.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 304;
                        gainIndex = 2;
                        break;
                    }
                    if (Conversion.Val("836") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("1123"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((1123.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 287;
                        gainIndex = 1;
                        break;
                    }
                    // When no band matches, gainIndex stays 0 and CustomTemp and CustomSpann keep
                    // their previous values.
                    break;
                case 2:
                    if (Conversion.Val("268") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("286"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((286.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 18;
                        gainIndex = 6;
                        break;
                    }
                    if (Conversion.Val("287") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("325"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((325.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 38;
                        gainIndex = 5;
                        break;
                    }
                    if (Conversion.Val("326") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("402"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((402.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 76;
                        gainIndex = 4;
                        break;
                    }
                    if (Conversion.Val("403") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("557"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((557.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 154;
                        gainIndex = 3;
                        break;
                    }
                    if (Conversion.Val("558") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("864"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((864.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 306;
                        gainIndex = 2;
                        break;
                    }
                    if (Conversion.Val("865") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("1123"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((1123.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 258;
                        gainIndex = 1;
                        break;
                    }
                    break;
                case 3:
                    if (Conversion.Val("293") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("311"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((311.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 18;
                        gainIndex = 6;
                        break;
                    }
                    if (Conversion.Val("312") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("350"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((350.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 38;
                        gainIndex = 5;
                        break;
                    }
                    if (Conversion.Val("351") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("428"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((428.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 77;
                        gainIndex = 4;
                        break;
                    }
                    if (Conversion.Val("429") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("584"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((584.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 155;
                        gainIndex = 3;
                        break;
                    }
                    if (Conversion.Val("585") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("893"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((893.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 308;
                        gainIndex = 2;
                        break;
                    }
                    if (Conversion.Val("894") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("1123"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((1123.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 229;
                        gainIndex = 1;
                        break;
                    }
                    break;
                // Range 4's bands start 25 above range 3's, as each range's do above the one
                // before it. The bands that top out at 1123 shrink correspondingly.
                case 4:
                    if (Conversion.Val("318") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("337"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((337.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 19;
                        gainIndex = 6;
                        break;
                    }
                    if (Conversion.Val("338") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("376"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((376.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 38;
                        gainIndex = 5;
                        break;
                    }
                    if (Conversion.Val("377") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("455"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((455.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 78;
                        gainIndex = 4;
                        break;
                    }
                    if (Conversion.Val("456") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("611"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((611.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 155;
                        gainIndex = 3;
                        break;
                    }
                    if (Conversion.Val("612") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("923"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((923.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 311;
                        gainIndex = 2;
                        break;
                    }
                    if (Conversion.Val("924") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("1123"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((1123.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 199;
                        gainIndex = 1;
                        break;
                    }
                    break;
                case 5:
                    if (Conversion.Val("343") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("362"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((362.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 19;
                        gainIndex = 6;
                        break;
                    }
                    // For example, "368" falls in 363 to 402, which gives CustomTemp 34,
                    // CustomSpann 39 and gain 5.
                    if (Conversion.Val("363") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("402"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((402.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 39;
                        gainIndex = 5;
                        break;
                    }
                    if (Conversion.Val("403") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("481"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((481.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 78;
                        gainIndex = 4;
                        break;
                    }
                    if (Conversion.Val("482") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("639"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((639.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 157;
                        gainIndex = 3;
                        break;
                    }
                    if (Conversion.Val("640") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("953"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((953.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 313;
                        gainIndex = 2;
                        break;
                    }
                    // This band and the one above share 953. Because the previous test runs first,
                    // 953 itself gets gain 2 with CustomTemp 0.
                    if (Conversion.Val("953") <= Conversion.Val(InputHighRange) && Conversion.Val(InputHighRange) <= Conversion.Val("1123"))
                    {
                        ModuleMicoPAQ.CustomTemp = (int)((1123.0 - Conversion.Val(InputHighRange)));
                        ModuleMicoPAQ.CustomSpann = 170;
                        gainIndex = 1;
                        break;
                    }
                    break;
                // A range outside 1 to 5 returns 0. The message box appears only when the
                // calibration form's message checkbox is ticked.
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Error in GetGainIndex");
                        break;
                    }
                    break;
            }
            return gainIndex;
        }
    }
}
