namespace MineTra
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormSelectGeneration_330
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
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.LabelQuestion = new System.Windows.Forms.Label();
			this.ButtonFirstGeneration = new System.Windows.Forms.Button();
			this.ButtonSecondGeneration = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//LabelQuestion
			//
			this.LabelQuestion.Location = new System.Drawing.Point(12, 12);
			this.LabelQuestion.Name = "LabelQuestion";
			this.LabelQuestion.Size = new System.Drawing.Size(376, 40);
			this.LabelQuestion.TabIndex = 0;
			this.LabelQuestion.Text = "Select the generation of the transmitter.";
			//
			//ButtonFirstGeneration
			//
			this.ButtonFirstGeneration.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonFirstGeneration.Location = new System.Drawing.Point(12, 60);
			this.ButtonFirstGeneration.Name = "ButtonFirstGeneration";
			this.ButtonFirstGeneration.Size = new System.Drawing.Size(120, 32);
			this.ButtonFirstGeneration.TabIndex = 1;
			this.ButtonFirstGeneration.Text = "First generation";
			this.ButtonFirstGeneration.UseVisualStyleBackColor = true;
			//
			//ButtonSecondGeneration
			//
			this.ButtonSecondGeneration.DialogResult = System.Windows.Forms.DialogResult.No;
			this.ButtonSecondGeneration.Location = new System.Drawing.Point(140, 60);
			this.ButtonSecondGeneration.Name = "ButtonSecondGeneration";
			this.ButtonSecondGeneration.Size = new System.Drawing.Size(120, 32);
			this.ButtonSecondGeneration.TabIndex = 2;
			this.ButtonSecondGeneration.Text = "G2 (second generation)";
			this.ButtonSecondGeneration.UseVisualStyleBackColor = true;
			//
			//ButtonCancel
			//
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(268, 60);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(120, 32);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			//
			//FormSelectGeneration_330
			//
			this.AcceptButton = this.ButtonSecondGeneration;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(400, 104);
			this.Controls.Add(this.LabelQuestion);
			this.Controls.Add(this.ButtonFirstGeneration);
			this.Controls.Add(this.ButtonSecondGeneration);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectGeneration_330";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Transmitter generation";
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.Label LabelQuestion;
		internal System.Windows.Forms.Button ButtonFirstGeneration;
		internal System.Windows.Forms.Button ButtonSecondGeneration;
		internal System.Windows.Forms.Button ButtonCancel;
	}
}
