using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
    public partial class FormFacoryCalibrationMicroPAQ : System.Windows.Forms.Form
    {
        #region Calibration form timer

        public void TimerCalibration_Tick(object sender, System.EventArgs e)
        {
            int i = 0;
            TimeOutStateMaskin = TimeOutStateMaskin + 1L;
            if (TimeOutStateMaskin > 4000L)
            {
                TimeOutStateMaskin = 0L;
                FormCalibrationControl.Default.TextBoxTimeOut.Text = "TimeOut";
                CalibrationError = 6;
                TimerCalibrationMode = CalibrationErrorHandler;
            }
            else
            {
                FormCalibrationControl.Default.TextBoxTimeOut.Text = Convert.ToString(TimeOutStateMaskin);
            }

            switch (TimerCalibrationMode)
            {
                case 50000:
                    if (CalibrationFloating(sender, e) == false)
                    {
                        CalibrationError = 2;
                        TimerCalibrationMode = CalibrationErrorHandler;
                    }
                    break;

                case 0:
                    FormCommunication.Default.Show();
                    ModuleMicoPAQ.CalibrationStatusLineChanged(FormCalibrationControl.Default.Calibration_201_Run_Init);
                    TryAgainCounter = 0;
                    TimerCalibrationMode = 10;

                    if (StartCalibration201.Default.RadioButtonMartel.Checked == false)
                    {
                        FormFluke525A.Default.TextBoxControl.Text = "REMOTE";
                        FormFluke525A.Default.ButtonDirectCommand_Click(sender, e);
                    }
                    else
                    {
                        FormMartel3001.Default.TextBoxControl.Text = "REMOTE";
                        FormMartel3001.Default.ButtonDirectCommand_Click(sender, e);
                        FormMartel3001.Default.RadioButtonOn.Checked = true;
                    }
                    break;

                case 10:

                    ModuleMicoPAQ.NewDevice = false;
                    TimerCalibrationMode = 20;
                    for (i = 0; i <= 61; i++)
                    {
                        ModuleMicoPAQ.TestResult[i].Range = "0";
                        ModuleMicoPAQ.TestResult[i].Gain = "0";
                        ModuleMicoPAQ.TestResult[i].Spann = "0";
                        ModuleMicoPAQ.TestResult[i].Result_1 = "0";
                        ModuleMicoPAQ.TestResult[i].Result_2 = "0";
                        ModuleMicoPAQ.TestResult[i].Result_3 = "0";
                        ModuleMicoPAQ.TestResult[i].Result_4 = "0";
                    }

                    ResultIndex = 0;

                    FormCalibrationControl.Default.RichTextBoxInfo.ScrollToCaret();
                    if (FormCalibrationControl.Default.ComboBoxTypeOf201.Text == "OEM 201 - Fixed Flex")
                    {
                        try
                        {
                            LowCalibrationPoint = Convert.ToDouble(FormCalibrationControl.Default.TextBoxOPCLow.Text);
                            HighCalibrationPoint = Convert.ToDouble(FormCalibrationControl.Default.TextBoxOCPHigh.Text);
                            LowCalibrationPoint = (float)LowCalibrationPoint + 273.15;
                            HighCalibrationPoint = (float)HighCalibrationPoint + 273.15;
                        }

                        catch (Exception)
                        {
                            CalibrationError = 18;
                            TimerCalibrationMode = CalibrationErrorHandler;
                        }
                    }
                    break;
                case 20:
                    TextBoxErrorCode.Text = "";
                    Module1.WriteSharpAndCustum = "";
                    TimerCalibrationMode = CalibrationInitObject;
                    ModuleMicoPAQ.SetupProductParameters(FormCalibrationControl.Default.ComboBoxTypeOf201.Text);
                    TimOutCommunication = 0;
                    LastTimerCalibrationMode = 0;

                    ButtonInitialMicroPAQ_Click(sender, e);
                    break;

                case 30:
                    if (TextBoxStatus.Text == "READY 4")
                    {
                        TimerCalibrationMode = CalibrationInitObjectReady;
                    }
                    else if (TextBoxStatus.Text == "ERROR")
                    {
                        CalibrationError = 5;
                        TimerCalibrationMode = CalibrationErrorHandler;
                    }
                    else
                    {
                        TimOutCommunication = TimOutCommunication + 1;
                        if (TimOutCommunication > 2500)
                        {
                            CalibrationError = 5;
                            TimerCalibrationMode = CalibrationErrorHandler;
                        }
                    }
                    break;

                case 40:
                    TimerCalibrationMode = CalibrationWarmingUp;
                    break;

                case 50:
                    ModuleMicoPAQ.CalibrationStatusLineChanged(FormCalibrationControl.Default.Calibration_201_Run_WarmUp);
                    LastTimerCalibrationMode = CalibrationWarmingUp;
                    TimeOutStateMaskin = 0L;
                    TimerCalibration.Enabled = false;
                    TimerCalibrationMode = CalibrationWarmingUp_Wait;
                    WarmingUpStateMode = WarmingUpStateDef.Init;
                    WarmingUpStateTimeoutCounter = 0;
                    TimerWarmingUp.Interval = CalibrationTimerSetupDevice;
                    TimerWarmingUp.Enabled = true;
                    break;

                case 1000:
                    LabelNumber.Text = "1";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = 1000;
                    TimerCalibrationMode = CalibrationStep_1_2_min;
                    ModuleMicoPAQ.RangeIndex = 1;
                    ModuleMicoPAQ.GainIndex = 6;
                    ModuleMicoPAQ.SpannIndex = 2;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {

                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 1;
                    DoOneMeasure(sender, e);
                    break;

                case 1001:
                    LabelNumber.Text = "2";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 2;
                    DoOneMeasure(sender, e);
                    break;

                case 1002:
                    LabelNumber.Text = "3";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 3;
                    DoOneMeasure(sender, e);
                    break;

                case 1003:
                    LabelNumber.Text = "4";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 4;
                    DoOneMeasure(sender, e);
                    break;

                case 1004:
                    LabelNumber.Text = "5";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = 2000;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 5;
                    DoOneMeasure(sender, e);
                    break;

                case 2000:
                    LabelNumber.Text = "6";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 6;
                    DoOneMeasure(sender, e);
                    break;

                case 2001:
                    LabelNumber.Text = "7";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 7;
                    DoOneMeasure(sender, e);
                    break;

                case 2002:
                    LabelNumber.Text = "8";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 8;
                    DoOneMeasure(sender, e);
                    break;

                case 2003:
                    LabelNumber.Text = "9";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_1_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 9;
                    DoOneMeasure(sender, e);
                    break;

                case 2004:
                    LabelNumber.Text = "10";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_1_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "6";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 10;
                    DoOneMeasure(sender, e);
                    break;

                case 3000:
                    LabelNumber.Text = "11";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_2_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 11;
                    DoOneMeasure(sender, e);
                    break;

                case 3001:
                    LabelNumber.Text = "12";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 12;
                    DoOneMeasure(sender, e);
                    break;

                case 3002:
                    LabelNumber.Text = "13";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 13;
                    DoOneMeasure(sender, e);
                    break;

                case 3003:
                    LabelNumber.Text = "14";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 14;
                    DoOneMeasure(sender, e);
                    break;

                case 3004:
                    LabelNumber.Text = "15";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_1_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 15;
                    DoOneMeasure(sender, e);
                    break;

                case 4000:
                    LabelNumber.Text = "16";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 16;
                    DoOneMeasure(sender, e);
                    break;

                case 4001:
                    LabelNumber.Text = "17";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 17;
                    DoOneMeasure(sender, e);
                    break;

                case 4002:
                    LabelNumber.Text = "18";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 18;
                    DoOneMeasure(sender, e);
                    break;

                case 4003:
                    LabelNumber.Text = "19";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_2_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 19;
                    DoOneMeasure(sender, e);
                    break;

                case 4004:
                    LabelNumber.Text = "20";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_1_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "5";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 20;
                    DoOneMeasure(sender, e);
                    break;

                case 5000:
                    LabelNumber.Text = "21";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_2_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 21;
                    DoOneMeasure(sender, e);
                    break;

                case 5001:
                    LabelNumber.Text = "22";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 22;
                    DoOneMeasure(sender, e);
                    break;

                case 5002:
                    LabelNumber.Text = "23";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 23;
                    DoOneMeasure(sender, e);
                    break;

                case 5003:
                    LabelNumber.Text = "24";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 24;
                    DoOneMeasure(sender, e);
                    break;

                case 5004:
                    LabelNumber.Text = "25";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_1_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 25;
                    DoOneMeasure(sender, e);
                    break;

                case 6000:
                    LabelNumber.Text = "26";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 26;
                    DoOneMeasure(sender, e);
                    break;

                case 6001:
                    LabelNumber.Text = "27";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 27;
                    DoOneMeasure(sender, e);
                    break;

                case 6002:
                    LabelNumber.Text = "28";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 28;
                    DoOneMeasure(sender, e);
                    break;

                case 6003:
                    LabelNumber.Text = "29";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_3_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 29;
                    DoOneMeasure(sender, e);
                    break;

                case 6004:
                    LabelNumber.Text = "30";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_1_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "4";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 30;
                    DoOneMeasure(sender, e);
                    break;

                case 7000:
                    LabelNumber.Text = "31";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_2_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 31;
                    DoOneMeasure(sender, e);
                    break;

                case 7001:
                    LabelNumber.Text = "32";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 32;
                    DoOneMeasure(sender, e);
                    break;

                case 7002:
                    LabelNumber.Text = "33";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 33;
                    DoOneMeasure(sender, e);
                    break;

                case 7003:
                    LabelNumber.Text = "34";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 34;
                    DoOneMeasure(sender, e);
                    break;

                case 7004:
                    LabelNumber.Text = "35";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_1_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 35;
                    DoOneMeasure(sender, e);
                    break;

                case 8000:
                    LabelNumber.Text = "36";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 36;
                    DoOneMeasure(sender, e);
                    break;

                case 8001:
                    LabelNumber.Text = "37";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 37;
                    DoOneMeasure(sender, e);
                    break;

                case 8002:
                    LabelNumber.Text = "38";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 38;
                    DoOneMeasure(sender, e);
                    break;

                case 8003:
                    LabelNumber.Text = "39";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_4_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 39;
                    DoOneMeasure(sender, e);
                    break;

                case 8004:
                    LabelNumber.Text = "40";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_1_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "3";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 40;
                    DoOneMeasure(sender, e);
                    break;

                case 9000:
                    LabelNumber.Text = "41";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_2_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 41;
                    DoOneMeasure(sender, e);
                    break;

                case 9001:
                    LabelNumber.Text = "42";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 42;
                    DoOneMeasure(sender, e);
                    break;

                case 9002:
                    LabelNumber.Text = "43";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 43;
                    DoOneMeasure(sender, e);
                    break;

                case 9003:
                    LabelNumber.Text = "44";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 44;
                    DoOneMeasure(sender, e);
                    break;

                case 9004:
                    LabelNumber.Text = "45";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_1_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 45;
                    DoOneMeasure(sender, e);
                    break;

                case 10000:
                    LabelNumber.Text = "46";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 46;
                    DoOneMeasure(sender, e);
                    break;

                case 10001:
                    LabelNumber.Text = "47";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 47;
                    DoOneMeasure(sender, e);
                    break;

                case 10002:
                    LabelNumber.Text = "48";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 48;
                    DoOneMeasure(sender, e);
                    break;

                case 10003:
                    LabelNumber.Text = "49";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_5_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 49;
                    DoOneMeasure(sender, e);
                    break;

                case 10004:
                    LabelNumber.Text = "50";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_1_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "2";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 50;
                    DoOneMeasure(sender, e);
                    break;

                case 11000:
                    LabelNumber.Text = "51";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_2_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 51;
                    DoOneMeasure(sender, e);
                    break;

                case 11001:
                    LabelNumber.Text = "52";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_3_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 52;
                    DoOneMeasure(sender, e);
                    break;

                case 11002:
                    LabelNumber.Text = "53";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_4_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 53;
                    DoOneMeasure(sender, e);
                    break;

                case 11003:
                    LabelNumber.Text = "54";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_5_min;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 54;
                    DoOneMeasure(sender, e);
                    break;

                case 11004:
                    LabelNumber.Text = "55";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_1_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 55;
                    DoOneMeasure(sender, e);
                    break;

                case 12000:
                    LabelNumber.Text = "56";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_2_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(1)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 56;
                    DoOneMeasure(sender, e);
                    break;

                case 12001:
                    LabelNumber.Text = "57";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_3_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(2)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 57;
                    DoOneMeasure(sender, e);
                    break;

                case 12002:
                    LabelNumber.Text = "58";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_4_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(3)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 58;
                    DoOneMeasure(sender, e);
                    break;

                case 12003:
                    LabelNumber.Text = "59";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_6_5_max;
                    if (string.IsNullOrEmpty(UpDateComboRange(4)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 59;
                    DoOneMeasure(sender, e);
                    break;

                case 12004:
                    LabelNumber.Text = "60";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_DEFAULT;
                    if (string.IsNullOrEmpty(UpDateComboRange(5)))
                    {
                        Interaction.MsgBox(" Fatal Error in UpdateComboRange / Return value = Empthy ", MsgBoxStyle.OkOnly, null);
                    }
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Max";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 60;
                    DoOneMeasure(sender, e);
                    break;

                case 13000:
                    LabelNumber.Text = "61";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_Eeprom;
                    ErrorCounterWritingEEprom = 0;

                    ComboBoxRange.Text = "DEFAULT";
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 61;
                    DoOneMeasure(sender, e);
                    break;

                case 13500:
                    LabelNumber.Text = "61";
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = false;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_OPC_2;

                    ErrorCounterWritingEEprom = 0;
                    ComboBoxRange.Text = "273 to 1123";
                    ComboBoxRange.Text = "DEFAULT";
                    ComboBoxRange.Update();
                    ComboBoxGain.Text = "1";
                    ComboBoxSpann.Text = "Min";
                    UpDateCombobox();
                    DoOneMeasureMode = 0;
                    ResultIndex = 61;
                    DoOneMeasure(sender, e);
                    break;
                
                //*** Writing One-point to EEprom ***********************
                case 13501:
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN " + LabelNumber.Text);
                    TimerCalibration.Enabled = true;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    TimerCalibrationMode = CalibrationStep_OPC_3;

                    ErrorCounterWritingEEprom = 0;
                    TimeOutStateMaskin = 0;
                    TimOutCommunication = 0;
                    TextBoxStatus.Text = "WAIT";
                    ModuleMicoPAQ.WriteOnePointRegToEEprom();
                    break;

                case 13502:
                    if (TextBoxStatus.Text == "READY")
                    {
                        TimerCalibrationMode = CalibrationCorrectionByte_OK;
                    }
                    else if (TextBoxStatus.Text == "ERROR")
                    {
                        CalibrationError = 5;
                        TimerCalibrationMode = CalibrationErrorHandler;
                    }
                    else
                    {
                        TimOutCommunication = TimOutCommunication + 1;
                        if (TimOutCommunication > 2500)
                        {
                            CalibrationError = 5;
                            TimerCalibrationMode = CalibrationErrorHandler;
                        }
                    }
                    break;

                case 14000:
                    LabelNumber.Text = "";
                    TimeOutStateMaskin = 0;
                    LastTimerCalibrationMode = TimerCalibrationMode;
                    FormCalibrationControl.Default.WritEEProm();
                    TimerCalibrationMode = CalibrationStep_Eeprom_Wait;
                    ButtonFinal_Click(sender, e);
                    break;

                case 14001:
                    if (TextBoxStatus.Text != "WAIT")
                    {

                        if (TextBoxStatus.Text == "ERROR")
                        {
                            ErrorCounterWritingEEprom = ErrorCounterWritingEEprom + 1;
                            if (ErrorCounterWritingEEprom >= 3)
                            {
                                CalibrationError = 3;
                                TimerCalibrationMode = CalibrationErrorHandler;
                            }
                            else
                            {
                                TextBoxErrorCode.Text = "TRY " + Convert.ToString(ErrorCounterWritingEEprom);
                                TimerCalibrationMode = CalibrationStep_Eeprom;
                            }
                        }
                        else
                        {
                            TimerCalibrationMode = CalibrationStep_Eeprom_Ready;


                            ModuleMicoPAQ.CalibrationStatusLineChanged("RUN PROGRAM EE PROM");
                            switch (ModuleMicoPAQ.TypeOf201)
                            {
                                case "SPI":
                                    TimerCalibrationMode = CalibrationStep_Eeprom_Ready;
                                    break;

                                case "RS485":
                                    TimerCalibrationMode = CalibrationStep_Eeprom_WritingBlock;
                                    FormCalibrationControl.Default.TimerEEProm.Enabled = false;
                                    BlockCounter = 1;
                                    ErrorCounter = 0;
                                    break;

                                default:
                                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                                    {
                                        MessageBox.Show("Fatal Error in TimerCalibration_Tick");
                                    }
                                    break;
                            }
                        }
                    }
                    break;

                case 14003:
                    string SendString = "";
                    TextBoxStatus.Text = "WAIT";
                    TimerCalibrationMode = CalibrationStep_Eeprom_WritingBlock_Wait;
                    switch (BlockCounter)
                    {
                        case 1:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("02", SendString);
                            break;

                        case 2:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("04", SendString);
                            break;

                        case 3:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("06", SendString);
                            break;

                        case 4:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("08", SendString);
                            break;

                        case 5:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("0A", SendString);
                            break;

                        case 6:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("0C", SendString);
                            break;

                        case 7:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("0E", SendString);
                            break;

                        case 8:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("10", SendString);
                            break;

                        case 9:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("12", SendString);
                            break;

                        case 10:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("14", SendString);
                            break;

                        case 11:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("16", SendString);
                            break;

                        case 12:
                            SendString = ModuleMicoPAQ.CalibrationString.Substring(0, 64);
                            ModuleMicoPAQ.WriteCalibrationBlockEEprom("18", SendString);
                            break;

                        default:
                            TimerCalibrationMode = CalibrationErrorHandler;
                            CalibrationError = 4;
                            break;
                    }
                    break;

                case 14004:
                    if (TextBoxStatus.Text != "WAIT")
                    {
                        if (TextBoxStatus.Text == "READY")
                        {
                            ErrorCounter = 0;
                            ModuleMicoPAQ.CalibrationString = ModuleMicoPAQ.CalibrationString.Substring(64);

                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Block " + Convert.ToString(BlockCounter) + " Ready\r\n");
                            BlockCounter++;
                            if (BlockCounter > 12)
                            {
                                TimerCalibrationMode = CalibrationStep_Eeprom_Ready;
                            }
                            else
                            {
                                TimerCalibrationMode = CalibrationStep_Eeprom_WritingBlock;
                            }
                        }
                        else
                        {
                            TimerCalibrationMode = CalibrationStep_Eeprom_WritingBlock;
                            ErrorCounter++;
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText("BlockError " + BlockCounter.ToString() + " Try = " + ErrorCounter + " ReWrte ");
                            if (ErrorCounter > 3)
                            {
                                TimerCalibrationMode = CalibrationErrorHandler;
                                CalibrationError = 3;
                            }
                        }
                    }
                    break;

                case 14011:
                    TimeOutStateMaskin = 0;
                    ErrorCounter = 0;
                    TimerCalibrationMode = CalibrationStep_ReadFactoryData;
                    ModuleMicoPAQ.CalibrationStatusLineChanged(FormCalibrationControl.Default.Calibration_201_Run_Control_EEprom);
                    break;


                case 15000:
                    ModuleMicoPAQ.CalibrationStatusLineChanged(FormCalibrationControl.Default.Calibration_201_Run_Control_EEprom);
                    FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Reading factory data ");
                    LastTimerCalibrationMode = CalibrationStep_ReadFactoryData;
                    TextBoxStatus.Text = "WAIT";
                    TextBoxStatus.Update();
                    TimerCalibrationMode = CalibrationStep_ReadFactoryData;
                    SaveFacoryId = FormCalibration.Default.TextBoxFactoryId.Text;
                    SaveProductId = FormCalibration.Default.TextBoxProductId.Text;
                    SaveSoftware = FormCalibration.Default.TextBoxSoftWare.Text;
                    SavePcNumber = FormCalibration.Default.TextBoxPcNumber.Text;
                    SaveEEName = ModuleMicoPAQ.PRODUCT_NAME;
                    FormCalibration.Default.TextBoxFactoryId.Text = "";
                    FormCalibration.Default.TextBoxFactoryId.Update();
                    FormCalibration.Default.TextBoxProductId.Text = "";
                    FormCalibration.Default.TextBoxProductId.Update();
                    FormCalibration.Default.TextBoxSoftWare.Text = "";
                    FormCalibration.Default.TextBoxSoftWare.Update();
                    FormCalibration.Default.TextBoxPcNumber.Text = "";
                    FormCalibration.Default.TextBoxPcNumber.Update();
                    FormCalibration.Default.TextBoxEEName.Text = "";
                    FormCalibration.Default.TextBoxEEName.Update();
                    FormCalibration.Default.ButtonReadInitialData_Click(sender, e);
                    TimerCalibrationMode = CalibrationStep_ReadFactoryData_Wait;
                    break;

                case 15001:
                    if (TextBoxStatus.Text != "WAIT")
                    {

                        if (TextBoxStatus.Text == "READY")
                        {
                            if (SaveFacoryId == FormCalibration.Default.TextBoxFactoryId.Text && SaveProductId == FormCalibration.Default.TextBoxProductId.Text && SaveEEName == FormCalibration.Default.TextBoxEEName.Text)
                            {
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("OK\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Factory Id = " + FormCalibration.Default.TextBoxFactoryId.Text + "\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Produkt Id = " + FormCalibration.Default.TextBoxProductId.Text + "\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Product name = " + FormCalibration.Default.TextBoxEEName.Text + "\r\n");
                                TimerCalibrationMode = CalibrationStep_FactoryData_Ok;
                            }
                            else
                            {
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("ERROR\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Factory Id = " + FormCalibration.Default.TextBoxFactoryId.Text + " / " + SaveFacoryId + "\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Produkt Id = " + FormCalibration.Default.TextBoxProductId.Text + " / " + SaveProductId + "\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Software Id = " + FormCalibration.Default.TextBoxSoftWare.Text + " / " + SaveSoftware + "\r\n");
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("Product name = " + FormCalibration.Default.TextBoxEEName.Text + " / " + SaveEEName + "\r\n");
                                CalibrationError = 13;
                                TimerCalibrationMode = CalibrationErrorHandler;
                            }
                        }
                        else
                        {
                            ErrorCounter++;
                            if (ErrorCounter > 3)
                            {
                                FormCalibrationControl.Default.RichTextBoxInfo.AppendText("ERROR \r\n");
                                TimerCalibrationMode = CalibrationErrorHandler;
                                CalibrationError = 12;
                            }
                            else
                            {
                                TimerCalibrationMode = CalibrationStep_ReadFactoryData;
                            }
                        }
                    }
                    break;

                case 15002:
                    switch (ModuleXTR108.TYPE)
                    {
                        case (ModuleXTR108.XTR108TypeEnum.XTR108_TYPE_100OHM):
                            TimerCalibrationMode = CalibrationCorrectionByte_OK;
                            break;
                        case (ModuleXTR108.XTR108TypeEnum.XTR108_TYPE_1K5OHM):
                            TimerCalibrationMode = CalibrationCorrectionByte_OK;
                            break;
                        case ModuleXTR108.XTR108TypeEnum.XTR108_TYPE_10K5OHM:
                            TimerCalibrationMode = CalibrationCorrectionByte;
                            break;
                    }
                    break;

                case 20000:
                    LastTimerCalibrationMode = CalibrationCorrectionByte;
                    TimeOutStateMaskin = 0;
                    TimerCalibration.Enabled = false;
                    TimerCalibrationMode = CalibrationCorrectionByte_Wait; 
                    DoCorrectionByteMode = DoCorrectionByteModeDef.Init;
                    TimerCorrectionByte.Enabled = true;
                    break;

                case 20002:
                    ModuleMicoPAQ.CalibrationStatusLineChanged("RUN UPDATE SERIALNUMBER");
                    FormCalibrationControl.Default.SerieNoPrint = "000000".Substring(0, 6 - TextBoxSerialNumber.Text.Length) + TextBoxSerialNumber.Text;
                    if (ModuleMicoPAQ.NewDevice)
                    {
                        string ctmp = "";
                        ctmp = FormCalibrationControl.Default.UpDateSerialNumberFromFile();
                        if (!string.IsNullOrEmpty(ctmp))
                        {
                            ModuleMicoPAQ.NewDevice = false;
                            ModuleMicoPAQ.FactorySettings.SerialNumber = Int64.Parse(ctmp);
                            Microsoft.Win32.Registry.SetValue(ModuleMicoPAQ.RegisterPath, "MicroPaqLastSerialNumber", ModuleMicoPAQ.FactorySettings.SerialNumber);
                            FormCalibration.Default.TextBoxSerialNumber.Text = Convert.ToString(ModuleMicoPAQ.FactorySettings.SerialNumber);
                            TextBoxSerialNumber.Text = Convert.ToString(ModuleMicoPAQ.FactorySettings.SerialNumber);
                            FormCalibrationControl.Default.ReadyEEProm();
                            FormCalibrationControl.Default.CalibrationOK(null, null);
                            ModuleMicoPAQ.CalibrationStatusLineChanged("READY OK");
                            TimerCalibrationMode = CalibrationWait;
                            TimerCalibration.Enabled = false;
                        }
                        else
                        {
                            LastTimerCalibrationMode = TimerCalibrationMode;
                            TimerCalibrationMode = CalibrationErrorHandler;
                            CalibrationError = 17;
                        }
                    }
                    else
                    {
                        FormCalibrationControl.Default.CalibrationOK(null, null);
                        FormCalibrationControl.Default.ReadyEEProm();
                        ModuleMicoPAQ.CalibrationStatusLineChanged("READY OK");
                        TimerCalibrationMode = CalibrationWait;
                        TimerCalibration.Enabled = false;
                    }
                    break;

                case 40000:
                    TextBoxStatus.Text = "ERROR";
                    TimerCalibrationMode = CalibrationWait;
                    TimeOutStateMaskin = 0;
                    switch (CalibrationError)
                    {
                        case 1:
                            TextBoxErrorCode.Text = "ERROR INSTRUMENT";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 2:
                            TextBoxErrorCode.Text = "ERROR FLOATING ZERO";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 17:
                            TextBoxErrorCode.Text = "ERROR UPDATING SERIAL NUMBER";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 3:
                            TextBoxErrorCode.Text = "ERROR EE PROM";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 4:
                            TextBoxErrorCode.Text = "ERROR EE_BLOCK";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;
                        
                        case 13:
                            TextBoxErrorCode.Text = "ERROR IN FACTORY DATA";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationStop;
                            TimerCalibration.Enabled = false;
                            break;

                        case 12:
                            TextBoxErrorCode.Text = "ERROR READING FACTORY DATA";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationStop;
                            TimerCalibration.Enabled = false;
                            break;

                        case 6:
                            TextBoxErrorCode.Text = "ERROR STATE";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationStop;
                            TimerCalibration.Enabled = false;
                            break;

                        case 10:
                            TextBoxErrorCode.Text = "ERROR MEASURING COMMUNICATION " + LabelNumber.Text;
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 11:
                            TextBoxErrorCode.Text = "ERROR MEASURING VALUE " + LabelNumber.Text;
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 8:
                            TextBoxErrorCode.Text = "ERROR MEASURING RESULT " + LabelNumber.Text +
                                      " Range = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Range +
                                      "Gain = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Gain +
                                      "Result 1 = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Result_1 +
                                      "Result 2  = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Result_2 +
                                      "Result 3  = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Result_3 +
                                      "Result 4  = " + ModuleMicoPAQ.TestResult[(int)Convert.ToUInt32(LabelNumber.Text)].Result_4;
                            ModuleMicoPAQ.CalibrationStatusLineChanged("ERROR MEASURING RESULT " + LabelNumber.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 9:
                            TextBoxErrorCode.Text = "ERROR MEASURING";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 5:
                            TextBoxErrorCode.Text = "ERROR COMMUNICATION";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 7:
                            TextBoxErrorCode.Text = "ERROR CORRECTION BYTE";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 14:
                            TextBoxErrorCode.Text = "ERROR WARMING UP TIMEOUT";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 16:
                            TextBoxErrorCode.Text = "ERROR WARMING UP TO HIGH DRIFT";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 15:
                            TextBoxErrorCode.Text = "ERROR WARMING UP MEASURING ERROR";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        case 18:
                            TextBoxErrorCode.Text = "ERROR NO INPUT VALUE";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationWait;
                            break;

                        default:
                            TextBoxErrorCode.Text = "UNKNOWN";
                            ModuleMicoPAQ.CalibrationStatusLineChanged(TextBoxErrorCode.Text);
                            FormCalibrationControl.Default.RichTextBoxInfo.AppendText(TextBoxErrorCode.Text + "\r\n");
                            TimerCalibrationMode = CalibrationStop;
                            TimerCalibration.Enabled = false;
                            break;
                    }
                    break;

                case 51:
                    break;

                case 20001:
                    break;

                case 30000:
                    break;

                case 31000:
                    break;

                default:
                    TimerCalibration.Enabled = false;
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Program ERROR Restart program TimerCalibrationMode = " + System.Convert.ToString(TimerCalibrationMode));
                    }
                    break;
            }
        }
        #endregion
    }
}
