using System.Diagnostics;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form201 : FormTransmitter
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form201));
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.label1TransmitterName = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabPageConfiguration = new System.Windows.Forms.TabPage();
            this.GroupErrorCorrection = new System.Windows.Forms.GroupBox();
            this.LabelErrorLimit = new System.Windows.Forms.Label();
            this.LabelErrorUpperUnit = new System.Windows.Forms.Label();
            this.LabelErrorLowerUnit = new System.Windows.Forms.Label();
            this.TextErrorUpper = new System.Windows.Forms.TextBox();
            this.TextErrorLower = new System.Windows.Forms.TextBox();
            this.GroupErrorMonitoring = new System.Windows.Forms.GroupBox();
            this.GroupSensorBreak = new System.Windows.Forms.GroupBox();
            this.RadioUpScale = new System.Windows.Forms.RadioButton();
            this.RadioDownScale = new System.Windows.Forms.RadioButton();
            this.GroupRange = new System.Windows.Forms.GroupBox();
            this.TextRangeUpper = new System.Windows.Forms.TextBox();
            this.ComboLowerRange = new System.Windows.Forms.ComboBox();
            this.TextBoxLowerRange = new System.Windows.Forms.TextBox();
            this.LabelSensorLimit = new System.Windows.Forms.Label();
            this.LabelRangeUpperUnit = new System.Windows.Forms.Label();
            this.LabelRangeLowerUnit = new System.Windows.Forms.Label();
            this.GroupSensor = new System.Windows.Forms.GroupBox();
            this.ComboSensor = new System.Windows.Forms.ComboBox();
            this.TabPageDeviceInformation = new System.Windows.Forms.TabPage();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.TextCalibrationDate = new System.Windows.Forms.TextBox();
            this.TextCalibrationNumber = new System.Windows.Forms.TextBox();
            this.TextPCNumber = new System.Windows.Forms.TextBox();
            this.TextSoftwareVer = new System.Windows.Forms.TextBox();
            this.TextProductId = new System.Windows.Forms.TextBox();
            this.TextFactoryId = new System.Windows.Forms.TextBox();
            this.GroupCustom = new System.Windows.Forms.GroupBox();
            this.TextTag = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            Label10 = new System.Windows.Forms.Label();
            Label9 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            this.TabControl.SuspendLayout();
            this.TabPageConfiguration.SuspendLayout();
            this.GroupErrorCorrection.SuspendLayout();
            this.GroupErrorMonitoring.SuspendLayout();
            this.GroupSensorBreak.SuspendLayout();
            this.GroupRange.SuspendLayout();
            this.GroupSensor.SuspendLayout();
            this.TabPageDeviceInformation.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBox1
            // 
            resources.ApplyResources(this.TextBox1, "TextBox1");
            this.TextBox1.Name = "TextBox1";
            // 
            // label1TransmitterName
            // 
            resources.ApplyResources(this.label1TransmitterName, "label1TransmitterName");
            this.label1TransmitterName.Name = "label1TransmitterName";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabPageConfiguration);
            this.TabControl.Controls.Add(this.TabPageDeviceInformation);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // TabPageConfiguration
            // 
            this.TabPageConfiguration.Controls.Add(this.GroupErrorCorrection);
            this.TabPageConfiguration.Controls.Add(this.GroupErrorMonitoring);
            this.TabPageConfiguration.Controls.Add(this.GroupRange);
            this.TabPageConfiguration.Controls.Add(this.GroupSensor);
            resources.ApplyResources(this.TabPageConfiguration, "TabPageConfiguration");
            this.TabPageConfiguration.Name = "TabPageConfiguration";
            this.TabPageConfiguration.UseVisualStyleBackColor = true;
            this.TabPageConfiguration.Click += new System.EventHandler(this.TabPageConfiguration_Click);
            // 
            // GroupErrorCorrection
            // 
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorLimit);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorUpperUnit);
            this.GroupErrorCorrection.Controls.Add(this.LabelErrorLowerUnit);
            this.GroupErrorCorrection.Controls.Add(this.TextErrorUpper);
            this.GroupErrorCorrection.Controls.Add(this.TextErrorLower);
            this.GroupErrorCorrection.Controls.Add(Label7);
            this.GroupErrorCorrection.Controls.Add(Label2);
            resources.ApplyResources(this.GroupErrorCorrection, "GroupErrorCorrection");
            this.GroupErrorCorrection.Name = "GroupErrorCorrection";
            this.GroupErrorCorrection.TabStop = false;
            // 
            // LabelErrorLimit
            // 
            resources.ApplyResources(this.LabelErrorLimit, "LabelErrorLimit");
            this.LabelErrorLimit.Name = "LabelErrorLimit";
            // 
            // LabelErrorUpperUnit
            // 
            resources.ApplyResources(this.LabelErrorUpperUnit, "LabelErrorUpperUnit");
            this.LabelErrorUpperUnit.Name = "LabelErrorUpperUnit";
            // 
            // LabelErrorLowerUnit
            // 
            resources.ApplyResources(this.LabelErrorLowerUnit, "LabelErrorLowerUnit");
            this.LabelErrorLowerUnit.Name = "LabelErrorLowerUnit";
            // 
            // TextErrorUpper
            // 
            resources.ApplyResources(this.TextErrorUpper, "TextErrorUpper");
            this.TextErrorUpper.Name = "TextErrorUpper";
            this.TextErrorUpper.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);
            this.TextErrorUpper.Leave += new System.EventHandler(this.TextError_Leave);
            // 
            // TextErrorLower
            // 
            resources.ApplyResources(this.TextErrorLower, "TextErrorLower");
            this.TextErrorLower.Name = "TextErrorLower";
            this.TextErrorLower.Validating += new System.ComponentModel.CancelEventHandler(this.TextError_Validating);
            this.TextErrorLower.Leave += new System.EventHandler(this.TextError_Leave);
            // 
            // GroupErrorMonitoring
            // 
            this.GroupErrorMonitoring.Controls.Add(this.GroupSensorBreak);
            resources.ApplyResources(this.GroupErrorMonitoring, "GroupErrorMonitoring");
            this.GroupErrorMonitoring.Name = "GroupErrorMonitoring";
            this.GroupErrorMonitoring.TabStop = false;
            // 
            // GroupSensorBreak
            // 
            this.GroupSensorBreak.Controls.Add(this.RadioUpScale);
            this.GroupSensorBreak.Controls.Add(this.RadioDownScale);
            resources.ApplyResources(this.GroupSensorBreak, "GroupSensorBreak");
            this.GroupSensorBreak.Name = "GroupSensorBreak";
            this.GroupSensorBreak.TabStop = false;
            // 
            // RadioUpScale
            // 
            resources.ApplyResources(this.RadioUpScale, "RadioUpScale");
            this.RadioUpScale.Name = "RadioUpScale";
            this.RadioUpScale.TabStop = true;
            this.RadioUpScale.UseVisualStyleBackColor = true;
            // 
            // RadioDownScale
            // 
            resources.ApplyResources(this.RadioDownScale, "RadioDownScale");
            this.RadioDownScale.Name = "RadioDownScale";
            this.RadioDownScale.TabStop = true;
            this.RadioDownScale.UseVisualStyleBackColor = true;
            // 
            // GroupRange
            // 
            this.GroupRange.Controls.Add(this.TextRangeUpper);
            this.GroupRange.Controls.Add(this.ComboLowerRange);
            this.GroupRange.Controls.Add(Label4);
            this.GroupRange.Controls.Add(Label3);
            this.GroupRange.Controls.Add(this.TextBoxLowerRange);
            this.GroupRange.Controls.Add(this.LabelSensorLimit);
            this.GroupRange.Controls.Add(this.LabelRangeUpperUnit);
            this.GroupRange.Controls.Add(this.LabelRangeLowerUnit);
            resources.ApplyResources(this.GroupRange, "GroupRange");
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.TabStop = false;
            // 
            // TextRangeUpper
            // 
            resources.ApplyResources(this.TextRangeUpper, "TextRangeUpper");
            this.TextRangeUpper.Name = "TextRangeUpper";
            this.TextRangeUpper.Validating += new System.ComponentModel.CancelEventHandler(this.TextRangeUpper_Validating);
            this.TextRangeUpper.Leave += new System.EventHandler(this.TextRangeUpper_Leave);
            // 
            // ComboLowerRange
            // 
            this.ComboLowerRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboLowerRange.FormattingEnabled = true;
            resources.ApplyResources(this.ComboLowerRange, "ComboLowerRange");
            this.ComboLowerRange.Name = "ComboLowerRange";
            // 
            // TextBoxLowerRange
            // 
            resources.ApplyResources(this.TextBoxLowerRange, "TextBoxLowerRange");
            this.TextBoxLowerRange.Name = "TextBoxLowerRange";
            this.TextBoxLowerRange.Validating += new System.ComponentModel.CancelEventHandler(this.TextRangeLowerNew_Validating);
            this.TextBoxLowerRange.Leave += new System.EventHandler(this.TextRangeLowerNew_Leave);
            // 
            // LabelSensorLimit
            // 
            resources.ApplyResources(this.LabelSensorLimit, "LabelSensorLimit");
            this.LabelSensorLimit.Name = "LabelSensorLimit";
            // 
            // LabelRangeUpperUnit
            // 
            resources.ApplyResources(this.LabelRangeUpperUnit, "LabelRangeUpperUnit");
            this.LabelRangeUpperUnit.Name = "LabelRangeUpperUnit";
            // 
            // LabelRangeLowerUnit
            // 
            resources.ApplyResources(this.LabelRangeLowerUnit, "LabelRangeLowerUnit");
            this.LabelRangeLowerUnit.Name = "LabelRangeLowerUnit";
            // 
            // GroupSensor
            // 
            this.GroupSensor.Controls.Add(Label1);
            this.GroupSensor.Controls.Add(this.ComboSensor);
            resources.ApplyResources(this.GroupSensor, "GroupSensor");
            this.GroupSensor.Name = "GroupSensor";
            this.GroupSensor.TabStop = false;
            // 
            // ComboSensor
            // 
            this.ComboSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSensor.FormattingEnabled = true;
            resources.ApplyResources(this.ComboSensor, "ComboSensor");
            this.ComboSensor.Name = "ComboSensor";
            // 
            // TabPageDeviceInformation
            // 
            this.TabPageDeviceInformation.Controls.Add(this.GroupBox1);
            this.TabPageDeviceInformation.Controls.Add(this.GroupCustom);
            resources.ApplyResources(this.TabPageDeviceInformation, "TabPageDeviceInformation");
            this.TabPageDeviceInformation.Name = "TabPageDeviceInformation";
            this.TabPageDeviceInformation.UseVisualStyleBackColor = true;
            this.TabPageDeviceInformation.Click += new System.EventHandler(this.TabPageDeviceInformation_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(Label12);
            this.GroupBox1.Controls.Add(Label11);
            this.GroupBox1.Controls.Add(Label10);
            this.GroupBox1.Controls.Add(Label9);
            this.GroupBox1.Controls.Add(Label8);
            this.GroupBox1.Controls.Add(Label6);
            this.GroupBox1.Controls.Add(this.TextCalibrationDate);
            this.GroupBox1.Controls.Add(this.TextCalibrationNumber);
            this.GroupBox1.Controls.Add(this.TextPCNumber);
            this.GroupBox1.Controls.Add(this.TextSoftwareVer);
            this.GroupBox1.Controls.Add(this.TextProductId);
            this.GroupBox1.Controls.Add(this.TextFactoryId);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // Label12
            // 
            resources.ApplyResources(Label12, "Label12");
            Label12.Name = "Label12";
            // 
            // Label11
            // 
            resources.ApplyResources(Label11, "Label11");
            Label11.Name = "Label11";
            // 
            // Label10
            // 
            resources.ApplyResources(Label10, "Label10");
            Label10.Name = "Label10";
            // 
            // Label9
            // 
            resources.ApplyResources(Label9, "Label9");
            Label9.Name = "Label9";
            // 
            // Label8
            // 
            resources.ApplyResources(Label8, "Label8");
            Label8.Name = "Label8";
            // 
            // Label6
            // 
            resources.ApplyResources(Label6, "Label6");
            Label6.Name = "Label6";
            // 
            // TextCalibrationDate
            // 
            resources.ApplyResources(this.TextCalibrationDate, "TextCalibrationDate");
            this.TextCalibrationDate.Name = "TextCalibrationDate";
            // 
            // TextCalibrationNumber
            // 
            resources.ApplyResources(this.TextCalibrationNumber, "TextCalibrationNumber");
            this.TextCalibrationNumber.Name = "TextCalibrationNumber";
            // 
            // TextPCNumber
            // 
            resources.ApplyResources(this.TextPCNumber, "TextPCNumber");
            this.TextPCNumber.Name = "TextPCNumber";
            // 
            // TextSoftwareVer
            // 
            resources.ApplyResources(this.TextSoftwareVer, "TextSoftwareVer");
            this.TextSoftwareVer.Name = "TextSoftwareVer";
            // 
            // TextProductId
            // 
            resources.ApplyResources(this.TextProductId, "TextProductId");
            this.TextProductId.Name = "TextProductId";
            // 
            // TextFactoryId
            // 
            resources.ApplyResources(this.TextFactoryId, "TextFactoryId");
            this.TextFactoryId.Name = "TextFactoryId";
            // 
            // GroupCustom
            // 
            this.GroupCustom.Controls.Add(this.TextTag);
            this.GroupCustom.Controls.Add(Label5);
            resources.ApplyResources(this.GroupCustom, "GroupCustom");
            this.GroupCustom.Name = "GroupCustom";
            this.GroupCustom.TabStop = false;
            // 
            // TextTag
            // 
            resources.ApplyResources(this.TextTag, "TextTag");
            this.TextTag.Name = "TextTag";
            this.TextTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDevInfo_KeyDown);
            this.TextTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextDevInfo_KeyPress);
            // 
            // Label1
            // 
            resources.ApplyResources(Label1, "Label1");
            Label1.Name = "Label1";
            // 
            // Label4
            // 
            resources.ApplyResources(Label4, "Label4");
            Label4.Name = "Label4";
            // 
            // Label3
            // 
            resources.ApplyResources(Label3, "Label3");
            Label3.Name = "Label3";
            // 
            // Label7
            // 
            resources.ApplyResources(Label7, "Label7");
            Label7.Name = "Label7";
            // 
            // Label2
            // 
            resources.ApplyResources(Label2, "Label2");
            Label2.Name = "Label2";
            // 
            // Label5
            // 
            resources.ApplyResources(Label5, "Label5");
            Label5.Name = "Label5";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1TransmitterName);
            this.Controls.Add(this.TabControl);
            this.IsValidationOk = true;
            this.Name = "Form201";
            this.Load += new System.EventHandler(this.Form201_Load);
            this.TabControl.ResumeLayout(false);
            this.TabPageConfiguration.ResumeLayout(false);
            this.GroupErrorCorrection.ResumeLayout(false);
            this.GroupErrorCorrection.PerformLayout();
            this.GroupErrorMonitoring.ResumeLayout(false);
            this.GroupSensorBreak.ResumeLayout(false);
            this.GroupSensorBreak.PerformLayout();
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            this.GroupSensor.ResumeLayout(false);
            this.GroupSensor.PerformLayout();
            this.TabPageDeviceInformation.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupCustom.ResumeLayout(false);
            this.GroupCustom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		
		private decimal rangeLowerNew;
		private decimal rangeUpper;
		private decimal errorCorrectionLower;
		private decimal errorCorrectionUpper;
		internal System.Windows.Forms.TabControl TabControl;
		internal System.Windows.Forms.TabPage TabPageConfiguration;
		internal System.Windows.Forms.TabPage TabPageDeviceInformation;
		internal System.Windows.Forms.GroupBox GroupSensor;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.ComboBox ComboSensor;
		internal System.Windows.Forms.GroupBox GroupRange;
		internal System.Windows.Forms.ComboBox ComboLowerRange;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox TextRangeUpper;
		internal System.Windows.Forms.Label LabelRangeUpperUnit;
		internal System.Windows.Forms.Label LabelRangeLowerUnit;
		internal System.Windows.Forms.GroupBox GroupErrorMonitoring;
		internal System.Windows.Forms.GroupBox GroupSensorBreak;
		internal System.Windows.Forms.RadioButton RadioUpScale;
		internal System.Windows.Forms.RadioButton RadioDownScale;
		internal System.Windows.Forms.GroupBox GroupErrorCorrection;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox TextErrorUpper;
		internal System.Windows.Forms.TextBox TextErrorLower;
		internal System.Windows.Forms.Label LabelErrorUpperUnit;
		internal System.Windows.Forms.Label LabelErrorLowerUnit;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.GroupBox GroupCustom;
		internal System.Windows.Forms.TextBox TextTag;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.Label Label9;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TextBox TextCalibrationDate;
		internal System.Windows.Forms.TextBox TextCalibrationNumber;
		internal System.Windows.Forms.TextBox TextPCNumber;
		internal System.Windows.Forms.TextBox TextSoftwareVer;
		internal System.Windows.Forms.TextBox TextProductId;
		internal System.Windows.Forms.TextBox TextFactoryId;
		internal System.Windows.Forms.Label LabelSensorLimit;
		internal System.Windows.Forms.Label LabelErrorLimit;
		internal System.Windows.Forms.TextBox TextBoxLowerRange;
		internal System.Windows.Forms.TextBox TextBox1;
		private System.Windows.Forms.Label label1TransmitterName;
	}
}
