namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormSaveFile : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RichTextBoxSave = new System.Windows.Forms.RichTextBox();
			this.ButtonSave = new System.Windows.Forms.Button();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			//
			// RichTextBoxSave
			//
			this.RichTextBoxSave.Location = new System.Drawing.Point(12, 12);
			this.RichTextBoxSave.Name = "RichTextBoxSave";
			this.RichTextBoxSave.Size = new System.Drawing.Size(560, 380);
			this.RichTextBoxSave.Text = "";
			//
			// ButtonSave
			//
			this.ButtonSave.Location = new System.Drawing.Point(416, 400);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(75, 23);
			this.ButtonSave.Text = "Save";
			this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			//
			// ButtonClose
			//
			this.ButtonClose.Location = new System.Drawing.Point(497, 400);
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.Size = new System.Drawing.Size(75, 23);
			this.ButtonClose.Text = "Close";
			this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
			//
			// container contents
			//
			//
			// FormSaveFile
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 436);
			this.Controls.Add(this.RichTextBoxSave);
			this.Controls.Add(this.ButtonSave);
			this.Controls.Add(this.ButtonClose);
			this.Name = "FormSaveFile";
			this.Text = "Save file";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.RichTextBox RichTextBoxSave;
		internal System.Windows.Forms.Button ButtonSave;
		internal System.Windows.Forms.Button ButtonClose;
		internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
	}
}
