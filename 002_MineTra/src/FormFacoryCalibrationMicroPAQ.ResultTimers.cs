using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class FormFacoryCalibrationMicroPAQ : System.Windows.Forms.Form
    {

        public void TextBoxRTDLow_TextChanged(object sender, EventArgs e)
        {
            // Every change is mirrored into the matching box on MicroPAQModul1, so both forms show
            // the same value.
            MicroPAQModul1.TextBoxRTDLow.Text = TextBoxRTDLow.Text;
        }


        public void TextBoxRTDHigh_TextChanged(object sender, EventArgs e)
        {
            MicroPAQModul1.TextBoxRTDHigh.Text = TextBoxRTDHigh.Text;
        }


        public void TextBoxTempLow_TextChanged(object sender, EventArgs e)
        {
            MicroPAQModul1.TextBoxTempLow.Text = TextBoxTempLow.Text;
        }


        public void TextBoxTempHigh_TextChanged(object sender, EventArgs e)
        {
            MicroPAQModul1.TextBoxTempHigh.Text = TextBoxTempHigh.Text;
        }


        public void ButtonDisconnect_Click(object sender, EventArgs e)
        {
            FormConfiSoft.Default.ButtonDisconnect_Click(sender, e);

        }


        /// <summary>
        /// One-shot timer: it disables itself after a single register update, so each enable
        /// recalculates from the range boxes once.
        /// </summary>
        public void TimerWait_Tick(object sender, EventArgs e)
        {
            ModuleXTR108.CalculateCorrXTR108Register(TextBoxUpperRange.Text, TextBoxLowerRange.Text);
            ModuleMicoPAQ.UpDateXTR108Register(1);
            TimerWait.Enabled = false;

        }


        /// <summary>
        /// Same one-shot pattern as TimerWait_Tick, but only the linear upper range is used.
        /// </summary>
        public void TimerWait2_Tick(object sender, EventArgs e)
        {
            ModuleXTR108.CalculateLinCorrXTR108Register(TextBoxUpperRangeLin.Text);
            ModuleMicoPAQ.UpDateXTR108Register(1);
            TimerWait2.Enabled = false;
        }

        public void Label3_Click(object sender, EventArgs e)
        {

        }


        public void LabelMyGainIndex_Click(object sender, EventArgs e)
        {

        }


        public void LabelHighCurrent_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Polls until both temperature boxes hold text, then stops itself and updates the register
        /// once. Only empty ticks add to TimeOutStartButton. The wait ends with STOP on the 21st
        /// empty tick, when the count first exceeds 20.
        /// </summary>
        public void TimerButtonStart_Tick(object sender, EventArgs e)
        {
            string Temp = null;
            string TempLow = null;

            Temp = TextBoxTempHigh.Text;
            TempLow = TextBoxTempLow.Text;

            //Start
            if (string.IsNullOrEmpty(Temp) == false & string.IsNullOrEmpty(TempLow) == false)
            {
                Module1.FinalWriting = false;

                // The timer stops before the calculation, so no later tick repeats the register
                // update.
                TimerButtonStart.Enabled = false;


                ModuleXTR108.CalculatXTR108Register(Temp, TempLow);
                ModuleMicoPAQ.UpDateXTR108Register(1);
            }
            else
            {
                TimeOutStartButton = TimeOutStartButton + 1;
                if (TimeOutStartButton > 20)
                {
                    TimerButtonStart.Enabled = false;

                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        Interaction.MsgBox(" No value in. Can't continue with Start ", MsgBoxStyle.Critical);
                    }

                    LabelMeasuringStatus.Text = "STOP";
                }

            }
        }


        /// <summary>
        /// Same polling as TimerButtonStart_Tick, for the lower and upper range currents, with
        /// TimeoutResult_1 as its counter.
        /// </summary>
        public void TimerResult_1_Tick(object sender, EventArgs e)
        {
            string Result1High;
            string Result1Low;

            Result1High = TextBoxUpperRange.Text;
            Result1Low = TextBoxLowerRange.Text;

            if (string.IsNullOrEmpty(Result1High) == false & string.IsNullOrEmpty(Result1Low) == false)
            {
                Module1.FinalWriting = false;
                TimerResult_1.Enabled = false;

                ModuleXTR108.CalculateCorrXTR108Register(Result1High, Result1Low);
                ModuleMicoPAQ.UpDateXTR108Register(1);

            }
            else
            {
                TimeoutResult_1 = TimeoutResult_1 + 1;
                if (TimeoutResult_1 > 20)
                {
                    TimerResult_1.Enabled = false;

                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        Interaction.MsgBox(" No value in. Can't continue with Result_1 ", MsgBoxStyle.Critical);
                    }

                    LabelMeasuringStatus.Text = "STOP";
                }

            }
        }

        /// <summary>
        /// Same polling, but only the linear upper range has to be filled in.
        /// </summary>
        public void TimerResult_2_Tick(object sender, EventArgs e)
        {
            string Result_2 = null;

            Result_2 = TextBoxUpperRangeLin.Text;

            if (string.IsNullOrEmpty(Result_2) == false)
            {
                Module1.FinalWriting = false;


                TimerResult_2.Enabled = false;

                ModuleXTR108.CalculateLinCorrXTR108Register(Result_2);
                ModuleMicoPAQ.UpDateXTR108Register(1);
            }
            else
            {
                TimeOutResult_2 = TimeOutResult_2 + 1;
                if (TimeOutResult_2 > 20)
                {
                    TimerResult_2.Enabled = false;

                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        Interaction.MsgBox(" No value in. Can't continue with Result_2 ", MsgBoxStyle.Critical);
                    }

                    LabelMeasuringStatus.Text = "STOP";

                }

            }
        }

        public void TextBoxLowerRange_TextChanged(object sender, EventArgs e)
        {
            // The range text is shown both on this form and on MicroPAQModul1.
            LabelLowCurrent.Text = TextBoxLowerRange.Text;
            MicroPAQModul1.LabelLowCurrent.Text = TextBoxLowerRange.Text;
        }


        public void TextBoxUpperRange_TextChanged(object sender, EventArgs e)
        {
            LabelHighCurrent.Text = TextBoxUpperRange.Text;
            MicroPAQModul1.LabelHighCurrent.Text = TextBoxUpperRange.Text;
        }


        public void TextBoxUpperRangeLin_TextChanged(object sender, EventArgs e)
        {
            LabelUpperRangeCurrent.Text = TextBoxUpperRangeLin.Text;
            MicroPAQModul1.LabelUpperRangeCurrent.Text = TextBoxUpperRangeLin.Text;
        }


        public void LabelInf_1_Click(object sender, EventArgs e)
        {

        }


        private void Button1_Click(object sender, EventArgs e)
        {
            FormFluke525A.Default.Show();
        }


        /// <summary>
        /// Acts only when TimerCalibrationModeFloatingZero is 1000. It stops TimerCalibration,
        /// moves the mode to CalibrationStep_1_2_min and starts one measurement. Any other value
        /// returns false and changes nothing.
        /// </summary>
        public bool CalibrationFloating(object sender, EventArgs e)
        {
            bool result = false;
            result = true;
            if (TimerCalibrationModeFloatingZero == 1000)
            {
                LabelNumber.Text = "1";
                TimerCalibration.Enabled = false;
                // The previous mode is saved before the step changes.
                LastTimerCalibrationMode = TimerCalibrationModeFloatingZero;
                TimerCalibrationModeFloatingZero = CalibrationStep_1_2_min;
                ModuleMicoPAQ.RangeIndex = 1;
                ModuleMicoPAQ.SpannIndex = 2;
                ModuleMicoPAQ.GainIndex = 1;
                // The displayed texts are set alongside the index values, not derived from them,
                // so a change to one needs the same change to the other.
                ComboBoxRange.Text = "233 to 1123";
                ComboBoxGain.Text = "6";
                ComboBoxSpann.Text = "Min";

                // The measurement starts from mode 0 with result slot 1.
                DoOneMeasureMode = 0;
                ResultIndex = 1;
                DoOneMeasure(sender, e);

            }
            else
            {

                result = false;
            }
            return result;
        }

        /// <summary>
        /// Repaints the three combo boxes at once, so new texts show even while a timer handler is
        /// still running.
        /// </summary>
        private void UpDateCombobox()
        {
            ComboBoxRange.Update();
            ComboBoxGain.Update();
            ComboBoxSpann.Update();
        }
        

    }
}
