using System.Diagnostics;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class StartCalibration201 : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.GroupBoxInstrument = new System.Windows.Forms.GroupBox();
			this.RadioButtonMartel = new System.Windows.Forms.RadioButton();
			this.RadioButtonAgilent33405 = new System.Windows.Forms.RadioButton();
			this.RadioButtonAgilent33410 = new System.Windows.Forms.RadioButton();
			this.ButtonStart = new System.Windows.Forms.Button();
			this.GroupBoxInstrument.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxInstrument
			// 
			this.GroupBoxInstrument.Location = new System.Drawing.Point(12, 12);
			this.GroupBoxInstrument.Name = "GroupBoxInstrument";
			this.GroupBoxInstrument.Size = new System.Drawing.Size(300, 110);
			this.GroupBoxInstrument.Text = "Calibrator / meter";
			// 
			// RadioButtonMartel
			// 
			this.RadioButtonMartel.Location = new System.Drawing.Point(12, 22);
			this.RadioButtonMartel.Name = "RadioButtonMartel";
			this.RadioButtonMartel.Size = new System.Drawing.Size(270, 20);
			this.RadioButtonMartel.Text = "Martel 3001";
			// 
			// RadioButtonAgilent33405
			// 
			this.RadioButtonAgilent33405.Location = new System.Drawing.Point(12, 48);
			this.RadioButtonAgilent33405.Name = "RadioButtonAgilent33405";
			this.RadioButtonAgilent33405.Size = new System.Drawing.Size(270, 20);
			this.RadioButtonAgilent33405.Text = "Agilent 34405A + Fluke 525A";
			// 
			// RadioButtonAgilent33410
			// 
			this.RadioButtonAgilent33410.Location = new System.Drawing.Point(12, 74);
			this.RadioButtonAgilent33410.Name = "RadioButtonAgilent33410";
			this.RadioButtonAgilent33410.Size = new System.Drawing.Size(270, 20);
			this.RadioButtonAgilent33410.Text = "Agilent 34410A + Fluke 525A";
			this.RadioButtonAgilent33410.Checked = true;
			this.RadioButtonAgilent33410.TabStop = true;
			// 
			// ButtonStart
			// 
			this.ButtonStart.Location = new System.Drawing.Point(12, 132);
			this.ButtonStart.Name = "ButtonStart";
			this.ButtonStart.Size = new System.Drawing.Size(300, 32);
			this.ButtonStart.Text = "Start calibration";
			this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
			this.GroupBoxInstrument.Controls.Add(this.RadioButtonMartel);
			this.GroupBoxInstrument.Controls.Add(this.RadioButtonAgilent33405);
			this.GroupBoxInstrument.Controls.Add(this.RadioButtonAgilent33410);
			// 
			// StartCalibration201
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(326, 176);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "StartCalibration201";
			this.Text = "Start calibration 201";
			this.Controls.Add(this.GroupBoxInstrument);
			this.Controls.Add(this.ButtonStart);
			this.GroupBoxInstrument.ResumeLayout(false);
			this.GroupBoxInstrument.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.GroupBox GroupBoxInstrument;
		internal System.Windows.Forms.RadioButton RadioButtonMartel;
		internal System.Windows.Forms.RadioButton RadioButtonAgilent33405;
		internal System.Windows.Forms.RadioButton RadioButtonAgilent33410;
		internal System.Windows.Forms.Button ButtonStart;
	}
}
