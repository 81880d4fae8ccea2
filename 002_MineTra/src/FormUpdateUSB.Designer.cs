namespace MineTra
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormUpdateUSB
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
			this.components = new System.ComponentModel.Container();
			this.LabelStatus = new System.Windows.Forms.Label();
			this.TextBoxStatus = new System.Windows.Forms.TextBox();
			this.ProgressBarDownLoad = new System.Windows.Forms.ProgressBar();
			this.ButtonStart = new System.Windows.Forms.Button();
			this.ButtonContinue = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.TimerStatus = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			//LabelStatus
			//
			this.LabelStatus.Location = new System.Drawing.Point(12, 15);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new System.Drawing.Size(60, 20);
			this.LabelStatus.TabIndex = 0;
			this.LabelStatus.Text = "Status";
			//
			//TextBoxStatus
			//
			this.TextBoxStatus.Location = new System.Drawing.Point(78, 12);
			this.TextBoxStatus.Name = "TextBoxStatus";
			this.TextBoxStatus.ReadOnly = true;
			this.TextBoxStatus.Size = new System.Drawing.Size(330, 20);
			this.TextBoxStatus.TabIndex = 1;
			//
			//ProgressBarDownLoad
			//
			this.ProgressBarDownLoad.Location = new System.Drawing.Point(12, 44);
			this.ProgressBarDownLoad.Name = "ProgressBarDownLoad";
			this.ProgressBarDownLoad.Size = new System.Drawing.Size(396, 20);
			this.ProgressBarDownLoad.TabIndex = 2;
			//
			//ButtonStart
			//
			this.ButtonStart.Location = new System.Drawing.Point(12, 76);
			this.ButtonStart.Name = "ButtonStart";
			this.ButtonStart.Size = new System.Drawing.Size(93, 28);
			this.ButtonStart.TabIndex = 3;
			this.ButtonStart.Text = "Update USB";
			this.ButtonStart.UseVisualStyleBackColor = true;
			this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
			//
			//ButtonContinue
			//
			this.ButtonContinue.Enabled = false;
			this.ButtonContinue.Location = new System.Drawing.Point(113, 76);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(93, 28);
			this.ButtonContinue.TabIndex = 4;
			this.ButtonContinue.Text = "Continue";
			this.ButtonContinue.UseVisualStyleBackColor = true;
			this.ButtonContinue.Click += new System.EventHandler(this.ButtonContinue_Click);
			//
			//ButtonCancel
			//
			this.ButtonCancel.Enabled = false;
			this.ButtonCancel.Location = new System.Drawing.Point(214, 76);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(93, 28);
			this.ButtonCancel.TabIndex = 5;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			//
			//ButtonClose
			//
			this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonClose.Location = new System.Drawing.Point(315, 76);
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.Size = new System.Drawing.Size(93, 28);
			this.ButtonClose.TabIndex = 6;
			this.ButtonClose.Text = "Close";
			this.ButtonClose.UseVisualStyleBackColor = true;
			//
			//TimerStatus
			//
			this.TimerStatus.Interval = 250;
			this.TimerStatus.Tick += new System.EventHandler(this.TimerStatus_Tick);
			//
			//FormUpdateUSB
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonClose;
			this.ClientSize = new System.Drawing.Size(420, 116);
			this.Controls.Add(this.LabelStatus);
			this.Controls.Add(this.TextBoxStatus);
			this.Controls.Add(this.ProgressBarDownLoad);
			this.Controls.Add(this.ButtonStart);
			this.Controls.Add(this.ButtonContinue);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpdateUSB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Update USB";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.Label LabelStatus;
		internal System.Windows.Forms.TextBox TextBoxStatus;
		internal System.Windows.Forms.ProgressBar ProgressBarDownLoad;
		internal System.Windows.Forms.Button ButtonStart;
		internal System.Windows.Forms.Button ButtonContinue;
		internal System.Windows.Forms.Button ButtonCancel;
		internal System.Windows.Forms.Button ButtonClose;
		internal System.Windows.Forms.Timer TimerStatus;
	}
}
