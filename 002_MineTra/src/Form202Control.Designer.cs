using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class Form202Control : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.GroupBox GroupBoxIdentity;
        internal System.Windows.Forms.Label Label202_ID;
        internal System.Windows.Forms.TextBox TextBox202_ID;
        internal System.Windows.Forms.Label Label202HwID;
        internal System.Windows.Forms.TextBox TextBox202HwID;
        internal System.Windows.Forms.Label Label202SerialNumber;
        internal System.Windows.Forms.TextBox TextBox202SerialNumber;
        internal System.Windows.Forms.Label Label202SNaBAtch;
        internal System.Windows.Forms.TextBox TextBox202SNaBAtch;
        internal System.Windows.Forms.Label Label202Firmware;
        internal System.Windows.Forms.TextBox TextBox202Firmware;
        internal System.Windows.Forms.Button ButtonReadID;
        internal System.Windows.Forms.Button ButtonWriteID;
        internal System.Windows.Forms.GroupBox GroupBoxConfiguration;
        internal System.Windows.Forms.Label Label202Units;
        internal System.Windows.Forms.TextBox TextBox202Units;
        internal System.Windows.Forms.Label Label202SensorType;
        internal System.Windows.Forms.TextBox TextBox202SensorType;
        internal System.Windows.Forms.Label Label202SpannHigh;
        internal System.Windows.Forms.TextBox TextBox202SpannHigh;
        internal System.Windows.Forms.Label Label202SpannLow;
        internal System.Windows.Forms.TextBox TextBox202SpannLow;
        internal System.Windows.Forms.Label Label202SensorCorrection;
        internal System.Windows.Forms.TextBox TextBox202SensorCorrection;
        internal System.Windows.Forms.Label Label202ShortCircuit;
        internal System.Windows.Forms.TextBox TextBox202ShortCircuit;
        internal System.Windows.Forms.Label Label202OpenCircuit;
        internal System.Windows.Forms.TextBox TextBox202OpenCircuit;
        internal System.Windows.Forms.Label Label202FilterSetting;
        internal System.Windows.Forms.TextBox TextBox202FilterSetting;
        internal System.Windows.Forms.Label Label202Tag;
        internal System.Windows.Forms.TextBox TextBox202Tag;
        internal System.Windows.Forms.Label Label202UserSign;
        internal System.Windows.Forms.TextBox TextBox202UserSign;
        internal System.Windows.Forms.Label Label202ConfigDate;
        internal System.Windows.Forms.TextBox TextBox202ConfigDate;
        internal System.Windows.Forms.Label Label202FactoryCallibration;
        internal System.Windows.Forms.TextBox TextBox202FactoryCallibration;
        internal System.Windows.Forms.Label Label202CalibrationStation;
        internal System.Windows.Forms.TextBox TextBox202CalibrationStation;
        internal System.Windows.Forms.Label Label202RuntimeCounter;
        internal System.Windows.Forms.TextBox TextBox202RuntimeCounter;
        internal System.Windows.Forms.Label Label202ADCalibHigh;
        internal System.Windows.Forms.TextBox TextBox202ADCalibHigh;
        internal System.Windows.Forms.Label Label202ADCalibLow;
        internal System.Windows.Forms.TextBox TextBox202ADCalibLow;
        internal System.Windows.Forms.Label Label202ADCalib400;
        internal System.Windows.Forms.TextBox TextBox202ADCalib400;
        internal System.Windows.Forms.Label Label202DACOffset;
        internal System.Windows.Forms.TextBox TextBox202DACOffset;
        internal System.Windows.Forms.Button ButtonReadConfig;
        internal System.Windows.Forms.Button ButtonWriteConfig;
        internal System.Windows.Forms.Button ButtonReadFactory;
        internal System.Windows.Forms.Button ButtonSaveFactory;
        internal System.Windows.Forms.GroupBox GroupBoxCalibration;
        internal System.Windows.Forms.Label LabelCalibrationSamples;
        internal System.Windows.Forms.TextBox TextBoxCalibrationSamples;
        internal System.Windows.Forms.Label LabelAdjustCurrent;
        internal System.Windows.Forms.TextBox TextBoxAdjustCurrent;
        internal System.Windows.Forms.Label LabelR0;
        internal System.Windows.Forms.TextBox TextBoxR0;
        internal System.Windows.Forms.Label LabelR200;
        internal System.Windows.Forms.TextBox TextBoxR200;
        internal System.Windows.Forms.Label LabelR400;
        internal System.Windows.Forms.TextBox TextBoxR400;
        internal System.Windows.Forms.Button ButtonWrite0R;
        internal System.Windows.Forms.Button ButtonWrite200R;
        internal System.Windows.Forms.Button ButtonWrite400R;
        internal System.Windows.Forms.Button ButtonCopyFactory;
        internal System.Windows.Forms.Button ButtonClearCalibration;
        internal System.Windows.Forms.GroupBox GroupBoxLog;
        internal System.Windows.Forms.Label LabelSensorStatus;
        internal System.Windows.Forms.TextBox textBoxSensorStatus;
        internal System.Windows.Forms.Label LabelLogString;
        internal System.Windows.Forms.TextBox TextBoxLogString;
        internal System.Windows.Forms.Label LabelLog1;
        internal System.Windows.Forms.TextBox TextBoxLog1;
        internal System.Windows.Forms.Label LabelmA;
        internal System.Windows.Forms.TextBox TextBoxmA;
        internal System.Windows.Forms.Label LabelMeanCurrent;
        internal System.Windows.Forms.TextBox TextBoxMeanCurrent;
        internal System.Windows.Forms.Label LabelMaxCurrent;
        internal System.Windows.Forms.TextBox TextBoxMaxCurrent;
        internal System.Windows.Forms.Label LabelMinCurrent;
        internal System.Windows.Forms.TextBox TextBoxMinCurrent;
        internal System.Windows.Forms.Label LabelLog2;
        internal System.Windows.Forms.TextBox TextBoxLog2;
        internal System.Windows.Forms.Label LabelDegreeC;
        internal System.Windows.Forms.TextBox TextBoxDegreeC;
        internal System.Windows.Forms.Label LabelMeanTemperature;
        internal System.Windows.Forms.TextBox TextBoxMeanTemperature;
        internal System.Windows.Forms.Label LabelMaxTemperature;
        internal System.Windows.Forms.TextBox TextBoxMaxTemperature;
        internal System.Windows.Forms.Label LabelMinTemperature;
        internal System.Windows.Forms.TextBox TextBoxMinTemperature;
        internal System.Windows.Forms.Label LabelLog3;
        internal System.Windows.Forms.TextBox TextBoxLog3;
        internal System.Windows.Forms.Label LabelOhm;
        internal System.Windows.Forms.TextBox TextBoxOhm;
        internal System.Windows.Forms.Label LabelMeanResistance;
        internal System.Windows.Forms.TextBox TextBoxMeanResistance;
        internal System.Windows.Forms.Label LabelMaxResistance;
        internal System.Windows.Forms.TextBox TextBoxMaxResistance;
        internal System.Windows.Forms.Label LabelMinResistance;
        internal System.Windows.Forms.TextBox TextBoxMinResistance;
        internal System.Windows.Forms.Label LabelAD1Hex;
        internal System.Windows.Forms.TextBox TextBoxAD1Hex;
        internal System.Windows.Forms.Label LabelAD1Decimal;
        internal System.Windows.Forms.TextBox TextBoxAD1Decimal;
        internal System.Windows.Forms.Label LabelMeanAD1;
        internal System.Windows.Forms.TextBox TextBoxMeanAD1;
        internal System.Windows.Forms.Label LabelMaxAD1;
        internal System.Windows.Forms.TextBox TextBoxMaxAD1;
        internal System.Windows.Forms.Label LabelMinAD1;
        internal System.Windows.Forms.TextBox TextBoxMinAD1;
        internal System.Windows.Forms.Label LabelAD2Hex;
        internal System.Windows.Forms.TextBox TextBoxAD2Hex;
        internal System.Windows.Forms.Label LabelAD2Decimal;
        internal System.Windows.Forms.TextBox TextBoxAD2Decimal;
        internal System.Windows.Forms.Label LabelMeanAD2;
        internal System.Windows.Forms.TextBox TextBoxMeanAD2;
        internal System.Windows.Forms.Label LabelMaxAD2;
        internal System.Windows.Forms.TextBox TextBoxMaxAD2;
        internal System.Windows.Forms.Label LabelMinAD2;
        internal System.Windows.Forms.TextBox TextBoxMinAD2;
        internal System.Windows.Forms.Label LabelErrorTempCounter;
        internal System.Windows.Forms.TextBox TextBoxErrorTempCounter;
        internal System.Windows.Forms.Label LabelErrorLoopCounter;
        internal System.Windows.Forms.TextBox TextBoxErrorLoopCounter;
        internal System.Windows.Forms.Label LabelErrorCounter;
        internal System.Windows.Forms.TextBox TextBoxErrorCounter;
        internal System.Windows.Forms.Button ButtonStartLog;
        internal System.Windows.Forms.Button ButtonStopLog;
        internal System.Windows.Forms.Button ButtonClearMaxMin;
        internal System.Windows.Forms.Button ButtonClearMean;
        internal System.Windows.Forms.GroupBox GroupBoxSimulation;
        internal System.Windows.Forms.Label LabelOutputCurrent;
        internal System.Windows.Forms.TextBox TextBoxOutputCurrent;
        internal System.Windows.Forms.Button ButtonStartSimulation;
        internal System.Windows.Forms.Button ButtonStopSimulation;
        internal System.Windows.Forms.GroupBox GroupBoxCommunication;
        internal System.Windows.Forms.Label LabelCommand;
        internal System.Windows.Forms.TextBox TextBoxCommand;
        internal System.Windows.Forms.Label LabelAnswer;
        internal System.Windows.Forms.TextBox TextBoxAnswer;
        internal System.Windows.Forms.Label LabelRepeatCommandCounter;
        internal System.Windows.Forms.TextBox TextBoxRepeatCommandCounter;
        internal System.Windows.Forms.Label LabelTimerStatus;
        internal System.Windows.Forms.TextBox TextBoxTimerStatus;
        internal System.Windows.Forms.Label LabelCommandError;
        internal System.Windows.Forms.TextBox TextBoxCommandError;
        internal System.Windows.Forms.Button ButtonStop;
        internal System.Windows.Forms.Timer TimerCommunication;
        internal System.Windows.Forms.Timer TimerLog;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GroupBoxIdentity = new System.Windows.Forms.GroupBox();
            this.Label202_ID = new System.Windows.Forms.Label();
            this.TextBox202_ID = new System.Windows.Forms.TextBox();
            this.Label202HwID = new System.Windows.Forms.Label();
            this.TextBox202HwID = new System.Windows.Forms.TextBox();
            this.Label202SerialNumber = new System.Windows.Forms.Label();
            this.TextBox202SerialNumber = new System.Windows.Forms.TextBox();
            this.Label202SNaBAtch = new System.Windows.Forms.Label();
            this.TextBox202SNaBAtch = new System.Windows.Forms.TextBox();
            this.Label202Firmware = new System.Windows.Forms.Label();
            this.TextBox202Firmware = new System.Windows.Forms.TextBox();
            this.ButtonReadID = new System.Windows.Forms.Button();
            this.ButtonWriteID = new System.Windows.Forms.Button();
            this.GroupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.Label202Units = new System.Windows.Forms.Label();
            this.TextBox202Units = new System.Windows.Forms.TextBox();
            this.Label202SensorType = new System.Windows.Forms.Label();
            this.TextBox202SensorType = new System.Windows.Forms.TextBox();
            this.Label202SpannHigh = new System.Windows.Forms.Label();
            this.TextBox202SpannHigh = new System.Windows.Forms.TextBox();
            this.Label202SpannLow = new System.Windows.Forms.Label();
            this.TextBox202SpannLow = new System.Windows.Forms.TextBox();
            this.Label202SensorCorrection = new System.Windows.Forms.Label();
            this.TextBox202SensorCorrection = new System.Windows.Forms.TextBox();
            this.Label202ShortCircuit = new System.Windows.Forms.Label();
            this.TextBox202ShortCircuit = new System.Windows.Forms.TextBox();
            this.Label202OpenCircuit = new System.Windows.Forms.Label();
            this.TextBox202OpenCircuit = new System.Windows.Forms.TextBox();
            this.Label202FilterSetting = new System.Windows.Forms.Label();
            this.TextBox202FilterSetting = new System.Windows.Forms.TextBox();
            this.Label202Tag = new System.Windows.Forms.Label();
            this.TextBox202Tag = new System.Windows.Forms.TextBox();
            this.Label202UserSign = new System.Windows.Forms.Label();
            this.TextBox202UserSign = new System.Windows.Forms.TextBox();
            this.Label202ConfigDate = new System.Windows.Forms.Label();
            this.TextBox202ConfigDate = new System.Windows.Forms.TextBox();
            this.Label202FactoryCallibration = new System.Windows.Forms.Label();
            this.TextBox202FactoryCallibration = new System.Windows.Forms.TextBox();
            this.Label202CalibrationStation = new System.Windows.Forms.Label();
            this.TextBox202CalibrationStation = new System.Windows.Forms.TextBox();
            this.Label202RuntimeCounter = new System.Windows.Forms.Label();
            this.TextBox202RuntimeCounter = new System.Windows.Forms.TextBox();
            this.Label202ADCalibHigh = new System.Windows.Forms.Label();
            this.TextBox202ADCalibHigh = new System.Windows.Forms.TextBox();
            this.Label202ADCalibLow = new System.Windows.Forms.Label();
            this.TextBox202ADCalibLow = new System.Windows.Forms.TextBox();
            this.Label202ADCalib400 = new System.Windows.Forms.Label();
            this.TextBox202ADCalib400 = new System.Windows.Forms.TextBox();
            this.Label202DACOffset = new System.Windows.Forms.Label();
            this.TextBox202DACOffset = new System.Windows.Forms.TextBox();
            this.ButtonReadConfig = new System.Windows.Forms.Button();
            this.ButtonWriteConfig = new System.Windows.Forms.Button();
            this.ButtonReadFactory = new System.Windows.Forms.Button();
            this.ButtonSaveFactory = new System.Windows.Forms.Button();
            this.GroupBoxCalibration = new System.Windows.Forms.GroupBox();
            this.LabelCalibrationSamples = new System.Windows.Forms.Label();
            this.TextBoxCalibrationSamples = new System.Windows.Forms.TextBox();
            this.LabelAdjustCurrent = new System.Windows.Forms.Label();
            this.TextBoxAdjustCurrent = new System.Windows.Forms.TextBox();
            this.LabelR0 = new System.Windows.Forms.Label();
            this.TextBoxR0 = new System.Windows.Forms.TextBox();
            this.LabelR200 = new System.Windows.Forms.Label();
            this.TextBoxR200 = new System.Windows.Forms.TextBox();
            this.LabelR400 = new System.Windows.Forms.Label();
            this.TextBoxR400 = new System.Windows.Forms.TextBox();
            this.ButtonWrite0R = new System.Windows.Forms.Button();
            this.ButtonWrite200R = new System.Windows.Forms.Button();
            this.ButtonWrite400R = new System.Windows.Forms.Button();
            this.ButtonCopyFactory = new System.Windows.Forms.Button();
            this.ButtonClearCalibration = new System.Windows.Forms.Button();
            this.GroupBoxLog = new System.Windows.Forms.GroupBox();
            this.LabelSensorStatus = new System.Windows.Forms.Label();
            this.textBoxSensorStatus = new System.Windows.Forms.TextBox();
            this.LabelLogString = new System.Windows.Forms.Label();
            this.TextBoxLogString = new System.Windows.Forms.TextBox();
            this.LabelLog1 = new System.Windows.Forms.Label();
            this.TextBoxLog1 = new System.Windows.Forms.TextBox();
            this.LabelmA = new System.Windows.Forms.Label();
            this.TextBoxmA = new System.Windows.Forms.TextBox();
            this.LabelMeanCurrent = new System.Windows.Forms.Label();
            this.TextBoxMeanCurrent = new System.Windows.Forms.TextBox();
            this.LabelMaxCurrent = new System.Windows.Forms.Label();
            this.TextBoxMaxCurrent = new System.Windows.Forms.TextBox();
            this.LabelMinCurrent = new System.Windows.Forms.Label();
            this.TextBoxMinCurrent = new System.Windows.Forms.TextBox();
            this.LabelLog2 = new System.Windows.Forms.Label();
            this.TextBoxLog2 = new System.Windows.Forms.TextBox();
            this.LabelDegreeC = new System.Windows.Forms.Label();
            this.TextBoxDegreeC = new System.Windows.Forms.TextBox();
            this.LabelMeanTemperature = new System.Windows.Forms.Label();
            this.TextBoxMeanTemperature = new System.Windows.Forms.TextBox();
            this.LabelMaxTemperature = new System.Windows.Forms.Label();
            this.TextBoxMaxTemperature = new System.Windows.Forms.TextBox();
            this.LabelMinTemperature = new System.Windows.Forms.Label();
            this.TextBoxMinTemperature = new System.Windows.Forms.TextBox();
            this.LabelLog3 = new System.Windows.Forms.Label();
            this.TextBoxLog3 = new System.Windows.Forms.TextBox();
            this.LabelOhm = new System.Windows.Forms.Label();
            this.TextBoxOhm = new System.Windows.Forms.TextBox();
            this.LabelMeanResistance = new System.Windows.Forms.Label();
            this.TextBoxMeanResistance = new System.Windows.Forms.TextBox();
            this.LabelMaxResistance = new System.Windows.Forms.Label();
            this.TextBoxMaxResistance = new System.Windows.Forms.TextBox();
            this.LabelMinResistance = new System.Windows.Forms.Label();
            this.TextBoxMinResistance = new System.Windows.Forms.TextBox();
            this.LabelAD1Hex = new System.Windows.Forms.Label();
            this.TextBoxAD1Hex = new System.Windows.Forms.TextBox();
            this.LabelAD1Decimal = new System.Windows.Forms.Label();
            this.TextBoxAD1Decimal = new System.Windows.Forms.TextBox();
            this.LabelMeanAD1 = new System.Windows.Forms.Label();
            this.TextBoxMeanAD1 = new System.Windows.Forms.TextBox();
            this.LabelMaxAD1 = new System.Windows.Forms.Label();
            this.TextBoxMaxAD1 = new System.Windows.Forms.TextBox();
            this.LabelMinAD1 = new System.Windows.Forms.Label();
            this.TextBoxMinAD1 = new System.Windows.Forms.TextBox();
            this.LabelAD2Hex = new System.Windows.Forms.Label();
            this.TextBoxAD2Hex = new System.Windows.Forms.TextBox();
            this.LabelAD2Decimal = new System.Windows.Forms.Label();
            this.TextBoxAD2Decimal = new System.Windows.Forms.TextBox();
            this.LabelMeanAD2 = new System.Windows.Forms.Label();
            this.TextBoxMeanAD2 = new System.Windows.Forms.TextBox();
            this.LabelMaxAD2 = new System.Windows.Forms.Label();
            this.TextBoxMaxAD2 = new System.Windows.Forms.TextBox();
            this.LabelMinAD2 = new System.Windows.Forms.Label();
            this.TextBoxMinAD2 = new System.Windows.Forms.TextBox();
            this.LabelErrorTempCounter = new System.Windows.Forms.Label();
            this.TextBoxErrorTempCounter = new System.Windows.Forms.TextBox();
            this.LabelErrorLoopCounter = new System.Windows.Forms.Label();
            this.TextBoxErrorLoopCounter = new System.Windows.Forms.TextBox();
            this.LabelErrorCounter = new System.Windows.Forms.Label();
            this.TextBoxErrorCounter = new System.Windows.Forms.TextBox();
            this.ButtonStartLog = new System.Windows.Forms.Button();
            this.ButtonStopLog = new System.Windows.Forms.Button();
            this.ButtonClearMaxMin = new System.Windows.Forms.Button();
            this.ButtonClearMean = new System.Windows.Forms.Button();
            this.GroupBoxSimulation = new System.Windows.Forms.GroupBox();
            this.LabelOutputCurrent = new System.Windows.Forms.Label();
            this.TextBoxOutputCurrent = new System.Windows.Forms.TextBox();
            this.ButtonStartSimulation = new System.Windows.Forms.Button();
            this.ButtonStopSimulation = new System.Windows.Forms.Button();
            this.GroupBoxCommunication = new System.Windows.Forms.GroupBox();
            this.LabelCommand = new System.Windows.Forms.Label();
            this.TextBoxCommand = new System.Windows.Forms.TextBox();
            this.LabelAnswer = new System.Windows.Forms.Label();
            this.TextBoxAnswer = new System.Windows.Forms.TextBox();
            this.LabelRepeatCommandCounter = new System.Windows.Forms.Label();
            this.TextBoxRepeatCommandCounter = new System.Windows.Forms.TextBox();
            this.LabelTimerStatus = new System.Windows.Forms.Label();
            this.TextBoxTimerStatus = new System.Windows.Forms.TextBox();
            this.LabelCommandError = new System.Windows.Forms.Label();
            this.TextBoxCommandError = new System.Windows.Forms.TextBox();
            this.ButtonStop = new System.Windows.Forms.Button();
            this.TimerCommunication = new System.Windows.Forms.Timer(this.components);
            this.TimerLog = new System.Windows.Forms.Timer(this.components);
            this.GroupBoxIdentity.SuspendLayout();
            this.GroupBoxConfiguration.SuspendLayout();
            this.GroupBoxCalibration.SuspendLayout();
            this.GroupBoxLog.SuspendLayout();
            this.GroupBoxSimulation.SuspendLayout();
            this.GroupBoxCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label202_ID
            // 
            this.Label202_ID.Location = new System.Drawing.Point(8, 23);
            this.Label202_ID.Name = "Label202_ID";
            this.Label202_ID.Size = new System.Drawing.Size(115, 13);
            this.Label202_ID.TabIndex = 0;
            this.Label202_ID.Text = "Id";
            // 
            // TextBox202_ID
            // 
            this.TextBox202_ID.Location = new System.Drawing.Point(126, 20);
            this.TextBox202_ID.Name = "TextBox202_ID";
            this.TextBox202_ID.Size = new System.Drawing.Size(102, 20);
            this.TextBox202_ID.TabIndex = 1;
            // 
            // Label202HwID
            // 
            this.Label202HwID.Location = new System.Drawing.Point(235, 23);
            this.Label202HwID.Name = "Label202HwID";
            this.Label202HwID.Size = new System.Drawing.Size(115, 13);
            this.Label202HwID.TabIndex = 2;
            this.Label202HwID.Text = "Hardware version";
            // 
            // TextBox202HwID
            // 
            this.TextBox202HwID.Location = new System.Drawing.Point(353, 20);
            this.TextBox202HwID.Name = "TextBox202HwID";
            this.TextBox202HwID.Size = new System.Drawing.Size(102, 20);
            this.TextBox202HwID.TabIndex = 3;
            // 
            // Label202SerialNumber
            // 
            this.Label202SerialNumber.Location = new System.Drawing.Point(8, 49);
            this.Label202SerialNumber.Name = "Label202SerialNumber";
            this.Label202SerialNumber.Size = new System.Drawing.Size(115, 13);
            this.Label202SerialNumber.TabIndex = 4;
            this.Label202SerialNumber.Text = "Serial number";
            // 
            // TextBox202SerialNumber
            // 
            this.TextBox202SerialNumber.Location = new System.Drawing.Point(126, 46);
            this.TextBox202SerialNumber.Name = "TextBox202SerialNumber";
            this.TextBox202SerialNumber.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SerialNumber.TabIndex = 5;
            // 
            // Label202SNaBAtch
            // 
            this.Label202SNaBAtch.Location = new System.Drawing.Point(235, 49);
            this.Label202SNaBAtch.Name = "Label202SNaBAtch";
            this.Label202SNaBAtch.Size = new System.Drawing.Size(115, 13);
            this.Label202SNaBAtch.TabIndex = 6;
            this.Label202SNaBAtch.Text = "VO number / batch";
            // 
            // TextBox202SNaBAtch
            // 
            this.TextBox202SNaBAtch.Location = new System.Drawing.Point(353, 46);
            this.TextBox202SNaBAtch.Name = "TextBox202SNaBAtch";
            this.TextBox202SNaBAtch.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SNaBAtch.TabIndex = 7;
            // 
            // Label202Firmware
            // 
            this.Label202Firmware.Location = new System.Drawing.Point(8, 75);
            this.Label202Firmware.Name = "Label202Firmware";
            this.Label202Firmware.Size = new System.Drawing.Size(115, 13);
            this.Label202Firmware.TabIndex = 8;
            this.Label202Firmware.Text = "Firmware";
            // 
            // TextBox202Firmware
            // 
            this.TextBox202Firmware.Location = new System.Drawing.Point(126, 72);
            this.TextBox202Firmware.Name = "TextBox202Firmware";
            this.TextBox202Firmware.Size = new System.Drawing.Size(102, 20);
            this.TextBox202Firmware.TabIndex = 9;
            // 
            // ButtonReadID
            // 
            this.ButtonReadID.Location = new System.Drawing.Point(8, 102);
            this.ButtonReadID.Name = "ButtonReadID";
            this.ButtonReadID.Size = new System.Drawing.Size(88, 25);
            this.ButtonReadID.TabIndex = 10;
            this.ButtonReadID.Text = "Read ID";
            this.ButtonReadID.UseVisualStyleBackColor = true;
            this.ButtonReadID.Click += new System.EventHandler(this.ButtonReadID_Click);
            // 
            // ButtonWriteID
            // 
            this.ButtonWriteID.Location = new System.Drawing.Point(100, 102);
            this.ButtonWriteID.Name = "ButtonWriteID";
            this.ButtonWriteID.Size = new System.Drawing.Size(88, 25);
            this.ButtonWriteID.TabIndex = 11;
            this.ButtonWriteID.Text = "Write ID";
            this.ButtonWriteID.UseVisualStyleBackColor = true;
            this.ButtonWriteID.Click += new System.EventHandler(this.ButtonWriteID_Click);
            // 
            // GroupBoxIdentity
            // 
            this.GroupBoxIdentity.Controls.Add(this.Label202_ID);
            this.GroupBoxIdentity.Controls.Add(this.TextBox202_ID);
            this.GroupBoxIdentity.Controls.Add(this.Label202HwID);
            this.GroupBoxIdentity.Controls.Add(this.TextBox202HwID);
            this.GroupBoxIdentity.Controls.Add(this.Label202SerialNumber);
            this.GroupBoxIdentity.Controls.Add(this.TextBox202SerialNumber);
            this.GroupBoxIdentity.Controls.Add(this.Label202SNaBAtch);
            this.GroupBoxIdentity.Controls.Add(this.TextBox202SNaBAtch);
            this.GroupBoxIdentity.Controls.Add(this.Label202Firmware);
            this.GroupBoxIdentity.Controls.Add(this.TextBox202Firmware);
            this.GroupBoxIdentity.Controls.Add(this.ButtonReadID);
            this.GroupBoxIdentity.Controls.Add(this.ButtonWriteID);
            this.GroupBoxIdentity.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxIdentity.Name = "GroupBoxIdentity";
            this.GroupBoxIdentity.Size = new System.Drawing.Size(470, 142);
            this.GroupBoxIdentity.TabIndex = 12;
            this.GroupBoxIdentity.TabStop = false;
            this.GroupBoxIdentity.Text = "Identity (02 / 01)";
            // 
            // Label202Units
            // 
            this.Label202Units.Location = new System.Drawing.Point(8, 23);
            this.Label202Units.Name = "Label202Units";
            this.Label202Units.Size = new System.Drawing.Size(115, 13);
            this.Label202Units.TabIndex = 13;
            this.Label202Units.Text = "Units";
            // 
            // TextBox202Units
            // 
            this.TextBox202Units.Location = new System.Drawing.Point(126, 20);
            this.TextBox202Units.Name = "TextBox202Units";
            this.TextBox202Units.Size = new System.Drawing.Size(102, 20);
            this.TextBox202Units.TabIndex = 14;
            // 
            // Label202SensorType
            // 
            this.Label202SensorType.Location = new System.Drawing.Point(235, 23);
            this.Label202SensorType.Name = "Label202SensorType";
            this.Label202SensorType.Size = new System.Drawing.Size(115, 13);
            this.Label202SensorType.TabIndex = 15;
            this.Label202SensorType.Text = "Sensor type";
            // 
            // TextBox202SensorType
            // 
            this.TextBox202SensorType.Location = new System.Drawing.Point(353, 20);
            this.TextBox202SensorType.Name = "TextBox202SensorType";
            this.TextBox202SensorType.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SensorType.TabIndex = 16;
            // 
            // Label202SpannHigh
            // 
            this.Label202SpannHigh.Location = new System.Drawing.Point(8, 49);
            this.Label202SpannHigh.Name = "Label202SpannHigh";
            this.Label202SpannHigh.Size = new System.Drawing.Size(115, 13);
            this.Label202SpannHigh.TabIndex = 17;
            this.Label202SpannHigh.Text = "Span high";
            // 
            // TextBox202SpannHigh
            // 
            this.TextBox202SpannHigh.Location = new System.Drawing.Point(126, 46);
            this.TextBox202SpannHigh.Name = "TextBox202SpannHigh";
            this.TextBox202SpannHigh.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SpannHigh.TabIndex = 18;
            // 
            // Label202SpannLow
            // 
            this.Label202SpannLow.Location = new System.Drawing.Point(235, 49);
            this.Label202SpannLow.Name = "Label202SpannLow";
            this.Label202SpannLow.Size = new System.Drawing.Size(115, 13);
            this.Label202SpannLow.TabIndex = 19;
            this.Label202SpannLow.Text = "Span low";
            // 
            // TextBox202SpannLow
            // 
            this.TextBox202SpannLow.Location = new System.Drawing.Point(353, 46);
            this.TextBox202SpannLow.Name = "TextBox202SpannLow";
            this.TextBox202SpannLow.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SpannLow.TabIndex = 20;
            // 
            // Label202SensorCorrection
            // 
            this.Label202SensorCorrection.Location = new System.Drawing.Point(8, 75);
            this.Label202SensorCorrection.Name = "Label202SensorCorrection";
            this.Label202SensorCorrection.Size = new System.Drawing.Size(115, 13);
            this.Label202SensorCorrection.TabIndex = 21;
            this.Label202SensorCorrection.Text = "Sensor correction";
            // 
            // TextBox202SensorCorrection
            // 
            this.TextBox202SensorCorrection.Location = new System.Drawing.Point(126, 72);
            this.TextBox202SensorCorrection.Name = "TextBox202SensorCorrection";
            this.TextBox202SensorCorrection.Size = new System.Drawing.Size(102, 20);
            this.TextBox202SensorCorrection.TabIndex = 22;
            // 
            // Label202ShortCircuit
            // 
            this.Label202ShortCircuit.Location = new System.Drawing.Point(235, 75);
            this.Label202ShortCircuit.Name = "Label202ShortCircuit";
            this.Label202ShortCircuit.Size = new System.Drawing.Size(115, 13);
            this.Label202ShortCircuit.TabIndex = 23;
            this.Label202ShortCircuit.Text = "Short circuit";
            // 
            // TextBox202ShortCircuit
            // 
            this.TextBox202ShortCircuit.Location = new System.Drawing.Point(353, 72);
            this.TextBox202ShortCircuit.Name = "TextBox202ShortCircuit";
            this.TextBox202ShortCircuit.Size = new System.Drawing.Size(102, 20);
            this.TextBox202ShortCircuit.TabIndex = 24;
            // 
            // Label202OpenCircuit
            // 
            this.Label202OpenCircuit.Location = new System.Drawing.Point(8, 101);
            this.Label202OpenCircuit.Name = "Label202OpenCircuit";
            this.Label202OpenCircuit.Size = new System.Drawing.Size(115, 13);
            this.Label202OpenCircuit.TabIndex = 25;
            this.Label202OpenCircuit.Text = "Open circuit";
            // 
            // TextBox202OpenCircuit
            // 
            this.TextBox202OpenCircuit.Location = new System.Drawing.Point(126, 98);
            this.TextBox202OpenCircuit.Name = "TextBox202OpenCircuit";
            this.TextBox202OpenCircuit.Size = new System.Drawing.Size(102, 20);
            this.TextBox202OpenCircuit.TabIndex = 26;
            // 
            // Label202FilterSetting
            // 
            this.Label202FilterSetting.Location = new System.Drawing.Point(235, 101);
            this.Label202FilterSetting.Name = "Label202FilterSetting";
            this.Label202FilterSetting.Size = new System.Drawing.Size(115, 13);
            this.Label202FilterSetting.TabIndex = 27;
            this.Label202FilterSetting.Text = "Filter setting";
            // 
            // TextBox202FilterSetting
            // 
            this.TextBox202FilterSetting.Location = new System.Drawing.Point(353, 98);
            this.TextBox202FilterSetting.Name = "TextBox202FilterSetting";
            this.TextBox202FilterSetting.Size = new System.Drawing.Size(102, 20);
            this.TextBox202FilterSetting.TabIndex = 28;
            // 
            // Label202Tag
            // 
            this.Label202Tag.Location = new System.Drawing.Point(8, 127);
            this.Label202Tag.Name = "Label202Tag";
            this.Label202Tag.Size = new System.Drawing.Size(115, 13);
            this.Label202Tag.TabIndex = 29;
            this.Label202Tag.Text = "Tag";
            // 
            // TextBox202Tag
            // 
            this.TextBox202Tag.Location = new System.Drawing.Point(126, 124);
            this.TextBox202Tag.Name = "TextBox202Tag";
            this.TextBox202Tag.Size = new System.Drawing.Size(102, 20);
            this.TextBox202Tag.TabIndex = 30;
            // 
            // Label202UserSign
            // 
            this.Label202UserSign.Location = new System.Drawing.Point(235, 127);
            this.Label202UserSign.Name = "Label202UserSign";
            this.Label202UserSign.Size = new System.Drawing.Size(115, 13);
            this.Label202UserSign.TabIndex = 31;
            this.Label202UserSign.Text = "User sign";
            // 
            // TextBox202UserSign
            // 
            this.TextBox202UserSign.Location = new System.Drawing.Point(353, 124);
            this.TextBox202UserSign.Name = "TextBox202UserSign";
            this.TextBox202UserSign.Size = new System.Drawing.Size(102, 20);
            this.TextBox202UserSign.TabIndex = 32;
            // 
            // Label202ConfigDate
            // 
            this.Label202ConfigDate.Location = new System.Drawing.Point(8, 153);
            this.Label202ConfigDate.Name = "Label202ConfigDate";
            this.Label202ConfigDate.Size = new System.Drawing.Size(115, 13);
            this.Label202ConfigDate.TabIndex = 33;
            this.Label202ConfigDate.Text = "Config date";
            // 
            // TextBox202ConfigDate
            // 
            this.TextBox202ConfigDate.Location = new System.Drawing.Point(126, 150);
            this.TextBox202ConfigDate.Name = "TextBox202ConfigDate";
            this.TextBox202ConfigDate.Size = new System.Drawing.Size(102, 20);
            this.TextBox202ConfigDate.TabIndex = 34;
            // 
            // Label202FactoryCallibration
            // 
            this.Label202FactoryCallibration.Location = new System.Drawing.Point(235, 153);
            this.Label202FactoryCallibration.Name = "Label202FactoryCallibration";
            this.Label202FactoryCallibration.Size = new System.Drawing.Size(115, 13);
            this.Label202FactoryCallibration.TabIndex = 35;
            this.Label202FactoryCallibration.Text = "Factory calibration";
            // 
            // TextBox202FactoryCallibration
            // 
            this.TextBox202FactoryCallibration.Location = new System.Drawing.Point(353, 150);
            this.TextBox202FactoryCallibration.Name = "TextBox202FactoryCallibration";
            this.TextBox202FactoryCallibration.Size = new System.Drawing.Size(102, 20);
            this.TextBox202FactoryCallibration.TabIndex = 36;
            // 
            // Label202CalibrationStation
            // 
            this.Label202CalibrationStation.Location = new System.Drawing.Point(8, 179);
            this.Label202CalibrationStation.Name = "Label202CalibrationStation";
            this.Label202CalibrationStation.Size = new System.Drawing.Size(115, 13);
            this.Label202CalibrationStation.TabIndex = 37;
            this.Label202CalibrationStation.Text = "Calibration station";
            // 
            // TextBox202CalibrationStation
            // 
            this.TextBox202CalibrationStation.Location = new System.Drawing.Point(126, 176);
            this.TextBox202CalibrationStation.Name = "TextBox202CalibrationStation";
            this.TextBox202CalibrationStation.Size = new System.Drawing.Size(102, 20);
            this.TextBox202CalibrationStation.TabIndex = 38;
            // 
            // Label202RuntimeCounter
            // 
            this.Label202RuntimeCounter.Location = new System.Drawing.Point(235, 179);
            this.Label202RuntimeCounter.Name = "Label202RuntimeCounter";
            this.Label202RuntimeCounter.Size = new System.Drawing.Size(115, 13);
            this.Label202RuntimeCounter.TabIndex = 39;
            this.Label202RuntimeCounter.Text = "Runtime counter";
            // 
            // TextBox202RuntimeCounter
            // 
            this.TextBox202RuntimeCounter.Location = new System.Drawing.Point(353, 176);
            this.TextBox202RuntimeCounter.Name = "TextBox202RuntimeCounter";
            this.TextBox202RuntimeCounter.Size = new System.Drawing.Size(102, 20);
            this.TextBox202RuntimeCounter.TabIndex = 40;
            // 
            // Label202ADCalibHigh
            // 
            this.Label202ADCalibHigh.Location = new System.Drawing.Point(8, 205);
            this.Label202ADCalibHigh.Name = "Label202ADCalibHigh";
            this.Label202ADCalibHigh.Size = new System.Drawing.Size(115, 13);
            this.Label202ADCalibHigh.TabIndex = 41;
            this.Label202ADCalibHigh.Text = "AD calib high";
            // 
            // TextBox202ADCalibHigh
            // 
            this.TextBox202ADCalibHigh.Location = new System.Drawing.Point(126, 202);
            this.TextBox202ADCalibHigh.Name = "TextBox202ADCalibHigh";
            this.TextBox202ADCalibHigh.Size = new System.Drawing.Size(102, 20);
            this.TextBox202ADCalibHigh.TabIndex = 42;
            // 
            // Label202ADCalibLow
            // 
            this.Label202ADCalibLow.Location = new System.Drawing.Point(235, 205);
            this.Label202ADCalibLow.Name = "Label202ADCalibLow";
            this.Label202ADCalibLow.Size = new System.Drawing.Size(115, 13);
            this.Label202ADCalibLow.TabIndex = 43;
            this.Label202ADCalibLow.Text = "AD calib low";
            // 
            // TextBox202ADCalibLow
            // 
            this.TextBox202ADCalibLow.Location = new System.Drawing.Point(353, 202);
            this.TextBox202ADCalibLow.Name = "TextBox202ADCalibLow";
            this.TextBox202ADCalibLow.Size = new System.Drawing.Size(102, 20);
            this.TextBox202ADCalibLow.TabIndex = 44;
            // 
            // Label202ADCalib400
            // 
            this.Label202ADCalib400.Location = new System.Drawing.Point(8, 231);
            this.Label202ADCalib400.Name = "Label202ADCalib400";
            this.Label202ADCalib400.Size = new System.Drawing.Size(115, 13);
            this.Label202ADCalib400.TabIndex = 45;
            this.Label202ADCalib400.Text = "AD calib 400";
            // 
            // TextBox202ADCalib400
            // 
            this.TextBox202ADCalib400.Location = new System.Drawing.Point(126, 228);
            this.TextBox202ADCalib400.Name = "TextBox202ADCalib400";
            this.TextBox202ADCalib400.Size = new System.Drawing.Size(102, 20);
            this.TextBox202ADCalib400.TabIndex = 46;
            // 
            // Label202DACOffset
            // 
            this.Label202DACOffset.Location = new System.Drawing.Point(235, 231);
            this.Label202DACOffset.Name = "Label202DACOffset";
            this.Label202DACOffset.Size = new System.Drawing.Size(115, 13);
            this.Label202DACOffset.TabIndex = 47;
            this.Label202DACOffset.Text = "DAC offset";
            // 
            // TextBox202DACOffset
            // 
            this.TextBox202DACOffset.Location = new System.Drawing.Point(353, 228);
            this.TextBox202DACOffset.Name = "TextBox202DACOffset";
            this.TextBox202DACOffset.Size = new System.Drawing.Size(102, 20);
            this.TextBox202DACOffset.TabIndex = 48;
            // 
            // ButtonReadConfig
            // 
            this.ButtonReadConfig.Location = new System.Drawing.Point(8, 258);
            this.ButtonReadConfig.Name = "ButtonReadConfig";
            this.ButtonReadConfig.Size = new System.Drawing.Size(88, 25);
            this.ButtonReadConfig.TabIndex = 49;
            this.ButtonReadConfig.Text = "Read config";
            this.ButtonReadConfig.UseVisualStyleBackColor = true;
            this.ButtonReadConfig.Click += new System.EventHandler(this.ButtonReadConfig_Click);
            // 
            // ButtonWriteConfig
            // 
            this.ButtonWriteConfig.Location = new System.Drawing.Point(100, 258);
            this.ButtonWriteConfig.Name = "ButtonWriteConfig";
            this.ButtonWriteConfig.Size = new System.Drawing.Size(88, 25);
            this.ButtonWriteConfig.TabIndex = 50;
            this.ButtonWriteConfig.Text = "Write config";
            this.ButtonWriteConfig.UseVisualStyleBackColor = true;
            this.ButtonWriteConfig.Click += new System.EventHandler(this.ButtonWriteConfig_Click);
            // 
            // ButtonReadFactory
            // 
            this.ButtonReadFactory.Location = new System.Drawing.Point(192, 258);
            this.ButtonReadFactory.Name = "ButtonReadFactory";
            this.ButtonReadFactory.Size = new System.Drawing.Size(88, 25);
            this.ButtonReadFactory.TabIndex = 51;
            this.ButtonReadFactory.Text = "Read factory";
            this.ButtonReadFactory.UseVisualStyleBackColor = true;
            this.ButtonReadFactory.Click += new System.EventHandler(this.ButtonReadFactory_Click);
            // 
            // ButtonSaveFactory
            // 
            this.ButtonSaveFactory.Location = new System.Drawing.Point(284, 258);
            this.ButtonSaveFactory.Name = "ButtonSaveFactory";
            this.ButtonSaveFactory.Size = new System.Drawing.Size(88, 25);
            this.ButtonSaveFactory.TabIndex = 52;
            this.ButtonSaveFactory.Text = "Save factory";
            this.ButtonSaveFactory.Enabled = false;
            this.ButtonSaveFactory.UseVisualStyleBackColor = true;
            this.ButtonSaveFactory.Click += new System.EventHandler(this.ButtonSaveFactory_Click);
            // 
            // GroupBoxConfiguration
            // 
            this.GroupBoxConfiguration.Controls.Add(this.Label202Units);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202Units);
            this.GroupBoxConfiguration.Controls.Add(this.Label202SensorType);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202SensorType);
            this.GroupBoxConfiguration.Controls.Add(this.Label202SpannHigh);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202SpannHigh);
            this.GroupBoxConfiguration.Controls.Add(this.Label202SpannLow);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202SpannLow);
            this.GroupBoxConfiguration.Controls.Add(this.Label202SensorCorrection);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202SensorCorrection);
            this.GroupBoxConfiguration.Controls.Add(this.Label202ShortCircuit);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202ShortCircuit);
            this.GroupBoxConfiguration.Controls.Add(this.Label202OpenCircuit);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202OpenCircuit);
            this.GroupBoxConfiguration.Controls.Add(this.Label202FilterSetting);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202FilterSetting);
            this.GroupBoxConfiguration.Controls.Add(this.Label202Tag);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202Tag);
            this.GroupBoxConfiguration.Controls.Add(this.Label202UserSign);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202UserSign);
            this.GroupBoxConfiguration.Controls.Add(this.Label202ConfigDate);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202ConfigDate);
            this.GroupBoxConfiguration.Controls.Add(this.Label202FactoryCallibration);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202FactoryCallibration);
            this.GroupBoxConfiguration.Controls.Add(this.Label202CalibrationStation);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202CalibrationStation);
            this.GroupBoxConfiguration.Controls.Add(this.Label202RuntimeCounter);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202RuntimeCounter);
            this.GroupBoxConfiguration.Controls.Add(this.Label202ADCalibHigh);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202ADCalibHigh);
            this.GroupBoxConfiguration.Controls.Add(this.Label202ADCalibLow);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202ADCalibLow);
            this.GroupBoxConfiguration.Controls.Add(this.Label202ADCalib400);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202ADCalib400);
            this.GroupBoxConfiguration.Controls.Add(this.Label202DACOffset);
            this.GroupBoxConfiguration.Controls.Add(this.TextBox202DACOffset);
            this.GroupBoxConfiguration.Controls.Add(this.ButtonReadConfig);
            this.GroupBoxConfiguration.Controls.Add(this.ButtonWriteConfig);
            this.GroupBoxConfiguration.Controls.Add(this.ButtonReadFactory);
            this.GroupBoxConfiguration.Controls.Add(this.ButtonSaveFactory);
            this.GroupBoxConfiguration.Location = new System.Drawing.Point(12, 160);
            this.GroupBoxConfiguration.Name = "GroupBoxConfiguration";
            this.GroupBoxConfiguration.Size = new System.Drawing.Size(470, 300);
            this.GroupBoxConfiguration.TabIndex = 53;
            this.GroupBoxConfiguration.TabStop = false;
            this.GroupBoxConfiguration.Text = "Configuration (04 / 03) and factory (07 / 06)";
            // 
            // LabelCalibrationSamples
            // 
            this.LabelCalibrationSamples.Location = new System.Drawing.Point(8, 23);
            this.LabelCalibrationSamples.Name = "LabelCalibrationSamples";
            this.LabelCalibrationSamples.Size = new System.Drawing.Size(115, 13);
            this.LabelCalibrationSamples.TabIndex = 54;
            this.LabelCalibrationSamples.Text = "Samples";
            // 
            // TextBoxCalibrationSamples
            // 
            this.TextBoxCalibrationSamples.Location = new System.Drawing.Point(126, 20);
            this.TextBoxCalibrationSamples.Name = "TextBoxCalibrationSamples";
            this.TextBoxCalibrationSamples.Size = new System.Drawing.Size(102, 20);
            this.TextBoxCalibrationSamples.TabIndex = 55;
            this.TextBoxCalibrationSamples.Text = "200";
            // 
            // LabelAdjustCurrent
            // 
            this.LabelAdjustCurrent.Location = new System.Drawing.Point(235, 23);
            this.LabelAdjustCurrent.Name = "LabelAdjustCurrent";
            this.LabelAdjustCurrent.Size = new System.Drawing.Size(115, 13);
            this.LabelAdjustCurrent.TabIndex = 56;
            this.LabelAdjustCurrent.Text = "Adjust current (DAC)";
            // 
            // TextBoxAdjustCurrent
            // 
            this.TextBoxAdjustCurrent.Location = new System.Drawing.Point(353, 20);
            this.TextBoxAdjustCurrent.Name = "TextBoxAdjustCurrent";
            this.TextBoxAdjustCurrent.Size = new System.Drawing.Size(102, 20);
            this.TextBoxAdjustCurrent.TabIndex = 57;
            // 
            // LabelR0
            // 
            this.LabelR0.Location = new System.Drawing.Point(8, 49);
            this.LabelR0.Name = "LabelR0";
            this.LabelR0.Size = new System.Drawing.Size(115, 13);
            this.LabelR0.TabIndex = 58;
            this.LabelR0.Text = "AD 0 ohm";
            // 
            // TextBoxR0
            // 
            this.TextBoxR0.Location = new System.Drawing.Point(126, 46);
            this.TextBoxR0.Name = "TextBoxR0";
            this.TextBoxR0.Size = new System.Drawing.Size(102, 20);
            this.TextBoxR0.TabIndex = 59;
            // 
            // LabelR200
            // 
            this.LabelR200.Location = new System.Drawing.Point(235, 49);
            this.LabelR200.Name = "LabelR200";
            this.LabelR200.Size = new System.Drawing.Size(115, 13);
            this.LabelR200.TabIndex = 60;
            this.LabelR200.Text = "AD 200 ohm";
            // 
            // TextBoxR200
            // 
            this.TextBoxR200.Location = new System.Drawing.Point(353, 46);
            this.TextBoxR200.Name = "TextBoxR200";
            this.TextBoxR200.Size = new System.Drawing.Size(102, 20);
            this.TextBoxR200.TabIndex = 61;
            // 
            // LabelR400
            // 
            this.LabelR400.Location = new System.Drawing.Point(8, 75);
            this.LabelR400.Name = "LabelR400";
            this.LabelR400.Size = new System.Drawing.Size(115, 13);
            this.LabelR400.TabIndex = 62;
            this.LabelR400.Text = "AD 400 ohm";
            // 
            // TextBoxR400
            // 
            this.TextBoxR400.Location = new System.Drawing.Point(126, 72);
            this.TextBoxR400.Name = "TextBoxR400";
            this.TextBoxR400.Size = new System.Drawing.Size(102, 20);
            this.TextBoxR400.TabIndex = 63;
            // 
            // ButtonWrite0R
            // 
            this.ButtonWrite0R.Location = new System.Drawing.Point(8, 102);
            this.ButtonWrite0R.Name = "ButtonWrite0R";
            this.ButtonWrite0R.Size = new System.Drawing.Size(88, 25);
            this.ButtonWrite0R.TabIndex = 64;
            this.ButtonWrite0R.Text = "Calibrate 0R";
            this.ButtonWrite0R.UseVisualStyleBackColor = true;
            this.ButtonWrite0R.Click += new System.EventHandler(this.ButtonWrite0R_Click);
            // 
            // ButtonWrite200R
            // 
            this.ButtonWrite200R.Location = new System.Drawing.Point(100, 102);
            this.ButtonWrite200R.Name = "ButtonWrite200R";
            this.ButtonWrite200R.Size = new System.Drawing.Size(88, 25);
            this.ButtonWrite200R.TabIndex = 65;
            this.ButtonWrite200R.Text = "Calibrate 200R";
            this.ButtonWrite200R.UseVisualStyleBackColor = true;
            this.ButtonWrite200R.Click += new System.EventHandler(this.ButtonWrite200R_Click);
            // 
            // ButtonWrite400R
            // 
            this.ButtonWrite400R.Location = new System.Drawing.Point(192, 102);
            this.ButtonWrite400R.Name = "ButtonWrite400R";
            this.ButtonWrite400R.Size = new System.Drawing.Size(88, 25);
            this.ButtonWrite400R.TabIndex = 66;
            this.ButtonWrite400R.Text = "Calibrate 400R";
            this.ButtonWrite400R.UseVisualStyleBackColor = true;
            this.ButtonWrite400R.Click += new System.EventHandler(this.ButtonWrite400R_Click);
            // 
            // ButtonCopyFactory
            // 
            this.ButtonCopyFactory.Location = new System.Drawing.Point(284, 102);
            this.ButtonCopyFactory.Name = "ButtonCopyFactory";
            this.ButtonCopyFactory.Size = new System.Drawing.Size(88, 25);
            this.ButtonCopyFactory.TabIndex = 67;
            this.ButtonCopyFactory.Text = "Copy factory";
            this.ButtonCopyFactory.UseVisualStyleBackColor = true;
            this.ButtonCopyFactory.Click += new System.EventHandler(this.ButtonCopyFactory_Click);
            // 
            // ButtonClearCalibration
            // 
            this.ButtonClearCalibration.Location = new System.Drawing.Point(376, 102);
            this.ButtonClearCalibration.Name = "ButtonClearCalibration";
            this.ButtonClearCalibration.Size = new System.Drawing.Size(88, 25);
            this.ButtonClearCalibration.TabIndex = 68;
            this.ButtonClearCalibration.Text = "Clear";
            this.ButtonClearCalibration.UseVisualStyleBackColor = true;
            this.ButtonClearCalibration.Click += new System.EventHandler(this.ButtonClearCalibration_Click);
            // 
            // GroupBoxCalibration
            // 
            this.GroupBoxCalibration.Controls.Add(this.LabelCalibrationSamples);
            this.GroupBoxCalibration.Controls.Add(this.TextBoxCalibrationSamples);
            this.GroupBoxCalibration.Controls.Add(this.LabelAdjustCurrent);
            this.GroupBoxCalibration.Controls.Add(this.TextBoxAdjustCurrent);
            this.GroupBoxCalibration.Controls.Add(this.LabelR0);
            this.GroupBoxCalibration.Controls.Add(this.TextBoxR0);
            this.GroupBoxCalibration.Controls.Add(this.LabelR200);
            this.GroupBoxCalibration.Controls.Add(this.TextBoxR200);
            this.GroupBoxCalibration.Controls.Add(this.LabelR400);
            this.GroupBoxCalibration.Controls.Add(this.TextBoxR400);
            this.GroupBoxCalibration.Controls.Add(this.ButtonWrite0R);
            this.GroupBoxCalibration.Controls.Add(this.ButtonWrite200R);
            this.GroupBoxCalibration.Controls.Add(this.ButtonWrite400R);
            this.GroupBoxCalibration.Controls.Add(this.ButtonCopyFactory);
            this.GroupBoxCalibration.Controls.Add(this.ButtonClearCalibration);
            this.GroupBoxCalibration.Location = new System.Drawing.Point(12, 466);
            this.GroupBoxCalibration.Name = "GroupBoxCalibration";
            this.GroupBoxCalibration.Size = new System.Drawing.Size(470, 142);
            this.GroupBoxCalibration.TabIndex = 69;
            this.GroupBoxCalibration.TabStop = false;
            this.GroupBoxCalibration.Text = "Calibration (05)";
            // 
            // LabelSensorStatus
            // 
            this.LabelSensorStatus.Location = new System.Drawing.Point(8, 23);
            this.LabelSensorStatus.Name = "LabelSensorStatus";
            this.LabelSensorStatus.Size = new System.Drawing.Size(115, 13);
            this.LabelSensorStatus.TabIndex = 70;
            this.LabelSensorStatus.Text = "Sensor status";
            // 
            // textBoxSensorStatus
            // 
            this.textBoxSensorStatus.Location = new System.Drawing.Point(126, 20);
            this.textBoxSensorStatus.Name = "textBoxSensorStatus";
            this.textBoxSensorStatus.Size = new System.Drawing.Size(117, 20);
            this.textBoxSensorStatus.TabIndex = 71;
            // 
            // LabelLogString
            // 
            this.LabelLogString.Location = new System.Drawing.Point(8, 49);
            this.LabelLogString.Name = "LabelLogString";
            this.LabelLogString.Size = new System.Drawing.Size(115, 13);
            this.LabelLogString.TabIndex = 72;
            this.LabelLogString.Text = "Log string";
            // 
            // TextBoxLogString
            // 
            this.TextBoxLogString.Location = new System.Drawing.Point(126, 46);
            this.TextBoxLogString.Name = "TextBoxLogString";
            this.TextBoxLogString.Size = new System.Drawing.Size(364, 20);
            this.TextBoxLogString.TabIndex = 73;
            // 
            // LabelLog1
            // 
            this.LabelLog1.Location = new System.Drawing.Point(8, 75);
            this.LabelLog1.Name = "LabelLog1";
            this.LabelLog1.Size = new System.Drawing.Size(115, 13);
            this.LabelLog1.TabIndex = 74;
            this.LabelLog1.Text = "Current (uA)";
            // 
            // TextBoxLog1
            // 
            this.TextBoxLog1.Location = new System.Drawing.Point(126, 72);
            this.TextBoxLog1.Name = "TextBoxLog1";
            this.TextBoxLog1.Size = new System.Drawing.Size(117, 20);
            this.TextBoxLog1.TabIndex = 75;
            // 
            // LabelmA
            // 
            this.LabelmA.Location = new System.Drawing.Point(250, 75);
            this.LabelmA.Name = "LabelmA";
            this.LabelmA.Size = new System.Drawing.Size(115, 13);
            this.LabelmA.TabIndex = 76;
            this.LabelmA.Text = "Current (mA)";
            // 
            // TextBoxmA
            // 
            this.TextBoxmA.Location = new System.Drawing.Point(368, 72);
            this.TextBoxmA.Name = "TextBoxmA";
            this.TextBoxmA.Size = new System.Drawing.Size(117, 20);
            this.TextBoxmA.TabIndex = 77;
            // 
            // LabelMeanCurrent
            // 
            this.LabelMeanCurrent.Location = new System.Drawing.Point(8, 101);
            this.LabelMeanCurrent.Name = "LabelMeanCurrent";
            this.LabelMeanCurrent.Size = new System.Drawing.Size(115, 13);
            this.LabelMeanCurrent.TabIndex = 78;
            this.LabelMeanCurrent.Text = "Mean current";
            // 
            // TextBoxMeanCurrent
            // 
            this.TextBoxMeanCurrent.Location = new System.Drawing.Point(126, 98);
            this.TextBoxMeanCurrent.Name = "TextBoxMeanCurrent";
            this.TextBoxMeanCurrent.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMeanCurrent.TabIndex = 79;
            // 
            // LabelMaxCurrent
            // 
            this.LabelMaxCurrent.Location = new System.Drawing.Point(250, 101);
            this.LabelMaxCurrent.Name = "LabelMaxCurrent";
            this.LabelMaxCurrent.Size = new System.Drawing.Size(115, 13);
            this.LabelMaxCurrent.TabIndex = 80;
            this.LabelMaxCurrent.Text = "Max current";
            // 
            // TextBoxMaxCurrent
            // 
            this.TextBoxMaxCurrent.Location = new System.Drawing.Point(368, 98);
            this.TextBoxMaxCurrent.Name = "TextBoxMaxCurrent";
            this.TextBoxMaxCurrent.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMaxCurrent.TabIndex = 81;
            // 
            // LabelMinCurrent
            // 
            this.LabelMinCurrent.Location = new System.Drawing.Point(8, 127);
            this.LabelMinCurrent.Name = "LabelMinCurrent";
            this.LabelMinCurrent.Size = new System.Drawing.Size(115, 13);
            this.LabelMinCurrent.TabIndex = 82;
            this.LabelMinCurrent.Text = "Min current";
            // 
            // TextBoxMinCurrent
            // 
            this.TextBoxMinCurrent.Location = new System.Drawing.Point(126, 124);
            this.TextBoxMinCurrent.Name = "TextBoxMinCurrent";
            this.TextBoxMinCurrent.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMinCurrent.TabIndex = 83;
            // 
            // LabelLog2
            // 
            this.LabelLog2.Location = new System.Drawing.Point(250, 127);
            this.LabelLog2.Name = "LabelLog2";
            this.LabelLog2.Size = new System.Drawing.Size(115, 13);
            this.LabelLog2.TabIndex = 84;
            this.LabelLog2.Text = "Temperature (mK)";
            // 
            // TextBoxLog2
            // 
            this.TextBoxLog2.Location = new System.Drawing.Point(368, 124);
            this.TextBoxLog2.Name = "TextBoxLog2";
            this.TextBoxLog2.Size = new System.Drawing.Size(117, 20);
            this.TextBoxLog2.TabIndex = 85;
            // 
            // LabelDegreeC
            // 
            this.LabelDegreeC.Location = new System.Drawing.Point(8, 153);
            this.LabelDegreeC.Name = "LabelDegreeC";
            this.LabelDegreeC.Size = new System.Drawing.Size(115, 13);
            this.LabelDegreeC.TabIndex = 86;
            this.LabelDegreeC.Text = "Temperature (C)";
            // 
            // TextBoxDegreeC
            // 
            this.TextBoxDegreeC.Location = new System.Drawing.Point(126, 150);
            this.TextBoxDegreeC.Name = "TextBoxDegreeC";
            this.TextBoxDegreeC.Size = new System.Drawing.Size(117, 20);
            this.TextBoxDegreeC.TabIndex = 87;
            // 
            // LabelMeanTemperature
            // 
            this.LabelMeanTemperature.Location = new System.Drawing.Point(250, 153);
            this.LabelMeanTemperature.Name = "LabelMeanTemperature";
            this.LabelMeanTemperature.Size = new System.Drawing.Size(115, 13);
            this.LabelMeanTemperature.TabIndex = 88;
            this.LabelMeanTemperature.Text = "Mean temperature";
            // 
            // TextBoxMeanTemperature
            // 
            this.TextBoxMeanTemperature.Location = new System.Drawing.Point(368, 150);
            this.TextBoxMeanTemperature.Name = "TextBoxMeanTemperature";
            this.TextBoxMeanTemperature.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMeanTemperature.TabIndex = 89;
            // 
            // LabelMaxTemperature
            // 
            this.LabelMaxTemperature.Location = new System.Drawing.Point(8, 179);
            this.LabelMaxTemperature.Name = "LabelMaxTemperature";
            this.LabelMaxTemperature.Size = new System.Drawing.Size(115, 13);
            this.LabelMaxTemperature.TabIndex = 90;
            this.LabelMaxTemperature.Text = "Max temperature";
            // 
            // TextBoxMaxTemperature
            // 
            this.TextBoxMaxTemperature.Location = new System.Drawing.Point(126, 176);
            this.TextBoxMaxTemperature.Name = "TextBoxMaxTemperature";
            this.TextBoxMaxTemperature.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMaxTemperature.TabIndex = 91;
            // 
            // LabelMinTemperature
            // 
            this.LabelMinTemperature.Location = new System.Drawing.Point(250, 179);
            this.LabelMinTemperature.Name = "LabelMinTemperature";
            this.LabelMinTemperature.Size = new System.Drawing.Size(115, 13);
            this.LabelMinTemperature.TabIndex = 92;
            this.LabelMinTemperature.Text = "Min temperature";
            // 
            // TextBoxMinTemperature
            // 
            this.TextBoxMinTemperature.Location = new System.Drawing.Point(368, 176);
            this.TextBoxMinTemperature.Name = "TextBoxMinTemperature";
            this.TextBoxMinTemperature.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMinTemperature.TabIndex = 93;
            // 
            // LabelLog3
            // 
            this.LabelLog3.Location = new System.Drawing.Point(8, 205);
            this.LabelLog3.Name = "LabelLog3";
            this.LabelLog3.Size = new System.Drawing.Size(115, 13);
            this.LabelLog3.TabIndex = 94;
            this.LabelLog3.Text = "Resistance (mOhm)";
            // 
            // TextBoxLog3
            // 
            this.TextBoxLog3.Location = new System.Drawing.Point(126, 202);
            this.TextBoxLog3.Name = "TextBoxLog3";
            this.TextBoxLog3.Size = new System.Drawing.Size(117, 20);
            this.TextBoxLog3.TabIndex = 95;
            // 
            // LabelOhm
            // 
            this.LabelOhm.Location = new System.Drawing.Point(250, 205);
            this.LabelOhm.Name = "LabelOhm";
            this.LabelOhm.Size = new System.Drawing.Size(115, 13);
            this.LabelOhm.TabIndex = 96;
            this.LabelOhm.Text = "Resistance (Ohm)";
            // 
            // TextBoxOhm
            // 
            this.TextBoxOhm.Location = new System.Drawing.Point(368, 202);
            this.TextBoxOhm.Name = "TextBoxOhm";
            this.TextBoxOhm.Size = new System.Drawing.Size(117, 20);
            this.TextBoxOhm.TabIndex = 97;
            // 
            // LabelMeanResistance
            // 
            this.LabelMeanResistance.Location = new System.Drawing.Point(8, 231);
            this.LabelMeanResistance.Name = "LabelMeanResistance";
            this.LabelMeanResistance.Size = new System.Drawing.Size(115, 13);
            this.LabelMeanResistance.TabIndex = 98;
            this.LabelMeanResistance.Text = "Mean resistance";
            // 
            // TextBoxMeanResistance
            // 
            this.TextBoxMeanResistance.Location = new System.Drawing.Point(126, 228);
            this.TextBoxMeanResistance.Name = "TextBoxMeanResistance";
            this.TextBoxMeanResistance.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMeanResistance.TabIndex = 99;
            // 
            // LabelMaxResistance
            // 
            this.LabelMaxResistance.Location = new System.Drawing.Point(250, 231);
            this.LabelMaxResistance.Name = "LabelMaxResistance";
            this.LabelMaxResistance.Size = new System.Drawing.Size(115, 13);
            this.LabelMaxResistance.TabIndex = 100;
            this.LabelMaxResistance.Text = "Max resistance";
            // 
            // TextBoxMaxResistance
            // 
            this.TextBoxMaxResistance.Location = new System.Drawing.Point(368, 228);
            this.TextBoxMaxResistance.Name = "TextBoxMaxResistance";
            this.TextBoxMaxResistance.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMaxResistance.TabIndex = 101;
            // 
            // LabelMinResistance
            // 
            this.LabelMinResistance.Location = new System.Drawing.Point(8, 257);
            this.LabelMinResistance.Name = "LabelMinResistance";
            this.LabelMinResistance.Size = new System.Drawing.Size(115, 13);
            this.LabelMinResistance.TabIndex = 102;
            this.LabelMinResistance.Text = "Min resistance";
            // 
            // TextBoxMinResistance
            // 
            this.TextBoxMinResistance.Location = new System.Drawing.Point(126, 254);
            this.TextBoxMinResistance.Name = "TextBoxMinResistance";
            this.TextBoxMinResistance.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMinResistance.TabIndex = 103;
            // 
            // LabelAD1Hex
            // 
            this.LabelAD1Hex.Location = new System.Drawing.Point(250, 257);
            this.LabelAD1Hex.Name = "LabelAD1Hex";
            this.LabelAD1Hex.Size = new System.Drawing.Size(115, 13);
            this.LabelAD1Hex.TabIndex = 104;
            this.LabelAD1Hex.Text = "AD 1 hex";
            // 
            // TextBoxAD1Hex
            // 
            this.TextBoxAD1Hex.Location = new System.Drawing.Point(368, 254);
            this.TextBoxAD1Hex.Name = "TextBoxAD1Hex";
            this.TextBoxAD1Hex.Size = new System.Drawing.Size(117, 20);
            this.TextBoxAD1Hex.TabIndex = 105;
            // 
            // LabelAD1Decimal
            // 
            this.LabelAD1Decimal.Location = new System.Drawing.Point(8, 283);
            this.LabelAD1Decimal.Name = "LabelAD1Decimal";
            this.LabelAD1Decimal.Size = new System.Drawing.Size(115, 13);
            this.LabelAD1Decimal.TabIndex = 106;
            this.LabelAD1Decimal.Text = "AD 1";
            // 
            // TextBoxAD1Decimal
            // 
            this.TextBoxAD1Decimal.Location = new System.Drawing.Point(126, 280);
            this.TextBoxAD1Decimal.Name = "TextBoxAD1Decimal";
            this.TextBoxAD1Decimal.Size = new System.Drawing.Size(117, 20);
            this.TextBoxAD1Decimal.TabIndex = 107;
            // 
            // LabelMeanAD1
            // 
            this.LabelMeanAD1.Location = new System.Drawing.Point(250, 283);
            this.LabelMeanAD1.Name = "LabelMeanAD1";
            this.LabelMeanAD1.Size = new System.Drawing.Size(115, 13);
            this.LabelMeanAD1.TabIndex = 108;
            this.LabelMeanAD1.Text = "Mean AD 1";
            // 
            // TextBoxMeanAD1
            // 
            this.TextBoxMeanAD1.Location = new System.Drawing.Point(368, 280);
            this.TextBoxMeanAD1.Name = "TextBoxMeanAD1";
            this.TextBoxMeanAD1.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMeanAD1.TabIndex = 109;
            // 
            // LabelMaxAD1
            // 
            this.LabelMaxAD1.Location = new System.Drawing.Point(8, 309);
            this.LabelMaxAD1.Name = "LabelMaxAD1";
            this.LabelMaxAD1.Size = new System.Drawing.Size(115, 13);
            this.LabelMaxAD1.TabIndex = 110;
            this.LabelMaxAD1.Text = "Max AD 1";
            // 
            // TextBoxMaxAD1
            // 
            this.TextBoxMaxAD1.Location = new System.Drawing.Point(126, 306);
            this.TextBoxMaxAD1.Name = "TextBoxMaxAD1";
            this.TextBoxMaxAD1.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMaxAD1.TabIndex = 111;
            // 
            // LabelMinAD1
            // 
            this.LabelMinAD1.Location = new System.Drawing.Point(250, 309);
            this.LabelMinAD1.Name = "LabelMinAD1";
            this.LabelMinAD1.Size = new System.Drawing.Size(115, 13);
            this.LabelMinAD1.TabIndex = 112;
            this.LabelMinAD1.Text = "Min AD 1";
            // 
            // TextBoxMinAD1
            // 
            this.TextBoxMinAD1.Location = new System.Drawing.Point(368, 306);
            this.TextBoxMinAD1.Name = "TextBoxMinAD1";
            this.TextBoxMinAD1.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMinAD1.TabIndex = 113;
            // 
            // LabelAD2Hex
            // 
            this.LabelAD2Hex.Location = new System.Drawing.Point(8, 335);
            this.LabelAD2Hex.Name = "LabelAD2Hex";
            this.LabelAD2Hex.Size = new System.Drawing.Size(115, 13);
            this.LabelAD2Hex.TabIndex = 114;
            this.LabelAD2Hex.Text = "AD 2 hex";
            // 
            // TextBoxAD2Hex
            // 
            this.TextBoxAD2Hex.Location = new System.Drawing.Point(126, 332);
            this.TextBoxAD2Hex.Name = "TextBoxAD2Hex";
            this.TextBoxAD2Hex.Size = new System.Drawing.Size(117, 20);
            this.TextBoxAD2Hex.TabIndex = 115;
            // 
            // LabelAD2Decimal
            // 
            this.LabelAD2Decimal.Location = new System.Drawing.Point(250, 335);
            this.LabelAD2Decimal.Name = "LabelAD2Decimal";
            this.LabelAD2Decimal.Size = new System.Drawing.Size(115, 13);
            this.LabelAD2Decimal.TabIndex = 116;
            this.LabelAD2Decimal.Text = "AD 2";
            // 
            // TextBoxAD2Decimal
            // 
            this.TextBoxAD2Decimal.Location = new System.Drawing.Point(368, 332);
            this.TextBoxAD2Decimal.Name = "TextBoxAD2Decimal";
            this.TextBoxAD2Decimal.Size = new System.Drawing.Size(117, 20);
            this.TextBoxAD2Decimal.TabIndex = 117;
            // 
            // LabelMeanAD2
            // 
            this.LabelMeanAD2.Location = new System.Drawing.Point(8, 361);
            this.LabelMeanAD2.Name = "LabelMeanAD2";
            this.LabelMeanAD2.Size = new System.Drawing.Size(115, 13);
            this.LabelMeanAD2.TabIndex = 118;
            this.LabelMeanAD2.Text = "Mean AD 2";
            // 
            // TextBoxMeanAD2
            // 
            this.TextBoxMeanAD2.Location = new System.Drawing.Point(126, 358);
            this.TextBoxMeanAD2.Name = "TextBoxMeanAD2";
            this.TextBoxMeanAD2.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMeanAD2.TabIndex = 119;
            // 
            // LabelMaxAD2
            // 
            this.LabelMaxAD2.Location = new System.Drawing.Point(250, 361);
            this.LabelMaxAD2.Name = "LabelMaxAD2";
            this.LabelMaxAD2.Size = new System.Drawing.Size(115, 13);
            this.LabelMaxAD2.TabIndex = 120;
            this.LabelMaxAD2.Text = "Max AD 2";
            // 
            // TextBoxMaxAD2
            // 
            this.TextBoxMaxAD2.Location = new System.Drawing.Point(368, 358);
            this.TextBoxMaxAD2.Name = "TextBoxMaxAD2";
            this.TextBoxMaxAD2.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMaxAD2.TabIndex = 121;
            // 
            // LabelMinAD2
            // 
            this.LabelMinAD2.Location = new System.Drawing.Point(8, 387);
            this.LabelMinAD2.Name = "LabelMinAD2";
            this.LabelMinAD2.Size = new System.Drawing.Size(115, 13);
            this.LabelMinAD2.TabIndex = 122;
            this.LabelMinAD2.Text = "Min AD 2";
            // 
            // TextBoxMinAD2
            // 
            this.TextBoxMinAD2.Location = new System.Drawing.Point(126, 384);
            this.TextBoxMinAD2.Name = "TextBoxMinAD2";
            this.TextBoxMinAD2.Size = new System.Drawing.Size(117, 20);
            this.TextBoxMinAD2.TabIndex = 123;
            // 
            // LabelErrorTempCounter
            // 
            this.LabelErrorTempCounter.Location = new System.Drawing.Point(250, 387);
            this.LabelErrorTempCounter.Name = "LabelErrorTempCounter";
            this.LabelErrorTempCounter.Size = new System.Drawing.Size(115, 13);
            this.LabelErrorTempCounter.TabIndex = 124;
            this.LabelErrorTempCounter.Text = "Sensor check errors";
            // 
            // TextBoxErrorTempCounter
            // 
            this.TextBoxErrorTempCounter.Location = new System.Drawing.Point(368, 384);
            this.TextBoxErrorTempCounter.Name = "TextBoxErrorTempCounter";
            this.TextBoxErrorTempCounter.Size = new System.Drawing.Size(117, 20);
            this.TextBoxErrorTempCounter.TabIndex = 125;
            // 
            // LabelErrorLoopCounter
            // 
            this.LabelErrorLoopCounter.Location = new System.Drawing.Point(8, 413);
            this.LabelErrorLoopCounter.Name = "LabelErrorLoopCounter";
            this.LabelErrorLoopCounter.Size = new System.Drawing.Size(115, 13);
            this.LabelErrorLoopCounter.TabIndex = 126;
            this.LabelErrorLoopCounter.Text = "Loop check errors";
            // 
            // TextBoxErrorLoopCounter
            // 
            this.TextBoxErrorLoopCounter.Location = new System.Drawing.Point(126, 410);
            this.TextBoxErrorLoopCounter.Name = "TextBoxErrorLoopCounter";
            this.TextBoxErrorLoopCounter.Size = new System.Drawing.Size(117, 20);
            this.TextBoxErrorLoopCounter.TabIndex = 127;
            // 
            // LabelErrorCounter
            // 
            this.LabelErrorCounter.Location = new System.Drawing.Point(250, 413);
            this.LabelErrorCounter.Name = "LabelErrorCounter";
            this.LabelErrorCounter.Size = new System.Drawing.Size(115, 13);
            this.LabelErrorCounter.TabIndex = 128;
            this.LabelErrorCounter.Text = "EEPROM check errors";
            // 
            // TextBoxErrorCounter
            // 
            this.TextBoxErrorCounter.Location = new System.Drawing.Point(368, 410);
            this.TextBoxErrorCounter.Name = "TextBoxErrorCounter";
            this.TextBoxErrorCounter.Size = new System.Drawing.Size(117, 20);
            this.TextBoxErrorCounter.TabIndex = 129;
            // 
            // ButtonStartLog
            // 
            this.ButtonStartLog.Location = new System.Drawing.Point(8, 440);
            this.ButtonStartLog.Name = "ButtonStartLog";
            this.ButtonStartLog.Size = new System.Drawing.Size(88, 25);
            this.ButtonStartLog.TabIndex = 130;
            this.ButtonStartLog.Text = "Start log";
            this.ButtonStartLog.UseVisualStyleBackColor = true;
            this.ButtonStartLog.Click += new System.EventHandler(this.ButtonStartLog_Click);
            // 
            // ButtonStopLog
            // 
            this.ButtonStopLog.Location = new System.Drawing.Point(100, 440);
            this.ButtonStopLog.Name = "ButtonStopLog";
            this.ButtonStopLog.Size = new System.Drawing.Size(88, 25);
            this.ButtonStopLog.TabIndex = 131;
            this.ButtonStopLog.Text = "Stop log";
            this.ButtonStopLog.UseVisualStyleBackColor = true;
            this.ButtonStopLog.Click += new System.EventHandler(this.ButtonStopLog_Click);
            // 
            // ButtonClearMaxMin
            // 
            this.ButtonClearMaxMin.Location = new System.Drawing.Point(192, 440);
            this.ButtonClearMaxMin.Name = "ButtonClearMaxMin";
            this.ButtonClearMaxMin.Size = new System.Drawing.Size(88, 25);
            this.ButtonClearMaxMin.TabIndex = 132;
            this.ButtonClearMaxMin.Text = "Clear max/min";
            this.ButtonClearMaxMin.UseVisualStyleBackColor = true;
            this.ButtonClearMaxMin.Click += new System.EventHandler(this.ButtonClearMaxMin_Click);
            // 
            // ButtonClearMean
            // 
            this.ButtonClearMean.Location = new System.Drawing.Point(284, 440);
            this.ButtonClearMean.Name = "ButtonClearMean";
            this.ButtonClearMean.Size = new System.Drawing.Size(88, 25);
            this.ButtonClearMean.TabIndex = 133;
            this.ButtonClearMean.Text = "Clear mean";
            this.ButtonClearMean.UseVisualStyleBackColor = true;
            this.ButtonClearMean.Click += new System.EventHandler(this.ButtonClearMean_Click);
            // 
            // GroupBoxLog
            // 
            this.GroupBoxLog.Controls.Add(this.LabelSensorStatus);
            this.GroupBoxLog.Controls.Add(this.textBoxSensorStatus);
            this.GroupBoxLog.Controls.Add(this.LabelLogString);
            this.GroupBoxLog.Controls.Add(this.TextBoxLogString);
            this.GroupBoxLog.Controls.Add(this.LabelLog1);
            this.GroupBoxLog.Controls.Add(this.TextBoxLog1);
            this.GroupBoxLog.Controls.Add(this.LabelmA);
            this.GroupBoxLog.Controls.Add(this.TextBoxmA);
            this.GroupBoxLog.Controls.Add(this.LabelMeanCurrent);
            this.GroupBoxLog.Controls.Add(this.TextBoxMeanCurrent);
            this.GroupBoxLog.Controls.Add(this.LabelMaxCurrent);
            this.GroupBoxLog.Controls.Add(this.TextBoxMaxCurrent);
            this.GroupBoxLog.Controls.Add(this.LabelMinCurrent);
            this.GroupBoxLog.Controls.Add(this.TextBoxMinCurrent);
            this.GroupBoxLog.Controls.Add(this.LabelLog2);
            this.GroupBoxLog.Controls.Add(this.TextBoxLog2);
            this.GroupBoxLog.Controls.Add(this.LabelDegreeC);
            this.GroupBoxLog.Controls.Add(this.TextBoxDegreeC);
            this.GroupBoxLog.Controls.Add(this.LabelMeanTemperature);
            this.GroupBoxLog.Controls.Add(this.TextBoxMeanTemperature);
            this.GroupBoxLog.Controls.Add(this.LabelMaxTemperature);
            this.GroupBoxLog.Controls.Add(this.TextBoxMaxTemperature);
            this.GroupBoxLog.Controls.Add(this.LabelMinTemperature);
            this.GroupBoxLog.Controls.Add(this.TextBoxMinTemperature);
            this.GroupBoxLog.Controls.Add(this.LabelLog3);
            this.GroupBoxLog.Controls.Add(this.TextBoxLog3);
            this.GroupBoxLog.Controls.Add(this.LabelOhm);
            this.GroupBoxLog.Controls.Add(this.TextBoxOhm);
            this.GroupBoxLog.Controls.Add(this.LabelMeanResistance);
            this.GroupBoxLog.Controls.Add(this.TextBoxMeanResistance);
            this.GroupBoxLog.Controls.Add(this.LabelMaxResistance);
            this.GroupBoxLog.Controls.Add(this.TextBoxMaxResistance);
            this.GroupBoxLog.Controls.Add(this.LabelMinResistance);
            this.GroupBoxLog.Controls.Add(this.TextBoxMinResistance);
            this.GroupBoxLog.Controls.Add(this.LabelAD1Hex);
            this.GroupBoxLog.Controls.Add(this.TextBoxAD1Hex);
            this.GroupBoxLog.Controls.Add(this.LabelAD1Decimal);
            this.GroupBoxLog.Controls.Add(this.TextBoxAD1Decimal);
            this.GroupBoxLog.Controls.Add(this.LabelMeanAD1);
            this.GroupBoxLog.Controls.Add(this.TextBoxMeanAD1);
            this.GroupBoxLog.Controls.Add(this.LabelMaxAD1);
            this.GroupBoxLog.Controls.Add(this.TextBoxMaxAD1);
            this.GroupBoxLog.Controls.Add(this.LabelMinAD1);
            this.GroupBoxLog.Controls.Add(this.TextBoxMinAD1);
            this.GroupBoxLog.Controls.Add(this.LabelAD2Hex);
            this.GroupBoxLog.Controls.Add(this.TextBoxAD2Hex);
            this.GroupBoxLog.Controls.Add(this.LabelAD2Decimal);
            this.GroupBoxLog.Controls.Add(this.TextBoxAD2Decimal);
            this.GroupBoxLog.Controls.Add(this.LabelMeanAD2);
            this.GroupBoxLog.Controls.Add(this.TextBoxMeanAD2);
            this.GroupBoxLog.Controls.Add(this.LabelMaxAD2);
            this.GroupBoxLog.Controls.Add(this.TextBoxMaxAD2);
            this.GroupBoxLog.Controls.Add(this.LabelMinAD2);
            this.GroupBoxLog.Controls.Add(this.TextBoxMinAD2);
            this.GroupBoxLog.Controls.Add(this.LabelErrorTempCounter);
            this.GroupBoxLog.Controls.Add(this.TextBoxErrorTempCounter);
            this.GroupBoxLog.Controls.Add(this.LabelErrorLoopCounter);
            this.GroupBoxLog.Controls.Add(this.TextBoxErrorLoopCounter);
            this.GroupBoxLog.Controls.Add(this.LabelErrorCounter);
            this.GroupBoxLog.Controls.Add(this.TextBoxErrorCounter);
            this.GroupBoxLog.Controls.Add(this.ButtonStartLog);
            this.GroupBoxLog.Controls.Add(this.ButtonStopLog);
            this.GroupBoxLog.Controls.Add(this.ButtonClearMaxMin);
            this.GroupBoxLog.Controls.Add(this.ButtonClearMean);
            this.GroupBoxLog.Location = new System.Drawing.Point(488, 12);
            this.GroupBoxLog.Name = "GroupBoxLog";
            this.GroupBoxLog.Size = new System.Drawing.Size(500, 480);
            this.GroupBoxLog.TabIndex = 134;
            this.GroupBoxLog.TabStop = false;
            this.GroupBoxLog.Text = "Log (09)";
            // 
            // LabelOutputCurrent
            // 
            this.LabelOutputCurrent.Location = new System.Drawing.Point(8, 23);
            this.LabelOutputCurrent.Name = "LabelOutputCurrent";
            this.LabelOutputCurrent.Size = new System.Drawing.Size(115, 13);
            this.LabelOutputCurrent.TabIndex = 135;
            this.LabelOutputCurrent.Text = "Output current (uA)";
            // 
            // TextBoxOutputCurrent
            // 
            this.TextBoxOutputCurrent.Location = new System.Drawing.Point(126, 20);
            this.TextBoxOutputCurrent.Name = "TextBoxOutputCurrent";
            this.TextBoxOutputCurrent.Size = new System.Drawing.Size(117, 20);
            this.TextBoxOutputCurrent.TabIndex = 136;
            this.TextBoxOutputCurrent.Text = "12000";
            // 
            // ButtonStartSimulation
            // 
            this.ButtonStartSimulation.Location = new System.Drawing.Point(8, 50);
            this.ButtonStartSimulation.Name = "ButtonStartSimulation";
            this.ButtonStartSimulation.Size = new System.Drawing.Size(88, 25);
            this.ButtonStartSimulation.TabIndex = 137;
            this.ButtonStartSimulation.Text = "Start simulation";
            this.ButtonStartSimulation.UseVisualStyleBackColor = true;
            this.ButtonStartSimulation.Click += new System.EventHandler(this.ButtonStartSimulation_Click);
            // 
            // ButtonStopSimulation
            // 
            this.ButtonStopSimulation.Location = new System.Drawing.Point(100, 50);
            this.ButtonStopSimulation.Name = "ButtonStopSimulation";
            this.ButtonStopSimulation.Size = new System.Drawing.Size(88, 25);
            this.ButtonStopSimulation.TabIndex = 138;
            this.ButtonStopSimulation.Text = "Stop simulation";
            this.ButtonStopSimulation.UseVisualStyleBackColor = true;
            this.ButtonStopSimulation.Click += new System.EventHandler(this.ButtonStopSimulation_Click);
            // 
            // GroupBoxSimulation
            // 
            this.GroupBoxSimulation.Controls.Add(this.LabelOutputCurrent);
            this.GroupBoxSimulation.Controls.Add(this.TextBoxOutputCurrent);
            this.GroupBoxSimulation.Controls.Add(this.ButtonStartSimulation);
            this.GroupBoxSimulation.Controls.Add(this.ButtonStopSimulation);
            this.GroupBoxSimulation.Location = new System.Drawing.Point(488, 498);
            this.GroupBoxSimulation.Name = "GroupBoxSimulation";
            this.GroupBoxSimulation.Size = new System.Drawing.Size(500, 88);
            this.GroupBoxSimulation.TabIndex = 139;
            this.GroupBoxSimulation.TabStop = false;
            this.GroupBoxSimulation.Text = "Simulation (08 / 00)";
            // 
            // LabelCommand
            // 
            this.LabelCommand.Location = new System.Drawing.Point(8, 23);
            this.LabelCommand.Name = "LabelCommand";
            this.LabelCommand.Size = new System.Drawing.Size(115, 13);
            this.LabelCommand.TabIndex = 140;
            this.LabelCommand.Text = "Command";
            // 
            // TextBoxCommand
            // 
            this.TextBoxCommand.Location = new System.Drawing.Point(126, 20);
            this.TextBoxCommand.Name = "TextBoxCommand";
            this.TextBoxCommand.Size = new System.Drawing.Size(364, 20);
            this.TextBoxCommand.TabIndex = 141;
            // 
            // LabelAnswer
            // 
            this.LabelAnswer.Location = new System.Drawing.Point(8, 49);
            this.LabelAnswer.Name = "LabelAnswer";
            this.LabelAnswer.Size = new System.Drawing.Size(115, 13);
            this.LabelAnswer.TabIndex = 142;
            this.LabelAnswer.Text = "Answer";
            // 
            // TextBoxAnswer
            // 
            this.TextBoxAnswer.Location = new System.Drawing.Point(126, 46);
            this.TextBoxAnswer.Name = "TextBoxAnswer";
            this.TextBoxAnswer.Size = new System.Drawing.Size(364, 20);
            this.TextBoxAnswer.TabIndex = 143;
            // 
            // LabelRepeatCommandCounter
            // 
            this.LabelRepeatCommandCounter.Location = new System.Drawing.Point(8, 75);
            this.LabelRepeatCommandCounter.Name = "LabelRepeatCommandCounter";
            this.LabelRepeatCommandCounter.Size = new System.Drawing.Size(115, 13);
            this.LabelRepeatCommandCounter.TabIndex = 144;
            this.LabelRepeatCommandCounter.Text = "Repeat counter";
            // 
            // TextBoxRepeatCommandCounter
            // 
            this.TextBoxRepeatCommandCounter.Location = new System.Drawing.Point(126, 72);
            this.TextBoxRepeatCommandCounter.Name = "TextBoxRepeatCommandCounter";
            this.TextBoxRepeatCommandCounter.Size = new System.Drawing.Size(117, 20);
            this.TextBoxRepeatCommandCounter.TabIndex = 145;
            // 
            // LabelTimerStatus
            // 
            this.LabelTimerStatus.Location = new System.Drawing.Point(250, 75);
            this.LabelTimerStatus.Name = "LabelTimerStatus";
            this.LabelTimerStatus.Size = new System.Drawing.Size(115, 13);
            this.LabelTimerStatus.TabIndex = 146;
            this.LabelTimerStatus.Text = "Timer status";
            // 
            // TextBoxTimerStatus
            // 
            this.TextBoxTimerStatus.Location = new System.Drawing.Point(368, 72);
            this.TextBoxTimerStatus.Name = "TextBoxTimerStatus";
            this.TextBoxTimerStatus.Size = new System.Drawing.Size(117, 20);
            this.TextBoxTimerStatus.TabIndex = 147;
            // 
            // LabelCommandError
            // 
            this.LabelCommandError.Location = new System.Drawing.Point(8, 101);
            this.LabelCommandError.Name = "LabelCommandError";
            this.LabelCommandError.Size = new System.Drawing.Size(115, 13);
            this.LabelCommandError.TabIndex = 148;
            this.LabelCommandError.Text = "Command error";
            // 
            // TextBoxCommandError
            // 
            this.TextBoxCommandError.Location = new System.Drawing.Point(126, 98);
            this.TextBoxCommandError.Name = "TextBoxCommandError";
            this.TextBoxCommandError.Size = new System.Drawing.Size(364, 20);
            this.TextBoxCommandError.TabIndex = 149;
            // 
            // ButtonStop
            // 
            this.ButtonStop.Location = new System.Drawing.Point(8, 128);
            this.ButtonStop.Name = "ButtonStop";
            this.ButtonStop.Size = new System.Drawing.Size(88, 25);
            this.ButtonStop.TabIndex = 150;
            this.ButtonStop.Text = "Stop";
            this.ButtonStop.Enabled = false;
            this.ButtonStop.UseVisualStyleBackColor = true;
            this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
            // 
            // GroupBoxCommunication
            // 
            this.GroupBoxCommunication.Controls.Add(this.LabelCommand);
            this.GroupBoxCommunication.Controls.Add(this.TextBoxCommand);
            this.GroupBoxCommunication.Controls.Add(this.LabelAnswer);
            this.GroupBoxCommunication.Controls.Add(this.TextBoxAnswer);
            this.GroupBoxCommunication.Controls.Add(this.LabelRepeatCommandCounter);
            this.GroupBoxCommunication.Controls.Add(this.TextBoxRepeatCommandCounter);
            this.GroupBoxCommunication.Controls.Add(this.LabelTimerStatus);
            this.GroupBoxCommunication.Controls.Add(this.TextBoxTimerStatus);
            this.GroupBoxCommunication.Controls.Add(this.LabelCommandError);
            this.GroupBoxCommunication.Controls.Add(this.TextBoxCommandError);
            this.GroupBoxCommunication.Controls.Add(this.ButtonStop);
            this.GroupBoxCommunication.Location = new System.Drawing.Point(488, 592);
            this.GroupBoxCommunication.Name = "GroupBoxCommunication";
            this.GroupBoxCommunication.Size = new System.Drawing.Size(500, 170);
            this.GroupBoxCommunication.TabIndex = 151;
            this.GroupBoxCommunication.TabStop = false;
            this.GroupBoxCommunication.Text = "Communication";
            // 
            // TimerCommunication
            // 
            this.TimerCommunication.Interval = 100;
            this.TimerCommunication.Tick += new System.EventHandler(this.TimerCommunication_Tick);
            // 
            // TimerLog
            // 
            this.TimerLog.Interval = 100;
            this.TimerLog.Tick += new System.EventHandler(this.TimerLog_Tick);
            // 
            // Form202Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 774);
            this.Controls.Add(this.GroupBoxIdentity);
            this.Controls.Add(this.GroupBoxConfiguration);
            this.Controls.Add(this.GroupBoxCalibration);
            this.Controls.Add(this.GroupBoxLog);
            this.Controls.Add(this.GroupBoxSimulation);
            this.Controls.Add(this.GroupBoxCommunication);
            this.Name = "Form202Control";
            this.Text = "202 control";
            this.GroupBoxIdentity.ResumeLayout(false);
            this.GroupBoxIdentity.PerformLayout();
            this.GroupBoxConfiguration.ResumeLayout(false);
            this.GroupBoxConfiguration.PerformLayout();
            this.GroupBoxCalibration.ResumeLayout(false);
            this.GroupBoxCalibration.PerformLayout();
            this.GroupBoxLog.ResumeLayout(false);
            this.GroupBoxLog.PerformLayout();
            this.GroupBoxSimulation.ResumeLayout(false);
            this.GroupBoxSimulation.PerformLayout();
            this.GroupBoxCommunication.ResumeLayout(false);
            this.GroupBoxCommunication.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
