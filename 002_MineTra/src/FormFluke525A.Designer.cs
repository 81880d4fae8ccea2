using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace MineTra
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class FormFluke525A : System.Windows.Forms.Form
	{
		public FormFluke525A()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			if (_defaultInstance == null)
				_defaultInstance = this;
		}
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			if (disposing) {
				Fluke525APort.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;
		internal System.Windows.Forms.ComboBox ComboBoxSerialPort;
		internal System.Windows.Forms.Label LabelComport;
		internal System.Windows.Forms.Button ButtonSendToFluke525A;
		internal System.Windows.Forms.TextBox TextBoxCommand;
		internal System.Windows.Forms.Label LabelCommand;
		internal System.Windows.Forms.GroupBox Command;
		internal System.Windows.Forms.RadioButton RadioButtonVoltage;
		internal System.Windows.Forms.RadioButton RadioButtonRTD;
		internal System.Windows.Forms.Button ButtonDirectCommand;
		internal System.Windows.Forms.TextBox TextBoxControl;
		internal System.Windows.Forms.Label LabelControl;
		internal System.Windows.Forms.CheckBox CheckBoxEmulMartel;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFluke525A));
			this.ComboBoxSerialPort = new System.Windows.Forms.ComboBox();
			this.ComboBoxSerialPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSerialPort_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.FormFluke525A_Load);
			this.LabelComport = new System.Windows.Forms.Label();
			this.ButtonSendToFluke525A = new System.Windows.Forms.Button();
			this.ButtonSendToFluke525A.Click += new System.EventHandler(this.ButtonSendToFluke525A_Click);
			this.TextBoxCommand = new System.Windows.Forms.TextBox();
			this.LabelCommand = new System.Windows.Forms.Label();
			this.Command = new System.Windows.Forms.GroupBox();
			this.RadioButtonVoltage = new System.Windows.Forms.RadioButton();
			this.RadioButtonRTD = new System.Windows.Forms.RadioButton();
			this.ButtonDirectCommand = new System.Windows.Forms.Button();
			this.ButtonDirectCommand.Click += new System.EventHandler(this.ButtonDirectCommand_Click);
			this.TextBoxControl = new System.Windows.Forms.TextBox();
			this.LabelControl = new System.Windows.Forms.Label();
			this.CheckBoxEmulMartel = new System.Windows.Forms.CheckBox();
			this.CheckBoxEmulMartel.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
			this.Command.SuspendLayout();
			this.SuspendLayout();
			//
			//ComboBoxSerialPort
			//
			this.ComboBoxSerialPort.FormattingEnabled = true;
			this.ComboBoxSerialPort.Location = new System.Drawing.Point(19, 47);
			this.ComboBoxSerialPort.Name = "ComboBoxSerialPort";
			this.ComboBoxSerialPort.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxSerialPort.TabIndex = 0;
			//
			//LabelComport
			//
			this.LabelComport.AutoSize = true;
			this.LabelComport.Location = new System.Drawing.Point(16, 31);
			this.LabelComport.Name = "LabelComport";
			this.LabelComport.Size = new System.Drawing.Size(58, 13);
			this.LabelComport.TabIndex = 1;
			this.LabelComport.Text = "Select port";
			//
			//ButtonSendToFluke525A
			//
			this.ButtonSendToFluke525A.Location = new System.Drawing.Point(9, 112);
			this.ButtonSendToFluke525A.Name = "ButtonSendToFluke525A";
			this.ButtonSendToFluke525A.Size = new System.Drawing.Size(133, 20);
			this.ButtonSendToFluke525A.TabIndex = 2;
			this.ButtonSendToFluke525A.Text = "SendCommand";
			this.ButtonSendToFluke525A.UseVisualStyleBackColor = true;
			//
			//TextBoxCommand
			//
			this.TextBoxCommand.Location = new System.Drawing.Point(9, 86);
			this.TextBoxCommand.Name = "TextBoxCommand";
			this.TextBoxCommand.Size = new System.Drawing.Size(133, 20);
			this.TextBoxCommand.TabIndex = 3;
			//
			//LabelCommand
			//
			this.LabelCommand.AutoSize = true;
			this.LabelCommand.Location = new System.Drawing.Point(8, 70);
			this.LabelCommand.Name = "LabelCommand";
			this.LabelCommand.Size = new System.Drawing.Size(54, 13);
			this.LabelCommand.TabIndex = 4;
			this.LabelCommand.Text = "Command";
			//
			//Command
			//
			this.Command.Controls.Add(this.RadioButtonVoltage);
			this.Command.Controls.Add(this.LabelCommand);
			this.Command.Controls.Add(this.RadioButtonRTD);
			this.Command.Controls.Add(this.TextBoxCommand);
			this.Command.Controls.Add(this.ButtonSendToFluke525A);
			this.Command.Location = new System.Drawing.Point(181, 12);
			this.Command.Name = "Command";
			this.Command.Size = new System.Drawing.Size(163, 146);
			this.Command.TabIndex = 6;
			this.Command.TabStop = false;
			this.Command.Text = "Output Command";
			//
			//RadioButtonVoltage
			//
			this.RadioButtonVoltage.AutoSize = true;
			this.RadioButtonVoltage.Location = new System.Drawing.Point(9, 41);
			this.RadioButtonVoltage.Name = "RadioButtonVoltage";
			this.RadioButtonVoltage.Size = new System.Drawing.Size(61, 17);
			this.RadioButtonVoltage.TabIndex = 1;
			this.RadioButtonVoltage.Text = "Voltage";
			this.RadioButtonVoltage.UseVisualStyleBackColor = true;
			//
			//RadioButtonRTD
			//
			this.RadioButtonRTD.AutoSize = true;
			this.RadioButtonRTD.Checked = true;
			this.RadioButtonRTD.Location = new System.Drawing.Point(11, 18);
			this.RadioButtonRTD.Name = "RadioButtonRTD";
			this.RadioButtonRTD.Size = new System.Drawing.Size(48, 17);
			this.RadioButtonRTD.TabIndex = 0;
			this.RadioButtonRTD.TabStop = true;
			this.RadioButtonRTD.Text = "RTD";
			this.RadioButtonRTD.UseVisualStyleBackColor = true;
			//
			//ButtonDirectCommand
			//
			this.ButtonDirectCommand.Location = new System.Drawing.Point(19, 124);
			this.ButtonDirectCommand.Name = "ButtonDirectCommand";
			this.ButtonDirectCommand.Size = new System.Drawing.Size(119, 21);
			this.ButtonDirectCommand.TabIndex = 7;
			this.ButtonDirectCommand.Text = "ControlCommand";
			this.ButtonDirectCommand.UseVisualStyleBackColor = true;
			//
			//TextBoxControl
			//
			this.TextBoxControl.Location = new System.Drawing.Point(19, 95);
			this.TextBoxControl.Name = "TextBoxControl";
			this.TextBoxControl.Size = new System.Drawing.Size(118, 20);
			this.TextBoxControl.TabIndex = 8;
			//
			//LabelControl
			//
			this.LabelControl.AutoSize = true;
			this.LabelControl.Location = new System.Drawing.Point(22, 74);
			this.LabelControl.Name = "LabelControl";
			this.LabelControl.Size = new System.Drawing.Size(40, 13);
			this.LabelControl.TabIndex = 9;
			this.LabelControl.Text = "Control";
			//
			//CheckBoxEmulMartel
			//
			this.CheckBoxEmulMartel.AutoSize = true;
			this.CheckBoxEmulMartel.Checked = true;
			this.CheckBoxEmulMartel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBoxEmulMartel.Location = new System.Drawing.Point(22, 8);
			this.CheckBoxEmulMartel.Name = "CheckBoxEmulMartel";
			this.CheckBoxEmulMartel.Size = new System.Drawing.Size(78, 17);
			this.CheckBoxEmulMartel.TabIndex = 10;
			this.CheckBoxEmulMartel.Text = "EmulMartel";
			this.CheckBoxEmulMartel.UseVisualStyleBackColor = true;
			//
			//FormFluke525A
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(382, 236);
			this.Controls.Add(this.CheckBoxEmulMartel);
			this.Controls.Add(this.LabelControl);
			this.Controls.Add(this.TextBoxControl);
			this.Controls.Add(this.ButtonDirectCommand);
			this.Controls.Add(this.Command);
			this.Controls.Add(this.LabelComport);
			this.Controls.Add(this.ComboBoxSerialPort);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FormFluke525A";
			this.Text = "FormFluke525A";
			this.Command.ResumeLayout(false);
			this.Command.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public System.IO.Ports.SerialPort Fluke525APort = new System.IO.Ports.SerialPort();

		private static FormFluke525A _defaultInstance;

		public static FormFluke525A Default {
			get {
				if (_defaultInstance == null) {
					_defaultInstance = new FormFluke525A();
					_defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return _defaultInstance;
			}
			set { _defaultInstance = value; }
		}

		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			_defaultInstance = null;
		}

		public void FormFluke525A_Load(object sender, System.EventArgs e)
		{
			string RegPath = FormCalibration520.Default.RegisterParameters;
			string CheckRegPort = null;

			CheckRegPort = (string)Registry.GetValue(RegPath, "RtdSimulatorPort", "NoPort");
			if (CheckRegPort != null && !string.Equals(CheckRegPort, "NoPort")) {
				ModuleMicoPAQ.MyComPort = CheckRegPort;
			}

			ComboBoxSerialPort.Items.Clear();
			ComboBoxSerialPort.Text = ModuleMicoPAQ.MyComPort;

			for (int i = 0; i <= new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames.Count - 1; i++) {
				if (string.Equals(CheckRegPort, new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[i])) {
					Console.WriteLine("Port Found");
				}
				ComboBoxSerialPort.Items.Add(new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[i]);
			}

			try {
				Fluke525APort.PortName = ModuleMicoPAQ.MyComPort;
				Fluke525APort.Open();
			} catch (System.Exception) {
			}

		}

		public void ComboBoxSerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ModuleMicoPAQ.MyComPort = ComboBoxSerialPort.Text;

			if (!string.IsNullOrEmpty(ModuleMicoPAQ.RegisterPath)) {
				Registry.SetValue(ModuleMicoPAQ.RegisterPath, "MyComPort", ModuleMicoPAQ.MyComPort);
			}

		}

		public void ButtonSendToFluke525A_Click(object sender, System.EventArgs e)
		{
			string OutCommand = "";

			if (ModuleCalibration.FlukeOnLine) {
				OutCommand = "*CLS;OUT " + TextBoxCommand.Text;
				OpenAndSendTo_Fluke525APortComport(OutCommand);
				if (RadioButtonRTD.Checked)
					OutCommand = OutCommand + " OHM;OPER;";
				if (RadioButtonVoltage.Checked)
					OutCommand = OutCommand + " V;OPER;";
				OpenAndSendTo_Fluke525APortComport(OutCommand);
			}

			if (ModuleCalibration.MeaTestOnLine) {
				OutCommand = "F0" + "\r";
				OpenAndSendTo_Fluke525APortComport(OutCommand);
				OutCommand = "A" + TextBoxCommand.Text + "\r";
				OpenAndSendTo_Fluke525APortComport(OutCommand);
			}


			if (!ModuleCalibration.FlukeOnLine & !ModuleCalibration.MeaTestOnLine) {
				if (EmulMartel) {
					OutCommand = "*CLS;RTD_TYPE OHMS_LOW;OUT " + TextBoxCommand.Text + "OHM;OPER;";
					OpenAndSendTo_Fluke525APortComport(OutCommand);
				} else {

					OutCommand = "*CLS;OUT " + TextBoxCommand.Text;
					if (RadioButtonRTD.Checked)
						OutCommand = OutCommand + " OHM;OPER;";
					if (RadioButtonVoltage.Checked)
						OutCommand = OutCommand + " V;OPER;";
					OpenAndSendTo_Fluke525APortComport(OutCommand);
				}
			}
		}

		public void CloseFluke525APort()
		{
			if (Fluke525APort.IsOpen)
				try {
					Fluke525APort.Close();
				} catch (System.Exception) {
				}

		}

		public void OpenAndSendTo_Fluke525APortComport(string Instring)
		{
			CloseFluke525APort();
			Fluke525APort.PortName = ModuleMicoPAQ.MyComPort;

			if (EmulMartel)
				Fluke525APort.BaudRate = 9600;
			else
				Fluke525APort.BaudRate = 19200;

			Fluke525APort.DataBits = 8;
			Fluke525APort.StopBits = StopBits.One;
			Fluke525APort.Parity = Parity.None;

			try {
				try {
					Fluke525APort.Open();
				} catch (System.Exception) {
				}
				Fluke525APort.ReadExisting();
				Fluke525APort.WriteLine(Instring);
			} catch (System.Exception) {
				FormFacoryCalibrationMicroPAQ.Default.TimerCalibration.Enabled = false;
				Console.WriteLine("Comport to Fluke 525A is not available ");

				MessageBox.Show("Comport is not available, select another port");
				if (_defaultInstance == this)
					_defaultInstance = null;
				Dispose(true);
			}

		}

		public void ButtonDirectCommand_Click(object sender, System.EventArgs e)
		{
			OpenAndSendTo_Fluke525APortComport("F" + "\r");
		}
		bool EmulMartel = false;
		public void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBoxEmulMartel.Checked) {
				EmulMartel = true;
			} else {
				EmulMartel = false;
			}

		}
	}
}
