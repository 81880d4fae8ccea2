namespace MineTra
{
	public class FormManuelAddComport : System.Windows.Forms.Form
	{
		public FormManuelAddComport()
		{
			this.InitializeComponent();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			string name = Microsoft.Win32.Registry.CurrentUser.Name + "\\SOFTWARE\\Symeza\\ManualComPort";
			string text = this.comboBoxComPorts.Text;
			if (text == "Select ICON COM port")
			{
				return;
			}
			Microsoft.Win32.Registry.SetValue(name, "ComPort", text);
			this.Dispose();
		}

		private void FormManuelAddComport_Load(object sender, System.EventArgs e)
		{
			string text = "";
			text = Microsoft.Win32.Registry.CurrentUser.Name + "\\SOFTWARE\\Symeza\\ManualComPort";
			bool flag = Microsoft.Win32.Registry.GetValue(text, "Init", "false") == null;
			if (flag)
			{
				Microsoft.Win32.Registry.SetValue(text, "Init", "true");
				Microsoft.Win32.Registry.SetValue(text, "ComPort", "none");
				string value = (string)Microsoft.Win32.Registry.GetValue(text, "ComPort", "none");
			}
			else
			{
				string value2 = (string)Microsoft.Win32.Registry.GetValue(text, "ComPort", "none");
			}
			this.FlowLayoutSerialPorts.Controls.Clear();
			for (int i = 0; i <= new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames.Count - 1; i++)
			{
				System.Windows.Forms.Button button = new System.Windows.Forms.Button();
				button.Text = "123" + new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[i];
				button.Height = 72;
				button.Width = 72;
				this.FlowLayoutSerialPorts.Controls.Add(button);
			}
			this.comboBoxComPorts.Items.Clear();
			for (int j = 0; j <= new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames.Count - 1; j++)
			{
				this.comboBoxComPorts.Items.Add(new Microsoft.VisualBasic.Devices.Computer().Ports.SerialPortNames[j]);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormManuelAddComport));
			buttonCancel = new System.Windows.Forms.Button();
			buttonOk = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			comboBoxComPorts = new System.Windows.Forms.ComboBox();
			FlowLayoutSerialPorts = new System.Windows.Forms.FlowLayoutPanel();
			SuspendLayout();
			buttonCancel.Location = new System.Drawing.Point(435, 292);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(75, 23);
			buttonCancel.TabIndex = 0;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonOk.Location = new System.Drawing.Point(516, 292);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(75, 23);
			buttonOk.TabIndex = 1;
			buttonOk.Text = "Ok";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += new System.EventHandler(buttonOk_Click);
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(22, 11);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(306, 26);
			label1.TabIndex = 2;
			label1.Text = "MineTra can not locate which COM port ICON is connected to, \r\nplease select COM port maually";
			comboBoxComPorts.FormattingEnabled = true;
			comboBoxComPorts.Location = new System.Drawing.Point(25, 53);
			comboBoxComPorts.Name = "comboBoxComPorts";
			comboBoxComPorts.Size = new System.Drawing.Size(135, 21);
			comboBoxComPorts.TabIndex = 3;
			comboBoxComPorts.Text = "Select ICON COM port";
			FlowLayoutSerialPorts.Location = new System.Drawing.Point(12, 80);
			FlowLayoutSerialPorts.Name = "FlowLayoutSerialPorts";
			FlowLayoutSerialPorts.Size = new System.Drawing.Size(579, 206);
			FlowLayoutSerialPorts.TabIndex = 4;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(603, 327);
			base.Controls.Add(FlowLayoutSerialPorts);
			base.Controls.Add(comboBoxComPorts);
			base.Controls.Add(label1);
			base.Controls.Add(buttonOk);
			base.Controls.Add(buttonCancel);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormManuelAddComport";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Select ICON Comport";
			base.Load += new System.EventHandler(FormManuelAddComport_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.Button buttonOk;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.ComboBox comboBoxComPorts;

		private System.Windows.Forms.FlowLayoutPanel FlowLayoutSerialPorts;
	}
}
