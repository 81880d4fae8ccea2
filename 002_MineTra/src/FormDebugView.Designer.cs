using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormDebugView : System.Windows.Forms.Form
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

        internal System.Windows.Forms.RichTextBox RichTextBoxAnswer;
        internal System.Windows.Forms.Button ButtonClear;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.RichTextBoxAnswer = new System.Windows.Forms.RichTextBox();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // RichTextBoxAnswer
            //
            this.RichTextBoxAnswer.Location = new System.Drawing.Point(12, 12);
            this.RichTextBoxAnswer.Name = "RichTextBoxAnswer";
            this.RichTextBoxAnswer.Size = new System.Drawing.Size(560, 380);
            this.RichTextBoxAnswer.TabIndex = 0;
            this.RichTextBoxAnswer.Text = "";
            this.RichTextBoxAnswer.WordWrap = false;
            //
            // ButtonClear
            //
            this.ButtonClear.Location = new System.Drawing.Point(12, 400);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(100, 25);
            this.ButtonClear.TabIndex = 1;
            this.ButtonClear.Text = "Clear";
            this.ButtonClear.UseVisualStyleBackColor = true;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            //
            // FormDebugView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 437);
            this.Controls.Add(this.RichTextBoxAnswer);
            this.Controls.Add(this.ButtonClear);
            this.Name = "FormDebugView";
            this.Text = "Communication View";
            this.ResumeLayout(false);
        }
    }
}
