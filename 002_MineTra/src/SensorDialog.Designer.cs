namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class SensorDialog : System.Windows.Forms.Form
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
			this.ListBoxSensor = new System.Windows.Forms.ListBox();
			this.LabelPtX = new System.Windows.Forms.Label();
			this.NumericUpDownPtX = new System.Windows.Forms.NumericUpDown();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.NumericUpDownPtX.SuspendLayout();
			this.SuspendLayout();
			//
			// ListBoxSensor
			//
			this.ListBoxSensor.FormattingEnabled = true;
			this.ListBoxSensor.Location = new System.Drawing.Point(12, 12);
			this.ListBoxSensor.Name = "ListBoxSensor";
			this.ListBoxSensor.Size = new System.Drawing.Size(300, 290);
			this.ListBoxSensor.SelectedIndexChanged += new System.EventHandler(this.ListBoxSensor_SelectedIndexChanged);
			//
			// LabelPtX
			//
			this.LabelPtX.AutoSize = true;
			this.LabelPtX.Location = new System.Drawing.Point(12, 314);
			this.LabelPtX.Name = "LabelPtX";
			this.LabelPtX.Size = new System.Drawing.Size(120, 13);
			this.LabelPtX.Text = "PtX: X (Ω at 0 °C)";
			//
			// NumericUpDownPtX
			//
			this.NumericUpDownPtX.DecimalPlaces = 1;
			this.NumericUpDownPtX.Location = new System.Drawing.Point(150, 310);
			this.NumericUpDownPtX.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.NumericUpDownPtX.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.NumericUpDownPtX.Name = "NumericUpDownPtX";
			this.NumericUpDownPtX.Size = new System.Drawing.Size(80, 20);
			this.NumericUpDownPtX.Value = new decimal(new int[] {25, 0, 0, 0});
			this.NumericUpDownPtX.Enabled = false;
			//
			// ButtonOK
			//
			this.ButtonOK.Location = new System.Drawing.Point(156, 344);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Location = new System.Drawing.Point(237, 344);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			//
			// container contents
			//
			//
			// SensorDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 380);
			this.Controls.Add(this.ListBoxSensor);
			this.Controls.Add(this.LabelPtX);
			this.Controls.Add(this.NumericUpDownPtX);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.Name = "SensorDialog";
			this.Text = "Sensor";
			this.AcceptButton = this.ButtonOK;
			this.CancelButton = this.ButtonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SensorDialog_Load);
			this.NumericUpDownPtX.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.ListBox ListBoxSensor;
		internal System.Windows.Forms.Label LabelPtX;
		internal System.Windows.Forms.NumericUpDown NumericUpDownPtX;
		internal System.Windows.Forms.Button ButtonOK;
		internal System.Windows.Forms.Button ButtonCancel;
	}
}
