using System;
using System.IO;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Firmware download and monitor front end for the USB kit and the C220 modules (OPM, IPM).
	/// The download sequences themselves run in ModuleImon; this form starts and stops them,
	/// holds their progress and sends the single monitor commands.
	/// </summary>
	public partial class FormMCC : System.Windows.Forms.Form
	{
		private static FormMCC defaultInstance;

		public static FormMCC Default
		{
			get
			{
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
					defaultInstance = new FormMCC();
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Number of command lines in the loaded firmware and the line sent last.
		/// </summary>
		public int MaxDownLoadLines = 0;
		public int PresentDownLoadLine = 0;

		private const string UpDateStopText = "Stop update";

		#region Software update

		/// <summary>
		/// Starts the USB kit update, or ends it when it runs. The update manager calls this from
		/// its end states, after it set WaitingForStart, to put the button back.
		/// </summary>
		public void ButtonUpDateUSBSoftware_Click(object sender, EventArgs e)
		{
			if (ButtonUpDateUSBSoftware.Text != UpDateStopText)
			{
				ModuleImon.MonitorTab = "USB_CK";
				ButtonUpDateUSBSoftware.Text = UpDateStopText;
				TabPageF.Cursor = Cursors.WaitCursor;
				ModuleImon.USBSoftwareState = ModuleImon.USBSoftwareDownLoad.Init;
				TimerUSBSoftwareUpDate.Enabled = true;
			}
			else
			{
				ButtonUpDateUSBSoftware.Text = "Update USB kit software";
				ButtonContinueDownLoadUSB.Enabled = false;
				ButtonCancelDownLoadUSB.Enabled = false;
				if (ModuleImon.USBSoftwareState != ModuleImon.USBSoftwareDownLoad.WaitingForStart)
				{
					ModuleImon.USBSoftwareState = ModuleImon.USBSoftwareDownLoad.DirectStop;
				}
			}
		}

		public void ButtonUpDateOPMSoftware_Click(object sender, EventArgs e)
		{
			if (ButtonUpDateOPMSoftware.Text != UpDateStopText)
			{
				ModuleImon.MonitorTab = "C220_OPM";
				ButtonUpDateOPMSoftware.Text = UpDateStopText;
				TabPageF.Cursor = Cursors.WaitCursor;
				ModuleImon.OPMSoftwareState = ModuleImon.OPMSoftwareDownLoad.Init;
				TimerOpmSoftwareUpDate.Enabled = true;
			}
			else
			{
				ButtonUpDateOPMSoftware.Text = "Update OPM software";
				ButtonContinueDownLoadOPM.Enabled = false;
				ButtonCancelDownLoadOPM.Enabled = false;
				if (ModuleImon.OPMSoftwareState != ModuleImon.OPMSoftwareDownLoad.WaitingForStart)
				{
					ModuleImon.OPMSoftwareState = ModuleImon.OPMSoftwareDownLoad.DirectStop;
				}
			}
		}

		public void ButtonUpDateIPMSoftware_Click(object sender, EventArgs e)
		{
			if (ButtonUpDateIPMSoftware.Text != UpDateStopText)
			{
				ModuleImon.MonitorTab = "C220_IPM";
				ButtonUpDateIPMSoftware.Text = UpDateStopText;
				TabPageF.Cursor = Cursors.WaitCursor;
				ModuleImon.IPMSoftwareState = ModuleImon.IPMSoftwareDownLoad.Init;
				TimerIpmSoftwareUpDate.Enabled = true;
			}
			else
			{
				ButtonUpDateIPMSoftware.Text = "Update IPM software";
				ButtonContinueDownLoadIPM.Enabled = false;
				ButtonCancelDownLoadIPM.Enabled = false;
				if (ModuleImon.IPMSoftwareState != ModuleImon.IPMSoftwareDownLoad.WaitingForStart)
				{
					ModuleImon.IPMSoftwareState = ModuleImon.IPMSoftwareDownLoad.DirectStop;
				}
			}
		}

		// Continue accepts the loaded firmware file (state WaitAccept) and goes on with the
		// download; Cancel ends the update.
		public void ButtonContinueDownLoadUSB_Click(object sender, EventArgs e)
		{
			ModuleImon.USBSoftwareState = ModuleImon.USBSoftwareDownLoad.StartPrompt;
		}

		public void ButtonCancelDownLoadUSB_Click(object sender, EventArgs e)
		{
			ButtonUpDateUSBSoftware_Click(sender, e);
		}

		public void ButtonContinueDownLoadOPM_Click(object sender, EventArgs e)
		{
			ModuleImon.OPMSoftwareState = ModuleImon.OPMSoftwareDownLoad.StartPrompt;
		}

		public void ButtonCancelDownLoadOPM_Click(object sender, EventArgs e)
		{
			ButtonUpDateOPMSoftware_Click(sender, e);
		}

		public void ButtonContinueDownLoadIPM_Click(object sender, EventArgs e)
		{
			ModuleImon.IPMSoftwareState = ModuleImon.IPMSoftwareDownLoad.StartPrompt;
		}

		public void ButtonCancelDownLoadIPM_Click(object sender, EventArgs e)
		{
			ButtonUpDateIPMSoftware_Click(sender, e);
		}

		public void TimerUSBSoftwareUpDate_Tick(object sender, EventArgs e)
		{
			ModuleImon.USBSoftwareUpdateManager();
		}

		public void TimerOpmSoftwareUpDate_Tick(object sender, EventArgs e)
		{
			ModuleImon.OPMSoftwareUpdateManager();
		}

		public void TimerIpmSoftwareUpDate_Tick(object sender, EventArgs e)
		{
			ModuleImon.IPMSoftwareUpdateManager();
		}

		#endregion

		#region Monitor commands

		/// <summary>
		/// Selects the unit (tag 93, 92 or 91) that the monitor commands are sent to.
		/// </summary>
		public void RadioButtonMonitorUnit_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonMonitorUSB.Checked)
			{
				ModuleImon.MonitorTab = "USB_CK";
			}
			else if (RadioButtonMonitorOPM.Checked)
			{
				ModuleImon.MonitorTab = "C220_OPM";
			}
			else if (RadioButtonMonitorIPM.Checked)
			{
				ModuleImon.MonitorTab = "C220_IPM";
			}
		}

		/// <summary>
		/// Starts the monitor of the unit in MonitorTab. The update sequences call this for every
		/// unit, after the update button has set MonitorTab.
		/// </summary>
		public void ButtonStartUSBMonitor_Click(object sender, EventArgs e)
		{
			ButtonStartMonitor.Enabled = false;
			ModuleImon.MonitorCommand = "START";
			ModuleFormParameter.SendCommandToC220(ModuleImon.Command_Monitor_Start(ModuleImon.MonitorTab));
		}

		public void ButtonEraseMonitor_Click(object sender, EventArgs e)
		{
			ButtonEraseMonitor.Enabled = false;
			ModuleFormParameter.SendCommandToC220(ModuleImon.Command_Monitor_Erase(ModuleImon.MonitorTab));
		}

		public void ButtonVerifyMonitor_Click(object sender, EventArgs e)
		{
			ButtonVerifyMonitor.Enabled = false;
			ModuleFormParameter.SendCommandToC220(ModuleImon.Command_Monitor_Verify_Application(ModuleImon.MonitorTab));
		}

		public void ButtonLoadFirmWare_Click(object sender, EventArgs e)
		{
			ModuleImon.LoadFirmwareFile();
			TabPageF.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Streams the command file made by LoadFirmwareFile to the monitor. The file is copied to
		/// the working file and read line by line; TimerMonitor sends each next line once the
		/// answer to the previous one has set MonitorProgramNextLine.
		/// </summary>
		public void ButtonProgramMonitor_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(ModuleImon.MonitorFirmwareFileName))
			{
				MessageBox.Show(ModuleImon.LOAD_FIRMWARE);
				return;
			}
			ButtonProgramMonitor.Enabled = false;
			ButtonStartMonitor.Enabled = false;
			File.Copy(ModuleImon.MonitorFirmwareFileName, ModuleImon.WORKING_FILE, true);
			ModuleImon.MonitorFirmWareFileWorking = ModuleImon.WORKING_FILE;
			ModuleImon.TestReader = new StreamReader(ModuleImon.WORKING_FILE);
			PresentDownLoadLine = 0;
			ProgressBarDownLoad.Value = 0;
			ProgressBarDownLoad.Visible = true;
			LabelDownLoad.Visible = true;
			ModuleImon.MonitorProgramNextLine = ModuleImon.Command_Monitor_Program_Application(ModuleImon.MonitorTab);
			TimerMonitor.Enabled = true;
		}

		/// <summary>
		/// Sends the next firmware line. "q" is set when the monitor answered the end of the
		/// stream, which ends the download.
		/// </summary>
		public void TimerMonitor_Tick(object sender, EventArgs e)
		{
			string NextLine = ModuleImon.MonitorProgramNextLine;
			if (NextLine == "q")
			{
				TimerMonitor.Enabled = false;
				ModuleImon.MonitorProgramNextLine = "";
				ProgressBarDownLoad.Visible = false;
				LabelDownLoad.Visible = false;
			}
			else if (!string.IsNullOrEmpty(NextLine))
			{
				ModuleImon.MonitorProgramNextLine = "";
				FormParameter.Default.LabelCommandString.Text = NextLine;
				ModuleFormParameter.SendCommandToC220(NextLine);
				if (PresentDownLoadLine < MaxDownLoadLines)
				{
					PresentDownLoadLine++;
				}
				ProgressBarDownLoad.Value = Math.Min(PresentDownLoadLine, ProgressBarDownLoad.Maximum);
				TextBoxPresentLine.Text = PresentDownLoadLine.ToString();
			}
		}

		/// <summary>
		/// Ends the monitor's UPDATE stream mode ("q" command).
		/// </summary>
		public void ButtonQuitStreamMode_Click(object sender, EventArgs e)
		{
			ModuleFormParameter.SendCommandToC220(ModuleImon.Command_Monitor_Stream_mode(ModuleImon.MonitorTab));
		}

		/// <summary>
		/// Leaves the monitor and starts the application of the unit ("G" command).
		/// </summary>
		public void ButtonStartApplicationMonitor_Click(object sender, EventArgs e)
		{
			ButtonQuitMonitor.Enabled = false;
			ModuleImon.MonitorCommand = "STOP";
			ModuleFormParameter.SendCommandToC220(ModuleImon.Command_Monitor_Start_Application(ModuleImon.MonitorTab));
		}

		/// <summary>
		/// Reads the application version of the OPM (P9755) or the IPM (P9655); the answer shows
		/// whether the application runs.
		/// </summary>
		public void ButtonTestOPMCommunication_Click(object sender, EventArgs e)
		{
			ButtonTestOPMCommunication.Enabled = false;
			FormParameter.Default.ButtonRead9000_Click(FormParameter.Default.ButtonReadP9755, e);
		}

		public void ButtonTestIPMCommunication_Click(object sender, EventArgs e)
		{
			ButtonTestIPMCommunication.Enabled = false;
			FormParameter.Default.ButtonRead9000_Click(FormParameter.Default.ButtonReadP9655, e);
		}

		/// <summary>
		/// Enables every command button again (here and on FormParameter).
		/// </summary>
		public void ButtonResetButtons_Click(object sender, EventArgs e)
		{
			ModuleMCC.ResetAllButtons();
		}

		/// <summary>
		/// The buttons that send a command stay disabled while an answer is awaited and are
		/// enabled when the last message is ready.
		/// </summary>
		public void Disable_Buttons()
		{
			bool Ready = ModuleFormParameter.MessageReady_C220;
			Button_Command_Send.Enabled = Ready;
			ButtonTestOPMCommunication.Enabled = Ready;
			ButtonTestIPMCommunication.Enabled = Ready;
		}

		#endregion

		#region Field parameters and commands

		/// <summary>
		/// Reads all user (field) parameters of the transmitter into the PC parameters.
		/// </summary>
		public void ButtonReadFieldParameters_Click(object sender, EventArgs e)
		{
			ModuleFormParameter.UpdateUserParameters("Read");
			FormParameter.Default.TimerCommandArray.Enabled = true;
		}

		/// <summary>
		/// Writes all user (field) parameters of the PC to the transmitter.
		/// </summary>
		public void ButtonWriteField_Click(object sender, EventArgs e)
		{
			ModuleFormParameter.UpdateUserParameters("Write");
			FormParameter.Default.TimerCommandArray.Enabled = true;
		}

		public void TextBox_Command_TextChanged(object sender, EventArgs e)
		{
			ModuleMCC.ReCalculateCommandChecksum();
		}

		public void Button_Command_Send_Click(object sender, EventArgs e)
		{
			Button_Command_Send.Enabled = false;
			ModuleFormParameter.SendCommandToC220(ModuleMCC.BuildCommandString());
		}

		#endregion
	}
}
