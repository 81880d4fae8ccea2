using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MineTra
{
	public partial class Form_230 : FormTransmitter
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_230));
            this.timerLog = new System.Windows.Forms.Timer(this.components);
            this.timerMeasure = new System.Windows.Forms.Timer(this.components);
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TimerLogToFile = new System.Windows.Forms.Timer(this.components);
            this.timerAnswer = new System.Windows.Forms.Timer(this.components);
            this.timerValidateCustomTabel = new System.Windows.Forms.Timer(this.components);
            this.checkBoxSensorShort = new System.Windows.Forms.CheckBox();
            this.GroupSensorShort = new System.Windows.Forms.GroupBox();
            this.RadioShortUpScale = new System.Windows.Forms.RadioButton();
            this.RadioShortDownScale = new System.Windows.Forms.RadioButton();
            this.buttonEditTabel = new System.Windows.Forms.Button();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageSensors = new System.Windows.Forms.TabPage();
            this.GroupConnectionChart = new System.Windows.Forms.GroupBox();
            this.pictureBoxConnectionChart = new System.Windows.Forms.PictureBox();
            this.groupBoxSensorType = new System.Windows.Forms.GroupBox();
            this.groupBoxVanDusen = new System.Windows.Forms.GroupBox();
            this.label_Dusen_C = new System.Windows.Forms.Label();
            this.textBox_Dusen_C = new System.Windows.Forms.TextBox();
            this.label_Dusen_B = new System.Windows.Forms.Label();
            this.textBox_Dusen_B = new System.Windows.Forms.TextBox();
            this.label_Dusen_A = new System.Windows.Forms.Label();
            this.textBox_Dusen_A = new System.Windows.Forms.TextBox();
            this.label_Dusen_R0 = new System.Windows.Forms.Label();
            this.textBox_Dusen_R0 = new System.Windows.Forms.TextBox();
            this.checkBoxLinearize = new System.Windows.Forms.CheckBox();
            this.labelPtXZeroRes = new System.Windows.Forms.Label();
            this.labelPtXZero = new System.Windows.Forms.Label();
            this.GroupCJC = new System.Windows.Forms.GroupBox();
            this.LabelFixedUnit = new System.Windows.Forms.Label();
            this.TextFixedCJC = new System.Windows.Forms.TextBox();
            this.RadioExternal = new System.Windows.Forms.RadioButton();
            this.RadioInternal = new System.Windows.Forms.RadioButton();
            this.RadioFixed = new System.Windows.Forms.RadioButton();
            this.comboBoxSensors = new System.Windows.Forms.ComboBox();
            this.labelCableResistance = new System.Windows.Forms.Label();
            this.textBoxCableResistance = new System.Windows.Forms.TextBox();
            this.textBoxResistance = new System.Windows.Forms.TextBox();
            this.labelResistance = new System.Windows.Forms.Label();
            this.labelConnection = new System.Windows.Forms.Label();
            this.comboBoxConnection = new System.Windows.Forms.ComboBox();
            this.labelSelectSensor = new System.Windows.Forms.Label();
            this.TabPageConfiguration = new System.Windows.Forms.TabPage();
            this.groupBoxConnectionOutput = new System.Windows.Forms.GroupBox();
            this.pictureBoxConnectionOutput = new System.Windows.Forms.PictureBox();
            this.groupBoxInverseOutPut = new System.Windows.Forms.GroupBox();
            this.checkBoxInverseOutput = new System.Windows.Forms.CheckBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.ComboFilterLevel = new System.Windows.Forms.ComboBox();
            this.GroupRange = new System.Windows.Forms.GroupBox();
            this.labelMinimumLoadPot = new System.Windows.Forms.Label();
            this.LabeLowerSensorLimit = new System.Windows.Forms.Label();
            this.TextBoxLowerRange = new System.Windows.Forms.TextBox();
            this.LabelSensorLimit = new System.Windows.Forms.Label();
            this.LabelRangeUpperUnit = new System.Windows.Forms.Label();
            this.LabelRangeLowerUnit = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.TextBoxRangeUpper = new System.Windows.Forms.TextBox();
            this.TabErrorMonitoring = new System.Windows.Forms.TabPage();
            this.GroupErrorMonitoring = new System.Windows.Forms.GroupBox();
            this.groupBoxSensorShort = new System.Windows.Forms.GroupBox();
            this.RadioUpScaleShort = new System.Windows.Forms.RadioButton();
            this.RadioDownScaleShort = new System.Windows.Forms.RadioButton();
            this.GroupSensorBreak = new System.Windows.Forms.GroupBox();
            this.RadioUpScale = new System.Windows.Forms.RadioButton();
            this.RadioDownScale = new System.Windows.Forms.RadioButton();
            this.TabErrorCorrection = new System.Windows.Forms.TabPage();
            this.GroupBoxErrorCorrectionType = new System.Windows.Forms.GroupBox();
            this.labelCorrectionOff_3 = new System.Windows.Forms.Label();
            this.labelCorrectionOff_2 = new System.Windows.Forms.Label();
            this.labelCorrectionOff_1 = new System.Windows.Forms.Label();
            this.RadioButtonSensorErrorCorrectionOff = new System.Windows.Forms.RadioButton();
            this.labelSystemCorrectionCorrection = new System.Windows.Forms.Label();
            this.GroupErrorCorrection = new System.Windows.Forms.GroupBox();
            this.TextBoxMeasuredHigh = new System.Windows.Forms.TextBox();
            this.TextBoxMeasuredLow = new System.Windows.Forms.TextBox();
            this.LabelSensorLowerValue = new System.Windows.Forms.Label();
            this.LabelSensorUpperValue = new System.Windows.Forms.Label();
            this.LabelErrorCorrectionLowerReferenceUnit = new System.Windows.Forms.Label();
            this.LabelMeasureLower = new System.Windows.Forms.Label();
            this.TextBoxReferenceLow = new System.Windows.Forms.TextBox();
            this.LabelMeasureUpper = new System.Windows.Forms.Label();
            this.LabelReferensLower = new System.Windows.Forms.Label();
            this.LabelErrorCorrectionUpperReferenceUnit = new System.Windows.Forms.Label();
            this.TextBoxReferenceHigh = new System.Windows.Forms.TextBox();
            this.LabelReferensHigher = new System.Windows.Forms.Label();
            this.ButtonMeasureLower = new System.Windows.Forms.Button();
            this.ButtonMeasureUpper = new System.Windows.Forms.Button();
            this.CheckBoxErrorCorrection = new System.Windows.Forms.CheckBox();
            this.LabelErrorLimit = new System.Windows.Forms.Label();
            this.LabelErrorUpperUnit = new System.Windows.Forms.Label();
            this.LabelErrorLowerUnit = new System.Windows.Forms.Label();
            this.labelSystemError = new System.Windows.Forms.Label();
            this.labelSensorCorrectionCorrection = new System.Windows.Forms.Label();
            this.labelSystemCorrection = new System.Windows.Forms.Label();
            this.labelSensorError = new System.Windows.Forms.Label();
            this.RadioButtonSystemErrorCorrection = new System.Windows.Forms.RadioButton();
            this.PictureBoxSystemCorrection = new System.Windows.Forms.PictureBox();
            this.labelSensorCorrection = new System.Windows.Forms.Label();
            this.RadioButtonSensorErrorCorrection = new System.Windows.Forms.RadioButton();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxMeasuredValueLower = new System.Windows.Forms.TextBox();
            this.textBoxMeasuredValueUpper = new System.Windows.Forms.TextBox();
            this.TabHart = new System.Windows.Forms.TabPage();
            this.groupBoxHart = new System.Windows.Forms.GroupBox();
            this.textBoxHartAssemblyNumber = new System.Windows.Forms.TextBox();
            this.label1HartFinalAsemblyNumber = new System.Windows.Forms.Label();
            this.labelHartLongTag = new System.Windows.Forms.Label();
            this.textBoxHartLongTag = new System.Windows.Forms.TextBox();
            this.label1HArtSerialNumber = new System.Windows.Forms.Label();
            this.textBoxHartSerialNumber = new System.Windows.Forms.TextBox();
            this.LabelHARTID = new System.Windows.Forms.Label();
            this.TextBoxHART = new System.Windows.Forms.TextBox();
            this.CheckBoxFixedCurrentMode = new System.Windows.Forms.CheckBox();
            this.TabDeviceInformation = new System.Windows.Forms.TabPage();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.labelUnitCurrent = new System.Windows.Forms.Label();
            this.textBoxLoopVoltage = new System.Windows.Forms.TextBox();
            this.labelLoopVoltage = new System.Windows.Forms.Label();
            this.labelUnitMinAmbient = new System.Windows.Forms.Label();
            this.textBoxCurrentTemperature = new System.Windows.Forms.TextBox();
            this.textBoxMaxLoopVoltage = new System.Windows.Forms.TextBox();
            this.labelCurrentTemperature = new System.Windows.Forms.Label();
            this.labelMaxLoopVoltage = new System.Windows.Forms.Label();
            this.labelMinAmbientTemperature = new System.Windows.Forms.Label();
            this.labelUnitMaxAmbient = new System.Windows.Forms.Label();
            this.textBoxMinAmbientTemperature = new System.Windows.Forms.TextBox();
            this.textConfigurationCounter = new System.Windows.Forms.TextBox();
            this.labelMaxAmbientTemperature = new System.Windows.Forms.Label();
            this.textBoxMaxAmbientTemperature = new System.Windows.Forms.TextBox();
            this.labelConfigurationCounter = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.TextHardwareVersion = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.TextSerialNumber = new System.Windows.Forms.TextBox();
            this.TextHourCounter = new System.Windows.Forms.TextBox();
            this.TextSoftwareVer = new System.Windows.Forms.TextBox();
            this.TextProductId = new System.Windows.Forms.TextBox();
            this.TextVONumber = new System.Windows.Forms.TextBox();
            this.GroupCustom = new System.Windows.Forms.GroupBox();
            this.labelPasswordInfo = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxReadPrevious = new System.Windows.Forms.CheckBox();
            this.textBoxDescriptor = new System.Windows.Forms.TextBox();
            this.labelNewPassword2 = new System.Windows.Forms.Label();
            this.labelDescriptor = new System.Windows.Forms.Label();
            this.textBoxNewPassword_2 = new System.Windows.Forms.TextBox();
            this.buttonSaveNewPassword = new System.Windows.Forms.Button();
            this.checkBoxChangePassword = new System.Windows.Forms.CheckBox();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.checkBoxPassword = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label1Password = new System.Windows.Forms.Label();
            this.TextConfigDate = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.TextUserSign = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.TextTag = new System.Windows.Forms.TextBox();
            this.TabLinearization = new System.Windows.Forms.TabPage();
            this.DataGridViewCustomTab = new System.Windows.Forms.DataGridView();
            this.checkBoxEngineering = new System.Windows.Forms.CheckBox();
            this.buttonSaveTabel = new System.Windows.Forms.Button();
            this.buttonClearTabel = new System.Windows.Forms.Button();
            this.textBoxCustomLowerRange = new System.Windows.Forms.TextBox();
            this.labelCustomUpperUnit = new System.Windows.Forms.Label();
            this.labelCustomLowerUnit = new System.Windows.Forms.Label();
            this.labelCustomUpperRange = new System.Windows.Forms.Label();
            this.labelCustomLowerRange = new System.Windows.Forms.Label();
            this.textBoxCustomUpperRange = new System.Windows.Forms.TextBox();
            this.LabelTableTC_3 = new System.Windows.Forms.Label();
            this.LabelTableTC_2 = new System.Windows.Forms.Label();
            this.LabelTableTC_1 = new System.Windows.Forms.Label();
            this.LabelTableRec_3 = new System.Windows.Forms.Label();
            this.LabelTableRec_2 = new System.Windows.Forms.Label();
            this.LabelTableRec_1 = new System.Windows.Forms.Label();
            this.ComboOtherUnit = new System.Windows.Forms.ComboBox();
            this.ButtonInsertRow = new System.Windows.Forms.Button();
            this.ButtonRemoveRow = new System.Windows.Forms.Button();
            this.ButtonPaste = new System.Windows.Forms.Button();
            this.ButtonCopy = new System.Windows.Forms.Button();
            this.LabelCustomSensor = new System.Windows.Forms.Label();
            this.GroupBoxResistanceVoltage = new System.Windows.Forms.GroupBox();
            this.radioButtonPercent = new System.Windows.Forms.RadioButton();
            this.RadioButtonTC = new System.Windows.Forms.RadioButton();
            this.RadioButtonVoltage = new System.Windows.Forms.RadioButton();
            this.RadioButtonResistance = new System.Windows.Forms.RadioButton();
            this.TabLogAndSimulation = new System.Windows.Forms.TabPage();
            this.groupBoxMonitor = new System.Windows.Forms.GroupBox();
            this.labelPlintTempUnit = new System.Windows.Forms.Label();
            this.labelPlintTemp = new System.Windows.Forms.Label();
            this.textBoxPlintTemp = new System.Windows.Forms.TextBox();
            this.progressBarLogToFile = new System.Windows.Forms.ProgressBar();
            this.progressBarLog = new System.Windows.Forms.ProgressBar();
            this.textBoxMonitorSensorStatus = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelLogTemperature = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelInputLog = new System.Windows.Forms.Label();
            this.textBoxSampling = new System.Windows.Forms.TextBox();
            this.textBoxMonitorCurrentLoop = new System.Windows.Forms.TextBox();
            this.textBoxMonitorTemperature = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.buttonSaveSamples = new System.Windows.Forms.Button();
            this.buttonStopMonitor = new System.Windows.Forms.Button();
            this.buttonStartMonitor = new System.Windows.Forms.Button();
            this.groupBoxSimulation = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSimulationSpann = new System.Windows.Forms.Label();
            this.labelSimulationCurrent = new System.Windows.Forms.Label();
            this.textBoxSimulationCurrent = new System.Windows.Forms.TextBox();
            this.buttonStopSimulation = new System.Windows.Forms.Button();
            this.buttonStartSimulation = new System.Windows.Forms.Button();
            this.textBoxLogOn = new System.Windows.Forms.TextBox();
            this.labelTransmitterName = new System.Windows.Forms.Label();
            this.GroupSensorShort.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageSensors.SuspendLayout();
            this.GroupConnectionChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionChart)).BeginInit();
            this.groupBoxSensorType.SuspendLayout();
            this.groupBoxVanDusen.SuspendLayout();
            this.GroupCJC.SuspendLayout();
            this.TabPageConfiguration.SuspendLayout();
            this.groupBoxConnectionOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionOutput)).BeginInit();
            this.groupBoxInverseOutPut.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupRange.SuspendLayout();
            this.TabErrorMonitoring.SuspendLayout();
            this.GroupErrorMonitoring.SuspendLayout();
            this.groupBoxSensorShort.SuspendLayout();
            this.GroupSensorBreak.SuspendLayout();
            this.TabErrorCorrection.SuspendLayout();
            this.GroupBoxErrorCorrectionType.SuspendLayout();
            this.GroupErrorCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSystemCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.TabHart.SuspendLayout();
            this.groupBoxHart.SuspendLayout();
            this.TabDeviceInformation.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupCustom.SuspendLayout();
            this.TabLinearization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCustomTab)).BeginInit();
            this.GroupBoxResistanceVoltage.SuspendLayout();
            this.TabLogAndSimulation.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxSimulation.SuspendLayout();
            this.SuspendLayout();

            // 
            // timerLog
            // 
            this.timerLog.Interval = 10;
            this.timerLog.Tick += new System.EventHandler(this.timerLog_Tick);

            // 
            // timerMeasure
            // 
            this.timerMeasure.Interval = 500;
            this.timerMeasure.Tick += new System.EventHandler(this.timerMeasure_Tick_1);

            // 
            // TimerLogToFile
            // 
            this.TimerLogToFile.Interval = 500;
            this.TimerLogToFile.Tick += new System.EventHandler(this.TimerLogToFile_Tick);

            // 
            // timerAnswer
            // 
            this.timerAnswer.Tick += new System.EventHandler(this.timerAnswer_Tick);

            // 
            // timerValidateCustomTabel
            // 
            this.timerValidateCustomTabel.Tick += new System.EventHandler(this.timerValidateCustomTabel_Tick);

            // 
            // checkBoxSensorShort
            // 
            resources.ApplyResources(this.checkBoxSensorShort, "checkBoxSensorShort");
            this.checkBoxSensorShort.Checked = true;
            this.checkBoxSensorShort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSensorShort.Name = "checkBoxSensorShort";
            this.checkBoxSensorShort.UseVisualStyleBackColor = true;
            this.checkBoxSensorShort.CheckedChanged += new System.EventHandler(this.checkBoxSensorShort_CheckedChanged);

            // 
            // GroupSensorShort
            // 
            this.GroupSensorShort.Controls.Add(this.RadioShortUpScale);
            this.GroupSensorShort.Controls.Add(this.RadioShortDownScale);
            resources.ApplyResources(this.GroupSensorShort, "GroupSensorShort");
            this.GroupSensorShort.Name = "GroupSensorShort";
            this.GroupSensorShort.TabStop = false;

            // 
            // RadioShortUpScale
            // 
            resources.ApplyResources(this.RadioShortUpScale, "RadioShortUpScale");
            this.RadioShortUpScale.Checked = true;
            this.RadioShortUpScale.Name = "RadioShortUpScale";
            this.RadioShortUpScale.TabStop = true;
            this.RadioShortUpScale.UseVisualStyleBackColor = true;

            // 
            // RadioShortDownScale
            // 
            resources.ApplyResources(this.RadioShortDownScale, "RadioShortDownScale");
            this.RadioShortDownScale.Name = "RadioShortDownScale";
            this.RadioShortDownScale.UseVisualStyleBackColor = true;

            // 
            // buttonEditTabel
            // 
            resources.ApplyResources(this.buttonEditTabel, "buttonEditTabel");
            this.buttonEditTabel.Name = "buttonEditTabel";
            this.buttonEditTabel.UseVisualStyleBackColor = true;
            this.buttonEditTabel.Click += new System.EventHandler(this.buttonEditTabel_Click);

            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageSensors);
            this.TabControl.Controls.Add(this.TabPageConfiguration);
            this.TabControl.Controls.Add(this.TabErrorMonitoring);
            this.TabControl.Controls.Add(this.TabErrorCorrection);
            this.TabControl.Controls.Add(this.TabHart);
            this.TabControl.Controls.Add(this.TabDeviceInformation);
            this.TabControl.Controls.Add(this.TabLinearization);
            this.TabControl.Controls.Add(this.TabLogAndSimulation);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);

            // 
            // tabPageSensors
            // 
            this.tabPageSensors.Controls.Add(this.GroupConnectionChart);
            this.tabPageSensors.Controls.Add(this.groupBoxSensorType);
            resources.ApplyResources(this.tabPageSensors, "tabPageSensors");
            this.tabPageSensors.Name = "tabPageSensors";
            this.tabPageSensors.UseVisualStyleBackColor = true;
            this.tabPageSensors.Click += new System.EventHandler(this.tabPageSensors_Click);

            // 
            // GroupConnectionChart
            // 
            this.GroupConnectionChart.Controls.Add(this.pictureBoxConnectionChart);
            resources.ApplyResources(this.GroupConnectionChart, "GroupConnectionChart");
            this.GroupConnectionChart.Name = "GroupConnectionChart";
            this.GroupConnectionChart.TabStop = false;

            // 
            // pictureBoxConnectionChart
            // 
            resources.ApplyResources(this.pictureBoxConnectionChart, "pictureBoxConnectionChart");
            this.pictureBoxConnectionChart.Name = "pictureBoxConnectionChart";
            this.pictureBoxConnectionChart.TabStop = false;

            // 
            // groupBoxSensorType
            // 
            this.groupBoxSensorType.Controls.Add(this.groupBoxVanDusen);
            this.groupBoxSensorType.Controls.Add(this.checkBoxLinearize);
            this.groupBoxSensorType.Controls.Add(this.labelPtXZeroRes);
            this.groupBoxSensorType.Controls.Add(this.labelPtXZero);
            this.groupBoxSensorType.Controls.Add(this.GroupCJC);
            this.groupBoxSensorType.Controls.Add(this.comboBoxSensors);
            this.groupBoxSensorType.Controls.Add(this.labelCableResistance);
            this.groupBoxSensorType.Controls.Add(this.textBoxCableResistance);
            this.groupBoxSensorType.Controls.Add(this.textBoxResistance);
            this.groupBoxSensorType.Controls.Add(this.labelResistance);
            this.groupBoxSensorType.Controls.Add(this.labelConnection);
            this.groupBoxSensorType.Controls.Add(this.comboBoxConnection);
            this.groupBoxSensorType.Controls.Add(this.labelSelectSensor);
            resources.ApplyResources(this.groupBoxSensorType, "groupBoxSensorType");
            this.groupBoxSensorType.Name = "groupBoxSensorType";
            this.groupBoxSensorType.TabStop = false;

            // 
            // groupBoxVanDusen
            // 
            this.groupBoxVanDusen.Controls.Add(this.label_Dusen_C);
            this.groupBoxVanDusen.Controls.Add(this.textBox_Dusen_C);
            this.groupBoxVanDusen.Controls.Add(this.label_Dusen_B);
            this.groupBoxVanDusen.Controls.Add(this.textBox_Dusen_B);
            this.groupBoxVanDusen.Controls.Add(this.label_Dusen_A);
            this.groupBoxVanDusen.Controls.Add(this.textBox_Dusen_A);
            this.groupBoxVanDusen.Controls.Add(this.label_Dusen_R0);
            this.groupBoxVanDusen.Controls.Add(this.textBox_Dusen_R0);
            resources.ApplyResources(this.groupBoxVanDusen, "groupBoxVanDusen");
            this.groupBoxVanDusen.Name = "groupBoxVanDusen";
            this.groupBoxVanDusen.TabStop = false;

            // 
            // label_Dusen_C
            // 
            resources.ApplyResources(this.label_Dusen_C, "label_Dusen_C");
            this.label_Dusen_C.Name = "label_Dusen_C";

            // 
            // textBox_Dusen_C
            // 
            resources.ApplyResources(this.textBox_Dusen_C, "textBox_Dusen_C");
            this.textBox_Dusen_C.Name = "textBox_Dusen_C";
            this.textBox_Dusen_C.Validated += new System.EventHandler(this.textBoxCVD_C_Validated);

            // 
            // label_Dusen_B
            // 
            resources.ApplyResources(this.label_Dusen_B, "label_Dusen_B");
            this.label_Dusen_B.Name = "label_Dusen_B";

            // 
            // textBox_Dusen_B
            // 
            resources.ApplyResources(this.textBox_Dusen_B, "textBox_Dusen_B");
            this.textBox_Dusen_B.Name = "textBox_Dusen_B";
            this.textBox_Dusen_B.Validated += new System.EventHandler(this.textBoxCVD_B_Validated);

            // 
            // label_Dusen_A
            // 
            resources.ApplyResources(this.label_Dusen_A, "label_Dusen_A");
            this.label_Dusen_A.Name = "label_Dusen_A";

            // 
            // textBox_Dusen_A
            // 
            resources.ApplyResources(this.textBox_Dusen_A, "textBox_Dusen_A");
            this.textBox_Dusen_A.Name = "textBox_Dusen_A";
            this.textBox_Dusen_A.Validated += new System.EventHandler(this.textBoxCVD_A_Validated);

            // 
            // label_Dusen_R0
            // 
            resources.ApplyResources(this.label_Dusen_R0, "label_Dusen_R0");
            this.label_Dusen_R0.Name = "label_Dusen_R0";

            // 
            // textBox_Dusen_R0
            // 
            resources.ApplyResources(this.textBox_Dusen_R0, "textBox_Dusen_R0");
            this.textBox_Dusen_R0.Name = "textBox_Dusen_R0";
            this.textBox_Dusen_R0.Validated += new System.EventHandler(this.textBoxCVD_R0_Validated);

            // 
            // checkBoxLinearize
            // 
            resources.ApplyResources(this.checkBoxLinearize, "checkBoxLinearize");
            this.checkBoxLinearize.Name = "checkBoxLinearize";
            this.checkBoxLinearize.UseVisualStyleBackColor = true;
            this.checkBoxLinearize.CheckedChanged += new System.EventHandler(this.checkBoxLinearize_CheckedChanged);

            // 
            // labelPtXZeroRes
            // 
            resources.ApplyResources(this.labelPtXZeroRes, "labelPtXZeroRes");
            this.labelPtXZeroRes.Name = "labelPtXZeroRes";

            // 
            // labelPtXZero
            // 
            resources.ApplyResources(this.labelPtXZero, "labelPtXZero");
            this.labelPtXZero.Name = "labelPtXZero";

            // 
            // GroupCJC
            // 
            this.GroupCJC.Controls.Add(this.LabelFixedUnit);
            this.GroupCJC.Controls.Add(this.TextFixedCJC);
            this.GroupCJC.Controls.Add(this.RadioExternal);
            this.GroupCJC.Controls.Add(this.RadioInternal);
            this.GroupCJC.Controls.Add(this.RadioFixed);
            resources.ApplyResources(this.GroupCJC, "GroupCJC");
            this.GroupCJC.Name = "GroupCJC";
            this.GroupCJC.TabStop = false;

            // 
            // LabelFixedUnit
            // 
            resources.ApplyResources(this.LabelFixedUnit, "LabelFixedUnit");
            this.LabelFixedUnit.Name = "LabelFixedUnit";

            // 
            // TextFixedCJC
            // 
            resources.ApplyResources(this.TextFixedCJC, "TextFixedCJC");
            this.TextFixedCJC.Name = "TextFixedCJC";
            this.TextFixedCJC.Validating += new System.ComponentModel.CancelEventHandler(this.TextFixedCJC_Validating);

            // 
            // RadioExternal
            // 
            resources.ApplyResources(this.RadioExternal, "RadioExternal");
            this.RadioExternal.Name = "RadioExternal";
            this.RadioExternal.TabStop = true;
            this.RadioExternal.UseVisualStyleBackColor = true;
            this.RadioExternal.CheckedChanged += new System.EventHandler(this.RadioExternal_CheckedChanged);

            // 
            // RadioInternal
            // 
            resources.ApplyResources(this.RadioInternal, "RadioInternal");
            this.RadioInternal.Checked = true;
            this.RadioInternal.Name = "RadioInternal";
            this.RadioInternal.TabStop = true;
            this.RadioInternal.UseVisualStyleBackColor = true;
            this.RadioInternal.CheckedChanged += new System.EventHandler(this.RadioInternal_CheckedChanged);

            // 
            // RadioFixed
            // 
            resources.ApplyResources(this.RadioFixed, "RadioFixed");
            this.RadioFixed.Name = "RadioFixed";
            this.RadioFixed.TabStop = true;
            this.RadioFixed.UseVisualStyleBackColor = true;
            this.RadioFixed.CheckedChanged += new System.EventHandler(this.RadioFixed_CheckedChanged);

            // 
            // comboBoxSensors
            // 
            this.comboBoxSensors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensors.FormattingEnabled = true;
            this.comboBoxSensors.Items.AddRange(new object[] {
            resources.GetString("comboBoxSensors.Items"),
            resources.GetString("comboBoxSensors.Items1"),
            resources.GetString("comboBoxSensors.Items2"),
            resources.GetString("comboBoxSensors.Items3"),
            resources.GetString("comboBoxSensors.Items4"),
            resources.GetString("comboBoxSensors.Items5"),
            resources.GetString("comboBoxSensors.Items6"),
            resources.GetString("comboBoxSensors.Items7"),
            resources.GetString("comboBoxSensors.Items8"),
            resources.GetString("comboBoxSensors.Items9"),
            resources.GetString("comboBoxSensors.Items10"),
            resources.GetString("comboBoxSensors.Items11"),
            resources.GetString("comboBoxSensors.Items12"),
            resources.GetString("comboBoxSensors.Items13"),
            resources.GetString("comboBoxSensors.Items14"),
            resources.GetString("comboBoxSensors.Items15"),
            resources.GetString("comboBoxSensors.Items16"),
            resources.GetString("comboBoxSensors.Items17")});
            resources.ApplyResources(this.comboBoxSensors, "comboBoxSensors");
            this.comboBoxSensors.Name = "comboBoxSensors";
            this.comboBoxSensors.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensors_SelectedIndexChanged_1);

            // 
            // labelCableResistance
            // 
            resources.ApplyResources(this.labelCableResistance, "labelCableResistance");
            this.labelCableResistance.Name = "labelCableResistance";

            // 
            // textBoxCableResistance
            // 
            resources.ApplyResources(this.textBoxCableResistance, "textBoxCableResistance");
            this.textBoxCableResistance.Name = "textBoxCableResistance";
            this.textBoxCableResistance.Validating += new System.ComponentModel.CancelEventHandler(this.TextboxWireResistance_Validating);

            // 
            // textBoxResistance
            // 
            resources.ApplyResources(this.textBoxResistance, "textBoxResistance");
            this.textBoxResistance.Name = "textBoxResistance";
            this.textBoxResistance.Validating += new System.ComponentModel.CancelEventHandler(this.TextboxResistance_Validating);

            // 
            // labelResistance
            // 
            resources.ApplyResources(this.labelResistance, "labelResistance");
            this.labelResistance.Name = "labelResistance";

            // 
            // labelConnection
            // 
            resources.ApplyResources(this.labelConnection, "labelConnection");
            this.labelConnection.Name = "labelConnection";

            // 
            // comboBoxConnection
            // 
            this.comboBoxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnection.FormattingEnabled = true;
            this.comboBoxConnection.Items.AddRange(new object[] {
            resources.GetString("comboBoxConnection.Items"),
            resources.GetString("comboBoxConnection.Items1"),
            resources.GetString("comboBoxConnection.Items2")});
            resources.ApplyResources(this.comboBoxConnection, "comboBoxConnection");
            this.comboBoxConnection.Name = "comboBoxConnection";
            this.comboBoxConnection.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnection_SelectedIndexChanged);

            // 
            // labelSelectSensor
            // 
            resources.ApplyResources(this.labelSelectSensor, "labelSelectSensor");
            this.labelSelectSensor.Name = "labelSelectSensor";

            // 
            // TabPageConfiguration
            // 
            this.TabPageConfiguration.Controls.Add(this.groupBoxConnectionOutput);
            this.TabPageConfiguration.Controls.Add(this.groupBoxInverseOutPut);
            this.TabPageConfiguration.Controls.Add(this.GroupBox2);
            this.TabPageConfiguration.Controls.Add(this.GroupRange);
            resources.ApplyResources(this.TabPageConfiguration, "TabPageConfiguration");
            this.TabPageConfiguration.Name = "TabPageConfiguration";
            this.TabPageConfiguration.UseVisualStyleBackColor = true;
            this.TabPageConfiguration.Click += new System.EventHandler(this.TabPageConfiguration_Click);

            // 
            // groupBoxConnectionOutput
            // 
            this.groupBoxConnectionOutput.Controls.Add(this.pictureBoxConnectionOutput);
            resources.ApplyResources(this.groupBoxConnectionOutput, "groupBoxConnectionOutput");
            this.groupBoxConnectionOutput.Name = "groupBoxConnectionOutput";
            this.groupBoxConnectionOutput.TabStop = false;

            // 
            // pictureBoxConnectionOutput
            // 
            resources.ApplyResources(this.pictureBoxConnectionOutput, "pictureBoxConnectionOutput");
            this.pictureBoxConnectionOutput.Name = "pictureBoxConnectionOutput";
            this.pictureBoxConnectionOutput.TabStop = false;

            // 
            // groupBoxInverseOutPut
            // 
            this.groupBoxInverseOutPut.Controls.Add(this.checkBoxInverseOutput);
            resources.ApplyResources(this.groupBoxInverseOutPut, "groupBoxInverseOutPut");
            this.groupBoxInverseOutPut.Name = "groupBoxInverseOutPut";
            this.groupBoxInverseOutPut.TabStop = false;

            // 
            // checkBoxInverseOutput
            // 
            resources.ApplyResources(this.checkBoxInverseOutput, "checkBoxInverseOutput");
            this.checkBoxInverseOutput.Name = "checkBoxInverseOutput";
            this.checkBoxInverseOutput.UseVisualStyleBackColor = true;
            this.checkBoxInverseOutput.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);

            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.Label14);
            this.GroupBox2.Controls.Add(this.ComboFilterLevel);
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;

            // 
            // Label14
            // 
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.Name = "Label14";

            // 
            // ComboFilterLevel
            // 
            this.ComboFilterLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboFilterLevel.FormattingEnabled = true;
            this.ComboFilterLevel.Items.AddRange(new object[] {
            resources.GetString("ComboFilterLevel.Items"),
            resources.GetString("ComboFilterLevel.Items1"),
            resources.GetString("ComboFilterLevel.Items2"),
            resources.GetString("ComboFilterLevel.Items3"),
            resources.GetString("ComboFilterLevel.Items4"),
            resources.GetString("ComboFilterLevel.Items5"),
            resources.GetString("ComboFilterLevel.Items6"),
            resources.GetString("ComboFilterLevel.Items7"),
            resources.GetString("ComboFilterLevel.Items8"),
            resources.GetString("ComboFilterLevel.Items9"),
            resources.GetString("ComboFilterLevel.Items10"),
            resources.GetString("ComboFilterLevel.Items11"),
            resources.GetString("ComboFilterLevel.Items12"),
            resources.GetString("ComboFilterLevel.Items13"),
            resources.GetString("ComboFilterLevel.Items14"),
            resources.GetString("ComboFilterLevel.Items15"),
            resources.GetString("ComboFilterLevel.Items16")});
            resources.ApplyResources(this.ComboFilterLevel, "ComboFilterLevel");
            this.ComboFilterLevel.Name = "ComboFilterLevel";

            // 
            // GroupRange
            // 
            this.GroupRange.Controls.Add(this.labelMinimumLoadPot);
            this.GroupRange.Controls.Add(this.LabeLowerSensorLimit);
            this.GroupRange.Controls.Add(this.TextBoxLowerRange);
            this.GroupRange.Controls.Add(this.LabelSensorLimit);
            this.GroupRange.Controls.Add(this.LabelRangeUpperUnit);
            this.GroupRange.Controls.Add(this.LabelRangeLowerUnit);
            this.GroupRange.Controls.Add(this.Label4);
            this.GroupRange.Controls.Add(this.Label3);
            this.GroupRange.Controls.Add(this.TextBoxRangeUpper);
            resources.ApplyResources(this.GroupRange, "GroupRange");
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.TabStop = false;
            // 
            // labelMinimumLoadPot
            // 
            resources.ApplyResources(this.labelMinimumLoadPot, "labelMinimumLoadPot");
            this.labelMinimumLoadPot.Name = "labelMinimumLoadPot";
            // 
            // LabeLowerSensorLimit
            // 
            resources.ApplyResources(this.LabeLowerSensorLimit, "LabeLowerSensorLimit");
            this.LabeLowerSensorLimit.Name = "LabeLowerSensorLimit";

            // 
            // TextBoxLowerRange
            // 
            resources.ApplyResources(this.TextBoxLowerRange, "TextBoxLowerRange");
            this.TextBoxLowerRange.Name = "TextBoxLowerRange";
            this.TextBoxLowerRange.Leave += new System.EventHandler(this.TextRangeLowerNew_Leave);
            this.TextBoxLowerRange.Validating += new System.ComponentModel.CancelEventHandler(this.TextRangeLowerNew_Validating);

            // 
            // LabelSensorLimit
            // 
            resources.ApplyResources(this.LabelSensorLimit, "LabelSensorLimit");
            this.LabelSensorLimit.Name = "LabelSensorLimit";

            // 
            // LabelRangeUpperUnit
            // 
            resources.ApplyResources(this.LabelRangeUpperUnit, "LabelRangeUpperUnit");
            this.LabelRangeUpperUnit.Name = "LabelRangeUpperUnit";

            // 
            // LabelRangeLowerUnit
            // 
            resources.ApplyResources(this.LabelRangeLowerUnit, "LabelRangeLowerUnit");
            this.LabelRangeLowerUnit.Name = "LabelRangeLowerUnit";

            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";

            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";

            // 
            // TextBoxRangeUpper
            // 
            resources.ApplyResources(this.TextBoxRangeUpper, "TextBoxRangeUpper");
            this.TextBoxRangeUpper.Name = "TextBoxRangeUpper";
            this.TextBoxRangeUpper.Leave += new System.EventHandler(this.TextRangeUpper_Leave);
            this.TextBoxRangeUpper.Validating += new System.ComponentModel.CancelEventHandler(this.TextRangeUpper_Validating);
            // 
            // TabErrorMonitoring
            // 
            this.TabErrorMonitoring.Controls.Add(this.GroupErrorMonitoring);
            resources.ApplyResources(this.TabErrorMonitoring, "TabErrorMonitoring");
            this.TabErrorMonitoring.Name = "TabErrorMonitoring";
            this.TabErrorMonitoring.UseVisualStyleBackColor = true;

            // 
            // GroupErrorMonitoring
            // 
            this.GroupErrorMonitoring.Controls.Add(this.groupBoxSensorShort);
            this.GroupErrorMonitoring.Controls.Add(this.GroupSensorBreak);
            resources.ApplyResources(this.GroupErrorMonitoring, "GroupErrorMonitoring");
            this.GroupErrorMonitoring.Name = "GroupErrorMonitoring";
            this.GroupErrorMonitoring.TabStop = false;

            // 
            // groupBoxSensorShort
            // 
            this.groupBoxSensorShort.Controls.Add(this.RadioUpScaleShort);
            this.groupBoxSensorShort.Controls.Add(this.RadioDownScaleShort);
            resources.ApplyResources(this.groupBoxSensorShort, "groupBoxSensorShort");
            this.groupBoxSensorShort.Name = "groupBoxSensorShort";
            this.groupBoxSensorShort.TabStop = false;

            // 
            // RadioUpScaleShort
            // 
            resources.ApplyResources(this.RadioUpScaleShort, "RadioUpScaleShort");
            this.RadioUpScaleShort.Checked = true;
            this.RadioUpScaleShort.Name = "RadioUpScaleShort";
            this.RadioUpScaleShort.TabStop = true;
            this.RadioUpScaleShort.UseVisualStyleBackColor = true;
            this.RadioUpScaleShort.CheckedChanged += new System.EventHandler(this.RadioUpScaleShort_CheckedChanged);

            // 
            // RadioDownScaleShort
            // 
            resources.ApplyResources(this.RadioDownScaleShort, "RadioDownScaleShort");
            this.RadioDownScaleShort.Name = "RadioDownScaleShort";
            this.RadioDownScaleShort.UseVisualStyleBackColor = true;
            this.RadioDownScaleShort.CheckedChanged += new System.EventHandler(this.RadioDownScaleShort_CheckedChanged);

            // 
            // GroupSensorBreak
            // 
            this.GroupSensorBreak.Controls.Add(this.RadioUpScale);
            this.GroupSensorBreak.Controls.Add(this.RadioDownScale);
            resources.ApplyResources(this.GroupSensorBreak, "GroupSensorBreak");
            this.GroupSensorBreak.Name = "GroupSensorBreak";
            this.GroupSensorBreak.TabStop = false;

            // 
            // RadioUpScale
            // 
            resources.ApplyResources(this.RadioUpScale, "RadioUpScale");
            this.RadioUpScale.Checked = true;
            this.RadioUpScale.Name = "RadioUpScale";
            this.RadioUpScale.TabStop = true;
            this.RadioUpScale.UseVisualStyleBackColor = true;
            this.RadioUpScale.CheckedChanged += new System.EventHandler(this.RadioUpScale_CheckedChanged);

            // 
            // RadioDownScale
            // 
            resources.ApplyResources(this.RadioDownScale, "RadioDownScale");
            this.RadioDownScale.Name = "RadioDownScale";
            this.RadioDownScale.UseVisualStyleBackColor = true;
            this.RadioDownScale.CheckedChanged += new System.EventHandler(this.RadioDownScale_CheckedChanged);

            // 
            // TabErrorCorrection
            // 
            this.TabErrorCorrection.Controls.Add(this.GroupBoxErrorCorrectionType);
            this.TabErrorCorrection.Controls.Add(this.textBoxMeasuredValueLower);
            this.TabErrorCorrection.Controls.Add(this.textBoxMeasuredValueUpper);
            resources.ApplyResources(this.TabErrorCorrection, "TabErrorCorrection");
            this.TabErrorCorrection.Name = "TabErrorCorrection";
            this.TabErrorCorrection.UseVisualStyleBackColor = true;

            // 
            // GroupBoxErrorCorrectionType
            // 
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelCorrectionOff_3);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelCorrectionOff_2);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelCorrectionOff_1);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrectionOff);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrectionCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.GroupErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemError);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorCorrectionCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorError);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSystemErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBoxSystemCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBox1);
            this.GroupBoxErrorCorrectionType.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.GroupBoxErrorCorrectionType, "GroupBoxErrorCorrectionType");
            this.GroupBoxErrorCorrectionType.Name = "GroupBoxErrorCorrectionType";
            this.GroupBoxErrorCorrectionType.TabStop = false;

            // 
            // labelCorrectionOff_3
            // 
            resources.ApplyResources(this.labelCorrectionOff_3, "labelCorrectionOff_3");
            this.labelCorrectionOff_3.Name = "labelCorrectionOff_3";

            // 
            // labelCorrectionOff_2
            // 
            resources.ApplyResources(this.labelCorrectionOff_2, "labelCorrectionOff_2");
            this.labelCorrectionOff_2.Name = "labelCorrectionOff_2";

            // 
            // labelCorrectionOff_1
            // 
            resources.ApplyResources(this.labelCorrectionOff_1, "labelCorrectionOff_1");
            this.labelCorrectionOff_1.Name = "labelCorrectionOff_1";

            // 
            // RadioButtonSensorErrorCorrectionOff
            // 
            resources.ApplyResources(this.RadioButtonSensorErrorCorrectionOff, "RadioButtonSensorErrorCorrectionOff");
            this.RadioButtonSensorErrorCorrectionOff.Checked = true;
            this.RadioButtonSensorErrorCorrectionOff.Name = "RadioButtonSensorErrorCorrectionOff";
            this.RadioButtonSensorErrorCorrectionOff.TabStop = true;
            this.RadioButtonSensorErrorCorrectionOff.UseVisualStyleBackColor = true;
            this.RadioButtonSensorErrorCorrectionOff.CheckedChanged += new System.EventHandler(this.RadioButtonSensorErrorCorrectionOff_CheckedChanged);

            // 
            // labelSystemCorrectionCorrection
            // 
            resources.ApplyResources(this.labelSystemCorrectionCorrection, "labelSystemCorrectionCorrection");
            this.labelSystemCorrectionCorrection.Name = "labelSystemCorrectionCorrection";

            // 
            // GroupErrorCorrection
            // 
            this.GroupErrorCorrection.Controls.Add(this.TextBoxMeasuredHigh);
            this.GroupErrorCorrection.Controls.Add(this.TextBoxMeasuredLow);
            this.GroupErrorCorrection.Controls.Add(this.LabelSensorLowerValue);
            this.GroupErrorCorrection.Controls.Add(this.LabelSensorUpperValue);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorCorrectionLowerReferenceUnit);
            this.GroupErrorCorrection.Controls.Add(this.LabelMeasureLower);
            this.GroupErrorCorrection.Controls.Add(this.TextBoxReferenceLow);
            this.GroupErrorCorrection.Controls.Add(this.LabelMeasureUpper);
            this.GroupErrorCorrection.Controls.Add(this.LabelReferensLower);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorCorrectionUpperReferenceUnit);
            this.GroupErrorCorrection.Controls.Add(this.TextBoxReferenceHigh);
            this.GroupErrorCorrection.Controls.Add(this.LabelReferensHigher);
            this.GroupErrorCorrection.Controls.Add(this.ButtonMeasureLower);
            this.GroupErrorCorrection.Controls.Add(this.ButtonMeasureUpper);
            this.GroupErrorCorrection.Controls.Add(this.CheckBoxErrorCorrection);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorLimit);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorUpperUnit);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorLowerUnit);
            resources.ApplyResources(this.GroupErrorCorrection, "GroupErrorCorrection");
            this.GroupErrorCorrection.Name = "GroupErrorCorrection";
            this.GroupErrorCorrection.TabStop = false;

            // 
            // TextBoxMeasuredHigh
            // 
            resources.ApplyResources(this.TextBoxMeasuredHigh, "TextBoxMeasuredHigh");
            this.TextBoxMeasuredHigh.Name = "TextBoxMeasuredHigh";
            this.TextBoxMeasuredHigh.Leave += new System.EventHandler(this.TextError_Leave);
            this.TextBoxMeasuredHigh.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);

            // 
            // TextBoxMeasuredLow
            // 
            resources.ApplyResources(this.TextBoxMeasuredLow, "TextBoxMeasuredLow");
            this.TextBoxMeasuredLow.Name = "TextBoxMeasuredLow";
            this.TextBoxMeasuredLow.Leave += new System.EventHandler(this.TextError_Leave);
            this.TextBoxMeasuredLow.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);

            // 
            // LabelSensorLowerValue
            // 
            resources.ApplyResources(this.LabelSensorLowerValue, "LabelSensorLowerValue");
            this.LabelSensorLowerValue.Name = "LabelSensorLowerValue";

            // 
            // LabelSensorUpperValue
            // 
            resources.ApplyResources(this.LabelSensorUpperValue, "LabelSensorUpperValue");
            this.LabelSensorUpperValue.Name = "LabelSensorUpperValue";

            // 
            // LabelErrorCorrectionLowerReferenceUnit
            // 
            resources.ApplyResources(this.LabelErrorCorrectionLowerReferenceUnit, "LabelErrorCorrectionLowerReferenceUnit");
            this.LabelErrorCorrectionLowerReferenceUnit.Name = "LabelErrorCorrectionLowerReferenceUnit";

            // 
            // LabelMeasureLower
            // 
            resources.ApplyResources(this.LabelMeasureLower, "LabelMeasureLower");
            this.LabelMeasureLower.Name = "LabelMeasureLower";

            // 
            // TextBoxReferenceLow
            // 
            resources.ApplyResources(this.TextBoxReferenceLow, "TextBoxReferenceLow");
            this.TextBoxReferenceLow.Name = "TextBoxReferenceLow";
            this.TextBoxReferenceLow.Leave += new System.EventHandler(this.TextError_Leave);
            this.TextBoxReferenceLow.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);

            // 
            // LabelMeasureUpper
            // 
            resources.ApplyResources(this.LabelMeasureUpper, "LabelMeasureUpper");
            this.LabelMeasureUpper.Name = "LabelMeasureUpper";

            // 
            // LabelReferensLower
            // 
            resources.ApplyResources(this.LabelReferensLower, "LabelReferensLower");
            this.LabelReferensLower.Name = "LabelReferensLower";

            // 
            // LabelErrorCorrectionUpperReferenceUnit
            // 
            resources.ApplyResources(this.LabelErrorCorrectionUpperReferenceUnit, "LabelErrorCorrectionUpperReferenceUnit");
            this.LabelErrorCorrectionUpperReferenceUnit.Name = "LabelErrorCorrectionUpperReferenceUnit";

            // 
            // TextBoxReferenceHigh
            // 
            resources.ApplyResources(this.TextBoxReferenceHigh, "TextBoxReferenceHigh");
            this.TextBoxReferenceHigh.Name = "TextBoxReferenceHigh";
            this.TextBoxReferenceHigh.Leave += new System.EventHandler(this.TextError_Leave);
            this.TextBoxReferenceHigh.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);

            // 
            // LabelReferensHigher
            // 
            resources.ApplyResources(this.LabelReferensHigher, "LabelReferensHigher");
            this.LabelReferensHigher.Name = "LabelReferensHigher";

            // 
            // ButtonMeasureLower
            // 
            resources.ApplyResources(this.ButtonMeasureLower, "ButtonMeasureLower");
            this.ButtonMeasureLower.Name = "ButtonMeasureLower";
            this.ButtonMeasureLower.UseVisualStyleBackColor = true;
            this.ButtonMeasureLower.Click += new System.EventHandler(this.ButtonMeasureLower_Click);

            // 
            // ButtonMeasureUpper
            // 
            resources.ApplyResources(this.ButtonMeasureUpper, "ButtonMeasureUpper");
            this.ButtonMeasureUpper.Name = "ButtonMeasureUpper";
            this.ButtonMeasureUpper.UseVisualStyleBackColor = true;
            this.ButtonMeasureUpper.Click += new System.EventHandler(this.ButtonMeasureUpper_Click);

            // 
            // CheckBoxErrorCorrection
            // 
            resources.ApplyResources(this.CheckBoxErrorCorrection, "CheckBoxErrorCorrection");
            this.CheckBoxErrorCorrection.Name = "CheckBoxErrorCorrection";
            this.CheckBoxErrorCorrection.UseVisualStyleBackColor = true;
            this.CheckBoxErrorCorrection.CheckedChanged += new System.EventHandler(this.CheckBoxErrorCorrection_CheckedChanged_1);

            // 
            // LabelErrorLimit
            // 
            resources.ApplyResources(this.LabelErrorLimit, "LabelErrorLimit");
            this.LabelErrorLimit.Name = "LabelErrorLimit";

            // 
            // LabelErrorUpperUnit
            // 
            resources.ApplyResources(this.LabelErrorUpperUnit, "LabelErrorUpperUnit");
            this.LabelErrorUpperUnit.Name = "LabelErrorUpperUnit";

            // 
            // LabelErrorLowerUnit
            // 
            resources.ApplyResources(this.LabelErrorLowerUnit, "LabelErrorLowerUnit");
            this.LabelErrorLowerUnit.Name = "LabelErrorLowerUnit";

            // 
            // labelSystemError
            // 
            resources.ApplyResources(this.labelSystemError, "labelSystemError");
            this.labelSystemError.Name = "labelSystemError";

            // 
            // labelSensorCorrectionCorrection
            // 
            resources.ApplyResources(this.labelSensorCorrectionCorrection, "labelSensorCorrectionCorrection");
            this.labelSensorCorrectionCorrection.Name = "labelSensorCorrectionCorrection";

            // 
            // labelSystemCorrection
            // 
            resources.ApplyResources(this.labelSystemCorrection, "labelSystemCorrection");
            this.labelSystemCorrection.Name = "labelSystemCorrection";

            // 
            // labelSensorError
            // 
            resources.ApplyResources(this.labelSensorError, "labelSensorError");
            this.labelSensorError.Name = "labelSensorError";

            // 
            // RadioButtonSystemErrorCorrection
            // 
            resources.ApplyResources(this.RadioButtonSystemErrorCorrection, "RadioButtonSystemErrorCorrection");
            this.RadioButtonSystemErrorCorrection.Name = "RadioButtonSystemErrorCorrection";
            this.RadioButtonSystemErrorCorrection.UseVisualStyleBackColor = true;
            this.RadioButtonSystemErrorCorrection.CheckedChanged += new System.EventHandler(this.RadioButtonSystemErrorCorrection_CheckedChanged);

            // 
            // PictureBoxSystemCorrection
            // 
            resources.ApplyResources(this.PictureBoxSystemCorrection, "PictureBoxSystemCorrection");
            this.PictureBoxSystemCorrection.Name = "PictureBoxSystemCorrection";
            this.PictureBoxSystemCorrection.TabStop = false;

            // 
            // labelSensorCorrection
            // 
            resources.ApplyResources(this.labelSensorCorrection, "labelSensorCorrection");
            this.labelSensorCorrection.Name = "labelSensorCorrection";

            // 
            // RadioButtonSensorErrorCorrection
            // 
            resources.ApplyResources(this.RadioButtonSensorErrorCorrection, "RadioButtonSensorErrorCorrection");
            this.RadioButtonSensorErrorCorrection.Name = "RadioButtonSensorErrorCorrection";
            this.RadioButtonSensorErrorCorrection.UseVisualStyleBackColor = true;
            this.RadioButtonSensorErrorCorrection.CheckedChanged += new System.EventHandler(this.RadioButtonSensorErrorCorrection_CheckedChanged);

            // 
            // PictureBox1
            // 
            resources.ApplyResources(this.PictureBox1, "PictureBox1");
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.TabStop = false;

            // 
            // textBoxMeasuredValueLower
            // 
            resources.ApplyResources(this.textBoxMeasuredValueLower, "textBoxMeasuredValueLower");
            this.textBoxMeasuredValueLower.Name = "textBoxMeasuredValueLower";

            // 
            // textBoxMeasuredValueUpper
            // 
            resources.ApplyResources(this.textBoxMeasuredValueUpper, "textBoxMeasuredValueUpper");
            this.textBoxMeasuredValueUpper.Name = "textBoxMeasuredValueUpper";

            // 
            // TabHart
            // 
            this.TabHart.Controls.Add(this.groupBoxHart);
            resources.ApplyResources(this.TabHart, "TabHart");
            this.TabHart.Name = "TabHart";
            this.TabHart.UseVisualStyleBackColor = true;

            // 
            // groupBoxHart
            // 
            this.groupBoxHart.Controls.Add(this.textBoxHartAssemblyNumber);
            this.groupBoxHart.Controls.Add(this.label1HartFinalAsemblyNumber);
            this.groupBoxHart.Controls.Add(this.labelHartLongTag);
            this.groupBoxHart.Controls.Add(this.textBoxHartLongTag);
            this.groupBoxHart.Controls.Add(this.label1HArtSerialNumber);
            this.groupBoxHart.Controls.Add(this.textBoxHartSerialNumber);
            this.groupBoxHart.Controls.Add(this.LabelHARTID);
            this.groupBoxHart.Controls.Add(this.TextBoxHART);
            this.groupBoxHart.Controls.Add(this.CheckBoxFixedCurrentMode);
            resources.ApplyResources(this.groupBoxHart, "groupBoxHart");
            this.groupBoxHart.Name = "groupBoxHart";
            this.groupBoxHart.TabStop = false;

            // 
            // textBoxHartAssemblyNumber
            // 
            resources.ApplyResources(this.textBoxHartAssemblyNumber, "textBoxHartAssemblyNumber");
            this.textBoxHartAssemblyNumber.Name = "textBoxHartAssemblyNumber";
            this.textBoxHartAssemblyNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxHartAssemblyNumber_Validating);

            // 
            // label1HartFinalAsemblyNumber
            // 
            resources.ApplyResources(this.label1HartFinalAsemblyNumber, "label1HartFinalAsemblyNumber");
            this.label1HartFinalAsemblyNumber.Name = "label1HartFinalAsemblyNumber";

            // 
            // labelHartLongTag
            // 
            resources.ApplyResources(this.labelHartLongTag, "labelHartLongTag");
            this.labelHartLongTag.Name = "labelHartLongTag";

            // 
            // textBoxHartLongTag
            // 
            this.textBoxHartLongTag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBoxHartLongTag, "textBoxHartLongTag");
            this.textBoxHartLongTag.Name = "textBoxHartLongTag";
            // 
            // label1HArtSerialNumber
            // 
            resources.ApplyResources(this.label1HArtSerialNumber, "label1HArtSerialNumber");
            this.label1HArtSerialNumber.Name = "label1HArtSerialNumber";
            // 
            // textBoxHartSerialNumber
            // 
            resources.ApplyResources(this.textBoxHartSerialNumber, "textBoxHartSerialNumber");
            this.textBoxHartSerialNumber.Name = "textBoxHartSerialNumber";
            // 
            // LabelHARTID
            // 
            resources.ApplyResources(this.LabelHARTID, "LabelHARTID");
            this.LabelHARTID.Name = "LabelHARTID";
            // 
            // TextBoxHART
            // 
            resources.ApplyResources(this.TextBoxHART, "TextBoxHART");
            this.TextBoxHART.Name = "TextBoxHART";
            this.TextBoxHART.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxHART_Validating);
            // 
            // CheckBoxFixedCurrentMode
            // 
            resources.ApplyResources(this.CheckBoxFixedCurrentMode, "CheckBoxFixedCurrentMode");
            this.CheckBoxFixedCurrentMode.Name = "CheckBoxFixedCurrentMode";
            this.CheckBoxFixedCurrentMode.UseVisualStyleBackColor = true;
            this.CheckBoxFixedCurrentMode.CheckedChanged += new System.EventHandler(this.CheckBoxFixedCurrentMood_CheckedChanged);

            // 
            // TabDeviceInformation
            // 
            this.TabDeviceInformation.Controls.Add(this.GroupBox1);
            this.TabDeviceInformation.Controls.Add(this.GroupCustom);
            resources.ApplyResources(this.TabDeviceInformation, "TabDeviceInformation");
            this.TabDeviceInformation.Name = "TabDeviceInformation";
            this.TabDeviceInformation.UseVisualStyleBackColor = true;

            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.labelUnitCurrent);
            this.GroupBox1.Controls.Add(this.textBoxLoopVoltage);
            this.GroupBox1.Controls.Add(this.labelLoopVoltage);
            this.GroupBox1.Controls.Add(this.labelUnitMinAmbient);
            this.GroupBox1.Controls.Add(this.textBoxCurrentTemperature);
            this.GroupBox1.Controls.Add(this.textBoxMaxLoopVoltage);
            this.GroupBox1.Controls.Add(this.labelCurrentTemperature);
            this.GroupBox1.Controls.Add(this.labelMaxLoopVoltage);
            this.GroupBox1.Controls.Add(this.labelMinAmbientTemperature);
            this.GroupBox1.Controls.Add(this.labelUnitMaxAmbient);
            this.GroupBox1.Controls.Add(this.textBoxMinAmbientTemperature);
            this.GroupBox1.Controls.Add(this.textConfigurationCounter);
            this.GroupBox1.Controls.Add(this.labelMaxAmbientTemperature);
            this.GroupBox1.Controls.Add(this.textBoxMaxAmbientTemperature);
            this.GroupBox1.Controls.Add(this.labelConfigurationCounter);
            this.GroupBox1.Controls.Add(this.Label12);
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.Label9);
            this.GroupBox1.Controls.Add(this.TextHardwareVersion);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.TextSerialNumber);
            this.GroupBox1.Controls.Add(this.TextHourCounter);
            this.GroupBox1.Controls.Add(this.TextSoftwareVer);
            this.GroupBox1.Controls.Add(this.TextProductId);
            this.GroupBox1.Controls.Add(this.TextVONumber);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;

            // 
            // labelUnitCurrent
            // 
            resources.ApplyResources(this.labelUnitCurrent, "labelUnitCurrent");
            this.labelUnitCurrent.Name = "labelUnitCurrent";

            // 
            // textBoxLoopVoltage
            // 
            resources.ApplyResources(this.textBoxLoopVoltage, "textBoxLoopVoltage");
            this.textBoxLoopVoltage.Name = "textBoxLoopVoltage";

            // 
            // labelLoopVoltage
            // 
            resources.ApplyResources(this.labelLoopVoltage, "labelLoopVoltage");
            this.labelLoopVoltage.Name = "labelLoopVoltage";

            // 
            // labelUnitMinAmbient
            // 
            resources.ApplyResources(this.labelUnitMinAmbient, "labelUnitMinAmbient");
            this.labelUnitMinAmbient.Name = "labelUnitMinAmbient";

            // 
            // textBoxCurrentTemperature
            // 
            resources.ApplyResources(this.textBoxCurrentTemperature, "textBoxCurrentTemperature");
            this.textBoxCurrentTemperature.Name = "textBoxCurrentTemperature";

            // 
            // textBoxMaxLoopVoltage
            // 
            resources.ApplyResources(this.textBoxMaxLoopVoltage, "textBoxMaxLoopVoltage");
            this.textBoxMaxLoopVoltage.Name = "textBoxMaxLoopVoltage";

            // 
            // labelCurrentTemperature
            // 
            resources.ApplyResources(this.labelCurrentTemperature, "labelCurrentTemperature");
            this.labelCurrentTemperature.Name = "labelCurrentTemperature";

            // 
            // labelMaxLoopVoltage
            // 
            resources.ApplyResources(this.labelMaxLoopVoltage, "labelMaxLoopVoltage");
            this.labelMaxLoopVoltage.Name = "labelMaxLoopVoltage";

            // 
            // labelMinAmbientTemperature
            // 
            resources.ApplyResources(this.labelMinAmbientTemperature, "labelMinAmbientTemperature");
            this.labelMinAmbientTemperature.Name = "labelMinAmbientTemperature";

            // 
            // labelUnitMaxAmbient
            // 
            resources.ApplyResources(this.labelUnitMaxAmbient, "labelUnitMaxAmbient");
            this.labelUnitMaxAmbient.Name = "labelUnitMaxAmbient";

            // 
            // textBoxMinAmbientTemperature
            // 
            resources.ApplyResources(this.textBoxMinAmbientTemperature, "textBoxMinAmbientTemperature");
            this.textBoxMinAmbientTemperature.Name = "textBoxMinAmbientTemperature";

            // 
            // textConfigurationCounter
            // 
            resources.ApplyResources(this.textConfigurationCounter, "textConfigurationCounter");
            this.textConfigurationCounter.Name = "textConfigurationCounter";

            // 
            // labelMaxAmbientTemperature
            // 
            resources.ApplyResources(this.labelMaxAmbientTemperature, "labelMaxAmbientTemperature");
            this.labelMaxAmbientTemperature.Name = "labelMaxAmbientTemperature";

            // 
            // textBoxMaxAmbientTemperature
            // 
            resources.ApplyResources(this.textBoxMaxAmbientTemperature, "textBoxMaxAmbientTemperature");
            this.textBoxMaxAmbientTemperature.Name = "textBoxMaxAmbientTemperature";

            // 
            // labelConfigurationCounter
            // 
            resources.ApplyResources(this.labelConfigurationCounter, "labelConfigurationCounter");
            this.labelConfigurationCounter.Name = "labelConfigurationCounter";

            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";

            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";

            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";

            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";

            // 
            // TextHardwareVersion
            // 
            resources.ApplyResources(this.TextHardwareVersion, "TextHardwareVersion");
            this.TextHardwareVersion.Name = "TextHardwareVersion";

            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";

            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.BackColor = System.Drawing.Color.Transparent;
            this.Label6.Name = "Label6";

            // 
            // TextSerialNumber
            // 
            resources.ApplyResources(this.TextSerialNumber, "TextSerialNumber");
            this.TextSerialNumber.Name = "TextSerialNumber";

            // 
            // TextHourCounter
            // 
            resources.ApplyResources(this.TextHourCounter, "TextHourCounter");
            this.TextHourCounter.Name = "TextHourCounter";

            // 
            // TextSoftwareVer
            // 
            resources.ApplyResources(this.TextSoftwareVer, "TextSoftwareVer");
            this.TextSoftwareVer.Name = "TextSoftwareVer";

            // 
            // TextProductId
            // 
            resources.ApplyResources(this.TextProductId, "TextProductId");
            this.TextProductId.Name = "TextProductId";

            // 
            // TextVONumber
            // 
            resources.ApplyResources(this.TextVONumber, "TextVONumber");
            this.TextVONumber.Name = "TextVONumber";

            // 
            // GroupCustom
            // 
            this.GroupCustom.Controls.Add(this.labelPasswordInfo);
            this.GroupCustom.Controls.Add(this.textBoxMessage);
            this.GroupCustom.Controls.Add(this.labelMessage);
            this.GroupCustom.Controls.Add(this.checkBoxReadPrevious);
            this.GroupCustom.Controls.Add(this.textBoxDescriptor);
            this.GroupCustom.Controls.Add(this.labelNewPassword2);
            this.GroupCustom.Controls.Add(this.labelDescriptor);
            this.GroupCustom.Controls.Add(this.textBoxNewPassword_2);
            this.GroupCustom.Controls.Add(this.buttonSaveNewPassword);
            this.GroupCustom.Controls.Add(this.checkBoxChangePassword);
            this.GroupCustom.Controls.Add(this.textBoxNewPassword);
            this.GroupCustom.Controls.Add(this.labelNewPassword);
            this.GroupCustom.Controls.Add(this.checkBoxPassword);
            this.GroupCustom.Controls.Add(this.textBoxPassword);
            this.GroupCustom.Controls.Add(this.label1Password);
            this.GroupCustom.Controls.Add(this.TextConfigDate);
            this.GroupCustom.Controls.Add(this.Label13);
            this.GroupCustom.Controls.Add(this.TextUserSign);
            this.GroupCustom.Controls.Add(this.Label1);
            this.GroupCustom.Controls.Add(this.Label5);
            this.GroupCustom.Controls.Add(this.TextTag);
            resources.ApplyResources(this.GroupCustom, "GroupCustom");
            this.GroupCustom.Name = "GroupCustom";
            this.GroupCustom.TabStop = false;

            // 
            // labelPasswordInfo
            // 
            resources.ApplyResources(this.labelPasswordInfo, "labelPasswordInfo");
            this.labelPasswordInfo.Name = "labelPasswordInfo";

            //
            // textBoxMessage
            //
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);

            //
            // labelMessage
            //
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";

            // 
            // checkBoxReadPrevious
            // 
            resources.ApplyResources(this.checkBoxReadPrevious, "checkBoxReadPrevious");
            this.checkBoxReadPrevious.Name = "checkBoxReadPrevious";
            this.checkBoxReadPrevious.UseVisualStyleBackColor = true;
            this.checkBoxReadPrevious.CheckedChanged += new System.EventHandler(this.checkBoxReadPrevious_CheckedChanged);

            // 
            // textBoxDescriptor
            // 
            resources.ApplyResources(this.textBoxDescriptor, "textBoxDescriptor");
            this.textBoxDescriptor.Name = "textBoxDescriptor";
            this.textBoxDescriptor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxDescriptor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);

            // 
            // labelNewPassword2
            // 
            resources.ApplyResources(this.labelNewPassword2, "labelNewPassword2");
            this.labelNewPassword2.Name = "labelNewPassword2";

            // 
            // labelDescriptor
            // 
            resources.ApplyResources(this.labelDescriptor, "labelDescriptor");
            this.labelDescriptor.Name = "labelDescriptor";

            // 
            // textBoxNewPassword_2
            // 
            resources.ApplyResources(this.textBoxNewPassword_2, "textBoxNewPassword_2");
            this.textBoxNewPassword_2.Name = "textBoxNewPassword_2";
            this.textBoxNewPassword_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxNewPassword_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);

            // 
            // buttonSaveNewPassword
            // 
            resources.ApplyResources(this.buttonSaveNewPassword, "buttonSaveNewPassword");
            this.buttonSaveNewPassword.Name = "buttonSaveNewPassword";
            this.buttonSaveNewPassword.UseVisualStyleBackColor = true;
            this.buttonSaveNewPassword.Click += new System.EventHandler(this.buttonSaveNewPassword_Click);

            // 
            // checkBoxChangePassword
            // 
            resources.ApplyResources(this.checkBoxChangePassword, "checkBoxChangePassword");
            this.checkBoxChangePassword.Name = "checkBoxChangePassword";
            this.checkBoxChangePassword.UseVisualStyleBackColor = true;
            this.checkBoxChangePassword.CheckedChanged += new System.EventHandler(this.checkBoxChangePassword_CheckedChanged);

            // 
            // textBoxNewPassword
            // 
            resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);

            // 
            // labelNewPassword
            // 
            resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.Name = "labelNewPassword";

            // 
            // checkBoxPassword
            // 
            resources.ApplyResources(this.checkBoxPassword, "checkBoxPassword");
            this.checkBoxPassword.Name = "checkBoxPassword";
            this.checkBoxPassword.UseVisualStyleBackColor = true;
            this.checkBoxPassword.CheckedChanged += new System.EventHandler(this.checkBoxPassword_CheckedChanged);

            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);

            // 
            // label1Password
            // 
            resources.ApplyResources(this.label1Password, "label1Password");
            this.label1Password.Name = "label1Password";

            // 
            // TextConfigDate
            // 
            resources.ApplyResources(this.TextConfigDate, "TextConfigDate");
            this.TextConfigDate.Name = "TextConfigDate";

            // 
            // Label13
            // 
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.Name = "Label13";

            // 
            // TextUserSign
            // 
            resources.ApplyResources(this.TextUserSign, "TextUserSign");
            this.TextUserSign.Name = "TextUserSign";
            this.TextUserSign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.TextUserSign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);

            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";

            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";

            // 
            // TextTag
            // 
            resources.ApplyResources(this.TextTag, "TextTag");
            this.TextTag.Name = "TextTag";
            this.TextTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.TextTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);

            // 
            // TabLinearization
            // 
            this.TabLinearization.Controls.Add(this.DataGridViewCustomTab);
            this.TabLinearization.Controls.Add(this.checkBoxEngineering);
            this.TabLinearization.Controls.Add(this.buttonSaveTabel);
            this.TabLinearization.Controls.Add(this.buttonClearTabel);
            this.TabLinearization.Controls.Add(this.textBoxCustomLowerRange);
            this.TabLinearization.Controls.Add(this.labelCustomUpperUnit);
            this.TabLinearization.Controls.Add(this.labelCustomLowerUnit);
            this.TabLinearization.Controls.Add(this.labelCustomUpperRange);
            this.TabLinearization.Controls.Add(this.labelCustomLowerRange);
            this.TabLinearization.Controls.Add(this.textBoxCustomUpperRange);
            this.TabLinearization.Controls.Add(this.LabelTableTC_3);
            this.TabLinearization.Controls.Add(this.LabelTableTC_2);
            this.TabLinearization.Controls.Add(this.LabelTableTC_1);
            this.TabLinearization.Controls.Add(this.LabelTableRec_3);
            this.TabLinearization.Controls.Add(this.LabelTableRec_2);
            this.TabLinearization.Controls.Add(this.LabelTableRec_1);
            this.TabLinearization.Controls.Add(this.ComboOtherUnit);
            this.TabLinearization.Controls.Add(this.ButtonInsertRow);
            this.TabLinearization.Controls.Add(this.ButtonRemoveRow);
            this.TabLinearization.Controls.Add(this.ButtonPaste);
            this.TabLinearization.Controls.Add(this.ButtonCopy);
            this.TabLinearization.Controls.Add(this.LabelCustomSensor);
            this.TabLinearization.Controls.Add(this.GroupBoxResistanceVoltage);
            resources.ApplyResources(this.TabLinearization, "TabLinearization");
            this.TabLinearization.Name = "TabLinearization";
            this.TabLinearization.UseVisualStyleBackColor = true;
            this.TabLinearization.Click += new System.EventHandler(this.TabLinearization_Click);
            this.TabLinearization.Enter += new System.EventHandler(this.TabLinearization_Enter);
            this.TabLinearization.Leave += new System.EventHandler(this.TabLinearization_Leave);

            // 
            // DataGridViewCustomTab
            // 
            this.DataGridViewCustomTab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.DataGridViewCustomTab, "DataGridViewCustomTab");
            this.DataGridViewCustomTab.Name = "DataGridViewCustomTab";
            this.DataGridViewCustomTab.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCustomTab_CellClick);
            this.DataGridViewCustomTab.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCustomTab_CellClick);
            this.DataGridViewCustomTab.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCustomTab_CellEnter);
            this.DataGridViewCustomTab.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCustomTab_CellValueChanged);
            this.DataGridViewCustomTab.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridViewCustomTab_ColumnAdded);

            // 
            // checkBoxEngineering
            // 
            resources.ApplyResources(this.checkBoxEngineering, "checkBoxEngineering");
            this.checkBoxEngineering.Name = "checkBoxEngineering";
            this.checkBoxEngineering.UseVisualStyleBackColor = true;
            this.checkBoxEngineering.CheckedChanged += new System.EventHandler(this.checkBoxEngineering_CheckedChanged);
            //
            // buttonSaveTabel
            //
            resources.ApplyResources(this.buttonSaveTabel, "buttonSaveTabel");
            this.buttonSaveTabel.Name = "buttonSaveTabel";
            this.buttonSaveTabel.UseVisualStyleBackColor = true;
            this.buttonSaveTabel.Click += new System.EventHandler(this.buttonSaveTabel_Click);
            // 
            // buttonClearTabel
            // 
            resources.ApplyResources(this.buttonClearTabel, "buttonClearTabel");
            this.buttonClearTabel.Name = "buttonClearTabel";
            this.buttonClearTabel.UseVisualStyleBackColor = true;
            this.buttonClearTabel.Click += new System.EventHandler(this.buttonClearTabel_Click);

            // 
            // textBoxCustomLowerRange
            // 
            resources.ApplyResources(this.textBoxCustomLowerRange, "textBoxCustomLowerRange");
            this.textBoxCustomLowerRange.Name = "textBoxCustomLowerRange";

            // 
            // labelCustomUpperUnit
            // 
            resources.ApplyResources(this.labelCustomUpperUnit, "labelCustomUpperUnit");
            this.labelCustomUpperUnit.Name = "labelCustomUpperUnit";

            // 
            // labelCustomLowerUnit
            // 
            resources.ApplyResources(this.labelCustomLowerUnit, "labelCustomLowerUnit");
            this.labelCustomLowerUnit.Name = "labelCustomLowerUnit";

            // 
            // labelCustomUpperRange
            // 
            resources.ApplyResources(this.labelCustomUpperRange, "labelCustomUpperRange");
            this.labelCustomUpperRange.Name = "labelCustomUpperRange";

            // 
            // labelCustomLowerRange
            // 
            resources.ApplyResources(this.labelCustomLowerRange, "labelCustomLowerRange");
            this.labelCustomLowerRange.Name = "labelCustomLowerRange";

            // 
            // textBoxCustomUpperRange
            // 
            resources.ApplyResources(this.textBoxCustomUpperRange, "textBoxCustomUpperRange");
            this.textBoxCustomUpperRange.Name = "textBoxCustomUpperRange";

            // 
            // LabelTableTC_3
            // 
            resources.ApplyResources(this.LabelTableTC_3, "LabelTableTC_3");
            this.LabelTableTC_3.Name = "LabelTableTC_3";

            // 
            // LabelTableTC_2
            // 
            resources.ApplyResources(this.LabelTableTC_2, "LabelTableTC_2");
            this.LabelTableTC_2.Name = "LabelTableTC_2";

            // 
            // LabelTableTC_1
            // 
            resources.ApplyResources(this.LabelTableTC_1, "LabelTableTC_1");
            this.LabelTableTC_1.Name = "LabelTableTC_1";

            // 
            // LabelTableRec_3
            // 
            resources.ApplyResources(this.LabelTableRec_3, "LabelTableRec_3");
            this.LabelTableRec_3.Name = "LabelTableRec_3";

            // 
            // LabelTableRec_2
            // 
            resources.ApplyResources(this.LabelTableRec_2, "LabelTableRec_2");
            this.LabelTableRec_2.Name = "LabelTableRec_2";

            // 
            // LabelTableRec_1
            // 
            resources.ApplyResources(this.LabelTableRec_1, "LabelTableRec_1");
            this.LabelTableRec_1.Name = "LabelTableRec_1";

            // 
            // ComboOtherUnit
            // 
            this.ComboOtherUnit.FormattingEnabled = true;
            resources.ApplyResources(this.ComboOtherUnit, "ComboOtherUnit");
            this.ComboOtherUnit.Name = "ComboOtherUnit";
            this.ComboOtherUnit.SelectedIndexChanged += new System.EventHandler(this.ComboOtherUnit_SelectedIndexChanged);

            // 
            // ButtonInsertRow
            // 
            resources.ApplyResources(this.ButtonInsertRow, "ButtonInsertRow");
            this.ButtonInsertRow.Name = "ButtonInsertRow";
            this.ButtonInsertRow.UseVisualStyleBackColor = true;
            this.ButtonInsertRow.Click += new System.EventHandler(this.ButtonInsertRow_Click);

            // 
            // ButtonRemoveRow
            // 
            resources.ApplyResources(this.ButtonRemoveRow, "ButtonRemoveRow");
            this.ButtonRemoveRow.Name = "ButtonRemoveRow";
            this.ButtonRemoveRow.UseVisualStyleBackColor = true;
            this.ButtonRemoveRow.Click += new System.EventHandler(this.ButtonRemoveRow_Click);

            // 
            // ButtonPaste
            // 
            resources.ApplyResources(this.ButtonPaste, "ButtonPaste");
            this.ButtonPaste.Name = "ButtonPaste";
            this.ButtonPaste.UseVisualStyleBackColor = true;
            this.ButtonPaste.Click += new System.EventHandler(this.ButtonPaste_Click);

            // 
            // ButtonCopy
            // 
            resources.ApplyResources(this.ButtonCopy, "ButtonCopy");
            this.ButtonCopy.Name = "ButtonCopy";
            this.ButtonCopy.UseVisualStyleBackColor = true;
            this.ButtonCopy.Click += new System.EventHandler(this.ButtonCopy_Click);

            // 
            // LabelCustomSensor
            // 
            resources.ApplyResources(this.LabelCustomSensor, "LabelCustomSensor");
            this.LabelCustomSensor.Name = "LabelCustomSensor";

            // 
            // GroupBoxResistanceVoltage
            // 
            this.GroupBoxResistanceVoltage.Controls.Add(this.radioButtonPercent);
            this.GroupBoxResistanceVoltage.Controls.Add(this.RadioButtonTC);
            this.GroupBoxResistanceVoltage.Controls.Add(this.RadioButtonVoltage);
            this.GroupBoxResistanceVoltage.Controls.Add(this.RadioButtonResistance);
            resources.ApplyResources(this.GroupBoxResistanceVoltage, "GroupBoxResistanceVoltage");
            this.GroupBoxResistanceVoltage.Name = "GroupBoxResistanceVoltage";
            this.GroupBoxResistanceVoltage.TabStop = false;

            // 
            // radioButtonPercent
            // 
            resources.ApplyResources(this.radioButtonPercent, "radioButtonPercent");
            this.radioButtonPercent.Name = "radioButtonPercent";
            this.radioButtonPercent.UseVisualStyleBackColor = true;
            this.radioButtonPercent.CheckedChanged += new System.EventHandler(this.radioButtonPercent_CheckedChanged);

            // 
            // RadioButtonTC
            // 
            resources.ApplyResources(this.RadioButtonTC, "RadioButtonTC");
            this.RadioButtonTC.Name = "RadioButtonTC";
            this.RadioButtonTC.UseVisualStyleBackColor = true;
            this.RadioButtonTC.CheckedChanged += new System.EventHandler(this.RadioButtonTC_CheckedChanged);

            // 
            // RadioButtonVoltage
            // 
            resources.ApplyResources(this.RadioButtonVoltage, "RadioButtonVoltage");
            this.RadioButtonVoltage.Name = "RadioButtonVoltage";
            this.RadioButtonVoltage.UseVisualStyleBackColor = true;
            this.RadioButtonVoltage.CheckedChanged += new System.EventHandler(this.RadioButtonVoltage_CheckedChanged);

            // 
            // RadioButtonResistance
            // 
            resources.ApplyResources(this.RadioButtonResistance, "RadioButtonResistance");
            this.RadioButtonResistance.Checked = true;
            this.RadioButtonResistance.Name = "RadioButtonResistance";
            this.RadioButtonResistance.TabStop = true;
            this.RadioButtonResistance.UseVisualStyleBackColor = true;
            this.RadioButtonResistance.CheckedChanged += new System.EventHandler(this.RadioButtonResistance_CheckedChanged);

            // 
            // TabLogAndSimulation
            // 
            this.TabLogAndSimulation.Controls.Add(this.groupBoxMonitor);
            this.TabLogAndSimulation.Controls.Add(this.groupBoxSimulation);
            resources.ApplyResources(this.TabLogAndSimulation, "TabLogAndSimulation");
            this.TabLogAndSimulation.Name = "TabLogAndSimulation";
            this.TabLogAndSimulation.UseVisualStyleBackColor = true;

            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.Controls.Add(this.labelPlintTempUnit);
            this.groupBoxMonitor.Controls.Add(this.labelPlintTemp);
            this.groupBoxMonitor.Controls.Add(this.textBoxPlintTemp);
            this.groupBoxMonitor.Controls.Add(this.progressBarLogToFile);
            this.groupBoxMonitor.Controls.Add(this.progressBarLog);
            this.groupBoxMonitor.Controls.Add(this.textBoxMonitorSensorStatus);
            this.groupBoxMonitor.Controls.Add(this.label7);
            this.groupBoxMonitor.Controls.Add(this.label29);
            this.groupBoxMonitor.Controls.Add(this.labelLogTemperature);
            this.groupBoxMonitor.Controls.Add(this.label27);
            this.groupBoxMonitor.Controls.Add(this.label25);
            this.groupBoxMonitor.Controls.Add(this.labelInputLog);
            this.groupBoxMonitor.Controls.Add(this.textBoxSampling);
            this.groupBoxMonitor.Controls.Add(this.textBoxMonitorCurrentLoop);
            this.groupBoxMonitor.Controls.Add(this.textBoxMonitorTemperature);
            this.groupBoxMonitor.Controls.Add(this.label23);
            this.groupBoxMonitor.Controls.Add(this.label21);
            this.groupBoxMonitor.Controls.Add(this.buttonSaveSamples);
            this.groupBoxMonitor.Controls.Add(this.buttonStopMonitor);
            this.groupBoxMonitor.Controls.Add(this.buttonStartMonitor);
            resources.ApplyResources(this.groupBoxMonitor, "groupBoxMonitor");
            this.groupBoxMonitor.Name = "groupBoxMonitor";
            this.groupBoxMonitor.TabStop = false;

            // 
            // labelPlintTempUnit
            // 
            resources.ApplyResources(this.labelPlintTempUnit, "labelPlintTempUnit");
            this.labelPlintTempUnit.Name = "labelPlintTempUnit";

            // 
            // labelPlintTemp
            // 
            resources.ApplyResources(this.labelPlintTemp, "labelPlintTemp");
            this.labelPlintTemp.Name = "labelPlintTemp";

            // 
            // textBoxPlintTemp
            // 
            resources.ApplyResources(this.textBoxPlintTemp, "textBoxPlintTemp");
            this.textBoxPlintTemp.Name = "textBoxPlintTemp";
            this.textBoxPlintTemp.TabStop = false;

            // 
            // progressBarLogToFile
            // 
            resources.ApplyResources(this.progressBarLogToFile, "progressBarLogToFile");
            this.progressBarLogToFile.Name = "progressBarLogToFile";
            this.progressBarLogToFile.Step = 1;
            this.progressBarLogToFile.Style = System.Windows.Forms.ProgressBarStyle.Marquee;

            // 
            // progressBarLog
            // 
            resources.ApplyResources(this.progressBarLog, "progressBarLog");
            this.progressBarLog.Name = "progressBarLog";
            this.progressBarLog.Step = 1;
            this.progressBarLog.Style = System.Windows.Forms.ProgressBarStyle.Marquee;

            // 
            // textBoxMonitorSensorStatus
            // 
            resources.ApplyResources(this.textBoxMonitorSensorStatus, "textBoxMonitorSensorStatus");
            this.textBoxMonitorSensorStatus.Name = "textBoxMonitorSensorStatus";
            this.textBoxMonitorSensorStatus.TabStop = false;

            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";

            // 
            // labelLogTemperature
            // 
            resources.ApplyResources(this.labelLogTemperature, "labelLogTemperature");
            this.labelLogTemperature.Name = "labelLogTemperature";

            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";

            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";

            // 
            // labelInputLog
            // 
            resources.ApplyResources(this.labelInputLog, "labelInputLog");
            this.labelInputLog.Name = "labelInputLog";

            // 
            // textBoxSampling
            // 
            resources.ApplyResources(this.textBoxSampling, "textBoxSampling");
            this.textBoxSampling.Name = "textBoxSampling";

            // 
            // textBoxMonitorCurrentLoop
            // 
            resources.ApplyResources(this.textBoxMonitorCurrentLoop, "textBoxMonitorCurrentLoop");
            this.textBoxMonitorCurrentLoop.Name = "textBoxMonitorCurrentLoop";
            this.textBoxMonitorCurrentLoop.TabStop = false;

            // 
            // textBoxMonitorTemperature
            // 
            resources.ApplyResources(this.textBoxMonitorTemperature, "textBoxMonitorTemperature");
            this.textBoxMonitorTemperature.Name = "textBoxMonitorTemperature";
            this.textBoxMonitorTemperature.TabStop = false;

            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";

            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";

            // 
            // buttonSaveSamples
            // 
            resources.ApplyResources(this.buttonSaveSamples, "buttonSaveSamples");
            this.buttonSaveSamples.Name = "buttonSaveSamples";
            this.buttonSaveSamples.UseVisualStyleBackColor = true;
            this.buttonSaveSamples.Click += new System.EventHandler(this.buttonSave330Samples_Click);

            // 
            // buttonStopMonitor
            // 
            resources.ApplyResources(this.buttonStopMonitor, "buttonStopMonitor");
            this.buttonStopMonitor.Name = "buttonStopMonitor";
            this.buttonStopMonitor.UseVisualStyleBackColor = true;
            this.buttonStopMonitor.Click += new System.EventHandler(this.buttonStopMonitor_Click);

            // 
            // buttonStartMonitor
            // 
            resources.ApplyResources(this.buttonStartMonitor, "buttonStartMonitor");
            this.buttonStartMonitor.Name = "buttonStartMonitor";
            this.buttonStartMonitor.UseVisualStyleBackColor = true;
            this.buttonStartMonitor.EnabledChanged += new System.EventHandler(this.buttonStartMonitor_EnabledChanged);
            this.buttonStartMonitor.Click += new System.EventHandler(this.buttonStartMonitor_Click);

            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.label15);
            this.groupBoxSimulation.Controls.Add(this.label2);
            this.groupBoxSimulation.Controls.Add(this.labelSimulationSpann);
            this.groupBoxSimulation.Controls.Add(this.labelSimulationCurrent);
            this.groupBoxSimulation.Controls.Add(this.textBoxSimulationCurrent);
            this.groupBoxSimulation.Controls.Add(this.buttonStopSimulation);
            this.groupBoxSimulation.Controls.Add(this.buttonStartSimulation);
            resources.ApplyResources(this.groupBoxSimulation, "groupBoxSimulation");
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            this.groupBoxSimulation.TabStop = false;

            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";

            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            // 
            // labelSimulationSpann
            // 
            resources.ApplyResources(this.labelSimulationSpann, "labelSimulationSpann");
            this.labelSimulationSpann.Name = "labelSimulationSpann";

            // 
            // labelSimulationCurrent
            // 
            resources.ApplyResources(this.labelSimulationCurrent, "labelSimulationCurrent");
            this.labelSimulationCurrent.Name = "labelSimulationCurrent";

            // 
            // textBoxSimulationCurrent
            // 
            resources.ApplyResources(this.textBoxSimulationCurrent, "textBoxSimulationCurrent");
            this.textBoxSimulationCurrent.Name = "textBoxSimulationCurrent";
            this.textBoxSimulationCurrent.Leave += new System.EventHandler(this.textBoxSimulationCurrent_Leave);
            this.textBoxSimulationCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSimulationCurrent_Validating);

            // 
            // buttonStopSimulation
            // 
            resources.ApplyResources(this.buttonStopSimulation, "buttonStopSimulation");
            this.buttonStopSimulation.Name = "buttonStopSimulation";
            this.buttonStopSimulation.UseVisualStyleBackColor = true;
            this.buttonStopSimulation.Click += new System.EventHandler(this.buttonStopSimulation_Click);

            // 
            // buttonStartSimulation
            // 
            resources.ApplyResources(this.buttonStartSimulation, "buttonStartSimulation");
            this.buttonStartSimulation.Name = "buttonStartSimulation";
            this.buttonStartSimulation.UseVisualStyleBackColor = true;
            this.buttonStartSimulation.Click += new System.EventHandler(this.buttonStartSimulation_Click);

            // 
            // textBoxLogOn
            // 
            resources.ApplyResources(this.textBoxLogOn, "textBoxLogOn");
            this.textBoxLogOn.Name = "textBoxLogOn";
            this.textBoxLogOn.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLogOn_Validating);

            // 
            // labelTransmitterName
            // 
            resources.ApplyResources(this.labelTransmitterName, "labelTransmitterName");
            this.labelTransmitterName.Name = "labelTransmitterName";

            // 
            // Form_230
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTransmitterName);
            this.Controls.Add(this.textBoxLogOn);
            this.Controls.Add(this.checkBoxSensorShort);
            this.Controls.Add(this.GroupSensorShort);
            this.Controls.Add(this.buttonEditTabel);
            this.Controls.Add(this.TabControl);
            IsValidationOk = true;
            this.Name = "Form_230";
            this.Load += new System.EventHandler(this.Form530_Load);
            this.Leave += new System.EventHandler(this.Form_530_Leave);
            this.GroupSensorShort.ResumeLayout(false);
            this.GroupSensorShort.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabPageSensors.ResumeLayout(false);
            this.GroupConnectionChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionChart)).EndInit();
            this.groupBoxSensorType.ResumeLayout(false);
            this.groupBoxSensorType.PerformLayout();
            this.groupBoxVanDusen.ResumeLayout(false);
            this.groupBoxVanDusen.PerformLayout();
            this.GroupCJC.ResumeLayout(false);
            this.GroupCJC.PerformLayout();
            this.TabPageConfiguration.ResumeLayout(false);
            this.groupBoxConnectionOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionOutput)).EndInit();
            this.groupBoxInverseOutPut.ResumeLayout(false);
            this.groupBoxInverseOutPut.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            this.TabErrorMonitoring.ResumeLayout(false);
            this.GroupErrorMonitoring.ResumeLayout(false);
            this.groupBoxSensorShort.ResumeLayout(false);
            this.groupBoxSensorShort.PerformLayout();
            this.GroupSensorBreak.ResumeLayout(false);
            this.GroupSensorBreak.PerformLayout();
            this.TabErrorCorrection.ResumeLayout(false);
            this.TabErrorCorrection.PerformLayout();
            this.GroupBoxErrorCorrectionType.ResumeLayout(false);
            this.GroupBoxErrorCorrectionType.PerformLayout();
            this.GroupErrorCorrection.ResumeLayout(false);
            this.GroupErrorCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSystemCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.TabHart.ResumeLayout(false);
            this.groupBoxHart.ResumeLayout(false);
            this.groupBoxHart.PerformLayout();
            this.TabDeviceInformation.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupCustom.ResumeLayout(false);
            this.GroupCustom.PerformLayout();
            this.TabLinearization.ResumeLayout(false);
            this.TabLinearization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCustomTab)).EndInit();
            this.GroupBoxResistanceVoltage.ResumeLayout(false);
            this.GroupBoxResistanceVoltage.PerformLayout();
            this.TabLogAndSimulation.ResumeLayout(false);
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxMonitor.PerformLayout();
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxSimulation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
