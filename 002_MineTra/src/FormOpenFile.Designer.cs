namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormOpenFile : System.Windows.Forms.Form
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
			this.RichTextBoxOpenFile = new System.Windows.Forms.RichTextBox();
			this.ButtonOpenFile = new System.Windows.Forms.Button();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			//
			// RichTextBoxOpenFile
			//
			this.RichTextBoxOpenFile.Location = new System.Drawing.Point(12, 12);
			this.RichTextBoxOpenFile.Name = "RichTextBoxOpenFile";
			this.RichTextBoxOpenFile.Size = new System.Drawing.Size(560, 380);
			this.RichTextBoxOpenFile.Text = "";
			//
			// ButtonOpenFile
			//
			this.ButtonOpenFile.Location = new System.Drawing.Point(416, 400);
			this.ButtonOpenFile.Name = "ButtonOpenFile";
			this.ButtonOpenFile.Size = new System.Drawing.Size(75, 23);
			this.ButtonOpenFile.Text = "Open";
			this.ButtonOpenFile.Click += new System.EventHandler(this.ButtonOpenFile_Click);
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
			// FormOpenFile
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 436);
			this.Controls.Add(this.RichTextBoxOpenFile);
			this.Controls.Add(this.ButtonOpenFile);
			this.Controls.Add(this.ButtonClose);
			this.Name = "FormOpenFile";
			this.Text = "Open file";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.RichTextBox RichTextBoxOpenFile;
		internal System.Windows.Forms.Button ButtonOpenFile;
		internal System.Windows.Forms.Button ButtonClose;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
	}
}
