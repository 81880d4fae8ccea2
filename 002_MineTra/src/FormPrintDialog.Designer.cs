using System.Diagnostics;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormPrintDialog : System.Windows.Forms.Form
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
			this.GroupBoxPrint = new System.Windows.Forms.GroupBox();
			this.RadioButtonDevice = new System.Windows.Forms.RadioButton();
			this.RadioButtonScreen = new System.Windows.Forms.RadioButton();
			this.LabelPrintLabelSerialNumber = new System.Windows.Forms.Label();
			this.TextBoxPrintLabelSerialNumber = new System.Windows.Forms.TextBox();
			this.TextBoxPrintReady = new System.Windows.Forms.TextBox();
			this.ButtonPrint = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.GroupBoxPrint.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxPrint
			// 
			this.GroupBoxPrint.Location = new System.Drawing.Point(12, 12);
			this.GroupBoxPrint.Name = "GroupBoxPrint";
			this.GroupBoxPrint.Size = new System.Drawing.Size(300, 80);
			this.GroupBoxPrint.Text = "Print";
			// 
			// RadioButtonDevice
			// 
			this.RadioButtonDevice.Location = new System.Drawing.Point(12, 22);
			this.RadioButtonDevice.Name = "RadioButtonDevice";
			this.RadioButtonDevice.Size = new System.Drawing.Size(270, 20);
			this.RadioButtonDevice.Text = "Values read from the transmitter";
			this.RadioButtonDevice.Checked = true;
			this.RadioButtonDevice.TabStop = true;
			// 
			// RadioButtonScreen
			// 
			this.RadioButtonScreen.Location = new System.Drawing.Point(12, 48);
			this.RadioButtonScreen.Name = "RadioButtonScreen";
			this.RadioButtonScreen.Size = new System.Drawing.Size(270, 20);
			this.RadioButtonScreen.Text = "Values on the screen";
			// 
			// LabelPrintLabelSerialNumber
			// 
			this.LabelPrintLabelSerialNumber.Location = new System.Drawing.Point(12, 103);
			this.LabelPrintLabelSerialNumber.Name = "LabelPrintLabelSerialNumber";
			this.LabelPrintLabelSerialNumber.Size = new System.Drawing.Size(120, 20);
			this.LabelPrintLabelSerialNumber.Text = "Serial number (label)";
			// 
			// TextBoxPrintLabelSerialNumber
			// 
			this.TextBoxPrintLabelSerialNumber.Location = new System.Drawing.Point(140, 100);
			this.TextBoxPrintLabelSerialNumber.Name = "TextBoxPrintLabelSerialNumber";
			this.TextBoxPrintLabelSerialNumber.Size = new System.Drawing.Size(172, 20);
			// 
			// TextBoxPrintReady
			// 
			this.TextBoxPrintReady.Location = new System.Drawing.Point(12, 130);
			this.TextBoxPrintReady.Name = "TextBoxPrintReady";
			this.TextBoxPrintReady.Size = new System.Drawing.Size(60, 20);
			this.TextBoxPrintReady.Text = "False";
			this.TextBoxPrintReady.Visible = false;
			// 
			// ButtonPrint
			// 
			this.ButtonPrint.Location = new System.Drawing.Point(140, 130);
			this.ButtonPrint.Name = "ButtonPrint";
			this.ButtonPrint.Size = new System.Drawing.Size(84, 28);
			this.ButtonPrint.Text = "Print";
			this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Location = new System.Drawing.Point(228, 130);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.GroupBoxPrint.Controls.Add(this.RadioButtonDevice);
			this.GroupBoxPrint.Controls.Add(this.RadioButtonScreen);
			// 
			// FormPrintDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(326, 170);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormPrintDialog";
			this.Text = "Print";
			this.Controls.Add(this.GroupBoxPrint);
			this.Controls.Add(this.LabelPrintLabelSerialNumber);
			this.Controls.Add(this.TextBoxPrintLabelSerialNumber);
			this.Controls.Add(this.TextBoxPrintReady);
			this.Controls.Add(this.ButtonPrint);
			this.Controls.Add(this.ButtonCancel);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPrintDialog_FormClosing);
			this.GroupBoxPrint.ResumeLayout(false);
			this.GroupBoxPrint.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.GroupBox GroupBoxPrint;
		internal System.Windows.Forms.RadioButton RadioButtonDevice;
		internal System.Windows.Forms.RadioButton RadioButtonScreen;
		internal System.Windows.Forms.Label LabelPrintLabelSerialNumber;
		internal System.Windows.Forms.TextBox TextBoxPrintLabelSerialNumber;
		internal System.Windows.Forms.TextBox TextBoxPrintReady;
		internal System.Windows.Forms.Button ButtonPrint;
		internal System.Windows.Forms.Button ButtonCancel;
	}
}
