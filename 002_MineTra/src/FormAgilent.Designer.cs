using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormAgilent : System.Windows.Forms.Form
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

        internal System.Windows.Forms.Label LabelDCV;
        internal System.Windows.Forms.TextBox TextBoxDCV;
        internal System.Windows.Forms.Button ButtonGetDCV;
        internal System.Windows.Forms.Label LabelStatus;
        internal System.Windows.Forms.Label LabelVendor;
        internal System.Windows.Forms.Label LabelDescrition;
        internal System.Windows.Forms.Label LabelFirmware;
        internal System.Windows.Forms.Label LabelSCPI;
        internal System.Windows.Forms.Label LabelSerielNo;
        internal System.Windows.Forms.Label LabelSelfTest;
        internal System.Windows.Forms.Timer TimerDCV;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelDCV = new System.Windows.Forms.Label();
            this.TextBoxDCV = new System.Windows.Forms.TextBox();
            this.ButtonGetDCV = new System.Windows.Forms.Button();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.LabelVendor = new System.Windows.Forms.Label();
            this.LabelDescrition = new System.Windows.Forms.Label();
            this.LabelFirmware = new System.Windows.Forms.Label();
            this.LabelSCPI = new System.Windows.Forms.Label();
            this.LabelSerielNo = new System.Windows.Forms.Label();
            this.LabelSelfTest = new System.Windows.Forms.Label();
            this.TimerDCV = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // LabelDCV
            //
            this.LabelDCV.AutoSize = true;
            this.LabelDCV.Location = new System.Drawing.Point(12, 20);
            this.LabelDCV.Name = "LabelDCV";
            this.LabelDCV.Size = new System.Drawing.Size(80, 13);
            this.LabelDCV.TabIndex = 0;
            this.LabelDCV.Text = "DC voltage (µV)";
            //
            // TextBoxDCV
            //
            this.TextBoxDCV.Location = new System.Drawing.Point(12, 40);
            this.TextBoxDCV.Name = "TextBoxDCV";
            this.TextBoxDCV.Size = new System.Drawing.Size(150, 20);
            this.TextBoxDCV.TabIndex = 1;
            //
            // ButtonGetDCV
            //
            this.ButtonGetDCV.Location = new System.Drawing.Point(180, 38);
            this.ButtonGetDCV.Name = "ButtonGetDCV";
            this.ButtonGetDCV.Size = new System.Drawing.Size(100, 24);
            this.ButtonGetDCV.TabIndex = 2;
            this.ButtonGetDCV.Text = "Get DCV";
            this.ButtonGetDCV.UseVisualStyleBackColor = true;
            this.ButtonGetDCV.Click += new System.EventHandler(this.ButtonGetDCV_Click);
            //
            // LabelStatus
            //
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Location = new System.Drawing.Point(12, 110);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(100, 13);
            this.LabelStatus.TabIndex = 3;
            this.LabelStatus.Text = "LabelStatus";
            //
            // LabelVendor
            //
            this.LabelVendor.AutoSize = true;
            this.LabelVendor.Location = new System.Drawing.Point(12, 135);
            this.LabelVendor.Name = "LabelVendor";
            this.LabelVendor.Size = new System.Drawing.Size(100, 13);
            this.LabelVendor.TabIndex = 4;
            this.LabelVendor.Text = "LabelVendor";
            //
            // LabelDescrition
            //
            this.LabelDescrition.AutoSize = true;
            this.LabelDescrition.Location = new System.Drawing.Point(12, 155);
            this.LabelDescrition.Name = "LabelDescrition";
            this.LabelDescrition.Size = new System.Drawing.Size(100, 13);
            this.LabelDescrition.TabIndex = 5;
            this.LabelDescrition.Text = "LabelDescrition";
            //
            // LabelFirmware
            //
            this.LabelFirmware.AutoSize = true;
            this.LabelFirmware.Location = new System.Drawing.Point(12, 175);
            this.LabelFirmware.Name = "LabelFirmware";
            this.LabelFirmware.Size = new System.Drawing.Size(100, 13);
            this.LabelFirmware.TabIndex = 6;
            this.LabelFirmware.Text = "LabelFirmware";
            //
            // LabelSCPI
            //
            this.LabelSCPI.AutoSize = true;
            this.LabelSCPI.Location = new System.Drawing.Point(12, 195);
            this.LabelSCPI.Name = "LabelSCPI";
            this.LabelSCPI.Size = new System.Drawing.Size(100, 13);
            this.LabelSCPI.TabIndex = 7;
            this.LabelSCPI.Text = "LabelSCPI";
            //
            // LabelSerielNo
            //
            this.LabelSerielNo.AutoSize = true;
            this.LabelSerielNo.Location = new System.Drawing.Point(12, 215);
            this.LabelSerielNo.Name = "LabelSerielNo";
            this.LabelSerielNo.Size = new System.Drawing.Size(100, 13);
            this.LabelSerielNo.TabIndex = 8;
            this.LabelSerielNo.Text = "LabelSerielNo";
            //
            // LabelSelfTest
            //
            this.LabelSelfTest.AutoSize = true;
            this.LabelSelfTest.Location = new System.Drawing.Point(12, 235);
            this.LabelSelfTest.Name = "LabelSelfTest";
            this.LabelSelfTest.Size = new System.Drawing.Size(100, 13);
            this.LabelSelfTest.TabIndex = 9;
            this.LabelSelfTest.Text = "LabelSelfTest";
            //
            // TimerDCV
            //
            this.TimerDCV.Interval = 500;
            this.TimerDCV.Tick += new System.EventHandler(this.GetDCV);
            //
            // FormAgilent
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 265);
            this.Controls.Add(this.LabelDCV);
            this.Controls.Add(this.TextBoxDCV);
            this.Controls.Add(this.ButtonGetDCV);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.LabelVendor);
            this.Controls.Add(this.LabelDescrition);
            this.Controls.Add(this.LabelFirmware);
            this.Controls.Add(this.LabelSCPI);
            this.Controls.Add(this.LabelSerielNo);
            this.Controls.Add(this.LabelSelfTest);
            this.Name = "FormAgilent";
            this.Text = "Agilent multimeter";
            this.Load += new System.EventHandler(this.FormAgilent_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAgilent_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
