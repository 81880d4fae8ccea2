using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormCalibration520 : System.Windows.Forms.Form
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

        internal System.Windows.Forms.Label LabelProduct;
        internal System.Windows.Forms.ComboBox ComboBoxProductSelect;
        internal System.Windows.Forms.Label LabelDeviceVersion;
        internal System.Windows.Forms.TextBox TextBoxDeviceVersion;
        internal System.Windows.Forms.Label LabelDeviceArticleNumber;
        internal System.Windows.Forms.TextBox TextBoxDeviceArticleNumber;
        internal System.Windows.Forms.Label LabelDeviceSerialNumber;
        internal System.Windows.Forms.TextBox TextBoxDeviceSerialNumber;
        internal System.Windows.Forms.Label LabelDeviceVONumber;
        internal System.Windows.Forms.TextBox TextBoxDeviceVONumber;
        internal System.Windows.Forms.Label LabelUserFileCaption;
        internal System.Windows.Forms.Label LabelUserFile;
        internal System.Windows.Forms.Button ButtonStart;
        internal System.Windows.Forms.Button ButtonStop;
        internal System.Windows.Forms.Button ButtonContinue;
        internal System.Windows.Forms.Button ButtonSetLowVoltage;
        internal System.Windows.Forms.Button ButtonSetHighVoltage;
        internal System.Windows.Forms.Button ButtonSetResistance;
        internal System.Windows.Forms.Button ButtonHartTest;
        internal System.Windows.Forms.Label LabelStatusCalibration;
        internal System.Windows.Forms.TextBox TextBoxStatusCalibration;
        internal System.Windows.Forms.Label LabelTimerAutoManager;
        internal System.Windows.Forms.TextBox TextBoxTimerAutoManager;
        internal System.Windows.Forms.RichTextBox RichTextBoxAutoCalibration_520;
        internal System.Windows.Forms.Label LabelArticleNumber;
        internal System.Windows.Forms.TextBox TextBoxArticleNumber;
        internal System.Windows.Forms.Label LabelHWVersion;
        internal System.Windows.Forms.TextBox TextBoxHWVersion;
        internal System.Windows.Forms.Label LabelSerialNumber;
        internal System.Windows.Forms.TextBox TextBoxSerialNumber;
        internal System.Windows.Forms.Label LabelVOnumber;
        internal System.Windows.Forms.TextBox TextBoxVOnumber;
        internal System.Windows.Forms.Button Button_INIT_OPM_1CH;
        internal System.Windows.Forms.Button Button_INIT_OPM_2CH;
        internal System.Windows.Forms.Button Button_INIT_IPM_1x4;
        internal System.Windows.Forms.Button Button_INIT_IPM_2x3;
        internal System.Windows.Forms.Button Button_INIT_LOOP_CALIBRATION;
        internal System.Windows.Forms.Button ButtonHARTCommunication;
        internal System.Windows.Forms.Label LabelStatus;
        internal System.Windows.Forms.TextBox TextBoxStatus;
        internal System.Windows.Forms.Label LabelManagerTimout;
        internal System.Windows.Forms.TextBox TextBoxManagerTimout;
        internal System.Windows.Forms.Timer TimerCalibrationManager;
        internal System.Windows.Forms.Timer TimerInitDevice;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelProduct = new System.Windows.Forms.Label();
            this.ComboBoxProductSelect = new System.Windows.Forms.ComboBox();
            this.LabelDeviceVersion = new System.Windows.Forms.Label();
            this.TextBoxDeviceVersion = new System.Windows.Forms.TextBox();
            this.LabelDeviceArticleNumber = new System.Windows.Forms.Label();
            this.TextBoxDeviceArticleNumber = new System.Windows.Forms.TextBox();
            this.LabelDeviceSerialNumber = new System.Windows.Forms.Label();
            this.TextBoxDeviceSerialNumber = new System.Windows.Forms.TextBox();
            this.LabelDeviceVONumber = new System.Windows.Forms.Label();
            this.TextBoxDeviceVONumber = new System.Windows.Forms.TextBox();
            this.LabelUserFileCaption = new System.Windows.Forms.Label();
            this.LabelUserFile = new System.Windows.Forms.Label();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.ButtonStop = new System.Windows.Forms.Button();
            this.ButtonContinue = new System.Windows.Forms.Button();
            this.ButtonSetLowVoltage = new System.Windows.Forms.Button();
            this.ButtonSetHighVoltage = new System.Windows.Forms.Button();
            this.ButtonSetResistance = new System.Windows.Forms.Button();
            this.ButtonHartTest = new System.Windows.Forms.Button();
            this.LabelStatusCalibration = new System.Windows.Forms.Label();
            this.TextBoxStatusCalibration = new System.Windows.Forms.TextBox();
            this.LabelTimerAutoManager = new System.Windows.Forms.Label();
            this.TextBoxTimerAutoManager = new System.Windows.Forms.TextBox();
            this.RichTextBoxAutoCalibration_520 = new System.Windows.Forms.RichTextBox();
            this.LabelArticleNumber = new System.Windows.Forms.Label();
            this.TextBoxArticleNumber = new System.Windows.Forms.TextBox();
            this.LabelHWVersion = new System.Windows.Forms.Label();
            this.TextBoxHWVersion = new System.Windows.Forms.TextBox();
            this.LabelSerialNumber = new System.Windows.Forms.Label();
            this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.LabelVOnumber = new System.Windows.Forms.Label();
            this.TextBoxVOnumber = new System.Windows.Forms.TextBox();
            this.Button_INIT_OPM_1CH = new System.Windows.Forms.Button();
            this.Button_INIT_OPM_2CH = new System.Windows.Forms.Button();
            this.Button_INIT_IPM_1x4 = new System.Windows.Forms.Button();
            this.Button_INIT_IPM_2x3 = new System.Windows.Forms.Button();
            this.Button_INIT_LOOP_CALIBRATION = new System.Windows.Forms.Button();
            this.ButtonHARTCommunication = new System.Windows.Forms.Button();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.TextBoxStatus = new System.Windows.Forms.TextBox();
            this.LabelManagerTimout = new System.Windows.Forms.Label();
            this.TextBoxManagerTimout = new System.Windows.Forms.TextBox();
            this.TimerCalibrationManager = new System.Windows.Forms.Timer(this.components);
            this.TimerInitDevice = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // LabelProduct
            //
            this.LabelProduct.AutoSize = true;
            this.LabelProduct.Location = new System.Drawing.Point(12, 15);
            this.LabelProduct.Name = "LabelProduct";
            this.LabelProduct.Size = new System.Drawing.Size(110, 13);
            this.LabelProduct.TabIndex = 0;
            this.LabelProduct.Text = "Product";
            //
            // ComboBoxProductSelect
            //
            this.ComboBoxProductSelect.Location = new System.Drawing.Point(130, 12);
            this.ComboBoxProductSelect.Name = "ComboBoxProductSelect";
            this.ComboBoxProductSelect.Size = new System.Drawing.Size(150, 21);
            this.ComboBoxProductSelect.TabIndex = 1;
            this.ComboBoxProductSelect.FormattingEnabled = true;
            //
            // LabelDeviceVersion
            //
            this.LabelDeviceVersion.AutoSize = true;
            this.LabelDeviceVersion.Location = new System.Drawing.Point(12, 42);
            this.LabelDeviceVersion.Name = "LabelDeviceVersion";
            this.LabelDeviceVersion.Size = new System.Drawing.Size(110, 13);
            this.LabelDeviceVersion.TabIndex = 2;
            this.LabelDeviceVersion.Text = "Device version";
            //
            // TextBoxDeviceVersion
            //
            this.TextBoxDeviceVersion.Location = new System.Drawing.Point(130, 39);
            this.TextBoxDeviceVersion.Name = "TextBoxDeviceVersion";
            this.TextBoxDeviceVersion.Size = new System.Drawing.Size(150, 20);
            this.TextBoxDeviceVersion.TabIndex = 3;
            //
            // LabelDeviceArticleNumber
            //
            this.LabelDeviceArticleNumber.AutoSize = true;
            this.LabelDeviceArticleNumber.Location = new System.Drawing.Point(12, 69);
            this.LabelDeviceArticleNumber.Name = "LabelDeviceArticleNumber";
            this.LabelDeviceArticleNumber.Size = new System.Drawing.Size(110, 13);
            this.LabelDeviceArticleNumber.TabIndex = 4;
            this.LabelDeviceArticleNumber.Text = "Article number";
            //
            // TextBoxDeviceArticleNumber
            //
            this.TextBoxDeviceArticleNumber.Location = new System.Drawing.Point(130, 66);
            this.TextBoxDeviceArticleNumber.Name = "TextBoxDeviceArticleNumber";
            this.TextBoxDeviceArticleNumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxDeviceArticleNumber.TabIndex = 5;
            //
            // LabelDeviceSerialNumber
            //
            this.LabelDeviceSerialNumber.AutoSize = true;
            this.LabelDeviceSerialNumber.Location = new System.Drawing.Point(12, 96);
            this.LabelDeviceSerialNumber.Name = "LabelDeviceSerialNumber";
            this.LabelDeviceSerialNumber.Size = new System.Drawing.Size(110, 13);
            this.LabelDeviceSerialNumber.TabIndex = 6;
            this.LabelDeviceSerialNumber.Text = "Serial number";
            //
            // TextBoxDeviceSerialNumber
            //
            this.TextBoxDeviceSerialNumber.Location = new System.Drawing.Point(130, 93);
            this.TextBoxDeviceSerialNumber.Name = "TextBoxDeviceSerialNumber";
            this.TextBoxDeviceSerialNumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxDeviceSerialNumber.TabIndex = 7;
            //
            // LabelDeviceVONumber
            //
            this.LabelDeviceVONumber.AutoSize = true;
            this.LabelDeviceVONumber.Location = new System.Drawing.Point(12, 123);
            this.LabelDeviceVONumber.Name = "LabelDeviceVONumber";
            this.LabelDeviceVONumber.Size = new System.Drawing.Size(110, 13);
            this.LabelDeviceVONumber.TabIndex = 8;
            this.LabelDeviceVONumber.Text = "VO number";
            //
            // TextBoxDeviceVONumber
            //
            this.TextBoxDeviceVONumber.Location = new System.Drawing.Point(130, 120);
            this.TextBoxDeviceVONumber.Name = "TextBoxDeviceVONumber";
            this.TextBoxDeviceVONumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxDeviceVONumber.TabIndex = 9;
            //
            // LabelUserFileCaption
            //
            this.LabelUserFileCaption.AutoSize = true;
            this.LabelUserFileCaption.Location = new System.Drawing.Point(12, 150);
            this.LabelUserFileCaption.Name = "LabelUserFileCaption";
            this.LabelUserFileCaption.Size = new System.Drawing.Size(110, 13);
            this.LabelUserFileCaption.TabIndex = 10;
            this.LabelUserFileCaption.Text = "User file";
            //
            // LabelUserFile
            //
            this.LabelUserFile.Location = new System.Drawing.Point(130, 150);
            this.LabelUserFile.Name = "LabelUserFile";
            this.LabelUserFile.Size = new System.Drawing.Size(270, 13);
            this.LabelUserFile.TabIndex = 11;
            this.LabelUserFile.Text = "";
            //
            // ButtonStart
            //
            this.ButtonStart.Location = new System.Drawing.Point(12, 175);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new System.Drawing.Size(130, 25);
            this.ButtonStart.TabIndex = 12;
            this.ButtonStart.Text = "Start";
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            //
            // ButtonStop
            //
            this.ButtonStop.Location = new System.Drawing.Point(150, 175);
            this.ButtonStop.Name = "ButtonStop";
            this.ButtonStop.Size = new System.Drawing.Size(130, 25);
            this.ButtonStop.TabIndex = 13;
            this.ButtonStop.Text = "Stop";
            this.ButtonStop.Enabled = false;
            this.ButtonStop.UseVisualStyleBackColor = true;
            this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
            //
            // ButtonContinue
            //
            this.ButtonContinue.Location = new System.Drawing.Point(288, 175);
            this.ButtonContinue.Name = "ButtonContinue";
            this.ButtonContinue.Size = new System.Drawing.Size(130, 25);
            this.ButtonContinue.TabIndex = 14;
            this.ButtonContinue.Text = "Continue";
            this.ButtonContinue.Enabled = false;
            this.ButtonContinue.UseVisualStyleBackColor = true;
            this.ButtonContinue.Click += new System.EventHandler(this.ButtonContinue_Click);
            //
            // ButtonSetLowVoltage
            //
            this.ButtonSetLowVoltage.Location = new System.Drawing.Point(12, 205);
            this.ButtonSetLowVoltage.Name = "ButtonSetLowVoltage";
            this.ButtonSetLowVoltage.Size = new System.Drawing.Size(130, 25);
            this.ButtonSetLowVoltage.TabIndex = 15;
            this.ButtonSetLowVoltage.Text = "Set low voltage";
            this.ButtonSetLowVoltage.UseVisualStyleBackColor = true;
            this.ButtonSetLowVoltage.Click += new System.EventHandler(this.ButtonSetLowVoltage_Click);
            //
            // ButtonSetHighVoltage
            //
            this.ButtonSetHighVoltage.Location = new System.Drawing.Point(150, 205);
            this.ButtonSetHighVoltage.Name = "ButtonSetHighVoltage";
            this.ButtonSetHighVoltage.Size = new System.Drawing.Size(130, 25);
            this.ButtonSetHighVoltage.TabIndex = 16;
            this.ButtonSetHighVoltage.Text = "Set high voltage";
            this.ButtonSetHighVoltage.UseVisualStyleBackColor = true;
            this.ButtonSetHighVoltage.Click += new System.EventHandler(this.ButtonSetHighVoltage_Click);
            //
            // ButtonSetResistance
            //
            this.ButtonSetResistance.Location = new System.Drawing.Point(288, 205);
            this.ButtonSetResistance.Name = "ButtonSetResistance";
            this.ButtonSetResistance.Size = new System.Drawing.Size(130, 25);
            this.ButtonSetResistance.TabIndex = 17;
            this.ButtonSetResistance.Text = "Set resistance";
            this.ButtonSetResistance.UseVisualStyleBackColor = true;
            this.ButtonSetResistance.Click += new System.EventHandler(this.ButtonSetResistance_Click);
            //
            // ButtonHartTest
            //
            this.ButtonHartTest.Location = new System.Drawing.Point(12, 235);
            this.ButtonHartTest.Name = "ButtonHartTest";
            this.ButtonHartTest.Size = new System.Drawing.Size(130, 25);
            this.ButtonHartTest.TabIndex = 18;
            this.ButtonHartTest.Text = "HART test";
            this.ButtonHartTest.UseVisualStyleBackColor = true;
            this.ButtonHartTest.Click += new System.EventHandler(this.ButtonHartTest_Click);
            //
            // LabelStatusCalibration
            //
            this.LabelStatusCalibration.AutoSize = true;
            this.LabelStatusCalibration.Location = new System.Drawing.Point(12, 270);
            this.LabelStatusCalibration.Name = "LabelStatusCalibration";
            this.LabelStatusCalibration.Size = new System.Drawing.Size(110, 13);
            this.LabelStatusCalibration.TabIndex = 19;
            this.LabelStatusCalibration.Text = "Status";
            //
            // TextBoxStatusCalibration
            //
            this.TextBoxStatusCalibration.Location = new System.Drawing.Point(130, 267);
            this.TextBoxStatusCalibration.Name = "TextBoxStatusCalibration";
            this.TextBoxStatusCalibration.Size = new System.Drawing.Size(270, 20);
            this.TextBoxStatusCalibration.TabIndex = 20;
            this.TextBoxStatusCalibration.ReadOnly = true;
            //
            // LabelTimerAutoManager
            //
            this.LabelTimerAutoManager.AutoSize = true;
            this.LabelTimerAutoManager.Location = new System.Drawing.Point(12, 297);
            this.LabelTimerAutoManager.Name = "LabelTimerAutoManager";
            this.LabelTimerAutoManager.Size = new System.Drawing.Size(110, 13);
            this.LabelTimerAutoManager.TabIndex = 21;
            this.LabelTimerAutoManager.Text = "Manager ticks";
            //
            // TextBoxTimerAutoManager
            //
            this.TextBoxTimerAutoManager.Location = new System.Drawing.Point(130, 294);
            this.TextBoxTimerAutoManager.Name = "TextBoxTimerAutoManager";
            this.TextBoxTimerAutoManager.Size = new System.Drawing.Size(80, 20);
            this.TextBoxTimerAutoManager.TabIndex = 22;
            this.TextBoxTimerAutoManager.ReadOnly = true;
            //
            // RichTextBoxAutoCalibration_520
            //
            this.RichTextBoxAutoCalibration_520.Location = new System.Drawing.Point(12, 325);
            this.RichTextBoxAutoCalibration_520.Name = "RichTextBoxAutoCalibration_520";
            this.RichTextBoxAutoCalibration_520.Size = new System.Drawing.Size(400, 240);
            this.RichTextBoxAutoCalibration_520.TabIndex = 23;
            this.RichTextBoxAutoCalibration_520.Text = "";
            //
            // LabelArticleNumber
            //
            this.LabelArticleNumber.AutoSize = true;
            this.LabelArticleNumber.Location = new System.Drawing.Point(440, 15);
            this.LabelArticleNumber.Name = "LabelArticleNumber";
            this.LabelArticleNumber.Size = new System.Drawing.Size(110, 13);
            this.LabelArticleNumber.TabIndex = 24;
            this.LabelArticleNumber.Text = "Article number";
            //
            // TextBoxArticleNumber
            //
            this.TextBoxArticleNumber.Location = new System.Drawing.Point(560, 12);
            this.TextBoxArticleNumber.Name = "TextBoxArticleNumber";
            this.TextBoxArticleNumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxArticleNumber.TabIndex = 25;
            //
            // LabelHWVersion
            //
            this.LabelHWVersion.AutoSize = true;
            this.LabelHWVersion.Location = new System.Drawing.Point(440, 42);
            this.LabelHWVersion.Name = "LabelHWVersion";
            this.LabelHWVersion.Size = new System.Drawing.Size(110, 13);
            this.LabelHWVersion.TabIndex = 26;
            this.LabelHWVersion.Text = "HW version";
            //
            // TextBoxHWVersion
            //
            this.TextBoxHWVersion.Location = new System.Drawing.Point(560, 39);
            this.TextBoxHWVersion.Name = "TextBoxHWVersion";
            this.TextBoxHWVersion.Size = new System.Drawing.Size(150, 20);
            this.TextBoxHWVersion.TabIndex = 27;
            //
            // LabelSerialNumber
            //
            this.LabelSerialNumber.AutoSize = true;
            this.LabelSerialNumber.Location = new System.Drawing.Point(440, 69);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(110, 13);
            this.LabelSerialNumber.TabIndex = 28;
            this.LabelSerialNumber.Text = "Serial number";
            //
            // TextBoxSerialNumber
            //
            this.TextBoxSerialNumber.Location = new System.Drawing.Point(560, 66);
            this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
            this.TextBoxSerialNumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxSerialNumber.TabIndex = 29;
            //
            // LabelVOnumber
            //
            this.LabelVOnumber.AutoSize = true;
            this.LabelVOnumber.Location = new System.Drawing.Point(440, 96);
            this.LabelVOnumber.Name = "LabelVOnumber";
            this.LabelVOnumber.Size = new System.Drawing.Size(110, 13);
            this.LabelVOnumber.TabIndex = 30;
            this.LabelVOnumber.Text = "VO number";
            //
            // TextBoxVOnumber
            //
            this.TextBoxVOnumber.Location = new System.Drawing.Point(560, 93);
            this.TextBoxVOnumber.Name = "TextBoxVOnumber";
            this.TextBoxVOnumber.Size = new System.Drawing.Size(150, 20);
            this.TextBoxVOnumber.TabIndex = 31;
            //
            // Button_INIT_OPM_1CH
            //
            this.Button_INIT_OPM_1CH.Location = new System.Drawing.Point(440, 125);
            this.Button_INIT_OPM_1CH.Name = "Button_INIT_OPM_1CH";
            this.Button_INIT_OPM_1CH.Size = new System.Drawing.Size(130, 25);
            this.Button_INIT_OPM_1CH.TabIndex = 32;
            this.Button_INIT_OPM_1CH.Text = "Init OPM 1 ch (1x4)";
            this.Button_INIT_OPM_1CH.UseVisualStyleBackColor = true;
            this.Button_INIT_OPM_1CH.Click += new System.EventHandler(this.Button_INIT_OPM_1CH_Click);
            //
            // Button_INIT_OPM_2CH
            //
            this.Button_INIT_OPM_2CH.Location = new System.Drawing.Point(580, 125);
            this.Button_INIT_OPM_2CH.Name = "Button_INIT_OPM_2CH";
            this.Button_INIT_OPM_2CH.Size = new System.Drawing.Size(130, 25);
            this.Button_INIT_OPM_2CH.TabIndex = 33;
            this.Button_INIT_OPM_2CH.Text = "Init OPM 2 ch (2x3)";
            this.Button_INIT_OPM_2CH.UseVisualStyleBackColor = true;
            this.Button_INIT_OPM_2CH.Click += new System.EventHandler(this.Button_INIT_OPM_2CH_Click);
            //
            // Button_INIT_IPM_1x4
            //
            this.Button_INIT_IPM_1x4.Location = new System.Drawing.Point(440, 155);
            this.Button_INIT_IPM_1x4.Name = "Button_INIT_IPM_1x4";
            this.Button_INIT_IPM_1x4.Size = new System.Drawing.Size(130, 25);
            this.Button_INIT_IPM_1x4.TabIndex = 34;
            this.Button_INIT_IPM_1x4.Text = "Init IPM 1x4";
            this.Button_INIT_IPM_1x4.UseVisualStyleBackColor = true;
            this.Button_INIT_IPM_1x4.Click += new System.EventHandler(this.Button_INIT_IPM_1x4_Click);
            //
            // Button_INIT_IPM_2x3
            //
            this.Button_INIT_IPM_2x3.Location = new System.Drawing.Point(580, 155);
            this.Button_INIT_IPM_2x3.Name = "Button_INIT_IPM_2x3";
            this.Button_INIT_IPM_2x3.Size = new System.Drawing.Size(130, 25);
            this.Button_INIT_IPM_2x3.TabIndex = 35;
            this.Button_INIT_IPM_2x3.Text = "Init IPM 2x3";
            this.Button_INIT_IPM_2x3.UseVisualStyleBackColor = true;
            this.Button_INIT_IPM_2x3.Click += new System.EventHandler(this.Button_INIT_IPM_2x3_Click);
            //
            // Button_INIT_LOOP_CALIBRATION
            //
            this.Button_INIT_LOOP_CALIBRATION.Location = new System.Drawing.Point(440, 185);
            this.Button_INIT_LOOP_CALIBRATION.Name = "Button_INIT_LOOP_CALIBRATION";
            this.Button_INIT_LOOP_CALIBRATION.Size = new System.Drawing.Size(130, 25);
            this.Button_INIT_LOOP_CALIBRATION.TabIndex = 36;
            this.Button_INIT_LOOP_CALIBRATION.Text = "Loop calibration";
            this.Button_INIT_LOOP_CALIBRATION.UseVisualStyleBackColor = true;
            this.Button_INIT_LOOP_CALIBRATION.Click += new System.EventHandler(this.Button_INIT_LOOP_CALIBRATION_Click);
            //
            // ButtonHARTCommunication
            //
            this.ButtonHARTCommunication.Location = new System.Drawing.Point(580, 185);
            this.ButtonHARTCommunication.Name = "ButtonHARTCommunication";
            this.ButtonHARTCommunication.Size = new System.Drawing.Size(130, 25);
            this.ButtonHARTCommunication.TabIndex = 37;
            this.ButtonHARTCommunication.Text = "HART communication";
            this.ButtonHARTCommunication.UseVisualStyleBackColor = true;
            this.ButtonHARTCommunication.Click += new System.EventHandler(this.ButtonHARTCommunication_Click);
            //
            // LabelStatus
            //
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Location = new System.Drawing.Point(440, 220);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(110, 13);
            this.LabelStatus.TabIndex = 38;
            this.LabelStatus.Text = "Status";
            //
            // TextBoxStatus
            //
            this.TextBoxStatus.Location = new System.Drawing.Point(560, 217);
            this.TextBoxStatus.Name = "TextBoxStatus";
            this.TextBoxStatus.Size = new System.Drawing.Size(150, 20);
            this.TextBoxStatus.TabIndex = 39;
            this.TextBoxStatus.ReadOnly = true;
            //
            // LabelManagerTimout
            //
            this.LabelManagerTimout.AutoSize = true;
            this.LabelManagerTimout.Location = new System.Drawing.Point(440, 247);
            this.LabelManagerTimout.Name = "LabelManagerTimout";
            this.LabelManagerTimout.Size = new System.Drawing.Size(110, 13);
            this.LabelManagerTimout.TabIndex = 40;
            this.LabelManagerTimout.Text = "Manager timeout";
            //
            // TextBoxManagerTimout
            //
            this.TextBoxManagerTimout.Location = new System.Drawing.Point(560, 244);
            this.TextBoxManagerTimout.Name = "TextBoxManagerTimout";
            this.TextBoxManagerTimout.Size = new System.Drawing.Size(80, 20);
            this.TextBoxManagerTimout.TabIndex = 41;
            this.TextBoxManagerTimout.ReadOnly = true;
            //
            // TimerCalibrationManager
            //
            this.TimerCalibrationManager.Interval = 40;
            this.TimerCalibrationManager.Tick += new System.EventHandler(this.TimerCalibrationManager_Tick);
            //
            // TimerInitDevice
            //
            this.TimerInitDevice.Interval = 100;
            this.TimerInitDevice.Tick += new System.EventHandler(this.TimerInitDevice_Tick);
            //
            // FormCalibration520
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 580);
            this.Controls.Add(this.LabelProduct);
            this.Controls.Add(this.ComboBoxProductSelect);
            this.Controls.Add(this.LabelDeviceVersion);
            this.Controls.Add(this.TextBoxDeviceVersion);
            this.Controls.Add(this.LabelDeviceArticleNumber);
            this.Controls.Add(this.TextBoxDeviceArticleNumber);
            this.Controls.Add(this.LabelDeviceSerialNumber);
            this.Controls.Add(this.TextBoxDeviceSerialNumber);
            this.Controls.Add(this.LabelDeviceVONumber);
            this.Controls.Add(this.TextBoxDeviceVONumber);
            this.Controls.Add(this.LabelUserFileCaption);
            this.Controls.Add(this.LabelUserFile);
            this.Controls.Add(this.ButtonStart);
            this.Controls.Add(this.ButtonStop);
            this.Controls.Add(this.ButtonContinue);
            this.Controls.Add(this.ButtonSetLowVoltage);
            this.Controls.Add(this.ButtonSetHighVoltage);
            this.Controls.Add(this.ButtonSetResistance);
            this.Controls.Add(this.ButtonHartTest);
            this.Controls.Add(this.LabelStatusCalibration);
            this.Controls.Add(this.TextBoxStatusCalibration);
            this.Controls.Add(this.LabelTimerAutoManager);
            this.Controls.Add(this.TextBoxTimerAutoManager);
            this.Controls.Add(this.RichTextBoxAutoCalibration_520);
            this.Controls.Add(this.LabelArticleNumber);
            this.Controls.Add(this.TextBoxArticleNumber);
            this.Controls.Add(this.LabelHWVersion);
            this.Controls.Add(this.TextBoxHWVersion);
            this.Controls.Add(this.LabelSerialNumber);
            this.Controls.Add(this.TextBoxSerialNumber);
            this.Controls.Add(this.LabelVOnumber);
            this.Controls.Add(this.TextBoxVOnumber);
            this.Controls.Add(this.Button_INIT_OPM_1CH);
            this.Controls.Add(this.Button_INIT_OPM_2CH);
            this.Controls.Add(this.Button_INIT_IPM_1x4);
            this.Controls.Add(this.Button_INIT_IPM_2x3);
            this.Controls.Add(this.Button_INIT_LOOP_CALIBRATION);
            this.Controls.Add(this.ButtonHARTCommunication);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.TextBoxStatus);
            this.Controls.Add(this.LabelManagerTimout);
            this.Controls.Add(this.TextBoxManagerTimout);
            this.Name = "FormCalibration520";
            this.Text = "Calibration 520";
            this.Load += new System.EventHandler(this.FormCalibration520_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalibration520_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
