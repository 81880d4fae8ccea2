using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormMainScorpion : System.Windows.Forms.Form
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

        internal System.Windows.Forms.RichTextBox RichTextLog;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.RichTextLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            //
            // RichTextLog
            //
            this.RichTextLog.Location = new System.Drawing.Point(12, 12);
            this.RichTextLog.Name = "RichTextLog";
            this.RichTextLog.ReadOnly = true;
            this.RichTextLog.Size = new System.Drawing.Size(560, 410);
            this.RichTextLog.TabIndex = 0;
            this.RichTextLog.Text = "";
            //
            // FormMainScorpion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 434);
            this.Controls.Add(this.RichTextLog);
            this.Name = "FormMainScorpion";
            this.Text = "Calibration station";
            this.ResumeLayout(false);
        }
    }
}
