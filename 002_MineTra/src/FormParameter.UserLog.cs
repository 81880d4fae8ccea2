using System;
using System.IO;
using System.Windows.Forms;
using MineTra._220;

namespace MineTra
{
    public partial class FormParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fault state of the last device reply; shared by every FormParameter and by the
        /// calibration modules.
        /// </summary>
        public static ErrorCodeInAnswer LastErrorCode = new ErrorCodeInAnswer();

        /// <summary>
        /// Ticks of TimerAutoTest without a ready message; after 50 the message is taken as ready.
        /// </summary>
        private int AutoTestCounter = 0;

        /// <summary>
        /// Set once the factory parameters were read on entering TabPage17 or TabPage33.
        /// </summary>
        public bool ReadFactoryParameters = false;

        // OPM current output calibration (TimerOPMCalibrationStateManager_Tick)
        private bool CurrenInstrumenStatus = false;
        private string CurrentStringValue = "";
        private int CurrentValue = 0;
        private bool Four_mA_Calibration = true;
        /// <summary>
        /// Ticks left before the calibrator reading is taken.
        /// </summary>
        private int WaitForValueTime = 0;
        /// <summary>
        /// Ticks waited before the reading of the fine (single step) pass.
        /// </summary>
        private int WaitReadFineTime = 16;
        /// <summary>
        /// Each current reading of the calibration is written to the communication view.
        /// </summary>
        private bool LogValue = true;

        /// <summary>
        /// Takes a parameter value read from a file or a device answer (hex digits, or the text
        /// itself for a string parameter) into the PC copy of the parameter.
        /// </summary>
        public void UpdateParameter(PM_Base Parameter, string ValueText)
        {
            if (Parameter is PM_String)
            {
                Parameter.Value = ValueText;
            }
            else
            {
                Parameter.Value = Convert.ToUInt32(ValueText.Trim(), 16);
            }
        }

        /// <summary>
        /// Clears the measured values of the log and the terminal window (communication view).
        /// </summary>
        public void ButtonClearMv_Click(object sender, EventArgs e)
        {
            TextBoxLogFiled_1A.Text = "";
            TextBoxLogFiled_1B.Text = "";
            TextBoxLogFiled_2.Text = "";
            TextBoxLogFiled_3.Text = "";
            TextBoxLogFiled_4.Text = "";
            TextBoxLogFiled_5.Text = "";
            TextBoxLogFiled_6.Text = "";
            TextBoxLogFiled_7.Text = "";
            FormDebugView.Default.ButtonClear_Click(sender, e);
        }

        /// <summary>
        /// User log: asks the device for the next log value (mode E) each time the answer to
        /// the previous request is in. InitLog sends the first request, ReadValue (set when a log
        /// answer was decoded) the next ones, StopDirect (no answer) ends the log.
        /// </summary>
        public void TimerUserLog_Tick(object sender, EventArgs e)
        {
            if (!ModuleFormParameter.LogMode)
            {
                TimerUserLog.Enabled = false;
                return;
            }
            switch (ModuleFormParameter.TimerUserLogState)
            {
                case ModuleFormParameter.UserLogState.InitLog:
                    ModuleFormParameter.LastMode = "";
                    ModuleFormParameter.SetUpParameterCommand("LogMode");
                    ModuleFormParameter.SendCommandToC220(ModuleFormParameter.GlobalCommandString);
                    ModuleFormParameter.TimerUserLogState = ModuleFormParameter.UserLogState.ReadValue;
                    break;
                case ModuleFormParameter.UserLogState.ReadValue:
                    if (ModuleFormParameter.MessageReady_C220)
                    {
                        ModuleFormParameter.SetUpParameterCommand("LogMode");
                        ModuleFormParameter.SendCommandToC220(ModuleFormParameter.GlobalCommandString);
                    }
                    break;
                case ModuleFormParameter.UserLogState.StopDirect:
                    TimerUserLog.Enabled = false;
                    if (ButtonUserLog.Text == "Stop User Log")
                    {
                        ButtonUserLog_Click(sender, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the user log file when checked and closes it when unchecked. The caption
        /// "File open" tells DoLogCommand to write each log line to the file.
        /// </summary>
        public void CheckBoxLogToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxLogToFile.Checked)
            {
                SaveFileDialog LogFileDialog = new SaveFileDialog();
                LogFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                LogFileDialog.FileName = "UserLog_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                if (LogFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ModuleFormParameter.LogWriter = new StreamWriter(LogFileDialog.FileName);
                    CheckBoxLogToFile.Text = "File open";
                }
                else
                {
                    CheckBoxLogToFile.Checked = false;
                }
            }
            else if (CheckBoxLogToFile.Text == "File open")
            {
                ModuleFormParameter.LogWriter.Close();
                CheckBoxLogToFile.Text = "Log to file";
            }
        }
    }
}
