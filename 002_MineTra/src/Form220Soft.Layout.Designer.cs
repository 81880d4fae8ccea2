namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form220Soft : System.Windows.Forms.Form
	{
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
			this.TimerTransfer = new System.Windows.Forms.Timer(this.components);
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TransmitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TransferToTransmitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ReadFromTransmitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ButtonTransferToTransmitter = new System.Windows.Forms.Button();
			this.ButtonReadFromTransmitter = new System.Windows.Forms.Button();
			this.ButtonOpenC220File = new System.Windows.Forms.Button();
			this.ButtonSaveC220File = new System.Windows.Forms.Button();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button4 = new System.Windows.Forms.Button();
			this.PanelInputConfiguration = new System.Windows.Forms.Panel();
			this.GroupBoxSensorType = new System.Windows.Forms.GroupBox();
			this.RadioButtonResistance = new System.Windows.Forms.RadioButton();
			this.RadioButtonVoltage = new System.Windows.Forms.RadioButton();
			this.RadioButtonOther = new System.Windows.Forms.RadioButton();
			this.LabelType = new System.Windows.Forms.Label();
			this.ComboBoxType = new System.Windows.Forms.ComboBox();
			this.LabelSensorConnection = new System.Windows.Forms.Label();
			this.ComboBoxSensorConnection = new System.Windows.Forms.ComboBox();
			this.ButtonEnterDatapair = new System.Windows.Forms.Button();
			this.GroupBoxInput = new System.Windows.Forms.GroupBox();
			this.LabelUnit = new System.Windows.Forms.Label();
			this.ComboBoxUnit = new System.Windows.Forms.ComboBox();
			this.LabelLowerRangeValue = new System.Windows.Forms.Label();
			this.TextBoxLowerRangeValue = new System.Windows.Forms.TextBox();
			this.LabelMinMaxLowerRangeValue = new System.Windows.Forms.Label();
			this.LabelUpperRangeValue = new System.Windows.Forms.Label();
			this.TextBoxUpperRangeValue = new System.Windows.Forms.TextBox();
			this.LabelMinMaxUpperRangeValue = new System.Windows.Forms.Label();
			this.LabelValidOutsideValidRange = new System.Windows.Forms.Label();
			this.LabelValidOutsideValidRange2 = new System.Windows.Forms.Label();
			this.GroupBoxMR2 = new System.Windows.Forms.GroupBox();
			this.LabelUnit2 = new System.Windows.Forms.Label();
			this.ComboBoxUnit2 = new System.Windows.Forms.ComboBox();
			this.LabelLrV = new System.Windows.Forms.Label();
			this.TextBoxC220LowerRangeInputValue = new System.Windows.Forms.TextBox();
			this.LabelUrV = new System.Windows.Forms.Label();
			this.TextBoxC220HigerRangeInputValue = new System.Windows.Forms.TextBox();
			this.LabelLowerRangeValueOutPut = new System.Windows.Forms.Label();
			this.TextBoxC220LowerRangeOutputValue = new System.Windows.Forms.TextBox();
			this.LabelMinMaxLowerRangeValueOutput = new System.Windows.Forms.Label();
			this.LabelUpperRangeValueOutPut = new System.Windows.Forms.Label();
			this.TextBoxC220HigerRangeOutputValue = new System.Windows.Forms.TextBox();
			this.LabelMinMaxUpperRangeValueOutput = new System.Windows.Forms.Label();
			this.GroupBoxErrorCorrection = new System.Windows.Forms.GroupBox();
			this.LabelSensorErrorLowerValue = new System.Windows.Forms.Label();
			this.LabelSensorErrorUpperValue = new System.Windows.Forms.Label();
			this.ButtonErrorCorrection = new System.Windows.Forms.Button();
			this.GroupBoxIdentity = new System.Windows.Forms.GroupBox();
			this.LabelTag = new System.Windows.Forms.Label();
			this.TextBoxTag = new System.Windows.Forms.TextBox();
			this.LabelDescription = new System.Windows.Forms.Label();
			this.TextBoxDescription = new System.Windows.Forms.TextBox();
			this.LabelProductID = new System.Windows.Forms.Label();
			this.TextBoxProductID = new System.Windows.Forms.TextBox();
			this.LabelPcNumder = new System.Windows.Forms.Label();
			this.TextBoxPcNumder = new System.Windows.Forms.TextBox();
			this.LabelSerialNumber = new System.Windows.Forms.Label();
			this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.LabelCalibrationDate = new System.Windows.Forms.Label();
			this.TextBoxCalibrationDate = new System.Windows.Forms.TextBox();
			this.LabelSoftWareVer = new System.Windows.Forms.Label();
			this.TextBoxSoftWareVer = new System.Windows.Forms.TextBox();
			this.LabelFactoryID = new System.Windows.Forms.Label();
			this.TextBoxFactoryID = new System.Windows.Forms.TextBox();
			this.GroupBoxSensorSettings = new System.Windows.Forms.GroupBox();
			this.LabelBiasCh1 = new System.Windows.Forms.Label();
			this.TextBoxBiasCh1 = new System.Windows.Forms.TextBox();
			this.LabelWireResistanceComp = new System.Windows.Forms.Label();
			this.TextBoxWireResistanceCom = new System.Windows.Forms.TextBox();
			this.LabelExtCJC = new System.Windows.Forms.Label();
			this.TextBoxExtCJC = new System.Windows.Forms.TextBox();
			this.GroupBoxChannel2 = new System.Windows.Forms.GroupBox();
			this.LabelBiasCh2 = new System.Windows.Forms.Label();
			this.TextBoxBiasCh2 = new System.Windows.Forms.TextBox();
			this.GroupBoxMeasureType = new System.Windows.Forms.GroupBox();
			this.RadioButtonC1 = new System.Windows.Forms.RadioButton();
			this.RadioButtonC2 = new System.Windows.Forms.RadioButton();
			this.RadioButtonAOC1aC2 = new System.Windows.Forms.RadioButton();
			this.CheckBoxBackup = new System.Windows.Forms.CheckBox();
			this.GroupBoxSensorLowIsolationMonitoring = new System.Windows.Forms.GroupBox();
			this.RadioButtonSensorLowIsolationMonitoringDisabled = new System.Windows.Forms.RadioButton();
			this.RadioButtonSensorLowIsolationMonitoringEnable = new System.Windows.Forms.RadioButton();
			this.TextBoxIsolationLimit = new System.Windows.Forms.TextBox();
			this.GroupBoxSensorAging = new System.Windows.Forms.GroupBox();
			this.RadioButtonSensorAgingDisabled = new System.Windows.Forms.RadioButton();
			this.RadioButtonSensorAgingEnable = new System.Windows.Forms.RadioButton();
			this.TextBoxAgingLimit = new System.Windows.Forms.TextBox();
			this.GroupBoxOutput = new System.Windows.Forms.GroupBox();
			this.ComboBoxOutput = new System.Windows.Forms.ComboBox();
			this.LabelOutputMinmA = new System.Windows.Forms.Label();
			this.TextBoxOutputMinmA = new System.Windows.Forms.TextBox();
			this.LabelOutputMaxmA = new System.Windows.Forms.Label();
			this.TextBoxOutputMaxmA = new System.Windows.Forms.TextBox();
			this.GroupBoxOutputValue = new System.Windows.Forms.GroupBox();
			this.LabelRangeValueOut = new System.Windows.Forms.Label();
			this.TextBoxLowerRangeValueOut = new System.Windows.Forms.TextBox();
			this.TextBoxUpperRangeValueOut = new System.Windows.Forms.TextBox();
			this.LabelAlarmOut = new System.Windows.Forms.Label();
			this.TextBoxLowerAlarmOut = new System.Windows.Forms.TextBox();
			this.TextBoxUpperAlarmOut = new System.Windows.Forms.TextBox();
			this.LabelWarningOut = new System.Windows.Forms.Label();
			this.TextBoxLowerWarningOut = new System.Windows.Forms.TextBox();
			this.TextBoxUpperWarningOut = new System.Windows.Forms.TextBox();
			this.GroupBoxErrorIndication = new System.Windows.Forms.GroupBox();
			this.LabelErrorIndication = new System.Windows.Forms.Label();
			this.ComboBoxErrorIndication = new System.Windows.Forms.ComboBox();
			this.LabelSensorBreak = new System.Windows.Forms.Label();
			this.TextBoxSensorBreak = new System.Windows.Forms.TextBox();
			this.LabelSensorShortIndication = new System.Windows.Forms.Label();
			this.ComboBoxSensorShort = new System.Windows.Forms.ComboBox();
			this.LabelSensorShort = new System.Windows.Forms.Label();
			this.TextBoxSensorShort = new System.Windows.Forms.TextBox();
			this.PanelErrorCorrection = new System.Windows.Forms.Panel();
			this.GroupBoxCorrectionType = new System.Windows.Forms.GroupBox();
			this.RadioButtonSensorErrorCorrection = new System.Windows.Forms.RadioButton();
			this.RadioButtonSystemErrorCorrection = new System.Windows.Forms.RadioButton();
			this.GroupBoxErrorCorrection1 = new System.Windows.Forms.GroupBox();
			this.GroupBoxMaxValueCh1 = new System.Windows.Forms.GroupBox();
			this.GroupBoxMinValueCh1 = new System.Windows.Forms.GroupBox();
			this.LabelCh1mR = new System.Windows.Forms.Label();
			this.TextBoxCh1MaxR = new System.Windows.Forms.TextBox();
			this.LabelCh1mM = new System.Windows.Forms.Label();
			this.TextBoxCh1MaxM = new System.Windows.Forms.TextBox();
			this.LabelCh1MiR = new System.Windows.Forms.Label();
			this.TextBoxCh1MinR = new System.Windows.Forms.TextBox();
			this.LabelCh1MiM = new System.Windows.Forms.Label();
			this.TextBoxCh1MinM = new System.Windows.Forms.TextBox();
			this.GroupBoxErrorCorrection2 = new System.Windows.Forms.GroupBox();
			this.GroupBoxMaxValueCh2 = new System.Windows.Forms.GroupBox();
			this.GroupBoxMinValueCh2 = new System.Windows.Forms.GroupBox();
			this.LabelCh2MR = new System.Windows.Forms.Label();
			this.TextBoxCh2MaxR = new System.Windows.Forms.TextBox();
			this.LabelCh2MM = new System.Windows.Forms.Label();
			this.TextBoxCh2MaxM = new System.Windows.Forms.TextBox();
			this.LabelCh2MiR = new System.Windows.Forms.Label();
			this.TextBoxCh2MinR = new System.Windows.Forms.TextBox();
			this.LabelCh2MiM = new System.Windows.Forms.Label();
			this.TextBoxCh2MinM = new System.Windows.Forms.TextBox();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.PanelEnterDatapair = new System.Windows.Forms.Panel();
			this.LabelNoOfDatapair = new System.Windows.Forms.Label();
			this.TextBoxNoOfDatapair = new System.Windows.Forms.TextBox();
			this.ButtonApplyNoOfChannel = new System.Windows.Forms.Button();
			this.ButtonOkDataPair = new System.Windows.Forms.Button();
			this.ButtonCancelDatapair = new System.Windows.Forms.Button();
			this.LabelPanelDataPairUnitColumn1 = new System.Windows.Forms.Label();
			this.LabelSecondList1 = new System.Windows.Forms.Label();
			this.LabelNo1 = new System.Windows.Forms.Label();
			this.TextBoxNo1_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo1_2 = new System.Windows.Forms.TextBox();
			this.LabelNo2 = new System.Windows.Forms.Label();
			this.TextBoxNo2_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo2_2 = new System.Windows.Forms.TextBox();
			this.LabelNo3 = new System.Windows.Forms.Label();
			this.TextBoxNo3_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo3_2 = new System.Windows.Forms.TextBox();
			this.LabelNo4 = new System.Windows.Forms.Label();
			this.TextBoxNo4_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo4_2 = new System.Windows.Forms.TextBox();
			this.LabelNo5 = new System.Windows.Forms.Label();
			this.TextBoxNo5_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo5_2 = new System.Windows.Forms.TextBox();
			this.LabelNo6 = new System.Windows.Forms.Label();
			this.TextBoxNo6_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo6_2 = new System.Windows.Forms.TextBox();
			this.LabelNo7 = new System.Windows.Forms.Label();
			this.TextBoxNo7_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo7_2 = new System.Windows.Forms.TextBox();
			this.LabelNo8 = new System.Windows.Forms.Label();
			this.TextBoxNo8_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo8_2 = new System.Windows.Forms.TextBox();
			this.LabelNo9 = new System.Windows.Forms.Label();
			this.TextBoxNo9_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo9_2 = new System.Windows.Forms.TextBox();
			this.LabelNo10 = new System.Windows.Forms.Label();
			this.TextBoxNo10_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo10_2 = new System.Windows.Forms.TextBox();
			this.LabelPanelDataPairUnitColumn2 = new System.Windows.Forms.Label();
			this.LabelSecondList2 = new System.Windows.Forms.Label();
			this.LabelNo11 = new System.Windows.Forms.Label();
			this.TextBoxNo11_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo11_2 = new System.Windows.Forms.TextBox();
			this.LabelNo12 = new System.Windows.Forms.Label();
			this.TextBoxNo12_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo12_2 = new System.Windows.Forms.TextBox();
			this.LabelNo13 = new System.Windows.Forms.Label();
			this.TextBoxNo13_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo13_2 = new System.Windows.Forms.TextBox();
			this.LabelNo14 = new System.Windows.Forms.Label();
			this.TextBoxNo14_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo14_2 = new System.Windows.Forms.TextBox();
			this.LabelNo15 = new System.Windows.Forms.Label();
			this.TextBoxNo15_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo15_2 = new System.Windows.Forms.TextBox();
			this.LabelNo16 = new System.Windows.Forms.Label();
			this.TextBoxNo16_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo16_2 = new System.Windows.Forms.TextBox();
			this.LabelNo17 = new System.Windows.Forms.Label();
			this.TextBoxNo17_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo17_2 = new System.Windows.Forms.TextBox();
			this.LabelNo18 = new System.Windows.Forms.Label();
			this.TextBoxNo18_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo18_2 = new System.Windows.Forms.TextBox();
			this.LabelNo19 = new System.Windows.Forms.Label();
			this.TextBoxNo19_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo19_2 = new System.Windows.Forms.TextBox();
			this.LabelNo20 = new System.Windows.Forms.Label();
			this.TextBoxNo20_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo20_2 = new System.Windows.Forms.TextBox();
			this.LabelPanelDataPairUnitColumn3 = new System.Windows.Forms.Label();
			this.LabelSecondList3 = new System.Windows.Forms.Label();
			this.LabelNo21 = new System.Windows.Forms.Label();
			this.TextBoxNo21_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo21_2 = new System.Windows.Forms.TextBox();
			this.LabelNo22 = new System.Windows.Forms.Label();
			this.TextBoxNo22_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo22_2 = new System.Windows.Forms.TextBox();
			this.LabelNo23 = new System.Windows.Forms.Label();
			this.TextBoxNo23_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo23_2 = new System.Windows.Forms.TextBox();
			this.LabelNo24 = new System.Windows.Forms.Label();
			this.TextBoxNo24_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo24_2 = new System.Windows.Forms.TextBox();
			this.LabelNo25 = new System.Windows.Forms.Label();
			this.TextBoxNo25_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo25_2 = new System.Windows.Forms.TextBox();
			this.LabelNo26 = new System.Windows.Forms.Label();
			this.TextBoxNo26_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo26_2 = new System.Windows.Forms.TextBox();
			this.LabelNo27 = new System.Windows.Forms.Label();
			this.TextBoxNo27_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo27_2 = new System.Windows.Forms.TextBox();
			this.LabelNo28 = new System.Windows.Forms.Label();
			this.TextBoxNo28_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo28_2 = new System.Windows.Forms.TextBox();
			this.LabelNo29 = new System.Windows.Forms.Label();
			this.TextBoxNo29_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo29_2 = new System.Windows.Forms.TextBox();
			this.LabelNo30 = new System.Windows.Forms.Label();
			this.TextBoxNo30_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo30_2 = new System.Windows.Forms.TextBox();
			this.LabelPanelDataPairUnitColumn4 = new System.Windows.Forms.Label();
			this.LabelSecondList4 = new System.Windows.Forms.Label();
			this.LabelNo31 = new System.Windows.Forms.Label();
			this.TextBoxNo31_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo31_2 = new System.Windows.Forms.TextBox();
			this.LabelNo32 = new System.Windows.Forms.Label();
			this.TextBoxNo32_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo32_2 = new System.Windows.Forms.TextBox();
			this.LabelNo33 = new System.Windows.Forms.Label();
			this.TextBoxNo33_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo33_2 = new System.Windows.Forms.TextBox();
			this.LabelNo34 = new System.Windows.Forms.Label();
			this.TextBoxNo34_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo34_2 = new System.Windows.Forms.TextBox();
			this.LabelNo35 = new System.Windows.Forms.Label();
			this.TextBoxNo35_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo35_2 = new System.Windows.Forms.TextBox();
			this.LabelNo36 = new System.Windows.Forms.Label();
			this.TextBoxNo36_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo36_2 = new System.Windows.Forms.TextBox();
			this.LabelNo37 = new System.Windows.Forms.Label();
			this.TextBoxNo37_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo37_2 = new System.Windows.Forms.TextBox();
			this.LabelNo38 = new System.Windows.Forms.Label();
			this.TextBoxNo38_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo38_2 = new System.Windows.Forms.TextBox();
			this.LabelNo39 = new System.Windows.Forms.Label();
			this.TextBoxNo39_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo39_2 = new System.Windows.Forms.TextBox();
			this.LabelNo40 = new System.Windows.Forms.Label();
			this.TextBoxNo40_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo40_2 = new System.Windows.Forms.TextBox();
			this.LabelPanelDataPairUnitColumn5 = new System.Windows.Forms.Label();
			this.LabelSecondList5 = new System.Windows.Forms.Label();
			this.LabelNo41 = new System.Windows.Forms.Label();
			this.TextBoxNo41_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo41_2 = new System.Windows.Forms.TextBox();
			this.LabelNo42 = new System.Windows.Forms.Label();
			this.TextBoxNo42_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo42_2 = new System.Windows.Forms.TextBox();
			this.LabelNo43 = new System.Windows.Forms.Label();
			this.TextBoxNo43_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo43_2 = new System.Windows.Forms.TextBox();
			this.LabelNo44 = new System.Windows.Forms.Label();
			this.TextBoxNo44_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo44_2 = new System.Windows.Forms.TextBox();
			this.LabelNo45 = new System.Windows.Forms.Label();
			this.TextBoxNo45_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo45_2 = new System.Windows.Forms.TextBox();
			this.LabelNo46 = new System.Windows.Forms.Label();
			this.TextBoxNo46_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo46_2 = new System.Windows.Forms.TextBox();
			this.LabelNo47 = new System.Windows.Forms.Label();
			this.TextBoxNo47_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo47_2 = new System.Windows.Forms.TextBox();
			this.LabelNo48 = new System.Windows.Forms.Label();
			this.TextBoxNo48_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo48_2 = new System.Windows.Forms.TextBox();
			this.LabelNo49 = new System.Windows.Forms.Label();
			this.TextBoxNo49_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo49_2 = new System.Windows.Forms.TextBox();
			this.LabelNo50 = new System.Windows.Forms.Label();
			this.TextBoxNo50_1 = new System.Windows.Forms.TextBox();
			this.TextBoxNo50_2 = new System.Windows.Forms.TextBox();
			this.MenuStrip1.SuspendLayout();
			this.PanelInputConfiguration.SuspendLayout();
			this.GroupBoxSensorType.SuspendLayout();
			this.GroupBoxInput.SuspendLayout();
			this.GroupBoxMR2.SuspendLayout();
			this.GroupBoxErrorCorrection.SuspendLayout();
			this.GroupBoxIdentity.SuspendLayout();
			this.GroupBoxSensorSettings.SuspendLayout();
			this.GroupBoxChannel2.SuspendLayout();
			this.GroupBoxMeasureType.SuspendLayout();
			this.GroupBoxSensorLowIsolationMonitoring.SuspendLayout();
			this.GroupBoxSensorAging.SuspendLayout();
			this.GroupBoxOutput.SuspendLayout();
			this.GroupBoxOutputValue.SuspendLayout();
			this.GroupBoxErrorIndication.SuspendLayout();
			this.PanelErrorCorrection.SuspendLayout();
			this.GroupBoxCorrectionType.SuspendLayout();
			this.GroupBoxErrorCorrection1.SuspendLayout();
			this.GroupBoxMaxValueCh1.SuspendLayout();
			this.GroupBoxMinValueCh1.SuspendLayout();
			this.GroupBoxErrorCorrection2.SuspendLayout();
			this.GroupBoxMaxValueCh2.SuspendLayout();
			this.GroupBoxMinValueCh2.SuspendLayout();
			this.PanelEnterDatapair.SuspendLayout();
			this.SuspendLayout();
			//
			// TimerTransfer
			//
			this.TimerTransfer.Interval = 2000;
			this.TimerTransfer.Tick += new System.EventHandler(this.TimerTransfer_Tick);
			//
			// MenuStrip1
			//
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.FileToolStripMenuItem, this.TransmitterToolStripMenuItem});
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(692, 24);
			//
			// FileToolStripMenuItem
			//
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ExitToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Text = "File";
			//
			// ExitToolStripMenuItem
			//
			this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
			this.ExitToolStripMenuItem.Text = "Exit";
			this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			//
			// TransmitterToolStripMenuItem
			//
			this.TransmitterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.TransferToTransmitterToolStripMenuItem, this.ReadFromTransmitterToolStripMenuItem, this.ErrorCorrectionToolStripMenuItem});
			this.TransmitterToolStripMenuItem.Name = "TransmitterToolStripMenuItem";
			this.TransmitterToolStripMenuItem.Text = "Transmitter";
			//
			// TransferToTransmitterToolStripMenuItem
			//
			this.TransferToTransmitterToolStripMenuItem.Name = "TransferToTransmitterToolStripMenuItem";
			this.TransferToTransmitterToolStripMenuItem.Text = "Transfer to transmitter";
			this.TransferToTransmitterToolStripMenuItem.Click += new System.EventHandler(this.TransferToTransmitterToolStripMenuItem_Click);
			//
			// ReadFromTransmitterToolStripMenuItem
			//
			this.ReadFromTransmitterToolStripMenuItem.Name = "ReadFromTransmitterToolStripMenuItem";
			this.ReadFromTransmitterToolStripMenuItem.Text = "Read from transmitter";
			this.ReadFromTransmitterToolStripMenuItem.Click += new System.EventHandler(this.ReadFromTransmitterToolStripMenuItem_Click);
			//
			// ErrorCorrectionToolStripMenuItem
			//
			this.ErrorCorrectionToolStripMenuItem.Name = "ErrorCorrectionToolStripMenuItem";
			this.ErrorCorrectionToolStripMenuItem.Text = "Error correction";
			this.ErrorCorrectionToolStripMenuItem.Click += new System.EventHandler(this.ErrorCorrectionToolStripMenuItem_Click);
			//
			// ButtonTransferToTransmitter
			//
			this.ButtonTransferToTransmitter.Location = new System.Drawing.Point(8, 32);
			this.ButtonTransferToTransmitter.Name = "ButtonTransferToTransmitter";
			this.ButtonTransferToTransmitter.Size = new System.Drawing.Size(106, 28);
			this.ButtonTransferToTransmitter.Text = "Transfer to transmitter";
			this.ButtonTransferToTransmitter.Click += new System.EventHandler(this.ButtonTransferToTransmitter_Click);
			//
			// ButtonReadFromTransmitter
			//
			this.ButtonReadFromTransmitter.Location = new System.Drawing.Point(120, 32);
			this.ButtonReadFromTransmitter.Name = "ButtonReadFromTransmitter";
			this.ButtonReadFromTransmitter.Size = new System.Drawing.Size(106, 28);
			this.ButtonReadFromTransmitter.Text = "Read from transmitter";
			this.ButtonReadFromTransmitter.Click += new System.EventHandler(this.ButtonReadFromTransmitter_Click);
			//
			// ButtonOpenC220File
			//
			this.ButtonOpenC220File.Location = new System.Drawing.Point(232, 32);
			this.ButtonOpenC220File.Name = "ButtonOpenC220File";
			this.ButtonOpenC220File.Size = new System.Drawing.Size(106, 28);
			this.ButtonOpenC220File.Text = "Open file";
			this.ButtonOpenC220File.Click += new System.EventHandler(this.ButtonOpenC220File_Click);
			//
			// ButtonSaveC220File
			//
			this.ButtonSaveC220File.Location = new System.Drawing.Point(344, 32);
			this.ButtonSaveC220File.Name = "ButtonSaveC220File";
			this.ButtonSaveC220File.Size = new System.Drawing.Size(106, 28);
			this.ButtonSaveC220File.Text = "Save file";
			this.ButtonSaveC220File.Click += new System.EventHandler(this.ButtonSaveC220File_Click);
			//
			// Button1
			//
			this.Button1.Location = new System.Drawing.Point(456, 32);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(106, 28);
			this.Button1.Text = "Print";
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			//
			// Button4
			//
			this.Button4.Location = new System.Drawing.Point(568, 32);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(106, 28);
			this.Button4.Text = "View";
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			//
			// PanelInputConfiguration
			//
			this.PanelInputConfiguration.Location = new System.Drawing.Point(0, 70);
			this.PanelInputConfiguration.Name = "PanelInputConfiguration";
			this.PanelInputConfiguration.Size = new System.Drawing.Size(692, 690);
			//
			// GroupBoxSensorType
			//
			this.GroupBoxSensorType.Location = new System.Drawing.Point(8, 4);
			this.GroupBoxSensorType.Name = "GroupBoxSensorType";
			this.GroupBoxSensorType.Size = new System.Drawing.Size(330, 146);
			this.GroupBoxSensorType.TabStop = false;
			this.GroupBoxSensorType.Text = "Sensor";
			//
			// RadioButtonResistance
			//
			this.RadioButtonResistance.AutoSize = true;
			this.RadioButtonResistance.Checked = true;
			this.RadioButtonResistance.Location = new System.Drawing.Point(10, 20);
			this.RadioButtonResistance.Name = "RadioButtonResistance";
			this.RadioButtonResistance.Size = new System.Drawing.Size(90, 17);
			this.RadioButtonResistance.Text = "Resistance";
			this.RadioButtonResistance.UseVisualStyleBackColor = true;
			this.RadioButtonResistance.CheckedChanged += new System.EventHandler(this.RadioButtonResistance_CheckedChanged);
			//
			// RadioButtonVoltage
			//
			this.RadioButtonVoltage.AutoSize = true;
			this.RadioButtonVoltage.Location = new System.Drawing.Point(110, 20);
			this.RadioButtonVoltage.Name = "RadioButtonVoltage";
			this.RadioButtonVoltage.Size = new System.Drawing.Size(90, 17);
			this.RadioButtonVoltage.Text = "Voltage";
			this.RadioButtonVoltage.UseVisualStyleBackColor = true;
			this.RadioButtonVoltage.CheckedChanged += new System.EventHandler(this.RadioButtonVoltage_CheckedChanged);
			//
			// RadioButtonOther
			//
			this.RadioButtonOther.AutoSize = true;
			this.RadioButtonOther.Location = new System.Drawing.Point(210, 20);
			this.RadioButtonOther.Name = "RadioButtonOther";
			this.RadioButtonOther.Size = new System.Drawing.Size(90, 17);
			this.RadioButtonOther.Text = "Other";
			this.RadioButtonOther.UseVisualStyleBackColor = true;
			this.RadioButtonOther.CheckedChanged += new System.EventHandler(this.RadioButtonOther_CheckedChanged);
			//
			// LabelType
			//
			this.LabelType.AutoSize = true;
			this.LabelType.Location = new System.Drawing.Point(8, 50);
			this.LabelType.Name = "LabelType";
			this.LabelType.Size = new System.Drawing.Size(60, 13);
			this.LabelType.Text = "Type";
			//
			// ComboBoxType
			//
			this.ComboBoxType.FormattingEnabled = true;
			this.ComboBoxType.Location = new System.Drawing.Point(80, 46);
			this.ComboBoxType.Name = "ComboBoxType";
			this.ComboBoxType.Size = new System.Drawing.Size(240, 21);
			this.ComboBoxType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxType_SelectedIndexChanged);
			//
			// LabelSensorConnection
			//
			this.LabelSensorConnection.AutoSize = true;
			this.LabelSensorConnection.Location = new System.Drawing.Point(8, 78);
			this.LabelSensorConnection.Name = "LabelSensorConnection";
			this.LabelSensorConnection.Size = new System.Drawing.Size(60, 13);
			this.LabelSensorConnection.Text = "Connection";
			//
			// ComboBoxSensorConnection
			//
			this.ComboBoxSensorConnection.FormattingEnabled = true;
			this.ComboBoxSensorConnection.Location = new System.Drawing.Point(80, 74);
			this.ComboBoxSensorConnection.Name = "ComboBoxSensorConnection";
			this.ComboBoxSensorConnection.Size = new System.Drawing.Size(240, 21);
			this.ComboBoxSensorConnection.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSensorConnection_SelectedIndexChanged);
			//
			// ButtonEnterDatapair
			//
			this.ButtonEnterDatapair.Location = new System.Drawing.Point(80, 106);
			this.ButtonEnterDatapair.Name = "ButtonEnterDatapair";
			this.ButtonEnterDatapair.Size = new System.Drawing.Size(150, 23);
			this.ButtonEnterDatapair.Text = "Enter datapair";
			this.ButtonEnterDatapair.Click += new System.EventHandler(this.ButtonEnterDatapair_Click);
			//
			// GroupBoxInput
			//
			this.GroupBoxInput.Location = new System.Drawing.Point(8, 154);
			this.GroupBoxInput.Name = "GroupBoxInput";
			this.GroupBoxInput.Size = new System.Drawing.Size(330, 236);
			this.GroupBoxInput.TabStop = false;
			this.GroupBoxInput.Text = "Measuring range";
			//
			// LabelUnit
			//
			this.LabelUnit.AutoSize = true;
			this.LabelUnit.Location = new System.Drawing.Point(8, 24);
			this.LabelUnit.Name = "LabelUnit";
			this.LabelUnit.Size = new System.Drawing.Size(60, 13);
			this.LabelUnit.Text = "Unit";
			//
			// ComboBoxUnit
			//
			this.ComboBoxUnit.FormattingEnabled = true;
			this.ComboBoxUnit.Location = new System.Drawing.Point(200, 20);
			this.ComboBoxUnit.Name = "ComboBoxUnit";
			this.ComboBoxUnit.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxUnit_SelectedIndexChanged);
			this.ComboBoxUnit.Items.AddRange(new object[] {"°C", "°F", "K", "Ohm"});
			//
			// LabelLowerRangeValue
			//
			this.LabelLowerRangeValue.AutoSize = true;
			this.LabelLowerRangeValue.Location = new System.Drawing.Point(8, 56);
			this.LabelLowerRangeValue.Name = "LabelLowerRangeValue";
			this.LabelLowerRangeValue.Size = new System.Drawing.Size(180, 13);
			this.LabelLowerRangeValue.Text = "Lower range value (°C)";
			//
			// TextBoxLowerRangeValue
			//
			this.TextBoxLowerRangeValue.Location = new System.Drawing.Point(200, 52);
			this.TextBoxLowerRangeValue.Name = "TextBoxLowerRangeValue";
			this.TextBoxLowerRangeValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxLowerRangeValue.TextChanged += new System.EventHandler(this.TextBoxLowerRangeValue_TextChanged);
			//
			// LabelMinMaxLowerRangeValue
			//
			this.LabelMinMaxLowerRangeValue.AutoSize = true;
			this.LabelMinMaxLowerRangeValue.Location = new System.Drawing.Point(8, 78);
			this.LabelMinMaxLowerRangeValue.Name = "LabelMinMaxLowerRangeValue";
			this.LabelMinMaxLowerRangeValue.Size = new System.Drawing.Size(300, 13);
			this.LabelMinMaxLowerRangeValue.Text = "";
			//
			// LabelUpperRangeValue
			//
			this.LabelUpperRangeValue.AutoSize = true;
			this.LabelUpperRangeValue.Location = new System.Drawing.Point(8, 106);
			this.LabelUpperRangeValue.Name = "LabelUpperRangeValue";
			this.LabelUpperRangeValue.Size = new System.Drawing.Size(180, 13);
			this.LabelUpperRangeValue.Text = "Upper range value (°C)";
			//
			// TextBoxUpperRangeValue
			//
			this.TextBoxUpperRangeValue.Location = new System.Drawing.Point(200, 102);
			this.TextBoxUpperRangeValue.Name = "TextBoxUpperRangeValue";
			this.TextBoxUpperRangeValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxUpperRangeValue.TextChanged += new System.EventHandler(this.TextBoxUpperRangeValue_TextChanged);
			//
			// LabelMinMaxUpperRangeValue
			//
			this.LabelMinMaxUpperRangeValue.AutoSize = true;
			this.LabelMinMaxUpperRangeValue.Location = new System.Drawing.Point(8, 128);
			this.LabelMinMaxUpperRangeValue.Name = "LabelMinMaxUpperRangeValue";
			this.LabelMinMaxUpperRangeValue.Size = new System.Drawing.Size(300, 13);
			this.LabelMinMaxUpperRangeValue.Text = "";
			//
			// LabelValidOutsideValidRange
			//
			this.LabelValidOutsideValidRange.AutoSize = true;
			this.LabelValidOutsideValidRange.Location = new System.Drawing.Point(8, 156);
			this.LabelValidOutsideValidRange.Name = "LabelValidOutsideValidRange";
			this.LabelValidOutsideValidRange.Size = new System.Drawing.Size(160, 13);
			this.LabelValidOutsideValidRange.Text = "Lower value outside valid range";
			this.LabelValidOutsideValidRange.ForeColor = System.Drawing.Color.Red;
			this.LabelValidOutsideValidRange.Visible = false;
			//
			// LabelValidOutsideValidRange2
			//
			this.LabelValidOutsideValidRange2.AutoSize = true;
			this.LabelValidOutsideValidRange2.Location = new System.Drawing.Point(8, 176);
			this.LabelValidOutsideValidRange2.Name = "LabelValidOutsideValidRange2";
			this.LabelValidOutsideValidRange2.Size = new System.Drawing.Size(160, 13);
			this.LabelValidOutsideValidRange2.Text = "Upper value outside valid range";
			this.LabelValidOutsideValidRange2.ForeColor = System.Drawing.Color.Red;
			this.LabelValidOutsideValidRange2.Visible = false;
			//
			// GroupBoxMR2
			//
			this.GroupBoxMR2.Location = new System.Drawing.Point(8, 154);
			this.GroupBoxMR2.Name = "GroupBoxMR2";
			this.GroupBoxMR2.Size = new System.Drawing.Size(330, 236);
			this.GroupBoxMR2.TabStop = false;
			this.GroupBoxMR2.Text = "Measuring range";
			this.GroupBoxMR2.Visible = false;
			//
			// LabelUnit2
			//
			this.LabelUnit2.AutoSize = true;
			this.LabelUnit2.Location = new System.Drawing.Point(8, 24);
			this.LabelUnit2.Name = "LabelUnit2";
			this.LabelUnit2.Size = new System.Drawing.Size(60, 13);
			this.LabelUnit2.Text = "Unit";
			//
			// ComboBoxUnit2
			//
			this.ComboBoxUnit2.FormattingEnabled = true;
			this.ComboBoxUnit2.Location = new System.Drawing.Point(200, 20);
			this.ComboBoxUnit2.Name = "ComboBoxUnit2";
			this.ComboBoxUnit2.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxUnit2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxUnit2_SelectedIndexChanged);
			this.ComboBoxUnit2.Items.AddRange(new object[] {"°C", "°F", "K", "mm", "cm", "m", "m3", "gallon", "m/s", "%", "Ohm"});
			//
			// LabelLrV
			//
			this.LabelLrV.AutoSize = true;
			this.LabelLrV.Location = new System.Drawing.Point(8, 56);
			this.LabelLrV.Name = "LabelLrV";
			this.LabelLrV.Size = new System.Drawing.Size(180, 13);
			this.LabelLrV.Text = "Lower range value (°C)";
			//
			// TextBoxC220LowerRangeInputValue
			//
			this.TextBoxC220LowerRangeInputValue.Location = new System.Drawing.Point(200, 52);
			this.TextBoxC220LowerRangeInputValue.Name = "TextBoxC220LowerRangeInputValue";
			this.TextBoxC220LowerRangeInputValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxC220LowerRangeInputValue.TextChanged += new System.EventHandler(this.TextBox3_TextChanged);
			//
			// LabelUrV
			//
			this.LabelUrV.AutoSize = true;
			this.LabelUrV.Location = new System.Drawing.Point(8, 84);
			this.LabelUrV.Name = "LabelUrV";
			this.LabelUrV.Size = new System.Drawing.Size(180, 13);
			this.LabelUrV.Text = "Upper range value (°C)";
			//
			// TextBoxC220HigerRangeInputValue
			//
			this.TextBoxC220HigerRangeInputValue.Location = new System.Drawing.Point(200, 80);
			this.TextBoxC220HigerRangeInputValue.Name = "TextBoxC220HigerRangeInputValue";
			this.TextBoxC220HigerRangeInputValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxC220HigerRangeInputValue.TextChanged += new System.EventHandler(this.TextBox2_TextChanged);
			//
			// LabelLowerRangeValueOutPut
			//
			this.LabelLowerRangeValueOutPut.AutoSize = true;
			this.LabelLowerRangeValueOutPut.Location = new System.Drawing.Point(8, 116);
			this.LabelLowerRangeValueOutPut.Name = "LabelLowerRangeValueOutPut";
			this.LabelLowerRangeValueOutPut.Size = new System.Drawing.Size(180, 13);
			this.LabelLowerRangeValueOutPut.Text = "Lower range value (Ohm)";
			//
			// TextBoxC220LowerRangeOutputValue
			//
			this.TextBoxC220LowerRangeOutputValue.Location = new System.Drawing.Point(200, 112);
			this.TextBoxC220LowerRangeOutputValue.Name = "TextBoxC220LowerRangeOutputValue";
			this.TextBoxC220LowerRangeOutputValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxC220LowerRangeOutputValue.TextChanged += new System.EventHandler(this.TextBoxLowerRangeValueOutput_TextChanged);
			//
			// LabelMinMaxLowerRangeValueOutput
			//
			this.LabelMinMaxLowerRangeValueOutput.AutoSize = true;
			this.LabelMinMaxLowerRangeValueOutput.Location = new System.Drawing.Point(8, 138);
			this.LabelMinMaxLowerRangeValueOutput.Name = "LabelMinMaxLowerRangeValueOutput";
			this.LabelMinMaxLowerRangeValueOutput.Size = new System.Drawing.Size(300, 13);
			this.LabelMinMaxLowerRangeValueOutput.Text = "";
			//
			// LabelUpperRangeValueOutPut
			//
			this.LabelUpperRangeValueOutPut.AutoSize = true;
			this.LabelUpperRangeValueOutPut.Location = new System.Drawing.Point(8, 166);
			this.LabelUpperRangeValueOutPut.Name = "LabelUpperRangeValueOutPut";
			this.LabelUpperRangeValueOutPut.Size = new System.Drawing.Size(180, 13);
			this.LabelUpperRangeValueOutPut.Text = "Upper range value (Ohm)";
			//
			// TextBoxC220HigerRangeOutputValue
			//
			this.TextBoxC220HigerRangeOutputValue.Location = new System.Drawing.Point(200, 162);
			this.TextBoxC220HigerRangeOutputValue.Name = "TextBoxC220HigerRangeOutputValue";
			this.TextBoxC220HigerRangeOutputValue.Size = new System.Drawing.Size(120, 20);
			this.TextBoxC220HigerRangeOutputValue.TextChanged += new System.EventHandler(this.TextBoxUpperRangeValueOutput_TextChanged);
			//
			// LabelMinMaxUpperRangeValueOutput
			//
			this.LabelMinMaxUpperRangeValueOutput.AutoSize = true;
			this.LabelMinMaxUpperRangeValueOutput.Location = new System.Drawing.Point(8, 188);
			this.LabelMinMaxUpperRangeValueOutput.Name = "LabelMinMaxUpperRangeValueOutput";
			this.LabelMinMaxUpperRangeValueOutput.Size = new System.Drawing.Size(300, 13);
			this.LabelMinMaxUpperRangeValueOutput.Text = "";
			//
			// GroupBoxErrorCorrection
			//
			this.GroupBoxErrorCorrection.Location = new System.Drawing.Point(8, 394);
			this.GroupBoxErrorCorrection.Name = "GroupBoxErrorCorrection";
			this.GroupBoxErrorCorrection.Size = new System.Drawing.Size(330, 96);
			this.GroupBoxErrorCorrection.TabStop = false;
			this.GroupBoxErrorCorrection.Text = "Error correction";
			//
			// LabelSensorErrorLowerValue
			//
			this.LabelSensorErrorLowerValue.AutoSize = true;
			this.LabelSensorErrorLowerValue.Location = new System.Drawing.Point(8, 22);
			this.LabelSensorErrorLowerValue.Name = "LabelSensorErrorLowerValue";
			this.LabelSensorErrorLowerValue.Size = new System.Drawing.Size(300, 13);
			this.LabelSensorErrorLowerValue.Text = "Sensor error lower value (±°C)";
			//
			// LabelSensorErrorUpperValue
			//
			this.LabelSensorErrorUpperValue.AutoSize = true;
			this.LabelSensorErrorUpperValue.Location = new System.Drawing.Point(8, 42);
			this.LabelSensorErrorUpperValue.Name = "LabelSensorErrorUpperValue";
			this.LabelSensorErrorUpperValue.Size = new System.Drawing.Size(300, 13);
			this.LabelSensorErrorUpperValue.Text = "Sensor error upper value (±°C)";
			//
			// ButtonErrorCorrection
			//
			this.ButtonErrorCorrection.Location = new System.Drawing.Point(80, 64);
			this.ButtonErrorCorrection.Name = "ButtonErrorCorrection";
			this.ButtonErrorCorrection.Size = new System.Drawing.Size(150, 23);
			this.ButtonErrorCorrection.Text = "Error correction";
			this.ButtonErrorCorrection.Click += new System.EventHandler(this.ButtonErrorCorrection_Click_1);
			//
			// GroupBoxIdentity
			//
			this.GroupBoxIdentity.Location = new System.Drawing.Point(8, 494);
			this.GroupBoxIdentity.Name = "GroupBoxIdentity";
			this.GroupBoxIdentity.Size = new System.Drawing.Size(330, 190);
			this.GroupBoxIdentity.TabStop = false;
			this.GroupBoxIdentity.Text = "Identity";
			//
			// LabelTag
			//
			this.LabelTag.AutoSize = true;
			this.LabelTag.Location = new System.Drawing.Point(8, 22);
			this.LabelTag.Name = "LabelTag";
			this.LabelTag.Size = new System.Drawing.Size(100, 13);
			this.LabelTag.Text = "Tag";
			//
			// TextBoxTag
			//
			this.TextBoxTag.Location = new System.Drawing.Point(120, 18);
			this.TextBoxTag.Name = "TextBoxTag";
			this.TextBoxTag.Size = new System.Drawing.Size(200, 20);
			//
			// LabelDescription
			//
			this.LabelDescription.AutoSize = true;
			this.LabelDescription.Location = new System.Drawing.Point(8, 42);
			this.LabelDescription.Name = "LabelDescription";
			this.LabelDescription.Size = new System.Drawing.Size(100, 13);
			this.LabelDescription.Text = "Description";
			//
			// TextBoxDescription
			//
			this.TextBoxDescription.Location = new System.Drawing.Point(120, 38);
			this.TextBoxDescription.Name = "TextBoxDescription";
			this.TextBoxDescription.Size = new System.Drawing.Size(200, 20);
			//
			// LabelProductID
			//
			this.LabelProductID.AutoSize = true;
			this.LabelProductID.Location = new System.Drawing.Point(8, 62);
			this.LabelProductID.Name = "LabelProductID";
			this.LabelProductID.Size = new System.Drawing.Size(100, 13);
			this.LabelProductID.Text = "Product id";
			//
			// TextBoxProductID
			//
			this.TextBoxProductID.Location = new System.Drawing.Point(120, 58);
			this.TextBoxProductID.Name = "TextBoxProductID";
			this.TextBoxProductID.Size = new System.Drawing.Size(200, 20);
			//
			// LabelPcNumder
			//
			this.LabelPcNumder.AutoSize = true;
			this.LabelPcNumder.Location = new System.Drawing.Point(8, 82);
			this.LabelPcNumder.Name = "LabelPcNumder";
			this.LabelPcNumder.Size = new System.Drawing.Size(100, 13);
			this.LabelPcNumder.Text = "PC number";
			//
			// TextBoxPcNumder
			//
			this.TextBoxPcNumder.Location = new System.Drawing.Point(120, 78);
			this.TextBoxPcNumder.Name = "TextBoxPcNumder";
			this.TextBoxPcNumder.Size = new System.Drawing.Size(200, 20);
			//
			// LabelSerialNumber
			//
			this.LabelSerialNumber.AutoSize = true;
			this.LabelSerialNumber.Location = new System.Drawing.Point(8, 102);
			this.LabelSerialNumber.Name = "LabelSerialNumber";
			this.LabelSerialNumber.Size = new System.Drawing.Size(100, 13);
			this.LabelSerialNumber.Text = "Serial number";
			//
			// TextBoxSerialNumber
			//
			this.TextBoxSerialNumber.Location = new System.Drawing.Point(120, 98);
			this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
			this.TextBoxSerialNumber.Size = new System.Drawing.Size(200, 20);
			//
			// LabelCalibrationDate
			//
			this.LabelCalibrationDate.AutoSize = true;
			this.LabelCalibrationDate.Location = new System.Drawing.Point(8, 122);
			this.LabelCalibrationDate.Name = "LabelCalibrationDate";
			this.LabelCalibrationDate.Size = new System.Drawing.Size(100, 13);
			this.LabelCalibrationDate.Text = "Calibration date";
			//
			// TextBoxCalibrationDate
			//
			this.TextBoxCalibrationDate.Location = new System.Drawing.Point(120, 118);
			this.TextBoxCalibrationDate.Name = "TextBoxCalibrationDate";
			this.TextBoxCalibrationDate.Size = new System.Drawing.Size(200, 20);
			//
			// LabelSoftWareVer
			//
			this.LabelSoftWareVer.AutoSize = true;
			this.LabelSoftWareVer.Location = new System.Drawing.Point(8, 142);
			this.LabelSoftWareVer.Name = "LabelSoftWareVer";
			this.LabelSoftWareVer.Size = new System.Drawing.Size(100, 13);
			this.LabelSoftWareVer.Text = "Software version";
			//
			// TextBoxSoftWareVer
			//
			this.TextBoxSoftWareVer.Location = new System.Drawing.Point(120, 138);
			this.TextBoxSoftWareVer.Name = "TextBoxSoftWareVer";
			this.TextBoxSoftWareVer.Size = new System.Drawing.Size(200, 20);
			//
			// LabelFactoryID
			//
			this.LabelFactoryID.AutoSize = true;
			this.LabelFactoryID.Location = new System.Drawing.Point(8, 162);
			this.LabelFactoryID.Name = "LabelFactoryID";
			this.LabelFactoryID.Size = new System.Drawing.Size(100, 13);
			this.LabelFactoryID.Text = "Factory id";
			//
			// TextBoxFactoryID
			//
			this.TextBoxFactoryID.Location = new System.Drawing.Point(120, 158);
			this.TextBoxFactoryID.Name = "TextBoxFactoryID";
			this.TextBoxFactoryID.Size = new System.Drawing.Size(200, 20);
			//
			// GroupBoxSensorSettings
			//
			this.GroupBoxSensorSettings.Location = new System.Drawing.Point(346, 4);
			this.GroupBoxSensorSettings.Name = "GroupBoxSensorSettings";
			this.GroupBoxSensorSettings.Size = new System.Drawing.Size(338, 100);
			this.GroupBoxSensorSettings.TabStop = false;
			this.GroupBoxSensorSettings.Text = "Input settings";
			//
			// LabelBiasCh1
			//
			this.LabelBiasCh1.AutoSize = true;
			this.LabelBiasCh1.Location = new System.Drawing.Point(8, 22);
			this.LabelBiasCh1.Name = "LabelBiasCh1";
			this.LabelBiasCh1.Size = new System.Drawing.Size(180, 13);
			this.LabelBiasCh1.Text = "Bias, Ch1 (°C)";
			//
			// TextBoxBiasCh1
			//
			this.TextBoxBiasCh1.Location = new System.Drawing.Point(220, 18);
			this.TextBoxBiasCh1.Name = "TextBoxBiasCh1";
			this.TextBoxBiasCh1.Size = new System.Drawing.Size(100, 20);
			//
			// LabelWireResistanceComp
			//
			this.LabelWireResistanceComp.AutoSize = true;
			this.LabelWireResistanceComp.Location = new System.Drawing.Point(8, 48);
			this.LabelWireResistanceComp.Name = "LabelWireResistanceComp";
			this.LabelWireResistanceComp.Size = new System.Drawing.Size(180, 13);
			this.LabelWireResistanceComp.Text = "Wire resistance compensation (Ohm)";
			//
			// TextBoxWireResistanceCom
			//
			this.TextBoxWireResistanceCom.Location = new System.Drawing.Point(220, 44);
			this.TextBoxWireResistanceCom.Name = "TextBoxWireResistanceCom";
			this.TextBoxWireResistanceCom.Size = new System.Drawing.Size(100, 20);
			//
			// LabelExtCJC
			//
			this.LabelExtCJC.AutoSize = true;
			this.LabelExtCJC.Location = new System.Drawing.Point(8, 74);
			this.LabelExtCJC.Name = "LabelExtCJC";
			this.LabelExtCJC.Size = new System.Drawing.Size(180, 13);
			this.LabelExtCJC.Text = "External CJC (°C)";
			//
			// TextBoxExtCJC
			//
			this.TextBoxExtCJC.Location = new System.Drawing.Point(220, 70);
			this.TextBoxExtCJC.Name = "TextBoxExtCJC";
			this.TextBoxExtCJC.Size = new System.Drawing.Size(100, 20);
			//
			// GroupBoxChannel2
			//
			this.GroupBoxChannel2.Location = new System.Drawing.Point(346, 108);
			this.GroupBoxChannel2.Name = "GroupBoxChannel2";
			this.GroupBoxChannel2.Size = new System.Drawing.Size(338, 48);
			this.GroupBoxChannel2.TabStop = false;
			this.GroupBoxChannel2.Text = "Channel 2";
			//
			// LabelBiasCh2
			//
			this.LabelBiasCh2.AutoSize = true;
			this.LabelBiasCh2.Location = new System.Drawing.Point(8, 22);
			this.LabelBiasCh2.Name = "LabelBiasCh2";
			this.LabelBiasCh2.Size = new System.Drawing.Size(180, 13);
			this.LabelBiasCh2.Text = "Bias, Ch2 (°C)";
			//
			// TextBoxBiasCh2
			//
			this.TextBoxBiasCh2.Location = new System.Drawing.Point(220, 18);
			this.TextBoxBiasCh2.Name = "TextBoxBiasCh2";
			this.TextBoxBiasCh2.Size = new System.Drawing.Size(100, 20);
			//
			// GroupBoxMeasureType
			//
			this.GroupBoxMeasureType.Location = new System.Drawing.Point(346, 160);
			this.GroupBoxMeasureType.Name = "GroupBoxMeasureType";
			this.GroupBoxMeasureType.Size = new System.Drawing.Size(338, 70);
			this.GroupBoxMeasureType.TabStop = false;
			this.GroupBoxMeasureType.Text = "Measure type";
			//
			// RadioButtonC1
			//
			this.RadioButtonC1.AutoSize = true;
			this.RadioButtonC1.Checked = true;
			this.RadioButtonC1.Location = new System.Drawing.Point(8, 20);
			this.RadioButtonC1.Name = "RadioButtonC1";
			this.RadioButtonC1.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonC1.Text = "Channel 1";
			this.RadioButtonC1.UseVisualStyleBackColor = true;
			this.RadioButtonC1.CheckedChanged += new System.EventHandler(this.RadioButtonC1_CheckedChanged);
			//
			// RadioButtonC2
			//
			this.RadioButtonC2.AutoSize = true;
			this.RadioButtonC2.Location = new System.Drawing.Point(96, 20);
			this.RadioButtonC2.Name = "RadioButtonC2";
			this.RadioButtonC2.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonC2.Text = "Channel 2";
			this.RadioButtonC2.UseVisualStyleBackColor = true;
			this.RadioButtonC2.CheckedChanged += new System.EventHandler(this.RadioButtonC2_CheckedChanged);
			//
			// RadioButtonAOC1aC2
			//
			this.RadioButtonAOC1aC2.AutoSize = true;
			this.RadioButtonAOC1aC2.Location = new System.Drawing.Point(184, 20);
			this.RadioButtonAOC1aC2.Name = "RadioButtonAOC1aC2";
			this.RadioButtonAOC1aC2.Size = new System.Drawing.Size(140, 17);
			this.RadioButtonAOC1aC2.Text = "Average of Ch1 and Ch2";
			this.RadioButtonAOC1aC2.UseVisualStyleBackColor = true;
			this.RadioButtonAOC1aC2.CheckedChanged += new System.EventHandler(this.RadioButtonAOC1aC2_CheckedChanged);
			//
			// CheckBoxBackup
			//
			this.CheckBoxBackup.AutoSize = true;
			this.CheckBoxBackup.Location = new System.Drawing.Point(8, 44);
			this.CheckBoxBackup.Name = "CheckBoxBackup";
			this.CheckBoxBackup.Size = new System.Drawing.Size(120, 17);
			this.CheckBoxBackup.Text = "Backup";
			this.CheckBoxBackup.UseVisualStyleBackColor = true;
			//
			// GroupBoxSensorLowIsolationMonitoring
			//
			this.GroupBoxSensorLowIsolationMonitoring.Location = new System.Drawing.Point(346, 234);
			this.GroupBoxSensorLowIsolationMonitoring.Name = "GroupBoxSensorLowIsolationMonitoring";
			this.GroupBoxSensorLowIsolationMonitoring.Size = new System.Drawing.Size(338, 48);
			this.GroupBoxSensorLowIsolationMonitoring.TabStop = false;
			this.GroupBoxSensorLowIsolationMonitoring.Text = "Sensor low isolation monitoring";
			//
			// RadioButtonSensorLowIsolationMonitoringDisabled
			//
			this.RadioButtonSensorLowIsolationMonitoringDisabled.AutoSize = true;
			this.RadioButtonSensorLowIsolationMonitoringDisabled.Checked = true;
			this.RadioButtonSensorLowIsolationMonitoringDisabled.Location = new System.Drawing.Point(8, 20);
			this.RadioButtonSensorLowIsolationMonitoringDisabled.Name = "RadioButtonSensorLowIsolationMonitoringDisabled";
			this.RadioButtonSensorLowIsolationMonitoringDisabled.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonSensorLowIsolationMonitoringDisabled.Text = "Disabled";
			this.RadioButtonSensorLowIsolationMonitoringDisabled.UseVisualStyleBackColor = true;
			this.RadioButtonSensorLowIsolationMonitoringDisabled.CheckedChanged += new System.EventHandler(this.RadioButtonSensorLowIsolationMonitoringDisabled_CheckedChanged);
			//
			// RadioButtonSensorLowIsolationMonitoringEnable
			//
			this.RadioButtonSensorLowIsolationMonitoringEnable.AutoSize = true;
			this.RadioButtonSensorLowIsolationMonitoringEnable.Location = new System.Drawing.Point(96, 20);
			this.RadioButtonSensorLowIsolationMonitoringEnable.Name = "RadioButtonSensorLowIsolationMonitoringEnable";
			this.RadioButtonSensorLowIsolationMonitoringEnable.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonSensorLowIsolationMonitoringEnable.Text = "Enabled";
			this.RadioButtonSensorLowIsolationMonitoringEnable.UseVisualStyleBackColor = true;
			this.RadioButtonSensorLowIsolationMonitoringEnable.CheckedChanged += new System.EventHandler(this.RadioButtonSensorLowIsolationMonitoringEnable_CheckedChanged);
			//
			// TextBoxIsolationLimit
			//
			this.TextBoxIsolationLimit.Location = new System.Drawing.Point(220, 18);
			this.TextBoxIsolationLimit.Name = "TextBoxIsolationLimit";
			this.TextBoxIsolationLimit.Size = new System.Drawing.Size(100, 20);
			this.TextBoxIsolationLimit.Enabled = false;
			//
			// GroupBoxSensorAging
			//
			this.GroupBoxSensorAging.Location = new System.Drawing.Point(346, 286);
			this.GroupBoxSensorAging.Name = "GroupBoxSensorAging";
			this.GroupBoxSensorAging.Size = new System.Drawing.Size(338, 48);
			this.GroupBoxSensorAging.TabStop = false;
			this.GroupBoxSensorAging.Text = "Sensor aging";
			//
			// RadioButtonSensorAgingDisabled
			//
			this.RadioButtonSensorAgingDisabled.AutoSize = true;
			this.RadioButtonSensorAgingDisabled.Checked = true;
			this.RadioButtonSensorAgingDisabled.Location = new System.Drawing.Point(8, 20);
			this.RadioButtonSensorAgingDisabled.Name = "RadioButtonSensorAgingDisabled";
			this.RadioButtonSensorAgingDisabled.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonSensorAgingDisabled.Text = "Disabled";
			this.RadioButtonSensorAgingDisabled.UseVisualStyleBackColor = true;
			this.RadioButtonSensorAgingDisabled.CheckedChanged += new System.EventHandler(this.RadioButtonSensorAgingDisabled_CheckedChanged);
			//
			// RadioButtonSensorAgingEnable
			//
			this.RadioButtonSensorAgingEnable.AutoSize = true;
			this.RadioButtonSensorAgingEnable.Location = new System.Drawing.Point(96, 20);
			this.RadioButtonSensorAgingEnable.Name = "RadioButtonSensorAgingEnable";
			this.RadioButtonSensorAgingEnable.Size = new System.Drawing.Size(80, 17);
			this.RadioButtonSensorAgingEnable.Text = "Enabled";
			this.RadioButtonSensorAgingEnable.UseVisualStyleBackColor = true;
			this.RadioButtonSensorAgingEnable.CheckedChanged += new System.EventHandler(this.RadioButtonSensorAgingEnable_CheckedChanged);
			//
			// TextBoxAgingLimit
			//
			this.TextBoxAgingLimit.Location = new System.Drawing.Point(220, 18);
			this.TextBoxAgingLimit.Name = "TextBoxAgingLimit";
			this.TextBoxAgingLimit.Size = new System.Drawing.Size(100, 20);
			this.TextBoxAgingLimit.Enabled = false;
			//
			// GroupBoxOutput
			//
			this.GroupBoxOutput.Location = new System.Drawing.Point(346, 338);
			this.GroupBoxOutput.Name = "GroupBoxOutput";
			this.GroupBoxOutput.Size = new System.Drawing.Size(338, 74);
			this.GroupBoxOutput.TabStop = false;
			this.GroupBoxOutput.Text = "Output";
			//
			// ComboBoxOutput
			//
			this.ComboBoxOutput.FormattingEnabled = true;
			this.ComboBoxOutput.Location = new System.Drawing.Point(8, 18);
			this.ComboBoxOutput.Name = "ComboBoxOutput";
			this.ComboBoxOutput.Size = new System.Drawing.Size(150, 21);
			this.ComboBoxOutput.SelectedIndexChanged += new System.EventHandler(this.ComboBoxOutput_SelectedIndexChanged);
			this.ComboBoxOutput.Items.AddRange(new object[] {"4 - 20 mA", "20 - 4 mA", "Other (mA)"});
			//
			// LabelOutputMinmA
			//
			this.LabelOutputMinmA.AutoSize = true;
			this.LabelOutputMinmA.Location = new System.Drawing.Point(8, 48);
			this.LabelOutputMinmA.Name = "LabelOutputMinmA";
			this.LabelOutputMinmA.Size = new System.Drawing.Size(60, 13);
			this.LabelOutputMinmA.Text = "Min (mA)";
			this.LabelOutputMinmA.ForeColor = System.Drawing.Color.DimGray;
			//
			// TextBoxOutputMinmA
			//
			this.TextBoxOutputMinmA.Location = new System.Drawing.Point(72, 44);
			this.TextBoxOutputMinmA.Name = "TextBoxOutputMinmA";
			this.TextBoxOutputMinmA.Size = new System.Drawing.Size(80, 20);
			this.TextBoxOutputMinmA.Enabled = false;
			//
			// LabelOutputMaxmA
			//
			this.LabelOutputMaxmA.AutoSize = true;
			this.LabelOutputMaxmA.Location = new System.Drawing.Point(170, 48);
			this.LabelOutputMaxmA.Name = "LabelOutputMaxmA";
			this.LabelOutputMaxmA.Size = new System.Drawing.Size(60, 13);
			this.LabelOutputMaxmA.Text = "Max (mA)";
			this.LabelOutputMaxmA.ForeColor = System.Drawing.Color.DimGray;
			//
			// TextBoxOutputMaxmA
			//
			this.TextBoxOutputMaxmA.Location = new System.Drawing.Point(234, 44);
			this.TextBoxOutputMaxmA.Name = "TextBoxOutputMaxmA";
			this.TextBoxOutputMaxmA.Size = new System.Drawing.Size(80, 20);
			this.TextBoxOutputMaxmA.Enabled = false;
			//
			// GroupBoxOutputValue
			//
			this.GroupBoxOutputValue.Location = new System.Drawing.Point(346, 416);
			this.GroupBoxOutputValue.Name = "GroupBoxOutputValue";
			this.GroupBoxOutputValue.Size = new System.Drawing.Size(338, 120);
			this.GroupBoxOutputValue.TabStop = false;
			this.GroupBoxOutputValue.Text = "Output values";
			//
			// LabelRangeValueOut
			//
			this.LabelRangeValueOut.AutoSize = true;
			this.LabelRangeValueOut.Location = new System.Drawing.Point(8, 22);
			this.LabelRangeValueOut.Name = "LabelRangeValueOut";
			this.LabelRangeValueOut.Size = new System.Drawing.Size(100, 13);
			this.LabelRangeValueOut.Text = "Range";
			//
			// TextBoxLowerRangeValueOut
			//
			this.TextBoxLowerRangeValueOut.Location = new System.Drawing.Point(120, 18);
			this.TextBoxLowerRangeValueOut.Name = "TextBoxLowerRangeValueOut";
			this.TextBoxLowerRangeValueOut.Size = new System.Drawing.Size(96, 20);
			this.TextBoxLowerRangeValueOut.TextChanged += new System.EventHandler(this.TextBoxLowerRangeValueOut_TextChanged);
			//
			// TextBoxUpperRangeValueOut
			//
			this.TextBoxUpperRangeValueOut.Location = new System.Drawing.Point(224, 18);
			this.TextBoxUpperRangeValueOut.Name = "TextBoxUpperRangeValueOut";
			this.TextBoxUpperRangeValueOut.Size = new System.Drawing.Size(96, 20);
			this.TextBoxUpperRangeValueOut.TextChanged += new System.EventHandler(this.TextBoxUpperRangeValueOut_TextChanged);
			//
			// LabelAlarmOut
			//
			this.LabelAlarmOut.AutoSize = true;
			this.LabelAlarmOut.Location = new System.Drawing.Point(8, 50);
			this.LabelAlarmOut.Name = "LabelAlarmOut";
			this.LabelAlarmOut.Size = new System.Drawing.Size(100, 13);
			this.LabelAlarmOut.Text = "Alarm";
			//
			// TextBoxLowerAlarmOut
			//
			this.TextBoxLowerAlarmOut.Location = new System.Drawing.Point(120, 46);
			this.TextBoxLowerAlarmOut.Name = "TextBoxLowerAlarmOut";
			this.TextBoxLowerAlarmOut.Size = new System.Drawing.Size(96, 20);
			//
			// TextBoxUpperAlarmOut
			//
			this.TextBoxUpperAlarmOut.Location = new System.Drawing.Point(224, 46);
			this.TextBoxUpperAlarmOut.Name = "TextBoxUpperAlarmOut";
			this.TextBoxUpperAlarmOut.Size = new System.Drawing.Size(96, 20);
			//
			// LabelWarningOut
			//
			this.LabelWarningOut.AutoSize = true;
			this.LabelWarningOut.Location = new System.Drawing.Point(8, 78);
			this.LabelWarningOut.Name = "LabelWarningOut";
			this.LabelWarningOut.Size = new System.Drawing.Size(100, 13);
			this.LabelWarningOut.Text = "Warning";
			//
			// TextBoxLowerWarningOut
			//
			this.TextBoxLowerWarningOut.Location = new System.Drawing.Point(120, 74);
			this.TextBoxLowerWarningOut.Name = "TextBoxLowerWarningOut";
			this.TextBoxLowerWarningOut.Size = new System.Drawing.Size(96, 20);
			//
			// TextBoxUpperWarningOut
			//
			this.TextBoxUpperWarningOut.Location = new System.Drawing.Point(224, 74);
			this.TextBoxUpperWarningOut.Name = "TextBoxUpperWarningOut";
			this.TextBoxUpperWarningOut.Size = new System.Drawing.Size(96, 20);
			//
			// GroupBoxErrorIndication
			//
			this.GroupBoxErrorIndication.Location = new System.Drawing.Point(346, 540);
			this.GroupBoxErrorIndication.Name = "GroupBoxErrorIndication";
			this.GroupBoxErrorIndication.Size = new System.Drawing.Size(338, 80);
			this.GroupBoxErrorIndication.TabStop = false;
			this.GroupBoxErrorIndication.Text = "Sensor error indication";
			//
			// LabelErrorIndication
			//
			this.LabelErrorIndication.AutoSize = true;
			this.LabelErrorIndication.Location = new System.Drawing.Point(8, 22);
			this.LabelErrorIndication.Name = "LabelErrorIndication";
			this.LabelErrorIndication.Size = new System.Drawing.Size(80, 13);
			this.LabelErrorIndication.Text = "Sensor break";
			//
			// ComboBoxErrorIndication
			//
			this.ComboBoxErrorIndication.FormattingEnabled = true;
			this.ComboBoxErrorIndication.Location = new System.Drawing.Point(96, 18);
			this.ComboBoxErrorIndication.Name = "ComboBoxErrorIndication";
			this.ComboBoxErrorIndication.Size = new System.Drawing.Size(110, 21);
			this.ComboBoxErrorIndication.SelectedIndexChanged += new System.EventHandler(this.ComboBoxErrorIndication_SelectedIndexChanged);
			this.ComboBoxErrorIndication.Items.AddRange(new object[] {"Downscale", "Upscale", "Other"});
			//
			// LabelSensorBreak
			//
			this.LabelSensorBreak.AutoSize = true;
			this.LabelSensorBreak.Location = new System.Drawing.Point(214, 22);
			this.LabelSensorBreak.Name = "LabelSensorBreak";
			this.LabelSensorBreak.Size = new System.Drawing.Size(40, 13);
			this.LabelSensorBreak.Text = "mA";
			this.LabelSensorBreak.ForeColor = System.Drawing.Color.DimGray;
			//
			// TextBoxSensorBreak
			//
			this.TextBoxSensorBreak.Location = new System.Drawing.Point(256, 18);
			this.TextBoxSensorBreak.Name = "TextBoxSensorBreak";
			this.TextBoxSensorBreak.Size = new System.Drawing.Size(70, 20);
			this.TextBoxSensorBreak.Enabled = false;
			//
			// LabelSensorShortIndication
			//
			this.LabelSensorShortIndication.AutoSize = true;
			this.LabelSensorShortIndication.Location = new System.Drawing.Point(8, 50);
			this.LabelSensorShortIndication.Name = "LabelSensorShortIndication";
			this.LabelSensorShortIndication.Size = new System.Drawing.Size(80, 13);
			this.LabelSensorShortIndication.Text = "Sensor short";
			//
			// ComboBoxSensorShort
			//
			this.ComboBoxSensorShort.FormattingEnabled = true;
			this.ComboBoxSensorShort.Location = new System.Drawing.Point(96, 46);
			this.ComboBoxSensorShort.Name = "ComboBoxSensorShort";
			this.ComboBoxSensorShort.Size = new System.Drawing.Size(110, 21);
			this.ComboBoxSensorShort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSensorShort_SelectedIndexChanged);
			this.ComboBoxSensorShort.Items.AddRange(new object[] {"Downscale", "Upscale", "Other"});
			//
			// LabelSensorShort
			//
			this.LabelSensorShort.AutoSize = true;
			this.LabelSensorShort.Location = new System.Drawing.Point(214, 50);
			this.LabelSensorShort.Name = "LabelSensorShort";
			this.LabelSensorShort.Size = new System.Drawing.Size(40, 13);
			this.LabelSensorShort.Text = "mA";
			this.LabelSensorShort.ForeColor = System.Drawing.Color.DimGray;
			//
			// TextBoxSensorShort
			//
			this.TextBoxSensorShort.Location = new System.Drawing.Point(256, 46);
			this.TextBoxSensorShort.Name = "TextBoxSensorShort";
			this.TextBoxSensorShort.Size = new System.Drawing.Size(70, 20);
			this.TextBoxSensorShort.Enabled = false;
			//
			// PanelErrorCorrection
			//
			this.PanelErrorCorrection.Location = new System.Drawing.Point(0, 70);
			this.PanelErrorCorrection.Name = "PanelErrorCorrection";
			this.PanelErrorCorrection.Size = new System.Drawing.Size(692, 690);
			this.PanelErrorCorrection.Visible = false;
			//
			// GroupBoxCorrectionType
			//
			this.GroupBoxCorrectionType.Location = new System.Drawing.Point(8, 4);
			this.GroupBoxCorrectionType.Name = "GroupBoxCorrectionType";
			this.GroupBoxCorrectionType.Size = new System.Drawing.Size(676, 48);
			this.GroupBoxCorrectionType.TabStop = false;
			this.GroupBoxCorrectionType.Text = "Correction";
			//
			// RadioButtonSensorErrorCorrection
			//
			this.RadioButtonSensorErrorCorrection.AutoSize = true;
			this.RadioButtonSensorErrorCorrection.Checked = true;
			this.RadioButtonSensorErrorCorrection.Location = new System.Drawing.Point(8, 20);
			this.RadioButtonSensorErrorCorrection.Name = "RadioButtonSensorErrorCorrection";
			this.RadioButtonSensorErrorCorrection.Size = new System.Drawing.Size(160, 17);
			this.RadioButtonSensorErrorCorrection.Text = "Sensor error correction";
			this.RadioButtonSensorErrorCorrection.UseVisualStyleBackColor = true;
			this.RadioButtonSensorErrorCorrection.CheckedChanged += new System.EventHandler(this.RadioButtonSensorErrorCorrection_CheckedChanged);
			//
			// RadioButtonSystemErrorCorrection
			//
			this.RadioButtonSystemErrorCorrection.AutoSize = true;
			this.RadioButtonSystemErrorCorrection.Location = new System.Drawing.Point(200, 20);
			this.RadioButtonSystemErrorCorrection.Name = "RadioButtonSystemErrorCorrection";
			this.RadioButtonSystemErrorCorrection.Size = new System.Drawing.Size(160, 17);
			this.RadioButtonSystemErrorCorrection.Text = "System error correction";
			this.RadioButtonSystemErrorCorrection.UseVisualStyleBackColor = true;
			this.RadioButtonSystemErrorCorrection.CheckedChanged += new System.EventHandler(this.RadioButtonSystemErrorCorrection_CheckedChanged);
			//
			// GroupBoxErrorCorrection1
			//
			this.GroupBoxErrorCorrection1.Location = new System.Drawing.Point(8, 56);
			this.GroupBoxErrorCorrection1.Name = "GroupBoxErrorCorrection1";
			this.GroupBoxErrorCorrection1.Size = new System.Drawing.Size(338, 200);
			this.GroupBoxErrorCorrection1.TabStop = false;
			this.GroupBoxErrorCorrection1.Text = "Channel 1";
			//
			// GroupBoxMaxValueCh1
			//
			this.GroupBoxMaxValueCh1.Location = new System.Drawing.Point(8, 18);
			this.GroupBoxMaxValueCh1.Name = "GroupBoxMaxValueCh1";
			this.GroupBoxMaxValueCh1.Size = new System.Drawing.Size(320, 84);
			this.GroupBoxMaxValueCh1.TabStop = false;
			this.GroupBoxMaxValueCh1.Text = "Max Value °C";
			//
			// GroupBoxMinValueCh1
			//
			this.GroupBoxMinValueCh1.Location = new System.Drawing.Point(8, 106);
			this.GroupBoxMinValueCh1.Name = "GroupBoxMinValueCh1";
			this.GroupBoxMinValueCh1.Size = new System.Drawing.Size(320, 84);
			this.GroupBoxMinValueCh1.TabStop = false;
			this.GroupBoxMinValueCh1.Text = "Min Value °C";
			//
			// LabelCh1mR
			//
			this.LabelCh1mR.AutoSize = true;
			this.LabelCh1mR.Location = new System.Drawing.Point(8, 24);
			this.LabelCh1mR.Name = "LabelCh1mR";
			this.LabelCh1mR.Size = new System.Drawing.Size(180, 13);
			this.LabelCh1mR.Text = "Reference Temperature";
			//
			// TextBoxCh1MaxR
			//
			this.TextBoxCh1MaxR.Location = new System.Drawing.Point(200, 20);
			this.TextBoxCh1MaxR.Name = "TextBoxCh1MaxR";
			this.TextBoxCh1MaxR.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1mM
			//
			this.LabelCh1mM.AutoSize = true;
			this.LabelCh1mM.Location = new System.Drawing.Point(8, 54);
			this.LabelCh1mM.Name = "LabelCh1mM";
			this.LabelCh1mM.Size = new System.Drawing.Size(180, 13);
			this.LabelCh1mM.Text = "Measured Temperature";
			//
			// TextBoxCh1MaxM
			//
			this.TextBoxCh1MaxM.Location = new System.Drawing.Point(200, 50);
			this.TextBoxCh1MaxM.Name = "TextBoxCh1MaxM";
			this.TextBoxCh1MaxM.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1MiR
			//
			this.LabelCh1MiR.AutoSize = true;
			this.LabelCh1MiR.Location = new System.Drawing.Point(8, 24);
			this.LabelCh1MiR.Name = "LabelCh1MiR";
			this.LabelCh1MiR.Size = new System.Drawing.Size(180, 13);
			this.LabelCh1MiR.Text = "Reference Temperature";
			//
			// TextBoxCh1MinR
			//
			this.TextBoxCh1MinR.Location = new System.Drawing.Point(200, 20);
			this.TextBoxCh1MinR.Name = "TextBoxCh1MinR";
			this.TextBoxCh1MinR.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1MiM
			//
			this.LabelCh1MiM.AutoSize = true;
			this.LabelCh1MiM.Location = new System.Drawing.Point(8, 54);
			this.LabelCh1MiM.Name = "LabelCh1MiM";
			this.LabelCh1MiM.Size = new System.Drawing.Size(180, 13);
			this.LabelCh1MiM.Text = "Measured Temperature";
			//
			// TextBoxCh1MinM
			//
			this.TextBoxCh1MinM.Location = new System.Drawing.Point(200, 50);
			this.TextBoxCh1MinM.Name = "TextBoxCh1MinM";
			this.TextBoxCh1MinM.Size = new System.Drawing.Size(110, 20);
			//
			// GroupBoxErrorCorrection2
			//
			this.GroupBoxErrorCorrection2.Location = new System.Drawing.Point(346, 56);
			this.GroupBoxErrorCorrection2.Name = "GroupBoxErrorCorrection2";
			this.GroupBoxErrorCorrection2.Size = new System.Drawing.Size(338, 200);
			this.GroupBoxErrorCorrection2.TabStop = false;
			this.GroupBoxErrorCorrection2.Text = "Channel 2";
			//
			// GroupBoxMaxValueCh2
			//
			this.GroupBoxMaxValueCh2.Location = new System.Drawing.Point(8, 18);
			this.GroupBoxMaxValueCh2.Name = "GroupBoxMaxValueCh2";
			this.GroupBoxMaxValueCh2.Size = new System.Drawing.Size(320, 84);
			this.GroupBoxMaxValueCh2.TabStop = false;
			this.GroupBoxMaxValueCh2.Text = "Max Value °C";
			//
			// GroupBoxMinValueCh2
			//
			this.GroupBoxMinValueCh2.Location = new System.Drawing.Point(8, 106);
			this.GroupBoxMinValueCh2.Name = "GroupBoxMinValueCh2";
			this.GroupBoxMinValueCh2.Size = new System.Drawing.Size(320, 84);
			this.GroupBoxMinValueCh2.TabStop = false;
			this.GroupBoxMinValueCh2.Text = "Min Value °C";
			//
			// LabelCh2MR
			//
			this.LabelCh2MR.AutoSize = true;
			this.LabelCh2MR.Location = new System.Drawing.Point(8, 24);
			this.LabelCh2MR.Name = "LabelCh2MR";
			this.LabelCh2MR.Size = new System.Drawing.Size(180, 13);
			this.LabelCh2MR.Text = "Reference Temperature";
			//
			// TextBoxCh2MaxR
			//
			this.TextBoxCh2MaxR.Location = new System.Drawing.Point(200, 20);
			this.TextBoxCh2MaxR.Name = "TextBoxCh2MaxR";
			this.TextBoxCh2MaxR.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MM
			//
			this.LabelCh2MM.AutoSize = true;
			this.LabelCh2MM.Location = new System.Drawing.Point(8, 54);
			this.LabelCh2MM.Name = "LabelCh2MM";
			this.LabelCh2MM.Size = new System.Drawing.Size(180, 13);
			this.LabelCh2MM.Text = "Measured Temperature";
			//
			// TextBoxCh2MaxM
			//
			this.TextBoxCh2MaxM.Location = new System.Drawing.Point(200, 50);
			this.TextBoxCh2MaxM.Name = "TextBoxCh2MaxM";
			this.TextBoxCh2MaxM.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MiR
			//
			this.LabelCh2MiR.AutoSize = true;
			this.LabelCh2MiR.Location = new System.Drawing.Point(8, 24);
			this.LabelCh2MiR.Name = "LabelCh2MiR";
			this.LabelCh2MiR.Size = new System.Drawing.Size(180, 13);
			this.LabelCh2MiR.Text = "Reference Temperature";
			//
			// TextBoxCh2MinR
			//
			this.TextBoxCh2MinR.Location = new System.Drawing.Point(200, 20);
			this.TextBoxCh2MinR.Name = "TextBoxCh2MinR";
			this.TextBoxCh2MinR.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MiM
			//
			this.LabelCh2MiM.AutoSize = true;
			this.LabelCh2MiM.Location = new System.Drawing.Point(8, 54);
			this.LabelCh2MiM.Name = "LabelCh2MiM";
			this.LabelCh2MiM.Size = new System.Drawing.Size(180, 13);
			this.LabelCh2MiM.Text = "Measured Temperature";
			//
			// TextBoxCh2MinM
			//
			this.TextBoxCh2MinM.Location = new System.Drawing.Point(200, 50);
			this.TextBoxCh2MinM.Name = "TextBoxCh2MinM";
			this.TextBoxCh2MinM.Size = new System.Drawing.Size(110, 20);
			//
			// ButtonOK
			//
			this.ButtonOK.Location = new System.Drawing.Point(8, 264);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(90, 23);
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Location = new System.Drawing.Point(104, 264);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 23);
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			//
			// PanelEnterDatapair
			//
			this.PanelEnterDatapair.Location = new System.Drawing.Point(0, 70);
			this.PanelEnterDatapair.Name = "PanelEnterDatapair";
			this.PanelEnterDatapair.Size = new System.Drawing.Size(692, 690);
			this.PanelEnterDatapair.Visible = false;
			//
			// LabelNoOfDatapair
			//
			this.LabelNoOfDatapair.AutoSize = true;
			this.LabelNoOfDatapair.Location = new System.Drawing.Point(8, 12);
			this.LabelNoOfDatapair.Name = "LabelNoOfDatapair";
			this.LabelNoOfDatapair.Size = new System.Drawing.Size(120, 13);
			this.LabelNoOfDatapair.Text = "Number of datapairs";
			//
			// TextBoxNoOfDatapair
			//
			this.TextBoxNoOfDatapair.Location = new System.Drawing.Point(134, 8);
			this.TextBoxNoOfDatapair.Name = "TextBoxNoOfDatapair";
			this.TextBoxNoOfDatapair.Size = new System.Drawing.Size(50, 20);
			this.TextBoxNoOfDatapair.LostFocus += new System.EventHandler(this.TextBoxNoOfDatapair_LostFocus);
			//
			// ButtonApplyNoOfChannel
			//
			this.ButtonApplyNoOfChannel.Location = new System.Drawing.Point(190, 7);
			this.ButtonApplyNoOfChannel.Name = "ButtonApplyNoOfChannel";
			this.ButtonApplyNoOfChannel.Size = new System.Drawing.Size(80, 23);
			this.ButtonApplyNoOfChannel.Text = "Apply";
			this.ButtonApplyNoOfChannel.Click += new System.EventHandler(this.ButtonApplyNoOfChannel_Click);
			//
			// ButtonOkDataPair
			//
			this.ButtonOkDataPair.Location = new System.Drawing.Point(500, 7);
			this.ButtonOkDataPair.Name = "ButtonOkDataPair";
			this.ButtonOkDataPair.Size = new System.Drawing.Size(80, 23);
			this.ButtonOkDataPair.Text = "OK";
			this.ButtonOkDataPair.Click += new System.EventHandler(this.ButtonOkDataPair_Click);
			//
			// ButtonCancelDatapair
			//
			this.ButtonCancelDatapair.Location = new System.Drawing.Point(586, 7);
			this.ButtonCancelDatapair.Name = "ButtonCancelDatapair";
			this.ButtonCancelDatapair.Size = new System.Drawing.Size(80, 23);
			this.ButtonCancelDatapair.Text = "Cancel";
			this.ButtonCancelDatapair.Click += new System.EventHandler(this.ButtonCancelDatapair_Click);
			//
			// LabelPanelDataPairUnitColumn1
			//
			this.LabelPanelDataPairUnitColumn1.AutoSize = true;
			this.LabelPanelDataPairUnitColumn1.Location = new System.Drawing.Point(32, 40);
			this.LabelPanelDataPairUnitColumn1.Name = "LabelPanelDataPairUnitColumn1";
			this.LabelPanelDataPairUnitColumn1.Size = new System.Drawing.Size(50, 13);
			this.LabelPanelDataPairUnitColumn1.Text = "°C";
			//
			// LabelSecondList1
			//
			this.LabelSecondList1.AutoSize = true;
			this.LabelSecondList1.Location = new System.Drawing.Point(88, 40);
			this.LabelSecondList1.Name = "LabelSecondList1";
			this.LabelSecondList1.Size = new System.Drawing.Size(50, 13);
			this.LabelSecondList1.Text = "Ohm";
			//
			// LabelNo1
			//
			this.LabelNo1.AutoSize = true;
			this.LabelNo1.Location = new System.Drawing.Point(8, 62);
			this.LabelNo1.Name = "LabelNo1";
			this.LabelNo1.Size = new System.Drawing.Size(22, 13);
			this.LabelNo1.Text = "1";
			//
			// TextBoxNo1_1
			//
			this.TextBoxNo1_1.Location = new System.Drawing.Point(32, 58);
			this.TextBoxNo1_1.Name = "TextBoxNo1_1";
			this.TextBoxNo1_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo1_2
			//
			this.TextBoxNo1_2.Location = new System.Drawing.Point(88, 58);
			this.TextBoxNo1_2.Name = "TextBoxNo1_2";
			this.TextBoxNo1_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo2
			//
			this.LabelNo2.AutoSize = true;
			this.LabelNo2.Location = new System.Drawing.Point(8, 86);
			this.LabelNo2.Name = "LabelNo2";
			this.LabelNo2.Size = new System.Drawing.Size(22, 13);
			this.LabelNo2.Text = "2";
			//
			// TextBoxNo2_1
			//
			this.TextBoxNo2_1.Location = new System.Drawing.Point(32, 82);
			this.TextBoxNo2_1.Name = "TextBoxNo2_1";
			this.TextBoxNo2_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo2_2
			//
			this.TextBoxNo2_2.Location = new System.Drawing.Point(88, 82);
			this.TextBoxNo2_2.Name = "TextBoxNo2_2";
			this.TextBoxNo2_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo3
			//
			this.LabelNo3.AutoSize = true;
			this.LabelNo3.Location = new System.Drawing.Point(8, 110);
			this.LabelNo3.Name = "LabelNo3";
			this.LabelNo3.Size = new System.Drawing.Size(22, 13);
			this.LabelNo3.Text = "3";
			//
			// TextBoxNo3_1
			//
			this.TextBoxNo3_1.Location = new System.Drawing.Point(32, 106);
			this.TextBoxNo3_1.Name = "TextBoxNo3_1";
			this.TextBoxNo3_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo3_2
			//
			this.TextBoxNo3_2.Location = new System.Drawing.Point(88, 106);
			this.TextBoxNo3_2.Name = "TextBoxNo3_2";
			this.TextBoxNo3_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo4
			//
			this.LabelNo4.AutoSize = true;
			this.LabelNo4.Location = new System.Drawing.Point(8, 134);
			this.LabelNo4.Name = "LabelNo4";
			this.LabelNo4.Size = new System.Drawing.Size(22, 13);
			this.LabelNo4.Text = "4";
			//
			// TextBoxNo4_1
			//
			this.TextBoxNo4_1.Location = new System.Drawing.Point(32, 130);
			this.TextBoxNo4_1.Name = "TextBoxNo4_1";
			this.TextBoxNo4_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo4_2
			//
			this.TextBoxNo4_2.Location = new System.Drawing.Point(88, 130);
			this.TextBoxNo4_2.Name = "TextBoxNo4_2";
			this.TextBoxNo4_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo5
			//
			this.LabelNo5.AutoSize = true;
			this.LabelNo5.Location = new System.Drawing.Point(8, 158);
			this.LabelNo5.Name = "LabelNo5";
			this.LabelNo5.Size = new System.Drawing.Size(22, 13);
			this.LabelNo5.Text = "5";
			//
			// TextBoxNo5_1
			//
			this.TextBoxNo5_1.Location = new System.Drawing.Point(32, 154);
			this.TextBoxNo5_1.Name = "TextBoxNo5_1";
			this.TextBoxNo5_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo5_2
			//
			this.TextBoxNo5_2.Location = new System.Drawing.Point(88, 154);
			this.TextBoxNo5_2.Name = "TextBoxNo5_2";
			this.TextBoxNo5_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo6
			//
			this.LabelNo6.AutoSize = true;
			this.LabelNo6.Location = new System.Drawing.Point(8, 182);
			this.LabelNo6.Name = "LabelNo6";
			this.LabelNo6.Size = new System.Drawing.Size(22, 13);
			this.LabelNo6.Text = "6";
			//
			// TextBoxNo6_1
			//
			this.TextBoxNo6_1.Location = new System.Drawing.Point(32, 178);
			this.TextBoxNo6_1.Name = "TextBoxNo6_1";
			this.TextBoxNo6_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo6_2
			//
			this.TextBoxNo6_2.Location = new System.Drawing.Point(88, 178);
			this.TextBoxNo6_2.Name = "TextBoxNo6_2";
			this.TextBoxNo6_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo7
			//
			this.LabelNo7.AutoSize = true;
			this.LabelNo7.Location = new System.Drawing.Point(8, 206);
			this.LabelNo7.Name = "LabelNo7";
			this.LabelNo7.Size = new System.Drawing.Size(22, 13);
			this.LabelNo7.Text = "7";
			//
			// TextBoxNo7_1
			//
			this.TextBoxNo7_1.Location = new System.Drawing.Point(32, 202);
			this.TextBoxNo7_1.Name = "TextBoxNo7_1";
			this.TextBoxNo7_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo7_2
			//
			this.TextBoxNo7_2.Location = new System.Drawing.Point(88, 202);
			this.TextBoxNo7_2.Name = "TextBoxNo7_2";
			this.TextBoxNo7_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo8
			//
			this.LabelNo8.AutoSize = true;
			this.LabelNo8.Location = new System.Drawing.Point(8, 230);
			this.LabelNo8.Name = "LabelNo8";
			this.LabelNo8.Size = new System.Drawing.Size(22, 13);
			this.LabelNo8.Text = "8";
			//
			// TextBoxNo8_1
			//
			this.TextBoxNo8_1.Location = new System.Drawing.Point(32, 226);
			this.TextBoxNo8_1.Name = "TextBoxNo8_1";
			this.TextBoxNo8_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo8_2
			//
			this.TextBoxNo8_2.Location = new System.Drawing.Point(88, 226);
			this.TextBoxNo8_2.Name = "TextBoxNo8_2";
			this.TextBoxNo8_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo9
			//
			this.LabelNo9.AutoSize = true;
			this.LabelNo9.Location = new System.Drawing.Point(8, 254);
			this.LabelNo9.Name = "LabelNo9";
			this.LabelNo9.Size = new System.Drawing.Size(22, 13);
			this.LabelNo9.Text = "9";
			//
			// TextBoxNo9_1
			//
			this.TextBoxNo9_1.Location = new System.Drawing.Point(32, 250);
			this.TextBoxNo9_1.Name = "TextBoxNo9_1";
			this.TextBoxNo9_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo9_2
			//
			this.TextBoxNo9_2.Location = new System.Drawing.Point(88, 250);
			this.TextBoxNo9_2.Name = "TextBoxNo9_2";
			this.TextBoxNo9_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo10
			//
			this.LabelNo10.AutoSize = true;
			this.LabelNo10.Location = new System.Drawing.Point(8, 278);
			this.LabelNo10.Name = "LabelNo10";
			this.LabelNo10.Size = new System.Drawing.Size(22, 13);
			this.LabelNo10.Text = "10";
			//
			// TextBoxNo10_1
			//
			this.TextBoxNo10_1.Location = new System.Drawing.Point(32, 274);
			this.TextBoxNo10_1.Name = "TextBoxNo10_1";
			this.TextBoxNo10_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo10_2
			//
			this.TextBoxNo10_2.Location = new System.Drawing.Point(88, 274);
			this.TextBoxNo10_2.Name = "TextBoxNo10_2";
			this.TextBoxNo10_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelPanelDataPairUnitColumn2
			//
			this.LabelPanelDataPairUnitColumn2.AutoSize = true;
			this.LabelPanelDataPairUnitColumn2.Location = new System.Drawing.Point(168, 40);
			this.LabelPanelDataPairUnitColumn2.Name = "LabelPanelDataPairUnitColumn2";
			this.LabelPanelDataPairUnitColumn2.Size = new System.Drawing.Size(50, 13);
			this.LabelPanelDataPairUnitColumn2.Text = "°C";
			//
			// LabelSecondList2
			//
			this.LabelSecondList2.AutoSize = true;
			this.LabelSecondList2.Location = new System.Drawing.Point(224, 40);
			this.LabelSecondList2.Name = "LabelSecondList2";
			this.LabelSecondList2.Size = new System.Drawing.Size(50, 13);
			this.LabelSecondList2.Text = "Ohm";
			//
			// LabelNo11
			//
			this.LabelNo11.AutoSize = true;
			this.LabelNo11.Location = new System.Drawing.Point(144, 62);
			this.LabelNo11.Name = "LabelNo11";
			this.LabelNo11.Size = new System.Drawing.Size(22, 13);
			this.LabelNo11.Text = "11";
			//
			// TextBoxNo11_1
			//
			this.TextBoxNo11_1.Location = new System.Drawing.Point(168, 58);
			this.TextBoxNo11_1.Name = "TextBoxNo11_1";
			this.TextBoxNo11_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo11_2
			//
			this.TextBoxNo11_2.Location = new System.Drawing.Point(224, 58);
			this.TextBoxNo11_2.Name = "TextBoxNo11_2";
			this.TextBoxNo11_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo12
			//
			this.LabelNo12.AutoSize = true;
			this.LabelNo12.Location = new System.Drawing.Point(144, 86);
			this.LabelNo12.Name = "LabelNo12";
			this.LabelNo12.Size = new System.Drawing.Size(22, 13);
			this.LabelNo12.Text = "12";
			//
			// TextBoxNo12_1
			//
			this.TextBoxNo12_1.Location = new System.Drawing.Point(168, 82);
			this.TextBoxNo12_1.Name = "TextBoxNo12_1";
			this.TextBoxNo12_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo12_2
			//
			this.TextBoxNo12_2.Location = new System.Drawing.Point(224, 82);
			this.TextBoxNo12_2.Name = "TextBoxNo12_2";
			this.TextBoxNo12_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo13
			//
			this.LabelNo13.AutoSize = true;
			this.LabelNo13.Location = new System.Drawing.Point(144, 110);
			this.LabelNo13.Name = "LabelNo13";
			this.LabelNo13.Size = new System.Drawing.Size(22, 13);
			this.LabelNo13.Text = "13";
			//
			// TextBoxNo13_1
			//
			this.TextBoxNo13_1.Location = new System.Drawing.Point(168, 106);
			this.TextBoxNo13_1.Name = "TextBoxNo13_1";
			this.TextBoxNo13_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo13_2
			//
			this.TextBoxNo13_2.Location = new System.Drawing.Point(224, 106);
			this.TextBoxNo13_2.Name = "TextBoxNo13_2";
			this.TextBoxNo13_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo14
			//
			this.LabelNo14.AutoSize = true;
			this.LabelNo14.Location = new System.Drawing.Point(144, 134);
			this.LabelNo14.Name = "LabelNo14";
			this.LabelNo14.Size = new System.Drawing.Size(22, 13);
			this.LabelNo14.Text = "14";
			//
			// TextBoxNo14_1
			//
			this.TextBoxNo14_1.Location = new System.Drawing.Point(168, 130);
			this.TextBoxNo14_1.Name = "TextBoxNo14_1";
			this.TextBoxNo14_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo14_2
			//
			this.TextBoxNo14_2.Location = new System.Drawing.Point(224, 130);
			this.TextBoxNo14_2.Name = "TextBoxNo14_2";
			this.TextBoxNo14_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo15
			//
			this.LabelNo15.AutoSize = true;
			this.LabelNo15.Location = new System.Drawing.Point(144, 158);
			this.LabelNo15.Name = "LabelNo15";
			this.LabelNo15.Size = new System.Drawing.Size(22, 13);
			this.LabelNo15.Text = "15";
			//
			// TextBoxNo15_1
			//
			this.TextBoxNo15_1.Location = new System.Drawing.Point(168, 154);
			this.TextBoxNo15_1.Name = "TextBoxNo15_1";
			this.TextBoxNo15_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo15_2
			//
			this.TextBoxNo15_2.Location = new System.Drawing.Point(224, 154);
			this.TextBoxNo15_2.Name = "TextBoxNo15_2";
			this.TextBoxNo15_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo16
			//
			this.LabelNo16.AutoSize = true;
			this.LabelNo16.Location = new System.Drawing.Point(144, 182);
			this.LabelNo16.Name = "LabelNo16";
			this.LabelNo16.Size = new System.Drawing.Size(22, 13);
			this.LabelNo16.Text = "16";
			//
			// TextBoxNo16_1
			//
			this.TextBoxNo16_1.Location = new System.Drawing.Point(168, 178);
			this.TextBoxNo16_1.Name = "TextBoxNo16_1";
			this.TextBoxNo16_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo16_2
			//
			this.TextBoxNo16_2.Location = new System.Drawing.Point(224, 178);
			this.TextBoxNo16_2.Name = "TextBoxNo16_2";
			this.TextBoxNo16_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo17
			//
			this.LabelNo17.AutoSize = true;
			this.LabelNo17.Location = new System.Drawing.Point(144, 206);
			this.LabelNo17.Name = "LabelNo17";
			this.LabelNo17.Size = new System.Drawing.Size(22, 13);
			this.LabelNo17.Text = "17";
			//
			// TextBoxNo17_1
			//
			this.TextBoxNo17_1.Location = new System.Drawing.Point(168, 202);
			this.TextBoxNo17_1.Name = "TextBoxNo17_1";
			this.TextBoxNo17_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo17_2
			//
			this.TextBoxNo17_2.Location = new System.Drawing.Point(224, 202);
			this.TextBoxNo17_2.Name = "TextBoxNo17_2";
			this.TextBoxNo17_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo18
			//
			this.LabelNo18.AutoSize = true;
			this.LabelNo18.Location = new System.Drawing.Point(144, 230);
			this.LabelNo18.Name = "LabelNo18";
			this.LabelNo18.Size = new System.Drawing.Size(22, 13);
			this.LabelNo18.Text = "18";
			//
			// TextBoxNo18_1
			//
			this.TextBoxNo18_1.Location = new System.Drawing.Point(168, 226);
			this.TextBoxNo18_1.Name = "TextBoxNo18_1";
			this.TextBoxNo18_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo18_2
			//
			this.TextBoxNo18_2.Location = new System.Drawing.Point(224, 226);
			this.TextBoxNo18_2.Name = "TextBoxNo18_2";
			this.TextBoxNo18_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo19
			//
			this.LabelNo19.AutoSize = true;
			this.LabelNo19.Location = new System.Drawing.Point(144, 254);
			this.LabelNo19.Name = "LabelNo19";
			this.LabelNo19.Size = new System.Drawing.Size(22, 13);
			this.LabelNo19.Text = "19";
			//
			// TextBoxNo19_1
			//
			this.TextBoxNo19_1.Location = new System.Drawing.Point(168, 250);
			this.TextBoxNo19_1.Name = "TextBoxNo19_1";
			this.TextBoxNo19_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo19_2
			//
			this.TextBoxNo19_2.Location = new System.Drawing.Point(224, 250);
			this.TextBoxNo19_2.Name = "TextBoxNo19_2";
			this.TextBoxNo19_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo20
			//
			this.LabelNo20.AutoSize = true;
			this.LabelNo20.Location = new System.Drawing.Point(144, 278);
			this.LabelNo20.Name = "LabelNo20";
			this.LabelNo20.Size = new System.Drawing.Size(22, 13);
			this.LabelNo20.Text = "20";
			//
			// TextBoxNo20_1
			//
			this.TextBoxNo20_1.Location = new System.Drawing.Point(168, 274);
			this.TextBoxNo20_1.Name = "TextBoxNo20_1";
			this.TextBoxNo20_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo20_2
			//
			this.TextBoxNo20_2.Location = new System.Drawing.Point(224, 274);
			this.TextBoxNo20_2.Name = "TextBoxNo20_2";
			this.TextBoxNo20_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelPanelDataPairUnitColumn3
			//
			this.LabelPanelDataPairUnitColumn3.AutoSize = true;
			this.LabelPanelDataPairUnitColumn3.Location = new System.Drawing.Point(304, 40);
			this.LabelPanelDataPairUnitColumn3.Name = "LabelPanelDataPairUnitColumn3";
			this.LabelPanelDataPairUnitColumn3.Size = new System.Drawing.Size(50, 13);
			this.LabelPanelDataPairUnitColumn3.Text = "°C";
			//
			// LabelSecondList3
			//
			this.LabelSecondList3.AutoSize = true;
			this.LabelSecondList3.Location = new System.Drawing.Point(360, 40);
			this.LabelSecondList3.Name = "LabelSecondList3";
			this.LabelSecondList3.Size = new System.Drawing.Size(50, 13);
			this.LabelSecondList3.Text = "Ohm";
			//
			// LabelNo21
			//
			this.LabelNo21.AutoSize = true;
			this.LabelNo21.Location = new System.Drawing.Point(280, 62);
			this.LabelNo21.Name = "LabelNo21";
			this.LabelNo21.Size = new System.Drawing.Size(22, 13);
			this.LabelNo21.Text = "21";
			//
			// TextBoxNo21_1
			//
			this.TextBoxNo21_1.Location = new System.Drawing.Point(304, 58);
			this.TextBoxNo21_1.Name = "TextBoxNo21_1";
			this.TextBoxNo21_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo21_2
			//
			this.TextBoxNo21_2.Location = new System.Drawing.Point(360, 58);
			this.TextBoxNo21_2.Name = "TextBoxNo21_2";
			this.TextBoxNo21_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo22
			//
			this.LabelNo22.AutoSize = true;
			this.LabelNo22.Location = new System.Drawing.Point(280, 86);
			this.LabelNo22.Name = "LabelNo22";
			this.LabelNo22.Size = new System.Drawing.Size(22, 13);
			this.LabelNo22.Text = "22";
			//
			// TextBoxNo22_1
			//
			this.TextBoxNo22_1.Location = new System.Drawing.Point(304, 82);
			this.TextBoxNo22_1.Name = "TextBoxNo22_1";
			this.TextBoxNo22_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo22_2
			//
			this.TextBoxNo22_2.Location = new System.Drawing.Point(360, 82);
			this.TextBoxNo22_2.Name = "TextBoxNo22_2";
			this.TextBoxNo22_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo23
			//
			this.LabelNo23.AutoSize = true;
			this.LabelNo23.Location = new System.Drawing.Point(280, 110);
			this.LabelNo23.Name = "LabelNo23";
			this.LabelNo23.Size = new System.Drawing.Size(22, 13);
			this.LabelNo23.Text = "23";
			//
			// TextBoxNo23_1
			//
			this.TextBoxNo23_1.Location = new System.Drawing.Point(304, 106);
			this.TextBoxNo23_1.Name = "TextBoxNo23_1";
			this.TextBoxNo23_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo23_2
			//
			this.TextBoxNo23_2.Location = new System.Drawing.Point(360, 106);
			this.TextBoxNo23_2.Name = "TextBoxNo23_2";
			this.TextBoxNo23_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo24
			//
			this.LabelNo24.AutoSize = true;
			this.LabelNo24.Location = new System.Drawing.Point(280, 134);
			this.LabelNo24.Name = "LabelNo24";
			this.LabelNo24.Size = new System.Drawing.Size(22, 13);
			this.LabelNo24.Text = "24";
			//
			// TextBoxNo24_1
			//
			this.TextBoxNo24_1.Location = new System.Drawing.Point(304, 130);
			this.TextBoxNo24_1.Name = "TextBoxNo24_1";
			this.TextBoxNo24_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo24_2
			//
			this.TextBoxNo24_2.Location = new System.Drawing.Point(360, 130);
			this.TextBoxNo24_2.Name = "TextBoxNo24_2";
			this.TextBoxNo24_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo25
			//
			this.LabelNo25.AutoSize = true;
			this.LabelNo25.Location = new System.Drawing.Point(280, 158);
			this.LabelNo25.Name = "LabelNo25";
			this.LabelNo25.Size = new System.Drawing.Size(22, 13);
			this.LabelNo25.Text = "25";
			//
			// TextBoxNo25_1
			//
			this.TextBoxNo25_1.Location = new System.Drawing.Point(304, 154);
			this.TextBoxNo25_1.Name = "TextBoxNo25_1";
			this.TextBoxNo25_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo25_2
			//
			this.TextBoxNo25_2.Location = new System.Drawing.Point(360, 154);
			this.TextBoxNo25_2.Name = "TextBoxNo25_2";
			this.TextBoxNo25_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo26
			//
			this.LabelNo26.AutoSize = true;
			this.LabelNo26.Location = new System.Drawing.Point(280, 182);
			this.LabelNo26.Name = "LabelNo26";
			this.LabelNo26.Size = new System.Drawing.Size(22, 13);
			this.LabelNo26.Text = "26";
			//
			// TextBoxNo26_1
			//
			this.TextBoxNo26_1.Location = new System.Drawing.Point(304, 178);
			this.TextBoxNo26_1.Name = "TextBoxNo26_1";
			this.TextBoxNo26_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo26_2
			//
			this.TextBoxNo26_2.Location = new System.Drawing.Point(360, 178);
			this.TextBoxNo26_2.Name = "TextBoxNo26_2";
			this.TextBoxNo26_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo27
			//
			this.LabelNo27.AutoSize = true;
			this.LabelNo27.Location = new System.Drawing.Point(280, 206);
			this.LabelNo27.Name = "LabelNo27";
			this.LabelNo27.Size = new System.Drawing.Size(22, 13);
			this.LabelNo27.Text = "27";
			//
			// TextBoxNo27_1
			//
			this.TextBoxNo27_1.Location = new System.Drawing.Point(304, 202);
			this.TextBoxNo27_1.Name = "TextBoxNo27_1";
			this.TextBoxNo27_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo27_2
			//
			this.TextBoxNo27_2.Location = new System.Drawing.Point(360, 202);
			this.TextBoxNo27_2.Name = "TextBoxNo27_2";
			this.TextBoxNo27_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo28
			//
			this.LabelNo28.AutoSize = true;
			this.LabelNo28.Location = new System.Drawing.Point(280, 230);
			this.LabelNo28.Name = "LabelNo28";
			this.LabelNo28.Size = new System.Drawing.Size(22, 13);
			this.LabelNo28.Text = "28";
			//
			// TextBoxNo28_1
			//
			this.TextBoxNo28_1.Location = new System.Drawing.Point(304, 226);
			this.TextBoxNo28_1.Name = "TextBoxNo28_1";
			this.TextBoxNo28_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo28_2
			//
			this.TextBoxNo28_2.Location = new System.Drawing.Point(360, 226);
			this.TextBoxNo28_2.Name = "TextBoxNo28_2";
			this.TextBoxNo28_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo29
			//
			this.LabelNo29.AutoSize = true;
			this.LabelNo29.Location = new System.Drawing.Point(280, 254);
			this.LabelNo29.Name = "LabelNo29";
			this.LabelNo29.Size = new System.Drawing.Size(22, 13);
			this.LabelNo29.Text = "29";
			//
			// TextBoxNo29_1
			//
			this.TextBoxNo29_1.Location = new System.Drawing.Point(304, 250);
			this.TextBoxNo29_1.Name = "TextBoxNo29_1";
			this.TextBoxNo29_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo29_2
			//
			this.TextBoxNo29_2.Location = new System.Drawing.Point(360, 250);
			this.TextBoxNo29_2.Name = "TextBoxNo29_2";
			this.TextBoxNo29_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo30
			//
			this.LabelNo30.AutoSize = true;
			this.LabelNo30.Location = new System.Drawing.Point(280, 278);
			this.LabelNo30.Name = "LabelNo30";
			this.LabelNo30.Size = new System.Drawing.Size(22, 13);
			this.LabelNo30.Text = "30";
			//
			// TextBoxNo30_1
			//
			this.TextBoxNo30_1.Location = new System.Drawing.Point(304, 274);
			this.TextBoxNo30_1.Name = "TextBoxNo30_1";
			this.TextBoxNo30_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo30_2
			//
			this.TextBoxNo30_2.Location = new System.Drawing.Point(360, 274);
			this.TextBoxNo30_2.Name = "TextBoxNo30_2";
			this.TextBoxNo30_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelPanelDataPairUnitColumn4
			//
			this.LabelPanelDataPairUnitColumn4.AutoSize = true;
			this.LabelPanelDataPairUnitColumn4.Location = new System.Drawing.Point(440, 40);
			this.LabelPanelDataPairUnitColumn4.Name = "LabelPanelDataPairUnitColumn4";
			this.LabelPanelDataPairUnitColumn4.Size = new System.Drawing.Size(50, 13);
			this.LabelPanelDataPairUnitColumn4.Text = "°C";
			//
			// LabelSecondList4
			//
			this.LabelSecondList4.AutoSize = true;
			this.LabelSecondList4.Location = new System.Drawing.Point(496, 40);
			this.LabelSecondList4.Name = "LabelSecondList4";
			this.LabelSecondList4.Size = new System.Drawing.Size(50, 13);
			this.LabelSecondList4.Text = "Ohm";
			//
			// LabelNo31
			//
			this.LabelNo31.AutoSize = true;
			this.LabelNo31.Location = new System.Drawing.Point(416, 62);
			this.LabelNo31.Name = "LabelNo31";
			this.LabelNo31.Size = new System.Drawing.Size(22, 13);
			this.LabelNo31.Text = "31";
			//
			// TextBoxNo31_1
			//
			this.TextBoxNo31_1.Location = new System.Drawing.Point(440, 58);
			this.TextBoxNo31_1.Name = "TextBoxNo31_1";
			this.TextBoxNo31_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo31_2
			//
			this.TextBoxNo31_2.Location = new System.Drawing.Point(496, 58);
			this.TextBoxNo31_2.Name = "TextBoxNo31_2";
			this.TextBoxNo31_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo32
			//
			this.LabelNo32.AutoSize = true;
			this.LabelNo32.Location = new System.Drawing.Point(416, 86);
			this.LabelNo32.Name = "LabelNo32";
			this.LabelNo32.Size = new System.Drawing.Size(22, 13);
			this.LabelNo32.Text = "32";
			//
			// TextBoxNo32_1
			//
			this.TextBoxNo32_1.Location = new System.Drawing.Point(440, 82);
			this.TextBoxNo32_1.Name = "TextBoxNo32_1";
			this.TextBoxNo32_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo32_2
			//
			this.TextBoxNo32_2.Location = new System.Drawing.Point(496, 82);
			this.TextBoxNo32_2.Name = "TextBoxNo32_2";
			this.TextBoxNo32_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo33
			//
			this.LabelNo33.AutoSize = true;
			this.LabelNo33.Location = new System.Drawing.Point(416, 110);
			this.LabelNo33.Name = "LabelNo33";
			this.LabelNo33.Size = new System.Drawing.Size(22, 13);
			this.LabelNo33.Text = "33";
			//
			// TextBoxNo33_1
			//
			this.TextBoxNo33_1.Location = new System.Drawing.Point(440, 106);
			this.TextBoxNo33_1.Name = "TextBoxNo33_1";
			this.TextBoxNo33_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo33_2
			//
			this.TextBoxNo33_2.Location = new System.Drawing.Point(496, 106);
			this.TextBoxNo33_2.Name = "TextBoxNo33_2";
			this.TextBoxNo33_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo34
			//
			this.LabelNo34.AutoSize = true;
			this.LabelNo34.Location = new System.Drawing.Point(416, 134);
			this.LabelNo34.Name = "LabelNo34";
			this.LabelNo34.Size = new System.Drawing.Size(22, 13);
			this.LabelNo34.Text = "34";
			//
			// TextBoxNo34_1
			//
			this.TextBoxNo34_1.Location = new System.Drawing.Point(440, 130);
			this.TextBoxNo34_1.Name = "TextBoxNo34_1";
			this.TextBoxNo34_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo34_2
			//
			this.TextBoxNo34_2.Location = new System.Drawing.Point(496, 130);
			this.TextBoxNo34_2.Name = "TextBoxNo34_2";
			this.TextBoxNo34_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo35
			//
			this.LabelNo35.AutoSize = true;
			this.LabelNo35.Location = new System.Drawing.Point(416, 158);
			this.LabelNo35.Name = "LabelNo35";
			this.LabelNo35.Size = new System.Drawing.Size(22, 13);
			this.LabelNo35.Text = "35";
			//
			// TextBoxNo35_1
			//
			this.TextBoxNo35_1.Location = new System.Drawing.Point(440, 154);
			this.TextBoxNo35_1.Name = "TextBoxNo35_1";
			this.TextBoxNo35_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo35_2
			//
			this.TextBoxNo35_2.Location = new System.Drawing.Point(496, 154);
			this.TextBoxNo35_2.Name = "TextBoxNo35_2";
			this.TextBoxNo35_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo36
			//
			this.LabelNo36.AutoSize = true;
			this.LabelNo36.Location = new System.Drawing.Point(416, 182);
			this.LabelNo36.Name = "LabelNo36";
			this.LabelNo36.Size = new System.Drawing.Size(22, 13);
			this.LabelNo36.Text = "36";
			//
			// TextBoxNo36_1
			//
			this.TextBoxNo36_1.Location = new System.Drawing.Point(440, 178);
			this.TextBoxNo36_1.Name = "TextBoxNo36_1";
			this.TextBoxNo36_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo36_2
			//
			this.TextBoxNo36_2.Location = new System.Drawing.Point(496, 178);
			this.TextBoxNo36_2.Name = "TextBoxNo36_2";
			this.TextBoxNo36_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo37
			//
			this.LabelNo37.AutoSize = true;
			this.LabelNo37.Location = new System.Drawing.Point(416, 206);
			this.LabelNo37.Name = "LabelNo37";
			this.LabelNo37.Size = new System.Drawing.Size(22, 13);
			this.LabelNo37.Text = "37";
			//
			// TextBoxNo37_1
			//
			this.TextBoxNo37_1.Location = new System.Drawing.Point(440, 202);
			this.TextBoxNo37_1.Name = "TextBoxNo37_1";
			this.TextBoxNo37_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo37_2
			//
			this.TextBoxNo37_2.Location = new System.Drawing.Point(496, 202);
			this.TextBoxNo37_2.Name = "TextBoxNo37_2";
			this.TextBoxNo37_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo38
			//
			this.LabelNo38.AutoSize = true;
			this.LabelNo38.Location = new System.Drawing.Point(416, 230);
			this.LabelNo38.Name = "LabelNo38";
			this.LabelNo38.Size = new System.Drawing.Size(22, 13);
			this.LabelNo38.Text = "38";
			//
			// TextBoxNo38_1
			//
			this.TextBoxNo38_1.Location = new System.Drawing.Point(440, 226);
			this.TextBoxNo38_1.Name = "TextBoxNo38_1";
			this.TextBoxNo38_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo38_2
			//
			this.TextBoxNo38_2.Location = new System.Drawing.Point(496, 226);
			this.TextBoxNo38_2.Name = "TextBoxNo38_2";
			this.TextBoxNo38_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo39
			//
			this.LabelNo39.AutoSize = true;
			this.LabelNo39.Location = new System.Drawing.Point(416, 254);
			this.LabelNo39.Name = "LabelNo39";
			this.LabelNo39.Size = new System.Drawing.Size(22, 13);
			this.LabelNo39.Text = "39";
			//
			// TextBoxNo39_1
			//
			this.TextBoxNo39_1.Location = new System.Drawing.Point(440, 250);
			this.TextBoxNo39_1.Name = "TextBoxNo39_1";
			this.TextBoxNo39_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo39_2
			//
			this.TextBoxNo39_2.Location = new System.Drawing.Point(496, 250);
			this.TextBoxNo39_2.Name = "TextBoxNo39_2";
			this.TextBoxNo39_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo40
			//
			this.LabelNo40.AutoSize = true;
			this.LabelNo40.Location = new System.Drawing.Point(416, 278);
			this.LabelNo40.Name = "LabelNo40";
			this.LabelNo40.Size = new System.Drawing.Size(22, 13);
			this.LabelNo40.Text = "40";
			//
			// TextBoxNo40_1
			//
			this.TextBoxNo40_1.Location = new System.Drawing.Point(440, 274);
			this.TextBoxNo40_1.Name = "TextBoxNo40_1";
			this.TextBoxNo40_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo40_2
			//
			this.TextBoxNo40_2.Location = new System.Drawing.Point(496, 274);
			this.TextBoxNo40_2.Name = "TextBoxNo40_2";
			this.TextBoxNo40_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelPanelDataPairUnitColumn5
			//
			this.LabelPanelDataPairUnitColumn5.AutoSize = true;
			this.LabelPanelDataPairUnitColumn5.Location = new System.Drawing.Point(576, 40);
			this.LabelPanelDataPairUnitColumn5.Name = "LabelPanelDataPairUnitColumn5";
			this.LabelPanelDataPairUnitColumn5.Size = new System.Drawing.Size(50, 13);
			this.LabelPanelDataPairUnitColumn5.Text = "°C";
			//
			// LabelSecondList5
			//
			this.LabelSecondList5.AutoSize = true;
			this.LabelSecondList5.Location = new System.Drawing.Point(632, 40);
			this.LabelSecondList5.Name = "LabelSecondList5";
			this.LabelSecondList5.Size = new System.Drawing.Size(50, 13);
			this.LabelSecondList5.Text = "Ohm";
			//
			// LabelNo41
			//
			this.LabelNo41.AutoSize = true;
			this.LabelNo41.Location = new System.Drawing.Point(552, 62);
			this.LabelNo41.Name = "LabelNo41";
			this.LabelNo41.Size = new System.Drawing.Size(22, 13);
			this.LabelNo41.Text = "41";
			//
			// TextBoxNo41_1
			//
			this.TextBoxNo41_1.Location = new System.Drawing.Point(576, 58);
			this.TextBoxNo41_1.Name = "TextBoxNo41_1";
			this.TextBoxNo41_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo41_2
			//
			this.TextBoxNo41_2.Location = new System.Drawing.Point(632, 58);
			this.TextBoxNo41_2.Name = "TextBoxNo41_2";
			this.TextBoxNo41_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo42
			//
			this.LabelNo42.AutoSize = true;
			this.LabelNo42.Location = new System.Drawing.Point(552, 86);
			this.LabelNo42.Name = "LabelNo42";
			this.LabelNo42.Size = new System.Drawing.Size(22, 13);
			this.LabelNo42.Text = "42";
			//
			// TextBoxNo42_1
			//
			this.TextBoxNo42_1.Location = new System.Drawing.Point(576, 82);
			this.TextBoxNo42_1.Name = "TextBoxNo42_1";
			this.TextBoxNo42_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo42_2
			//
			this.TextBoxNo42_2.Location = new System.Drawing.Point(632, 82);
			this.TextBoxNo42_2.Name = "TextBoxNo42_2";
			this.TextBoxNo42_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo43
			//
			this.LabelNo43.AutoSize = true;
			this.LabelNo43.Location = new System.Drawing.Point(552, 110);
			this.LabelNo43.Name = "LabelNo43";
			this.LabelNo43.Size = new System.Drawing.Size(22, 13);
			this.LabelNo43.Text = "43";
			//
			// TextBoxNo43_1
			//
			this.TextBoxNo43_1.Location = new System.Drawing.Point(576, 106);
			this.TextBoxNo43_1.Name = "TextBoxNo43_1";
			this.TextBoxNo43_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo43_2
			//
			this.TextBoxNo43_2.Location = new System.Drawing.Point(632, 106);
			this.TextBoxNo43_2.Name = "TextBoxNo43_2";
			this.TextBoxNo43_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo44
			//
			this.LabelNo44.AutoSize = true;
			this.LabelNo44.Location = new System.Drawing.Point(552, 134);
			this.LabelNo44.Name = "LabelNo44";
			this.LabelNo44.Size = new System.Drawing.Size(22, 13);
			this.LabelNo44.Text = "44";
			//
			// TextBoxNo44_1
			//
			this.TextBoxNo44_1.Location = new System.Drawing.Point(576, 130);
			this.TextBoxNo44_1.Name = "TextBoxNo44_1";
			this.TextBoxNo44_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo44_2
			//
			this.TextBoxNo44_2.Location = new System.Drawing.Point(632, 130);
			this.TextBoxNo44_2.Name = "TextBoxNo44_2";
			this.TextBoxNo44_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo45
			//
			this.LabelNo45.AutoSize = true;
			this.LabelNo45.Location = new System.Drawing.Point(552, 158);
			this.LabelNo45.Name = "LabelNo45";
			this.LabelNo45.Size = new System.Drawing.Size(22, 13);
			this.LabelNo45.Text = "45";
			//
			// TextBoxNo45_1
			//
			this.TextBoxNo45_1.Location = new System.Drawing.Point(576, 154);
			this.TextBoxNo45_1.Name = "TextBoxNo45_1";
			this.TextBoxNo45_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo45_2
			//
			this.TextBoxNo45_2.Location = new System.Drawing.Point(632, 154);
			this.TextBoxNo45_2.Name = "TextBoxNo45_2";
			this.TextBoxNo45_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo46
			//
			this.LabelNo46.AutoSize = true;
			this.LabelNo46.Location = new System.Drawing.Point(552, 182);
			this.LabelNo46.Name = "LabelNo46";
			this.LabelNo46.Size = new System.Drawing.Size(22, 13);
			this.LabelNo46.Text = "46";
			//
			// TextBoxNo46_1
			//
			this.TextBoxNo46_1.Location = new System.Drawing.Point(576, 178);
			this.TextBoxNo46_1.Name = "TextBoxNo46_1";
			this.TextBoxNo46_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo46_2
			//
			this.TextBoxNo46_2.Location = new System.Drawing.Point(632, 178);
			this.TextBoxNo46_2.Name = "TextBoxNo46_2";
			this.TextBoxNo46_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo47
			//
			this.LabelNo47.AutoSize = true;
			this.LabelNo47.Location = new System.Drawing.Point(552, 206);
			this.LabelNo47.Name = "LabelNo47";
			this.LabelNo47.Size = new System.Drawing.Size(22, 13);
			this.LabelNo47.Text = "47";
			//
			// TextBoxNo47_1
			//
			this.TextBoxNo47_1.Location = new System.Drawing.Point(576, 202);
			this.TextBoxNo47_1.Name = "TextBoxNo47_1";
			this.TextBoxNo47_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo47_2
			//
			this.TextBoxNo47_2.Location = new System.Drawing.Point(632, 202);
			this.TextBoxNo47_2.Name = "TextBoxNo47_2";
			this.TextBoxNo47_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo48
			//
			this.LabelNo48.AutoSize = true;
			this.LabelNo48.Location = new System.Drawing.Point(552, 230);
			this.LabelNo48.Name = "LabelNo48";
			this.LabelNo48.Size = new System.Drawing.Size(22, 13);
			this.LabelNo48.Text = "48";
			//
			// TextBoxNo48_1
			//
			this.TextBoxNo48_1.Location = new System.Drawing.Point(576, 226);
			this.TextBoxNo48_1.Name = "TextBoxNo48_1";
			this.TextBoxNo48_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo48_2
			//
			this.TextBoxNo48_2.Location = new System.Drawing.Point(632, 226);
			this.TextBoxNo48_2.Name = "TextBoxNo48_2";
			this.TextBoxNo48_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo49
			//
			this.LabelNo49.AutoSize = true;
			this.LabelNo49.Location = new System.Drawing.Point(552, 254);
			this.LabelNo49.Name = "LabelNo49";
			this.LabelNo49.Size = new System.Drawing.Size(22, 13);
			this.LabelNo49.Text = "49";
			//
			// TextBoxNo49_1
			//
			this.TextBoxNo49_1.Location = new System.Drawing.Point(576, 250);
			this.TextBoxNo49_1.Name = "TextBoxNo49_1";
			this.TextBoxNo49_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo49_2
			//
			this.TextBoxNo49_2.Location = new System.Drawing.Point(632, 250);
			this.TextBoxNo49_2.Name = "TextBoxNo49_2";
			this.TextBoxNo49_2.Size = new System.Drawing.Size(52, 20);
			//
			// LabelNo50
			//
			this.LabelNo50.AutoSize = true;
			this.LabelNo50.Location = new System.Drawing.Point(552, 278);
			this.LabelNo50.Name = "LabelNo50";
			this.LabelNo50.Size = new System.Drawing.Size(22, 13);
			this.LabelNo50.Text = "50";
			//
			// TextBoxNo50_1
			//
			this.TextBoxNo50_1.Location = new System.Drawing.Point(576, 274);
			this.TextBoxNo50_1.Name = "TextBoxNo50_1";
			this.TextBoxNo50_1.Size = new System.Drawing.Size(52, 20);
			//
			// TextBoxNo50_2
			//
			this.TextBoxNo50_2.Location = new System.Drawing.Point(632, 274);
			this.TextBoxNo50_2.Name = "TextBoxNo50_2";
			this.TextBoxNo50_2.Size = new System.Drawing.Size(52, 20);
			//
			// container contents
			//
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxSensorType);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxInput);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxMR2);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxErrorCorrection);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxIdentity);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxSensorSettings);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxChannel2);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxMeasureType);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxSensorLowIsolationMonitoring);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxSensorAging);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxOutput);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxOutputValue);
			this.PanelInputConfiguration.Controls.Add(this.GroupBoxErrorIndication);
			this.GroupBoxSensorType.Controls.Add(this.RadioButtonResistance);
			this.GroupBoxSensorType.Controls.Add(this.RadioButtonVoltage);
			this.GroupBoxSensorType.Controls.Add(this.RadioButtonOther);
			this.GroupBoxSensorType.Controls.Add(this.LabelType);
			this.GroupBoxSensorType.Controls.Add(this.ComboBoxType);
			this.GroupBoxSensorType.Controls.Add(this.LabelSensorConnection);
			this.GroupBoxSensorType.Controls.Add(this.ComboBoxSensorConnection);
			this.GroupBoxSensorType.Controls.Add(this.ButtonEnterDatapair);
			this.GroupBoxInput.Controls.Add(this.LabelUnit);
			this.GroupBoxInput.Controls.Add(this.ComboBoxUnit);
			this.GroupBoxInput.Controls.Add(this.LabelLowerRangeValue);
			this.GroupBoxInput.Controls.Add(this.TextBoxLowerRangeValue);
			this.GroupBoxInput.Controls.Add(this.LabelMinMaxLowerRangeValue);
			this.GroupBoxInput.Controls.Add(this.LabelUpperRangeValue);
			this.GroupBoxInput.Controls.Add(this.TextBoxUpperRangeValue);
			this.GroupBoxInput.Controls.Add(this.LabelMinMaxUpperRangeValue);
			this.GroupBoxInput.Controls.Add(this.LabelValidOutsideValidRange);
			this.GroupBoxInput.Controls.Add(this.LabelValidOutsideValidRange2);
			this.GroupBoxMR2.Controls.Add(this.LabelUnit2);
			this.GroupBoxMR2.Controls.Add(this.ComboBoxUnit2);
			this.GroupBoxMR2.Controls.Add(this.LabelLrV);
			this.GroupBoxMR2.Controls.Add(this.TextBoxC220LowerRangeInputValue);
			this.GroupBoxMR2.Controls.Add(this.LabelUrV);
			this.GroupBoxMR2.Controls.Add(this.TextBoxC220HigerRangeInputValue);
			this.GroupBoxMR2.Controls.Add(this.LabelLowerRangeValueOutPut);
			this.GroupBoxMR2.Controls.Add(this.TextBoxC220LowerRangeOutputValue);
			this.GroupBoxMR2.Controls.Add(this.LabelMinMaxLowerRangeValueOutput);
			this.GroupBoxMR2.Controls.Add(this.LabelUpperRangeValueOutPut);
			this.GroupBoxMR2.Controls.Add(this.TextBoxC220HigerRangeOutputValue);
			this.GroupBoxMR2.Controls.Add(this.LabelMinMaxUpperRangeValueOutput);
			this.GroupBoxErrorCorrection.Controls.Add(this.LabelSensorErrorLowerValue);
			this.GroupBoxErrorCorrection.Controls.Add(this.LabelSensorErrorUpperValue);
			this.GroupBoxErrorCorrection.Controls.Add(this.ButtonErrorCorrection);
			this.GroupBoxIdentity.Controls.Add(this.LabelTag);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxTag);
			this.GroupBoxIdentity.Controls.Add(this.LabelDescription);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxDescription);
			this.GroupBoxIdentity.Controls.Add(this.LabelProductID);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxProductID);
			this.GroupBoxIdentity.Controls.Add(this.LabelPcNumder);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxPcNumder);
			this.GroupBoxIdentity.Controls.Add(this.LabelSerialNumber);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxSerialNumber);
			this.GroupBoxIdentity.Controls.Add(this.LabelCalibrationDate);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxCalibrationDate);
			this.GroupBoxIdentity.Controls.Add(this.LabelSoftWareVer);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxSoftWareVer);
			this.GroupBoxIdentity.Controls.Add(this.LabelFactoryID);
			this.GroupBoxIdentity.Controls.Add(this.TextBoxFactoryID);
			this.GroupBoxSensorSettings.Controls.Add(this.LabelBiasCh1);
			this.GroupBoxSensorSettings.Controls.Add(this.TextBoxBiasCh1);
			this.GroupBoxSensorSettings.Controls.Add(this.LabelWireResistanceComp);
			this.GroupBoxSensorSettings.Controls.Add(this.TextBoxWireResistanceCom);
			this.GroupBoxSensorSettings.Controls.Add(this.LabelExtCJC);
			this.GroupBoxSensorSettings.Controls.Add(this.TextBoxExtCJC);
			this.GroupBoxChannel2.Controls.Add(this.LabelBiasCh2);
			this.GroupBoxChannel2.Controls.Add(this.TextBoxBiasCh2);
			this.GroupBoxMeasureType.Controls.Add(this.RadioButtonC1);
			this.GroupBoxMeasureType.Controls.Add(this.RadioButtonC2);
			this.GroupBoxMeasureType.Controls.Add(this.RadioButtonAOC1aC2);
			this.GroupBoxMeasureType.Controls.Add(this.CheckBoxBackup);
			this.GroupBoxSensorLowIsolationMonitoring.Controls.Add(this.RadioButtonSensorLowIsolationMonitoringDisabled);
			this.GroupBoxSensorLowIsolationMonitoring.Controls.Add(this.RadioButtonSensorLowIsolationMonitoringEnable);
			this.GroupBoxSensorLowIsolationMonitoring.Controls.Add(this.TextBoxIsolationLimit);
			this.GroupBoxSensorAging.Controls.Add(this.RadioButtonSensorAgingDisabled);
			this.GroupBoxSensorAging.Controls.Add(this.RadioButtonSensorAgingEnable);
			this.GroupBoxSensorAging.Controls.Add(this.TextBoxAgingLimit);
			this.GroupBoxOutput.Controls.Add(this.ComboBoxOutput);
			this.GroupBoxOutput.Controls.Add(this.LabelOutputMinmA);
			this.GroupBoxOutput.Controls.Add(this.TextBoxOutputMinmA);
			this.GroupBoxOutput.Controls.Add(this.LabelOutputMaxmA);
			this.GroupBoxOutput.Controls.Add(this.TextBoxOutputMaxmA);
			this.GroupBoxOutputValue.Controls.Add(this.LabelRangeValueOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxLowerRangeValueOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxUpperRangeValueOut);
			this.GroupBoxOutputValue.Controls.Add(this.LabelAlarmOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxLowerAlarmOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxUpperAlarmOut);
			this.GroupBoxOutputValue.Controls.Add(this.LabelWarningOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxLowerWarningOut);
			this.GroupBoxOutputValue.Controls.Add(this.TextBoxUpperWarningOut);
			this.GroupBoxErrorIndication.Controls.Add(this.LabelErrorIndication);
			this.GroupBoxErrorIndication.Controls.Add(this.ComboBoxErrorIndication);
			this.GroupBoxErrorIndication.Controls.Add(this.LabelSensorBreak);
			this.GroupBoxErrorIndication.Controls.Add(this.TextBoxSensorBreak);
			this.GroupBoxErrorIndication.Controls.Add(this.LabelSensorShortIndication);
			this.GroupBoxErrorIndication.Controls.Add(this.ComboBoxSensorShort);
			this.GroupBoxErrorIndication.Controls.Add(this.LabelSensorShort);
			this.GroupBoxErrorIndication.Controls.Add(this.TextBoxSensorShort);
			this.PanelErrorCorrection.Controls.Add(this.GroupBoxCorrectionType);
			this.PanelErrorCorrection.Controls.Add(this.GroupBoxErrorCorrection1);
			this.PanelErrorCorrection.Controls.Add(this.GroupBoxErrorCorrection2);
			this.PanelErrorCorrection.Controls.Add(this.ButtonOK);
			this.PanelErrorCorrection.Controls.Add(this.ButtonCancel);
			this.GroupBoxCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrection);
			this.GroupBoxCorrectionType.Controls.Add(this.RadioButtonSystemErrorCorrection);
			this.GroupBoxErrorCorrection1.Controls.Add(this.GroupBoxMaxValueCh1);
			this.GroupBoxErrorCorrection1.Controls.Add(this.GroupBoxMinValueCh1);
			this.GroupBoxMaxValueCh1.Controls.Add(this.LabelCh1mR);
			this.GroupBoxMaxValueCh1.Controls.Add(this.TextBoxCh1MaxR);
			this.GroupBoxMaxValueCh1.Controls.Add(this.LabelCh1mM);
			this.GroupBoxMaxValueCh1.Controls.Add(this.TextBoxCh1MaxM);
			this.GroupBoxMinValueCh1.Controls.Add(this.LabelCh1MiR);
			this.GroupBoxMinValueCh1.Controls.Add(this.TextBoxCh1MinR);
			this.GroupBoxMinValueCh1.Controls.Add(this.LabelCh1MiM);
			this.GroupBoxMinValueCh1.Controls.Add(this.TextBoxCh1MinM);
			this.GroupBoxErrorCorrection2.Controls.Add(this.GroupBoxMaxValueCh2);
			this.GroupBoxErrorCorrection2.Controls.Add(this.GroupBoxMinValueCh2);
			this.GroupBoxMaxValueCh2.Controls.Add(this.LabelCh2MR);
			this.GroupBoxMaxValueCh2.Controls.Add(this.TextBoxCh2MaxR);
			this.GroupBoxMaxValueCh2.Controls.Add(this.LabelCh2MM);
			this.GroupBoxMaxValueCh2.Controls.Add(this.TextBoxCh2MaxM);
			this.GroupBoxMinValueCh2.Controls.Add(this.LabelCh2MiR);
			this.GroupBoxMinValueCh2.Controls.Add(this.TextBoxCh2MinR);
			this.GroupBoxMinValueCh2.Controls.Add(this.LabelCh2MiM);
			this.GroupBoxMinValueCh2.Controls.Add(this.TextBoxCh2MinM);
			this.PanelEnterDatapair.Controls.Add(this.LabelNoOfDatapair);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNoOfDatapair);
			this.PanelEnterDatapair.Controls.Add(this.ButtonApplyNoOfChannel);
			this.PanelEnterDatapair.Controls.Add(this.ButtonOkDataPair);
			this.PanelEnterDatapair.Controls.Add(this.ButtonCancelDatapair);
			this.PanelEnterDatapair.Controls.Add(this.LabelPanelDataPairUnitColumn1);
			this.PanelEnterDatapair.Controls.Add(this.LabelSecondList1);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo1_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo1_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo2);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo2_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo2_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo3);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo3_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo3_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo4);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo4_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo4_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo5);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo5_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo5_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo6);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo6_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo6_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo7);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo7_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo7_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo8);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo8_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo8_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo9);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo9_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo9_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo10);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo10_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo10_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelPanelDataPairUnitColumn2);
			this.PanelEnterDatapair.Controls.Add(this.LabelSecondList2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo11);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo11_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo11_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo12);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo12_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo12_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo13);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo13_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo13_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo14);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo14_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo14_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo15);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo15_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo15_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo16);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo16_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo16_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo17);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo17_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo17_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo18);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo18_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo18_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo19);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo19_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo19_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo20);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo20_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo20_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelPanelDataPairUnitColumn3);
			this.PanelEnterDatapair.Controls.Add(this.LabelSecondList3);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo21);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo21_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo21_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo22);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo22_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo22_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo23);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo23_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo23_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo24);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo24_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo24_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo25);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo25_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo25_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo26);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo26_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo26_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo27);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo27_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo27_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo28);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo28_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo28_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo29);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo29_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo29_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo30);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo30_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo30_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelPanelDataPairUnitColumn4);
			this.PanelEnterDatapair.Controls.Add(this.LabelSecondList4);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo31);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo31_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo31_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo32);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo32_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo32_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo33);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo33_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo33_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo34);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo34_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo34_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo35);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo35_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo35_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo36);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo36_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo36_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo37);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo37_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo37_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo38);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo38_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo38_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo39);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo39_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo39_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo40);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo40_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo40_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelPanelDataPairUnitColumn5);
			this.PanelEnterDatapair.Controls.Add(this.LabelSecondList5);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo41);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo41_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo41_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo42);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo42_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo42_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo43);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo43_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo43_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo44);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo44_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo44_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo45);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo45_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo45_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo46);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo46_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo46_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo47);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo47_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo47_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo48);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo48_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo48_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo49);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo49_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo49_2);
			this.PanelEnterDatapair.Controls.Add(this.LabelNo50);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo50_1);
			this.PanelEnterDatapair.Controls.Add(this.TextBoxNo50_2);
			//
			// Form220Soft
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 760);
			this.Controls.Add(this.MenuStrip1);
			this.Controls.Add(this.ButtonTransferToTransmitter);
			this.Controls.Add(this.ButtonReadFromTransmitter);
			this.Controls.Add(this.ButtonOpenC220File);
			this.Controls.Add(this.ButtonSaveC220File);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Button4);
			this.Controls.Add(this.PanelInputConfiguration);
			this.Controls.Add(this.PanelErrorCorrection);
			this.Controls.Add(this.PanelEnterDatapair);
			this.Name = "Form220Soft";
			this.Text = "220Soft";
			this.MainMenuStrip = this.MenuStrip1;
			this.Activated += new System.EventHandler(this.Form220Soft_Activated);
			this.Load += new System.EventHandler(this.Form220Soft_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form220Soft_FormClosed);
			this.PanelEnterDatapair.ResumeLayout(false);
			this.GroupBoxMinValueCh2.ResumeLayout(false);
			this.GroupBoxMinValueCh2.PerformLayout();
			this.GroupBoxMaxValueCh2.ResumeLayout(false);
			this.GroupBoxMaxValueCh2.PerformLayout();
			this.GroupBoxErrorCorrection2.ResumeLayout(false);
			this.GroupBoxErrorCorrection2.PerformLayout();
			this.GroupBoxMinValueCh1.ResumeLayout(false);
			this.GroupBoxMinValueCh1.PerformLayout();
			this.GroupBoxMaxValueCh1.ResumeLayout(false);
			this.GroupBoxMaxValueCh1.PerformLayout();
			this.GroupBoxErrorCorrection1.ResumeLayout(false);
			this.GroupBoxErrorCorrection1.PerformLayout();
			this.GroupBoxCorrectionType.ResumeLayout(false);
			this.GroupBoxCorrectionType.PerformLayout();
			this.PanelErrorCorrection.ResumeLayout(false);
			this.GroupBoxErrorIndication.ResumeLayout(false);
			this.GroupBoxErrorIndication.PerformLayout();
			this.GroupBoxOutputValue.ResumeLayout(false);
			this.GroupBoxOutputValue.PerformLayout();
			this.GroupBoxOutput.ResumeLayout(false);
			this.GroupBoxOutput.PerformLayout();
			this.GroupBoxSensorAging.ResumeLayout(false);
			this.GroupBoxSensorAging.PerformLayout();
			this.GroupBoxSensorLowIsolationMonitoring.ResumeLayout(false);
			this.GroupBoxSensorLowIsolationMonitoring.PerformLayout();
			this.GroupBoxMeasureType.ResumeLayout(false);
			this.GroupBoxMeasureType.PerformLayout();
			this.GroupBoxChannel2.ResumeLayout(false);
			this.GroupBoxChannel2.PerformLayout();
			this.GroupBoxSensorSettings.ResumeLayout(false);
			this.GroupBoxSensorSettings.PerformLayout();
			this.GroupBoxIdentity.ResumeLayout(false);
			this.GroupBoxIdentity.PerformLayout();
			this.GroupBoxErrorCorrection.ResumeLayout(false);
			this.GroupBoxErrorCorrection.PerformLayout();
			this.GroupBoxMR2.ResumeLayout(false);
			this.GroupBoxMR2.PerformLayout();
			this.GroupBoxInput.ResumeLayout(false);
			this.GroupBoxInput.PerformLayout();
			this.GroupBoxSensorType.ResumeLayout(false);
			this.GroupBoxSensorType.PerformLayout();
			this.PanelInputConfiguration.ResumeLayout(false);
			this.MenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.Timer TimerTransfer;
		internal System.Windows.Forms.MenuStrip MenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TransmitterToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TransferToTransmitterToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ReadFromTransmitterToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ErrorCorrectionToolStripMenuItem;
		internal System.Windows.Forms.Button ButtonTransferToTransmitter;
		internal System.Windows.Forms.Button ButtonReadFromTransmitter;
		internal System.Windows.Forms.Button ButtonOpenC220File;
		internal System.Windows.Forms.Button ButtonSaveC220File;
		internal System.Windows.Forms.Button Button1;
		internal System.Windows.Forms.Button Button4;
		internal System.Windows.Forms.Panel PanelInputConfiguration;
		internal System.Windows.Forms.GroupBox GroupBoxSensorType;
		internal System.Windows.Forms.RadioButton RadioButtonResistance;
		internal System.Windows.Forms.RadioButton RadioButtonVoltage;
		internal System.Windows.Forms.RadioButton RadioButtonOther;
		internal System.Windows.Forms.Label LabelType;
		internal System.Windows.Forms.ComboBox ComboBoxType;
		internal System.Windows.Forms.Label LabelSensorConnection;
		internal System.Windows.Forms.ComboBox ComboBoxSensorConnection;
		internal System.Windows.Forms.Button ButtonEnterDatapair;
		internal System.Windows.Forms.GroupBox GroupBoxInput;
		internal System.Windows.Forms.Label LabelUnit;
		internal System.Windows.Forms.ComboBox ComboBoxUnit;
		internal System.Windows.Forms.Label LabelLowerRangeValue;
		internal System.Windows.Forms.TextBox TextBoxLowerRangeValue;
		internal System.Windows.Forms.Label LabelMinMaxLowerRangeValue;
		internal System.Windows.Forms.Label LabelUpperRangeValue;
		internal System.Windows.Forms.TextBox TextBoxUpperRangeValue;
		internal System.Windows.Forms.Label LabelMinMaxUpperRangeValue;
		internal System.Windows.Forms.Label LabelValidOutsideValidRange;
		internal System.Windows.Forms.Label LabelValidOutsideValidRange2;
		internal System.Windows.Forms.GroupBox GroupBoxMR2;
		internal System.Windows.Forms.Label LabelUnit2;
		internal System.Windows.Forms.ComboBox ComboBoxUnit2;
		internal System.Windows.Forms.Label LabelLrV;
		internal System.Windows.Forms.TextBox TextBoxC220LowerRangeInputValue;
		internal System.Windows.Forms.Label LabelUrV;
		internal System.Windows.Forms.TextBox TextBoxC220HigerRangeInputValue;
		internal System.Windows.Forms.Label LabelLowerRangeValueOutPut;
		internal System.Windows.Forms.TextBox TextBoxC220LowerRangeOutputValue;
		internal System.Windows.Forms.Label LabelMinMaxLowerRangeValueOutput;
		internal System.Windows.Forms.Label LabelUpperRangeValueOutPut;
		internal System.Windows.Forms.TextBox TextBoxC220HigerRangeOutputValue;
		internal System.Windows.Forms.Label LabelMinMaxUpperRangeValueOutput;
		internal System.Windows.Forms.GroupBox GroupBoxErrorCorrection;
		internal System.Windows.Forms.Label LabelSensorErrorLowerValue;
		internal System.Windows.Forms.Label LabelSensorErrorUpperValue;
		internal System.Windows.Forms.Button ButtonErrorCorrection;
		internal System.Windows.Forms.GroupBox GroupBoxIdentity;
		internal System.Windows.Forms.Label LabelTag;
		internal System.Windows.Forms.TextBox TextBoxTag;
		internal System.Windows.Forms.Label LabelDescription;
		internal System.Windows.Forms.TextBox TextBoxDescription;
		internal System.Windows.Forms.Label LabelProductID;
		internal System.Windows.Forms.TextBox TextBoxProductID;
		internal System.Windows.Forms.Label LabelPcNumder;
		internal System.Windows.Forms.TextBox TextBoxPcNumder;
		internal System.Windows.Forms.Label LabelSerialNumber;
		internal System.Windows.Forms.TextBox TextBoxSerialNumber;
		internal System.Windows.Forms.Label LabelCalibrationDate;
		internal System.Windows.Forms.TextBox TextBoxCalibrationDate;
		internal System.Windows.Forms.Label LabelSoftWareVer;
		internal System.Windows.Forms.TextBox TextBoxSoftWareVer;
		internal System.Windows.Forms.Label LabelFactoryID;
		internal System.Windows.Forms.TextBox TextBoxFactoryID;
		internal System.Windows.Forms.GroupBox GroupBoxSensorSettings;
		internal System.Windows.Forms.Label LabelBiasCh1;
		internal System.Windows.Forms.TextBox TextBoxBiasCh1;
		internal System.Windows.Forms.Label LabelWireResistanceComp;
		internal System.Windows.Forms.TextBox TextBoxWireResistanceCom;
		internal System.Windows.Forms.Label LabelExtCJC;
		internal System.Windows.Forms.TextBox TextBoxExtCJC;
		internal System.Windows.Forms.GroupBox GroupBoxChannel2;
		internal System.Windows.Forms.Label LabelBiasCh2;
		internal System.Windows.Forms.TextBox TextBoxBiasCh2;
		internal System.Windows.Forms.GroupBox GroupBoxMeasureType;
		internal System.Windows.Forms.RadioButton RadioButtonC1;
		internal System.Windows.Forms.RadioButton RadioButtonC2;
		internal System.Windows.Forms.RadioButton RadioButtonAOC1aC2;
		internal System.Windows.Forms.CheckBox CheckBoxBackup;
		internal System.Windows.Forms.GroupBox GroupBoxSensorLowIsolationMonitoring;
		internal System.Windows.Forms.RadioButton RadioButtonSensorLowIsolationMonitoringDisabled;
		internal System.Windows.Forms.RadioButton RadioButtonSensorLowIsolationMonitoringEnable;
		internal System.Windows.Forms.TextBox TextBoxIsolationLimit;
		internal System.Windows.Forms.GroupBox GroupBoxSensorAging;
		internal System.Windows.Forms.RadioButton RadioButtonSensorAgingDisabled;
		internal System.Windows.Forms.RadioButton RadioButtonSensorAgingEnable;
		internal System.Windows.Forms.TextBox TextBoxAgingLimit;
		internal System.Windows.Forms.GroupBox GroupBoxOutput;
		internal System.Windows.Forms.ComboBox ComboBoxOutput;
		internal System.Windows.Forms.Label LabelOutputMinmA;
		internal System.Windows.Forms.TextBox TextBoxOutputMinmA;
		internal System.Windows.Forms.Label LabelOutputMaxmA;
		internal System.Windows.Forms.TextBox TextBoxOutputMaxmA;
		internal System.Windows.Forms.GroupBox GroupBoxOutputValue;
		internal System.Windows.Forms.Label LabelRangeValueOut;
		internal System.Windows.Forms.TextBox TextBoxLowerRangeValueOut;
		internal System.Windows.Forms.TextBox TextBoxUpperRangeValueOut;
		internal System.Windows.Forms.Label LabelAlarmOut;
		internal System.Windows.Forms.TextBox TextBoxLowerAlarmOut;
		internal System.Windows.Forms.TextBox TextBoxUpperAlarmOut;
		internal System.Windows.Forms.Label LabelWarningOut;
		internal System.Windows.Forms.TextBox TextBoxLowerWarningOut;
		internal System.Windows.Forms.TextBox TextBoxUpperWarningOut;
		internal System.Windows.Forms.GroupBox GroupBoxErrorIndication;
		internal System.Windows.Forms.Label LabelErrorIndication;
		internal System.Windows.Forms.ComboBox ComboBoxErrorIndication;
		internal System.Windows.Forms.Label LabelSensorBreak;
		internal System.Windows.Forms.TextBox TextBoxSensorBreak;
		internal System.Windows.Forms.Label LabelSensorShortIndication;
		internal System.Windows.Forms.ComboBox ComboBoxSensorShort;
		internal System.Windows.Forms.Label LabelSensorShort;
		internal System.Windows.Forms.TextBox TextBoxSensorShort;
		internal System.Windows.Forms.Panel PanelErrorCorrection;
		internal System.Windows.Forms.GroupBox GroupBoxCorrectionType;
		internal System.Windows.Forms.RadioButton RadioButtonSensorErrorCorrection;
		internal System.Windows.Forms.RadioButton RadioButtonSystemErrorCorrection;
		internal System.Windows.Forms.GroupBox GroupBoxErrorCorrection1;
		internal System.Windows.Forms.GroupBox GroupBoxMaxValueCh1;
		internal System.Windows.Forms.GroupBox GroupBoxMinValueCh1;
		internal System.Windows.Forms.Label LabelCh1mR;
		internal System.Windows.Forms.TextBox TextBoxCh1MaxR;
		internal System.Windows.Forms.Label LabelCh1mM;
		internal System.Windows.Forms.TextBox TextBoxCh1MaxM;
		internal System.Windows.Forms.Label LabelCh1MiR;
		internal System.Windows.Forms.TextBox TextBoxCh1MinR;
		internal System.Windows.Forms.Label LabelCh1MiM;
		internal System.Windows.Forms.TextBox TextBoxCh1MinM;
		internal System.Windows.Forms.GroupBox GroupBoxErrorCorrection2;
		internal System.Windows.Forms.GroupBox GroupBoxMaxValueCh2;
		internal System.Windows.Forms.GroupBox GroupBoxMinValueCh2;
		internal System.Windows.Forms.Label LabelCh2MR;
		internal System.Windows.Forms.TextBox TextBoxCh2MaxR;
		internal System.Windows.Forms.Label LabelCh2MM;
		internal System.Windows.Forms.TextBox TextBoxCh2MaxM;
		internal System.Windows.Forms.Label LabelCh2MiR;
		internal System.Windows.Forms.TextBox TextBoxCh2MinR;
		internal System.Windows.Forms.Label LabelCh2MiM;
		internal System.Windows.Forms.TextBox TextBoxCh2MinM;
		internal System.Windows.Forms.Button ButtonOK;
		internal System.Windows.Forms.Button ButtonCancel;
		internal System.Windows.Forms.Panel PanelEnterDatapair;
		internal System.Windows.Forms.Label LabelNoOfDatapair;
		internal System.Windows.Forms.TextBox TextBoxNoOfDatapair;
		internal System.Windows.Forms.Button ButtonApplyNoOfChannel;
		internal System.Windows.Forms.Button ButtonOkDataPair;
		internal System.Windows.Forms.Button ButtonCancelDatapair;
		internal System.Windows.Forms.Label LabelPanelDataPairUnitColumn1;
		internal System.Windows.Forms.Label LabelSecondList1;
		internal System.Windows.Forms.Label LabelNo1;
		internal System.Windows.Forms.TextBox TextBoxNo1_1;
		internal System.Windows.Forms.TextBox TextBoxNo1_2;
		internal System.Windows.Forms.Label LabelNo2;
		internal System.Windows.Forms.TextBox TextBoxNo2_1;
		internal System.Windows.Forms.TextBox TextBoxNo2_2;
		internal System.Windows.Forms.Label LabelNo3;
		internal System.Windows.Forms.TextBox TextBoxNo3_1;
		internal System.Windows.Forms.TextBox TextBoxNo3_2;
		internal System.Windows.Forms.Label LabelNo4;
		internal System.Windows.Forms.TextBox TextBoxNo4_1;
		internal System.Windows.Forms.TextBox TextBoxNo4_2;
		internal System.Windows.Forms.Label LabelNo5;
		internal System.Windows.Forms.TextBox TextBoxNo5_1;
		internal System.Windows.Forms.TextBox TextBoxNo5_2;
		internal System.Windows.Forms.Label LabelNo6;
		internal System.Windows.Forms.TextBox TextBoxNo6_1;
		internal System.Windows.Forms.TextBox TextBoxNo6_2;
		internal System.Windows.Forms.Label LabelNo7;
		internal System.Windows.Forms.TextBox TextBoxNo7_1;
		internal System.Windows.Forms.TextBox TextBoxNo7_2;
		internal System.Windows.Forms.Label LabelNo8;
		internal System.Windows.Forms.TextBox TextBoxNo8_1;
		internal System.Windows.Forms.TextBox TextBoxNo8_2;
		internal System.Windows.Forms.Label LabelNo9;
		internal System.Windows.Forms.TextBox TextBoxNo9_1;
		internal System.Windows.Forms.TextBox TextBoxNo9_2;
		internal System.Windows.Forms.Label LabelNo10;
		internal System.Windows.Forms.TextBox TextBoxNo10_1;
		internal System.Windows.Forms.TextBox TextBoxNo10_2;
		internal System.Windows.Forms.Label LabelPanelDataPairUnitColumn2;
		internal System.Windows.Forms.Label LabelSecondList2;
		internal System.Windows.Forms.Label LabelNo11;
		internal System.Windows.Forms.TextBox TextBoxNo11_1;
		internal System.Windows.Forms.TextBox TextBoxNo11_2;
		internal System.Windows.Forms.Label LabelNo12;
		internal System.Windows.Forms.TextBox TextBoxNo12_1;
		internal System.Windows.Forms.TextBox TextBoxNo12_2;
		internal System.Windows.Forms.Label LabelNo13;
		internal System.Windows.Forms.TextBox TextBoxNo13_1;
		internal System.Windows.Forms.TextBox TextBoxNo13_2;
		internal System.Windows.Forms.Label LabelNo14;
		internal System.Windows.Forms.TextBox TextBoxNo14_1;
		internal System.Windows.Forms.TextBox TextBoxNo14_2;
		internal System.Windows.Forms.Label LabelNo15;
		internal System.Windows.Forms.TextBox TextBoxNo15_1;
		internal System.Windows.Forms.TextBox TextBoxNo15_2;
		internal System.Windows.Forms.Label LabelNo16;
		internal System.Windows.Forms.TextBox TextBoxNo16_1;
		internal System.Windows.Forms.TextBox TextBoxNo16_2;
		internal System.Windows.Forms.Label LabelNo17;
		internal System.Windows.Forms.TextBox TextBoxNo17_1;
		internal System.Windows.Forms.TextBox TextBoxNo17_2;
		internal System.Windows.Forms.Label LabelNo18;
		internal System.Windows.Forms.TextBox TextBoxNo18_1;
		internal System.Windows.Forms.TextBox TextBoxNo18_2;
		internal System.Windows.Forms.Label LabelNo19;
		internal System.Windows.Forms.TextBox TextBoxNo19_1;
		internal System.Windows.Forms.TextBox TextBoxNo19_2;
		internal System.Windows.Forms.Label LabelNo20;
		internal System.Windows.Forms.TextBox TextBoxNo20_1;
		internal System.Windows.Forms.TextBox TextBoxNo20_2;
		internal System.Windows.Forms.Label LabelPanelDataPairUnitColumn3;
		internal System.Windows.Forms.Label LabelSecondList3;
		internal System.Windows.Forms.Label LabelNo21;
		internal System.Windows.Forms.TextBox TextBoxNo21_1;
		internal System.Windows.Forms.TextBox TextBoxNo21_2;
		internal System.Windows.Forms.Label LabelNo22;
		internal System.Windows.Forms.TextBox TextBoxNo22_1;
		internal System.Windows.Forms.TextBox TextBoxNo22_2;
		internal System.Windows.Forms.Label LabelNo23;
		internal System.Windows.Forms.TextBox TextBoxNo23_1;
		internal System.Windows.Forms.TextBox TextBoxNo23_2;
		internal System.Windows.Forms.Label LabelNo24;
		internal System.Windows.Forms.TextBox TextBoxNo24_1;
		internal System.Windows.Forms.TextBox TextBoxNo24_2;
		internal System.Windows.Forms.Label LabelNo25;
		internal System.Windows.Forms.TextBox TextBoxNo25_1;
		internal System.Windows.Forms.TextBox TextBoxNo25_2;
		internal System.Windows.Forms.Label LabelNo26;
		internal System.Windows.Forms.TextBox TextBoxNo26_1;
		internal System.Windows.Forms.TextBox TextBoxNo26_2;
		internal System.Windows.Forms.Label LabelNo27;
		internal System.Windows.Forms.TextBox TextBoxNo27_1;
		internal System.Windows.Forms.TextBox TextBoxNo27_2;
		internal System.Windows.Forms.Label LabelNo28;
		internal System.Windows.Forms.TextBox TextBoxNo28_1;
		internal System.Windows.Forms.TextBox TextBoxNo28_2;
		internal System.Windows.Forms.Label LabelNo29;
		internal System.Windows.Forms.TextBox TextBoxNo29_1;
		internal System.Windows.Forms.TextBox TextBoxNo29_2;
		internal System.Windows.Forms.Label LabelNo30;
		internal System.Windows.Forms.TextBox TextBoxNo30_1;
		internal System.Windows.Forms.TextBox TextBoxNo30_2;
		internal System.Windows.Forms.Label LabelPanelDataPairUnitColumn4;
		internal System.Windows.Forms.Label LabelSecondList4;
		internal System.Windows.Forms.Label LabelNo31;
		internal System.Windows.Forms.TextBox TextBoxNo31_1;
		internal System.Windows.Forms.TextBox TextBoxNo31_2;
		internal System.Windows.Forms.Label LabelNo32;
		internal System.Windows.Forms.TextBox TextBoxNo32_1;
		internal System.Windows.Forms.TextBox TextBoxNo32_2;
		internal System.Windows.Forms.Label LabelNo33;
		internal System.Windows.Forms.TextBox TextBoxNo33_1;
		internal System.Windows.Forms.TextBox TextBoxNo33_2;
		internal System.Windows.Forms.Label LabelNo34;
		internal System.Windows.Forms.TextBox TextBoxNo34_1;
		internal System.Windows.Forms.TextBox TextBoxNo34_2;
		internal System.Windows.Forms.Label LabelNo35;
		internal System.Windows.Forms.TextBox TextBoxNo35_1;
		internal System.Windows.Forms.TextBox TextBoxNo35_2;
		internal System.Windows.Forms.Label LabelNo36;
		internal System.Windows.Forms.TextBox TextBoxNo36_1;
		internal System.Windows.Forms.TextBox TextBoxNo36_2;
		internal System.Windows.Forms.Label LabelNo37;
		internal System.Windows.Forms.TextBox TextBoxNo37_1;
		internal System.Windows.Forms.TextBox TextBoxNo37_2;
		internal System.Windows.Forms.Label LabelNo38;
		internal System.Windows.Forms.TextBox TextBoxNo38_1;
		internal System.Windows.Forms.TextBox TextBoxNo38_2;
		internal System.Windows.Forms.Label LabelNo39;
		internal System.Windows.Forms.TextBox TextBoxNo39_1;
		internal System.Windows.Forms.TextBox TextBoxNo39_2;
		internal System.Windows.Forms.Label LabelNo40;
		internal System.Windows.Forms.TextBox TextBoxNo40_1;
		internal System.Windows.Forms.TextBox TextBoxNo40_2;
		internal System.Windows.Forms.Label LabelPanelDataPairUnitColumn5;
		internal System.Windows.Forms.Label LabelSecondList5;
		internal System.Windows.Forms.Label LabelNo41;
		internal System.Windows.Forms.TextBox TextBoxNo41_1;
		internal System.Windows.Forms.TextBox TextBoxNo41_2;
		internal System.Windows.Forms.Label LabelNo42;
		internal System.Windows.Forms.TextBox TextBoxNo42_1;
		internal System.Windows.Forms.TextBox TextBoxNo42_2;
		internal System.Windows.Forms.Label LabelNo43;
		internal System.Windows.Forms.TextBox TextBoxNo43_1;
		internal System.Windows.Forms.TextBox TextBoxNo43_2;
		internal System.Windows.Forms.Label LabelNo44;
		internal System.Windows.Forms.TextBox TextBoxNo44_1;
		internal System.Windows.Forms.TextBox TextBoxNo44_2;
		internal System.Windows.Forms.Label LabelNo45;
		internal System.Windows.Forms.TextBox TextBoxNo45_1;
		internal System.Windows.Forms.TextBox TextBoxNo45_2;
		internal System.Windows.Forms.Label LabelNo46;
		internal System.Windows.Forms.TextBox TextBoxNo46_1;
		internal System.Windows.Forms.TextBox TextBoxNo46_2;
		internal System.Windows.Forms.Label LabelNo47;
		internal System.Windows.Forms.TextBox TextBoxNo47_1;
		internal System.Windows.Forms.TextBox TextBoxNo47_2;
		internal System.Windows.Forms.Label LabelNo48;
		internal System.Windows.Forms.TextBox TextBoxNo48_1;
		internal System.Windows.Forms.TextBox TextBoxNo48_2;
		internal System.Windows.Forms.Label LabelNo49;
		internal System.Windows.Forms.TextBox TextBoxNo49_1;
		internal System.Windows.Forms.TextBox TextBoxNo49_2;
		internal System.Windows.Forms.Label LabelNo50;
		internal System.Windows.Forms.TextBox TextBoxNo50_1;
		internal System.Windows.Forms.TextBox TextBoxNo50_2;
	}
}
