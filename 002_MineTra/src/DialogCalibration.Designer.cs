using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class DialogCalibration : System.Windows.Forms.Form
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

        internal System.Windows.Forms.Label LabelHARTSerialNumber;
        internal System.Windows.Forms.TextBox TextBox_PC_0605;
        internal System.Windows.Forms.CheckBox CheckBoxUpdateHARTSerialNumber;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Button Cancel_Button;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LabelHARTSerialNumber = new System.Windows.Forms.Label();
            this.TextBox_PC_0605 = new System.Windows.Forms.TextBox();
            this.CheckBoxUpdateHARTSerialNumber = new System.Windows.Forms.CheckBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // CheckBoxUpdateHARTSerialNumber
            //
            this.CheckBoxUpdateHARTSerialNumber.AutoSize = true;
            this.CheckBoxUpdateHARTSerialNumber.Checked = true;
            this.CheckBoxUpdateHARTSerialNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxUpdateHARTSerialNumber.Location = new System.Drawing.Point(15, 15);
            this.CheckBoxUpdateHARTSerialNumber.Name = "CheckBoxUpdateHARTSerialNumber";
            this.CheckBoxUpdateHARTSerialNumber.Size = new System.Drawing.Size(200, 17);
            this.CheckBoxUpdateHARTSerialNumber.TabIndex = 0;
            this.CheckBoxUpdateHARTSerialNumber.Text = "New HART serial number";
            this.CheckBoxUpdateHARTSerialNumber.UseVisualStyleBackColor = true;
            this.CheckBoxUpdateHARTSerialNumber.CheckedChanged += new System.EventHandler(this.CheckBoxUpdateHARTSerialNumber_CheckedChanged);
            //
            // LabelHARTSerialNumber
            //
            this.LabelHARTSerialNumber.AutoSize = true;
            this.LabelHARTSerialNumber.Location = new System.Drawing.Point(12, 45);
            this.LabelHARTSerialNumber.Name = "LabelHARTSerialNumber";
            this.LabelHARTSerialNumber.Size = new System.Drawing.Size(140, 13);
            this.LabelHARTSerialNumber.TabIndex = 1;
            this.LabelHARTSerialNumber.Text = "HART serial number (P0605)";
            //
            // TextBox_PC_0605
            //
            this.TextBox_PC_0605.Location = new System.Drawing.Point(170, 42);
            this.TextBox_PC_0605.Name = "TextBox_PC_0605";
            this.TextBox_PC_0605.Size = new System.Drawing.Size(110, 20);
            this.TextBox_PC_0605.TabIndex = 2;
            //
            // OK_Button
            //
            this.OK_Button.Location = new System.Drawing.Point(124, 80);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            //
            // Cancel_Button
            //
            this.Cancel_Button.Location = new System.Drawing.Point(205, 80);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_Button.TabIndex = 4;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            //
            // DialogCalibration
            //
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(294, 115);
            this.Controls.Add(this.CheckBoxUpdateHARTSerialNumber);
            this.Controls.Add(this.LabelHARTSerialNumber);
            this.Controls.Add(this.TextBox_PC_0605);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogCalibration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration";
            this.Load += new System.EventHandler(this.DialogCalibration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
