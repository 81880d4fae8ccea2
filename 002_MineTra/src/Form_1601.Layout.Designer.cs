using MineTra.My;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MineTra
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class Form_1601 : global::MineTra.FormTransmitter
    {
        /// <summary>
        /// Builds the six tabs and wires their handlers; layout stays suspended until every control
        /// is added.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::MineTra.Form_1601));
            this.timerLog = new global::System.Windows.Forms.Timer(this.components);
            this.timerMeasure = new global::System.Windows.Forms.Timer(this.components);
            this.SaveFileDialog = new global::System.Windows.Forms.SaveFileDialog();
            this.TimerLogToFile = new global::System.Windows.Forms.Timer(this.components);
            this.timerAnswer = new global::System.Windows.Forms.Timer(this.components);
            this.labelTransmitterName = new global::System.Windows.Forms.Label();
            this.checkBoxSensorShort = new global::System.Windows.Forms.CheckBox();
            this.GroupSensorShort = new global::System.Windows.Forms.GroupBox();
            this.RadioShortUpScale = new global::System.Windows.Forms.RadioButton();
            this.RadioShortDownScale = new global::System.Windows.Forms.RadioButton();
            this.TabControl = new global::System.Windows.Forms.TabControl();
            this.tabPageSensors_1 = new global::System.Windows.Forms.TabPage();
            this.labelItalMarkOnSensor_B = new global::System.Windows.Forms.Label();
            this.labelItalMarkOnSensor_A = new global::System.Windows.Forms.Label();
            this.pictureBoxLockedProbe = new global::System.Windows.Forms.PictureBox();
            this.GroupConnectionChart = new global::System.Windows.Forms.GroupBox();
            this.pictureBoxConnection_T = new global::System.Windows.Forms.PictureBox();
            this.pictureBoxConnection_L = new global::System.Windows.Forms.PictureBox();
            this.pictureBoxConnection_R = new global::System.Windows.Forms.PictureBox();
            this.labelTwoWireInformation_2 = new global::System.Windows.Forms.Label();
            this.labelTwoWireInformation_1 = new global::System.Windows.Forms.Label();
            this.label_M12_Female_Connector = new global::System.Windows.Forms.Label();
            this.pictureBoxConnectionChart = new global::System.Windows.Forms.PictureBox();
            this.groupBoxSensorType = new global::System.Windows.Forms.GroupBox();
            this.labelMaxTwoWireResistance = new global::System.Windows.Forms.Label();
            this.labelPtXZeroRes = new global::System.Windows.Forms.Label();
            this.labelPtXZero = new global::System.Windows.Forms.Label();
            this.buttonEditTabel = new global::System.Windows.Forms.Button();
            this.GroupCJC = new global::System.Windows.Forms.GroupBox();
            this.LabelFixedUnit = new global::System.Windows.Forms.Label();
            this.TextFixedCJC = new global::System.Windows.Forms.TextBox();
            this.RadioExternal = new global::System.Windows.Forms.RadioButton();
            this.RadioInternal = new global::System.Windows.Forms.RadioButton();
            this.RadioFixed = new global::System.Windows.Forms.RadioButton();
            this.comboBoxSensors = new global::System.Windows.Forms.ComboBox();
            this.labelCableResistance = new global::System.Windows.Forms.Label();
            this.textBoxCableResistance = new global::System.Windows.Forms.TextBox();
            this.textBoxResistance = new global::System.Windows.Forms.TextBox();
            this.labelResistance = new global::System.Windows.Forms.Label();
            this.labelConnection = new global::System.Windows.Forms.Label();
            this.comboBoxConnection = new global::System.Windows.Forms.ComboBox();
            this.labelSelectSensor = new global::System.Windows.Forms.Label();
            this.TabPageConfiguration = new global::System.Windows.Forms.TabPage();
            this.groupBoxConnectionOutput = new global::System.Windows.Forms.GroupBox();
            this.pictureBoxLoopConnection_T = new global::System.Windows.Forms.PictureBox();
            this.pictureBoxLoopConnection_L = new global::System.Windows.Forms.PictureBox();
            this.pictureBoxLoopConnection_R = new global::System.Windows.Forms.PictureBox();
            this.label_M12_Male_Connector = new global::System.Windows.Forms.Label();
            this.pictureBoxConnectionOutput = new global::System.Windows.Forms.PictureBox();
            this.groupBoxInverseOutPut = new global::System.Windows.Forms.GroupBox();
            this.checkBoxInverseOutput = new global::System.Windows.Forms.CheckBox();
            this.GroupBox2 = new global::System.Windows.Forms.GroupBox();
            this.Label14 = new global::System.Windows.Forms.Label();
            this.ComboFilterLevel = new global::System.Windows.Forms.ComboBox();
            this.GroupRange = new global::System.Windows.Forms.GroupBox();
            this.labelMinimumLoadPot = new global::System.Windows.Forms.Label();
            this.LabeLowerSensorLimit = new global::System.Windows.Forms.Label();
            this.TextBoxLowerRange = new global::System.Windows.Forms.TextBox();
            this.LabelSensorLimit = new global::System.Windows.Forms.Label();
            this.LabelRangeUpperUnit = new global::System.Windows.Forms.Label();
            this.LabelRangeLowerUnit = new global::System.Windows.Forms.Label();
            this.Label4 = new global::System.Windows.Forms.Label();
            this.Label3 = new global::System.Windows.Forms.Label();
            this.TextBoxRangeUpper = new global::System.Windows.Forms.TextBox();
            this.TabErrorMonitoring = new global::System.Windows.Forms.TabPage();
            this.GroupErrorMonitoring = new global::System.Windows.Forms.GroupBox();
            this.groupBoxSensorShort = new global::System.Windows.Forms.GroupBox();
            this.RadioUpScaleShort = new global::System.Windows.Forms.RadioButton();
            this.RadioDownScaleShort = new global::System.Windows.Forms.RadioButton();
            this.GroupSensorBreak = new global::System.Windows.Forms.GroupBox();
            this.RadioUpScale = new global::System.Windows.Forms.RadioButton();
            this.RadioDownScale = new global::System.Windows.Forms.RadioButton();
            this.TabErrorCorrection = new global::System.Windows.Forms.TabPage();
            this.GroupBoxErrorCorrectionType = new global::System.Windows.Forms.GroupBox();
            this.labelCorrectionOff_3 = new global::System.Windows.Forms.Label();
            this.labelCorrectionOff_2 = new global::System.Windows.Forms.Label();
            this.labelCorrectionOff_1 = new global::System.Windows.Forms.Label();
            this.PictureBoxSystemCorrection = new global::System.Windows.Forms.PictureBox();
            this.RadioButtonSensorErrorCorrectionOff = new global::System.Windows.Forms.RadioButton();
            this.labelSystemCorrectionCorrection = new global::System.Windows.Forms.Label();
            this.GroupErrorCorrection = new global::System.Windows.Forms.GroupBox();
            this.LabelSystemReferensLower = new global::System.Windows.Forms.Label();
            this.LabelSystemReferensUpper = new global::System.Windows.Forms.Label();
            this.TextBoxMeasuredHigh = new global::System.Windows.Forms.TextBox();
            this.TextBoxMeasuredLow = new global::System.Windows.Forms.TextBox();
            this.LabelSensorLowerValue = new global::System.Windows.Forms.Label();
            this.LabelSensorUpperValue = new global::System.Windows.Forms.Label();
            this.LabelErrorCorrectionLowerReferenceUnit = new global::System.Windows.Forms.Label();
            this.LabelMeasureLower = new global::System.Windows.Forms.Label();
            this.TextBoxReferenceLow = new global::System.Windows.Forms.TextBox();
            this.LabelMeasureUpper = new global::System.Windows.Forms.Label();
            this.LabelReferensLower = new global::System.Windows.Forms.Label();
            this.LabelErrorCorrectionUpperReferenceUnit = new global::System.Windows.Forms.Label();
            this.TextBoxReferenceHigh = new global::System.Windows.Forms.TextBox();
            this.LabelReferensHigher = new global::System.Windows.Forms.Label();
            this.ButtonMeasureLower = new global::System.Windows.Forms.Button();
            this.ButtonMeasureUpper = new global::System.Windows.Forms.Button();
            this.CheckBoxErrorCorrection = new global::System.Windows.Forms.CheckBox();
            this.LabelErrorLimit = new global::System.Windows.Forms.Label();
            this.LabelErrorUpperUnit = new global::System.Windows.Forms.Label();
            this.LabelErrorLowerUnit = new global::System.Windows.Forms.Label();
            this.RadioButtonSystemErrorCorrection = new global::System.Windows.Forms.RadioButton();
            this.labelSystemCorrection = new global::System.Windows.Forms.Label();
            this.labelSensorCorrectionCorrection = new global::System.Windows.Forms.Label();
            this.labelSystemError = new global::System.Windows.Forms.Label();
            this.labelSensorError = new global::System.Windows.Forms.Label();
            this.labelSensorCorrection = new global::System.Windows.Forms.Label();
            this.RadioButtonSensorErrorCorrection = new global::System.Windows.Forms.RadioButton();
            this.PictureBoxSensorCorrection = new global::System.Windows.Forms.PictureBox();
            this.textBoxMeasuredValueLower = new global::System.Windows.Forms.TextBox();
            this.textBoxMeasuredValueUpper = new global::System.Windows.Forms.TextBox();
            this.TabDeviceInformation = new global::System.Windows.Forms.TabPage();
            this.GroupBox1 = new global::System.Windows.Forms.GroupBox();
            this.labelUnitCurrent = new global::System.Windows.Forms.Label();
            this.labelUnitMinAmbient = new global::System.Windows.Forms.Label();
            this.labelUnitMaxAmbient = new global::System.Windows.Forms.Label();
            this.textBoxLoopVoltage = new global::System.Windows.Forms.TextBox();
            this.textBoxCurrentTemperature = new global::System.Windows.Forms.TextBox();
            this.labelCurrentTemperature = new global::System.Windows.Forms.Label();
            this.labelLoopVoltage = new global::System.Windows.Forms.Label();
            this.textBoxMinAmbientTemperature = new global::System.Windows.Forms.TextBox();
            this.labelMinAmbientTemperature = new global::System.Windows.Forms.Label();
            this.textBoxMaxAmbientTemperature = new global::System.Windows.Forms.TextBox();
            this.labelMaxAmbientTemperature = new global::System.Windows.Forms.Label();
            this.textBoxMaxLoopVoltage = new global::System.Windows.Forms.TextBox();
            this.textConfigurationCounter = new global::System.Windows.Forms.TextBox();
            this.labelConfigurationCounter = new global::System.Windows.Forms.Label();
            this.labelMaxLoopVoltage = new global::System.Windows.Forms.Label();
            this.Label12 = new global::System.Windows.Forms.Label();
            this.Label11 = new global::System.Windows.Forms.Label();
            this.Label10 = new global::System.Windows.Forms.Label();
            this.Label9 = new global::System.Windows.Forms.Label();
            this.TextHardwareVersion = new global::System.Windows.Forms.TextBox();
            this.Label8 = new global::System.Windows.Forms.Label();
            this.Label6 = new global::System.Windows.Forms.Label();
            this.TextSerialNumber = new global::System.Windows.Forms.TextBox();
            this.TextHourCounter = new global::System.Windows.Forms.TextBox();
            this.TextSoftwareVer = new global::System.Windows.Forms.TextBox();
            this.TextProductId = new global::System.Windows.Forms.TextBox();
            this.TextVONumber = new global::System.Windows.Forms.TextBox();
            this.GroupCustom = new global::System.Windows.Forms.GroupBox();
            this.labelPasswordInfo = new global::System.Windows.Forms.Label();
            this.textBoxMessage = new global::System.Windows.Forms.TextBox();
            this.labelMessage = new global::System.Windows.Forms.Label();
            this.checkBoxReadPrevious = new global::System.Windows.Forms.CheckBox();
            this.textBoxDescriptor = new global::System.Windows.Forms.TextBox();
            this.labelNewPassword2 = new global::System.Windows.Forms.Label();
            this.labelDescriptor = new global::System.Windows.Forms.Label();
            this.textBoxNewPassword_2 = new global::System.Windows.Forms.TextBox();
            this.buttonSaveNewPassword = new global::System.Windows.Forms.Button();
            this.checkBoxChangePassword = new global::System.Windows.Forms.CheckBox();
            this.textBoxNewPassword = new global::System.Windows.Forms.TextBox();
            this.labelNewPassword = new global::System.Windows.Forms.Label();
            this.checkBoxPassword = new global::System.Windows.Forms.CheckBox();
            this.textBoxPassword = new global::System.Windows.Forms.TextBox();
            this.label1Password = new global::System.Windows.Forms.Label();
            this.TextConfigDate = new global::System.Windows.Forms.TextBox();
            this.Label13 = new global::System.Windows.Forms.Label();
            this.TextUserSign = new global::System.Windows.Forms.TextBox();
            this.Label1 = new global::System.Windows.Forms.Label();
            this.Label5 = new global::System.Windows.Forms.Label();
            this.TextTag = new global::System.Windows.Forms.TextBox();
            this.TabLogAndSimulation = new global::System.Windows.Forms.TabPage();
            this.groupBoxMonitor = new global::System.Windows.Forms.GroupBox();
            this.labelFunctionAvailableOnly_2 = new global::System.Windows.Forms.Label();
            this.labelPlintTempUnit = new global::System.Windows.Forms.Label();
            this.labelPlintTemp = new global::System.Windows.Forms.Label();
            this.textBoxPlintTemp = new global::System.Windows.Forms.TextBox();
            this.progressBarLogToFile = new global::System.Windows.Forms.ProgressBar();
            this.progressBarLog = new global::System.Windows.Forms.ProgressBar();
            this.textBoxMonitorSensorStatus = new global::System.Windows.Forms.TextBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.label29 = new global::System.Windows.Forms.Label();
            this.labelLogTemperature = new global::System.Windows.Forms.Label();
            this.label27 = new global::System.Windows.Forms.Label();
            this.label25 = new global::System.Windows.Forms.Label();
            this.labelInputLog = new global::System.Windows.Forms.Label();
            this.textBoxSampling = new global::System.Windows.Forms.TextBox();
            this.textBoxMonitorCurrentLoop = new global::System.Windows.Forms.TextBox();
            this.textBoxMonitorTemperature = new global::System.Windows.Forms.TextBox();
            this.label23 = new global::System.Windows.Forms.Label();
            this.label21 = new global::System.Windows.Forms.Label();
            this.buttonSaveSamples = new global::System.Windows.Forms.Button();
            this.buttonStopMonitor = new global::System.Windows.Forms.Button();
            this.buttonStartMonitor = new global::System.Windows.Forms.Button();
            this.groupBoxSimulation = new global::System.Windows.Forms.GroupBox();
            this.labelFunctionAvailableOnly_1 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.labelSimulationSpann = new global::System.Windows.Forms.Label();
            this.labelSimulationCurrent = new global::System.Windows.Forms.Label();
            this.textBoxSimulationCurrent = new global::System.Windows.Forms.TextBox();
            this.buttonStopSimulation = new global::System.Windows.Forms.Button();
            this.buttonStartSimulation = new global::System.Windows.Forms.Button();
            this.textBoxLogOn = new global::System.Windows.Forms.TextBox();
            this.GroupSensorShort.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageSensors_1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLockedProbe)).BeginInit();
            this.GroupConnectionChart.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_T)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_L)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_R)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionChart)).BeginInit();
            this.groupBoxSensorType.SuspendLayout();
            this.GroupCJC.SuspendLayout();
            this.TabPageConfiguration.SuspendLayout();
            this.groupBoxConnectionOutput.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_T)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_L)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_R)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionOutput)).BeginInit();
            this.groupBoxInverseOutPut.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupRange.SuspendLayout();
            this.TabErrorMonitoring.SuspendLayout();
            this.GroupErrorMonitoring.SuspendLayout();
            this.groupBoxSensorShort.SuspendLayout();
            this.GroupSensorBreak.SuspendLayout();
            this.TabErrorCorrection.SuspendLayout();
            this.GroupBoxErrorCorrectionType.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBoxSystemCorrection)).BeginInit();
            this.GroupErrorCorrection.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBoxSensorCorrection)).BeginInit();
            this.TabDeviceInformation.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupCustom.SuspendLayout();
            this.TabLogAndSimulation.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxSimulation.SuspendLayout();
            this.SuspendLayout();

            // 
            // timerValidate
            // 
            this.timerValidate.Tick += new global::System.EventHandler(this.timerValidate_Tick);
            // 
            // timerLog
            // 
            this.timerLog.Interval = 10;
            this.timerLog.Tick += new global::System.EventHandler(this.timerLog_Tick);
            // 
            // timerMeasure
            // 
            this.timerMeasure.Interval = 500;
            this.timerMeasure.Tick += new global::System.EventHandler(this.timerMeasure_Tick_1);
            // 
            // TimerLogToFile
            // 
            this.TimerLogToFile.Interval = 500;
            this.TimerLogToFile.Tick += new global::System.EventHandler(this.TimerLogToFile_Tick);
            // 
            // timerAnswer
            // 
            this.timerAnswer.Tick += new global::System.EventHandler(this.timerAnswer_Tick);
            // 
            // labelTransmitterName
            // 
            resources.ApplyResources(this.labelTransmitterName, "labelTransmitterName");
            this.labelTransmitterName.Name = "labelTransmitterName";
            // 
            // checkBoxSensorShort
            // 
            resources.ApplyResources(this.checkBoxSensorShort, "checkBoxSensorShort");
            this.checkBoxSensorShort.Checked = true;
            this.checkBoxSensorShort.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.checkBoxSensorShort.Name = "checkBoxSensorShort";
            this.checkBoxSensorShort.UseVisualStyleBackColor = true;
            this.checkBoxSensorShort.CheckedChanged += new global::System.EventHandler(this.checkBoxSensorShort_CheckedChanged);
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
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageSensors_1);
            this.TabControl.Controls.Add(this.TabPageConfiguration);
            this.TabControl.Controls.Add(this.TabErrorMonitoring);
            this.TabControl.Controls.Add(this.TabErrorCorrection);
            this.TabControl.Controls.Add(this.TabDeviceInformation);
            this.TabControl.Controls.Add(this.TabLogAndSimulation);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.TabStop = false;
            this.TabControl.Selecting += new global::System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            this.TabControl.TabIndexChanged += new global::System.EventHandler(this.TabControl_TabIndexChanged);
            // 
            // tabPageSensors_1
            // 
            this.tabPageSensors_1.Controls.Add(this.labelItalMarkOnSensor_B);
            this.tabPageSensors_1.Controls.Add(this.labelItalMarkOnSensor_A);
            this.tabPageSensors_1.Controls.Add(this.pictureBoxLockedProbe);
            this.tabPageSensors_1.Controls.Add(this.GroupConnectionChart);
            this.tabPageSensors_1.Controls.Add(this.groupBoxSensorType);
            resources.ApplyResources(this.tabPageSensors_1, "tabPageSensors_1");
            this.tabPageSensors_1.Name = "tabPageSensors_1";
            this.tabPageSensors_1.UseVisualStyleBackColor = true;
            this.tabPageSensors_1.Click += new global::System.EventHandler(this.tabPageSensors_Click);
            // 
            // labelItalMarkOnSensor_B
            // 
            resources.ApplyResources(this.labelItalMarkOnSensor_B, "labelItalMarkOnSensor_B");
            this.labelItalMarkOnSensor_B.Name = "labelItalMarkOnSensor_B";
            // 
            // labelItalMarkOnSensor_A
            // 
            resources.ApplyResources(this.labelItalMarkOnSensor_A, "labelItalMarkOnSensor_A");
            this.labelItalMarkOnSensor_A.Name = "labelItalMarkOnSensor_A";
            // 
            // pictureBoxLockedProbe
            // 
            resources.ApplyResources(this.pictureBoxLockedProbe, "pictureBoxLockedProbe");
            this.pictureBoxLockedProbe.Name = "pictureBoxLockedProbe";
            this.pictureBoxLockedProbe.TabStop = false;
            // 
            // GroupConnectionChart
            // 
            this.GroupConnectionChart.Controls.Add(this.pictureBoxConnection_T);
            this.GroupConnectionChart.Controls.Add(this.pictureBoxConnection_L);
            this.GroupConnectionChart.Controls.Add(this.pictureBoxConnection_R);
            this.GroupConnectionChart.Controls.Add(this.labelTwoWireInformation_2);
            this.GroupConnectionChart.Controls.Add(this.labelTwoWireInformation_1);
            this.GroupConnectionChart.Controls.Add(this.label_M12_Female_Connector);
            this.GroupConnectionChart.Controls.Add(this.pictureBoxConnectionChart);
            resources.ApplyResources(this.GroupConnectionChart, "GroupConnectionChart");
            this.GroupConnectionChart.Name = "GroupConnectionChart";
            this.GroupConnectionChart.TabStop = false;
            this.GroupConnectionChart.Enter += new global::System.EventHandler(this.GroupConnectionChart_Enter);
            // 
            // pictureBoxConnection_T
            // 
            resources.ApplyResources(this.pictureBoxConnection_T, "pictureBoxConnection_T");
            this.pictureBoxConnection_T.Name = "pictureBoxConnection_T";
            this.pictureBoxConnection_T.TabStop = false;
            // 
            // pictureBoxConnection_L
            // 
            resources.ApplyResources(this.pictureBoxConnection_L, "pictureBoxConnection_L");
            this.pictureBoxConnection_L.Name = "pictureBoxConnection_L";
            this.pictureBoxConnection_L.TabStop = false;
            // 
            // pictureBoxConnection_R
            // 
            resources.ApplyResources(this.pictureBoxConnection_R, "pictureBoxConnection_R");
            this.pictureBoxConnection_R.Name = "pictureBoxConnection_R";
            this.pictureBoxConnection_R.TabStop = false;
            // 
            // labelTwoWireInformation_2
            // 
            resources.ApplyResources(this.labelTwoWireInformation_2, "labelTwoWireInformation_2");
            this.labelTwoWireInformation_2.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.labelTwoWireInformation_2.Name = "labelTwoWireInformation_2";
            // 
            // labelTwoWireInformation_1
            // 
            resources.ApplyResources(this.labelTwoWireInformation_1, "labelTwoWireInformation_1");
            this.labelTwoWireInformation_1.Name = "labelTwoWireInformation_1";
            // 
            // label_M12_Female_Connector
            // 
            resources.ApplyResources(this.label_M12_Female_Connector, "label_M12_Female_Connector");
            this.label_M12_Female_Connector.Name = "label_M12_Female_Connector";
            // 
            // pictureBoxConnectionChart
            // 
            resources.ApplyResources(this.pictureBoxConnectionChart, "pictureBoxConnectionChart");
            this.pictureBoxConnectionChart.Name = "pictureBoxConnectionChart";
            this.pictureBoxConnectionChart.TabStop = false;
            this.pictureBoxConnectionChart.Click += new global::System.EventHandler(this.pictureBoxConnectionChart_Click);
            // 
            // groupBoxSensorType
            // 
            this.groupBoxSensorType.Controls.Add(this.labelMaxTwoWireResistance);
            this.groupBoxSensorType.Controls.Add(this.labelPtXZeroRes);
            this.groupBoxSensorType.Controls.Add(this.labelPtXZero);
            this.groupBoxSensorType.Controls.Add(this.buttonEditTabel);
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
            // labelMaxTwoWireResistance
            // 
            resources.ApplyResources(this.labelMaxTwoWireResistance, "labelMaxTwoWireResistance");
            this.labelMaxTwoWireResistance.Name = "labelMaxTwoWireResistance";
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
            // buttonEditTabel
            // 
            resources.ApplyResources(this.buttonEditTabel, "buttonEditTabel");
            this.buttonEditTabel.Name = "buttonEditTabel";
            this.buttonEditTabel.UseVisualStyleBackColor = true;
            this.buttonEditTabel.Click += new global::System.EventHandler(this.buttonEditTabel_Click);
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
            this.TextFixedCJC.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextFixedCJC_Validating);
            // 
            // RadioExternal
            // 
            resources.ApplyResources(this.RadioExternal, "RadioExternal");
            this.RadioExternal.Name = "RadioExternal";
            this.RadioExternal.TabStop = true;
            this.RadioExternal.UseVisualStyleBackColor = true;
            this.RadioExternal.CheckedChanged += new global::System.EventHandler(this.RadioExternal_CheckedChanged);
            // 
            // RadioInternal
            // 
            resources.ApplyResources(this.RadioInternal, "RadioInternal");
            this.RadioInternal.Checked = true;
            this.RadioInternal.Name = "RadioInternal";
            this.RadioInternal.TabStop = true;
            this.RadioInternal.UseVisualStyleBackColor = true;
            this.RadioInternal.CheckedChanged += new global::System.EventHandler(this.RadioInternal_CheckedChanged);
            // 
            // RadioFixed
            // 
            resources.ApplyResources(this.RadioFixed, "RadioFixed");
            this.RadioFixed.Name = "RadioFixed";
            this.RadioFixed.TabStop = true;
            this.RadioFixed.UseVisualStyleBackColor = true;
            this.RadioFixed.CheckedChanged += new global::System.EventHandler(this.RadioFixed_CheckedChanged);
            // 
            // comboBoxSensors
            // 
            this.comboBoxSensors.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.GetString("comboBoxSensors.Items17"),
            resources.GetString("comboBoxSensors.Items18"),
            resources.GetString("comboBoxSensors.Items19"),
            resources.GetString("comboBoxSensors.Items20"),
            resources.GetString("comboBoxSensors.Items21"),
            resources.GetString("comboBoxSensors.Items22"),
            resources.GetString("comboBoxSensors.Items23")});
            resources.ApplyResources(this.comboBoxSensors, "comboBoxSensors");
            this.comboBoxSensors.Name = "comboBoxSensors";
            this.comboBoxSensors.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxSensors_SelectedIndexChanged_1);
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
            this.textBoxCableResistance.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextboxWireResistance_Validating);
            // 
            // textBoxResistance
            // 
            resources.ApplyResources(this.textBoxResistance, "textBoxResistance");
            this.textBoxResistance.Name = "textBoxResistance";
            this.textBoxResistance.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextboxResistance_Validating);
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
            this.comboBoxConnection.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnection.FormattingEnabled = true;
            this.comboBoxConnection.Items.AddRange(new object[] {
            resources.GetString("comboBoxConnection.Items"),
            resources.GetString("comboBoxConnection.Items1"),
            resources.GetString("comboBoxConnection.Items2")});
            resources.ApplyResources(this.comboBoxConnection, "comboBoxConnection");
            this.comboBoxConnection.Name = "comboBoxConnection";
            this.comboBoxConnection.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxConnection_SelectedIndexChanged);
            this.comboBoxConnection.TabIndexChanged += new global::System.EventHandler(this.TableIndeControl);
            this.comboBoxConnection.TabStopChanged += new global::System.EventHandler(this.Form1601_Load);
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
            this.TabPageConfiguration.Click += new global::System.EventHandler(this.TabPageConfiguration_Click);
            // 
            // groupBoxConnectionOutput
            // 
            this.groupBoxConnectionOutput.Controls.Add(this.pictureBoxLoopConnection_T);
            this.groupBoxConnectionOutput.Controls.Add(this.pictureBoxLoopConnection_L);
            this.groupBoxConnectionOutput.Controls.Add(this.pictureBoxLoopConnection_R);
            this.groupBoxConnectionOutput.Controls.Add(this.label_M12_Male_Connector);
            this.groupBoxConnectionOutput.Controls.Add(this.pictureBoxConnectionOutput);
            resources.ApplyResources(this.groupBoxConnectionOutput, "groupBoxConnectionOutput");
            this.groupBoxConnectionOutput.Name = "groupBoxConnectionOutput";
            this.groupBoxConnectionOutput.TabStop = false;
            // 
            // pictureBoxLoopConnection_T
            // 
            resources.ApplyResources(this.pictureBoxLoopConnection_T, "pictureBoxLoopConnection_T");
            this.pictureBoxLoopConnection_T.Name = "pictureBoxLoopConnection_T";
            this.pictureBoxLoopConnection_T.TabStop = false;
            // 
            // pictureBoxLoopConnection_L
            // 
            resources.ApplyResources(this.pictureBoxLoopConnection_L, "pictureBoxLoopConnection_L");
            this.pictureBoxLoopConnection_L.Name = "pictureBoxLoopConnection_L";
            this.pictureBoxLoopConnection_L.TabStop = false;
            // 
            // pictureBoxLoopConnection_R
            // 
            resources.ApplyResources(this.pictureBoxLoopConnection_R, "pictureBoxLoopConnection_R");
            this.pictureBoxLoopConnection_R.Name = "pictureBoxLoopConnection_R";
            this.pictureBoxLoopConnection_R.TabStop = false;
            // 
            // label_M12_Male_Connector
            // 
            resources.ApplyResources(this.label_M12_Male_Connector, "label_M12_Male_Connector");
            this.label_M12_Male_Connector.Name = "label_M12_Male_Connector";
            // 
            // pictureBoxConnectionOutput
            // 
            this.pictureBoxConnectionOutput.Image = global::MineTra.My.Resources.Resources.Out_IC;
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
            this.checkBoxInverseOutput.CheckedChanged += new global::System.EventHandler(this.checkBox1_CheckedChanged);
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
            this.ComboFilterLevel.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.ComboFilterLevel.SelectedIndexChanged += new global::System.EventHandler(this.ComboFilterLevel_SelectedIndexChanged);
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
            this.TextBoxLowerRange.Leave += new global::System.EventHandler(this.TextRangeLowerNew_Leave);
            this.TextBoxLowerRange.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextRangeLowerNew_Validating);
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
            this.TextBoxRangeUpper.Leave += new global::System.EventHandler(this.TextRangeUpper_Leave);
            this.TextBoxRangeUpper.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextRangeUpper_Validating);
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
            // 
            // RadioDownScaleShort
            // 
            resources.ApplyResources(this.RadioDownScaleShort, "RadioDownScaleShort");
            this.RadioDownScaleShort.Name = "RadioDownScaleShort";
            this.RadioDownScaleShort.UseVisualStyleBackColor = true;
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
            // 
            // RadioDownScale
            // 
            resources.ApplyResources(this.RadioDownScale, "RadioDownScale");
            this.RadioDownScale.Name = "RadioDownScale";
            this.RadioDownScale.UseVisualStyleBackColor = true;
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
            this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBoxSystemCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrectionOff);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrectionCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.GroupErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSystemErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorCorrectionCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemError);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorError);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSensorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrection);
            this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBoxSensorCorrection);
            this.GroupBoxErrorCorrectionType.ForeColor = global::System.Drawing.Color.Black;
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
            // PictureBoxSystemCorrection
            // 
            resources.ApplyResources(this.PictureBoxSystemCorrection, "PictureBoxSystemCorrection");
            this.PictureBoxSystemCorrection.Name = "PictureBoxSystemCorrection";
            this.PictureBoxSystemCorrection.TabStop = false;
            // 
            // RadioButtonSensorErrorCorrectionOff
            // 
            resources.ApplyResources(this.RadioButtonSensorErrorCorrectionOff, "RadioButtonSensorErrorCorrectionOff");
            this.RadioButtonSensorErrorCorrectionOff.Checked = true;
            this.RadioButtonSensorErrorCorrectionOff.Name = "RadioButtonSensorErrorCorrectionOff";
            this.RadioButtonSensorErrorCorrectionOff.TabStop = true;
            this.RadioButtonSensorErrorCorrectionOff.UseVisualStyleBackColor = true;
            this.RadioButtonSensorErrorCorrectionOff.CheckedChanged += new global::System.EventHandler(this.RadioButtonSensorErrorCorrectionOff_CheckedChanged);
            // 
            // labelSystemCorrectionCorrection
            // 
            resources.ApplyResources(this.labelSystemCorrectionCorrection, "labelSystemCorrectionCorrection");
            this.labelSystemCorrectionCorrection.Name = "labelSystemCorrectionCorrection";
            // 
            // GroupErrorCorrection
            // 
            this.GroupErrorCorrection.Controls.Add(this.LabelSystemReferensLower);
            this.GroupErrorCorrection.Controls.Add(this.LabelSystemReferensUpper);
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
            this.GroupErrorCorrection.Enter += new global::System.EventHandler(this.GroupErrorCorrection_Enter);
            // 
            // LabelSystemReferensLower
            // 
            resources.ApplyResources(this.LabelSystemReferensLower, "LabelSystemReferensLower");
            this.LabelSystemReferensLower.Name = "LabelSystemReferensLower";
            // 
            // LabelSystemReferensUpper
            // 
            resources.ApplyResources(this.LabelSystemReferensUpper, "LabelSystemReferensUpper");
            this.LabelSystemReferensUpper.Name = "LabelSystemReferensUpper";
            // 
            // TextBoxMeasuredHigh
            // 
            resources.ApplyResources(this.TextBoxMeasuredHigh, "TextBoxMeasuredHigh");
            this.TextBoxMeasuredHigh.Name = "TextBoxMeasuredHigh";
            this.TextBoxMeasuredHigh.Leave += new global::System.EventHandler(this.TextError_Leave);
            this.TextBoxMeasuredHigh.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextError_Validating);
            // 
            // TextBoxMeasuredLow
            // 
            resources.ApplyResources(this.TextBoxMeasuredLow, "TextBoxMeasuredLow");
            this.TextBoxMeasuredLow.Name = "TextBoxMeasuredLow";
            this.TextBoxMeasuredLow.Leave += new global::System.EventHandler(this.TextError_Leave);
            this.TextBoxMeasuredLow.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextError_Validating);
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
            this.TextBoxReferenceLow.Leave += new global::System.EventHandler(this.TextError_Leave);
            this.TextBoxReferenceLow.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextError_Validating);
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
            this.TextBoxReferenceHigh.Leave += new global::System.EventHandler(this.TextError_Leave);
            this.TextBoxReferenceHigh.Validating += new global::System.ComponentModel.CancelEventHandler(this.TextError_Validating);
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
            this.ButtonMeasureLower.Click += new global::System.EventHandler(this.ButtonMeasureLower_Click);
            // 
            // ButtonMeasureUpper
            // 
            resources.ApplyResources(this.ButtonMeasureUpper, "ButtonMeasureUpper");
            this.ButtonMeasureUpper.Name = "ButtonMeasureUpper";
            this.ButtonMeasureUpper.UseVisualStyleBackColor = true;
            this.ButtonMeasureUpper.Click += new global::System.EventHandler(this.ButtonMeasureUpper_Click);
            // 
            // CheckBoxErrorCorrection
            // 
            resources.ApplyResources(this.CheckBoxErrorCorrection, "CheckBoxErrorCorrection");
            this.CheckBoxErrorCorrection.Name = "CheckBoxErrorCorrection";
            this.CheckBoxErrorCorrection.UseVisualStyleBackColor = true;
            this.CheckBoxErrorCorrection.CheckedChanged += new global::System.EventHandler(this.CheckBoxErrorCorrection_CheckedChanged_1);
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
            // RadioButtonSystemErrorCorrection
            // 
            resources.ApplyResources(this.RadioButtonSystemErrorCorrection, "RadioButtonSystemErrorCorrection");
            this.RadioButtonSystemErrorCorrection.Name = "RadioButtonSystemErrorCorrection";
            this.RadioButtonSystemErrorCorrection.UseVisualStyleBackColor = true;
            this.RadioButtonSystemErrorCorrection.CheckedChanged += new global::System.EventHandler(this.RadioButtonSystemErrorCorrection_CheckedChanged);
            // 
            // labelSystemCorrection
            // 
            resources.ApplyResources(this.labelSystemCorrection, "labelSystemCorrection");
            this.labelSystemCorrection.Name = "labelSystemCorrection";
            // 
            // labelSensorCorrectionCorrection
            // 
            resources.ApplyResources(this.labelSensorCorrectionCorrection, "labelSensorCorrectionCorrection");
            this.labelSensorCorrectionCorrection.Name = "labelSensorCorrectionCorrection";
            // 
            // labelSystemError
            // 
            resources.ApplyResources(this.labelSystemError, "labelSystemError");
            this.labelSystemError.Name = "labelSystemError";
            // 
            // labelSensorError
            // 
            resources.ApplyResources(this.labelSensorError, "labelSensorError");
            this.labelSensorError.Name = "labelSensorError";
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
            this.RadioButtonSensorErrorCorrection.CheckedChanged += new global::System.EventHandler(this.RadioButtonSensorErrorCorrection_CheckedChanged);
            // 
            // PictureBoxSensorCorrection
            // 
            resources.ApplyResources(this.PictureBoxSensorCorrection, "PictureBoxSensorCorrection");
            this.PictureBoxSensorCorrection.Name = "PictureBoxSensorCorrection";
            this.PictureBoxSensorCorrection.TabStop = false;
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
            this.GroupBox1.Controls.Add(this.labelUnitMinAmbient);
            this.GroupBox1.Controls.Add(this.labelUnitMaxAmbient);
            this.GroupBox1.Controls.Add(this.textBoxLoopVoltage);
            this.GroupBox1.Controls.Add(this.textBoxCurrentTemperature);
            this.GroupBox1.Controls.Add(this.labelCurrentTemperature);
            this.GroupBox1.Controls.Add(this.labelLoopVoltage);
            this.GroupBox1.Controls.Add(this.textBoxMinAmbientTemperature);
            this.GroupBox1.Controls.Add(this.labelMinAmbientTemperature);
            this.GroupBox1.Controls.Add(this.textBoxMaxAmbientTemperature);
            this.GroupBox1.Controls.Add(this.labelMaxAmbientTemperature);
            this.GroupBox1.Controls.Add(this.textBoxMaxLoopVoltage);
            this.GroupBox1.Controls.Add(this.textConfigurationCounter);
            this.GroupBox1.Controls.Add(this.labelConfigurationCounter);
            this.GroupBox1.Controls.Add(this.labelMaxLoopVoltage);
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
            // labelUnitMinAmbient
            // 
            resources.ApplyResources(this.labelUnitMinAmbient, "labelUnitMinAmbient");
            this.labelUnitMinAmbient.Name = "labelUnitMinAmbient";
            // 
            // labelUnitMaxAmbient
            // 
            resources.ApplyResources(this.labelUnitMaxAmbient, "labelUnitMaxAmbient");
            this.labelUnitMaxAmbient.Name = "labelUnitMaxAmbient";
            // 
            // textBoxLoopVoltage
            // 
            resources.ApplyResources(this.textBoxLoopVoltage, "textBoxLoopVoltage");
            this.textBoxLoopVoltage.Name = "textBoxLoopVoltage";
            // 
            // textBoxCurrentTemperature
            // 
            resources.ApplyResources(this.textBoxCurrentTemperature, "textBoxCurrentTemperature");
            this.textBoxCurrentTemperature.Name = "textBoxCurrentTemperature";
            // 
            // labelCurrentTemperature
            // 
            resources.ApplyResources(this.labelCurrentTemperature, "labelCurrentTemperature");
            this.labelCurrentTemperature.Name = "labelCurrentTemperature";
            // 
            // labelLoopVoltage
            // 
            resources.ApplyResources(this.labelLoopVoltage, "labelLoopVoltage");
            this.labelLoopVoltage.Name = "labelLoopVoltage";
            // 
            // textBoxMinAmbientTemperature
            // 
            resources.ApplyResources(this.textBoxMinAmbientTemperature, "textBoxMinAmbientTemperature");
            this.textBoxMinAmbientTemperature.Name = "textBoxMinAmbientTemperature";
            // 
            // labelMinAmbientTemperature
            // 
            resources.ApplyResources(this.labelMinAmbientTemperature, "labelMinAmbientTemperature");
            this.labelMinAmbientTemperature.Name = "labelMinAmbientTemperature";
            // 
            // textBoxMaxAmbientTemperature
            // 
            resources.ApplyResources(this.textBoxMaxAmbientTemperature, "textBoxMaxAmbientTemperature");
            this.textBoxMaxAmbientTemperature.Name = "textBoxMaxAmbientTemperature";
            // 
            // labelMaxAmbientTemperature
            // 
            resources.ApplyResources(this.labelMaxAmbientTemperature, "labelMaxAmbientTemperature");
            this.labelMaxAmbientTemperature.Name = "labelMaxAmbientTemperature";
            // 
            // textBoxMaxLoopVoltage
            // 
            resources.ApplyResources(this.textBoxMaxLoopVoltage, "textBoxMaxLoopVoltage");
            this.textBoxMaxLoopVoltage.Name = "textBoxMaxLoopVoltage";
            // 
            // textConfigurationCounter
            // 
            resources.ApplyResources(this.textConfigurationCounter, "textConfigurationCounter");
            this.textConfigurationCounter.Name = "textConfigurationCounter";
            // 
            // labelConfigurationCounter
            // 
            resources.ApplyResources(this.labelConfigurationCounter, "labelConfigurationCounter");
            this.labelConfigurationCounter.Name = "labelConfigurationCounter";
            // 
            // labelMaxLoopVoltage
            // 
            resources.ApplyResources(this.labelMaxLoopVoltage, "labelMaxLoopVoltage");
            this.labelMaxLoopVoltage.Name = "labelMaxLoopVoltage";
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
            this.Label6.BackColor = global::System.Drawing.Color.Transparent;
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
            this.textBoxMessage.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxMessage.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);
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
            this.checkBoxReadPrevious.CheckedChanged += new global::System.EventHandler(this.checkBoxReadPrevious_CheckedChanged);
            // 
            // textBoxDescriptor
            // 
            resources.ApplyResources(this.textBoxDescriptor, "textBoxDescriptor");
            this.textBoxDescriptor.Name = "textBoxDescriptor";
            this.textBoxDescriptor.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxDescriptor.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);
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
            this.textBoxNewPassword_2.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxNewPassword_2.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);
            // 
            // buttonSaveNewPassword
            // 
            resources.ApplyResources(this.buttonSaveNewPassword, "buttonSaveNewPassword");
            this.buttonSaveNewPassword.Name = "buttonSaveNewPassword";
            this.buttonSaveNewPassword.UseVisualStyleBackColor = true;
            this.buttonSaveNewPassword.Click += new global::System.EventHandler(this.buttonSaveNewPassword_Click);
            // 
            // checkBoxChangePassword
            // 
            resources.ApplyResources(this.checkBoxChangePassword, "checkBoxChangePassword");
            this.checkBoxChangePassword.Name = "checkBoxChangePassword";
            this.checkBoxChangePassword.UseVisualStyleBackColor = true;
            this.checkBoxChangePassword.CheckedChanged += new global::System.EventHandler(this.checkBoxChangePassword_CheckedChanged);
            // 
            // textBoxNewPassword
            // 
            resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxNewPassword.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);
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
            this.checkBoxPassword.CheckedChanged += new global::System.EventHandler(this.checkBoxPassword_CheckedChanged);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.textBoxPassword.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.PasswordText_KeyPress);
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
            this.TextUserSign.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.TextUserSign.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);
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
            this.TextTag.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.TextTag.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);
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
            this.groupBoxMonitor.Controls.Add(this.labelFunctionAvailableOnly_2);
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
            // labelFunctionAvailableOnly_2
            // 
            resources.ApplyResources(this.labelFunctionAvailableOnly_2, "labelFunctionAvailableOnly_2");
            this.labelFunctionAvailableOnly_2.ForeColor = global::System.Drawing.Color.Red;
            this.labelFunctionAvailableOnly_2.Name = "labelFunctionAvailableOnly_2";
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
            this.progressBarLogToFile.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // progressBarLog
            // 
            resources.ApplyResources(this.progressBarLog, "progressBarLog");
            this.progressBarLog.Name = "progressBarLog";
            this.progressBarLog.Step = 1;
            this.progressBarLog.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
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
            this.buttonSaveSamples.Click += new global::System.EventHandler(this.buttonSave330Samples_Click);
            // 
            // buttonStopMonitor
            // 
            resources.ApplyResources(this.buttonStopMonitor, "buttonStopMonitor");
            this.buttonStopMonitor.Name = "buttonStopMonitor";
            this.buttonStopMonitor.UseVisualStyleBackColor = true;
            this.buttonStopMonitor.Click += new global::System.EventHandler(this.buttonStopMonitor_Click);
            // 
            // buttonStartMonitor
            // 
            resources.ApplyResources(this.buttonStartMonitor, "buttonStartMonitor");
            this.buttonStartMonitor.Name = "buttonStartMonitor";
            this.buttonStartMonitor.UseVisualStyleBackColor = true;
            this.buttonStartMonitor.EnabledChanged += new global::System.EventHandler(this.buttonStartMonitor_EnabledChanged);
            this.buttonStartMonitor.Click += new global::System.EventHandler(this.buttonStartMonitor_Click);
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.labelFunctionAvailableOnly_1);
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
            // labelFunctionAvailableOnly_1
            // 
            resources.ApplyResources(this.labelFunctionAvailableOnly_1, "labelFunctionAvailableOnly_1");
            this.labelFunctionAvailableOnly_1.ForeColor = global::System.Drawing.Color.Red;
            this.labelFunctionAvailableOnly_1.Name = "labelFunctionAvailableOnly_1";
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
            this.textBoxSimulationCurrent.Leave += new global::System.EventHandler(this.textBoxSimulationCurrent_Leave);
            this.textBoxSimulationCurrent.Validating += new global::System.ComponentModel.CancelEventHandler(this.textBoxSimulationCurrent_Validating);
            // 
            // buttonStopSimulation
            // 
            resources.ApplyResources(this.buttonStopSimulation, "buttonStopSimulation");
            this.buttonStopSimulation.Name = "buttonStopSimulation";
            this.buttonStopSimulation.UseVisualStyleBackColor = true;
            this.buttonStopSimulation.Click += new global::System.EventHandler(this.buttonStopSimulation_Click);
            // 
            // buttonStartSimulation
            // 
            resources.ApplyResources(this.buttonStartSimulation, "buttonStartSimulation");
            this.buttonStartSimulation.Name = "buttonStartSimulation";
            this.buttonStartSimulation.UseVisualStyleBackColor = true;
            this.buttonStartSimulation.Click += new global::System.EventHandler(this.buttonStartSimulation_Click);
            // 
            // textBoxLogOn
            // 
            resources.ApplyResources(this.textBoxLogOn, "textBoxLogOn");
            this.textBoxLogOn.Name = "textBoxLogOn";
            this.textBoxLogOn.Validating += new global::System.ComponentModel.CancelEventHandler(this.textBoxLogOn_Validating);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxLogOn);
            this.Controls.Add(this.labelTransmitterName);
            this.Controls.Add(this.checkBoxSensorShort);
            this.Controls.Add(this.GroupSensorShort);
            this.Controls.Add(this.TabControl);
            IsValidationOk = true;
            this.Name = "Form_1601";
            this.Load += new global::System.EventHandler(this.Form1601_Load);
            this.Leave += new global::System.EventHandler(this.Form_1601_Leave);
            this.GroupSensorShort.ResumeLayout(false);
            this.GroupSensorShort.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabPageSensors_1.ResumeLayout(false);
            this.tabPageSensors_1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLockedProbe)).EndInit();
            this.GroupConnectionChart.ResumeLayout(false);
            this.GroupConnectionChart.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_T)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_L)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection_R)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionChart)).EndInit();
            this.groupBoxSensorType.ResumeLayout(false);
            this.groupBoxSensorType.PerformLayout();
            this.GroupCJC.ResumeLayout(false);
            this.GroupCJC.PerformLayout();
            this.TabPageConfiguration.ResumeLayout(false);
            this.groupBoxConnectionOutput.ResumeLayout(false);
            this.groupBoxConnectionOutput.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_T)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_L)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxLoopConnection_R)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectionOutput)).EndInit();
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
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBoxSystemCorrection)).EndInit();
            this.GroupErrorCorrection.ResumeLayout(false);
            this.GroupErrorCorrection.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBoxSensorCorrection)).EndInit();
            this.TabDeviceInformation.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupCustom.ResumeLayout(false);
            this.GroupCustom.PerformLayout();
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
