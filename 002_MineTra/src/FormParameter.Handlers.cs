using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MineTra._220;

namespace MineTra
{
	public partial class FormParameter : System.Windows.Forms.Form
	{

        private static FormParameter defaultInstance;

        public static FormParameter Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new FormParameter();
                }
                return defaultInstance;
            }
        }

        #region Button Clicks 

        public void ButtonSaveIPM_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Save_IPM());
		}

        public void ButtonRestartIPM_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Restart_IPM());
		}

        public void ButtonRestoreIPM_Click(object sender, EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure ?? Area B will be overwritten by default value", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
			{
                ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Restore_IPM());
			}

		}

        public void ButtonSaveOPM_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Save_OPM());
		}

        public void ButtonRestartOPM_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Restart_OPM());
		}

        public void ButtonRestoreOPM_Click(object sender, EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure ?? Area B will be overwritten by default value", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
			{
                ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Restore_OPM());
			}

		}

        public void ButtonSaveIPMFactory_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Save_Factory_IPM());
		}

        public void ButtonSaveAllOPM_Click(object sender, EventArgs e)
		{
            ModuleFormParameter.SendCommandToC220(ModuleFormParameter.Command_System_Save_All_OPM());
		}

        public void ButtonSaveAtoB_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Not ready. Use save in CommandTab");
		}

        public void ButtonRead100_Click(object sender, EventArgs e)
        {
            ModuleCalibration.ReadLogfile();
            RichTextBoxFilter.Focus();
        }

        public void ButtonUserLog_Click(object sender, EventArgs e)
        {
            ButtonClearMv_Click(null, null);    // Clear Terminal window
         

            if (ButtonUserLog.Text == "Start User Log")
            {
                if (!ButtonAutoTestOn.Enabled)
                {
                    ButtonAutoTestOFF_Click(null, null);    // Stop Safety Test
                    ButtonAutoTestOn.Enabled = false;
                }
                else
                {
                    ButtonAutoTestOn.Enabled = false;
                    ButtonAutoTestOFF.Enabled = false;
                }

                // Clean Max power fields
                TextBoxMaxCh1.Text = "";
                TextBoxMaxCh2.Text = "";
                
                TimerAutoTest.Enabled = false;
                ButtonUserLog.Text = "Stop User Log";
                ModuleFormParameter.TimerUserLogState = ModuleFormParameter.UserLogState.InitLog;
                TimerUserLog.Enabled = true;
                ModuleFormParameter.LogMode = true;
            }
            else
            {
                ModuleFormParameter.LogMode = false;
                if (CheckBoxLogToFile.Text == "File open")  // if File open
                {
                    CheckBoxLogToFile.Checked = false;  // Then Close file
                }

                ButtonUserLog.Text = "Start User Log";
                TextBoxStatusChannel1.Text = "";
                TextBoxStatusChannel2.Text = "";
                TextBoxOPMStatus.Text = "";
                TextBoxIPMStatus.Text = "";
                ButtonAutoTestOn.Enabled = true;
                ButtonAutoTestOFF.Enabled = true;
            }
        }

        #endregion

        #region Treeview Clicks 

        public void TreeViewCommando_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ModuleFormParameter.LastMode = e.Node.FullPath;
            if (ModuleFormParameter.LastMode.Contains("Read") || ModuleFormParameter.LastMode.Contains("Write"))
			{
				ModuleFormParameter.SetUpParameterCommand(e.Node.FullPath);
				ModuleFormParameter.LastMode = "";
			}
			if (e.Node.FullPath == "LogMode")
            {
                ModuleFormParameter.SetUpParameterCommand(e.Node.FullPath);
            }
		}

        public void TreeViewCommando_Click(object sender, EventArgs e)
		{
			if (ModuleFormParameter.LastMode != null)
			{
                if (ModuleFormParameter.LastMode.Contains("Read") || ModuleFormParameter.LastMode.Contains("Write"))
				{
					ModuleFormParameter.SetUpParameterCommand(ModuleFormParameter.LastMode);
					ModuleFormParameter.LastMode = "";
				}
				if (ModuleFormParameter.LastMode == "LogMode")
                {
                    ModuleFormParameter.SetUpParameterCommand(ModuleFormParameter.LastMode);
                }
			}
		}

        public void ButtonSendCommand_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(ModuleFormParameter.LastMode))
			{
                LabelCommandString.Text= ModuleFormParameter.GlobalCommandString;
				ModuleFormParameter.StartCommunicationToC220(ModuleFormParameter.LastParameter, ModuleFormParameter.AnswerText, ModuleFormParameter.GlobalCommandString);
			}
			else
			{
				ModuleFormParameter.StartCommunicationToC220(ModuleFormParameter.LastParameter, ModuleFormParameter.AnswerText, LabelCommandString.Text);
			}
		}

        #endregion

        #region Textbox Changes 

        public void TextBox_Command_Mode_TextChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.ReCalculateNewCommandChecksum();
		}

        public void TextBox_Command_Type_TextChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.ReCalculateNewCommandChecksum();
		}

        public void TextBox_Command_String_LostFocus(object sender, EventArgs e)
		{
			TextBox i = (TextBox)sender;
			try
			{
				ModuleFormParameter.LastParameter = (PM_Base)ModuleFormParameter.GetParameter(i.Text);
			}
			catch (Exception)
			{
			}
		}

        public void TextBox_Command_String_TextChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.ReCalculateNewCommandChecksum();
		}

        public void TextBox_Command_Checksum_TextChanged(object sender, EventArgs e)
		{
			if (sender.GetType().Name == "TextBox")
			{
				ModuleFormParameter.BuildNewCommandString();
			}
		}

        public void TimerAutoTest_Tick(object sender, EventArgs e)
	   {
            if (ModuleFormParameter.MessageReady_C220)
            {
                TimerAutoTest.Enabled = false;
			    DoAutoCommand(sender, e);
			    ModuleFormParameter.MessageReady_C220 = false;
				if (!string.IsNullOrEmpty(TextBoxRepeatTime.Text))
				{
					try
					{
						TimerAutoTest.Interval = int.Parse(TextBoxRepeatTime.Text);
					}
					catch (Exception ex)
					{
						ButtonAutoTestOFF_Click(sender, e);
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                        else
                        {
                            Module220Global.StationErrString = ex.ToString();
                        }
                    }
				}
				else
				{
				 	TimerAutoTest.Interval = 10;
				}
				AutoTestCounter = 0;
				TimerAutoTest.Enabled = true;
			}
			else
			{
				AutoTestCounter++;
				if (AutoTestCounter > 50)
				{
					AutoTestCounter = 0;
					ModuleFormParameter.MessageReady_C220 = true;
					TimerAutoTest.Enabled = false;
					TimerAutoTest.Interval = 1;
				    	TimerAutoTest.Enabled = true;
				}
			}

            if (ModuleCalibration.RunningIPMCalibration)    // Calibration in IPM PC running
            {
                if (ModuleCalibration.SamplesCounter != 0)
                {
                    ModuleCalibration.SamplesCounter--;
                }
                if (ModuleCalibration.SamplesCounter == 0)
                {
                    TimerAutoTest.Enabled = false;
                    ModuleCalibration.NextStateIPM(ModuleCalibration.IPMCalibrationMode);
                }
            }
            else
            {
                TimerAutoTest.Enabled = true;
            }

            if (!ModuleFormParameter.AutoRun)
            {
                TimerAutoTest.Enabled = false;
            }
        }

        #endregion

        #region Combobox Changes

        public void ComboBoxConnection_CH1_32_SelectedIndexChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.SetConnectionType_32(ComboBoxConnection_CH1_32.Text, ModuleUser.PC_P1002, sender, e);
		}

        public void ComboBoxSensor_CH1_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleFormParameter.SetSensorType_32((string)ComboBoxSensor_CH1_32.Text, ModuleUser.PC_P1002, sender, e);
        }

        public void ComboBoxGain_CH1_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleFormParameter.SetGain_32((string)ComboBoxGain_CH1_32.Text, ModuleUser.PC_P1002, sender, e);
        }

        public void CheckBoxUserLinCh1_CheckedChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.SetUserLinBit_32(CheckBoxUserLinCh1.Checked, ModuleUser.PC_P1002, sender, e);
		}

        public void ComboBoxConnection_CH2_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleFormParameter.SetConnectionType_32(ComboBoxConnection_CH2_32.Text, ModuleUser.PC_P2002, sender, e);
        }

        public void ComboBoxSensor_CH2_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleFormParameter.SetSensorType_32((string)ComboBoxSensor_CH2_32.Text, ModuleUser.PC_P2002, sender, e);
        }

        public void ComboBoxGain_CH2_32_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleFormParameter.SetGain_32((string)ComboBoxGain_CH2_32.Text, ModuleUser.PC_P2002, sender, e);
        }

        public void CheckBoxUserLinCh2_CheckedChanged(object sender, EventArgs e)
		{
			ModuleFormParameter.SetUserLinBit_32(CheckBoxUserLinCh2.Checked, ModuleUser.PC_P2002, sender, e);
		}


        #endregion

        #region A-B buttons 

        public void ButtonReadUserPM_Click(object sender, EventArgs e)
        {
            ModuleFormParameter.UpdateUserParameters("Read");
            TimerCommandArray.Enabled = true;
        }

        public void ButtonWriteUserPM_Click(object sender, EventArgs e)
        {
            ModuleC220Globals.ParameterStatus = (int)ModuleC220Globals.StatusAB.Area_A;
            ModuleFormParameter.UpdateUserParameters("Write");
            TimerCommandArray.Enabled = true;
        }

        public void ButtonReadFactoryPM_Click(object sender, EventArgs e)
        {
            ModuleC220Globals.ParameterStatus = (int)ModuleC220Globals.StatusAB.Area_B;   // Next state
            ModuleFormParameter.UpdateFactoryParameters("Read");
            TimerCommandArray.Enabled = true;
        }

        public void ButtonWriteFactoryPM_Click(object sender, EventArgs e)
        {
            ModuleFormParameter.UpdateFactoryParameters("Write");
            TimerCommandArray.Enabled = true;
        }


        #endregion

        #region Other device buttons 

        public void ButtonMartel_3100_click(object sender, EventArgs e)
        {
            FormMartel3001.Default.Show();
        }

        public void Button492_Click(object sender, EventArgs e)
		{
            FormFluke525A.Default.Show();
		}

        public void ButtonAgilent_Click(object sender, EventArgs e)
        {
            FormAgilent.Default.Show();
        }

        #endregion

        public void TimerError_Tick(object sender, EventArgs e)
        {
            PictureBoxError.Visible = false;
            TimerError.Enabled = false;
        }

        public void TimerCommandArray_Tick(object sender, EventArgs e)
        {
            TimerCommandArray.Enabled = false;
            ModuleFormParameter.DoCommandInCommandArray();
        }

        public void TimerC220Answer_Tick(object sender, EventArgs e)
        {
            TimerC220Answer.Enabled = false;
            if (!string.IsNullOrEmpty(ModuleFormParameter.C220X_Answer))    // There is an answer
            {
                if (!ModuleFormParameter.C220Command())  // No message from controller, try again ??
                {
                    if (!ModuleImon.MonitorPollMode)
                    {
                        ModuleFormParameter.NumberOfTry++;
                        if (!ModuleFormParameter.AutoRun && !ModuleFormParameter.LogMode)
                        {
                            if (ModuleFormParameter.NumberOfTry < 10)
                            {
                                if (ButtonUserLog.Text == "Start User Log")
                                {
                                    ModuleFormParameter.RepeatCommandToC220();
                                }

                            }
                            else
                            {
                                ModuleFormParameter.ClearCommandArray();
                                FormMCC.Default.Disable_Buttons();
                                FormMCC.Default.ButtonResetButtons_Click(sender, e); // return the MCC032 side from Param32 
                                FormMCC.Default.ButtonQuitMonitor.Enabled = true;
                                ModuleFormParameter.MessageReady_C220 = true;
                                ModuleFormParameter.GlobalAnswerStatus = "Error in parameterstring " + ModuleFormParameter.LastCommand.Substring(6, 5);
                                if (!ModuleFormParameter.AutoRun && !ModuleFormParameter.LogMode &&
                                    ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.Idle &&
                                    ModuleCalibration.AutoCalibrationRunning == false)
                                {
                                    TimerC220Answer.Enabled = false;
                                    ModuleC220Globals.ParameterStatus = (int)ModuleC220Globals.StatusAB.ResetIPM; // Reset IPM for error in reading OPM first time
                                    LastErrorCode.ClearIPMResetError();   // Clear IPM error
                                }
                                else
                                {
                                    if (ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitOPMParameters ||
                                        ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitIPMParameters)
                                        ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.Errors;

                                    if (ModuleCalibration.StatusCalibration520Manager != ModuleCalibration.Calibration520ManagerStates.Idle)
                                    {
                                        // Calibration running
                                        ModuleCalibration.StatusCalibration520Manager = 
                                            ModuleCalibration.Calibration520ManagerStates.ErrorCommunication;   // Error while calibration
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (ModuleFormParameter.AutoRun)
                            {
                                LabelAnswerString.Text = "\"" + ModuleFormParameter.ErrorCode + "\"";
                                FormDebugView.Default.RichTextBoxAnswer.AppendText("\"" + ModuleFormParameter.ErrorCode + "\" EVAL\r\n");
                                TimerAutoTest.Enabled = false;
                                TimerAutoTest.Enabled = false;
                                AutoTestCounter = 50;
                                TimerAutoTest.Interval = 150;
                                TimerAutoTest.Enabled = true;
                            }
                            ModuleFormParameter.NumberOfTry = 0;

                            if (ModuleFormParameter.LogMode)
                            {
                                ModuleFormParameter.TimerUserLogState = ModuleFormParameter.UserLogState.ReadValue;
                                LabelAnswerString.Text = "\"" + ModuleFormParameter.ErrorCode + "\"";
                                FormDebugView.Default.RichTextBoxAnswer.AppendText("\"" + ModuleFormParameter.ErrorCode + "\" LOG\r\n");
                            }
                        }

                    }
                    else
                    {
                        // Monitor command
                        ModuleFormParameter.NumberOfTry++;
                        if (ModuleFormParameter.NumberOfTry < 15)
                        {
                            ModuleFormParameter.PollCommandToC220();
                        }
                        else
                        {
                            ModuleFormParameter.SaveNumberOfTry++;
                            if (ModuleFormParameter.SaveNumberOfTry < 10) // error in command
                            {
                                ModuleFormParameter.NumberOfTry = 0;
                                ModuleFormParameter.RepeatCommandToC220();
                            }
                            else
                            {
                                FormMCC.Default.Disable_Buttons();
                                FormMCC.Default.ButtonResetButtons_Click(sender, e); // return the MCC032 side from Param32 
                                FormMCC.Default.ButtonQuitMonitor.Enabled = true;
                                ModuleFormParameter.MessageReady_C220 = true;
                                ModuleFormParameter.GlobalAnswerStatus = "Error in parameterstring " + ModuleFormParameter.LastCommand.Substring(6, 5);
                            }
                        }
                    }

                }
                else
                {
                    // There is a message from controller
                    ModuleFormParameter.MessageReady_C220 = true;
                    FormMCC.Default.Disable_Buttons();  // MessageReady_C220=false
                }
            }
            else
            {
                FormMCC.Default.Disable_Buttons();
                FormMCC.Default.ButtonResetButtons_Click(sender, e); // return the MCC032 side from Param32 
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error when reading answer in TimerC220Answer_Tick, no answer");
                }
                else
                {
                    Module220Global.StationErrString = "Error when reading answer in TimerC220Answer_Tick, no answer";
                }
            }
            ModuleImon.MonitorCommand = "";
        }


        public void DataGridViewParameters_1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            if (e.ColumnIndex < 0 && e.RowIndex >= 0 && e.RowIndex <= DataGridViewParameters_1.Rows.Count)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), this.Font, Brushes.Black, e.CellBounds, strFormat);
                e.Handled = true;
            }
        }

        public void DataGridViewParameters_2_CellPainting1(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            if (e.ColumnIndex < 0 && e.RowIndex >= 0 && e.RowIndex <= DataGridViewParameters_2.Rows.Count)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), this.Font, Brushes.Black, e.CellBounds, strFormat);
                e.Handled = true;
            }
        }

        public void TextBoxApplicationIPM_TextChanged(object sender, EventArgs e)
        {
            TextBox203.Text = TextBoxApplicationIPM.Text;
        }


        public void TextBoxApplicationOPM_TextChanged(object sender, EventArgs e)
        {
            TextBox216.Text = TextBoxApplicationOPM.Text;
        }


        public void CheckBoxInstumentConnected_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxInstumentConnected.Checked)
            {
                ModuleCalibration.InstrumentConnected = true;
            }
            else
            {
                ModuleCalibration.InstrumentConnected = false;
            }
        }

        public void Button463_Click_1(object sender, EventArgs e)
        {
            FormMCC.Default.Show();
        }


        public void ButtonLoadUserFile_Click(object sender, EventArgs e)
        {
            object fName = null;
            OpenFileDialogUserPM.Filter = "Text files (*.usr)|*.usr|All files (*.*)|*.*";

            if (OpenFileDialogUserPM.ShowDialog() == DialogResult.OK)
            {
                fName = OpenFileDialogUserPM.FileName;

                try
                {
                    using (StreamReader inputStream = new StreamReader(File.Open(fName.ToString(), FileMode.Open)))
                    {
                        string line = null;
                        do
                        {
                            line = inputStream.ReadLine();
                            if (line != null)
                            {
                                //  Axxxxx [spc][spc] n-32 HEX Value[CR][LF]
                                PM_Base p = null;
                                string s = null;
                                string p_val = null;
                                Int32 p_i = 0;

                                p_i = line.IndexOf(" ");
                                s = line.Substring(0, p_i);
                                p_val = line.Substring(p_i + 2 - 1);
                                try
                                {
                                    p = (PM_Base)ModuleFormParameter.GetParameter(s);
                                    if (!string.IsNullOrEmpty(p.ParameterName))
                                    {
                                        ModuleFormParameter.AnswerText.Text = p_val;
                                        UpdateParameter(p, ModuleFormParameter.AnswerText.Text);
                                        //************************************************************
                                        // Update variable ModuleUser: combobox with user variable     
                                        //************************************************************
                                        if (p.ParameterName == "P1002")
                                        {
                                            ModuleUser.PC_P1002.Value = int.Parse(ModuleFormParameter.AnswerText.Text,
                                                System.Globalization.NumberStyles.HexNumber);
                                            ModuleFormParameter.SetComboGain_32(ModuleUser.PC_P1002);
                                            ModuleFormParameter.SetComboConnection_32(ModuleUser.PC_P1002);
                                            ModuleFormParameter.SetComboSensor_32(ModuleUser.PC_P1002);
                                            ModuleFormParameter.SetUserLin_32(ModuleUser.PC_P1002);
                                        }
                                        if (p.ParameterName == "P2002")
                                        {
                                            ModuleUser.PC_P2002.Value = int.Parse(ModuleFormParameter.AnswerText.Text,
                                                System.Globalization.NumberStyles.HexNumber);
                                            ModuleFormParameter.SetComboGain_32(ModuleUser.PC_P2002);
                                            ModuleFormParameter.SetComboConnection_32(ModuleUser.PC_P2002);
                                            ModuleFormParameter.SetComboSensor_32(ModuleUser.PC_P2002);
                                            ModuleFormParameter.SetUserLin_32(ModuleUser.PC_P2002);
                                        }


                                    }
                                    else
                                    {
                                        if (!Module220Global.AutoProductionCalibration)
                                        {
                                            MessageBox.Show("Parameter is not valid / " + s);
                                        }
                                        else
                                        {
                                            Module220Global.StationErrString = "Parameter is not valid / " + s;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    if (!Module220Global.AutoProductionCalibration)
                                    {
                                        MessageBox.Show("Parameter is not valid / " + s);
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString = "Parameter is not valid / " + s;
                                    }
                                }
                            }

                        }
                        while (!(line == null));
                        inputStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("The file could not be read:" + ex.ToString());
                    }
                    else
                    {
                        Module220Global.StationErrString = "The file could not be read:" + ex.ToString();
                    }
                }
            }
        }
    }
}
