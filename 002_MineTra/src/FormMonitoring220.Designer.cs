namespace MineTra {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormMonitoring220 : System.Windows.Forms.Form {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Load += new System.EventHandler(this.FormMonitoring220_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Close_FormClosing);
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.TextBox3.TextChanged += new System.EventHandler(this.TextBox3_TextChanged);
            this.Label6 = new System.Windows.Forms.Label();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.GroupBoxStatus = new System.Windows.Forms.GroupBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.GroupBoxOutputSignal = new System.Windows.Forms.GroupBox();
            this.CheckBoxLogOutputSignalDiffTemp = new System.Windows.Forms.CheckBox();
            this.CheckBoxLogOutputSignalCurrentLoop = new System.Windows.Forms.CheckBox();
            this.LabelDiffTempUnit = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.TextBoxDiffTemp = new System.Windows.Forms.TextBox();
            this.TextBoxCurrentLoop = new System.Windows.Forms.TextBox();
            this.LabelDiffTemp = new System.Windows.Forms.Label();
            this.LabelCurrentLoop = new System.Windows.Forms.Label();
            this.GroupBoxInputSignals = new System.Windows.Forms.GroupBox();
            this.CheckBoxLogDiff = new System.Windows.Forms.CheckBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.LabelDifUnit = new System.Windows.Forms.Label();
            this.TextBoxDif = new System.Windows.Forms.TextBox();
            this.CheckBoxLogInputSignalCh2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxLogInputSignalCh1 = new System.Windows.Forms.CheckBox();
            this.LabelInputSignalsCh2Unit = new System.Windows.Forms.Label();
            this.LabelInputSignalsCh1Unit = new System.Windows.Forms.Label();
            this.TextBoxInputSignalsCh2 = new System.Windows.Forms.TextBox();
            this.TextBoxInputSignalsCh1 = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            this.TimerWaitToStart = new System.Windows.Forms.Timer(this.components);
            this.TimerWaitToStart.Tick += new System.EventHandler(this.TimerWaitToStart_Tick);
            this.TimerUpdateForm = new System.Windows.Forms.Timer(this.components);
            this.TimerUpdateForm.Tick += new System.EventHandler(this.TimerUpdateForm_Tick);
            this.LabelStatus = new System.Windows.Forms.Label();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TimerLogToFile = new System.Windows.Forms.Timer(this.components);
            this.TimerLogToFile.Tick += new System.EventHandler(this.TimerLogToFile_Tick);
            this.GroupBox1.SuspendLayout();
            this.GroupBoxStatus.SuspendLayout();
            this.GroupBoxOutputSignal.SuspendLayout();
            this.GroupBoxInputSignals.SuspendLayout();
            this.SuspendLayout();
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.TextBox3);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.Button2);
            this.GroupBox1.Controls.Add(this.GroupBoxStatus);
            this.GroupBox1.Controls.Add(this.GroupBoxOutputSignal);
            this.GroupBox1.Controls.Add(this.GroupBoxInputSignals);
            this.GroupBox1.Location = new System.Drawing.Point(12, 12);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(510, 486);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            //
            //Label8
            //
            this.Label8.AutoSize = true;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(244, 344);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(93, 13);
            this.Label8.TabIndex = 9;
            this.Label8.Text = "0,5 to 600 second";
            //
            //Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(313, 324);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(42, 13);
            this.Label7.TabIndex = 8;
            this.Label7.Text = "second";
            //
            //TextBox3
            //
            this.TextBox3.Location = new System.Drawing.Point(278, 321);
            this.TextBox3.MaxLength = 3;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(29, 20);
            this.TextBox3.TabIndex = 7;
            this.TextBox3.Text = "0,5";
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(218, 324);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(54, 13);
            this.Label6.TabIndex = 6;
            this.Label6.Text = "Log every";
            //
            //Button2
            //
            this.Button2.Location = new System.Drawing.Point(383, 317);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(106, 27);
            this.Button2.TabIndex = 5;
            this.Button2.Text = "Start log to file";
            this.Button2.UseVisualStyleBackColor = true;
            //
            //GroupBoxStatus
            //
            this.GroupBoxStatus.Controls.Add(this.CheckBox2);
            this.GroupBoxStatus.Controls.Add(this.CheckBox1);
            this.GroupBoxStatus.Controls.Add(this.TextBox2);
            this.GroupBoxStatus.Controls.Add(this.TextBox1);
            this.GroupBoxStatus.Controls.Add(this.Label5);
            this.GroupBoxStatus.Controls.Add(this.Label4);
            this.GroupBoxStatus.Location = new System.Drawing.Point(6, 197);
            this.GroupBoxStatus.Name = "GroupBoxStatus";
            this.GroupBoxStatus.Size = new System.Drawing.Size(498, 114);
            this.GroupBoxStatus.TabIndex = 3;
            this.GroupBoxStatus.TabStop = false;
            this.GroupBoxStatus.Text = "Status";
            //
            //CheckBox2
            //
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Checked = true;
            this.CheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox2.Location = new System.Drawing.Point(359, 62);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(87, 17);
            this.CheckBox2.TabIndex = 8;
            this.CheckBox2.Text = "Log sensor 2";
            this.CheckBox2.UseVisualStyleBackColor = true;
            //
            //CheckBox1
            //
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox1.Location = new System.Drawing.Point(359, 28);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(87, 17);
            this.CheckBox1.TabIndex = 7;
            this.CheckBox1.Text = "Log sensor 1";
            this.CheckBox1.UseVisualStyleBackColor = true;
            //
            //TextBox2
            //
            this.TextBox2.Enabled = false;
            this.TextBox2.Location = new System.Drawing.Point(87, 60);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            this.TextBox2.Size = new System.Drawing.Size(255, 20);
            this.TextBox2.TabIndex = 3;
            //
            //TextBox1
            //
            this.TextBox1.Enabled = false;
            this.TextBox1.Location = new System.Drawing.Point(87, 26);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ReadOnly = true;
            this.TextBox1.Size = new System.Drawing.Size(255, 20);
            this.TextBox1.TabIndex = 2;
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(6, 63);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(49, 13);
            this.Label5.TabIndex = 1;
            this.Label5.Text = "Sensor 2";
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(6, 29);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(49, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Sensor 1";
            //
            //GroupBoxOutputSignal
            //
            this.GroupBoxOutputSignal.Controls.Add(this.CheckBoxLogOutputSignalDiffTemp);
            this.GroupBoxOutputSignal.Controls.Add(this.CheckBoxLogOutputSignalCurrentLoop);
            this.GroupBoxOutputSignal.Controls.Add(this.LabelDiffTempUnit);
            this.GroupBoxOutputSignal.Controls.Add(this.Label3);
            this.GroupBoxOutputSignal.Controls.Add(this.TextBoxDiffTemp);
            this.GroupBoxOutputSignal.Controls.Add(this.TextBoxCurrentLoop);
            this.GroupBoxOutputSignal.Controls.Add(this.LabelDiffTemp);
            this.GroupBoxOutputSignal.Controls.Add(this.LabelCurrentLoop);
            this.GroupBoxOutputSignal.Location = new System.Drawing.Point(278, 20);
            this.GroupBoxOutputSignal.Name = "GroupBoxOutputSignal";
            this.GroupBoxOutputSignal.Size = new System.Drawing.Size(226, 114);
            this.GroupBoxOutputSignal.TabIndex = 2;
            this.GroupBoxOutputSignal.TabStop = false;
            this.GroupBoxOutputSignal.Text = "Output signal";
            //
            //CheckBoxLogOutputSignalDiffTemp
            //
            this.CheckBoxLogOutputSignalDiffTemp.AutoSize = true;
            this.CheckBoxLogOutputSignalDiffTemp.Checked = true;
            this.CheckBoxLogOutputSignalDiffTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxLogOutputSignalDiffTemp.Location = new System.Drawing.Point(112, 86);
            this.CheckBoxLogOutputSignalDiffTemp.Name = "CheckBoxLogOutputSignalDiffTemp";
            this.CheckBoxLogOutputSignalDiffTemp.Size = new System.Drawing.Size(113, 17);
            this.CheckBoxLogOutputSignalDiffTemp.TabIndex = 7;
            this.CheckBoxLogOutputSignalDiffTemp.Text = "Log Terminal temp";
            this.CheckBoxLogOutputSignalDiffTemp.UseVisualStyleBackColor = true;
            //
            //CheckBoxLogOutputSignalCurrentLoop
            //
            this.CheckBoxLogOutputSignalCurrentLoop.AutoSize = true;
            this.CheckBoxLogOutputSignalCurrentLoop.Checked = true;
            this.CheckBoxLogOutputSignalCurrentLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxLogOutputSignalCurrentLoop.Location = new System.Drawing.Point(9, 86);
            this.CheckBoxLogOutputSignalCurrentLoop.Name = "CheckBoxLogOutputSignalCurrentLoop";
            this.CheckBoxLogOutputSignalCurrentLoop.Size = new System.Drawing.Size(104, 17);
            this.CheckBoxLogOutputSignalCurrentLoop.TabIndex = 6;
            this.CheckBoxLogOutputSignalCurrentLoop.Text = "Log Current loop";
            this.CheckBoxLogOutputSignalCurrentLoop.UseVisualStyleBackColor = true;
            //
            //LabelDiffTempUnit
            //
            this.LabelDiffTempUnit.AutoSize = true;
            this.LabelDiffTempUnit.Location = new System.Drawing.Point(173, 63);
            this.LabelDiffTempUnit.Name = "LabelDiffTempUnit";
            this.LabelDiffTempUnit.Size = new System.Drawing.Size(26, 13);
            this.LabelDiffTempUnit.TabIndex = 5;
            this.LabelDiffTempUnit.Text = "Unit";
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(173, 29);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(22, 13);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "mA";
            //
            //TextBoxDiffTemp
            //
            this.TextBoxDiffTemp.Enabled = false;
            this.TextBoxDiffTemp.Location = new System.Drawing.Point(87, 60);
            this.TextBoxDiffTemp.Name = "TextBoxDiffTemp";
            this.TextBoxDiffTemp.ReadOnly = true;
            this.TextBoxDiffTemp.Size = new System.Drawing.Size(80, 20);
            this.TextBoxDiffTemp.TabIndex = 3;
            //
            //TextBoxCurrentLoop
            //
            this.TextBoxCurrentLoop.Enabled = false;
            this.TextBoxCurrentLoop.Location = new System.Drawing.Point(87, 26);
            this.TextBoxCurrentLoop.Name = "TextBoxCurrentLoop";
            this.TextBoxCurrentLoop.ReadOnly = true;
            this.TextBoxCurrentLoop.Size = new System.Drawing.Size(80, 20);
            this.TextBoxCurrentLoop.TabIndex = 2;
            //
            //LabelDiffTemp
            //
            this.LabelDiffTemp.AutoSize = true;
            this.LabelDiffTemp.Location = new System.Drawing.Point(6, 63);
            this.LabelDiffTemp.Name = "LabelDiffTemp";
            this.LabelDiffTemp.Size = new System.Drawing.Size(73, 13);
            this.LabelDiffTemp.TabIndex = 1;
            this.LabelDiffTemp.Text = "Terminal temp";
            //
            //LabelCurrentLoop
            //
            this.LabelCurrentLoop.AutoSize = true;
            this.LabelCurrentLoop.Location = new System.Drawing.Point(6, 29);
            this.LabelCurrentLoop.Name = "LabelCurrentLoop";
            this.LabelCurrentLoop.Size = new System.Drawing.Size(64, 13);
            this.LabelCurrentLoop.TabIndex = 0;
            this.LabelCurrentLoop.Text = "Current loop";
            //
            //GroupBoxInputSignals
            //
            this.GroupBoxInputSignals.Controls.Add(this.CheckBoxLogDiff);
            this.GroupBoxInputSignals.Controls.Add(this.Label9);
            this.GroupBoxInputSignals.Controls.Add(this.LabelDifUnit);
            this.GroupBoxInputSignals.Controls.Add(this.TextBoxDif);
            this.GroupBoxInputSignals.Controls.Add(this.CheckBoxLogInputSignalCh2);
            this.GroupBoxInputSignals.Controls.Add(this.CheckBoxLogInputSignalCh1);
            this.GroupBoxInputSignals.Controls.Add(this.LabelInputSignalsCh2Unit);
            this.GroupBoxInputSignals.Controls.Add(this.LabelInputSignalsCh1Unit);
            this.GroupBoxInputSignals.Controls.Add(this.TextBoxInputSignalsCh2);
            this.GroupBoxInputSignals.Controls.Add(this.TextBoxInputSignalsCh1);
            this.GroupBoxInputSignals.Controls.Add(this.Label2);
            this.GroupBoxInputSignals.Controls.Add(this.Label1);
            this.GroupBoxInputSignals.Location = new System.Drawing.Point(6, 19);
            this.GroupBoxInputSignals.Name = "GroupBoxInputSignals";
            this.GroupBoxInputSignals.Size = new System.Drawing.Size(226, 162);
            this.GroupBoxInputSignals.TabIndex = 1;
            this.GroupBoxInputSignals.TabStop = false;
            this.GroupBoxInputSignals.Text = "Input signals";
            //
            //CheckBoxLogDiff
            //
            this.CheckBoxLogDiff.AutoSize = true;
            this.CheckBoxLogDiff.Checked = true;
            this.CheckBoxLogDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxLogDiff.Location = new System.Drawing.Point(9, 139);
            this.CheckBoxLogDiff.Name = "CheckBoxLogDiff";
            this.CheckBoxLogDiff.Size = new System.Drawing.Size(87, 17);
            this.CheckBoxLogDiff.TabIndex = 11;
            this.CheckBoxLogDiff.Text = "Log diff temp";
            this.CheckBoxLogDiff.UseVisualStyleBackColor = true;
            //
            //Label9
            //
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(6, 116);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(49, 13);
            this.Label9.TabIndex = 10;
            this.Label9.Text = "Diff temp";
            //
            //LabelDifUnit
            //
            this.LabelDifUnit.AutoSize = true;
            this.LabelDifUnit.Location = new System.Drawing.Point(173, 116);
            this.LabelDifUnit.Name = "LabelDifUnit";
            this.LabelDifUnit.Size = new System.Drawing.Size(26, 13);
            this.LabelDifUnit.TabIndex = 9;
            this.LabelDifUnit.Text = "Unit";
            //
            //TextBoxDif
            //
            this.TextBoxDif.Enabled = false;
            this.TextBoxDif.Location = new System.Drawing.Point(87, 113);
            this.TextBoxDif.Name = "TextBoxDif";
            this.TextBoxDif.ReadOnly = true;
            this.TextBoxDif.Size = new System.Drawing.Size(80, 20);
            this.TextBoxDif.TabIndex = 8;
            //
            //CheckBoxLogInputSignalCh2
            //
            this.CheckBoxLogInputSignalCh2.AutoSize = true;
            this.CheckBoxLogInputSignalCh2.Checked = true;
            this.CheckBoxLogInputSignalCh2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxLogInputSignalCh2.Location = new System.Drawing.Point(113, 87);
            this.CheckBoxLogInputSignalCh2.Name = "CheckBoxLogInputSignalCh2";
            this.CheckBoxLogInputSignalCh2.Size = new System.Drawing.Size(94, 17);
            this.CheckBoxLogInputSignalCh2.TabIndex = 7;
            this.CheckBoxLogInputSignalCh2.Text = "Log channel 2";
            this.CheckBoxLogInputSignalCh2.UseVisualStyleBackColor = true;
            //
            //CheckBoxLogInputSignalCh1
            //
            this.CheckBoxLogInputSignalCh1.AutoSize = true;
            this.CheckBoxLogInputSignalCh1.Checked = true;
            this.CheckBoxLogInputSignalCh1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxLogInputSignalCh1.Location = new System.Drawing.Point(9, 87);
            this.CheckBoxLogInputSignalCh1.Name = "CheckBoxLogInputSignalCh1";
            this.CheckBoxLogInputSignalCh1.Size = new System.Drawing.Size(94, 17);
            this.CheckBoxLogInputSignalCh1.TabIndex = 6;
            this.CheckBoxLogInputSignalCh1.Text = "Log channel 1";
            this.CheckBoxLogInputSignalCh1.UseVisualStyleBackColor = true;
            //
            //LabelInputSignalsCh2Unit
            //
            this.LabelInputSignalsCh2Unit.AutoSize = true;
            this.LabelInputSignalsCh2Unit.Location = new System.Drawing.Point(173, 64);
            this.LabelInputSignalsCh2Unit.Name = "LabelInputSignalsCh2Unit";
            this.LabelInputSignalsCh2Unit.Size = new System.Drawing.Size(26, 13);
            this.LabelInputSignalsCh2Unit.TabIndex = 5;
            this.LabelInputSignalsCh2Unit.Text = "Unit";
            //
            //LabelInputSignalsCh1Unit
            //
            this.LabelInputSignalsCh1Unit.AutoSize = true;
            this.LabelInputSignalsCh1Unit.Location = new System.Drawing.Point(173, 30);
            this.LabelInputSignalsCh1Unit.Name = "LabelInputSignalsCh1Unit";
            this.LabelInputSignalsCh1Unit.Size = new System.Drawing.Size(26, 13);
            this.LabelInputSignalsCh1Unit.TabIndex = 4;
            this.LabelInputSignalsCh1Unit.Text = "Unit";
            //
            //TextBoxInputSignalsCh2
            //
            this.TextBoxInputSignalsCh2.Enabled = false;
            this.TextBoxInputSignalsCh2.Location = new System.Drawing.Point(87, 61);
            this.TextBoxInputSignalsCh2.Name = "TextBoxInputSignalsCh2";
            this.TextBoxInputSignalsCh2.ReadOnly = true;
            this.TextBoxInputSignalsCh2.Size = new System.Drawing.Size(80, 20);
            this.TextBoxInputSignalsCh2.TabIndex = 3;
            //
            //TextBoxInputSignalsCh1
            //
            this.TextBoxInputSignalsCh1.Enabled = false;
            this.TextBoxInputSignalsCh1.Location = new System.Drawing.Point(87, 27);
            this.TextBoxInputSignalsCh1.Name = "TextBoxInputSignalsCh1";
            this.TextBoxInputSignalsCh1.ReadOnly = true;
            this.TextBoxInputSignalsCh1.Size = new System.Drawing.Size(80, 20);
            this.TextBoxInputSignalsCh1.TabIndex = 2;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 64);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(55, 13);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Channel 2";
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(6, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(55, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Channel 1";
            //
            //ButtonClose
            //
            this.ButtonClose.Location = new System.Drawing.Point(430, 504);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(86, 26);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = true;
            //
            //TimerWaitToStart
            //
            this.TimerWaitToStart.Interval = 2000;
            //
            //TimerUpdateForm
            //
            this.TimerUpdateForm.Interval = 200;
            //
            //LabelStatus
            //
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Location = new System.Drawing.Point(24, 511);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(0, 13);
            this.LabelStatus.TabIndex = 2;
            //
            //TimerLogToFile
            //
            this.TimerLogToFile.Interval = 500;
            //
            //FormMonitoring220
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 542);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.GroupBox1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMonitoring220";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitoring C/R 220";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBoxStatus.ResumeLayout(false);
            this.GroupBoxStatus.PerformLayout();
            this.GroupBoxOutputSignal.ResumeLayout(false);
            this.GroupBoxOutputSignal.PerformLayout();
            this.GroupBoxInputSignals.ResumeLayout(false);
            this.GroupBoxInputSignals.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.GroupBox GroupBoxInputSignals;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox TextBoxInputSignalsCh2;
        internal System.Windows.Forms.TextBox TextBoxInputSignalsCh1;
        internal System.Windows.Forms.Label LabelInputSignalsCh2Unit;
        internal System.Windows.Forms.Label LabelInputSignalsCh1Unit;
        internal System.Windows.Forms.Button ButtonClose;
        internal System.Windows.Forms.GroupBox GroupBoxOutputSignal;
        internal System.Windows.Forms.Label LabelCurrentLoop;
        internal System.Windows.Forms.Label LabelDiffTemp;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox TextBoxDiffTemp;
        internal System.Windows.Forms.TextBox TextBoxCurrentLoop;
        internal System.Windows.Forms.Label LabelDiffTempUnit;
        internal System.Windows.Forms.GroupBox GroupBoxStatus;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox TextBox2;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.CheckBox CheckBoxLogOutputSignalCurrentLoop;
        internal System.Windows.Forms.CheckBox CheckBoxLogInputSignalCh2;
        internal System.Windows.Forms.CheckBox CheckBoxLogInputSignalCh1;
        internal System.Windows.Forms.CheckBox CheckBoxLogOutputSignalDiffTemp;
        internal System.Windows.Forms.CheckBox CheckBox2;
        internal System.Windows.Forms.CheckBox CheckBox1;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Timer TimerWaitToStart;
        internal System.Windows.Forms.Timer TimerUpdateForm;
        internal System.Windows.Forms.Label LabelStatus;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog;
        internal System.Windows.Forms.Timer TimerLogToFile;
        internal System.Windows.Forms.TextBox TextBox3;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label LabelDifUnit;
        internal System.Windows.Forms.TextBox TextBoxDif;
        internal System.Windows.Forms.CheckBox CheckBoxLogDiff;
    }
}
