namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormMCC : System.Windows.Forms.Form
	{
		public FormMCC()
		{
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TimerUSBSoftwareUpDate = new System.Windows.Forms.Timer(this.components);
			this.TimerOpmSoftwareUpDate = new System.Windows.Forms.Timer(this.components);
			this.TimerIpmSoftwareUpDate = new System.Windows.Forms.Timer(this.components);
			this.TimerMonitor = new System.Windows.Forms.Timer(this.components);
			this.OpenFileDialogFirmWare = new System.Windows.Forms.OpenFileDialog();
			this.TabControlMCC = new System.Windows.Forms.TabControl();
			this.TabPageF = new System.Windows.Forms.TabPage();
			this.ButtonUpDateUSBSoftware = new System.Windows.Forms.Button();
			this.ButtonContinueDownLoadUSB = new System.Windows.Forms.Button();
			this.ButtonCancelDownLoadUSB = new System.Windows.Forms.Button();
			this.ButtonUpDateOPMSoftware = new System.Windows.Forms.Button();
			this.ButtonContinueDownLoadOPM = new System.Windows.Forms.Button();
			this.ButtonCancelDownLoadOPM = new System.Windows.Forms.Button();
			this.ButtonUpDateIPMSoftware = new System.Windows.Forms.Button();
			this.ButtonContinueDownLoadIPM = new System.Windows.Forms.Button();
			this.ButtonCancelDownLoadIPM = new System.Windows.Forms.Button();
			this.LabelFirmWare = new System.Windows.Forms.Label();
			this.TextBoxFirmWare = new System.Windows.Forms.TextBox();
			this.LabelFirmWareVersion = new System.Windows.Forms.Label();
			this.TextBoxFirmWareVersion = new System.Windows.Forms.TextBox();
			this.LabelFileVersion = new System.Windows.Forms.Label();
			this.TextBoxFileVersion = new System.Windows.Forms.TextBox();
			this.LabelDownLoad = new System.Windows.Forms.Label();
			this.ProgressBarDownLoad = new System.Windows.Forms.ProgressBar();
			this.LabelPresentLine = new System.Windows.Forms.Label();
			this.TextBoxPresentLine = new System.Windows.Forms.TextBox();
			this.LabelNumberOfLines = new System.Windows.Forms.Label();
			this.TextBoxNumberOfLines = new System.Windows.Forms.TextBox();
			this.RichTextBoxFile = new System.Windows.Forms.RichTextBox();
			this.RichTextBoxUnPack = new System.Windows.Forms.RichTextBox();
			this.RichTextBoxCommand = new System.Windows.Forms.RichTextBox();
			this.TabPageMonitor = new System.Windows.Forms.TabPage();
			this.GroupBoxMonitorUnit = new System.Windows.Forms.GroupBox();
			this.RadioButtonMonitorUSB = new System.Windows.Forms.RadioButton();
			this.RadioButtonMonitorOPM = new System.Windows.Forms.RadioButton();
			this.RadioButtonMonitorIPM = new System.Windows.Forms.RadioButton();
			this.ButtonStartMonitor = new System.Windows.Forms.Button();
			this.ButtonEraseMonitor = new System.Windows.Forms.Button();
			this.ButtonLoadFirmWare = new System.Windows.Forms.Button();
			this.ButtonProgramMonitor = new System.Windows.Forms.Button();
			this.ButtonVerifyMonitor = new System.Windows.Forms.Button();
			this.ButtonQuitStreamMode = new System.Windows.Forms.Button();
			this.ButtonQuitMonitor = new System.Windows.Forms.Button();
			this.ButtonResetButtons = new System.Windows.Forms.Button();
			this.ButtonTestOPMCommunication = new System.Windows.Forms.Button();
			this.ButtonTestIPMCommunication = new System.Windows.Forms.Button();
			this.ButtonReadFieldParameters = new System.Windows.Forms.Button();
			this.ButtonWriteField = new System.Windows.Forms.Button();
			this.TabPageCommand = new System.Windows.Forms.TabPage();
			this.LabelCommand_Mode = new System.Windows.Forms.Label();
			this.TextBox_Command_Mode = new System.Windows.Forms.TextBox();
			this.LabelCommand_Type = new System.Windows.Forms.Label();
			this.TextBox_Command_Type = new System.Windows.Forms.TextBox();
			this.LabelCommand_String = new System.Windows.Forms.Label();
			this.TextBox_Command_String = new System.Windows.Forms.TextBox();
			this.LabelCommand_Checksum = new System.Windows.Forms.Label();
			this.TextBox_Command_Checksum = new System.Windows.Forms.TextBox();
			this.Button_Command_Send = new System.Windows.Forms.Button();
			this.Label_COMMAND_STRING = new System.Windows.Forms.Label();
			this.LabelImonStatus = new System.Windows.Forms.Label();
			this.TextBoxImonStatus = new System.Windows.Forms.TextBox();
			this.TabControlMCC.SuspendLayout();
			this.TabPageF.SuspendLayout();
			this.TabPageMonitor.SuspendLayout();
			this.GroupBoxMonitorUnit.SuspendLayout();
			this.TabPageCommand.SuspendLayout();
			this.SuspendLayout();
			//
			// TimerUSBSoftwareUpDate
			//
			this.TimerUSBSoftwareUpDate.Interval = 100;
			this.TimerUSBSoftwareUpDate.Tick += new System.EventHandler(this.TimerUSBSoftwareUpDate_Tick);
			//
			// TimerOpmSoftwareUpDate
			//
			this.TimerOpmSoftwareUpDate.Interval = 100;
			this.TimerOpmSoftwareUpDate.Tick += new System.EventHandler(this.TimerOpmSoftwareUpDate_Tick);
			//
			// TimerIpmSoftwareUpDate
			//
			this.TimerIpmSoftwareUpDate.Interval = 100;
			this.TimerIpmSoftwareUpDate.Tick += new System.EventHandler(this.TimerIpmSoftwareUpDate_Tick);
			//
			// TimerMonitor
			//
			this.TimerMonitor.Interval = 20;
			this.TimerMonitor.Tick += new System.EventHandler(this.TimerMonitor_Tick);
			//
			// OpenFileDialogFirmWare
			//
			this.OpenFileDialogFirmWare.DefaultExt = "hex";
			this.OpenFileDialogFirmWare.Filter = "Hex files (*.hex)|*.hex|Text files (*.txt)|*.txt";
			//
			// TabControlMCC
			//
			this.TabControlMCC.Location = new System.Drawing.Point(8, 8);
			this.TabControlMCC.Name = "TabControlMCC";
			this.TabControlMCC.SelectedIndex = 0;
			this.TabControlMCC.Size = new System.Drawing.Size(760, 470);
			//
			// TabPageF
			//
			this.TabPageF.Location = new System.Drawing.Point(4, 22);
			this.TabPageF.Name = "TabPageF";
			this.TabPageF.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageF.Size = new System.Drawing.Size(752, 444);
			this.TabPageF.Text = "Firmware";
			this.TabPageF.UseVisualStyleBackColor = true;
			//
			// ButtonUpDateUSBSoftware
			//
			this.ButtonUpDateUSBSoftware.Location = new System.Drawing.Point(8, 8);
			this.ButtonUpDateUSBSoftware.Name = "ButtonUpDateUSBSoftware";
			this.ButtonUpDateUSBSoftware.Size = new System.Drawing.Size(150, 23);
			this.ButtonUpDateUSBSoftware.Text = "Update USB kit software";
			this.ButtonUpDateUSBSoftware.Click += new System.EventHandler(this.ButtonUpDateUSBSoftware_Click);
			//
			// ButtonContinueDownLoadUSB
			//
			this.ButtonContinueDownLoadUSB.Location = new System.Drawing.Point(164, 8);
			this.ButtonContinueDownLoadUSB.Name = "ButtonContinueDownLoadUSB";
			this.ButtonContinueDownLoadUSB.Size = new System.Drawing.Size(90, 23);
			this.ButtonContinueDownLoadUSB.Text = "Continue";
			this.ButtonContinueDownLoadUSB.Click += new System.EventHandler(this.ButtonContinueDownLoadUSB_Click);
			this.ButtonContinueDownLoadUSB.Enabled = false;
			//
			// ButtonCancelDownLoadUSB
			//
			this.ButtonCancelDownLoadUSB.Location = new System.Drawing.Point(260, 8);
			this.ButtonCancelDownLoadUSB.Name = "ButtonCancelDownLoadUSB";
			this.ButtonCancelDownLoadUSB.Size = new System.Drawing.Size(90, 23);
			this.ButtonCancelDownLoadUSB.Text = "Cancel";
			this.ButtonCancelDownLoadUSB.Click += new System.EventHandler(this.ButtonCancelDownLoadUSB_Click);
			this.ButtonCancelDownLoadUSB.Enabled = false;
			//
			// ButtonUpDateOPMSoftware
			//
			this.ButtonUpDateOPMSoftware.Location = new System.Drawing.Point(8, 38);
			this.ButtonUpDateOPMSoftware.Name = "ButtonUpDateOPMSoftware";
			this.ButtonUpDateOPMSoftware.Size = new System.Drawing.Size(150, 23);
			this.ButtonUpDateOPMSoftware.Text = "Update OPM software";
			this.ButtonUpDateOPMSoftware.Click += new System.EventHandler(this.ButtonUpDateOPMSoftware_Click);
			//
			// ButtonContinueDownLoadOPM
			//
			this.ButtonContinueDownLoadOPM.Location = new System.Drawing.Point(164, 38);
			this.ButtonContinueDownLoadOPM.Name = "ButtonContinueDownLoadOPM";
			this.ButtonContinueDownLoadOPM.Size = new System.Drawing.Size(90, 23);
			this.ButtonContinueDownLoadOPM.Text = "Continue";
			this.ButtonContinueDownLoadOPM.Click += new System.EventHandler(this.ButtonContinueDownLoadOPM_Click);
			this.ButtonContinueDownLoadOPM.Enabled = false;
			//
			// ButtonCancelDownLoadOPM
			//
			this.ButtonCancelDownLoadOPM.Location = new System.Drawing.Point(260, 38);
			this.ButtonCancelDownLoadOPM.Name = "ButtonCancelDownLoadOPM";
			this.ButtonCancelDownLoadOPM.Size = new System.Drawing.Size(90, 23);
			this.ButtonCancelDownLoadOPM.Text = "Cancel";
			this.ButtonCancelDownLoadOPM.Click += new System.EventHandler(this.ButtonCancelDownLoadOPM_Click);
			this.ButtonCancelDownLoadOPM.Enabled = false;
			//
			// ButtonUpDateIPMSoftware
			//
			this.ButtonUpDateIPMSoftware.Location = new System.Drawing.Point(8, 68);
			this.ButtonUpDateIPMSoftware.Name = "ButtonUpDateIPMSoftware";
			this.ButtonUpDateIPMSoftware.Size = new System.Drawing.Size(150, 23);
			this.ButtonUpDateIPMSoftware.Text = "Update IPM software";
			this.ButtonUpDateIPMSoftware.Click += new System.EventHandler(this.ButtonUpDateIPMSoftware_Click);
			//
			// ButtonContinueDownLoadIPM
			//
			this.ButtonContinueDownLoadIPM.Location = new System.Drawing.Point(164, 68);
			this.ButtonContinueDownLoadIPM.Name = "ButtonContinueDownLoadIPM";
			this.ButtonContinueDownLoadIPM.Size = new System.Drawing.Size(90, 23);
			this.ButtonContinueDownLoadIPM.Text = "Continue";
			this.ButtonContinueDownLoadIPM.Click += new System.EventHandler(this.ButtonContinueDownLoadIPM_Click);
			this.ButtonContinueDownLoadIPM.Enabled = false;
			//
			// ButtonCancelDownLoadIPM
			//
			this.ButtonCancelDownLoadIPM.Location = new System.Drawing.Point(260, 68);
			this.ButtonCancelDownLoadIPM.Name = "ButtonCancelDownLoadIPM";
			this.ButtonCancelDownLoadIPM.Size = new System.Drawing.Size(90, 23);
			this.ButtonCancelDownLoadIPM.Text = "Cancel";
			this.ButtonCancelDownLoadIPM.Click += new System.EventHandler(this.ButtonCancelDownLoadIPM_Click);
			this.ButtonCancelDownLoadIPM.Enabled = false;
			//
			// LabelFirmWare
			//
			this.LabelFirmWare.AutoSize = true;
			this.LabelFirmWare.Location = new System.Drawing.Point(370, 12);
			this.LabelFirmWare.Name = "LabelFirmWare";
			this.LabelFirmWare.Size = new System.Drawing.Size(60, 13);
			this.LabelFirmWare.Text = "Program";
			//
			// TextBoxFirmWare
			//
			this.TextBoxFirmWare.Location = new System.Drawing.Point(440, 8);
			this.TextBoxFirmWare.Name = "TextBoxFirmWare";
			this.TextBoxFirmWare.Size = new System.Drawing.Size(300, 20);
			//
			// LabelFirmWareVersion
			//
			this.LabelFirmWareVersion.AutoSize = true;
			this.LabelFirmWareVersion.Location = new System.Drawing.Point(370, 40);
			this.LabelFirmWareVersion.Name = "LabelFirmWareVersion";
			this.LabelFirmWareVersion.Size = new System.Drawing.Size(60, 13);
			this.LabelFirmWareVersion.Text = "Version";
			//
			// TextBoxFirmWareVersion
			//
			this.TextBoxFirmWareVersion.Location = new System.Drawing.Point(440, 36);
			this.TextBoxFirmWareVersion.Name = "TextBoxFirmWareVersion";
			this.TextBoxFirmWareVersion.Size = new System.Drawing.Size(300, 20);
			//
			// LabelFileVersion
			//
			this.LabelFileVersion.AutoSize = true;
			this.LabelFileVersion.Location = new System.Drawing.Point(370, 68);
			this.LabelFileVersion.Name = "LabelFileVersion";
			this.LabelFileVersion.Size = new System.Drawing.Size(60, 13);
			this.LabelFileVersion.Text = "File";
			//
			// TextBoxFileVersion
			//
			this.TextBoxFileVersion.Location = new System.Drawing.Point(440, 64);
			this.TextBoxFileVersion.Name = "TextBoxFileVersion";
			this.TextBoxFileVersion.Size = new System.Drawing.Size(300, 20);
			//
			// LabelDownLoad
			//
			this.LabelDownLoad.AutoSize = true;
			this.LabelDownLoad.Location = new System.Drawing.Point(8, 104);
			this.LabelDownLoad.Name = "LabelDownLoad";
			this.LabelDownLoad.Size = new System.Drawing.Size(80, 13);
			this.LabelDownLoad.Text = "Download";
			this.LabelDownLoad.Visible = false;
			//
			// ProgressBarDownLoad
			//
			this.ProgressBarDownLoad.Location = new System.Drawing.Point(90, 100);
			this.ProgressBarDownLoad.Name = "ProgressBarDownLoad";
			this.ProgressBarDownLoad.Size = new System.Drawing.Size(380, 20);
			this.ProgressBarDownLoad.Visible = false;
			//
			// LabelPresentLine
			//
			this.LabelPresentLine.AutoSize = true;
			this.LabelPresentLine.Location = new System.Drawing.Point(480, 104);
			this.LabelPresentLine.Name = "LabelPresentLine";
			this.LabelPresentLine.Size = new System.Drawing.Size(40, 13);
			this.LabelPresentLine.Text = "Line";
			//
			// TextBoxPresentLine
			//
			this.TextBoxPresentLine.Location = new System.Drawing.Point(520, 100);
			this.TextBoxPresentLine.Name = "TextBoxPresentLine";
			this.TextBoxPresentLine.Size = new System.Drawing.Size(70, 20);
			//
			// LabelNumberOfLines
			//
			this.LabelNumberOfLines.AutoSize = true;
			this.LabelNumberOfLines.Location = new System.Drawing.Point(596, 104);
			this.LabelNumberOfLines.Name = "LabelNumberOfLines";
			this.LabelNumberOfLines.Size = new System.Drawing.Size(20, 13);
			this.LabelNumberOfLines.Text = "of";
			//
			// TextBoxNumberOfLines
			//
			this.TextBoxNumberOfLines.Location = new System.Drawing.Point(620, 100);
			this.TextBoxNumberOfLines.Name = "TextBoxNumberOfLines";
			this.TextBoxNumberOfLines.Size = new System.Drawing.Size(70, 20);
			//
			// RichTextBoxFile
			//
			this.RichTextBoxFile.Location = new System.Drawing.Point(8, 130);
			this.RichTextBoxFile.Name = "RichTextBoxFile";
			this.RichTextBoxFile.Size = new System.Drawing.Size(240, 306);
			this.RichTextBoxFile.Text = "";
			//
			// RichTextBoxUnPack
			//
			this.RichTextBoxUnPack.Location = new System.Drawing.Point(254, 130);
			this.RichTextBoxUnPack.Name = "RichTextBoxUnPack";
			this.RichTextBoxUnPack.Size = new System.Drawing.Size(240, 306);
			this.RichTextBoxUnPack.Text = "";
			//
			// RichTextBoxCommand
			//
			this.RichTextBoxCommand.Location = new System.Drawing.Point(500, 130);
			this.RichTextBoxCommand.Name = "RichTextBoxCommand";
			this.RichTextBoxCommand.Size = new System.Drawing.Size(244, 306);
			this.RichTextBoxCommand.Text = "";
			//
			// TabPageMonitor
			//
			this.TabPageMonitor.Location = new System.Drawing.Point(4, 22);
			this.TabPageMonitor.Name = "TabPageMonitor";
			this.TabPageMonitor.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageMonitor.Size = new System.Drawing.Size(752, 444);
			this.TabPageMonitor.Text = "Monitor";
			this.TabPageMonitor.UseVisualStyleBackColor = true;
			//
			// GroupBoxMonitorUnit
			//
			this.GroupBoxMonitorUnit.Location = new System.Drawing.Point(8, 8);
			this.GroupBoxMonitorUnit.Name = "GroupBoxMonitorUnit";
			this.GroupBoxMonitorUnit.Size = new System.Drawing.Size(200, 100);
			this.GroupBoxMonitorUnit.TabStop = false;
			this.GroupBoxMonitorUnit.Text = "Unit";
			//
			// RadioButtonMonitorUSB
			//
			this.RadioButtonMonitorUSB.AutoSize = true;
			this.RadioButtonMonitorUSB.Checked = true;
			this.RadioButtonMonitorUSB.Location = new System.Drawing.Point(10, 20);
			this.RadioButtonMonitorUSB.Name = "RadioButtonMonitorUSB";
			this.RadioButtonMonitorUSB.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonMonitorUSB.Text = "USB kit";
			this.RadioButtonMonitorUSB.UseVisualStyleBackColor = true;
			this.RadioButtonMonitorUSB.CheckedChanged += new System.EventHandler(this.RadioButtonMonitorUnit_CheckedChanged);
			//
			// RadioButtonMonitorOPM
			//
			this.RadioButtonMonitorOPM.AutoSize = true;
			this.RadioButtonMonitorOPM.Location = new System.Drawing.Point(10, 44);
			this.RadioButtonMonitorOPM.Name = "RadioButtonMonitorOPM";
			this.RadioButtonMonitorOPM.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonMonitorOPM.Text = "OPM";
			this.RadioButtonMonitorOPM.UseVisualStyleBackColor = true;
			this.RadioButtonMonitorOPM.CheckedChanged += new System.EventHandler(this.RadioButtonMonitorUnit_CheckedChanged);
			//
			// RadioButtonMonitorIPM
			//
			this.RadioButtonMonitorIPM.AutoSize = true;
			this.RadioButtonMonitorIPM.Location = new System.Drawing.Point(10, 68);
			this.RadioButtonMonitorIPM.Name = "RadioButtonMonitorIPM";
			this.RadioButtonMonitorIPM.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonMonitorIPM.Text = "IPM";
			this.RadioButtonMonitorIPM.UseVisualStyleBackColor = true;
			this.RadioButtonMonitorIPM.CheckedChanged += new System.EventHandler(this.RadioButtonMonitorUnit_CheckedChanged);
			//
			// ButtonStartMonitor
			//
			this.ButtonStartMonitor.Location = new System.Drawing.Point(220, 8);
			this.ButtonStartMonitor.Name = "ButtonStartMonitor";
			this.ButtonStartMonitor.Size = new System.Drawing.Size(150, 23);
			this.ButtonStartMonitor.Text = "Start monitor";
			this.ButtonStartMonitor.Click += new System.EventHandler(this.ButtonStartUSBMonitor_Click);
			//
			// ButtonEraseMonitor
			//
			this.ButtonEraseMonitor.Location = new System.Drawing.Point(380, 8);
			this.ButtonEraseMonitor.Name = "ButtonEraseMonitor";
			this.ButtonEraseMonitor.Size = new System.Drawing.Size(150, 23);
			this.ButtonEraseMonitor.Text = "Erase";
			this.ButtonEraseMonitor.Click += new System.EventHandler(this.ButtonEraseMonitor_Click);
			//
			// ButtonLoadFirmWare
			//
			this.ButtonLoadFirmWare.Location = new System.Drawing.Point(220, 38);
			this.ButtonLoadFirmWare.Name = "ButtonLoadFirmWare";
			this.ButtonLoadFirmWare.Size = new System.Drawing.Size(150, 23);
			this.ButtonLoadFirmWare.Text = "Load firmware";
			this.ButtonLoadFirmWare.Click += new System.EventHandler(this.ButtonLoadFirmWare_Click);
			//
			// ButtonProgramMonitor
			//
			this.ButtonProgramMonitor.Location = new System.Drawing.Point(380, 38);
			this.ButtonProgramMonitor.Name = "ButtonProgramMonitor";
			this.ButtonProgramMonitor.Size = new System.Drawing.Size(150, 23);
			this.ButtonProgramMonitor.Text = "Program";
			this.ButtonProgramMonitor.Click += new System.EventHandler(this.ButtonProgramMonitor_Click);
			//
			// ButtonVerifyMonitor
			//
			this.ButtonVerifyMonitor.Location = new System.Drawing.Point(220, 68);
			this.ButtonVerifyMonitor.Name = "ButtonVerifyMonitor";
			this.ButtonVerifyMonitor.Size = new System.Drawing.Size(150, 23);
			this.ButtonVerifyMonitor.Text = "Verify";
			this.ButtonVerifyMonitor.Click += new System.EventHandler(this.ButtonVerifyMonitor_Click);
			//
			// ButtonQuitStreamMode
			//
			this.ButtonQuitStreamMode.Location = new System.Drawing.Point(380, 68);
			this.ButtonQuitStreamMode.Name = "ButtonQuitStreamMode";
			this.ButtonQuitStreamMode.Size = new System.Drawing.Size(150, 23);
			this.ButtonQuitStreamMode.Text = "Quit stream mode";
			this.ButtonQuitStreamMode.Click += new System.EventHandler(this.ButtonQuitStreamMode_Click);
			//
			// ButtonQuitMonitor
			//
			this.ButtonQuitMonitor.Location = new System.Drawing.Point(220, 98);
			this.ButtonQuitMonitor.Name = "ButtonQuitMonitor";
			this.ButtonQuitMonitor.Size = new System.Drawing.Size(150, 23);
			this.ButtonQuitMonitor.Text = "Start application";
			this.ButtonQuitMonitor.Click += new System.EventHandler(this.ButtonStartApplicationMonitor_Click);
			//
			// ButtonResetButtons
			//
			this.ButtonResetButtons.Location = new System.Drawing.Point(380, 98);
			this.ButtonResetButtons.Name = "ButtonResetButtons";
			this.ButtonResetButtons.Size = new System.Drawing.Size(150, 23);
			this.ButtonResetButtons.Text = "Reset buttons";
			this.ButtonResetButtons.Click += new System.EventHandler(this.ButtonResetButtons_Click);
			//
			// ButtonTestOPMCommunication
			//
			this.ButtonTestOPMCommunication.Location = new System.Drawing.Point(540, 8);
			this.ButtonTestOPMCommunication.Name = "ButtonTestOPMCommunication";
			this.ButtonTestOPMCommunication.Size = new System.Drawing.Size(190, 23);
			this.ButtonTestOPMCommunication.Text = "Test OPM communication";
			this.ButtonTestOPMCommunication.Click += new System.EventHandler(this.ButtonTestOPMCommunication_Click);
			//
			// ButtonTestIPMCommunication
			//
			this.ButtonTestIPMCommunication.Location = new System.Drawing.Point(540, 38);
			this.ButtonTestIPMCommunication.Name = "ButtonTestIPMCommunication";
			this.ButtonTestIPMCommunication.Size = new System.Drawing.Size(190, 23);
			this.ButtonTestIPMCommunication.Text = "Test IPM communication";
			this.ButtonTestIPMCommunication.Click += new System.EventHandler(this.ButtonTestIPMCommunication_Click);
			//
			// ButtonReadFieldParameters
			//
			this.ButtonReadFieldParameters.Location = new System.Drawing.Point(540, 68);
			this.ButtonReadFieldParameters.Name = "ButtonReadFieldParameters";
			this.ButtonReadFieldParameters.Size = new System.Drawing.Size(190, 23);
			this.ButtonReadFieldParameters.Text = "Read field parameters";
			this.ButtonReadFieldParameters.Click += new System.EventHandler(this.ButtonReadFieldParameters_Click);
			//
			// ButtonWriteField
			//
			this.ButtonWriteField.Location = new System.Drawing.Point(540, 98);
			this.ButtonWriteField.Name = "ButtonWriteField";
			this.ButtonWriteField.Size = new System.Drawing.Size(190, 23);
			this.ButtonWriteField.Text = "Write field parameters";
			this.ButtonWriteField.Click += new System.EventHandler(this.ButtonWriteField_Click);
			//
			// TabPageCommand
			//
			this.TabPageCommand.Location = new System.Drawing.Point(4, 22);
			this.TabPageCommand.Name = "TabPageCommand";
			this.TabPageCommand.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageCommand.Size = new System.Drawing.Size(752, 444);
			this.TabPageCommand.Text = "Command";
			this.TabPageCommand.UseVisualStyleBackColor = true;
			//
			// LabelCommand_Mode
			//
			this.LabelCommand_Mode.AutoSize = true;
			this.LabelCommand_Mode.Location = new System.Drawing.Point(8, 12);
			this.LabelCommand_Mode.Name = "LabelCommand_Mode";
			this.LabelCommand_Mode.Size = new System.Drawing.Size(60, 13);
			this.LabelCommand_Mode.Text = "Mode";
			//
			// TextBox_Command_Mode
			//
			this.TextBox_Command_Mode.Location = new System.Drawing.Point(80, 8);
			this.TextBox_Command_Mode.Name = "TextBox_Command_Mode";
			this.TextBox_Command_Mode.Size = new System.Drawing.Size(40, 20);
			this.TextBox_Command_Mode.TextChanged += new System.EventHandler(this.TextBox_Command_TextChanged);
			//
			// LabelCommand_Type
			//
			this.LabelCommand_Type.AutoSize = true;
			this.LabelCommand_Type.Location = new System.Drawing.Point(8, 40);
			this.LabelCommand_Type.Name = "LabelCommand_Type";
			this.LabelCommand_Type.Size = new System.Drawing.Size(60, 13);
			this.LabelCommand_Type.Text = "Type";
			//
			// TextBox_Command_Type
			//
			this.TextBox_Command_Type.Location = new System.Drawing.Point(80, 36);
			this.TextBox_Command_Type.Name = "TextBox_Command_Type";
			this.TextBox_Command_Type.Size = new System.Drawing.Size(60, 20);
			this.TextBox_Command_Type.TextChanged += new System.EventHandler(this.TextBox_Command_TextChanged);
			//
			// LabelCommand_String
			//
			this.LabelCommand_String.AutoSize = true;
			this.LabelCommand_String.Location = new System.Drawing.Point(8, 68);
			this.LabelCommand_String.Name = "LabelCommand_String";
			this.LabelCommand_String.Size = new System.Drawing.Size(60, 13);
			this.LabelCommand_String.Text = "Data";
			//
			// TextBox_Command_String
			//
			this.TextBox_Command_String.Location = new System.Drawing.Point(80, 64);
			this.TextBox_Command_String.Name = "TextBox_Command_String";
			this.TextBox_Command_String.Size = new System.Drawing.Size(400, 20);
			this.TextBox_Command_String.TextChanged += new System.EventHandler(this.TextBox_Command_TextChanged);
			//
			// LabelCommand_Checksum
			//
			this.LabelCommand_Checksum.AutoSize = true;
			this.LabelCommand_Checksum.Location = new System.Drawing.Point(8, 96);
			this.LabelCommand_Checksum.Name = "LabelCommand_Checksum";
			this.LabelCommand_Checksum.Size = new System.Drawing.Size(60, 13);
			this.LabelCommand_Checksum.Text = "Checksum";
			//
			// TextBox_Command_Checksum
			//
			this.TextBox_Command_Checksum.Location = new System.Drawing.Point(80, 92);
			this.TextBox_Command_Checksum.Name = "TextBox_Command_Checksum";
			this.TextBox_Command_Checksum.Size = new System.Drawing.Size(60, 20);
			//
			// Button_Command_Send
			//
			this.Button_Command_Send.Location = new System.Drawing.Point(80, 124);
			this.Button_Command_Send.Name = "Button_Command_Send";
			this.Button_Command_Send.Size = new System.Drawing.Size(120, 23);
			this.Button_Command_Send.Text = "Send";
			this.Button_Command_Send.Click += new System.EventHandler(this.Button_Command_Send_Click);
			//
			// Label_COMMAND_STRING
			//
			this.Label_COMMAND_STRING.AutoSize = true;
			this.Label_COMMAND_STRING.Location = new System.Drawing.Point(8, 160);
			this.Label_COMMAND_STRING.Name = "Label_COMMAND_STRING";
			this.Label_COMMAND_STRING.Size = new System.Drawing.Size(700, 13);
			this.Label_COMMAND_STRING.Text = "";
			//
			// LabelImonStatus
			//
			this.LabelImonStatus.AutoSize = true;
			this.LabelImonStatus.Location = new System.Drawing.Point(8, 488);
			this.LabelImonStatus.Name = "LabelImonStatus";
			this.LabelImonStatus.Size = new System.Drawing.Size(50, 13);
			this.LabelImonStatus.Text = "Status";
			//
			// TextBoxImonStatus
			//
			this.TextBoxImonStatus.Location = new System.Drawing.Point(64, 484);
			this.TextBoxImonStatus.Name = "TextBoxImonStatus";
			this.TextBoxImonStatus.Size = new System.Drawing.Size(696, 20);
			//
			// container contents
			//
			this.TabControlMCC.Controls.Add(this.TabPageF);
			this.TabControlMCC.Controls.Add(this.TabPageMonitor);
			this.TabControlMCC.Controls.Add(this.TabPageCommand);
			this.TabPageF.Controls.Add(this.ButtonUpDateUSBSoftware);
			this.TabPageF.Controls.Add(this.ButtonContinueDownLoadUSB);
			this.TabPageF.Controls.Add(this.ButtonCancelDownLoadUSB);
			this.TabPageF.Controls.Add(this.ButtonUpDateOPMSoftware);
			this.TabPageF.Controls.Add(this.ButtonContinueDownLoadOPM);
			this.TabPageF.Controls.Add(this.ButtonCancelDownLoadOPM);
			this.TabPageF.Controls.Add(this.ButtonUpDateIPMSoftware);
			this.TabPageF.Controls.Add(this.ButtonContinueDownLoadIPM);
			this.TabPageF.Controls.Add(this.ButtonCancelDownLoadIPM);
			this.TabPageF.Controls.Add(this.LabelFirmWare);
			this.TabPageF.Controls.Add(this.TextBoxFirmWare);
			this.TabPageF.Controls.Add(this.LabelFirmWareVersion);
			this.TabPageF.Controls.Add(this.TextBoxFirmWareVersion);
			this.TabPageF.Controls.Add(this.LabelFileVersion);
			this.TabPageF.Controls.Add(this.TextBoxFileVersion);
			this.TabPageF.Controls.Add(this.LabelDownLoad);
			this.TabPageF.Controls.Add(this.ProgressBarDownLoad);
			this.TabPageF.Controls.Add(this.LabelPresentLine);
			this.TabPageF.Controls.Add(this.TextBoxPresentLine);
			this.TabPageF.Controls.Add(this.LabelNumberOfLines);
			this.TabPageF.Controls.Add(this.TextBoxNumberOfLines);
			this.TabPageF.Controls.Add(this.RichTextBoxFile);
			this.TabPageF.Controls.Add(this.RichTextBoxUnPack);
			this.TabPageF.Controls.Add(this.RichTextBoxCommand);
			this.TabPageMonitor.Controls.Add(this.GroupBoxMonitorUnit);
			this.TabPageMonitor.Controls.Add(this.ButtonStartMonitor);
			this.TabPageMonitor.Controls.Add(this.ButtonEraseMonitor);
			this.TabPageMonitor.Controls.Add(this.ButtonLoadFirmWare);
			this.TabPageMonitor.Controls.Add(this.ButtonProgramMonitor);
			this.TabPageMonitor.Controls.Add(this.ButtonVerifyMonitor);
			this.TabPageMonitor.Controls.Add(this.ButtonQuitStreamMode);
			this.TabPageMonitor.Controls.Add(this.ButtonQuitMonitor);
			this.TabPageMonitor.Controls.Add(this.ButtonResetButtons);
			this.TabPageMonitor.Controls.Add(this.ButtonTestOPMCommunication);
			this.TabPageMonitor.Controls.Add(this.ButtonTestIPMCommunication);
			this.TabPageMonitor.Controls.Add(this.ButtonReadFieldParameters);
			this.TabPageMonitor.Controls.Add(this.ButtonWriteField);
			this.GroupBoxMonitorUnit.Controls.Add(this.RadioButtonMonitorUSB);
			this.GroupBoxMonitorUnit.Controls.Add(this.RadioButtonMonitorOPM);
			this.GroupBoxMonitorUnit.Controls.Add(this.RadioButtonMonitorIPM);
			this.TabPageCommand.Controls.Add(this.LabelCommand_Mode);
			this.TabPageCommand.Controls.Add(this.TextBox_Command_Mode);
			this.TabPageCommand.Controls.Add(this.LabelCommand_Type);
			this.TabPageCommand.Controls.Add(this.TextBox_Command_Type);
			this.TabPageCommand.Controls.Add(this.LabelCommand_String);
			this.TabPageCommand.Controls.Add(this.TextBox_Command_String);
			this.TabPageCommand.Controls.Add(this.LabelCommand_Checksum);
			this.TabPageCommand.Controls.Add(this.TextBox_Command_Checksum);
			this.TabPageCommand.Controls.Add(this.Button_Command_Send);
			this.TabPageCommand.Controls.Add(this.Label_COMMAND_STRING);
			//
			// FormMCC
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(772, 516);
			this.Controls.Add(this.TabControlMCC);
			this.Controls.Add(this.LabelImonStatus);
			this.Controls.Add(this.TextBoxImonStatus);
			this.Name = "FormMCC";
			this.Text = "MCC";
			this.TabPageCommand.ResumeLayout(false);
			this.TabPageCommand.PerformLayout();
			this.GroupBoxMonitorUnit.ResumeLayout(false);
			this.GroupBoxMonitorUnit.PerformLayout();
			this.TabPageMonitor.ResumeLayout(false);
			this.TabPageMonitor.PerformLayout();
			this.TabPageF.ResumeLayout(false);
			this.TabPageF.PerformLayout();
			this.TabControlMCC.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.Timer TimerUSBSoftwareUpDate;
		internal System.Windows.Forms.Timer TimerOpmSoftwareUpDate;
		internal System.Windows.Forms.Timer TimerIpmSoftwareUpDate;
		internal System.Windows.Forms.Timer TimerMonitor;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialogFirmWare;
		internal System.Windows.Forms.TabControl TabControlMCC;
		internal System.Windows.Forms.TabPage TabPageF;
		internal System.Windows.Forms.Button ButtonUpDateUSBSoftware;
		internal System.Windows.Forms.Button ButtonContinueDownLoadUSB;
		internal System.Windows.Forms.Button ButtonCancelDownLoadUSB;
		internal System.Windows.Forms.Button ButtonUpDateOPMSoftware;
		internal System.Windows.Forms.Button ButtonContinueDownLoadOPM;
		internal System.Windows.Forms.Button ButtonCancelDownLoadOPM;
		internal System.Windows.Forms.Button ButtonUpDateIPMSoftware;
		internal System.Windows.Forms.Button ButtonContinueDownLoadIPM;
		internal System.Windows.Forms.Button ButtonCancelDownLoadIPM;
		internal System.Windows.Forms.Label LabelFirmWare;
		internal System.Windows.Forms.TextBox TextBoxFirmWare;
		internal System.Windows.Forms.Label LabelFirmWareVersion;
		internal System.Windows.Forms.TextBox TextBoxFirmWareVersion;
		internal System.Windows.Forms.Label LabelFileVersion;
		internal System.Windows.Forms.TextBox TextBoxFileVersion;
		internal System.Windows.Forms.Label LabelDownLoad;
		internal System.Windows.Forms.ProgressBar ProgressBarDownLoad;
		internal System.Windows.Forms.Label LabelPresentLine;
		internal System.Windows.Forms.TextBox TextBoxPresentLine;
		internal System.Windows.Forms.Label LabelNumberOfLines;
		internal System.Windows.Forms.TextBox TextBoxNumberOfLines;
		internal System.Windows.Forms.RichTextBox RichTextBoxFile;
		internal System.Windows.Forms.RichTextBox RichTextBoxUnPack;
		internal System.Windows.Forms.RichTextBox RichTextBoxCommand;
		internal System.Windows.Forms.TabPage TabPageMonitor;
		internal System.Windows.Forms.GroupBox GroupBoxMonitorUnit;
		internal System.Windows.Forms.RadioButton RadioButtonMonitorUSB;
		internal System.Windows.Forms.RadioButton RadioButtonMonitorOPM;
		internal System.Windows.Forms.RadioButton RadioButtonMonitorIPM;
		internal System.Windows.Forms.Button ButtonStartMonitor;
		internal System.Windows.Forms.Button ButtonEraseMonitor;
		internal System.Windows.Forms.Button ButtonLoadFirmWare;
		internal System.Windows.Forms.Button ButtonProgramMonitor;
		internal System.Windows.Forms.Button ButtonVerifyMonitor;
		internal System.Windows.Forms.Button ButtonQuitStreamMode;
		internal System.Windows.Forms.Button ButtonQuitMonitor;
		internal System.Windows.Forms.Button ButtonResetButtons;
		internal System.Windows.Forms.Button ButtonTestOPMCommunication;
		internal System.Windows.Forms.Button ButtonTestIPMCommunication;
		internal System.Windows.Forms.Button ButtonReadFieldParameters;
		internal System.Windows.Forms.Button ButtonWriteField;
		internal System.Windows.Forms.TabPage TabPageCommand;
		internal System.Windows.Forms.Label LabelCommand_Mode;
		internal System.Windows.Forms.TextBox TextBox_Command_Mode;
		internal System.Windows.Forms.Label LabelCommand_Type;
		internal System.Windows.Forms.TextBox TextBox_Command_Type;
		internal System.Windows.Forms.Label LabelCommand_String;
		internal System.Windows.Forms.TextBox TextBox_Command_String;
		internal System.Windows.Forms.Label LabelCommand_Checksum;
		internal System.Windows.Forms.TextBox TextBox_Command_Checksum;
		internal System.Windows.Forms.Button Button_Command_Send;
		internal System.Windows.Forms.Label Label_COMMAND_STRING;
		internal System.Windows.Forms.Label LabelImonStatus;
		internal System.Windows.Forms.TextBox TextBoxImonStatus;
	}
}
