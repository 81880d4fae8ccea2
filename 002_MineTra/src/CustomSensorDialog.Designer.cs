namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class CustomSensorDialog : System.Windows.Forms.Form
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
			this.GroupBoxInput = new System.Windows.Forms.GroupBox();
			this.RadioButtonTemperature = new System.Windows.Forms.RadioButton();
			this.RadioButtonOther = new System.Windows.Forms.RadioButton();
			this.LabelUnit = new System.Windows.Forms.Label();
			this.ComboBoxUnit = new System.Windows.Forms.ComboBox();
			this.GroupBoxOutput = new System.Windows.Forms.GroupBox();
			this.RadioButtonResistance = new System.Windows.Forms.RadioButton();
			this.RadioButtonVoltage = new System.Windows.Forms.RadioButton();
			this.GroupBoxLimits = new System.Windows.Forms.GroupBox();
			this.LabelMinimum = new System.Windows.Forms.Label();
			this.TextBoxMinLimit = new System.Windows.Forms.TextBox();
			this.TextBoxMinOutput = new System.Windows.Forms.TextBox();
			this.LabelMaximum = new System.Windows.Forms.Label();
			this.TextBoxMaxLimit = new System.Windows.Forms.TextBox();
			this.TextBoxMaxOutput = new System.Windows.Forms.TextBox();
			this.LabelLimitUnit = new System.Windows.Forms.Label();
			this.LabelOutputUnit = new System.Windows.Forms.Label();
			this.CheckBoxLinear = new System.Windows.Forms.CheckBox();
			this.DataGridViewPoints = new System.Windows.Forms.DataGridView();
			this.ColumnOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.GroupBoxInput.SuspendLayout();
			this.GroupBoxOutput.SuspendLayout();
			this.GroupBoxLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewPoints)).BeginInit();
			this.SuspendLayout();
			//
			// GroupBoxInput
			//
			this.GroupBoxInput.Location = new System.Drawing.Point(12, 12);
			this.GroupBoxInput.Name = "GroupBoxInput";
			this.GroupBoxInput.Size = new System.Drawing.Size(250, 76);
			this.GroupBoxInput.TabStop = false;
			this.GroupBoxInput.Text = "Input";
			//
			// RadioButtonTemperature
			//
			this.RadioButtonTemperature.AutoSize = true;
			this.RadioButtonTemperature.Checked = true;
			this.RadioButtonTemperature.Location = new System.Drawing.Point(10, 20);
			this.RadioButtonTemperature.Name = "RadioButtonTemperature";
			this.RadioButtonTemperature.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonTemperature.Text = "Temperature";
			this.RadioButtonTemperature.UseVisualStyleBackColor = true;
			this.RadioButtonTemperature.CheckedChanged += new System.EventHandler(this.RadioButtonTemperature_CheckedChanged);
			//
			// RadioButtonOther
			//
			this.RadioButtonOther.AutoSize = true;
			this.RadioButtonOther.Location = new System.Drawing.Point(120, 20);
			this.RadioButtonOther.Name = "RadioButtonOther";
			this.RadioButtonOther.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonOther.Text = "Other";
			this.RadioButtonOther.UseVisualStyleBackColor = true;
			this.RadioButtonOther.CheckedChanged += new System.EventHandler(this.RadioButtonTemperature_CheckedChanged);
			//
			// LabelUnit
			//
			this.LabelUnit.AutoSize = true;
			this.LabelUnit.Location = new System.Drawing.Point(10, 50);
			this.LabelUnit.Name = "LabelUnit";
			this.LabelUnit.Size = new System.Drawing.Size(40, 13);
			this.LabelUnit.Text = "Unit";
			//
			// ComboBoxUnit
			//
			this.ComboBoxUnit.FormattingEnabled = true;
			this.ComboBoxUnit.Location = new System.Drawing.Point(60, 46);
			this.ComboBoxUnit.Name = "ComboBoxUnit";
			this.ComboBoxUnit.Size = new System.Drawing.Size(180, 21);
			this.ComboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.RadioButtonTemperature_CheckedChanged);
			this.ComboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			//
			// GroupBoxOutput
			//
			this.GroupBoxOutput.Location = new System.Drawing.Point(270, 12);
			this.GroupBoxOutput.Name = "GroupBoxOutput";
			this.GroupBoxOutput.Size = new System.Drawing.Size(250, 76);
			this.GroupBoxOutput.TabStop = false;
			this.GroupBoxOutput.Text = "Sensor output";
			//
			// RadioButtonResistance
			//
			this.RadioButtonResistance.AutoSize = true;
			this.RadioButtonResistance.Checked = true;
			this.RadioButtonResistance.Location = new System.Drawing.Point(10, 20);
			this.RadioButtonResistance.Name = "RadioButtonResistance";
			this.RadioButtonResistance.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonResistance.Text = "Resistance (Ω)";
			this.RadioButtonResistance.UseVisualStyleBackColor = true;
			//
			// RadioButtonVoltage
			//
			this.RadioButtonVoltage.AutoSize = true;
			this.RadioButtonVoltage.Location = new System.Drawing.Point(120, 20);
			this.RadioButtonVoltage.Name = "RadioButtonVoltage";
			this.RadioButtonVoltage.Size = new System.Drawing.Size(100, 17);
			this.RadioButtonVoltage.Text = "Voltage (mV)";
			this.RadioButtonVoltage.UseVisualStyleBackColor = true;
			this.RadioButtonVoltage.CheckedChanged += new System.EventHandler(this.RadioButtonTemperature_CheckedChanged);
			//
			// GroupBoxLimits
			//
			this.GroupBoxLimits.Location = new System.Drawing.Point(12, 92);
			this.GroupBoxLimits.Name = "GroupBoxLimits";
			this.GroupBoxLimits.Size = new System.Drawing.Size(508, 76);
			this.GroupBoxLimits.TabStop = false;
			this.GroupBoxLimits.Text = "Measuring range and sensor output";
			//
			// LabelMinimum
			//
			this.LabelMinimum.AutoSize = true;
			this.LabelMinimum.Location = new System.Drawing.Point(10, 22);
			this.LabelMinimum.Name = "LabelMinimum";
			this.LabelMinimum.Size = new System.Drawing.Size(60, 13);
			this.LabelMinimum.Text = "Minimum";
			//
			// TextBoxMinLimit
			//
			this.TextBoxMinLimit.Location = new System.Drawing.Point(80, 18);
			this.TextBoxMinLimit.Name = "TextBoxMinLimit";
			this.TextBoxMinLimit.Size = new System.Drawing.Size(120, 20);
			//
			// TextBoxMinOutput
			//
			this.TextBoxMinOutput.Location = new System.Drawing.Point(260, 18);
			this.TextBoxMinOutput.Name = "TextBoxMinOutput";
			this.TextBoxMinOutput.Size = new System.Drawing.Size(120, 20);
			//
			// LabelMaximum
			//
			this.LabelMaximum.AutoSize = true;
			this.LabelMaximum.Location = new System.Drawing.Point(10, 48);
			this.LabelMaximum.Name = "LabelMaximum";
			this.LabelMaximum.Size = new System.Drawing.Size(60, 13);
			this.LabelMaximum.Text = "Maximum";
			//
			// TextBoxMaxLimit
			//
			this.TextBoxMaxLimit.Location = new System.Drawing.Point(80, 44);
			this.TextBoxMaxLimit.Name = "TextBoxMaxLimit";
			this.TextBoxMaxLimit.Size = new System.Drawing.Size(120, 20);
			//
			// TextBoxMaxOutput
			//
			this.TextBoxMaxOutput.Location = new System.Drawing.Point(260, 44);
			this.TextBoxMaxOutput.Name = "TextBoxMaxOutput";
			this.TextBoxMaxOutput.Size = new System.Drawing.Size(120, 20);
			//
			// LabelLimitUnit
			//
			this.LabelLimitUnit.AutoSize = true;
			this.LabelLimitUnit.Location = new System.Drawing.Point(206, 22);
			this.LabelLimitUnit.Name = "LabelLimitUnit";
			this.LabelLimitUnit.Size = new System.Drawing.Size(50, 13);
			this.LabelLimitUnit.Text = "°C";
			//
			// LabelOutputUnit
			//
			this.LabelOutputUnit.AutoSize = true;
			this.LabelOutputUnit.Location = new System.Drawing.Point(386, 22);
			this.LabelOutputUnit.Name = "LabelOutputUnit";
			this.LabelOutputUnit.Size = new System.Drawing.Size(50, 13);
			this.LabelOutputUnit.Text = "Ω";
			//
			// CheckBoxLinear
			//
			this.CheckBoxLinear.AutoSize = true;
			this.CheckBoxLinear.Location = new System.Drawing.Point(12, 176);
			this.CheckBoxLinear.Name = "CheckBoxLinear";
			this.CheckBoxLinear.Size = new System.Drawing.Size(200, 17);
			this.CheckBoxLinear.Text = "Linear between minimum and maximum";
			this.CheckBoxLinear.UseVisualStyleBackColor = true;
			this.CheckBoxLinear.CheckedChanged += new System.EventHandler(this.CheckBoxLinear_CheckedChanged);
			//
			// DataGridViewPoints
			//
			this.DataGridViewPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewPoints.Location = new System.Drawing.Point(12, 200);
			this.DataGridViewPoints.Name = "DataGridViewPoints";
			this.DataGridViewPoints.Size = new System.Drawing.Size(508, 240);
			//
			// ColumnOutput
			//
			this.ColumnOutput.HeaderText = "Sensor output";
			this.ColumnOutput.Name = "ColumnOutput";
			this.ColumnOutput.Width = 200;
			//
			// ColumnValue
			//
			this.ColumnValue.HeaderText = "Measured value";
			this.ColumnValue.Name = "ColumnValue";
			this.ColumnValue.Width = 200;
			this.DataGridViewPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.ColumnOutput, this.ColumnValue});
			//
			// ButtonOK
			//
			this.ButtonOK.Location = new System.Drawing.Point(364, 450);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Location = new System.Drawing.Point(445, 450);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			//
			// container contents
			//
			this.GroupBoxInput.Controls.Add(this.RadioButtonTemperature);
			this.GroupBoxInput.Controls.Add(this.RadioButtonOther);
			this.GroupBoxInput.Controls.Add(this.LabelUnit);
			this.GroupBoxInput.Controls.Add(this.ComboBoxUnit);
			this.GroupBoxOutput.Controls.Add(this.RadioButtonResistance);
			this.GroupBoxOutput.Controls.Add(this.RadioButtonVoltage);
			this.GroupBoxLimits.Controls.Add(this.LabelMinimum);
			this.GroupBoxLimits.Controls.Add(this.TextBoxMinLimit);
			this.GroupBoxLimits.Controls.Add(this.TextBoxMinOutput);
			this.GroupBoxLimits.Controls.Add(this.LabelMaximum);
			this.GroupBoxLimits.Controls.Add(this.TextBoxMaxLimit);
			this.GroupBoxLimits.Controls.Add(this.TextBoxMaxOutput);
			this.GroupBoxLimits.Controls.Add(this.LabelLimitUnit);
			this.GroupBoxLimits.Controls.Add(this.LabelOutputUnit);
			//
			// CustomSensorDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 486);
			this.Controls.Add(this.GroupBoxInput);
			this.Controls.Add(this.GroupBoxOutput);
			this.Controls.Add(this.GroupBoxLimits);
			this.Controls.Add(this.CheckBoxLinear);
			this.Controls.Add(this.DataGridViewPoints);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.Name = "CustomSensorDialog";
			this.Text = "Custom sensor";
			this.AcceptButton = this.ButtonOK;
			this.CancelButton = this.ButtonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CustomSensorDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewPoints)).EndInit();
			this.GroupBoxLimits.ResumeLayout(false);
			this.GroupBoxLimits.PerformLayout();
			this.GroupBoxOutput.ResumeLayout(false);
			this.GroupBoxOutput.PerformLayout();
			this.GroupBoxInput.ResumeLayout(false);
			this.GroupBoxInput.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.GroupBox GroupBoxInput;
		internal System.Windows.Forms.RadioButton RadioButtonTemperature;
		internal System.Windows.Forms.RadioButton RadioButtonOther;
		internal System.Windows.Forms.Label LabelUnit;
		internal System.Windows.Forms.ComboBox ComboBoxUnit;
		internal System.Windows.Forms.GroupBox GroupBoxOutput;
		internal System.Windows.Forms.RadioButton RadioButtonResistance;
		internal System.Windows.Forms.RadioButton RadioButtonVoltage;
		internal System.Windows.Forms.GroupBox GroupBoxLimits;
		internal System.Windows.Forms.Label LabelMinimum;
		internal System.Windows.Forms.TextBox TextBoxMinLimit;
		internal System.Windows.Forms.TextBox TextBoxMinOutput;
		internal System.Windows.Forms.Label LabelMaximum;
		internal System.Windows.Forms.TextBox TextBoxMaxLimit;
		internal System.Windows.Forms.TextBox TextBoxMaxOutput;
		internal System.Windows.Forms.Label LabelLimitUnit;
		internal System.Windows.Forms.Label LabelOutputUnit;
		internal System.Windows.Forms.CheckBox CheckBoxLinear;
		internal System.Windows.Forms.DataGridView DataGridViewPoints;
		internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnOutput;
		internal System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
		internal System.Windows.Forms.Button ButtonOK;
		internal System.Windows.Forms.Button ButtonCancel;
	}
}
