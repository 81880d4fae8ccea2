using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public class FormCommunication : Form
    {
        public FormCommunication()
        {
            InitializeComponent();
            Serialport.DataReceived += Serialport_DataReceived;
            C220Port.DataReceived += Serialport_DataReceived_C220;
            RS232_9600Port.DataReceived += Serialport_DataReceived_RS232_9600;
            RS485_Port.DataReceived += Serialport_DataReceived_RS485;
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The singleton instance
        private static FormCommunication defaultInstance;

        public static FormCommunication Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormCommunication();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        // Required by the Windows Form Designer
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label LabelUSBFriendlyName;
        internal System.Windows.Forms.Label LabelComPortName;
        internal System.Windows.Forms.Label LabelComPortStatus;
        internal System.Windows.Forms.Button ButtonExit;
        internal System.Windows.Forms.Timer Timer_500;
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        internal System.Windows.Forms.ToolStripProgressBar ToolStripProgressBar1;
        internal System.Windows.Forms.Label LabelConnectedDevice;
        internal System.Windows.Forms.Timer TimerConnect;
        internal System.Windows.Forms.Button ButtonConnect;
        internal System.Windows.Forms.Timer TimerMiniSoftStart;
        internal System.Windows.Forms.Timer TimerMicroPAQStart;
        internal System.Windows.Forms.Label LabelVersion;
        internal System.Windows.Forms.Label LabelBufferSize;
        internal System.Windows.Forms.Timer TimerAnswerActivety;
        internal System.Windows.Forms.Timer TimerC220Start;
        internal System.Windows.Forms.Label LabelVersionConfigurationKit;
        internal System.Windows.Forms.Button ButtonVersionConfigurationKit;
        internal System.Windows.Forms.Label LabelReady;
        internal System.Windows.Forms.Timer TimerC220Timeout;
        internal System.Windows.Forms.TextBox TextBoxComPort;
        internal System.Windows.Forms.Timer TimerProfIPAQStart;
        internal System.Windows.Forms.Timer TimerIPAQStart;
        internal System.Windows.Forms.Timer TimerMonitorStart;
        internal System.Windows.Forms.Button ButtonLoadMcc;
        internal System.Windows.Forms.Button ButtonShowMicoPaq;
        internal System.Windows.Forms.Button ButtonDisConnect;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button ButtonStartCalibration;
        internal System.Windows.Forms.Button button1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommunication));
            this.LabelUSBFriendlyName = new System.Windows.Forms.Label();
            this.LabelComPortName = new System.Windows.Forms.Label();
            this.LabelComPortStatus = new System.Windows.Forms.Label();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.Timer_500 = new System.Windows.Forms.Timer(this.components);
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.LabelConnectedDevice = new System.Windows.Forms.Label();
            this.TimerConnect = new System.Windows.Forms.Timer(this.components);
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.TimerMiniSoftStart = new System.Windows.Forms.Timer(this.components);
            this.TimerMicroPAQStart = new System.Windows.Forms.Timer(this.components);
            this.LabelVersion = new System.Windows.Forms.Label();
            this.LabelBufferSize = new System.Windows.Forms.Label();
            this.TimerAnswerActivety = new System.Windows.Forms.Timer(this.components);
            this.TimerC220Start = new System.Windows.Forms.Timer(this.components);
            this.LabelVersionConfigurationKit = new System.Windows.Forms.Label();
            this.ButtonVersionConfigurationKit = new System.Windows.Forms.Button();
            this.LabelReady = new System.Windows.Forms.Label();
            this.TimerC220Timeout = new System.Windows.Forms.Timer(this.components);
            this.TextBoxComPort = new System.Windows.Forms.TextBox();
            this.TimerProfIPAQStart = new System.Windows.Forms.Timer(this.components);
            this.TimerIPAQStart = new System.Windows.Forms.Timer(this.components);
            this.TimerMonitorStart = new System.Windows.Forms.Timer(this.components);
            this.ButtonLoadMcc = new System.Windows.Forms.Button();
            this.ButtonShowMicoPaq = new System.Windows.Forms.Button();
            this.ButtonDisConnect = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.ButtonStartCalibration = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelUSBFriendlyName
            // 
            this.LabelUSBFriendlyName.AutoSize = true;
            this.LabelUSBFriendlyName.Location = new System.Drawing.Point(12, 29);
            this.LabelUSBFriendlyName.Name = "LabelUSBFriendlyName";
            this.LabelUSBFriendlyName.Size = new System.Drawing.Size(72, 13);
            this.LabelUSBFriendlyName.TabIndex = 0;
            this.LabelUSBFriendlyName.Text = "Friendly name";
            // 
            // LabelComPortName
            // 
            this.LabelComPortName.AutoSize = true;
            this.LabelComPortName.Location = new System.Drawing.Point(12, 52);
            this.LabelComPortName.Name = "LabelComPortName";
            this.LabelComPortName.Size = new System.Drawing.Size(75, 13);
            this.LabelComPortName.TabIndex = 1;
            this.LabelComPortName.Text = "ComPortName";
            // 
            // LabelComPortStatus
            // 
            this.LabelComPortStatus.AutoSize = true;
            this.LabelComPortStatus.Location = new System.Drawing.Point(12, 76);
            this.LabelComPortStatus.Name = "LabelComPortStatus";
            this.LabelComPortStatus.Size = new System.Drawing.Size(77, 13);
            this.LabelComPortStatus.TabIndex = 2;
            this.LabelComPortStatus.Text = "ComPortStatus";
            // 
            // ButtonExit
            // 
            this.ButtonExit.Location = new System.Drawing.Point(320, 1);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(118, 21);
            this.ButtonExit.TabIndex = 3;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // Timer_500
            // 
            this.Timer_500.Interval = 1000;
            this.Timer_500.Tick += new System.EventHandler(this.Timer_500_Tick);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripProgressBar1 });
            this.StatusStrip1.Location = new System.Drawing.Point(0, 366);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(476, 22);
            this.StatusStrip1.TabIndex = 5;
            this.StatusStrip1.Text = "StatusStrip1";
            this.StatusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(StatusStrip1_ItemClicked);
            // 
            // ToolStripProgressBar1
            // 
            this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
            this.ToolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // LabelConnectedDevice
            // 
            this.LabelConnectedDevice.AutoSize = true;
            this.LabelConnectedDevice.Location = new System.Drawing.Point(12, 105);
            this.LabelConnectedDevice.Name = "LabelConnectedDevice";
            this.LabelConnectedDevice.Size = new System.Drawing.Size(102, 13);
            this.LabelConnectedDevice.TabIndex = 7;
            this.LabelConnectedDevice.Text = "ConnectedDevice ?";
            // 
            // TimerConnect
            // 
            this.TimerConnect.Tick += new System.EventHandler(this.TimerConnect_Tick);
            // 
            // ButtonConnect
            // 
            this.ButtonConnect.Location = new System.Drawing.Point(320, 25);
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.Size = new System.Drawing.Size(118, 21);
            this.ButtonConnect.TabIndex = 8;
            this.ButtonConnect.Text = "Connect";
            this.ButtonConnect.UseVisualStyleBackColor = true;
            this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // TimerMiniSoftStart
            // 
            this.TimerMiniSoftStart.Tick += new System.EventHandler(this.TimerMiniSoftStart_Tick);
            // 
            // TimerMicroPAQStart
            // 
            this.TimerMicroPAQStart.Tick += new System.EventHandler(this.TimerMicroPAQStart_Tick);
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(12, 9);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(100, 13);
            this.LabelVersion.TabIndex = 9;
            this.LabelVersion.Text = "VerFormCom 1.0.05";
            // 
            // LabelBufferSize
            // 
            this.LabelBufferSize.AutoSize = true;
            this.LabelBufferSize.Location = new System.Drawing.Point(12, 130);
            this.LabelBufferSize.Name = "LabelBufferSize";
            this.LabelBufferSize.Size = new System.Drawing.Size(55, 13);
            this.LabelBufferSize.TabIndex = 10;
            this.LabelBufferSize.Text = "BufferSize";
            // 
            // TimerAnswerActivety
            // 
            this.TimerAnswerActivety.Interval = 200;
            this.TimerAnswerActivety.Tick += new System.EventHandler(this.TimerAnswerActivety_Tick);
            // 
            // TimerC220Start
            // 
            this.TimerC220Start.Tick += new System.EventHandler(this.TimerC220Start_Tick);
            // 
            // LabelVersionConfigurationKit
            // 
            this.LabelVersionConfigurationKit.AutoSize = true;
            this.LabelVersionConfigurationKit.Location = new System.Drawing.Point(125, 9);
            this.LabelVersionConfigurationKit.Name = "LabelVersionConfigurationKit";
            this.LabelVersionConfigurationKit.Size = new System.Drawing.Size(116, 13);
            this.LabelVersionConfigurationKit.TabIndex = 11;
            this.LabelVersionConfigurationKit.Text = "VersionConfigurationKit";
            // 
            // ButtonVersionConfigurationKit
            // 
            this.ButtonVersionConfigurationKit.Location = new System.Drawing.Point(320, 70);
            this.ButtonVersionConfigurationKit.Name = "ButtonVersionConfigurationKit";
            this.ButtonVersionConfigurationKit.Size = new System.Drawing.Size(118, 19);
            this.ButtonVersionConfigurationKit.TabIndex = 12;
            this.ButtonVersionConfigurationKit.Text = "VerConfKit";
            this.ButtonVersionConfigurationKit.UseVisualStyleBackColor = true;
            this.ButtonVersionConfigurationKit.Click += new System.EventHandler(this.ButtonVersionConfigurationKit_Click);
            // 
            // LabelReady
            // 
            this.LabelReady.AutoSize = true;
            this.LabelReady.Location = new System.Drawing.Point(12, 152);
            this.LabelReady.Name = "LabelReady";
            this.LabelReady.Size = new System.Drawing.Size(21, 13);
            this.LabelReady.TabIndex = 13;
            this.LabelReady.Text = "No";
            this.LabelReady.TextChanged += new System.EventHandler(this.LabelReady_TextChanged);
            // 
            // TimerC220Timeout
            // 
            this.TimerC220Timeout.Interval = 1500;
            this.TimerC220Timeout.Tick += new System.EventHandler(this.TimerC220Timeout_Tick);
            // 
            // TextBoxComPort
            // 
            this.TextBoxComPort.AcceptsReturn = true;
            this.TextBoxComPort.AcceptsTab = true;
            this.TextBoxComPort.Location = new System.Drawing.Point(12, 200);
            this.TextBoxComPort.Multiline = true;
            this.TextBoxComPort.Name = "TextBoxComPort";
            this.TextBoxComPort.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxComPort.Size = new System.Drawing.Size(426, 150);
            this.TextBoxComPort.TabIndex = 14;
            this.TextBoxComPort.Text = "DoubleClick activates the window";
            this.TextBoxComPort.DoubleClick += new System.EventHandler(this.TextBoxComPort_DoubleClick);
            // 
            // TimerProfIPAQStart
            // 
            this.TimerProfIPAQStart.Tick += new System.EventHandler(this.TimerProfIPAQStart_Tick);
            // 
            // TimerIPAQStart
            // 
            this.TimerIPAQStart.Tick += new System.EventHandler(this.TimerIPAQStart_Tick);
            // 
            // TimerMonitorStart
            // 
            this.TimerMonitorStart.Interval = 10;
            this.TimerMonitorStart.Tick += new System.EventHandler(this.TimerMonitorStart_Tick);
            // 
            // ButtonLoadMcc
            // 
            this.ButtonLoadMcc.Location = new System.Drawing.Point(319, 91);
            this.ButtonLoadMcc.Name = "ButtonLoadMcc";
            this.ButtonLoadMcc.Size = new System.Drawing.Size(118, 52);
            this.ButtonLoadMcc.TabIndex = 15;
            this.ButtonLoadMcc.Text = "Show FormParameter";
            this.ButtonLoadMcc.UseVisualStyleBackColor = true;
            this.ButtonLoadMcc.Click += new System.EventHandler(this.ButtonLoadMcc_Click);
            // 
            // ButtonShowMicoPaq
            // 
            this.ButtonShowMicoPaq.Location = new System.Drawing.Point(320, 149);
            this.ButtonShowMicoPaq.Name = "ButtonShowMicoPaq";
            this.ButtonShowMicoPaq.Size = new System.Drawing.Size(118, 45);
            this.ButtonShowMicoPaq.TabIndex = 16;
            this.ButtonShowMicoPaq.Text = "ShowMicroPAQ";
            this.ButtonShowMicoPaq.UseVisualStyleBackColor = true;
            this.ButtonShowMicoPaq.Click += new System.EventHandler(this.ButtonShowMicoPaq_Click);
            // 
            // ButtonDisConnect
            // 
            this.ButtonDisConnect.Location = new System.Drawing.Point(320, 48);
            this.ButtonDisConnect.Name = "ButtonDisConnect";
            this.ButtonDisConnect.Size = new System.Drawing.Size(118, 21);
            this.ButtonDisConnect.TabIndex = 17;
            this.ButtonDisConnect.Text = "DisConnect";
            this.ButtonDisConnect.UseVisualStyleBackColor = true;
            this.ButtonDisConnect.Click += new System.EventHandler(this.ButtonDisConnect_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(10, 173);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(39, 13);
            this.Label1.TabIndex = 18;
            this.Label1.Text = "Label1";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(247, 5);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(49, 13);
            this.Label2.TabIndex = 19;
            this.Label2.Text = "12-03-07";
            // 
            // ButtonStartCalibration
            // 
            this.ButtonStartCalibration.Location = new System.Drawing.Point(179, 149);
            this.ButtonStartCalibration.Name = "ButtonStartCalibration";
            this.ButtonStartCalibration.Size = new System.Drawing.Size(117, 45);
            this.ButtonStartCalibration.TabIndex = 20;
            this.ButtonStartCalibration.Text = "Calibration";
            this.ButtonStartCalibration.UseVisualStyleBackColor = true;
            this.ButtonStartCalibration.Click += new System.EventHandler(this.Button1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(179, 91);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 52);
            this.button1.TabIndex = 21;
            this.button1.Text = "Show Form202Control";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // FormCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 388);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ButtonStartCalibration);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ButtonDisConnect);
            this.Controls.Add(this.ButtonShowMicoPaq);
            this.Controls.Add(this.ButtonLoadMcc);
            this.Controls.Add(this.TextBoxComPort);
            this.Controls.Add(this.LabelReady);
            this.Controls.Add(this.ButtonVersionConfigurationKit);
            this.Controls.Add(this.LabelVersionConfigurationKit);
            this.Controls.Add(this.LabelBufferSize);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.LabelConnectedDevice);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.LabelComPortStatus);
            this.Controls.Add(this.LabelComPortName);
            this.Controls.Add(this.LabelUSBFriendlyName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCommunication";
            this.ShowInTaskbar = false;
            this.Text = "Communication";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Activated += new System.EventHandler(this.FormCommunicaton_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCommunication_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCommunicaton_FormClosed);
            this.Load += new System.EventHandler(this.FormCommunication_Load);
            this.GotFocus += new System.EventHandler(this.FormCommunicaton_GotFocus);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public const string ERROR_CONFIGKIT_VER = "USB Interface:s software should be updated. USB Interface:s version = ";
        public const string ERROR_CONFIGKIT_HARDWRE_VER = "USB Interface:s hardware and software should be updated. USB Interface:s version = ";
        public const string ERROR_MINETRA_VER = "Minetra should be updated. USB Interface:s software is of a later dates =  ";
        public const string ERROR_THIS_MINETRA_IS_MADE_FOR = "This Minetra is developed for USB Interface:s version =  ";
        public const string LAST_UPDATE = "VER 1.2.06";
        public const string WORKING_UPDATE = "V  1.2.07E";
        public string RS232_9600_Direct_Answer = "";
        public int TimeOutRS232_9600 = 0;
        public int TimerRS232_9600_Stats = 0;
        public string RS485_Direct_Answer = "";
        public int TimeOutRS485 = 0;
        public int TimerRS485_Stats = 0;
        bool USBConnected = false;
        int Baudrate = 0;
        int MiniSoftBaudrate = 0;
        int ProfISoftBaudrate = 0;
        bool HaveAnswerd = false;
        bool StartOne = false;
        int C220X_TimerMode = 0;
        public string TempString;
        public bool TestTime;
        bool InPutWindows;
        int C220X_Timeout;
        bool AskForConfigurationVersion;
        bool ConfigurationKitVersion;

        System.IO.Ports.SerialPort RS232_9600Port = new System.IO.Ports.SerialPort();
        System.IO.Ports.SerialPort RS485_Port = new System.IO.Ports.SerialPort();

        public static string AnswerFrom_9600_Port = "";
        public static string AnswerFrom_RS485_Port = "";
        System.IO.Ports.SerialPort Serialport = new System.IO.Ports.SerialPort();
        System.IO.Ports.SerialPort MicroPaqPort = new System.IO.Ports.SerialPort();

        System.IO.Ports.SerialPort C220Port = new System.IO.Ports.SerialPort();

        string ComPortName = "";
        string SymezaComPortName = "";

        public const int TimerWaitAnswer = 1;
        public void FormCommunicaton_Activated(object sender, System.EventArgs e)
        {
            System.Console.WriteLine("Activated back to USB PC program");
        }

        public void FormCommunicaton_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                System.Console.WriteLine("FormCommunication Closed");
                ButtonExit_Click(sender, e);
            }
            catch (System.Exception ex)
            {
            }
        }

        public void FormCommunication_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        public void FormCommunicaton_GotFocus(object sender, System.EventArgs e)
        {
            System.Console.WriteLine("Got focus");
        }

        private string GetSerialPortByRegistry()
        {
            string fullKeyName = Microsoft.Win32.Registry.LocalMachine.Name + "\\SYSTEM\\CurrentControlSet\\Enum\\FTDIBUS\\";
            string ft1232 = (string)Microsoft.Win32.Registry.GetValue(fullKeyName + "VID_0403+PID_BE10+FTDIIN00A\\0000\\Device Parameters", "PortName", null);
            string ft232b = (string)Microsoft.Win32.Registry.GetValue(fullKeyName + "VID_0403+PID_6001+USBIX001A\\0000\\Device Parameters", "PortName", null);
            string port = ft1232 != null ? ft1232 : ft232b;
            return port;
        }

        private void AppFirstLaunch()
        {

        }

        public async void FormCommunication_Load(object sender, EventArgs e)
        {
            var settings = CommonServiceLocator.ServiceLocator.Current.GetInstance<Services.IAppSettings>();
            Baudrate = settings.BaudRate;
            USBConnected = false;

            string comPort = null;

            foreach (string arg in System.Environment.GetCommandLineArgs())
            {
                var m = new System.Text.RegularExpressions.Regex(@"-p=(COM[0-9]{1,3})").Match(arg);

                if (m.Success)
                {
                    USBConnected = true;
                    comPort = m.Groups[1].Value.ToUpper();
                }
                m = new System.Text.RegularExpressions.Regex(@"-b=([0-9]{3,6})").Match(arg);
                if (m.Success)
                {
                    int.TryParse(m.Groups[1].Value, out Baudrate);
                }
            }

            try
            {
                if (comPort == null && settings.IsModemFound)
                {
                    comPort = settings.ManualSerialPort;
                }

                if (comPort == null && !settings.IsModemFound)
                {
                    var ports = Utilities.Icon.GetPortNames(true, 0x403, 0x6001);
                    comPort = await Utilities.Icon.ScanPortsAsync(ports);
                }

                if (comPort == null && !settings.IsModemFound)
                {
                    comPort = Utilities.Icon.GetPortNameBySerial();
                }

                if (comPort == null && !settings.IsModemFound)
                {
                    ShowSelectSerialPortView();
                    comPort = settings.ManualSerialPort;
                }
                if ( Utilities.Icon.IsPortConnected(comPort) && (Utilities.Icon.QueryVersion(comPort,6)!=null))
                {
                    USBConnected = true;
                    settings.ManualSerialPort = comPort;

                }
                if (comPort != null)
                {
                    settings.ComPort = comPort.ToUpper();
                }

                ComPortName = settings.ComPort;
                LabelComPortName.Text = settings.ComPort;
                Module1.ComPortNameText = settings.ComPort;
                Module1.BaudrateGlobal = Baudrate;
                MiniSoftBaudrate = settings.MiniSoftBaudRate;
                ProfISoftBaudrate = settings.ProfISOFTBaudRate;

                settings.AppLaunchCount++;

                SendCommand("Symeza USB On");

                System.Console.WriteLine("Send command start USB On");
                if ((USBConnected))
                {
                    LabelComPortStatus.Text = "Port Found";
                    Module1.ComPortStatusText = "Port Found";
                    Module1.USBConnectedTrue = true;
                    HaveAnswerd = true;
                }

                else
                {
                    LabelComPortStatus.Text = "Port NOT found";
                    Module1.ComPortStatusText = "Port NOT found";
                    Module1.USBConnectedTrue = false;
                    TimerConnect.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        // The WPF port dialog sits in a method of its own, so that the Load state machine names no
        // WPF type (a runtime without WPF can then run the form and only fails if it needs the dialog).
        private static void ShowSelectSerialPortView()
        {
            var portSelectionDialog = new Views.SelectSerialPortView { Topmost = true };
            portSelectionDialog.ShowDialog();
        }

        public void ButtonExit_Click(object sender, System.EventArgs e)
        {
            var clickedButtonClass = sender.GetType();
            try
            {
                SendCommand_ESC_MiniSoft();
                CloseComport();
                SendCommand_ESC_ProfiSoft();
                CloseComport();
                SendCommand_ESC_PT100_3W();
                CloseComport();
                SendCommand_ESC_NEW_TRANS();
                CloseComport();
                OpenComport("OFF USB", false);
                OpenComport(Conversions.ToString((char)27), false);
                C220Port = null;
                Serialport = null;
                MicroPaqPort = null;
                RS232_9600Port = null;
                if (clickedButtonClass.Name == "FormCommunication" | clickedButtonClass.Name == "Button")
                {
                    ProjectData.EndApp();
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        public void CloseComport()
        {
          
            try
            {
                // close the Comport is it is active

                if (Serialport.IsOpen)
                {
                    try
                    {
                        Serialport.ReadExisting();
                        try
                        {
                            if (Serialport != null)
                            {
                                Serialport.Close();
                            }
                        }
                        catch (System.Exception ex)
                        {
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }

                CloseOpenPorts();
            }
            catch (System.Exception ex)
            {
            }

            // always do this because TestUSB could have set it to open
            USBConnected = false;
           
        }

        public void OpenComport(string Instring, bool MonitorRequest)
        {
            CloseOpenPorts();

            if (!string.IsNullOrEmpty(Module1.ComPortNameText))
            {
                try
                {
                    Serialport.PortName = Module1.ComPortNameText;
                    Serialport.BaudRate = Module1.BaudrateGlobal;
                    Serialport.DataBits = 8;
                    Serialport.StopBits = System.IO.Ports.StopBits.Two;
                    Serialport.Parity = System.IO.Ports.Parity.None;
                    if (!MonitorRequest)
                    {
                        Serialport.ReceivedBytesThreshold = 12;
                    }
                    // this means all were received
                    else
                    {
                        Serialport.ReceivedBytesThreshold = 20;
                    }
                    // this means all were received
                }

                catch (System.Exception ex)
                {
                }

                try
                {
                    // check if the port is still there, may have been dettached
                    if (CheckIfPortStillIsOnLine())
                    {
                        Serialport.Open();

                        Serialport.ReadExisting();

                        Serialport.WriteLine("\r" + Instring + "\n");
                        USBConnected = true;
                        TimerConnect.Enabled = false;
                        if (Instring != "OFF USB")
                        {
                            Timer_500.Enabled = true;
                        }
                    }
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("Comport is not available ");

                    USBConnected = false;
                    LabelComPortStatus.Text = "Port NOT Found";
                    Module1.ComPortStatusText = "Port NOT Found";
                    Module1.USBConnectedTrue = false;
                    LabelConnectedDevice.Text = "Unknown";
                    Module1.ConnectedDeviceText = "Unknown";
                    Timer_500.Enabled = false;
                    TimerConnect.Enabled = true;
                    CloseComport();
                }
            }
            else
            {
                for (int k = 0, loopTo = new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames.Count - 1; k <= loopTo; k++)
                {
                    if (ComPortName == new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[k])
                    {
                        System.Console.WriteLine("Port Found");
                        Module1.ComPortNameText = ComPortName;
                    }
                    else if (SymezaComPortName == new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[k])
                    {
                        System.Console.WriteLine("Port Found");
                        Module1.ComPortNameText = SymezaComPortName;
                    }
                }
            }
        }

        public bool CheckIfPortStillIsOnLine()
        {
            bool TestPort = false;
            string FoundComPort = "";
            TestPort = true;
            for (int k = 0, loopTo = new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames.Count - 1; k <= loopTo; k++)
            {
                if (ComPortName == new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[k])
                {
                    System.Console.WriteLine("Port Found");
                    FoundComPort = ComPortName;
                }
                else if (SymezaComPortName == new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[k])
                {
                    System.Console.WriteLine("Port Found");
                    FoundComPort = SymezaComPortName;
                }
            }

            if (Module1.ComPortNameText != FoundComPort)
                TestPort = false;

            return TestPort;
        }

        public bool CheckIfMicroPaqPortIsOpen()
        {
            bool TestPort = false;
            if (MicroPaqPort.IsOpen)
            {
                TestPort = true;
            }
            else
            {
                TestPort = false;
            }

            return TestPort;
        }

        public void OpenComport_2400(string Instring)
        {
            CloseOpenPorts();

            if (!string.IsNullOrEmpty(Module1.ComPortNameText))
            {

                Serialport.PortName = Module1.ComPortNameText;
                Serialport.BaudRate = 2400;
                Serialport.DataBits = 8;
                Serialport.StopBits = System.IO.Ports.StopBits.Two;
                Serialport.Parity = System.IO.Ports.Parity.None;
                try { Serialport.ReceivedBytesThreshold = 12; } catch (System.Exception ex) { } // Mono: the setter is not implemented
                // this means all were received

                try
                {
                    if (CheckIfPortStillIsOnLine())
                    {
                        Serialport.Open();

                        Serialport.ReadExisting();

                        Serialport.WriteLine("\r" + Instring + "\n");
                        USBConnected = true;

                        TimerConnect.Enabled = false;

                        Timer_500.Enabled = true;
                    }
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("Comport is not available ");

                    USBConnected = false;
                    LabelComPortStatus.Text = "Port NOT Found";
                    Module1.ComPortStatusText = "Port NOT Found";
                    Module1.USBConnectedTrue = false;
                    LabelConnectedDevice.Text = "Unknown";
                    Module1.ConnectedDeviceText = "Unknown";

                    Timer_500.Enabled = false;
                    TimerConnect.Enabled = true;
                }
            }
        }

        public void OpenComport_4800(string Instring)
        {
            CloseOpenPorts();

            if (!string.IsNullOrEmpty(Module1.ComPortNameText))
            {
                try
                {
                    Serialport.PortName = Module1.ComPortNameText;
                    Serialport.BaudRate = 4800;
                    Serialport.DataBits = 8;
                    Serialport.StopBits = System.IO.Ports.StopBits.Two;
                    Serialport.Parity = System.IO.Ports.Parity.None;
                    Serialport.ReceivedBytesThreshold = 12;
                }
                // this means all were received

                catch (System.Exception ex)
                {
                }

                try
                {
                    if (CheckIfPortStillIsOnLine())
                    {
                        Serialport.Open();

                        Serialport.ReadExisting();

                        Serialport.WriteLine("\r" + Instring + "\n");
                        USBConnected = true;

                        TimerConnect.Enabled = false;

                        Timer_500.Enabled = true;
                    }
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("Comport is not available ");

                    USBConnected = false;
                    LabelComPortStatus.Text = "Port NOT Found";
                    Module1.ComPortStatusText = "Port NOT Found";
                    Module1.USBConnectedTrue = false;
                    LabelConnectedDevice.Text = "Unknown";
                    Module1.ConnectedDeviceText = "Unknown";

                    Timer_500.Enabled = false;
                    TimerConnect.Enabled = true;
                }
            }
        }

        public void OpenComport_9600(string Instring)
        {
            CloseOpenPorts();

            if (!string.IsNullOrEmpty(Module1.ComPortNameText))
            {
                try
                {
                    Serialport.PortName = Module1.ComPortNameText;
                    Serialport.BaudRate = 9600;
                    Serialport.DataBits = 8;
                    Serialport.StopBits = System.IO.Ports.StopBits.Two;
                    Serialport.Parity = System.IO.Ports.Parity.None;
                    Serialport.ReceivedBytesThreshold = 12;
                }
                // this means all were received

                catch (System.Exception ex)
                {
                }

                try
                {
                    if (CheckIfPortStillIsOnLine())
                    {
                        Serialport.Open();

                        Serialport.ReadExisting();

                        Serialport.WriteLine("\r" + Instring + "\n");
                        USBConnected = true;

                        TimerConnect.Enabled = false;

                        Timer_500.Enabled = true;
                    }
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("Comport is not available ");

                    USBConnected = false;
                    LabelComPortStatus.Text = "Port NOT Found";
                    Module1.ComPortStatusText = "Port NOT Found";
                    Module1.USBConnectedTrue = false;
                    LabelConnectedDevice.Text = "Unknown";
                    Module1.ConnectedDeviceText = "Unknown";

                    Timer_500.Enabled = false;
                    TimerConnect.Enabled = true;
                }
            }
        }

        public void SendCommand(string Instring)
        {
            OpenComport(Instring, false);
        }

        public void SendCommand_ESC_Ipaq()
        {
            OpenComport_2400(Conversions.ToString((char)27));
        }

        public void SendCommand_ESC_MiniSoft()
        {
            OpenComport_2400(Conversions.ToString((char)27));
        }

        public void SendCommand_ESC_ProfiSoft()
        {
            OpenComport_4800(Conversions.ToString((char)27));
        }

        public void SendCommand_ESC_PT100_3W()
        {
            OpenAndSendTo_RS232_9600Comport(Conversions.ToString((char)27), true);
        }

        public void SendCommand_ESC_NEW_TRANS()
        {
            OpenAndSendTo_RS232_9600Comport("" + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27) + ((char)27), false); // begin with 11 ESC
        }

        private void Serialport_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // BeginInvoke is allways needed from another thred sush as Serialport_DataReceived
            // normal case Need to see if Comms works and go back to normal

            try
            {
                LabelConnectedDevice.BeginInvoke((myDelegate)updateLabel);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }


        public delegate void myDelegate();
        public void updateLabel()
        {
            string temp=null;

            // a receive queued after the port closed, or behind one that read all, finds nothing to read
            if (!Serialport.IsOpen || Serialport.BytesToRead == 0)
            {
                return;
            }

            // check if we are in monitor reply mode 

            if (Serialport.BytesToRead > 12)
            {
                // its from the monitor program
                temp = Serialport.ReadExisting();

                if (ModuleImon.CheckMonitorVersion(temp))

                {
                    // This is a ConfigurationKit with the monitor program
                    Module1.ConnectedDeviceText = "USB CK Monitor";
                    TimerMonitorStart.Enabled = true;
                }
            }
            // ' normal case if the device is connected
            else
            {
                try
                {
                    temp = Serialport.ReadLine();
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(string.Concat("Exception in Normal/updateLabel/ temp=", temp));
                    throw;
                }
            }

            if ((ConfigurationKitVersion == false) & (ModuleImon.MonitorProgram == false))   // Not acknowledged from the Configuration KIT
            {
                LabelConnectedDevice.Text = "";
                LabelConnectedDevice.Text = temp;
                Timer_500.Enabled = false;
                HaveAnswerd = true;
                // The program must be downloaded from another computer after a power down
                // Also a software has to be downloaded on the USB interface
                // This will be done with the Comtrade Switch
                switch (temp ?? "")
                {
                    case "PT1003W_01":
                        {
                            Module1.ConnectedDeviceText = temp;
                            Timer_500.Enabled = false;
                            break;
                        }

                    case "NEW_TRA_01":
                        {
                            Timer_500.Enabled = false;

                            if (Module1.AskForId)
                            {
                                Module1.ConnectedDeviceText = _330.SC1504.Read_330_IdFromDevice();
                            }
                            else
                            {
                                Module1.ConnectedDeviceText = temp;
                            }

                            Module1.AskForId = true;

                            break;
                        }
                    case "MINIPAQ   ":
                        {
                            Module1.ConnectedDeviceText = temp;
                            TimerMiniSoftStart.Enabled = true;
                            break;
                        }

                    case "MICROPAQ  ":
                        {
                            Module1.ConnectedDeviceText = temp;
                            break;
                        }

                    case "201     01":
                        {
                            Module1.ConnectedDeviceText = temp;
                            TimerMicroPAQStart.Enabled = true;
                            break;
                        }

                    case "C220X     ":
                        {
                            TimerC220Start.Enabled = true;
                            break;
                        }

                    case "PROFIPAQ  ":
                        {
                            Module1.ConnectedDeviceText = temp;
                            TimerProfIPAQStart.Enabled = true;
                            break;
                        }

                    case "IPAQ      ":
                        {
                            Module1.ConnectedDeviceText = temp;
                            TimerIPAQStart.Enabled = true;
                            break;
                        }

                    case "USB       ":
                        {
                            Module1.ConnectedDeviceText = temp;
                            AskForConfigurationVersion = true;
                            Timer_500.Enabled = true;
                            HaveAnswerd = false;
                            break;
                        }
                    // ontinue to version request
                    case "NONE      ":
                        {
                            break;
                        }
                    // None Belongs to me, wait for the Monitor Kit to answer 
                    default:
                        {
                            // This answer is not understood 
                            Timer_500.Enabled = true;
                            break;
                        }
                }

                System.Console.WriteLine("USB confkit answerd  " + temp);
                FormParameter.Default.LabelAnswerString.Text = "USB confkit answerd  " + temp;
                // Case is Configuration KIT Version request
            }
            else if (ModuleImon.MonitorProgram == false)
            {
                Timer_500.Enabled = false;
                HaveAnswerd = true;
                ConfigurationKitVersion = false;
                AskForConfigurationVersion = false;
                LabelVersionConfigurationKit.Text = temp;
                if (!LabelVersionConfigurationKit.Text.Contains("IMON"))
                {
                    TestConfigurationKit(LabelVersionConfigurationKit.Text);
                }
                // testConfigurationKit is not called in monitor mode because it looses the answer to the imon starts too late 
                // if the message from minetra lost answer to the configuartion kit to start monitocommunication set the setting "Message"
                // Monitor configuartion to KANAL
                System.Console.WriteLine("USB confkit Version = " + temp);
                FormParameter.Default.LabelAnswerString.Text = "USB confkit Version = " + temp;
            }
        }

        public void TimerConnect_Tick(object sender, System.EventArgs e)
        {
            OpenComport("Symeza USB On", false);
            if (USBConnected)
            {
                LabelComPortStatus.Text = "Port Found";
                Module1.ComPortStatusText = "Port Found";
                Module1.USBConnectedTrue = true;
                TimerConnect.Enabled = false;
                Timer_500.Enabled = false;
            }
            else
            {
                LabelComPortStatus.Text = "Port NOT Found";
                Module1.ComPortStatusText = "Port NOT Found";
                Module1.USBConnectedTrue = false;
            }
        }

        public void Timer_500_Tick(object sender, System.EventArgs e)
        {
            string MonitorCommand = null;
            if (!Module1.MiniSoft)
            {
                if (!AskForConfigurationVersion)
                {
                    // Version 3  start also some monitor program questions
                    if (HaveAnswerd)
                    {
                        // By doing this without error we know the Configuartion KIT is either connected or that it is in the programming mode after using yhe switch
                        if (!ModuleImon.MonitorRequest)
                        {
                            SendCommand("Device connected ?" + "\t");
                            System.Console.WriteLine("Device connected ?" + "\t");
                            ModuleImon.MonitorRequest = true;
                        }

                        else
                        {
                            MonitorCommand = ModuleImon.Command_Monitor_Start("USB_CK");
                            SendCommand(MonitorCommand + "\t");
                            System.Console.WriteLine(MonitorCommand);
                            ModuleImon.MonitorRequest = false;
                        }

                        HaveAnswerd = false;
                    }
                    else
                    {
                        HaveAnswerd = true;
                        Module1.ConnectedDeviceText = "";
                    }

                    ToolStripProgressBar1.Value += 10 ; 
                    if (ToolStripProgressBar1.Value == 100)
                    {
                        ToolStripProgressBar1.Value = 0;
                    }
                }
                else
                {
                    Timer_500.Enabled = false;
                    AskForConfigurationVersion = false;
                    ButtonVersionConfigurationKit_Click(sender, e);
                }
            }
        }

        public void ButtonConnect_Click(object sender, System.EventArgs e)
        {
            // this is done to ask instrument first , to spare time
            Module1.MiniSoft = false;
            ModuleImon.MonitorRequest = false;
            HaveAnswerd = true;

            Timer_500.Enabled = true;
        }

        public void TimerMiniSoftStart_Tick(object sender, System.EventArgs e)
        {
            CloseComport();
            try
            {
                System.Console.WriteLine("Start MiniSoft");
                Module1.MiniSoft = true;
                Timer_500.Enabled = false;
            }
            catch (System.Exception ex)
            {
                TimerMiniSoftStart.Enabled = false;
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }

            TimerMiniSoftStart.Enabled = false;
        }

        public void TimerMicroPAQStart_Tick(object sender, System.EventArgs e)
        {
            CloseComport();
            try
            {
                System.Console.WriteLine("Start MicroSoft");
                Module1.MiniSoft = false;
                Timer_500.Enabled = false;
            }
            catch (System.Exception ex)
            {
                TimerMicroPAQStart.Enabled = false;
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }

            TimerMicroPAQStart.Enabled = false;
        }

        public void OpenMicoPaqPortComport(string Instring)
        {
            // Range struv error do 10 times
            int LoopCOunter = 0;

            if (!MicroPaqPort.IsOpen)
            {
                CloseOpenPorts();

                if (!string.IsNullOrEmpty(Module1.ComPortNameText))
                {
                    MicroPaqPort.PortName = Module1.ComPortNameText;
                    MicroPaqPort.BaudRate = Module1.BaudrateGlobal;
                    MicroPaqPort.DataBits = 8;
                    MicroPaqPort.StopBits = System.IO.Ports.StopBits.Two;
                    MicroPaqPort.Parity = System.IO.Ports.Parity.None;
                }
            }


            if (!string.IsNullOrEmpty(Module1.ComPortNameText))
            {
                try
                {
                    if (!MicroPaqPort.IsOpen)
                    {
                        MicroPaqPort.Open();
                    }
                    MicroPaqPort.ReadExisting();
                    switch (ModuleMicoPAQ.TypeOf201)
                    {
                        case "SPI":
                            {
                                MicroPaqPort.WriteLine("\r" + Instring + "\n");
                                break;
                            }
                        case "RS485":
                            {
                                MicroPaqPort.WriteLine("\r" + "C220X" + Instring + "\n");
                                break;
                            }

                        default:
                            {
                                MessageBox.Show("Error in OpenMicoPaqPortComport, wrong type of Interface");
                                break;
                            }
                    }

                    if (!MicroPaqPort.IsOpen)
                    {
                        if (LoopCOunter < 10)
                        {
                            LoopCOunter += 1;
                            MicroPaqPort.Open();
                            MicroPaqPort.ReadExisting();
                            switch (ModuleMicoPAQ.TypeOf201)
                            {
                                case "SPI":
                                    {
                                        MicroPaqPort.WriteLine("\r" + Instring + "\n");
                                        break;
                                    }
                                case "RS485":
                                    {
                                        MicroPaqPort.WriteLine("\r" + "C220X" + Instring + "\n");
                                        break;
                                    }

                                default:
                                    {
                                        MessageBox.Show("Error in OpenMicoPaqPortComport, wrong type of Interface");
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        LoopCOunter = 0;
                    }
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("MicroComport is not available ");
                }
            }
        }

        public void CloseMicroPaqComport()
        {
            if (TimerAnswerActivety.Enabled)
                TimerAnswerActivety.Enabled = false;
            if (MicroPaqPort.IsOpen)
            {
                try
                {
                    MicroPaqPort.Close();
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        public bool ReadMicroPaqInBuffer()
        {
            bool EndOfBuffer = false;
            EndOfBuffer = false;
            LabelBufferSize.Text = MicroPaqPort.BytesToRead.ToString();

            while (MicroPaqPort.BytesToRead != 0)
            {
                try
                {
                    ModuleMicoPAQ.MicroPAQSerialBuffer[ModuleMicoPAQ.MicroPAQSerialBufferIndex] = (byte)MicroPaqPort.ReadByte();
                    if (ModuleMicoPAQ.MicroPAQSerialBuffer[ModuleMicoPAQ.MicroPAQSerialBufferIndex] == 13)
                    {
                        EndOfBuffer = true;
                    }

                    ModuleMicoPAQ.MicroPAQSerialBufferIndex = ModuleMicoPAQ.MicroPAQSerialBufferIndex + 1;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Lost communication in ReadC/R201Buffer");
                }
            }

            return EndOfBuffer;
        }

        public int ReadMicroPaqInBufferSize()
        {
            int FoundBuffersize = 0;

            try
            {
                FoundBuffersize = MicroPaqPort.BytesToRead;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Lost communication in ReadC/R201BufferSize");
                FoundBuffersize = 0;
            }

            return FoundBuffersize;
        }

        public void TimerAnswerActivety_Tick(object sender, System.EventArgs e)
        {
            if (MicroPaqPort.IsOpen)
            {
                try
                {
                    ModuleMicoPAQ.MicroPAQPresentActivetyCounter = MicroPaqPort.BytesToRead;
                    // we have new characters
                    if (ModuleMicoPAQ.MicroPAQPresentActivetyCounter != ModuleMicoPAQ.MicroPAQLastActivetyCounter)
                    {
                        ModuleMicoPAQ.MicroPAQLastActivetyCounter = ModuleMicoPAQ.MicroPAQPresentActivetyCounter;

                        // ' we don't have new characters
                    }
                    else if (ModuleMicoPAQ.MicroPAQLastActivetyCounter != 0)
                    {
                        ModuleMicoPAQ.MicroPAQMessageReady = true;
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 10;
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        TimerAnswerActivety.Enabled = false;
                    }
                }
                catch (System.Exception ex)
                {
                    TimerAnswerActivety.Enabled = false;
                    MessageBox.Show("Lost MicoPaqCommunication in TimerAnswerActivety_Tick");
                }

                // ' we are ready to read the buffer
            }
        }

        private void CloseOpenPortsButNot(string From)
        {
            try
            {
                if (Serialport.IsOpen)
                    CloseComport();

                if ((From != "C201") & MicroPaqPort.IsOpen)
                    CloseMicroPaqComport();

                if ((From != "1210") & RS232_9600Port.IsOpen)
                    Close_RS232_9600_Comport();
                if ((From != "C220") & C220Port.IsOpen)
                    CloseC220Comport();

                if ((From != "RS485") & RS485_Port.IsOpen)
                    CloseRS485Comport();
            }
            catch (System.Exception ex)
            {
            }
        }

        public void CloseOpenPorts()
        {
            
            try
            {
                if (Serialport.IsOpen)
                    CloseComport();

                if (MicroPaqPort.IsOpen)
                    CloseMicroPaqComport();

                if (C220Port.IsOpen)
                    CloseC220Comport();

                if (RS232_9600Port.IsOpen)
                    Close_RS232_9600_Comport();

                if (RS485_Port.IsOpen)
                    CloseRS485Comport();
            }
            catch (System.Exception ex)
            {
                // ' Error closing the OpenPorts
            }
        }

        // ' ####################### C220 Routines ###########################################

        /// <summary>
        /// /////////////////// C220////////////////////////////////////
        /// </summary>
        /// <remarks></remarks>
        public void CloseC220Comport()
        {
            try
            {
                // close the Comport is it is active
                if (C220Port.IsOpen)
                {
                    try
                    {
                        C220Port.Close();
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        public void CloseRS485Comport()
        {
            // close the Comport is it is active
            try
            {
                if (RS485_Port.IsOpen)
                {
                    try
                    {
                        RS485_Port.Close();
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        public bool OpenAndSendTo_C220Comport(string Instring)
        {
            bool ComPortOkey = false;
            // Step 1
            int F = 0;
            CloseOpenPortsButNot("C220");

            ComPortOkey = true; // until somethihg is wrong

            if (!C220Port.IsOpen)
            {
                try
                {
                    C220Port.PortName = Module1.ComPortNameText;
                    C220Port.BaudRate = Module1.BaudrateGlobal;
                    C220Port.DataBits = 8;
                    C220Port.StopBits = System.IO.Ports.StopBits.One;
                    C220Port.Parity = System.IO.Ports.Parity.None;
                    C220Port.Handshake = System.IO.Ports.Handshake.None;
                    C220Port.ReceivedBytesThreshold = 1; // this means all were received
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Couldn't find comport in OpenAndSendTo_C220Comport");
                }

                try
                {
                    C220Port.Open();
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("C220 Comport is not available / open");

                    ComPortOkey = false;
                }
            }

            if (ComPortOkey)
            {
                ModuleFormParameter.C220_DirectAnswer = "";
                ModuleFormParameter.Acknowledge = false;
                ModuleFormParameter.NotAcknowledge = false;
                F = F + 1;

                try
                {
                    // this happens if it is to slow
                    LabelReady.Text = "No";
                    F = F + 1;

                    if (!(C220Port.BytesToRead == 0))
                    {
                        C220Port.ReadExisting();
                    }
                    F = F + 1;
                    TimerC220Timeout.Interval = 3000;
                    // if it is a monitor performer we need more time
                    if (ModuleImon.MonitorCommand == "START" | ModuleImon.MonitorCommand == "STOP")
                    {
                        TimerC220Timeout.Interval = 5000;
                    }
                    if (ModuleImon.MonitorStreamMode == "PROGRAM")
                    {
                        TimerC220Timeout.Interval = 5000;
                    }
                    TimerC220Timeout.Enabled = true;
                    TestTime = true;
                    C220Port.WriteLine("\r" + "C220X" + Instring + "\n");
                }
                catch (System.Exception ex)
                {
                    // System Busy
                    System.Console.WriteLine(string.Concat("C220 Comport is not available / Writing ", F.ToString()));
                    ComPortOkey = false;
                }
            }

            return ComPortOkey;
        }

        public void Send_A_String_To_C220Comport(string Instring)
        {
            // Busy until there is an answer
            if (TestTime)
            {
                TestTime = false;
                C220Port.WriteLine("\r" + "C220X" + Instring + "\n");
            }
        }

        public delegate void myDelegate_C220();

        public delegate void myDelegate_C220_Textbox();
        public void Serialport_DataReceived_C220(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            char temp = '\0';
            try
            {
                while(C220Port.BytesToRead != 0 && C220Port.IsOpen)
                {
                    temp = Strings.Chr(C220Port.ReadChar());
                    // ' shortest test 7.57 mS
                    TempString = temp.ToString();

                    try
                    {
                        ModuleFormParameter.C220_DirectAnswer += Conversions.ToString(temp);
                        TextBoxComPort.BeginInvoke(new myDelegate_C220_Textbox(Update_C220_Textbox));
                    }
                    catch (System.Exception ex)
                    {
                        System.Console.WriteLine(string.Concat("Error Serialport recived", temp.ToString()));
                    }

                    // if CR move on
                    if (temp == '\r')
                    {
                        // extra CR
                        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(C220Port.BytesToRead, 1, false)))
                        {
                            temp = Strings.Chr(C220Port.ReadChar());
                        }
                        ModuleFormParameter.C220X_Answer = ModuleFormParameter.C220_DirectAnswer;

                        ModuleFormParameter.C220_DirectAnswer = "";

                        try
                        {
                            LabelConnectedDevice.BeginInvoke(new myDelegate_C220(updateLabel_C220));
                        }
                        catch (System.Exception ex)
                        {
                            System.Console.WriteLine(string.Concat("Error Serialport recived", temp.ToString()));
                        }
                        TimerC220Timeout.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // This occurs if it is closed
            }
        }

        public void updateLabel_C220()
        {
            LabelReady.Text = "YES";
            // USED TO MAKE THINGS MORE SMOOTHLY
            var App = new Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase();
            App.DoEvents();
        }

        public void Update_C220_Textbox()
        {
        }

        public void TimerC220Start_Tick(object sender, System.EventArgs e)
        {
            CloseComport();
            try
            {
                System.Console.WriteLine("Start ask for version C220X");
                Module1.C220XSoft = true;

                TimerC220Start.Enabled = false;
                Timer_500.Enabled = false;
                ModuleImon.MonitorRequest = false;
                Module1.VersionRequest = true;

                ModuleFormParameter.SetUpParameterCommand("User\\P0002\\Read");
                ModuleFormParameter.SendCommandToC220(FormParameter.Default.LabelCommandString.Text);
            }
            catch (System.Exception ex)
            {
                TimerMicroPAQStart.Enabled = false;
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }

            TimerMicroPAQStart.Enabled = false;
        }

        public void ButtonVersionConfigurationKit_Click(object sender, System.EventArgs e)
        {
            ConfigurationKitVersion = true;
            OpenComport("VER.CONF  ", false);
            // This will return a string of the new version
        }

        public void LabelReady_TextChanged(object sender, System.EventArgs e)
        {
            if (LabelReady.Text == "YES")
            {
                TimerC220Timeout.Enabled = false;
                // let the TimerC220Answer go through the other  
                // programs before  reading
                FormParameter.Default.TimerC220Answer.Enabled = true;
                // USED TO MAKE THINGS MORE SMOOTHLY
                var App = new Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase();
                App.DoEvents();
            }
        }
        // If this timer times out without an answer give a warning and repeat
        public void TimerC220Timeout_Tick(object sender, System.EventArgs e)
        {
            ModuleFormParameter.TimeOutCounter += 1;
            System.Console.WriteLine("Timeout = " + ModuleFormParameter.TimeOutCounter.ToString() + " in TimerC220Timeout_Tick");
            if (ModuleFormParameter.TimeOutCounter > 1)
            {
                if (ModuleCalibration.IPMCalibrationMode != ModuleCalibration.IPMCalibrationState.CalibrationReady)
                {
                    ModuleCalibration.IPMCalibrationMode = ModuleCalibration.IPMCalibrationState.CalibrationError;
                }
                if (ModuleImon.OPMSoftwareState != ModuleImon.OPMSoftwareDownLoad.OffInstalltion & ModuleImon.OPMSoftwareState != ModuleImon.OPMSoftwareDownLoad.WaitStartNewConnection)
                {
                    ModuleImon.OPMSoftwareState = ModuleImon.OPMSoftwareDownLoad.ErrorCommunication;
                }
                if (ModuleImon.USBSoftwareState != ModuleImon.USBSoftwareDownLoad.OffInstalltion)
                {
                    ModuleImon.USBSoftwareState = ModuleImon.USBSoftwareDownLoad.ErrorCommunication;
                }
                if (ModuleFormParameter.LogMode)
                {
                    ModuleFormParameter.TimerUserLogState = ModuleFormParameter.UserLogState.StopDirect;
                }
                if (ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitIPMParameters | ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitOPMParameters)
                {
                    ModuleCalibration.StatusDeviceManager = ModuleCalibration.StatusDeviceManagerStates.Errors;
                }
                TimerC220Timeout.Enabled = false;
                LabelReady.Text = "ERROR";
                ModuleFormParameter.ClearCommandArray();
                ModuleFormParameter.DoC220Command(false);
                FormParameter.Default.LabelAnswerString.Text = "Communication error , no answer ";
                ModuleFormParameter.GlobalCommandStatus = "ERROR";

                // what ever this is we must restart it all
                if (ModuleImon.MonitorCommand != "STOP")
                {
                    ModuleFormParameter.DoC220Command(false);
                    FormParameter.Default.ButtonAutoTestOFF_Click(sender, e);
                    MessageBox.Show("Communication error , no answer ");
                }
                else
                {
                    ModuleImon.MonitorButtonDisabled();
                    ModuleImon.MonitorMode = false;
                }

                CloseC220Comport();
                ModuleImon.MonitorStreamMode = "";
                // due to ErrogGoodReading
                FormMCC.Default.Button_Command_Send.Enabled = true;
                FormMCC.Default.ButtonTestOPMCommunication.Enabled = true;
                return;
            }
            if (ModuleFormParameter.NoAnswerIsExpected == "True")
            {
                ModuleFormParameter.DoC220Command(false);
                TimerC220Timeout.Enabled = false;
                ModuleFormParameter.NoAnswerIsExpected = "Done";
                if (ModuleCalibration.IPMCalibrationMode != ModuleCalibration.IPMCalibrationState.Done)
                {
                    ModuleCalibration.NextStateIPM(ModuleCalibration.IPMCalibrationMode);
                }
                FormParameter.Default.LabelAnswerString.Text = "Done";
                return;
            }
            FormParameter.Default.LabelCommandString.Text = "TimeOut ";
            ModuleFormParameter.RepeatCommandToC220();
        }

        private void TestConfigurationKit(string InString)
        {
            // sets the error if the configurationkit has a wrong version

            string VerValue = "";
            string VerDate = "";
            string tempstring = "";
            int k = 0;

            // probably as string = "1.0.8.effe"
            tempstring = InString;

            // This is for the first software ( and think not seen)
            if (InString.Contains("VER") | InString.Contains("Ver"))
            {
                k = tempstring.IndexOf(' ');
                // a version too short to hold its numbers is not one this program knows
                if (tempstring.Length < k + 7)
                {
                    MessageBox.Show(ERROR_CONFIGKIT_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + LAST_UPDATE);
                    return;
                }
                // ' SOFTWARE VER 1.0.06
                tempstring.Substring(k + 1, 1);
                VerDate = tempstring.Substring(k + 3);
                VerValue = VerDate.Substring(2, 2);
                // To be corrected as new programs are downloaded
                // HardWareVersion < 2
                if (string.Compare(VerDate.Substring(0, 1), "2") < 0)
                {
                    MessageBox.Show(ERROR_CONFIGKIT_HARDWRE_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + LAST_UPDATE);
                }
                // If ver number < 01 then the configuration kit needs a new program
                // or the hardware needs to be changed
                // HardWareVersion >= 2
                if (string.Compare(VerValue, "01") < 0)
                {
                    MessageBox.Show(ERROR_CONFIGKIT_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + LAST_UPDATE);
                }
                else if ((VerValue == "02") | (VerValue == "03") | (VerValue == "04"))
                {
                    // Good, nothing should happen, if the USB
                }
                // Next software after 3.05
            }
            else
            {
                // 1.2.10
                k = tempstring.Length > 0 ? tempstring.IndexOf("1", 1) : -1;
                // a version without its "1" or too short to hold its numbers is not one this program knows
                if (k < 0 | tempstring.Length < k + 7)
                {
                    MessageBox.Show(ERROR_CONFIGKIT_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + WORKING_UPDATE);
                    return;
                }
                tempstring.Substring(k + 1 - 1, 1);
                VerDate = tempstring.Substring(k + 3 - 1);
                VerValue = VerDate.Substring(2, 3);
                // To be corrected as new programs are downloaded
                // HardWareVersion < 2
                if (string.Compare(VerDate.Substring(0, 1), "2") < 0)
                {
                    MessageBox.Show(ERROR_CONFIGKIT_HARDWRE_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + LAST_UPDATE);
                }

                // ver 1.2.09F
                k = VerValue.CompareTo(WORKING_UPDATE.Substring(7, 3));
                if ((k != 0))
                {
                    if (k > 0)
                    {
                        MessageBox.Show(ERROR_MINETRA_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + WORKING_UPDATE);
                    }
                    else
                    {
                        MessageBox.Show(ERROR_CONFIGKIT_VER + tempstring + "\r" + ERROR_THIS_MINETRA_IS_MADE_FOR + WORKING_UPDATE);
                    }
                }
            }
        }

        public void TextBoxComPort_DoubleClick(object sender, System.EventArgs e)
        {
            TextBoxComPort.Text = "";
            if (InPutWindows)
            {
                InPutWindows = false;
            }
            else
            {
                InPutWindows = true;
            }
        }

        public void TimerProfIPAQStart_Tick(object sender, System.EventArgs e)
        {
            CloseComport();
            try
            {
                System.Console.WriteLine("Start ProfISoft");
                Module1.MiniSoft = true;
                Timer_500.Enabled = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }

            TimerProfIPAQStart.Enabled = false;
        }

        public void TimerIPAQStart_Tick(object sender, System.EventArgs e)
        {
            CloseComport();
            try
            {
                System.Console.WriteLine("Start IPROSoft");
                Module1.MiniSoft = true;

                Timer_500.Enabled = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }

            TimerIPAQStart.Enabled = false;
        }

        public void TimerMonitorStart_Tick(object sender, System.EventArgs e)
        {
            // Monitor program says OK to what ever it's command was
            // since this is a reply it stops test 
            CloseComport();

            try
            {
                System.Console.WriteLine("Start MonitorProgram Not introduced yet");
                LabelVersionConfigurationKit.Text = "Monitormode USB";
                HaveAnswerd = true;
                Timer_500.Enabled = false;
                TimerMonitorStart.Enabled = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                ProjectData.EndApp();
            }
        }

        public void ButtonLoadMcc_Click(object sender, System.EventArgs e)
        {
            FormParameter.Default.Show();
        }

        public void ButtonShowMicoPaq_Click(object sender, System.EventArgs e)
        {
            FormCalibration.Default.Show();
        }

        public void ButtonDisConnect_Click(object sender, System.EventArgs e)
        {
            Module1.ConnectedDeviceText = "";
            ModuleImon.MonitorRequest = false;
            SendCommand_ESC_MiniSoft();
            CloseComport();
            SendCommand_ESC_ProfiSoft();
            CloseComport();
            SendCommand_ESC_PT100_3W();
            CloseComport();
            SendCommand_ESC_NEW_TRANS();
            CloseComport();
            OpenComport("OFF USB", false);
            OpenComport(Conversions.ToString((char)27), false);
        }

        private void C220Port_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
        }

        private void C220Port_PinChanged(object sender, System.IO.Ports.SerialPinChangedEventArgs e)
        {
        }

        public void Button1_Click(object sender, System.EventArgs e)
        {
            StartCalibration201.Default.Show();
        }

        public bool OpenAndSendTo_RS232_9600Comport(string Instring, bool Use202)
        {
            bool ComPortOkey = false;
            int F = 0;
            CloseOpenPortsButNot("1210");
            TimeOutRS232_9600 = 0;

            ComPortOkey = true; // until something is wrong
            if (!RS232_9600Port.IsOpen)
            {

                // Remember this in reality comtest in on SerialPort
                try
                {
                    RS232_9600Port.PortName = Module1.ComPortNameText;
                    RS232_9600Port.BaudRate = 9600;
                    RS232_9600Port.DataBits = 8;
                    RS232_9600Port.StopBits = System.IO.Ports.StopBits.Two;
                    RS232_9600Port.Parity = System.IO.Ports.Parity.None;
                    RS232_9600Port.Handshake = System.IO.Ports.Handshake.None;
                    RS232_9600Port.ReceivedBytesThreshold = 1; // this means all were received
                    RS232_9600Port.ReadTimeout = 500;
                    RS232_9600Port.WriteTimeout = 500;
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("Couldn't find comport in OpenAndSendTo_RS232_9600 Comport");
                }

                try
                {
                    RS232_9600Port.Open();
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("Rs232_9600 Comport is not available / open");
                    ComPortOkey = false;
                }
            }

            if (ComPortOkey)
            {
                Form202Control.Default.TextBoxCommand.Text = Instring;
                RS232_9600_Direct_Answer = "";
                try
                {
                    if (!(RS232_9600Port.BytesToRead == 0))
                    {
                        RS232_9600Port.ReadExisting();
                    }
                    if (Use202)
                    {
                        RS232_9600Port.WriteLine(Conversions.ToString(Strings.Chr((int)ModuleFormParameter.EOT)) + "PT100_3W" + Instring + Conversions.ToString(Strings.Chr((int)ModuleFormParameter.LF)));
                    }
                    else
                    {
                        RS232_9600Port.WriteLine(Instring);
                    }
                }
                catch (System.Exception ex)
                {
                    // System Busy
                    System.Console.WriteLine(string.Concat("RS232_9600 Comport is not available / Writing ", F.ToString()));
                    ComPortOkey = false;
                }
            }

            return ComPortOkey;
        }

        public void Serialport_DataReceived_RS232_9600(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            char temp = '\0';
            int y = RS232_9600Port.BytesToRead;

            try
            {
                if (RS232_9600Port.IsOpen)
                {
                    // shortest test 7.57 mS
                    while(RS232_9600Port.BytesToRead != 0 && RS232_9600Port.IsOpen)
                    {
                        temp = Strings.Chr(RS232_9600Port.ReadChar());
                        // ' shortest test 7.57 mS
                        TempString = temp.ToString();

                        RS232_9600_Direct_Answer += Conversions.ToString(temp);

                        if (temp == Strings.Chr((int)ModuleFormParameter.EOT))
                        {
                            // extra EOT
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(RS232_9600Port.BytesToRead, 1, false)))
                            {
                                temp = Strings.Chr(RS232_9600Port.ReadChar());
                            }

                            Module202.RS232_9600_Answer = RS232_9600_Direct_Answer;
                            AnswerFrom_9600_Port = RS232_9600_Direct_Answer;
                            RS232_9600_Direct_Answer = "";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Port RS232 9600 timeout");
            }
        }

        // Comport = InstrumentPort
        public void Close_RS232_9600_Comport()
        {
            try
            {
                // close the Comport is it is active
                if (RS232_9600Port.IsOpen)
                {
                    if (!(RS232_9600Port.BytesToRead == 0))
                    {
                        RS232_9600Port.DiscardInBuffer();
                    }
                    try
                    {
                        RS232_9600Port.Close();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void RS232_9600Port_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            Module202.SendErrorMessage("Error in RS232_9600Port_ErrorReceived");
        }

        public bool OpenAndSendTo_485_Comport(string Instring)
        {
            bool ComPortOkey = false;
            int F = 0;
            CloseOpenPortsButNot("RS485");
            TimeOutRS485 = 0;

            ComPortOkey = true; // until something is wrong
            if (!RS485_Port.IsOpen)
            {

                // Remember this in reality comtest in on SerialPort
                try
                {
                    RS485_Port.PortName = Module1.ComPortNameText;
                    RS485_Port.BaudRate = 38400;
                    RS485_Port.DataBits = 8;
                    RS485_Port.StopBits = System.IO.Ports.StopBits.Two;
                    RS485_Port.Parity = System.IO.Ports.Parity.None;
                    RS485_Port.Handshake = System.IO.Ports.Handshake.None;
                    RS485_Port.ReceivedBytesThreshold = 1; // this means all were received
                    RS485_Port.ReadTimeout = 500;
                    RS485_Port.WriteTimeout = 500;
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("Couldn't find comport in OpenAndSendTo_RS485 Comport");
                }

                try
                {
                    RS485_Port.Open();
                }
                catch (System.Exception ex)     // port not available
                {
                    System.Console.WriteLine("RS485 Comport is not available / open");
                    ComPortOkey = false;
                }
            }

            if (ComPortOkey)
            {
                Form202Control.Default.TextBoxCommand.Text = Instring;
                RS485_Direct_Answer = "";
                try
                {
                    if (!(RS485_Port.BytesToRead == 0))
                    {
                        RS485_Port.ReadExisting();
                    }

                    RS485_Port.WriteLine("\r" + "C220X" + Instring + "\n");
                }
                catch (System.Exception ex)
                {
                    // System Busy
                    System.Console.WriteLine("RS485_ Comport is not available / Writing " + F.ToString());
                    ComPortOkey = false;
                }
            }

            return ComPortOkey;
        }

        public void Serialport_DataReceived_RS485(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            char temp = '\0';
            try
            {
                int y = RS485_Port.BytesToRead;
            }
            catch (System.Exception ex)
            {
            }

            try
            {
                if (RS485_Port.IsOpen)
                {
                    // shortest test 7.57 mS
                    while(RS485_Port.BytesToRead != 0 && RS485_Port.IsOpen)
                    {
                        temp = Strings.Chr(RS485_Port.ReadChar());
                        // ' shortest test 7.57 mS
                        TempString = temp.ToString();

                        RS485_Direct_Answer += Conversions.ToString(temp);

                        if (temp == Strings.Chr((int)ModuleFormParameter.EOT))
                        {
                            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(RS485_Port.BytesToRead, 1, false)))
                            {
                                temp = Strings.Chr(RS485_Port.ReadChar());
                            }

                            AnswerFrom_RS485_Port = RS485_Direct_Answer;
                            RS485_Direct_Answer = "";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        // Comport = InstrumentPort
        public void Close_RS485_Comport()
        {
            try
            {
                // close the Comport is it is active
                if (RS485_Port.IsOpen)
                {
                    if (!(RS485_Port.BytesToRead == 0))
                    {
                        RS485_Port.DiscardInBuffer();
                    }
                    try
                    {
                        RS485_Port.Close();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void RS485_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            Module202.SendErrorMessage("Error in RS485_Port_ErrorReceived");
        }

        private void button1_Click_1(object sender, System.EventArgs e)
        {
            Form202Control.Default.Show();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void StatusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
    }
}
