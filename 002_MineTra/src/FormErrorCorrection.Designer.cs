namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormErrorCorrection : System.Windows.Forms.Form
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
			this.GroupBoxChannel1 = new System.Windows.Forms.GroupBox();
			this.LabelCh1MaxReference = new System.Windows.Forms.Label();
			this.TextBoxCh1MaxReference = new System.Windows.Forms.TextBox();
			this.LabelCh1MaxMeasured = new System.Windows.Forms.Label();
			this.TextBoxCh1MaxMeasured = new System.Windows.Forms.TextBox();
			this.LabelCh1MinReference = new System.Windows.Forms.Label();
			this.TextBoxCh1MinReference = new System.Windows.Forms.TextBox();
			this.LabelCh1MinMeasured = new System.Windows.Forms.Label();
			this.TextBoxCh1MinMeasured = new System.Windows.Forms.TextBox();
			this.GroupBoxChannel2 = new System.Windows.Forms.GroupBox();
			this.LabelCh2MaxReference = new System.Windows.Forms.Label();
			this.TextBoxCh2MaxReference = new System.Windows.Forms.TextBox();
			this.LabelCh2MaxMeasured = new System.Windows.Forms.Label();
			this.TextBoxCh2MaxMeasured = new System.Windows.Forms.TextBox();
			this.LabelCh2MinReference = new System.Windows.Forms.Label();
			this.TextBoxCh2MinReference = new System.Windows.Forms.TextBox();
			this.LabelCh2MinMeasured = new System.Windows.Forms.Label();
			this.TextBoxCh2MinMeasured = new System.Windows.Forms.TextBox();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.GroupBoxChannel1.SuspendLayout();
			this.GroupBoxChannel2.SuspendLayout();
			this.SuspendLayout();
			//
			// GroupBoxChannel1
			//
			this.GroupBoxChannel1.Location = new System.Drawing.Point(12, 12);
			this.GroupBoxChannel1.Name = "GroupBoxChannel1";
			this.GroupBoxChannel1.Size = new System.Drawing.Size(250, 128);
			this.GroupBoxChannel1.TabStop = false;
			this.GroupBoxChannel1.Text = "Channel 1";
			//
			// LabelCh1MaxReference
			//
			this.LabelCh1MaxReference.AutoSize = true;
			this.LabelCh1MaxReference.Location = new System.Drawing.Point(10, 22);
			this.LabelCh1MaxReference.Name = "LabelCh1MaxReference";
			this.LabelCh1MaxReference.Size = new System.Drawing.Size(110, 13);
			this.LabelCh1MaxReference.Text = "Max reference";
			//
			// TextBoxCh1MaxReference
			//
			this.TextBoxCh1MaxReference.Location = new System.Drawing.Point(130, 18);
			this.TextBoxCh1MaxReference.Name = "TextBoxCh1MaxReference";
			this.TextBoxCh1MaxReference.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1MaxMeasured
			//
			this.LabelCh1MaxMeasured.AutoSize = true;
			this.LabelCh1MaxMeasured.Location = new System.Drawing.Point(10, 48);
			this.LabelCh1MaxMeasured.Name = "LabelCh1MaxMeasured";
			this.LabelCh1MaxMeasured.Size = new System.Drawing.Size(110, 13);
			this.LabelCh1MaxMeasured.Text = "Max measured";
			//
			// TextBoxCh1MaxMeasured
			//
			this.TextBoxCh1MaxMeasured.Location = new System.Drawing.Point(130, 44);
			this.TextBoxCh1MaxMeasured.Name = "TextBoxCh1MaxMeasured";
			this.TextBoxCh1MaxMeasured.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1MinReference
			//
			this.LabelCh1MinReference.AutoSize = true;
			this.LabelCh1MinReference.Location = new System.Drawing.Point(10, 74);
			this.LabelCh1MinReference.Name = "LabelCh1MinReference";
			this.LabelCh1MinReference.Size = new System.Drawing.Size(110, 13);
			this.LabelCh1MinReference.Text = "Min reference";
			//
			// TextBoxCh1MinReference
			//
			this.TextBoxCh1MinReference.Location = new System.Drawing.Point(130, 70);
			this.TextBoxCh1MinReference.Name = "TextBoxCh1MinReference";
			this.TextBoxCh1MinReference.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh1MinMeasured
			//
			this.LabelCh1MinMeasured.AutoSize = true;
			this.LabelCh1MinMeasured.Location = new System.Drawing.Point(10, 100);
			this.LabelCh1MinMeasured.Name = "LabelCh1MinMeasured";
			this.LabelCh1MinMeasured.Size = new System.Drawing.Size(110, 13);
			this.LabelCh1MinMeasured.Text = "Min measured";
			//
			// TextBoxCh1MinMeasured
			//
			this.TextBoxCh1MinMeasured.Location = new System.Drawing.Point(130, 96);
			this.TextBoxCh1MinMeasured.Name = "TextBoxCh1MinMeasured";
			this.TextBoxCh1MinMeasured.Size = new System.Drawing.Size(110, 20);
			//
			// GroupBoxChannel2
			//
			this.GroupBoxChannel2.Location = new System.Drawing.Point(270, 12);
			this.GroupBoxChannel2.Name = "GroupBoxChannel2";
			this.GroupBoxChannel2.Size = new System.Drawing.Size(250, 128);
			this.GroupBoxChannel2.TabStop = false;
			this.GroupBoxChannel2.Text = "Channel 2";
			//
			// LabelCh2MaxReference
			//
			this.LabelCh2MaxReference.AutoSize = true;
			this.LabelCh2MaxReference.Location = new System.Drawing.Point(10, 22);
			this.LabelCh2MaxReference.Name = "LabelCh2MaxReference";
			this.LabelCh2MaxReference.Size = new System.Drawing.Size(110, 13);
			this.LabelCh2MaxReference.Text = "Max reference";
			//
			// TextBoxCh2MaxReference
			//
			this.TextBoxCh2MaxReference.Location = new System.Drawing.Point(130, 18);
			this.TextBoxCh2MaxReference.Name = "TextBoxCh2MaxReference";
			this.TextBoxCh2MaxReference.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MaxMeasured
			//
			this.LabelCh2MaxMeasured.AutoSize = true;
			this.LabelCh2MaxMeasured.Location = new System.Drawing.Point(10, 48);
			this.LabelCh2MaxMeasured.Name = "LabelCh2MaxMeasured";
			this.LabelCh2MaxMeasured.Size = new System.Drawing.Size(110, 13);
			this.LabelCh2MaxMeasured.Text = "Max measured";
			//
			// TextBoxCh2MaxMeasured
			//
			this.TextBoxCh2MaxMeasured.Location = new System.Drawing.Point(130, 44);
			this.TextBoxCh2MaxMeasured.Name = "TextBoxCh2MaxMeasured";
			this.TextBoxCh2MaxMeasured.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MinReference
			//
			this.LabelCh2MinReference.AutoSize = true;
			this.LabelCh2MinReference.Location = new System.Drawing.Point(10, 74);
			this.LabelCh2MinReference.Name = "LabelCh2MinReference";
			this.LabelCh2MinReference.Size = new System.Drawing.Size(110, 13);
			this.LabelCh2MinReference.Text = "Min reference";
			//
			// TextBoxCh2MinReference
			//
			this.TextBoxCh2MinReference.Location = new System.Drawing.Point(130, 70);
			this.TextBoxCh2MinReference.Name = "TextBoxCh2MinReference";
			this.TextBoxCh2MinReference.Size = new System.Drawing.Size(110, 20);
			//
			// LabelCh2MinMeasured
			//
			this.LabelCh2MinMeasured.AutoSize = true;
			this.LabelCh2MinMeasured.Location = new System.Drawing.Point(10, 100);
			this.LabelCh2MinMeasured.Name = "LabelCh2MinMeasured";
			this.LabelCh2MinMeasured.Size = new System.Drawing.Size(110, 13);
			this.LabelCh2MinMeasured.Text = "Min measured";
			//
			// TextBoxCh2MinMeasured
			//
			this.TextBoxCh2MinMeasured.Location = new System.Drawing.Point(130, 96);
			this.TextBoxCh2MinMeasured.Name = "TextBoxCh2MinMeasured";
			this.TextBoxCh2MinMeasured.Size = new System.Drawing.Size(110, 20);
			//
			// ButtonOK
			//
			this.ButtonOK.Location = new System.Drawing.Point(364, 150);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Location = new System.Drawing.Point(445, 150);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			//
			// container contents
			//
			this.GroupBoxChannel1.Controls.Add(this.LabelCh1MaxReference);
			this.GroupBoxChannel1.Controls.Add(this.TextBoxCh1MaxReference);
			this.GroupBoxChannel1.Controls.Add(this.LabelCh1MaxMeasured);
			this.GroupBoxChannel1.Controls.Add(this.TextBoxCh1MaxMeasured);
			this.GroupBoxChannel1.Controls.Add(this.LabelCh1MinReference);
			this.GroupBoxChannel1.Controls.Add(this.TextBoxCh1MinReference);
			this.GroupBoxChannel1.Controls.Add(this.LabelCh1MinMeasured);
			this.GroupBoxChannel1.Controls.Add(this.TextBoxCh1MinMeasured);
			this.GroupBoxChannel2.Controls.Add(this.LabelCh2MaxReference);
			this.GroupBoxChannel2.Controls.Add(this.TextBoxCh2MaxReference);
			this.GroupBoxChannel2.Controls.Add(this.LabelCh2MaxMeasured);
			this.GroupBoxChannel2.Controls.Add(this.TextBoxCh2MaxMeasured);
			this.GroupBoxChannel2.Controls.Add(this.LabelCh2MinReference);
			this.GroupBoxChannel2.Controls.Add(this.TextBoxCh2MinReference);
			this.GroupBoxChannel2.Controls.Add(this.LabelCh2MinMeasured);
			this.GroupBoxChannel2.Controls.Add(this.TextBoxCh2MinMeasured);
			//
			// FormErrorCorrection
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 186);
			this.Controls.Add(this.GroupBoxChannel1);
			this.Controls.Add(this.GroupBoxChannel2);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.Name = "FormErrorCorrection";
			this.Text = "Error correction";
			this.VisibleChanged += new System.EventHandler(this.FormErrorCorrection_VisibleChanged);
			this.GroupBoxChannel2.ResumeLayout(false);
			this.GroupBoxChannel2.PerformLayout();
			this.GroupBoxChannel1.ResumeLayout(false);
			this.GroupBoxChannel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.GroupBox GroupBoxChannel1;
		internal System.Windows.Forms.Label LabelCh1MaxReference;
		internal System.Windows.Forms.TextBox TextBoxCh1MaxReference;
		internal System.Windows.Forms.Label LabelCh1MaxMeasured;
		internal System.Windows.Forms.TextBox TextBoxCh1MaxMeasured;
		internal System.Windows.Forms.Label LabelCh1MinReference;
		internal System.Windows.Forms.TextBox TextBoxCh1MinReference;
		internal System.Windows.Forms.Label LabelCh1MinMeasured;
		internal System.Windows.Forms.TextBox TextBoxCh1MinMeasured;
		internal System.Windows.Forms.GroupBox GroupBoxChannel2;
		internal System.Windows.Forms.Label LabelCh2MaxReference;
		internal System.Windows.Forms.TextBox TextBoxCh2MaxReference;
		internal System.Windows.Forms.Label LabelCh2MaxMeasured;
		internal System.Windows.Forms.TextBox TextBoxCh2MaxMeasured;
		internal System.Windows.Forms.Label LabelCh2MinReference;
		internal System.Windows.Forms.TextBox TextBoxCh2MinReference;
		internal System.Windows.Forms.Label LabelCh2MinMeasured;
		internal System.Windows.Forms.TextBox TextBoxCh2MinMeasured;
		internal System.Windows.Forms.Button ButtonOK;
		internal System.Windows.Forms.Button ButtonCancel;
	}
}
