using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormCalibrationError : System.Windows.Forms.Form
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

        internal System.Windows.Forms.Label LabelError;
        internal System.Windows.Forms.Button ButtonOK;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LabelError = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // LabelError
            //
            this.LabelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.LabelError.ForeColor = System.Drawing.Color.Red;
            this.LabelError.Location = new System.Drawing.Point(12, 20);
            this.LabelError.Name = "LabelError";
            this.LabelError.Size = new System.Drawing.Size(300, 30);
            this.LabelError.TabIndex = 0;
            this.LabelError.Text = "Calibration error";
            this.LabelError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ButtonOK
            //
            this.ButtonOK.Location = new System.Drawing.Point(122, 70);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 25);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            //
            // FormCalibrationError
            //
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 110);
            this.Controls.Add(this.LabelError);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalibrationError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calibration";
            this.ResumeLayout(false);
        }
    }
}
