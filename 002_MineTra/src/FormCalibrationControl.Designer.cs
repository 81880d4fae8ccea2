using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormCalibrationControl : Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		internal Button ButtonExit;
		internal Button ButtonInitial201;
		internal Button ButtonStart;
		internal Button ButtonStop;
		public RichTextBox RichTextBoxInfo;
		internal Timer TimerEEProm;
		internal Button ButtonRestartAgilent;
		internal Button ButtonClearSerieNo;
		internal Timer TimerClearSerialNo;
		internal Label LabelVersion;
		internal ComboBox ComboBoxTypeOf201;
		internal TextBox TextBoxCalibrationStatus;
		internal Label Label1;
		internal Button ButtonRetryStep;
		internal Label Label2;
		internal TextBox TextBoxTimeOut;
		internal CheckBox CheckBoxMessage;
		internal Button ButtonSerialFileNumber;
		internal OpenFileDialog OpenFileDialogSerialNumber;
		internal ToolTip ToolTipFile;
		internal Button ButtonCorrectionByte;
		internal Button ButtonTempLogFile;
        public TextBox TextBoxOCPHigh;
        public TextBox TextBoxOPCLow;
		internal Label LabelOCPHigh;
		internal Label LabelOCPLow;
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        private static FormCalibrationControl defaultInstance;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineTra.FormCalibrationControl));
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ButtonInitial201 = new System.Windows.Forms.Button();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.ButtonStop = new System.Windows.Forms.Button();
            this.RichTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.TimerEEProm = new System.Windows.Forms.Timer(this.components);
            this.ButtonRestartAgilent = new System.Windows.Forms.Button();
            this.ButtonClearSerieNo = new System.Windows.Forms.Button();
            this.TimerClearSerialNo = new System.Windows.Forms.Timer(this.components);
            this.LabelVersion = new System.Windows.Forms.Label();
            this.ComboBoxTypeOf201 = new System.Windows.Forms.ComboBox();
            this.TextBoxCalibrationStatus = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ButtonRetryStep = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.TextBoxTimeOut = new System.Windows.Forms.TextBox();
            this.CheckBoxMessage = new System.Windows.Forms.CheckBox();
            this.ButtonSerialFileNumber = new System.Windows.Forms.Button();
            this.OpenFileDialogSerialNumber = new System.Windows.Forms.OpenFileDialog();
            this.ToolTipFile = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonCorrectionByte = new System.Windows.Forms.Button();
            this.ButtonTempLogFile = new System.Windows.Forms.Button();
            this.TextBoxOCPHigh = new System.Windows.Forms.TextBox();
            this.TextBoxOPCLow = new System.Windows.Forms.TextBox();
            this.LabelOCPHigh = new System.Windows.Forms.Label();
            this.LabelOCPLow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonExit
            // 
            this.ButtonExit.Location = new System.Drawing.Point(899, 14);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(68, 43);
            this.ButtonExit.TabIndex = 0;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // ButtonInitial201
            // 
            this.ButtonInitial201.Location = new System.Drawing.Point(12, 15);
            this.ButtonInitial201.Name = "ButtonInitial201";
            this.ButtonInitial201.Size = new System.Drawing.Size(100, 43);
            this.ButtonInitial201.TabIndex = 1;
            this.ButtonInitial201.Text = "Initial 201";
            this.ButtonInitial201.UseVisualStyleBackColor = true;
            this.ButtonInitial201.Click += new System.EventHandler(this.ButtonInitial201_Click);
            // 
            // ButtonStart
            // 
            this.ButtonStart.Enabled = false;
            this.ButtonStart.Location = new System.Drawing.Point(518, 15);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new System.Drawing.Size(79, 42);
            this.ButtonStart.TabIndex = 2;
            this.ButtonStart.Text = "START Calibration";
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // ButtonStop
            // 
            this.ButtonStop.Enabled = false;
            this.ButtonStop.Location = new System.Drawing.Point(603, 14);
            this.ButtonStop.Name = "ButtonStop";
            this.ButtonStop.Size = new System.Drawing.Size(95, 43);
            this.ButtonStop.TabIndex = 3;
            this.ButtonStop.Text = "STOP Calibration";
            this.ButtonStop.UseVisualStyleBackColor = true;
            this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
            // 
            // RichTextBoxInfo
            // 
            this.RichTextBoxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxInfo.Location = new System.Drawing.Point(12, 152);
            this.RichTextBoxInfo.Name = "RichTextBoxInfo";
            this.RichTextBoxInfo.ReadOnly = true;
            this.RichTextBoxInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RichTextBoxInfo.Size = new System.Drawing.Size(971, 435);
            this.RichTextBoxInfo.TabIndex = 4;
            this.RichTextBoxInfo.Text = "";
            this.RichTextBoxInfo.TextChanged += new System.EventHandler(this.RichTextBoxInfo_TextChanged);
            // 
            // TimerEEProm
            // 
            this.TimerEEProm.Interval = 1000;
            this.TimerEEProm.Tick += new System.EventHandler(this.TimerEEProm_Tick);
            // 
            // ButtonRestartAgilent
            // 
            this.ButtonRestartAgilent.Location = new System.Drawing.Point(805, 14);
            this.ButtonRestartAgilent.Name = "ButtonRestartAgilent";
            this.ButtonRestartAgilent.Size = new System.Drawing.Size(88, 43);
            this.ButtonRestartAgilent.TabIndex = 5;
            this.ButtonRestartAgilent.Text = "Restart Agilent";
            this.ButtonRestartAgilent.UseVisualStyleBackColor = true;
            this.ButtonRestartAgilent.Click += new System.EventHandler(this.ButtonRestartAgilent_Click);
            // 
            // ButtonClearSerieNo
            // 
            this.ButtonClearSerieNo.Location = new System.Drawing.Point(118, 15);
            this.ButtonClearSerieNo.Name = "ButtonClearSerieNo";
            this.ButtonClearSerieNo.Size = new System.Drawing.Size(87, 43);
            this.ButtonClearSerieNo.TabIndex = 6;
            this.ButtonClearSerieNo.Text = "Clear SerialNo";
            this.ButtonClearSerieNo.UseVisualStyleBackColor = true;
            this.ButtonClearSerieNo.Click += new System.EventHandler(this.ButtonClearSerieNo_Click);
            // 
            // TimerClearSerialNo
            // 
            this.TimerClearSerialNo.Tick += new System.EventHandler(this.TimerClearSerialNo_Tick);
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(973, 9);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(61, 13);
            this.LabelVersion.TabIndex = 7;
            this.LabelVersion.Text = "2014-09-17";
            // 
            // ComboBoxTypeOf201
            // 
            this.ComboBoxTypeOf201.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxTypeOf201.FormattingEnabled = true;
            this.ComboBoxTypeOf201.Location = new System.Drawing.Point(217, 15);
            this.ComboBoxTypeOf201.Name = "ComboBoxTypeOf201";
            this.ComboBoxTypeOf201.Size = new System.Drawing.Size(295, 33);
            this.ComboBoxTypeOf201.TabIndex = 8;
            this.ComboBoxTypeOf201.Text = "Select type";
            this.ComboBoxTypeOf201.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTypeOf201_SelectedIndexChanged);
            // 
            // TextBoxCalibrationStatus
            // 
            this.TextBoxCalibrationStatus.Location = new System.Drawing.Point(61, 97);
            this.TextBoxCalibrationStatus.Name = "TextBoxCalibrationStatus";
            this.TextBoxCalibrationStatus.Size = new System.Drawing.Size(362, 20);
            this.TextBoxCalibrationStatus.TabIndex = 9;
            this.TextBoxCalibrationStatus.TextChanged += new System.EventHandler(this.TextBoxCalibrationStatus_TextChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 101);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(43, 13);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Status: ";
            // 
            // ButtonRetryStep
            // 
            this.ButtonRetryStep.Location = new System.Drawing.Point(435, 95);
            this.ButtonRetryStep.Name = "ButtonRetryStep";
            this.ButtonRetryStep.Size = new System.Drawing.Size(63, 22);
            this.ButtonRetryStep.TabIndex = 11;
            this.ButtonRetryStep.Text = "Retry step";
            this.ButtonRetryStep.UseVisualStyleBackColor = true;
            this.ButtonRetryStep.Click += new System.EventHandler(this.ButtonRetryStep_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(878, 71);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(36, 13);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "Timer:";
            // 
            // TextBoxTimeOut
            // 
            this.TextBoxTimeOut.Location = new System.Drawing.Point(920, 68);
            this.TextBoxTimeOut.Name = "TextBoxTimeOut";
            this.TextBoxTimeOut.Size = new System.Drawing.Size(63, 20);
            this.TextBoxTimeOut.TabIndex = 14;
            // 
            // CheckBoxMessage
            // 
            this.CheckBoxMessage.AutoSize = true;
            this.CheckBoxMessage.Checked = true;
            this.CheckBoxMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxMessage.Location = new System.Drawing.Point(504, 100);
            this.CheckBoxMessage.Name = "CheckBoxMessage";
            this.CheckBoxMessage.Size = new System.Drawing.Size(69, 17);
            this.CheckBoxMessage.TabIndex = 15;
            this.CheckBoxMessage.Text = "Message";
            this.CheckBoxMessage.UseVisualStyleBackColor = true;
            // 
            // ButtonSerialFileNumber
            // 
            this.ButtonSerialFileNumber.Location = new System.Drawing.Point(15, 124);
            this.ButtonSerialFileNumber.Name = "ButtonSerialFileNumber";
            this.ButtonSerialFileNumber.Size = new System.Drawing.Size(130, 22);
            this.ButtonSerialFileNumber.TabIndex = 16;
            this.ButtonSerialFileNumber.Text = "Select Serialnumber File";
            this.ButtonSerialFileNumber.UseVisualStyleBackColor = true;
            this.ButtonSerialFileNumber.Click += new System.EventHandler(this.ButtonSerialFileNumber_Click);
            this.ButtonSerialFileNumber.MouseHover += new System.EventHandler(this.ButtonSerialFileNumber_MouseHover);
            // 
            // OpenFileDialogSerialNumber
            // 
            this.OpenFileDialogSerialNumber.FileName = "SerialNumber201";
            // 
            // ToolTipFile
            // 
            this.ToolTipFile.AutoPopDelay = 5000;
            this.ToolTipFile.InitialDelay = 50;
            this.ToolTipFile.IsBalloon = true;
            this.ToolTipFile.ReshowDelay = 100;
            // 
            // ButtonCorrectionByte
            // 
            this.ButtonCorrectionByte.Enabled = false;
            this.ButtonCorrectionByte.Location = new System.Drawing.Point(704, 14);
            this.ButtonCorrectionByte.Name = "ButtonCorrectionByte";
            this.ButtonCorrectionByte.Size = new System.Drawing.Size(95, 43);
            this.ButtonCorrectionByte.TabIndex = 17;
            this.ButtonCorrectionByte.Text = "START Correction";
            this.ButtonCorrectionByte.UseVisualStyleBackColor = true;
            this.ButtonCorrectionByte.Click += new System.EventHandler(this.ButtonCorrectionByte_Click);
            // 
            // ButtonTempLogFile
            // 
            this.ButtonTempLogFile.Location = new System.Drawing.Point(151, 124);
            this.ButtonTempLogFile.Name = "ButtonTempLogFile";
            this.ButtonTempLogFile.Size = new System.Drawing.Size(130, 22);
            this.ButtonTempLogFile.TabIndex = 18;
            this.ButtonTempLogFile.Text = "Warm up log file";
            this.ButtonTempLogFile.UseVisualStyleBackColor = true;
            this.ButtonTempLogFile.Click += new System.EventHandler(this.ButtonTempLogFile_Click);
            this.ButtonTempLogFile.MouseHover += new System.EventHandler(this.ButtonTempLogFile_MouseHover);
            // 
            // TextBoxOCPHigh
            // 
            this.TextBoxOCPHigh.Location = new System.Drawing.Point(409, 54);
            this.TextBoxOCPHigh.Name = "TextBoxOCPHigh";
            this.TextBoxOCPHigh.Size = new System.Drawing.Size(71, 20);
            this.TextBoxOCPHigh.TabIndex = 26;
            this.TextBoxOCPHigh.Visible = false;
            // 
            // TextBoxOPCLow
            // 
            this.TextBoxOPCLow.Location = new System.Drawing.Point(267, 54);
            this.TextBoxOPCLow.Name = "TextBoxOPCLow";
            this.TextBoxOPCLow.Size = new System.Drawing.Size(71, 20);
            this.TextBoxOPCLow.TabIndex = 25;
            this.TextBoxOPCLow.Visible = false;
            // 
            // LabelOCPHigh
            // 
            this.LabelOCPHigh.AutoSize = true;
            this.LabelOCPHigh.Location = new System.Drawing.Point(360, 57);
            this.LabelOCPHigh.Name = "LabelOCPHigh";
            this.LabelOCPHigh.Size = new System.Drawing.Size(43, 13);
            this.LabelOCPHigh.TabIndex = 24;
            this.LabelOCPHigh.Text = "High °C";
            this.LabelOCPHigh.Visible = false;
            // 
            // LabelOCPLow
            // 
            this.LabelOCPLow.AutoSize = true;
            this.LabelOCPLow.Location = new System.Drawing.Point(220, 57);
            this.LabelOCPLow.Name = "LabelOCPLow";
            this.LabelOCPLow.Size = new System.Drawing.Size(41, 13);
            this.LabelOCPLow.TabIndex = 23;
            this.LabelOCPLow.Text = "Low °C";
            this.LabelOCPLow.Visible = false;
            // 
            // FormCalibrationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 626);
            this.Controls.Add(this.TextBoxOCPHigh);
            this.Controls.Add(this.TextBoxOPCLow);
            this.Controls.Add(this.LabelOCPHigh);
            this.Controls.Add(this.LabelOCPLow);
            this.Controls.Add(this.ButtonTempLogFile);
            this.Controls.Add(this.ButtonCorrectionByte);
            this.Controls.Add(this.ButtonSerialFileNumber);
            this.Controls.Add(this.CheckBoxMessage);
            this.Controls.Add(this.TextBoxTimeOut);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.ButtonRetryStep);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TextBoxCalibrationStatus);
            this.Controls.Add(this.ComboBoxTypeOf201);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.ButtonClearSerieNo);
            this.Controls.Add(this.ButtonRestartAgilent);
            this.Controls.Add(this.RichTextBoxInfo);
            this.Controls.Add(this.ButtonStop);
            this.Controls.Add(this.ButtonStart);
            this.Controls.Add(this.ButtonInitial201);
            this.Controls.Add(this.ButtonExit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCalibrationControl";
            this.Text = "Calibration 201 devices";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalibrationControl_FormClosed);
            this.Load += new System.EventHandler(this.FormCalibrationControl_Load);
            this.SizeChanged += new System.EventHandler(this.FormCalibrationControl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		public string SerialNumberFileName_201 = "";
		public string SerialNumberFileNumber_201 = "";
		public string TempLogFileName_201 = "";
		public string TempLogFileNameData_201 = "";
		public string CurrentStep = "";
		public string CurrentErrorStep = "";
		private string LastErrorStep = "";

		public string Calibration_201_Start = "START";
		public string Calibration_201_Run = "RUN";
		public string Calibration_201_Run_Init = "RUN INIT";
		public string Calibration_201_Run_Clear = "RUN CLEAR";
		public string Calibration_201_Run_WarmUp = "RUN WARM UP";
		public string Calibration_201_Run_Program_EEprom = "RUN PROGRAM EE PROM";
		public string Calibration_201_Run_Control_EEprom = "RUN CONTROL EE PROM";
		public string Calibration_201_Run_CorrectionByte = "RUN CORRECTIONBYTE";
		public string Calibration_201_Ready = "READY";
		public string Calibration_201_Error = "ERROR";
		public string Calibration_201_Stop = "STOP";
		public string Calibration_201_Timeout = "TIMEOUT";
        public FormCalibrationControl()
		{
			InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
		}

        public static FormCalibrationControl Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormCalibrationControl();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

		public void FormCalibrationControl_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			FormCommunication.Default.ButtonExit_Click(sender, e);
		}

		public void ButtonExit_Click(System.Object sender, System.EventArgs e)
		{
			FormCommunication.Default.ButtonExit_Click(sender, e);
		}

		public void ButtonStart_Click(System.Object sender, System.EventArgs e)
		{
			this.AutoCalibration = true;
			FormAgilent.Default.GetDCVStart(sender, e);
			ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Run_Init);
			this.ButtonInitial201.Enabled = false;
			this.ButtonStart.Enabled = false;
			this.ButtonRestartAgilent.Enabled = false;
			this.ButtonClearSerieNo.Enabled = false;
			FormCalibration.Default.ButtonDoCorrectionByte.Enabled = false;
			this.LastLine = 0;
			this.RichTextBoxInfo.Clear();
			FormFacoryCalibrationMicroPAQ.Default.ButtonStartCalibration_Click(sender, e);
			this.ButtonStop.Enabled = true;
			this.StartInfo();
			this.RichTextBoxInfo.Focus();
			this.RichTextBoxInfo.ScrollToCaret();
		}
		 
		public void ButtonStop_Click(System.Object sender, System.EventArgs e)
		{
			FormFacoryCalibrationMicroPAQ.Default.ButtonStopCalibration_Click(sender, e);
			FormAgilent.Default.GetDCVStop(sender, e);
			FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "WAIT";
			ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Stop);
			this.ButtonStop.Enabled = false;
			this.ButtonStart.Enabled = true;
			this.ButtonInitial201.Enabled = true;
			this.ButtonRestartAgilent.Enabled = true;
			this.ButtonClearSerieNo.Enabled = true;
			FormCalibration.Default.ButtonDoCorrectionByte.Enabled = true;
			this.TimerEEProm.Enabled = false;
		}

		public void CalibrationOK(System.Object sender, System.EventArgs e)
		{
			this.ButtonStop.Enabled = false;
			this.ButtonStart.Enabled = true;
			this.ButtonInitial201.Enabled = true;
			this.ButtonRestartAgilent.Enabled = true;
			this.ButtonClearSerieNo.Enabled = true;
			this.TimerEEProm.Enabled = false;
			ModuleMicoPAQ.CalibrationStatusLineChanged("READY");
		}

		public void StartInfo()
		{
            this.RichTextBoxInfo.AppendText("Calibration Start!\n");

            this.RichTextBoxInfo.AppendText("Program Ver 2 \n");
            this.RichTextBoxInfo.AppendText("\n");
            this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Date: " + DateTime.Now.ToShortDateString() + " Time: " + DateTime.Now.ToLongTimeString() + "\n";
			this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
			if (FormAgilent.Default.UsbInstrument)
			{
				if (MineTra.StartCalibration201.Default.RadioButtonAgilent33410.Checked)
				{
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Agilent 33410 Connected!\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "FLUKE525A\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Port: " + FormFluke525A.Default.ComboBoxSerialPort.Text + "\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
				}
				if (MineTra.StartCalibration201.Default.RadioButtonAgilent33405.Checked)
				{
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Agilent 33405 Connected!\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "FLUKE525A\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Port: " + FormFluke525A.Default.ComboBoxSerialPort.Text + "\n";
					this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
				}
			}
			else
			{
				this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Agilent Not Connected!\n";
				this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Martel 3001\n";
				this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + FormMartel3001.Default.MartelID + "\n";
				this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "Port: " + FormMartel3001.Default.ComboBoxSerialPort.Text + "\n";
				this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
			}
			this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "______________________________________________________________\n";
		}

		public void WritEEProm()
		{
			this.RichTextBoxInfo.AppendText("\n\n______________________________________________________________\n");
			this.RichTextBoxInfo.Text = this.RichTextBoxInfo.Text + "\n";
			this.RichTextBoxInfo.AppendText("Writing to EEProm.");
		}

		public void ReadyEEProm()
		{
			this.TimerEEProm.Enabled = false;
			this.RichTextBoxInfo.AppendText(" Writing to EEProm OK! No=" + this.SerieNoPrint?.ToString() + "\n");
			this.RichTextBoxInfo.AppendText("\n");
			this.SaveData();
		}

		public void SaveData()
		{
			string vFileName = Microsoft.VisualBasic.Strings.Format(DateAndTime.Now, "yyMMdd");
			if (string.IsNullOrEmpty(FileSystem.Dir(vFileName.ToString(), FileAttribute.Directory)))
			{
				FileSystem.MkDir(vFileName.ToString());
			}
			string type = vFileName + "\\" + this.SerieNoPrint?.ToString() + ".txt";
			RichTextBoxInfo.SaveFile(type, RichTextBoxStreamType.PlainText);
            this.RichTextBoxInfo.AppendText("Save File OK! \nFile name: " + new Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase().Info.DirectoryPath.ToString() + "\\" + type);
		}

		public void TimerEEProm_Tick(System.Object sender, System.EventArgs e)
		{
			this.RichTextBoxInfo.AppendText(" .");
		}

		public void ButtonInitial201_Click(object sender, EventArgs e)
		{
			if (ComboBoxTypeOf201.Text != "Select type")
			{
				FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "WAIT";
				FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Update();
				ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Run_Init);
				FormCalibration.Default.ButtonWriteEE_Click(sender, e);
				this.ButtonInitial201.Enabled = false;
				this.ButtonInitial201.Enabled = false;
			}
			else
			{
				MessageBox.Show("Välj produkt typ", "Calibration");
			}
		}

		public void ButtonRestartAgilent_Click(System.Object sender, System.EventArgs e)
		{
			if (FormAgilent.Default.UsbInstrument)
			{
				FormAgilent.Default.RestartButton = true;
				this.ButtonRestartAgilent.Enabled = false;
				FormAgilent.Default.SelfTest();
			}
			else
			{
				FormMartel3001.Default.StateMartel = MineTra.FormMartel3001.StateTimerMartel.REMOTE;
				FormMartel3001.Default.TimerMartel.Enabled = true;
			}
		}

		public void ButtonClearSerieNo_Click(System.Object sender, System.EventArgs e)
		{
			if (ComboBoxTypeOf201.Text != "Select type")
			{
				FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "WAIT";
				FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Update();
				ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Run_Clear);
				FormCalibration.Default.ButtonClearFacory_Click(sender, e);
				this.ButtonClearSerieNo.Enabled = false;
			}
			else
			{
				MessageBox.Show("Välj produkt typ", "Calibration");
			}
		}

		public void TimerClearSerialNo_Tick(System.Object sender, System.EventArgs e)
		{
			if (FormCalibration.Default.ButtonClearFacory.Enabled) {
				this.ButtonClearSerieNo.Enabled = true;
				this.TimerClearSerialNo.Enabled = false;
			}
		}

		public void FormCalibrationControl_Load(System.Object sender, System.EventArgs e)
		{
			if (!FormAgilent.Default.UsbInstrument) {
				this.ButtonRestartAgilent.Text = "Restart Martel";
			}
			this.ComboBoxTypeOf201.Items.Add("Static 201");
			this.ComboBoxTypeOf201.Items.Add("Floating 201 Not ready");
			this.ComboBoxTypeOf201.Items.Add("PeltaDor");
			this.ComboBoxTypeOf201.Items.Add("PeltaDor Cryo");
			this.ComboBoxTypeOf201.Items.Add("OEM 201 - Fixed Fahrenheit");
			this.ComboBoxTypeOf201.Items.Add("OEM 201 - Fixed 0 - 100");
			this.ComboBoxTypeOf201.Items.Add("OEM 201 - Fixed 0 - 150");
			this.ComboBoxTypeOf201.Items.Add("OEM 201 - Fixed -50 - 150");
			this.ComboBoxTypeOf201.Items.Add("OEM 201 - Fixed Flex");
			ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Start);
			string vKeyPaht = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
			try {
				this.SerialNumberFileName_201 = (string)Registry.GetValue(vKeyPaht, "MySerialNumberFile", this.SerialNumberFileName_201);
			}
			catch (Exception) {
				MessageBox.Show("No serialnumberfile");
			}
			if (string.IsNullOrEmpty(this.SerialNumberFileName_201)) {
				MessageBox.Show("No serialnumberfile");
			}
			try {
				this.TempLogFileName_201 = (string)Registry.GetValue(vKeyPaht, "MyTempLogFile", this.TempLogFileName_201);
			}
			catch (Exception) {
				MessageBox.Show("No temperature logfile");
			}
			if (string.IsNullOrEmpty(this.TempLogFileName_201)) {
				MessageBox.Show("No temperature logfile");
			}
			if (MineTra.Module1.CalibrationProgramRunning) {
				this.CheckBoxMessage.Checked = false;
			}
			else {
				this.CheckBoxMessage.Checked = true;
			}
		}

		public void ComboBoxTypeOf201_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			string vKeyPath = Registry.CurrentUser.Name + "\\Software\\Symeza\\\\201_CalibrationParameters\\201";
			string cOriginalText = "";
			if (Registry.GetValue(vKeyPath, "TypeOf201", "None") == null) {
				Registry.CurrentUser.CreateSubKey(vKeyPath + "TypeOf201");
				Registry.SetValue(vKeyPath, "TypeOf201", "Static 201");
			} else {
				cOriginalText = (string)Registry.GetValue(vKeyPath, "TypeOf201", "None");
				if (cOriginalText == "None") {
					Registry.SetValue(vKeyPath, "TypeOf201", "Static 201");
					cOriginalText = (string)Registry.GetValue(vKeyPath, "TypeOf201", "None");
				}

				if (!ModuleMicoPAQ.SetupProductParameters(this.ComboBoxTypeOf201.Text))
					Registry.SetValue(vKeyPath, "TypeOf201", "Nont defined");

				if (cOriginalText != this.ComboBoxTypeOf201.Text)
					Registry.SetValue(vKeyPath, "TypeOf201", this.ComboBoxTypeOf201.Text);

				if (cOriginalText == "None") {
					this.ButtonStart.Enabled = false;
					MessageBox.Show("Please select type of 201");
				} else {
					FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Clear();
					this.ButtonStart.Enabled = true;
					switch (ModuleXTR108.TYPE) {
						case 1:
                            FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("223 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("248 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("273 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("298 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("323 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("DEFAULT");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Text = "223 to 1123";
							break;
						case 3:
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("73 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("173 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("223 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("233 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("273 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("DEFAULT");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Text = "73 to 1123";
							break;
						case 2:
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("233 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("253 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("273 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("293 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("313 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("DEFAULT");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Text = "233 to 1123";
							break;
						case 4:
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("233 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("253 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("273 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("293 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("313 to 1123");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Items.Add("DEFAULT");
							FormFacoryCalibrationMicroPAQ.Default.ComboBoxRange.Text = "233 to 1123";
							break;
						default:
							this.ButtonStart.Enabled = false;
							Interaction.MsgBox("Error in type declaration / ComboBoxTypeOf201_SelectedIndexChanged ", MsgBoxStyle.OkOnly);
							break;
					}
				}
			}

			if (this.ButtonStart.Enabled) {
				ModuleMicoPAQ.CalibrationStatusLineChanged(this.Calibration_201_Ready);
			}

			if (string.IsNullOrEmpty(this.SerialNumberFileName_201)) {
				MessageBox.Show("No serialnumberfile");
			}

			if (string.IsNullOrEmpty(this.TempLogFileName_201)) {
				MessageBox.Show("No temperature logfile");
			}

			ModuleMicoPAQ.TurnOnButtons();
		}

		public void TurnOnOCPPoints()
		{
			this.LabelOCPLow.Visible = true;
			this.LabelOCPHigh.Visible = true;
			this.TextBoxOPCLow.Visible = true;
			this.TextBoxOCPHigh.Visible = true;
		}

		public void TurnOffOCPPoints()
		{
			this.LabelOCPLow.Visible = false;
			this.LabelOCPHigh.Visible = false;
			this.TextBoxOPCLow.Visible = false;
			this.TextBoxOCPHigh.Visible = false;
		}

		public void ButtonRetryStep_Click(System.Object sender, System.EventArgs e)
		{
			FormFacoryCalibrationMicroPAQ.Default.TimerCalibrationMode = FormFacoryCalibrationMicroPAQ.Default.LastTimerCalibrationMode;
			FormFacoryCalibrationMicroPAQ.Default.TextBoxErrorCode.Text = "";
			FormFacoryCalibrationMicroPAQ.Default.TimerCalibration.Enabled = true;
		}

		public void ButtonSerialFileNumber_Click(object sender, EventArgs e)
		{
			Button cButton = (Button)sender;
			if (MessageBox.Show("Välj serienummer fil!\r\nFilen ska ligga på nätverket", "Calibration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK) {
				Convert.ToInt32(cButton.Tag);
				this.OpenFileDialogSerialNumber.DefaultExt = "snr";
				this.OpenFileDialogSerialNumber.Filter = "Factory files (*.snr)|*.snr";
				this.OpenFileDialogSerialNumber.CheckFileExists = false;
				this.OpenFileDialogSerialNumber.FileName = "*.snr";
				if (this.OpenFileDialogSerialNumber.ShowDialog() == DialogResult.OK) {
					this.SerialNumberFileName_201 = this.OpenFileDialogSerialNumber.FileName;
					string vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
					if (Registry.GetValue(vKeyPath, "MySerialNumberFile", "Select file") != (object)"Select file") {
						Registry.SetValue(vKeyPath, "MySerialNumberFile", this.SerialNumberFileName_201);
					} else {
						Registry.SetValue(vKeyPath, "MySerialNumberFile", this.SerialNumberFileName_201);
					}
					try {
						using (StreamReader ipFile = new StreamReader(System.IO.File.Open(this.OpenFileDialogSerialNumber.FileName, FileMode.Open))) {
							string cReading = null;
							string cReadingOld = "";
							cReading = ipFile.ReadLine();
							cReadingOld = cReading;
							if (cReading != null) {
								while (cReadingOld != null) {
									cReading = cReadingOld.Substring(0, cReadingOld.Length);
									cReadingOld = ipFile.ReadLine();
								}
								string cValue = null;
								cValue = cReading;
								this.SerialNumberFileNumber_201 = cValue;
								//fyller på med nollor upp till 8
								this.SerialNumberFileNumber_201 = ("00000000").Substring(0, 8 - this.SerialNumberFileNumber_201.Length) + this.SerialNumberFileNumber_201;
							}
							ipFile.Close();
						}
					}
					catch (Exception) {
					}
					vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
					if (Registry.GetValue(vKeyPath, "MySerialNumber", "0") != (object)"0") {
						Registry.SetValue(vKeyPath, "MySerialNumber", this.SerialNumberFileNumber_201);
					} else {
						Registry.SetValue(vKeyPath, "MySerialNumber", this.SerialNumberFileNumber_201);
					}
				}
			}
		}

		public string UpDateSerialNumberFromFile()
		{
			string result = null;
			result = "";
			string vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
			try {
				this.SerialNumberFileName_201 = (string)Registry.GetValue(vKeyPath, "MySerialNumberFile", this.SerialNumberFileName_201);
			} catch (Exception) {
				return result;
			}
			this.RichTextBoxInfo.AppendText("Serialnumber file name = " + this.SerialNumberFileName_201 + "\n");
			if (this.SerialNumberFileName_201 == "" | this.SerialNumberFileName_201 == "Select file") {
				return result;
			}
			try {
				using (StreamReader ipFile = new StreamReader(System.IO.File.Open(this.SerialNumberFileName_201, FileMode.Open))) {
					string cReading = null;
					string cReadingOld = "";
					cReading = ipFile.ReadLine();
					cReadingOld = cReading;
					if (cReading != null) {
						while (cReadingOld != null) {
							cReading = cReadingOld.Substring(0, cReadingOld.Length);
							cReadingOld = ipFile.ReadLine();
						}
						string cValue = null;
						cValue = cReading;
						this.SerialNumberFileNumber_201 = cValue;
						RichTextBoxInfo.AppendText("Reading serialnumber from file = " + SerialNumberFileNumber_201 + "\n");
						char[] split = new char[0];
						string[] vSplitFromFile = SerialNumberFileNumber_201.Split(split);
						SerialNumberFileNumber_201 = vSplitFromFile[0];
						//fyller på med nollor upp till 8
						this.SerialNumberFileNumber_201 = ("00000000").Substring(0, 8 - this.SerialNumberFileNumber_201.Length) + this.SerialNumberFileNumber_201;
					}
					ipFile.Close();
				}
			} catch (Exception) {
				return result;
			}
			vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
			Registry.SetValue(vKeyPath, "MySerialNumber", this.SerialNumberFileNumber_201);
			try {
				int cValue = int.Parse(SerialNumberFileNumber_201) + 1;
				this.SerialNumberFileNumber_201 = cValue.ToString().Trim();
				//fyller på med nollor upp till 8
				this.SerialNumberFileNumber_201 = ("00000000").Substring(0, 8 - this.SerialNumberFileNumber_201.Length) + this.SerialNumberFileNumber_201;
				System.IO.StreamWriter varFile = new System.IO.StreamWriter(System.IO.File.Open(this.SerialNumberFileName_201, FileMode.Append));
				varFile.Write(this.SerialNumberFileNumber_201 + "\t" + DateTime.Now.ToString() + "\r\n");
				varFile.Close();
				this.RichTextBoxInfo.AppendText("Saving serialnumber to file = " + this.SerialNumberFileNumber_201 + "\n");
				result = this.SerialNumberFileNumber_201;
			} catch (Exception) {
				return result;
			}
			return result;
		}

		public void ButtonSerialFileNumber_MouseHover(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.SerialNumberFileName_201)) {
				this.ToolTipFile.SetToolTip(this.ButtonSerialFileNumber, this.SerialNumberFileName_201);
			} else {
				this.ToolTipFile.SetToolTip(this.ButtonSerialFileNumber, "NO file selected");
			}
		}

		public void TextBoxCalibrationStatus_TextChanged(object sender, EventArgs e)
		{
			TextBox vTextbox = (TextBox)sender;
			if (vTextbox.Text.Contains("ERROR")) {
				this.TextBoxCalibrationStatus.BackColor = Color.Red;
			}

			if (vTextbox.Text.Contains("RUN") | vTextbox.Text.Contains("READY")) {
				this.TextBoxCalibrationStatus.BackColor = Color.White;
			}

			if (vTextbox.Text.Contains("STOP")) {
				this.TextBoxCalibrationStatus.BackColor = Color.White;
			}

			if (this.TextBoxCalibrationStatus.Text.Contains("ERROR")) {
				this.CurrentErrorStep = this.TextBoxCalibrationStatus.Text;
				if (this.CurrentErrorStep != this.LastErrorStep) {
					this.LastErrorStep = this.CurrentErrorStep;
					this.NumberOfTry = 0;
				}
				this.NumberOfTry += 1;
			} else {
				this.CurrentStep = this.TextBoxCalibrationStatus.Text;
				this.CurrentErrorStep = "";
			}
		}

		public void FormCalibrationControl_SizeChanged(object sender, EventArgs e)
		{
			int vWidth = 0;
			int vHeight = 0;
			vWidth = this.Width;
			vHeight = this.Height;
			RichTextBoxInfo.Height = vHeight - 175;
			RichTextBoxInfo.Width = vWidth - 50;
		}

		public void ButtonCorrectionByte_Click(object sender, EventArgs e)
		{
			FormCalibration.Default.ButtonDoCorrectionByte_Click(null, null);
		}

		public void ButtonTempLogFile_Click(object sender, EventArgs e)
		{
			Button cButton = (Button)sender;
			if (MessageBox.Show("Välj warmup logfil!\r\nFilen ska ligga på nätverket", "Calibration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK) {
				Convert.ToInt32(cButton.Tag);
				this.OpenFileDialogSerialNumber.DefaultExt = "temp";
				this.OpenFileDialogSerialNumber.Filter = "Factory files (*.temp)|*.temp";
				this.OpenFileDialogSerialNumber.FileName = "*.temp";
				this.OpenFileDialogSerialNumber.CheckFileExists = false;
				if (this.OpenFileDialogSerialNumber.ShowDialog() == DialogResult.OK) {
					this.TempLogFileName_201 = this.OpenFileDialogSerialNumber.FileName;
					string vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
					if (Registry.GetValue(vKeyPath, "MyTempLogFile", "Select file") != (object)"Select file") {
						Registry.SetValue(vKeyPath, "MyTempLogFile", this.TempLogFileName_201);
					} else {
						Registry.SetValue(vKeyPath, "MyTempLogFile", this.TempLogFileName_201);
					}
				}
			}
		}

		public bool UpDateTempLogFile(string InData)
		{
			bool result = false;
			result = true;
			string vKeyPath = "HKEY_CURRENT_USER\\Software\\Symeza\\201_CalibrationParameters\\201\\";
			try {
				this.TempLogFileName_201 = (string)Registry.GetValue(vKeyPath, "MyTempLogFile", this.TempLogFileName_201);
			} catch (Exception) {
				result = false;
				return result;
			}

			if (this.TempLogFileName_201 == "" | this.TempLogFileName_201 == "Select file") {
				result = false;
				return result;
			}

			try {
				System.IO.StreamWriter varFile = new System.IO.StreamWriter(System.IO.File.Open(this.TempLogFileName_201, FileMode.Append));
				varFile.Write(InData + "\r\n");
				varFile.Close();
			} catch (Exception) {
				return result;
			}
			return result;
		}

		public void ButtonTempLogFile_MouseHover(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.TempLogFileName_201)) {
				this.ToolTipFile.SetToolTip(this.ButtonTempLogFile, this.TempLogFileName_201);
			} else {
				this.ToolTipFile.SetToolTip(this.ButtonTempLogFile, "NO file selected");
			}
		}

		public void RichTextBoxInfo_TextChanged(object sender, EventArgs e)
		{
			RichTextBox Local_RichTextBox = (RichTextBox)sender;
			int varLines = Local_RichTextBox.Lines.Length;
			if (varLines > 1) {
				varLines = varLines - 1;
				if (Local_RichTextBox.Lines[varLines] == string.Empty) {
					varLines = varLines - 1;
					string LastTextRow = Local_RichTextBox.Lines[Local_RichTextBox.Lines.Length - 2];
				}
			}
		}

		public bool AutoCalibration;
		public int NumberOfTry;
		public int LastLine;
	}
}
