/*
 * Drives a Martel 3001 calibrator through one serial port from buttons, preset lists and a timer.
 * Every command goes through OpenAndSendTo_Martel_3001_Comport, which sets the port to 9600 baud,
 * 8 data bits, two stop bits and no parity, opens it when needed and writes one line. Replies
 * raise DataReceived on another thread, which queues updateLabel onto the UI thread. updateLabel
 * reads characters into TextBoxMartelAnswer and parses each finished line into mACurrent.
 * TimerMartel runs a fixed start-up sequence one step per 200 ms tick, tracked in StateMartel, and
 * disables itself at RUN.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Computer = Microsoft.VisualBasic.Devices.Computer;

namespace MineTra
{
	/// <summary>
	/// A form to control a Martel 3001 calibrator over a serial port.
	/// </summary>
	public class FormMartel3001 : Form
	{
		private Container components;
		internal System.Windows.Forms.Label LabelControl;
		internal System.Windows.Forms.TextBox TextBoxControl;
		internal System.Windows.Forms.Button ButtonDirectCommand;
		internal System.Windows.Forms.GroupBox Command;
		internal System.Windows.Forms.RadioButton RadioButtonVoltage;
		internal System.Windows.Forms.Label LabelCommand;
		internal System.Windows.Forms.RadioButton RadioButtonRTD;
		internal System.Windows.Forms.TextBox TextBoxCommand;
		internal System.Windows.Forms.Button ButtonSendCommand;
		internal System.Windows.Forms.Label LabelComport;
		internal System.Windows.Forms.ComboBox ComboBoxSerialPort;
		internal System.Windows.Forms.ComboBox ComboBoxCommand_3001;
		internal System.Windows.Forms.GroupBox GroupBoxLoop;
		internal System.Windows.Forms.RadioButton RadioButtonOff;
		internal System.Windows.Forms.RadioButton RadioButtonOn;
		internal System.Windows.Forms.Button ButtonReadMartel;
		internal System.Windows.Forms.TextBox TextBoxMartelAnswer;
		internal System.Windows.Forms.Button ButtonRemote;
		internal System.Windows.Forms.Button ButtonSetLowRTD;
		internal System.Windows.Forms.Button ButtonSetTo100;
		internal System.Windows.Forms.Timer TimerMartel;
		internal System.Windows.Forms.TextBox TextBoxMartelCurrentmicroA;
		internal System.Windows.Forms.Label LabelCurrentUnit;
		internal System.Windows.Forms.RadioButton RadioButtonTemperature;
		
		/// <summary>
		/// Holds the first form constructed, or the one Default creates; only a form created by
		/// Default clears it again when closed.
		/// </summary>
		private static FormMartel3001 defaultInstance;
		
		/// <summary>
		/// Starts at 0, REMOTE, so a new form runs the whole timer sequence from its first step.
		/// </summary>
		public StateTimerMartel StateMartel;
		/// <summary>
		/// Reset to 0 at the end of every received line and set only for exponents "02" and "03",
		/// as the shown count divided by 10000.
		/// </summary>
		public decimal mACurrent;
		
		/// <summary>
		/// One port object reused for every send; its name and settings are reapplied before
		/// opening rather than creating a new port.
		/// </summary>
		public SerialPort Martel_3001ComPort = new SerialPort();
		/// <summary>
		/// Filled from the *IDN? reply, without the " Ready" suffix that updateLabel appends.
		/// </summary>
		public string MartelID = "";
		
		/// <summary>
		/// Steps of the timer sequence, in the order TimerMartel_Tick moves through them.
		/// </summary>
		public enum StateTimerMartel
		{
			REMOTE = 0,
			LOWRTD = 1,
			SET100OHM = 2,
			OUTPUT = 3,
			LOWPOWER = 4,
			ID = 5,
			WAIT_ID = 6,
			RUN = 7
		}
		
		/// <summary>
		/// Signature used to queue updateLabel onto the UI thread with BeginInvoke.
		/// </summary>
		public delegate void myDelegate();
		
		public FormMartel3001()
		{
			InitializeComponent();
			
			if (defaultInstance == null)
			{
				defaultInstance = this;
			}
		}
		
		/// <summary>
		/// Creates a form on first access and hooks FormClosed, so the next access after closing
		/// builds a new one.
		/// </summary>
		public static FormMartel3001 Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormMartel3001();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}
				return defaultInstance;
			}
			set
			{
				defaultInstance = value;
			}
		}
		
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}
		
		/// <summary>
		/// The serial port is disposed with the form, closing it if it is still open.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				if (disposing)
				{
					Martel_3001ComPort.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMartel3001));
			this.LabelControl = new System.Windows.Forms.Label();
			this.TextBoxControl = new System.Windows.Forms.TextBox();
			this.ButtonDirectCommand = new System.Windows.Forms.Button();
			this.Command = new System.Windows.Forms.GroupBox();
			this.RadioButtonTemperature = new System.Windows.Forms.RadioButton();
			this.RadioButtonVoltage = new System.Windows.Forms.RadioButton();
			this.LabelCommand = new System.Windows.Forms.Label();
			this.RadioButtonRTD = new System.Windows.Forms.RadioButton();
			this.TextBoxCommand = new System.Windows.Forms.TextBox();
			this.ButtonSendCommand = new System.Windows.Forms.Button();
			this.LabelComport = new System.Windows.Forms.Label();
			this.ComboBoxSerialPort = new System.Windows.Forms.ComboBox();
			this.ComboBoxCommand_3001 = new System.Windows.Forms.ComboBox();
			this.GroupBoxLoop = new System.Windows.Forms.GroupBox();
			this.LabelCurrentUnit = new System.Windows.Forms.Label();
			this.TextBoxMartelCurrentmicroA = new System.Windows.Forms.TextBox();
			this.ButtonReadMartel = new System.Windows.Forms.Button();
			this.TextBoxMartelAnswer = new System.Windows.Forms.TextBox();
			this.RadioButtonOff = new System.Windows.Forms.RadioButton();
			this.RadioButtonOn = new System.Windows.Forms.RadioButton();
			this.ButtonRemote = new System.Windows.Forms.Button();
			this.ButtonSetLowRTD = new System.Windows.Forms.Button();
			this.ButtonSetTo100 = new System.Windows.Forms.Button();
			this.TimerMartel = new System.Windows.Forms.Timer(this.components);
			this.Command.SuspendLayout();
			this.GroupBoxLoop.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelControl
			// 
			this.LabelControl.AutoSize = true;
			this.LabelControl.Location = new Point(10, 93);
			this.LabelControl.Name = "LabelControl";
			this.LabelControl.Size = new Size(69, 13);
			this.LabelControl.TabIndex = 15;
			this.LabelControl.Text = "Command list";
			// 
			// TextBoxControl
			// 
			this.TextBoxControl.Location = new Point(12, 149);
			this.TextBoxControl.Name = "TextBoxControl";
			this.TextBoxControl.Size = new Size(152, 20);
			this.TextBoxControl.TabIndex = 14;
			// 
			// ButtonDirectCommand
			// 
			this.ButtonDirectCommand.Location = new Point(14, 191);
			this.ButtonDirectCommand.Name = "ButtonDirectCommand";
			this.ButtonDirectCommand.Size = new Size(151, 21);
			this.ButtonDirectCommand.TabIndex = 13;
			this.ButtonDirectCommand.Text = "ControlCommand";
			this.ButtonDirectCommand.UseVisualStyleBackColor = true;
			this.ButtonDirectCommand.Click += new EventHandler(this.ButtonDirectCommand_Click);
			// 
			// Command
			// 
			this.Command.Controls.Add(this.RadioButtonTemperature);
			this.Command.Controls.Add(this.RadioButtonVoltage);
			this.Command.Controls.Add(this.LabelCommand);
			this.Command.Controls.Add(this.RadioButtonRTD);
			this.Command.Controls.Add(this.TextBoxCommand);
			this.Command.Controls.Add(this.ButtonSendCommand);
			this.Command.Location = new Point(186, 21);
			this.Command.Name = "Command";
			this.Command.Size = new Size(163, 161);
			this.Command.TabIndex = 12;
			this.Command.TabStop = false;
			this.Command.Text = "Output Command";
			// 
			// RadioButtonTemperature
			// 
			this.RadioButtonTemperature.AutoSize = true;
			this.RadioButtonTemperature.Location = new Point(9, 64);
			this.RadioButtonTemperature.Name = "RadioButtonTemperature";
			this.RadioButtonTemperature.Size = new Size(85, 17);
			this.RadioButtonTemperature.TabIndex = 5;
			this.RadioButtonTemperature.Text = "Temperature";
			this.RadioButtonTemperature.UseVisualStyleBackColor = true;
			// 
			// RadioButtonVoltage
			// 
			this.RadioButtonVoltage.AutoSize = true;
			this.RadioButtonVoltage.Location = new Point(9, 41);
			this.RadioButtonVoltage.Name = "RadioButtonVoltage";
			this.RadioButtonVoltage.Size = new Size(61, 17);
			this.RadioButtonVoltage.TabIndex = 1;
			this.RadioButtonVoltage.Text = "Voltage";
			this.RadioButtonVoltage.UseVisualStyleBackColor = true;
			// 
			// LabelCommand
			// 
			this.LabelCommand.AutoSize = true;
			this.LabelCommand.Location = new Point(6, 90);
			this.LabelCommand.Name = "LabelCommand";
			this.LabelCommand.Size = new Size(54, 13);
			this.LabelCommand.TabIndex = 4;
			this.LabelCommand.Text = "Command";
			// 
			// RadioButtonRTD
			// 
			this.RadioButtonRTD.AutoSize = true;
			this.RadioButtonRTD.Checked = true;
			this.RadioButtonRTD.Location = new Point(11, 18);
			this.RadioButtonRTD.Name = "RadioButtonRTD";
			this.RadioButtonRTD.Size = new Size(89, 17);
			this.RadioButtonRTD.TabIndex = 0;
			this.RadioButtonRTD.TabStop = true;
			this.RadioButtonRTD.Text = "RTD > 5 ohm";
			this.RadioButtonRTD.UseVisualStyleBackColor = true;
			// 
			// TextBoxCommand
			// 
			this.TextBoxCommand.Location = new Point(6, 106);
			this.TextBoxCommand.Name = "TextBoxCommand";
			this.TextBoxCommand.Size = new Size(133, 20);
			this.TextBoxCommand.TabIndex = 3;
			// 
			// ButtonSendCommand
			// 
			this.ButtonSendCommand.Location = new Point(6, 132);
			this.ButtonSendCommand.Name = "ButtonSendCommand";
			this.ButtonSendCommand.Size = new Size(133, 20);
			this.ButtonSendCommand.TabIndex = 2;
			this.ButtonSendCommand.Text = "SendCommand";
			this.ButtonSendCommand.UseVisualStyleBackColor = true;
			this.ButtonSendCommand.Click += new EventHandler(this.ButtonSendCommand_Click);
			// 
			// LabelComport
			// 
			this.LabelComport.AutoSize = true;
			this.LabelComport.Location = new Point(9, 42);
			this.LabelComport.Name = "LabelComport";
			this.LabelComport.Size = new Size(58, 13);
			this.LabelComport.TabIndex = 11;
			this.LabelComport.Text = "Select port";
			// 
			// ComboBoxSerialPort
			// 
			this.ComboBoxSerialPort.FormattingEnabled = true;
			this.ComboBoxSerialPort.Location = new Point(12, 58);
			this.ComboBoxSerialPort.Name = "ComboBoxSerialPort";
			this.ComboBoxSerialPort.Size = new Size(120, 21);
			this.ComboBoxSerialPort.TabIndex = 10;
			this.ComboBoxSerialPort.SelectedIndexChanged += new EventHandler(this.ComboBoxSerialPort_SelectedIndexChanged);
			// 
			// ComboBoxCommand_3001
			// 
			this.ComboBoxCommand_3001.FormattingEnabled = true;
			this.ComboBoxCommand_3001.Location = new Point(14, 112);
			this.ComboBoxCommand_3001.Name = "ComboBoxCommand_3001";
			this.ComboBoxCommand_3001.Size = new Size(150, 21);
			this.ComboBoxCommand_3001.TabIndex = 16;
			this.ComboBoxCommand_3001.SelectedIndexChanged += new EventHandler(this.ComboBoxCommand_3001_SelectedIndexChanged);
			// 
			// GroupBoxLoop
			// 
			this.GroupBoxLoop.Controls.Add(this.LabelCurrentUnit);
			this.GroupBoxLoop.Controls.Add(this.TextBoxMartelCurrentmicroA);
			this.GroupBoxLoop.Controls.Add(this.ButtonReadMartel);
			this.GroupBoxLoop.Controls.Add(this.TextBoxMartelAnswer);
			this.GroupBoxLoop.Controls.Add(this.RadioButtonOff);
			this.GroupBoxLoop.Controls.Add(this.RadioButtonOn);
			this.GroupBoxLoop.Location = new Point(370, 29);
			this.GroupBoxLoop.Name = "GroupBoxLoop";
			this.GroupBoxLoop.Size = new Size(288, 139);
			this.GroupBoxLoop.TabIndex = 17;
			this.GroupBoxLoop.TabStop = false;
			this.GroupBoxLoop.Text = "Loop";
			// 
			// LabelCurrentUnit
			// 
			this.LabelCurrentUnit.AutoSize = true;
			this.LabelCurrentUnit.Location = new Point(189, 86);
			this.LabelCurrentUnit.Name = "LabelCurrentUnit";
			this.LabelCurrentUnit.Size = new Size(43, 13);
			this.LabelCurrentUnit.TabIndex = 5;
			this.LabelCurrentUnit.Text = "µA x 10";
			// 
			// TextBoxMartelCurrentmicroA
			// 
			this.TextBoxMartelCurrentmicroA.Location = new Point(91, 82);
			this.TextBoxMartelCurrentmicroA.Name = "TextBoxMartelCurrentmicroA";
			this.TextBoxMartelCurrentmicroA.Size = new Size(92, 20);
			this.TextBoxMartelCurrentmicroA.TabIndex = 4;
			// 
			// ButtonReadMartel
			// 
			this.ButtonReadMartel.Location = new Point(6, 78);
			this.ButtonReadMartel.Name = "ButtonReadMartel";
			this.ButtonReadMartel.Size = new Size(79, 26);
			this.ButtonReadMartel.TabIndex = 3;
			this.ButtonReadMartel.Text = "Read";
			this.ButtonReadMartel.UseVisualStyleBackColor = true;
			this.ButtonReadMartel.Click += new EventHandler(this.ButtonReadMartel_Click);
			// 
			// TextBoxMartelAnswer
			// 
			this.TextBoxMartelAnswer.Location = new Point(6, 113);
			this.TextBoxMartelAnswer.Name = "TextBoxMartelAnswer";
			this.TextBoxMartelAnswer.Size = new Size(276, 20);
			this.TextBoxMartelAnswer.TabIndex = 2;
			// 
			// RadioButtonOff
			// 
			this.RadioButtonOff.AutoSize = true;
			this.RadioButtonOff.Location = new Point(6, 46);
			this.RadioButtonOff.Name = "RadioButtonOff";
			this.RadioButtonOff.Size = new Size(39, 17);
			this.RadioButtonOff.TabIndex = 1;
			this.RadioButtonOff.TabStop = true;
			this.RadioButtonOff.Text = "Off";
			this.RadioButtonOff.UseVisualStyleBackColor = true;
			this.RadioButtonOff.CheckedChanged += new EventHandler(this.RadioButtonOff_CheckedChanged);
			// 
			// RadioButtonOn
			// 
			this.RadioButtonOn.AutoSize = true;
			this.RadioButtonOn.Location = new Point(6, 23);
			this.RadioButtonOn.Name = "RadioButtonOn";
			this.RadioButtonOn.Size = new Size(39, 17);
			this.RadioButtonOn.TabIndex = 0;
			this.RadioButtonOn.TabStop = true;
			this.RadioButtonOn.Text = "On";
			this.RadioButtonOn.UseVisualStyleBackColor = true;
			this.RadioButtonOn.CheckedChanged += new EventHandler(this.RadioButtonOn_CheckedChanged);
			// 
			// ButtonRemote
			// 
			this.ButtonRemote.Location = new Point(17, 219);
			this.ButtonRemote.Name = "ButtonRemote";
			this.ButtonRemote.Size = new Size(147, 35);
			this.ButtonRemote.TabIndex = 18;
			this.ButtonRemote.Text = "Remote";
			this.ButtonRemote.UseVisualStyleBackColor = true;
			this.ButtonRemote.Click += new EventHandler(this.ButtonRemote_Click);
			// 
			// ButtonSetLowRTD
			// 
			this.ButtonSetLowRTD.Location = new Point(170, 219);
			this.ButtonSetLowRTD.Name = "ButtonSetLowRTD";
			this.ButtonSetLowRTD.Size = new Size(147, 35);
			this.ButtonSetLowRTD.TabIndex = 19;
			this.ButtonSetLowRTD.Text = "Set to Low RTD";
			this.ButtonSetLowRTD.UseVisualStyleBackColor = true;
			this.ButtonSetLowRTD.Click += new EventHandler(this.ButtonSetLowRTD1_Click);
			// 
			// ButtonSetTo100
			// 
			this.ButtonSetTo100.Location = new Point(323, 219);
			this.ButtonSetTo100.Name = "ButtonSetTo100";
			this.ButtonSetTo100.Size = new Size(147, 35);
			this.ButtonSetTo100.TabIndex = 20;
			this.ButtonSetTo100.Text = "Set to 100 Ohm";
			this.ButtonSetTo100.UseVisualStyleBackColor = true;
			this.ButtonSetTo100.Click += new EventHandler(this.ButtonSetTo100_Click);
			// 
			// TimerMartel
			// 
			this.TimerMartel.Interval = 200;
			this.TimerMartel.Tick += new EventHandler(this.TimerMartel_Tick);
			// 
			// FormMartel3001
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(670, 266);
			this.Controls.Add(this.ButtonSetTo100);
			this.Controls.Add(this.ButtonSetLowRTD);
			this.Controls.Add(this.ButtonRemote);
			this.Controls.Add(this.GroupBoxLoop);
			this.Controls.Add(this.ComboBoxCommand_3001);
			this.Controls.Add(this.LabelControl);
			this.Controls.Add(this.TextBoxControl);
			this.Controls.Add(this.ButtonDirectCommand);
			this.Controls.Add(this.Command);
			this.Controls.Add(this.LabelComport);
			this.Controls.Add(this.ComboBoxSerialPort);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMartel3001";
			this.Text = "FormMartel3001";
			this.Load += new EventHandler(this.FormMartel3001_Load);
			this.Martel_3001ComPort.DataReceived += new SerialDataReceivedEventHandler(this.Serialport_DataReceived_Martel_3001_Comport);
			this.Command.ResumeLayout(false);
			this.Command.PerformLayout();
			this.GroupBoxLoop.ResumeLayout(false);
			this.GroupBoxLoop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Registry.GetValue returns null only when the key is missing; then the key is created
		/// holding the placeholder text, and the port is read from the "MyComPort" value with the
		/// same placeholder fallback.
		/// </summary>
		public void FormMartel3001_Load(object sender, EventArgs e)
		{
			string registryPath = Registry.CurrentUser.Name + "\\Software\\Symeza\\\\CalibParameter";
			
			if (Registry.GetValue(registryPath, "ComPort", "Select comport") == null)
			{
				Registry.SetValue(registryPath, "ComPort", "Select comport");
				ModuleMicoPAQ.MyComPort = (string)Registry.GetValue(registryPath, "MyComPort", "Select comport");
			}
			else
			{
				ModuleMicoPAQ.MyComPort = (string)Registry.GetValue(registryPath, "ComPort", "Select comport");
			}
			
			ComboBoxSerialPort.Items.Clear();
			for (int portIndex = 0; portIndex < new Computer().Ports.SerialPortNames.Count; portIndex++)
			{
				ComboBoxSerialPort.Items.Add(new Computer().Ports.SerialPortNames[portIndex]);
			}
			// Shows the stored name even if it is not among the ports listed above.
			ComboBoxSerialPort.Text = ModuleMicoPAQ.MyComPort;
			
			ComboBoxCommand_3001.Items.Clear();
			ComboBoxCommand_3001.Items.Add("REMOTE");
			ComboBoxCommand_3001.Items.Add("OUT 1V");
			ComboBoxCommand_3001.Items.Add("OUT 0.1V");
			ComboBoxCommand_3001.Items.Add("TSENS_TYPE RTD");
			ComboBoxCommand_3001.Items.Add("RTD_TYPE PT385_100");
			ComboBoxCommand_3001.Items.Add("RTD_TYPE OHMS_HIGH");
			ComboBoxCommand_3001.Items.Add("RTD_TYPE OHMS_LOW");
		}
		
		public void ComboBoxSerialPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The chosen port is stored and applied only while ModuleCalibration.MartelOnLine is
			// set; otherwise the next send applies it.
			if (ModuleCalibration.MartelOnLine)
			{
				string registryPath = Registry.CurrentUser.Name + "\\Software\\Symeza\\\\CalibParameter";
				ModuleMicoPAQ.MyComPort = ComboBoxSerialPort.Text;
				
				if (!string.IsNullOrEmpty(registryPath))
				{
					Registry.SetValue(registryPath, "ComPort", ModuleMicoPAQ.MyComPort);
				}
				
				if (!string.IsNullOrEmpty(ModuleMicoPAQ.MyComPort))
				{
					ModuleCalibration.MartelOnLine = true;
					// An open port keeps its name: it is closed, and the next send opens the chosen one.
					CloseMartelComPort();
					// A failing setting is swallowed, and the settings after it are not applied.
					try
					{
						Martel_3001ComPort.PortName = ComboBoxSerialPort.Text;
						Martel_3001ComPort.BaudRate = 9600;
						Martel_3001ComPort.DataBits = 8;
						Martel_3001ComPort.StopBits = StopBits.Two;
						Martel_3001ComPort.Parity = Parity.None;
					}
					catch (Exception)
					{
					}
				}
			}
		}
		
		public void CloseMartelComPort()
		{
			if (Martel_3001ComPort.IsOpen)
			{
				try
				{
					Martel_3001ComPort.Close();
				}
				catch (Exception)
				{
				}
			}
		}
		
		/// <summary>
		/// Commands are written with WriteLine, so the port's newline is added after Instring.
		/// </summary>
		public void OpenAndSendTo_Martel_3001_Comport(string Instring)
		{
			if (!string.IsNullOrEmpty(Martel_3001ComPort.PortName))
			{
				// While MartelOnLine is false the port name and settings are taken from the combo
				// box on every send; otherwise ComboBoxSerialPort_SelectedIndexChanged has applied
				// them.
				if (!ModuleCalibration.MartelOnLine)
				{
					// An open port keeps its name: it is closed when another port is chosen.
					if (Martel_3001ComPort.PortName != ComboBoxSerialPort.Text)
					{
						CloseMartelComPort();
					}
					try
					{
						Martel_3001ComPort.PortName = ComboBoxSerialPort.Text;
						Martel_3001ComPort.BaudRate = 9600;
						Martel_3001ComPort.DataBits = 8;
						Martel_3001ComPort.StopBits = StopBits.Two;
						Martel_3001ComPort.Parity = Parity.None;
					}
					catch (Exception)
					{
					}
				}
				
				// If Open fails the port stays closed, so the write below also throws and both
				// messages are shown.
				if (!Martel_3001ComPort.IsOpen)
				{
					try
					{
						Martel_3001ComPort.Open();
					}
					catch (Exception)
					{
						Martel_3001ComPort.Close();
						MessageBox.Show("Can't open ComPort");
					}
				}
				
				try
				{
					// Unread input is discarded first, so the answer box receives only the reply
					// to this command.
					Martel_3001ComPort.ReadExisting();
					Martel_3001ComPort.WriteLine(Instring);
					TextBoxMartelAnswer.Text = "";
				}
				catch (Exception)
				{
					// A failed write also stops the calibration timer on the other form.
					FormFacoryCalibrationMicroPAQ.Default.TimerCalibration.Enabled = false;
					Console.WriteLine("Comport to Martel 3001 is not available ");
					MessageBox.Show("Comport is not available, select another port");
				}
			}
		}
		
		/// <summary>
		/// Runs on a port thread, so it does no reading itself; updateLabel runs on the UI thread
		/// after any handler that is busy there returns.
		/// </summary>
		public void Serialport_DataReceived_Martel_3001_Comport(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				TextBoxMartelAnswer.BeginInvoke(new myDelegate(updateLabel), new object[0]);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
		
		/// <summary>
		/// Reads one character at a time and appends each to the answer box. A carriage return ends
		/// the line: the text before the first comma is split at "E" into an integer count and an
		/// exponent. Example: "12345E-03,..." gives exponent "03" and count 12345, so 12345 / 100 =
		/// 123 is shown and mACurrent = 0.0123.
		/// </summary>
		public void updateLabel()
		{
			string text;
			string exponent;
			int commaIndex;
			uint microAmps;
			
			// A receive queued before the port was closed finds nothing to read.
			while (Martel_3001ComPort.IsOpen && Martel_3001ComPort.BytesToRead != 0)
			{
				// ReadChar returns one decoded character as an int; Chr turns it back into a
				// one-character string.
				text = Convert.ToString(Strings.Chr(Martel_3001ComPort.ReadChar()));
				
				// The carriage return itself is never appended; " Ready" marks a finished reply
				// for TimerMartel_Tick.
				if (text == "\r")
				{
					TextBoxMartelAnswer.Text = TextBoxMartelAnswer.Text + " Ready";
					commaIndex = TextBoxMartelAnswer.Text.IndexOf(",");
					text = TextBoxMartelAnswer.Text.Substring(0, commaIndex);
					// The exponent is up to three characters after the "E" and its sign character.
					exponent = Strings.Mid(text, text.IndexOf("E") + 3, 3);
					text = text.Substring(0, text.IndexOf("E"));
					mACurrent = 0m;
					
					if (string.IsNullOrEmpty(exponent))
					{
						continue;
					}
					
					switch (exponent)
					{
						// Example: count 12345 gives 12345 * 10 / 100 = 1234 and mACurrent 0.1234.
						case "02":
							microAmps = (uint)(int.Parse(text) * 10 / 100);
							mACurrent = microAmps / 10000m;
							TextBoxMartelCurrentmicroA.Text = microAmps.ToString();
							continue;
						case "03":
							microAmps = (uint)(int.Parse(text) / 100);
							mACurrent = microAmps / 10000m;
							TextBoxMartelCurrentmicroA.Text = microAmps.ToString();
							continue;
						case "04":
						case "05":
						case "06":
						case "07":
							TextBoxMartelCurrentmicroA.Text = "Low value";
							continue;
						// An unknown exponent stops reading; bytes still waiting are read on the
						// next DataReceived.
						default:
							MessageBox.Show("Not a value");
							return;
					}
				}
				
				TextBoxMartelAnswer.Text = TextBoxMartelAnswer.Text + text;
			}
		}
		
		/// <summary>
		/// Sends the text box content unchanged, without the "*CLS;" prefix.
		/// </summary>
		public void ButtonDirectCommand_Click(object sender, EventArgs e)
		{
			OpenAndSendTo_Martel_3001_Comport(TextBoxControl.Text);
		}
		
		/// <summary>
		/// Example: "21,5" becomes "21.5" before it is placed in the command box. The radio button
		/// chosen for each Type decides which unit ButtonSendCommand_Click appends.
		/// </summary>
		public void SetupRTD(string Type, string NewValue)
		{
			string value = NewValue;
			if (value.Contains(","))
			{
				value = value.Replace(",", ".");
			}
			
			switch (Type)
			{
				case "Celsius":
					ComboBoxCommand_3001.Text = "RTD_TYPE PT385_100";
					ComboBoxCommand_3001.Update();
					RadioButtonTemperature.Checked = true;
					TextBoxCommand.Text = value;
					ButtonSendCommand_Click(null, null);
					break;
				case "Low resistance":
					ComboBoxCommand_3001.Text = "RTD_TYPE OHMS_LOW";
					ComboBoxCommand_3001.Update();
					RadioButtonRTD.Checked = true;
					TextBoxCommand.Text = value;
					ButtonSendCommand_Click(null, null);
					break;
				case "High resistance":
					ComboBoxCommand_3001.Text = "RTD_TYPE OHMS_HIGH";
					ComboBoxCommand_3001.Update();
					RadioButtonRTD.Checked = true;
					TextBoxCommand.Text = value;
					ButtonSendCommand_Click(null, null);
					break;
				default:
					MessageBox.Show("Error in inparameter / SetupRTD / Type ");
					break;
			}
		}
		
		/// <summary>
		/// The radio buttons share one group box, so at most one branch adds to the command.
		/// Example: RTD with "RTD_TYPE OHMS_LOW" and "100" sends "*CLS;RTD_TYPE OHMS_LOW;OUT
		/// 100OHM;OPER;". With none checked only "*CLS;" is sent.
		/// </summary>
		public void ButtonSendCommand_Click(object sender, EventArgs e)
		{
			string command = "*CLS;";
			
			if (RadioButtonRTD.Checked)
			{
				command = command + ComboBoxCommand_3001.Text + ";OUT " + TextBoxCommand.Text + "OHM;OPER;";
			}
			if (RadioButtonVoltage.Checked)
			{
				command = command + "OUT " + TextBoxCommand.Text + "V;OPER;";
			}
			if (RadioButtonTemperature.Checked)
			{
				command = command + ComboBoxCommand_3001.Text + ";OUT " + TextBoxCommand.Text + "CEL;OPER;";
			}
			
			TextBoxControl.Text = command;
			OpenAndSendTo_Martel_3001_Comport(command);
			
			// Give the calibrator time to handle the command
			WaitTicks(125);
		}
		
		/// <summary>
		/// Spins on the UI thread, so queued replies and other UI events are handled only after it
		/// returns.
		/// </summary>
		private static void WaitTicks(int milliseconds)
		{
			int start = new Computer().Clock.TickCount;
			while (Math.Abs(new Computer().Clock.TickCount - start) <= milliseconds)
			{
			}
		}
		
		/// <summary>
		/// Copies the preset into the direct command box, where ButtonDirectCommand sends it.
		/// </summary>
		public void ComboBoxCommand_3001_SelectedIndexChanged(object sender, EventArgs e)
		{
			TextBoxControl.Text = ComboBoxCommand_3001.Text;
		}
		
		/// <summary>
		/// CheckedChanged fires on uncheck as well, so switching between On and Off runs both this
		/// handler and the Off handler, sending both commands.
		/// </summary>
		public void RadioButtonOn_CheckedChanged(object sender, EventArgs e)
		{
			OpenAndSendTo_Martel_3001_Comport("LOOP_POWER_ON");
		}
		
		public void RadioButtonOff_CheckedChanged(object sender, EventArgs e)
		{
			OpenAndSendTo_Martel_3001_Comport("LOOP_POWER_OFF");
		}
		
		/// <summary>
		/// The reply to "VAL?" is parsed by updateLabel into the current box.
		/// </summary>
		public void ButtonReadMartel_Click(object sender, EventArgs e)
		{
			WaitTicks(20);
			OpenAndSendTo_Martel_3001_Comport("VAL?");
		}
		
		public void ButtonRemote_Click(object sender, EventArgs e)
		{
			OpenAndSendTo_Martel_3001_Comport("REMOTE");
		}
		
		public void ButtonSetLowRTD1_Click(object sender, EventArgs e)
		{
			OpenAndSendTo_Martel_3001_Comport("RTD_TYPE OHMS_LOW");
		}
		
		/// <summary>
		/// Reuses the radio button and preset currently selected, so the unit depends on them.
		/// </summary>
		public void ButtonSetTo100_Click(object sender, EventArgs e)
		{
			TextBoxCommand.Text = "100";
			ButtonSendCommand_Click(sender, e);
		}
		
		/// <summary>
		/// Each 200 ms tick sends one command and moves one step. SET100OHM also spends at least
		/// 125 ms in ButtonSendCommand_Click. RUN disables the timer without resetting StateMartel,
		/// so enabling the timer again stops it on the next tick unless StateMartel is first set
		/// back to REMOTE.
		/// </summary>
		public void TimerMartel_Tick(object sender, EventArgs e)
		{
			switch (StateMartel)
			{
				case StateTimerMartel.REMOTE:
					OpenAndSendTo_Martel_3001_Comport("REMOTE");
					StateMartel = StateTimerMartel.LOWRTD;
					break;
				
				case StateTimerMartel.LOWRTD:
					OpenAndSendTo_Martel_3001_Comport("RTD_TYPE OHMS_LOW");
					StateMartel = StateTimerMartel.SET100OHM;
					break;
				
				case StateTimerMartel.SET100OHM:
					TextBoxCommand.Text = "100";
					ButtonSendCommand_Click(sender, e);
					StateMartel = StateTimerMartel.OUTPUT;
					break;
				
				case StateTimerMartel.OUTPUT:
					OpenAndSendTo_Martel_3001_Comport("ISO_MEAS DCI");
					StateMartel = StateTimerMartel.LOWPOWER;
					break;
				
				case StateTimerMartel.LOWPOWER:
					OpenAndSendTo_Martel_3001_Comport("LOOP_POWER_ON");
					StateMartel = StateTimerMartel.ID;
					break;
				
				case StateTimerMartel.ID:
					OpenAndSendTo_Martel_3001_Comport("*IDN?");
					StateMartel = StateTimerMartel.WAIT_ID;
					break;
				
				case StateTimerMartel.WAIT_ID:
					// The sequence reaches RUN whether or not an answer came. The *IDN? reply has
					// one 200 ms tick to arrive.
					StateMartel = StateTimerMartel.RUN;
					// only if expected answer exist we are done
					if (TextBoxMartelAnswer.Text.Contains("Ready"))
					{
						// Drops the last 6 characters, the " Ready" that updateLabel appended.
						MartelID = TextBoxMartelAnswer.Text.Substring(0, TextBoxMartelAnswer.Text.Length - 6);
						StateMartel = StateTimerMartel.RUN;
					}
					break;
				
				case StateTimerMartel.RUN:
					TimerMartel.Enabled = false;
					break;
				
				default:
					// Any other value restarts the sequence at REMOTE.
					StateMartel = StateTimerMartel.REMOTE;
					break;
			}
		}
	}
}
