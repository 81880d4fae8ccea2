using System;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormAutoCheck : System.Windows.Forms.Form
    {

        // Formen overrider Dispose för att rensa upp komponentlistan.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Krävs av Windows Form Designer
        private System.ComponentModel.IContainer components;

        // OBS: Följande procedur krävs av Windows Form Designer
        // Det kan ändras med Windows Form Designer.  
        // Ändra det inte med kodredigeraren.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoCheck));
            ButtonRead = new System.Windows.Forms.Button();
            RichTextBox1 = new System.Windows.Forms.RichTextBox();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            TextBoxUpper = new System.Windows.Forms.TextBox();
            TextBoxLower = new System.Windows.Forms.TextBox();
            TextBoxStep = new System.Windows.Forms.TextBox();
            TimerButtons = new System.Windows.Forms.Timer(components);
            ButtonStart = new System.Windows.Forms.Button();
            TimerStateMaskin = new System.Windows.Forms.Timer(components);
            ButtonStop = new System.Windows.Forms.Button();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            TextBoxRTDUpper = new System.Windows.Forms.TextBox();
            TextBoxRtdLower = new System.Windows.Forms.TextBox();
            TextBoxNext = new System.Windows.Forms.TextBox();
            ComboBox1 = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            TextBox1 = new System.Windows.Forms.TextBox();
            ButtonClear = new System.Windows.Forms.Button();
            ButtonAddRange = new System.Windows.Forms.Button();
            ButtonClearRange = new System.Windows.Forms.Button();
            TextBoxAddRange = new System.Windows.Forms.TextBox();
            TextBoxLoop = new System.Windows.Forms.TextBox();
            Label8 = new System.Windows.Forms.Label();
            ButtonSaveToFile = new System.Windows.Forms.Button();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ButtonStartBatch = new System.Windows.Forms.Button();
            ButtonLoadRange = new System.Windows.Forms.Button();
            ButtonSaveRange = new System.Windows.Forms.Button();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            CheckBoxReverse = new System.Windows.Forms.CheckBox();
            LabelAutoCheckVersion = new System.Windows.Forms.Label();
            ButtonTestDefault = new System.Windows.Forms.Button();
            ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            Button1 = new System.Windows.Forms.Button();
            GroupBoxCurrent = new System.Windows.Forms.GroupBox();
            RadioButton34410A = new System.Windows.Forms.RadioButton();
            RadioButtonAgilent34405A = new System.Windows.Forms.RadioButton();
            RadioButtonMartel = new System.Windows.Forms.RadioButton();
            ButtonBreak = new System.Windows.Forms.Button();
            GroupBoxRTDSimulator = new System.Windows.Forms.GroupBox();
            RadioButtonRTDFluke525A = new System.Windows.Forms.RadioButton();
            RadioButtonRTDMeaTest = new System.Windows.Forms.RadioButton();
            RadioButtonRTDMartel = new System.Windows.Forms.RadioButton();
            CheckBoxConfig = new System.Windows.Forms.CheckBox();
            Label9 = new System.Windows.Forms.Label();
            TextBoxMeanSample = new System.Windows.Forms.TextBox();
            GroupBoxCurrent.SuspendLayout();
            GroupBoxRTDSimulator.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonRead
            // 
            ButtonRead.Location = new System.Drawing.Point(1161, 104);
            ButtonRead.Name = "ButtonRead";
            ButtonRead.Size = new System.Drawing.Size(130, 21);
            ButtonRead.TabIndex = 0;
            ButtonRead.Text = "Init C201/R201";
            ButtonRead.UseVisualStyleBackColor = true;
            ButtonRead.Visible = false;
            ButtonRead.Click += ButtonRead_Click;
            // 
            // RichTextBox1
            // 
            RichTextBox1.AcceptsTab = true;
            RichTextBox1.Font = new System.Drawing.Font("Courier New", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            RichTextBox1.Location = new System.Drawing.Point(15, 180);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.Size = new System.Drawing.Size(1412, 425);
            RichTextBox1.TabIndex = 1;
            RichTextBox1.Text = "";
            RichTextBox1.WordWrap = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(12, 22);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(50, 13);
            Label1.TabIndex = 2;
            Label1.Text = "Upper °C";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(12, 53);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(50, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Lower °C";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(120, 54);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(159, 13);
            Label3.TabIndex = 4;
            Label3.Text = "Numbers measurement's point(s)";
            // 
            // TextBoxUpper
            // 
            TextBoxUpper.Location = new System.Drawing.Point(68, 19);
            TextBoxUpper.Name = "TextBoxUpper";
            TextBoxUpper.Size = new System.Drawing.Size(46, 20);
            TextBoxUpper.TabIndex = 5;
            TextBoxUpper.Tag = "1";
            TextBoxUpper.Text = "100";
            TextBoxUpper.Leave += TextBoxUpper_Leave;
            // 
            // TextBoxLower
            // 
            TextBoxLower.Location = new System.Drawing.Point(68, 50);
            TextBoxLower.Name = "TextBoxLower";
            TextBoxLower.Size = new System.Drawing.Size(46, 20);
            TextBoxLower.TabIndex = 6;
            TextBoxLower.Tag = "2";
            TextBoxLower.Text = "0";
            TextBoxLower.Leave += TextBoxUpper_Leave;
            // 
            // TextBoxStep
            // 
            TextBoxStep.Location = new System.Drawing.Point(280, 51);
            TextBoxStep.Name = "TextBoxStep";
            TextBoxStep.Size = new System.Drawing.Size(46, 20);
            TextBoxStep.TabIndex = 7;
            TextBoxStep.Tag = "3";
            TextBoxStep.Text = "5";
            TextBoxStep.Leave += TextBoxUpper_Leave;
            // 
            // TimerButtons
            // 
            TimerButtons.Tick += TimerButtons_Tick;
            // 
            // ButtonStart
            // 
            ButtonStart.Location = new System.Drawing.Point(12, 80);
            ButtonStart.Name = "ButtonStart";
            ButtonStart.Size = new System.Drawing.Size(102, 46);
            ButtonStart.TabIndex = 8;
            ButtonStart.Text = "Start";
            ButtonStart.UseVisualStyleBackColor = true;
            ButtonStart.Click += ButtonStart_Click;
            // 
            // TimerStateMaskin
            // 
            TimerStateMaskin.Tick += TimerStateMaskin_Tick;
            // 
            // ButtonStop
            // 
            ButtonStop.Enabled = false;
            ButtonStop.Location = new System.Drawing.Point(123, 135);
            ButtonStop.Name = "ButtonStop";
            ButtonStop.Size = new System.Drawing.Size(440, 29);
            ButtonStop.TabIndex = 9;
            ButtonStop.Text = "Stop";
            ButtonStop.UseVisualStyleBackColor = true;
            ButtonStop.Click += ButtonStop_Click;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(1291, 27);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(62, 13);
            Label4.TabIndex = 10;
            Label4.Text = "RTD Upper";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(1291, 53);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(62, 13);
            Label5.TabIndex = 11;
            Label5.Text = "RTD Lower";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(1291, 79);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(69, 13);
            Label6.TabIndex = 12;
            Label6.Text = "Next point °C";
            // 
            // TextBoxRTDUpper
            // 
            TextBoxRTDUpper.Enabled = false;
            TextBoxRTDUpper.Location = new System.Drawing.Point(1370, 24);
            TextBoxRTDUpper.Name = "TextBoxRTDUpper";
            TextBoxRTDUpper.Size = new System.Drawing.Size(56, 20);
            TextBoxRTDUpper.TabIndex = 13;
            TextBoxRTDUpper.Text = "0";
            // 
            // TextBoxRtdLower
            // 
            TextBoxRtdLower.Enabled = false;
            TextBoxRtdLower.Location = new System.Drawing.Point(1370, 50);
            TextBoxRtdLower.Name = "TextBoxRtdLower";
            TextBoxRtdLower.Size = new System.Drawing.Size(56, 20);
            TextBoxRtdLower.TabIndex = 14;
            TextBoxRtdLower.Text = "0";
            // 
            // TextBoxNext
            // 
            TextBoxNext.Enabled = false;
            TextBoxNext.Location = new System.Drawing.Point(1370, 76);
            TextBoxNext.Name = "TextBoxNext";
            TextBoxNext.Size = new System.Drawing.Size(56, 20);
            TextBoxNext.TabIndex = 15;
            TextBoxNext.Text = "0";
            // 
            // ComboBox1
            // 
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new System.Drawing.Point(336, 19);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(227, 21);
            ComboBox1.TabIndex = 16;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(120, 22);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(135, 13);
            Label7.TabIndex = 17;
            Label7.Text = "Time Before measurment(s)";
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(280, 19);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(46, 20);
            TextBox1.TabIndex = 18;
            TextBox1.Tag = "3";
            TextBox1.Text = "1";
            TextBox1.TextChanged += TextBox1_TextChanged;
            // 
            // ButtonClear
            // 
            ButtonClear.Location = new System.Drawing.Point(1236, 134);
            ButtonClear.Name = "ButtonClear";
            ButtonClear.Size = new System.Drawing.Size(99, 30);
            ButtonClear.TabIndex = 19;
            ButtonClear.Text = "Clear Form";
            ButtonClear.UseVisualStyleBackColor = true;
            ButtonClear.Click += ButtonClear_Click;
            // 
            // ButtonAddRange
            // 
            ButtonAddRange.Location = new System.Drawing.Point(336, 76);
            ButtonAddRange.Name = "ButtonAddRange";
            ButtonAddRange.Size = new System.Drawing.Size(70, 27);
            ButtonAddRange.TabIndex = 20;
            ButtonAddRange.Text = "Add Range";
            ButtonAddRange.UseVisualStyleBackColor = true;
            ButtonAddRange.Click += ButtonAddRange_Click;
            // 
            // ButtonClearRange
            // 
            ButtonClearRange.Location = new System.Drawing.Point(488, 76);
            ButtonClearRange.Name = "ButtonClearRange";
            ButtonClearRange.Size = new System.Drawing.Size(75, 27);
            ButtonClearRange.TabIndex = 21;
            ButtonClearRange.Text = "Clear Range";
            ButtonClearRange.UseVisualStyleBackColor = true;
            ButtonClearRange.Click += ButtonClearRange_Click;
            // 
            // TextBoxAddRange
            // 
            TextBoxAddRange.Location = new System.Drawing.Point(336, 50);
            TextBoxAddRange.Name = "TextBoxAddRange";
            TextBoxAddRange.Size = new System.Drawing.Size(227, 20);
            TextBoxAddRange.TabIndex = 22;
            // 
            // TextBoxLoop
            // 
            TextBoxLoop.Location = new System.Drawing.Point(280, 80);
            TextBoxLoop.Name = "TextBoxLoop";
            TextBoxLoop.Size = new System.Drawing.Size(46, 20);
            TextBoxLoop.TabIndex = 24;
            TextBoxLoop.Tag = "3";
            TextBoxLoop.Text = "1";
            TextBoxLoop.TextChanged += TextBoxLoop_TextChanged;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(120, 83);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(157, 13);
            Label8.TabIndex = 23;
            Label8.Text = "Numbers measurements/Range";
            // 
            // ButtonSaveToFile
            // 
            ButtonSaveToFile.Location = new System.Drawing.Point(1341, 134);
            ButtonSaveToFile.Name = "ButtonSaveToFile";
            ButtonSaveToFile.Size = new System.Drawing.Size(85, 29);
            ButtonSaveToFile.TabIndex = 25;
            ButtonSaveToFile.Text = "Save to file";
            ButtonSaveToFile.UseVisualStyleBackColor = true;
            ButtonSaveToFile.Click += ButtonSaveToFile_Click;
            // 
            // ButtonStartBatch
            // 
            ButtonStartBatch.Enabled = false;
            ButtonStartBatch.Location = new System.Drawing.Point(412, 76);
            ButtonStartBatch.Name = "ButtonStartBatch";
            ButtonStartBatch.Size = new System.Drawing.Size(70, 27);
            ButtonStartBatch.TabIndex = 26;
            ButtonStartBatch.Text = "Start Batch";
            ButtonStartBatch.UseVisualStyleBackColor = true;
            ButtonStartBatch.Click += ButtonStartBatch_Click;
            // 
            // ButtonLoadRange
            // 
            ButtonLoadRange.Location = new System.Drawing.Point(570, 19);
            ButtonLoadRange.Name = "ButtonLoadRange";
            ButtonLoadRange.Size = new System.Drawing.Size(83, 20);
            ButtonLoadRange.TabIndex = 27;
            ButtonLoadRange.Text = "Load Range";
            ButtonLoadRange.UseVisualStyleBackColor = true;
            ButtonLoadRange.Click += ButtonLoadRange_Click;
            // 
            // ButtonSaveRange
            // 
            ButtonSaveRange.Location = new System.Drawing.Point(570, 50);
            ButtonSaveRange.Name = "ButtonSaveRange";
            ButtonSaveRange.Size = new System.Drawing.Size(83, 20);
            ButtonSaveRange.TabIndex = 28;
            ButtonSaveRange.Text = "Save Range";
            ButtonSaveRange.UseVisualStyleBackColor = true;
            ButtonSaveRange.Click += ButtonSaveRange_Click;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // CheckBoxReverse
            // 
            CheckBoxReverse.AutoSize = true;
            CheckBoxReverse.Location = new System.Drawing.Point(569, 76);
            CheckBoxReverse.Name = "CheckBoxReverse";
            CheckBoxReverse.Size = new System.Drawing.Size(143, 17);
            CheckBoxReverse.TabIndex = 29;
            CheckBoxReverse.Text = "Reversing measurement ";
            CheckBoxReverse.UseVisualStyleBackColor = true;
            // 
            // LabelAutoCheckVersion
            // 
            LabelAutoCheckVersion.AutoSize = true;
            LabelAutoCheckVersion.Location = new System.Drawing.Point(1365, 8);
            LabelAutoCheckVersion.Name = "LabelAutoCheckVersion";
            LabelAutoCheckVersion.Size = new System.Drawing.Size(61, 13);
            LabelAutoCheckVersion.TabIndex = 30;
            LabelAutoCheckVersion.Text = "2014-09-17";
            // 
            // ButtonTestDefault
            // 
            ButtonTestDefault.Location = new System.Drawing.Point(12, 135);
            ButtonTestDefault.Name = "ButtonTestDefault";
            ButtonTestDefault.Size = new System.Drawing.Size(102, 29);
            ButtonTestDefault.TabIndex = 31;
            ButtonTestDefault.Text = "Test default";
            ButtonTestDefault.UseVisualStyleBackColor = true;
            ButtonTestDefault.Click += ButtonTestDefault_Click;
            // 
            // ContextMenuStrip1
            // 
            ContextMenuStrip1.Name = "ContextMenuStrip1";
            ContextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(1297, 102);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(130, 24);
            Button1.TabIndex = 32;
            Button1.Text = "Show Register Control";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += Button1_Click;
            // 
            // GroupBoxCurrent
            // 
            GroupBoxCurrent.Controls.Add(RadioButton34410A);
            GroupBoxCurrent.Controls.Add(RadioButtonAgilent34405A);
            GroupBoxCurrent.Controls.Add(RadioButtonMartel);
            GroupBoxCurrent.Location = new System.Drawing.Point(730, 19);
            GroupBoxCurrent.Name = "GroupBoxCurrent";
            GroupBoxCurrent.Size = new System.Drawing.Size(115, 91);
            GroupBoxCurrent.TabIndex = 33;
            GroupBoxCurrent.TabStop = false;
            GroupBoxCurrent.Text = "Current";
            // 
            // RadioButton34410A
            // 
            RadioButton34410A.AutoSize = true;
            RadioButton34410A.Checked = true;
            RadioButton34410A.Location = new System.Drawing.Point(14, 63);
            RadioButton34410A.Name = "RadioButton34410A";
            RadioButton34410A.Size = new System.Drawing.Size(97, 17);
            RadioButton34410A.TabIndex = 2;
            RadioButton34410A.TabStop = true;
            RadioButton34410A.Text = "Agilent 34410A";
            RadioButton34410A.UseVisualStyleBackColor = true;
            RadioButton34410A.CheckedChanged += RadioButton34410A_CheckedChanged;
            // 
            // RadioButtonAgilent34405A
            // 
            RadioButtonAgilent34405A.AutoSize = true;
            RadioButtonAgilent34405A.Location = new System.Drawing.Point(14, 44);
            RadioButtonAgilent34405A.Name = "RadioButtonAgilent34405A";
            RadioButtonAgilent34405A.Size = new System.Drawing.Size(97, 17);
            RadioButtonAgilent34405A.TabIndex = 1;
            RadioButtonAgilent34405A.Text = "Agilent 34405A";
            RadioButtonAgilent34405A.UseVisualStyleBackColor = true;
            RadioButtonAgilent34405A.CheckedChanged += RadioButtonAgilent_CheckedChanged;
            // 
            // RadioButtonMartel
            // 
            RadioButtonMartel.AutoSize = true;
            RadioButtonMartel.Location = new System.Drawing.Point(14, 23);
            RadioButtonMartel.Name = "RadioButtonMartel";
            RadioButtonMartel.Size = new System.Drawing.Size(54, 17);
            RadioButtonMartel.TabIndex = 0;
            RadioButtonMartel.Text = "Martel";
            RadioButtonMartel.UseVisualStyleBackColor = true;
            RadioButtonMartel.CheckedChanged += RadioButtonMartel_CheckedChanged;
            // 
            // ButtonBreak
            // 
            ButtonBreak.Location = new System.Drawing.Point(659, 19);
            ButtonBreak.Name = "ButtonBreak";
            ButtonBreak.Size = new System.Drawing.Size(53, 51);
            ButtonBreak.TabIndex = 34;
            ButtonBreak.Text = "Break";
            ButtonBreak.UseVisualStyleBackColor = true;
            ButtonBreak.Click += ButtonBreak_Click;
            // 
            // GroupBoxRTDSimulator
            // 
            GroupBoxRTDSimulator.Controls.Add(RadioButtonRTDFluke525A);
            GroupBoxRTDSimulator.Controls.Add(RadioButtonRTDMeaTest);
            GroupBoxRTDSimulator.Controls.Add(RadioButtonRTDMartel);
            GroupBoxRTDSimulator.Location = new System.Drawing.Point(851, 19);
            GroupBoxRTDSimulator.Name = "GroupBoxRTDSimulator";
            GroupBoxRTDSimulator.Size = new System.Drawing.Size(115, 91);
            GroupBoxRTDSimulator.TabIndex = 35;
            GroupBoxRTDSimulator.TabStop = false;
            GroupBoxRTDSimulator.Text = "RTD Simulator";
            // 
            // RadioButtonRTDFluke525A
            // 
            RadioButtonRTDFluke525A.AutoSize = true;
            RadioButtonRTDFluke525A.Location = new System.Drawing.Point(14, 63);
            RadioButtonRTDFluke525A.Name = "RadioButtonRTDFluke525A";
            RadioButtonRTDFluke525A.Size = new System.Drawing.Size(82, 17);
            RadioButtonRTDFluke525A.TabIndex = 2;
            RadioButtonRTDFluke525A.Text = "Fluke  525A";
            RadioButtonRTDFluke525A.UseVisualStyleBackColor = true;
            RadioButtonRTDFluke525A.CheckedChanged += RadioButtonRTDMartel_CheckedChanged;
            // 
            // RadioButtonRTDMeaTest
            // 
            RadioButtonRTDMeaTest.AutoSize = true;
            RadioButtonRTDMeaTest.Checked = true;
            RadioButtonRTDMeaTest.Location = new System.Drawing.Point(14, 44);
            RadioButtonRTDMeaTest.Name = "RadioButtonRTDMeaTest";
            RadioButtonRTDMeaTest.Size = new System.Drawing.Size(103, 17);
            RadioButtonRTDMeaTest.TabIndex = 1;
            RadioButtonRTDMeaTest.TabStop = true;
            RadioButtonRTDMeaTest.Text = "Mea Test M-612";
            RadioButtonRTDMeaTest.UseVisualStyleBackColor = true;
            RadioButtonRTDMeaTest.CheckedChanged += RadioButtonRTDMartel_CheckedChanged;
            // 
            // RadioButtonRTDMartel
            // 
            RadioButtonRTDMartel.AutoSize = true;
            RadioButtonRTDMartel.Location = new System.Drawing.Point(14, 23);
            RadioButtonRTDMartel.Name = "RadioButtonRTDMartel";
            RadioButtonRTDMartel.Size = new System.Drawing.Size(54, 17);
            RadioButtonRTDMartel.TabIndex = 0;
            RadioButtonRTDMartel.Text = "Martel";
            RadioButtonRTDMartel.UseVisualStyleBackColor = true;
            RadioButtonRTDMartel.CheckedChanged += RadioButtonRTDMartel_CheckedChanged;
            // 
            // CheckBoxConfig
            // 
            CheckBoxConfig.AutoSize = true;
            CheckBoxConfig.Location = new System.Drawing.Point(569, 95);
            CheckBoxConfig.Name = "CheckBoxConfig";
            CheckBoxConfig.Size = new System.Drawing.Size(155, 17);
            CheckBoxConfig.TabIndex = 36;
            CheckBoxConfig.Text = "Use device´s configuration ";
            CheckBoxConfig.UseVisualStyleBackColor = true;
            CheckBoxConfig.CheckedChanged += CheckBoxConfig_CheckedChanged;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(120, 113);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(138, 13);
            Label9.TabIndex = 37;
            Label9.Text = "Numbers of mean's sampels";
            // 
            // TextBoxMeanSample
            // 
            TextBoxMeanSample.Location = new System.Drawing.Point(280, 110);
            TextBoxMeanSample.Name = "TextBoxMeanSample";
            TextBoxMeanSample.Size = new System.Drawing.Size(46, 20);
            TextBoxMeanSample.TabIndex = 38;
            TextBoxMeanSample.Tag = "3";
            TextBoxMeanSample.Text = "1";
            TextBoxMeanSample.TextChanged += TextBoxMeanSample_TextChanged;
            // 
            // FormAutoCheck
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1439, 646);
            Controls.Add(TextBoxMeanSample);
            Controls.Add(Label9);
            Controls.Add(CheckBoxConfig);
            Controls.Add(ButtonBreak);
            Controls.Add(Button1);
            Controls.Add(CheckBoxReverse);
            Controls.Add(ButtonTestDefault);
            Controls.Add(GroupBoxRTDSimulator);
            Controls.Add(ButtonSaveRange);
            Controls.Add(GroupBoxCurrent);
            Controls.Add(ButtonLoadRange);
            Controls.Add(LabelAutoCheckVersion);
            Controls.Add(ButtonStartBatch);
            Controls.Add(TextBoxLoop);
            Controls.Add(Label8);
            Controls.Add(TextBoxAddRange);
            Controls.Add(ButtonClearRange);
            Controls.Add(ButtonSaveToFile);
            Controls.Add(ButtonAddRange);
            Controls.Add(TextBox1);
            Controls.Add(Label7);
            Controls.Add(ComboBox1);
            Controls.Add(ButtonStart);
            Controls.Add(ButtonClear);
            Controls.Add(ButtonStop);
            Controls.Add(TextBoxStep);
            Controls.Add(TextBoxNext);
            Controls.Add(TextBoxRtdLower);
            Controls.Add(TextBoxRTDUpper);
            Controls.Add(Label6);
            Controls.Add(Label5);
            Controls.Add(Label4);
            Controls.Add(TextBoxLower);
            Controls.Add(TextBoxUpper);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(RichTextBox1);
            Controls.Add(ButtonRead);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FormAutoCheck";
            Text = "AutoCheck MicroPaq";
            Load += FormAutoCheck_Load;
            GroupBoxCurrent.ResumeLayout(false);
            GroupBoxCurrent.PerformLayout();
            GroupBoxRTDSimulator.ResumeLayout(false);
            GroupBoxRTDSimulator.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
