using System.Diagnostics;
using System.Windows.Forms;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormMicroPAQSoft : Form
	{
		private static FormMicroPAQSoft defaultInstance;

		public FormMicroPAQSoft()
		{
			InitializeComponent();
			// The first form built, by either route (FormConfiSoft builds it with new), becomes
			// the shared instance that Default returns until it is closed.
			if (defaultInstance == null)
			{
				defaultInstance = this;
				FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
			}
		}

		public static FormMicroPAQSoft Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormMicroPAQSoft();
				}

				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MenuStripMicroPAQ = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ReadFromTransmitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TransferToTransmitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TabControlMicroPAQ = new System.Windows.Forms.TabControl();
			this.TabPageConfiguration = new System.Windows.Forms.TabPage();
			this.TabPageCal = new System.Windows.Forms.TabPage();
			this.LabelTagID = new System.Windows.Forms.Label();
			this.TextBoxTagID = new System.Windows.Forms.TextBox();
			this.LabelType = new System.Windows.Forms.Label();
			this.ComboBoxType = new System.Windows.Forms.ComboBox();
			this.RadioButtonWire2 = new System.Windows.Forms.RadioButton();
			this.RadioButtonWire3 = new System.Windows.Forms.RadioButton();
			this.LabelWireResistance = new System.Windows.Forms.Label();
			this.TextBoxWireResistance = new System.Windows.Forms.TextBox();
			this.LabelLowerRangeValue = new System.Windows.Forms.Label();
			this.TextBoxLowerRangeValue = new System.Windows.Forms.TextBox();
			this.ComboBoxLowerRangeValue = new System.Windows.Forms.ComboBox();
			this.LabelMinMaxLowerRangeValue = new System.Windows.Forms.Label();
			this.LabelValidOutsideValidRange = new System.Windows.Forms.Label();
			this.LabelUpperRangeValue = new System.Windows.Forms.Label();
			this.TextBoxUpperRangeValue = new System.Windows.Forms.TextBox();
			this.LabelMinMaxUpperRangeValue = new System.Windows.Forms.Label();
			this.LabelValidOutsideValidRange2 = new System.Windows.Forms.Label();
			this.LabelSensorErrorLowerValue = new System.Windows.Forms.Label();
			this.TextBoxSensorErrorLower = new System.Windows.Forms.TextBox();
			this.LabelSensorErrorUpperValue = new System.Windows.Forms.Label();
			this.TextBoxSensorErrorUpper = new System.Windows.Forms.TextBox();
			this.LabelErrorIndication = new System.Windows.Forms.Label();
			this.ComboBoxErrorIndication = new System.Windows.Forms.ComboBox();
			this.GroupBoxDeviceInformation = new System.Windows.Forms.GroupBox();
			this.LabelFactoryID = new System.Windows.Forms.Label();
			this.TextBoxFactoryID = new System.Windows.Forms.TextBox();
			this.LabelProductID = new System.Windows.Forms.Label();
			this.TextBoxProductID = new System.Windows.Forms.TextBox();
			this.LabelSoftWareVer = new System.Windows.Forms.Label();
			this.TextBoxSoftWareVer = new System.Windows.Forms.TextBox();
			this.LabelPcNumder = new System.Windows.Forms.Label();
			this.TextBoxPcNumder = new System.Windows.Forms.TextBox();
			this.LabelSerialNumber = new System.Windows.Forms.Label();
			this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.LabelCalibrationDate = new System.Windows.Forms.Label();
			this.TextBoxCalibrationDate = new System.Windows.Forms.TextBox();
			this.ButtonReadFromTransmitter = new System.Windows.Forms.Button();
			this.ButtonTransferToTransmitter = new System.Windows.Forms.Button();
			this.ButtonPrint = new System.Windows.Forms.Button();
			this.LabelLowerRangeValueCal = new System.Windows.Forms.Label();
			this.TextBoxLowerRangeValueCal = new System.Windows.Forms.TextBox();
			this.LabelMinMaxLowerRangeValueCal = new System.Windows.Forms.Label();
			this.LabelValueOutsideValidRangeCal = new System.Windows.Forms.Label();
			this.LabelUpperRangeValueCal = new System.Windows.Forms.Label();
			this.TextBoxUpperRangeValueCal = new System.Windows.Forms.TextBox();
			this.LabelMinMaxUpperRangeValueCal = new System.Windows.Forms.Label();
			this.LabelValueOutsideValidRangeCal2 = new System.Windows.Forms.Label();
			this.ButtonInitialMicroPAQ = new System.Windows.Forms.Button();
			this.ButtonStart = new System.Windows.Forms.Button();
			this.ButtonMeasure = new System.Windows.Forms.Button();
			this.ButtonMeasureLin = new System.Windows.Forms.Button();
			this.ButtonFinal = new System.Windows.Forms.Button();
			this.TimerWaitAnswer = new System.Windows.Forms.Timer(this.components);
			this.TimerUpperRangeValueKMin = new System.Windows.Forms.Timer(this.components);
			this.TimerWaitRead = new System.Windows.Forms.Timer(this.components);
			this.TimerPreeWaitTransfer = new System.Windows.Forms.Timer(this.components);
			this.TimerWaitTransfer = new System.Windows.Forms.Timer(this.components);
			this.TimerSim = new System.Windows.Forms.Timer(this.components);
			this.TimerPrintDialog = new System.Windows.Forms.Timer(this.components);
			this.TimerWaitPrint = new System.Windows.Forms.Timer(this.components);
			this.MenuStripMicroPAQ.SuspendLayout();
			this.TabControlMicroPAQ.SuspendLayout();
			this.TabPageConfiguration.SuspendLayout();
			this.TabPageCal.SuspendLayout();
			this.GroupBoxDeviceInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuStripMicroPAQ
			// 
			this.MenuStripMicroPAQ.Location = new System.Drawing.Point(0, 0);
			this.MenuStripMicroPAQ.Name = "MenuStripMicroPAQ";
			this.MenuStripMicroPAQ.Size = new System.Drawing.Size(640, 24);
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.FileToolStripMenuItem.Text = "File";
			// 
			// ReadFromTransmitterToolStripMenuItem
			// 
			this.ReadFromTransmitterToolStripMenuItem.Name = "ReadFromTransmitterToolStripMenuItem";
			this.ReadFromTransmitterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.ReadFromTransmitterToolStripMenuItem.Text = "Read from transmitter";
			this.ReadFromTransmitterToolStripMenuItem.Click += new System.EventHandler(this.ReadFromTransmitterToolStripMenuItem_Click);
			// 
			// TransferToTransmitterToolStripMenuItem
			// 
			this.TransferToTransmitterToolStripMenuItem.Name = "TransferToTransmitterToolStripMenuItem";
			this.TransferToTransmitterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.TransferToTransmitterToolStripMenuItem.Text = "Transfer to transmitter";
			this.TransferToTransmitterToolStripMenuItem.Enabled = false;
			this.TransferToTransmitterToolStripMenuItem.Click += new System.EventHandler(this.TransferToTransmitterToolStripMenuItem_Click);
			// 
			// TabControlMicroPAQ
			// 
			this.TabControlMicroPAQ.Location = new System.Drawing.Point(12, 32);
			this.TabControlMicroPAQ.Name = "TabControlMicroPAQ";
			this.TabControlMicroPAQ.Size = new System.Drawing.Size(616, 420);
			// 
			// TabPageConfiguration
			// 
			this.TabPageConfiguration.Location = new System.Drawing.Point(4, 22);
			this.TabPageConfiguration.Name = "TabPageConfiguration";
			this.TabPageConfiguration.Size = new System.Drawing.Size(608, 394);
			this.TabPageConfiguration.Text = "Configuration";
			// 
			// TabPageCal
			// 
			this.TabPageCal.Location = new System.Drawing.Point(4, 22);
			this.TabPageCal.Name = "TabPageCal";
			this.TabPageCal.Size = new System.Drawing.Size(608, 394);
			this.TabPageCal.Text = "Calibration";
			this.TabPageCal.Enter += new System.EventHandler(this.TabPageCal_Enter);
			this.TabPageCal.Leave += new System.EventHandler(this.TabPageCal_Leave);
			// 
			// LabelTagID
			// 
			this.LabelTagID.Location = new System.Drawing.Point(12, 15);
			this.LabelTagID.Name = "LabelTagID";
			this.LabelTagID.Size = new System.Drawing.Size(150, 20);
			this.LabelTagID.Text = "Tag";
			// 
			// TextBoxTagID
			// 
			this.TextBoxTagID.Location = new System.Drawing.Point(170, 12);
			this.TextBoxTagID.Name = "TextBoxTagID";
			this.TextBoxTagID.Size = new System.Drawing.Size(150, 20);
			this.TextBoxTagID.MaxLength = 16;
			// 
			// LabelType
			// 
			this.LabelType.Location = new System.Drawing.Point(12, 41);
			this.LabelType.Name = "LabelType";
			this.LabelType.Size = new System.Drawing.Size(150, 20);
			this.LabelType.Text = "Sensor";
			// 
			// ComboBoxType
			// 
			this.ComboBoxType.Location = new System.Drawing.Point(170, 38);
			this.ComboBoxType.Name = "ComboBoxType";
			this.ComboBoxType.Size = new System.Drawing.Size(150, 21);
			this.ComboBoxType.Text = "Pt100 (α=0.00385)";
			this.ComboBoxType.FormattingEnabled = true;
			this.ComboBoxType.Items.AddRange(new object[] { "Pt100 (α=0.00385)", "Pt100 (α=0.003902)", "Pt100 (α=0.003916)" });
			// 
			// RadioButtonWire2
			// 
			this.RadioButtonWire2.Location = new System.Drawing.Point(170, 64);
			this.RadioButtonWire2.Name = "RadioButtonWire2";
			this.RadioButtonWire2.Size = new System.Drawing.Size(70, 20);
			this.RadioButtonWire2.Text = "2 wire";
			this.RadioButtonWire2.CheckedChanged += new System.EventHandler(this.RadioButtonWire_CheckedChanged);
			// 
			// RadioButtonWire3
			// 
			this.RadioButtonWire3.Location = new System.Drawing.Point(250, 64);
			this.RadioButtonWire3.Name = "RadioButtonWire3";
			this.RadioButtonWire3.Size = new System.Drawing.Size(70, 20);
			this.RadioButtonWire3.Text = "3 wire";
			this.RadioButtonWire3.Checked = true;
			this.RadioButtonWire3.TabStop = true;
			this.RadioButtonWire3.CheckedChanged += new System.EventHandler(this.RadioButtonWire_CheckedChanged);
			// 
			// LabelWireResistance
			// 
			this.LabelWireResistance.Location = new System.Drawing.Point(12, 93);
			this.LabelWireResistance.Name = "LabelWireResistance";
			this.LabelWireResistance.Size = new System.Drawing.Size(150, 20);
			this.LabelWireResistance.Text = "Wire resistance (Ω)";
			// 
			// TextBoxWireResistance
			// 
			this.TextBoxWireResistance.Location = new System.Drawing.Point(170, 90);
			this.TextBoxWireResistance.Name = "TextBoxWireResistance";
			this.TextBoxWireResistance.Size = new System.Drawing.Size(70, 20);
			this.TextBoxWireResistance.Text = "0";
			// 
			// LabelLowerRangeValue
			// 
			this.LabelLowerRangeValue.Location = new System.Drawing.Point(12, 125);
			this.LabelLowerRangeValue.Name = "LabelLowerRangeValue";
			this.LabelLowerRangeValue.Size = new System.Drawing.Size(150, 20);
			this.LabelLowerRangeValue.Text = "Lower range value";
			// 
			// TextBoxLowerRangeValue
			// 
			this.TextBoxLowerRangeValue.Location = new System.Drawing.Point(170, 122);
			this.TextBoxLowerRangeValue.Name = "TextBoxLowerRangeValue";
			this.TextBoxLowerRangeValue.Size = new System.Drawing.Size(70, 20);
			this.TextBoxLowerRangeValue.TextChanged += new System.EventHandler(this.TextBoxLowerRangeValue_TextChanged);
			// 
			// ComboBoxLowerRangeValue
			// 
			this.ComboBoxLowerRangeValue.Location = new System.Drawing.Point(250, 122);
			this.ComboBoxLowerRangeValue.Name = "ComboBoxLowerRangeValue";
			this.ComboBoxLowerRangeValue.Size = new System.Drawing.Size(70, 21);
			this.ComboBoxLowerRangeValue.FormattingEnabled = true;
			this.ComboBoxLowerRangeValue.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLowerRangeValue_SelectedIndexChanged);
			// 
			// LabelMinMaxLowerRangeValue
			// 
			this.LabelMinMaxLowerRangeValue.Location = new System.Drawing.Point(330, 125);
			this.LabelMinMaxLowerRangeValue.Name = "LabelMinMaxLowerRangeValue";
			this.LabelMinMaxLowerRangeValue.Size = new System.Drawing.Size(140, 20);
			this.LabelMinMaxLowerRangeValue.Text = "";
			// 
			// LabelValidOutsideValidRange
			// 
			this.LabelValidOutsideValidRange.Location = new System.Drawing.Point(470, 125);
			this.LabelValidOutsideValidRange.Name = "LabelValidOutsideValidRange";
			this.LabelValidOutsideValidRange.Size = new System.Drawing.Size(130, 20);
			this.LabelValidOutsideValidRange.Text = "Outside valid range";
			this.LabelValidOutsideValidRange.ForeColor = System.Drawing.Color.Red;
			this.LabelValidOutsideValidRange.Visible = false;
			// 
			// LabelUpperRangeValue
			// 
			this.LabelUpperRangeValue.Location = new System.Drawing.Point(12, 151);
			this.LabelUpperRangeValue.Name = "LabelUpperRangeValue";
			this.LabelUpperRangeValue.Size = new System.Drawing.Size(150, 20);
			this.LabelUpperRangeValue.Text = "Upper range value";
			// 
			// TextBoxUpperRangeValue
			// 
			this.TextBoxUpperRangeValue.Location = new System.Drawing.Point(170, 148);
			this.TextBoxUpperRangeValue.Name = "TextBoxUpperRangeValue";
			this.TextBoxUpperRangeValue.Size = new System.Drawing.Size(70, 20);
			this.TextBoxUpperRangeValue.TextChanged += new System.EventHandler(this.TextBoxUpperRangeValue_TextChanged);
			this.TextBoxUpperRangeValue.Leave += new System.EventHandler(this.TextBoxUpperRangeValue_TextLeave);
			// 
			// LabelMinMaxUpperRangeValue
			// 
			this.LabelMinMaxUpperRangeValue.Location = new System.Drawing.Point(330, 151);
			this.LabelMinMaxUpperRangeValue.Name = "LabelMinMaxUpperRangeValue";
			this.LabelMinMaxUpperRangeValue.Size = new System.Drawing.Size(140, 20);
			this.LabelMinMaxUpperRangeValue.Text = "";
			// 
			// LabelValidOutsideValidRange2
			// 
			this.LabelValidOutsideValidRange2.Location = new System.Drawing.Point(470, 151);
			this.LabelValidOutsideValidRange2.Name = "LabelValidOutsideValidRange2";
			this.LabelValidOutsideValidRange2.Size = new System.Drawing.Size(130, 20);
			this.LabelValidOutsideValidRange2.Text = "Outside valid range";
			this.LabelValidOutsideValidRange2.ForeColor = System.Drawing.Color.Red;
			this.LabelValidOutsideValidRange2.Visible = false;
			// 
			// LabelSensorErrorLowerValue
			// 
			this.LabelSensorErrorLowerValue.Location = new System.Drawing.Point(12, 183);
			this.LabelSensorErrorLowerValue.Name = "LabelSensorErrorLowerValue";
			this.LabelSensorErrorLowerValue.Size = new System.Drawing.Size(150, 20);
			this.LabelSensorErrorLowerValue.Text = "Sensor error lower value";
			// 
			// TextBoxSensorErrorLower
			// 
			this.TextBoxSensorErrorLower.Location = new System.Drawing.Point(170, 180);
			this.TextBoxSensorErrorLower.Name = "TextBoxSensorErrorLower";
			this.TextBoxSensorErrorLower.Size = new System.Drawing.Size(70, 20);
			this.TextBoxSensorErrorLower.Text = "0";
			this.TextBoxSensorErrorLower.Leave += new System.EventHandler(this.SensorErrorSpannValue);
			// 
			// LabelSensorErrorUpperValue
			// 
			this.LabelSensorErrorUpperValue.Location = new System.Drawing.Point(12, 209);
			this.LabelSensorErrorUpperValue.Name = "LabelSensorErrorUpperValue";
			this.LabelSensorErrorUpperValue.Size = new System.Drawing.Size(150, 20);
			this.LabelSensorErrorUpperValue.Text = "Sensor error upper value";
			// 
			// TextBoxSensorErrorUpper
			// 
			this.TextBoxSensorErrorUpper.Location = new System.Drawing.Point(170, 206);
			this.TextBoxSensorErrorUpper.Name = "TextBoxSensorErrorUpper";
			this.TextBoxSensorErrorUpper.Size = new System.Drawing.Size(70, 20);
			this.TextBoxSensorErrorUpper.Text = "0";
			this.TextBoxSensorErrorUpper.Leave += new System.EventHandler(this.SensorErrorSpannValue);
			// 
			// LabelErrorIndication
			// 
			this.LabelErrorIndication.Location = new System.Drawing.Point(12, 241);
			this.LabelErrorIndication.Name = "LabelErrorIndication";
			this.LabelErrorIndication.Size = new System.Drawing.Size(150, 20);
			this.LabelErrorIndication.Text = "Sensor break";
			// 
			// ComboBoxErrorIndication
			// 
			this.ComboBoxErrorIndication.Location = new System.Drawing.Point(170, 238);
			this.ComboBoxErrorIndication.Name = "ComboBoxErrorIndication";
			this.ComboBoxErrorIndication.Size = new System.Drawing.Size(150, 21);
			this.ComboBoxErrorIndication.Text = "Up scale (≥ 21 mA)";
			this.ComboBoxErrorIndication.FormattingEnabled = true;
			this.ComboBoxErrorIndication.Items.AddRange(new object[] { "Down scale (≤ 3.6 mA)", "Up scale (≥ 21 mA)" });
			// 
			// GroupBoxDeviceInformation
			// 
			this.GroupBoxDeviceInformation.Location = new System.Drawing.Point(340, 180);
			this.GroupBoxDeviceInformation.Name = "GroupBoxDeviceInformation";
			this.GroupBoxDeviceInformation.Size = new System.Drawing.Size(260, 180);
			this.GroupBoxDeviceInformation.Text = "Device information";
			// 
			// LabelFactoryID
			// 
			this.LabelFactoryID.Location = new System.Drawing.Point(10, 25);
			this.LabelFactoryID.Name = "LabelFactoryID";
			this.LabelFactoryID.Size = new System.Drawing.Size(110, 20);
			this.LabelFactoryID.Text = "Factory id";
			// 
			// TextBoxFactoryID
			// 
			this.TextBoxFactoryID.Location = new System.Drawing.Point(125, 22);
			this.TextBoxFactoryID.Name = "TextBoxFactoryID";
			this.TextBoxFactoryID.Size = new System.Drawing.Size(120, 20);
			this.TextBoxFactoryID.ReadOnly = true;
			// 
			// LabelProductID
			// 
			this.LabelProductID.Location = new System.Drawing.Point(10, 50);
			this.LabelProductID.Name = "LabelProductID";
			this.LabelProductID.Size = new System.Drawing.Size(110, 20);
			this.LabelProductID.Text = "Product id";
			// 
			// TextBoxProductID
			// 
			this.TextBoxProductID.Location = new System.Drawing.Point(125, 47);
			this.TextBoxProductID.Name = "TextBoxProductID";
			this.TextBoxProductID.Size = new System.Drawing.Size(120, 20);
			this.TextBoxProductID.ReadOnly = true;
			// 
			// LabelSoftWareVer
			// 
			this.LabelSoftWareVer.Location = new System.Drawing.Point(10, 75);
			this.LabelSoftWareVer.Name = "LabelSoftWareVer";
			this.LabelSoftWareVer.Size = new System.Drawing.Size(110, 20);
			this.LabelSoftWareVer.Text = "Software";
			// 
			// TextBoxSoftWareVer
			// 
			this.TextBoxSoftWareVer.Location = new System.Drawing.Point(125, 72);
			this.TextBoxSoftWareVer.Name = "TextBoxSoftWareVer";
			this.TextBoxSoftWareVer.Size = new System.Drawing.Size(120, 20);
			this.TextBoxSoftWareVer.ReadOnly = true;
			// 
			// LabelPcNumder
			// 
			this.LabelPcNumder.Location = new System.Drawing.Point(10, 100);
			this.LabelPcNumder.Name = "LabelPcNumder";
			this.LabelPcNumder.Size = new System.Drawing.Size(110, 20);
			this.LabelPcNumder.Text = "PC number";
			// 
			// TextBoxPcNumder
			// 
			this.TextBoxPcNumder.Location = new System.Drawing.Point(125, 97);
			this.TextBoxPcNumder.Name = "TextBoxPcNumder";
			this.TextBoxPcNumder.Size = new System.Drawing.Size(120, 20);
			this.TextBoxPcNumder.ReadOnly = true;
			// 
			// LabelSerialNumber
			// 
			this.LabelSerialNumber.Location = new System.Drawing.Point(10, 125);
			this.LabelSerialNumber.Name = "LabelSerialNumber";
			this.LabelSerialNumber.Size = new System.Drawing.Size(110, 20);
			this.LabelSerialNumber.Text = "Serial number";
			// 
			// TextBoxSerialNumber
			// 
			this.TextBoxSerialNumber.Location = new System.Drawing.Point(125, 122);
			this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
			this.TextBoxSerialNumber.Size = new System.Drawing.Size(120, 20);
			this.TextBoxSerialNumber.ReadOnly = true;
			// 
			// LabelCalibrationDate
			// 
			this.LabelCalibrationDate.Location = new System.Drawing.Point(10, 150);
			this.LabelCalibrationDate.Name = "LabelCalibrationDate";
			this.LabelCalibrationDate.Size = new System.Drawing.Size(110, 20);
			this.LabelCalibrationDate.Text = "Calibration date";
			// 
			// TextBoxCalibrationDate
			// 
			this.TextBoxCalibrationDate.Location = new System.Drawing.Point(125, 147);
			this.TextBoxCalibrationDate.Name = "TextBoxCalibrationDate";
			this.TextBoxCalibrationDate.Size = new System.Drawing.Size(120, 20);
			this.TextBoxCalibrationDate.ReadOnly = true;
			// 
			// ButtonReadFromTransmitter
			// 
			this.ButtonReadFromTransmitter.Location = new System.Drawing.Point(12, 290);
			this.ButtonReadFromTransmitter.Name = "ButtonReadFromTransmitter";
			this.ButtonReadFromTransmitter.Size = new System.Drawing.Size(150, 32);
			this.ButtonReadFromTransmitter.Text = "Read from transmitter";
			this.ButtonReadFromTransmitter.Click += new System.EventHandler(this.ButtonReadFromTransmitter_Click);
			// 
			// ButtonTransferToTransmitter
			// 
			this.ButtonTransferToTransmitter.Location = new System.Drawing.Point(170, 290);
			this.ButtonTransferToTransmitter.Name = "ButtonTransferToTransmitter";
			this.ButtonTransferToTransmitter.Size = new System.Drawing.Size(150, 32);
			this.ButtonTransferToTransmitter.Text = "Transfer to transmitter";
			this.ButtonTransferToTransmitter.Enabled = false;
			this.ButtonTransferToTransmitter.Click += new System.EventHandler(this.ButtonTransferToTransmitter_Click);
			// 
			// ButtonPrint
			// 
			this.ButtonPrint.Location = new System.Drawing.Point(12, 330);
			this.ButtonPrint.Name = "ButtonPrint";
			this.ButtonPrint.Size = new System.Drawing.Size(150, 32);
			this.ButtonPrint.Text = "Print";
			this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
			// 
			// LabelLowerRangeValueCal
			// 
			this.LabelLowerRangeValueCal.Location = new System.Drawing.Point(12, 15);
			this.LabelLowerRangeValueCal.Name = "LabelLowerRangeValueCal";
			this.LabelLowerRangeValueCal.Size = new System.Drawing.Size(150, 20);
			this.LabelLowerRangeValueCal.Text = "Lower range value";
			// 
			// TextBoxLowerRangeValueCal
			// 
			this.TextBoxLowerRangeValueCal.Location = new System.Drawing.Point(170, 12);
			this.TextBoxLowerRangeValueCal.Name = "TextBoxLowerRangeValueCal";
			this.TextBoxLowerRangeValueCal.Size = new System.Drawing.Size(70, 20);
			this.TextBoxLowerRangeValueCal.TextChanged += new System.EventHandler(this.TextBoxLowerRangeValueCal_TextChanged);
			// 
			// LabelMinMaxLowerRangeValueCal
			// 
			this.LabelMinMaxLowerRangeValueCal.Location = new System.Drawing.Point(250, 15);
			this.LabelMinMaxLowerRangeValueCal.Name = "LabelMinMaxLowerRangeValueCal";
			this.LabelMinMaxLowerRangeValueCal.Size = new System.Drawing.Size(140, 20);
			this.LabelMinMaxLowerRangeValueCal.Text = "";
			// 
			// LabelValueOutsideValidRangeCal
			// 
			this.LabelValueOutsideValidRangeCal.Location = new System.Drawing.Point(400, 15);
			this.LabelValueOutsideValidRangeCal.Name = "LabelValueOutsideValidRangeCal";
			this.LabelValueOutsideValidRangeCal.Size = new System.Drawing.Size(130, 20);
			this.LabelValueOutsideValidRangeCal.Text = "Outside valid range";
			this.LabelValueOutsideValidRangeCal.ForeColor = System.Drawing.Color.Red;
			this.LabelValueOutsideValidRangeCal.Visible = false;
			// 
			// LabelUpperRangeValueCal
			// 
			this.LabelUpperRangeValueCal.Location = new System.Drawing.Point(12, 41);
			this.LabelUpperRangeValueCal.Name = "LabelUpperRangeValueCal";
			this.LabelUpperRangeValueCal.Size = new System.Drawing.Size(150, 20);
			this.LabelUpperRangeValueCal.Text = "Upper range value";
			// 
			// TextBoxUpperRangeValueCal
			// 
			this.TextBoxUpperRangeValueCal.Location = new System.Drawing.Point(170, 38);
			this.TextBoxUpperRangeValueCal.Name = "TextBoxUpperRangeValueCal";
			this.TextBoxUpperRangeValueCal.Size = new System.Drawing.Size(70, 20);
			this.TextBoxUpperRangeValueCal.TextChanged += new System.EventHandler(this.TextBoxUpperRangeValueCal_TextChanged);
			// 
			// LabelMinMaxUpperRangeValueCal
			// 
			this.LabelMinMaxUpperRangeValueCal.Location = new System.Drawing.Point(250, 41);
			this.LabelMinMaxUpperRangeValueCal.Name = "LabelMinMaxUpperRangeValueCal";
			this.LabelMinMaxUpperRangeValueCal.Size = new System.Drawing.Size(140, 20);
			this.LabelMinMaxUpperRangeValueCal.Text = "";
			// 
			// LabelValueOutsideValidRangeCal2
			// 
			this.LabelValueOutsideValidRangeCal2.Location = new System.Drawing.Point(400, 41);
			this.LabelValueOutsideValidRangeCal2.Name = "LabelValueOutsideValidRangeCal2";
			this.LabelValueOutsideValidRangeCal2.Size = new System.Drawing.Size(130, 20);
			this.LabelValueOutsideValidRangeCal2.Text = "Outside valid range";
			this.LabelValueOutsideValidRangeCal2.ForeColor = System.Drawing.Color.Red;
			this.LabelValueOutsideValidRangeCal2.Visible = false;
			// 
			// ButtonInitialMicroPAQ
			// 
			this.ButtonInitialMicroPAQ.Location = new System.Drawing.Point(12, 80);
			this.ButtonInitialMicroPAQ.Name = "ButtonInitialMicroPAQ";
			this.ButtonInitialMicroPAQ.Size = new System.Drawing.Size(150, 32);
			this.ButtonInitialMicroPAQ.Text = "Initial";
			this.ButtonInitialMicroPAQ.Click += new System.EventHandler(this.ButtonInitialMicroPAQ_Click);
			// 
			// ButtonStart
			// 
			this.ButtonStart.Location = new System.Drawing.Point(12, 118);
			this.ButtonStart.Name = "ButtonStart";
			this.ButtonStart.Size = new System.Drawing.Size(150, 32);
			this.ButtonStart.Text = "Start";
			this.ButtonStart.Enabled = false;
			this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
			// 
			// ButtonMeasure
			// 
			this.ButtonMeasure.Location = new System.Drawing.Point(12, 156);
			this.ButtonMeasure.Name = "ButtonMeasure";
			this.ButtonMeasure.Size = new System.Drawing.Size(150, 32);
			this.ButtonMeasure.Text = "Measure";
			this.ButtonMeasure.Enabled = false;
			this.ButtonMeasure.Click += new System.EventHandler(this.ButtonMeasure_Click);
			// 
			// ButtonMeasureLin
			// 
			this.ButtonMeasureLin.Location = new System.Drawing.Point(12, 194);
			this.ButtonMeasureLin.Name = "ButtonMeasureLin";
			this.ButtonMeasureLin.Size = new System.Drawing.Size(150, 32);
			this.ButtonMeasureLin.Text = "Measure linearity";
			this.ButtonMeasureLin.Enabled = false;
			this.ButtonMeasureLin.Click += new System.EventHandler(this.ButtonMeasureLin_Click);
			// 
			// ButtonFinal
			// 
			this.ButtonFinal.Location = new System.Drawing.Point(12, 232);
			this.ButtonFinal.Name = "ButtonFinal";
			this.ButtonFinal.Size = new System.Drawing.Size(150, 32);
			this.ButtonFinal.Text = "Final";
			this.ButtonFinal.Enabled = false;
			this.ButtonFinal.Click += new System.EventHandler(this.ButtonFinal_Click);
			// 
			// TimerWaitAnswer
			// 
			this.TimerWaitAnswer.Interval = 500;
			this.TimerWaitAnswer.Tick += new System.EventHandler(this.TimerWaitAnswer_Tick);
			// 
			// TimerUpperRangeValueKMin
			// 
			this.TimerUpperRangeValueKMin.Interval = 300;
			this.TimerUpperRangeValueKMin.Tick += new System.EventHandler(this.TimerUpperRangeValueKMin_Tick);
			// 
			// TimerWaitRead
			// 
			this.TimerWaitRead.Interval = 200;
			this.TimerWaitRead.Tick += new System.EventHandler(this.TimerWaitRead_Tick);
			// 
			// TimerPreeWaitTransfer
			// 
			this.TimerPreeWaitTransfer.Interval = 200;
			this.TimerPreeWaitTransfer.Tick += new System.EventHandler(this.TimerPreeWaitTransfer_Tick);
			// 
			// TimerWaitTransfer
			// 
			this.TimerWaitTransfer.Interval = 1000;
			this.TimerWaitTransfer.Tick += new System.EventHandler(this.TimerWaitTransfer_Tick);
			// 
			// TimerSim
			// 
			this.TimerSim.Interval = 2000;
			this.TimerSim.Tick += new System.EventHandler(this.TimerSim_Tick);
			// 
			// TimerPrintDialog
			// 
			this.TimerPrintDialog.Interval = 200;
			this.TimerPrintDialog.Tick += new System.EventHandler(this.TimerPrintDialog_Tick);
			// 
			// TimerWaitPrint
			// 
			this.TimerWaitPrint.Interval = 200;
			this.TimerWaitPrint.Tick += new System.EventHandler(this.TimerWaitPrint_Tick);
			this.MenuStripMicroPAQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FileToolStripMenuItem });
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ReadFromTransmitterToolStripMenuItem, this.TransferToTransmitterToolStripMenuItem });
			this.TabControlMicroPAQ.Controls.Add(this.TabPageConfiguration);
			this.TabControlMicroPAQ.Controls.Add(this.TabPageCal);
			this.TabPageConfiguration.Controls.Add(this.LabelTagID);
			this.TabPageConfiguration.Controls.Add(this.TextBoxTagID);
			this.TabPageConfiguration.Controls.Add(this.LabelType);
			this.TabPageConfiguration.Controls.Add(this.ComboBoxType);
			this.TabPageConfiguration.Controls.Add(this.RadioButtonWire2);
			this.TabPageConfiguration.Controls.Add(this.RadioButtonWire3);
			this.TabPageConfiguration.Controls.Add(this.LabelWireResistance);
			this.TabPageConfiguration.Controls.Add(this.TextBoxWireResistance);
			this.TabPageConfiguration.Controls.Add(this.LabelLowerRangeValue);
			this.TabPageConfiguration.Controls.Add(this.TextBoxLowerRangeValue);
			this.TabPageConfiguration.Controls.Add(this.ComboBoxLowerRangeValue);
			this.TabPageConfiguration.Controls.Add(this.LabelMinMaxLowerRangeValue);
			this.TabPageConfiguration.Controls.Add(this.LabelValidOutsideValidRange);
			this.TabPageConfiguration.Controls.Add(this.LabelUpperRangeValue);
			this.TabPageConfiguration.Controls.Add(this.TextBoxUpperRangeValue);
			this.TabPageConfiguration.Controls.Add(this.LabelMinMaxUpperRangeValue);
			this.TabPageConfiguration.Controls.Add(this.LabelValidOutsideValidRange2);
			this.TabPageConfiguration.Controls.Add(this.LabelSensorErrorLowerValue);
			this.TabPageConfiguration.Controls.Add(this.TextBoxSensorErrorLower);
			this.TabPageConfiguration.Controls.Add(this.LabelSensorErrorUpperValue);
			this.TabPageConfiguration.Controls.Add(this.TextBoxSensorErrorUpper);
			this.TabPageConfiguration.Controls.Add(this.LabelErrorIndication);
			this.TabPageConfiguration.Controls.Add(this.ComboBoxErrorIndication);
			this.TabPageConfiguration.Controls.Add(this.GroupBoxDeviceInformation);
			this.TabPageConfiguration.Controls.Add(this.ButtonReadFromTransmitter);
			this.TabPageConfiguration.Controls.Add(this.ButtonTransferToTransmitter);
			this.TabPageConfiguration.Controls.Add(this.ButtonPrint);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelFactoryID);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxFactoryID);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelProductID);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxProductID);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelSoftWareVer);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxSoftWareVer);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelPcNumder);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxPcNumder);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelSerialNumber);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxSerialNumber);
			this.GroupBoxDeviceInformation.Controls.Add(this.LabelCalibrationDate);
			this.GroupBoxDeviceInformation.Controls.Add(this.TextBoxCalibrationDate);
			this.TabPageCal.Controls.Add(this.LabelLowerRangeValueCal);
			this.TabPageCal.Controls.Add(this.TextBoxLowerRangeValueCal);
			this.TabPageCal.Controls.Add(this.LabelMinMaxLowerRangeValueCal);
			this.TabPageCal.Controls.Add(this.LabelValueOutsideValidRangeCal);
			this.TabPageCal.Controls.Add(this.LabelUpperRangeValueCal);
			this.TabPageCal.Controls.Add(this.TextBoxUpperRangeValueCal);
			this.TabPageCal.Controls.Add(this.LabelMinMaxUpperRangeValueCal);
			this.TabPageCal.Controls.Add(this.LabelValueOutsideValidRangeCal2);
			this.TabPageCal.Controls.Add(this.ButtonInitialMicroPAQ);
			this.TabPageCal.Controls.Add(this.ButtonStart);
			this.TabPageCal.Controls.Add(this.ButtonMeasure);
			this.TabPageCal.Controls.Add(this.ButtonMeasureLin);
			this.TabPageCal.Controls.Add(this.ButtonFinal);
			// 
			// FormMicroPAQSoft
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 464);
			this.MainMenuStrip = this.MenuStripMicroPAQ;
			this.Name = "FormMicroPAQSoft";
			this.Text = "201";
			this.Controls.Add(this.MenuStripMicroPAQ);
			this.Controls.Add(this.TabControlMicroPAQ);
			this.Load += new System.EventHandler(this.FormMicroPAQSoft_Load);
			this.GroupBoxDeviceInformation.ResumeLayout(false);
			this.GroupBoxDeviceInformation.PerformLayout();
			this.TabPageCal.ResumeLayout(false);
			this.TabPageCal.PerformLayout();
			this.TabPageConfiguration.ResumeLayout(false);
			this.TabPageConfiguration.PerformLayout();
			this.TabControlMicroPAQ.ResumeLayout(false);
			this.MenuStripMicroPAQ.ResumeLayout(false);
			this.MenuStripMicroPAQ.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.MenuStrip MenuStripMicroPAQ;
		internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ReadFromTransmitterToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TransferToTransmitterToolStripMenuItem;
		internal System.Windows.Forms.TabControl TabControlMicroPAQ;
		internal System.Windows.Forms.TabPage TabPageConfiguration;
		internal System.Windows.Forms.TabPage TabPageCal;
		internal System.Windows.Forms.Label LabelTagID;
		internal System.Windows.Forms.TextBox TextBoxTagID;
		internal System.Windows.Forms.Label LabelType;
		internal System.Windows.Forms.ComboBox ComboBoxType;
		internal System.Windows.Forms.RadioButton RadioButtonWire2;
		internal System.Windows.Forms.RadioButton RadioButtonWire3;
		internal System.Windows.Forms.Label LabelWireResistance;
		internal System.Windows.Forms.TextBox TextBoxWireResistance;
		internal System.Windows.Forms.Label LabelLowerRangeValue;
		internal System.Windows.Forms.TextBox TextBoxLowerRangeValue;
		internal System.Windows.Forms.ComboBox ComboBoxLowerRangeValue;
		internal System.Windows.Forms.Label LabelMinMaxLowerRangeValue;
		internal System.Windows.Forms.Label LabelValidOutsideValidRange;
		internal System.Windows.Forms.Label LabelUpperRangeValue;
		internal System.Windows.Forms.TextBox TextBoxUpperRangeValue;
		internal System.Windows.Forms.Label LabelMinMaxUpperRangeValue;
		internal System.Windows.Forms.Label LabelValidOutsideValidRange2;
		internal System.Windows.Forms.Label LabelSensorErrorLowerValue;
		internal System.Windows.Forms.TextBox TextBoxSensorErrorLower;
		internal System.Windows.Forms.Label LabelSensorErrorUpperValue;
		internal System.Windows.Forms.TextBox TextBoxSensorErrorUpper;
		internal System.Windows.Forms.Label LabelErrorIndication;
		internal System.Windows.Forms.ComboBox ComboBoxErrorIndication;
		internal System.Windows.Forms.GroupBox GroupBoxDeviceInformation;
		internal System.Windows.Forms.Label LabelFactoryID;
		internal System.Windows.Forms.TextBox TextBoxFactoryID;
		internal System.Windows.Forms.Label LabelProductID;
		internal System.Windows.Forms.TextBox TextBoxProductID;
		internal System.Windows.Forms.Label LabelSoftWareVer;
		internal System.Windows.Forms.TextBox TextBoxSoftWareVer;
		internal System.Windows.Forms.Label LabelPcNumder;
		internal System.Windows.Forms.TextBox TextBoxPcNumder;
		internal System.Windows.Forms.Label LabelSerialNumber;
		internal System.Windows.Forms.TextBox TextBoxSerialNumber;
		internal System.Windows.Forms.Label LabelCalibrationDate;
		internal System.Windows.Forms.TextBox TextBoxCalibrationDate;
		internal System.Windows.Forms.Button ButtonReadFromTransmitter;
		internal System.Windows.Forms.Button ButtonTransferToTransmitter;
		internal System.Windows.Forms.Button ButtonPrint;
		internal System.Windows.Forms.Label LabelLowerRangeValueCal;
		internal System.Windows.Forms.TextBox TextBoxLowerRangeValueCal;
		internal System.Windows.Forms.Label LabelMinMaxLowerRangeValueCal;
		internal System.Windows.Forms.Label LabelValueOutsideValidRangeCal;
		internal System.Windows.Forms.Label LabelUpperRangeValueCal;
		internal System.Windows.Forms.TextBox TextBoxUpperRangeValueCal;
		internal System.Windows.Forms.Label LabelMinMaxUpperRangeValueCal;
		internal System.Windows.Forms.Label LabelValueOutsideValidRangeCal2;
		internal System.Windows.Forms.Button ButtonInitialMicroPAQ;
		internal System.Windows.Forms.Button ButtonStart;
		internal System.Windows.Forms.Button ButtonMeasure;
		internal System.Windows.Forms.Button ButtonMeasureLin;
		internal System.Windows.Forms.Button ButtonFinal;
		internal System.Windows.Forms.Timer TimerWaitAnswer;
		internal System.Windows.Forms.Timer TimerUpperRangeValueKMin;
		internal System.Windows.Forms.Timer TimerWaitRead;
		internal System.Windows.Forms.Timer TimerPreeWaitTransfer;
		internal System.Windows.Forms.Timer TimerWaitTransfer;
		internal System.Windows.Forms.Timer TimerSim;
		internal System.Windows.Forms.Timer TimerPrintDialog;
		internal System.Windows.Forms.Timer TimerWaitPrint;
	}
}
