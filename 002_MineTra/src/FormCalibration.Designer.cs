using System.Diagnostics;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormCalibration : System.Windows.Forms.Form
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
			this.GroupBoxFactory = new System.Windows.Forms.GroupBox();
			this.GroupBoxCustomer = new System.Windows.Forms.GroupBox();
			this.GroupBoxRegister = new System.Windows.Forms.GroupBox();
			this.GroupBoxCalibration = new System.Windows.Forms.GroupBox();
			this.GroupBoxCommands = new System.Windows.Forms.GroupBox();
			this.LabelFactoryId = new System.Windows.Forms.Label();
			this.TextBoxFactoryId = new System.Windows.Forms.TextBox();
			this.LabelProductId = new System.Windows.Forms.Label();
			this.TextBoxProductId = new System.Windows.Forms.TextBox();
			this.LabelSoftWare = new System.Windows.Forms.Label();
			this.TextBoxSoftWare = new System.Windows.Forms.TextBox();
			this.LabelCalibrationDate = new System.Windows.Forms.Label();
			this.TextBoxCalibrationDate = new System.Windows.Forms.TextBox();
			this.LabelSerialNumber = new System.Windows.Forms.Label();
			this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.LabelPcNumber = new System.Windows.Forms.Label();
			this.TextBoxPcNumber = new System.Windows.Forms.TextBox();
			this.LabelEEName = new System.Windows.Forms.Label();
			this.TextBoxEEName = new System.Windows.Forms.TextBox();
			this.LabelProductNumber = new System.Windows.Forms.Label();
			this.TextBoxProductNumber = new System.Windows.Forms.TextBox();
			this.LabelProductType = new System.Windows.Forms.Label();
			this.TextBoxProductType = new System.Windows.Forms.TextBox();
			this.LabelZeroType = new System.Windows.Forms.Label();
			this.TextBoxZeroType = new System.Windows.Forms.TextBox();
			this.LabelProgramVer = new System.Windows.Forms.Label();
			this.TextBoxProgramVer = new System.Windows.Forms.TextBox();
			this.LabelProductName = new System.Windows.Forms.Label();
			this.ComboBoxProductName = new System.Windows.Forms.ComboBox();
			this.LabelTag = new System.Windows.Forms.Label();
			this.TextBoxTag = new System.Windows.Forms.TextBox();
			this.LabelLowerRange = new System.Windows.Forms.Label();
			this.TextBoxLowerRange = new System.Windows.Forms.TextBox();
			this.LabelUpperRange = new System.Windows.Forms.Label();
			this.TextBoxUpperRange = new System.Windows.Forms.TextBox();
			this.LabelConnection = new System.Windows.Forms.Label();
			this.TextBoxConnection = new System.Windows.Forms.TextBox();
			this.LabelRCompensation = new System.Windows.Forms.Label();
			this.TextBoxRCompensation = new System.Windows.Forms.TextBox();
			this.LabelRTDType = new System.Windows.Forms.Label();
			this.TextBoxRTDType = new System.Windows.Forms.TextBox();
			this.LabelSensorBrak = new System.Windows.Forms.Label();
			this.TextBoxSensorBrak = new System.Windows.Forms.TextBox();
			this.LabelErrorCorrectionLower = new System.Windows.Forms.Label();
			this.TextBoxErrorCorrectionLower = new System.Windows.Forms.TextBox();
			this.LabelErrorCorrectionUpper = new System.Windows.Forms.Label();
			this.TextBoxErrorCorrectionUpper = new System.Windows.Forms.TextBox();
			this.LabelRegister_0 = new System.Windows.Forms.Label();
			this.TextRegister_0 = new System.Windows.Forms.TextBox();
			this.LabelRegister_1 = new System.Windows.Forms.Label();
			this.TextRegister_1 = new System.Windows.Forms.TextBox();
			this.LabelRegister_2 = new System.Windows.Forms.Label();
			this.TextRegister_2 = new System.Windows.Forms.TextBox();
			this.LabelRegister_3 = new System.Windows.Forms.Label();
			this.TextRegister_3 = new System.Windows.Forms.TextBox();
			this.LabelRegister_4 = new System.Windows.Forms.Label();
			this.TextRegister_4 = new System.Windows.Forms.TextBox();
			this.LabelRegister_5 = new System.Windows.Forms.Label();
			this.TextRegister_5 = new System.Windows.Forms.TextBox();
			this.LabelRegister_6 = new System.Windows.Forms.Label();
			this.TextRegister_6 = new System.Windows.Forms.TextBox();
			this.LabelRegister_7 = new System.Windows.Forms.Label();
			this.TextRegister_7 = new System.Windows.Forms.TextBox();
			this.LabelRegister_8 = new System.Windows.Forms.Label();
			this.TextRegister_8 = new System.Windows.Forms.TextBox();
			this.LabelRegister_9 = new System.Windows.Forms.Label();
			this.TextRegister_9 = new System.Windows.Forms.TextBox();
			this.LabelRegister_10 = new System.Windows.Forms.Label();
			this.TextRegister_10 = new System.Windows.Forms.TextBox();
			this.LabelRegister_11 = new System.Windows.Forms.Label();
			this.TextRegister_11 = new System.Windows.Forms.TextBox();
			this.LabelRegister_12 = new System.Windows.Forms.Label();
			this.TextRegister_12 = new System.Windows.Forms.TextBox();
			this.LabelRegister_13 = new System.Windows.Forms.Label();
			this.TextRegister_13 = new System.Windows.Forms.TextBox();
			this.LabelRegister_14 = new System.Windows.Forms.Label();
			this.TextRegister_14 = new System.Windows.Forms.TextBox();
			this.LabelRegister_15 = new System.Windows.Forms.Label();
			this.TextRegister_15 = new System.Windows.Forms.TextBox();
			this.LabelCoarceIRef = new System.Windows.Forms.Label();
			this.NumericUpDownCoarceIRef = new System.Windows.Forms.NumericUpDown();
			this.LabelFineIref = new System.Windows.Forms.Label();
			this.NumericUpDownFineIref = new System.Windows.Forms.NumericUpDown();
			this.LabelCoarceZero = new System.Windows.Forms.Label();
			this.NumericUpDownCoarceZero = new System.Windows.Forms.NumericUpDown();
			this.LabelFineZero = new System.Windows.Forms.Label();
			this.NumericUpDownFineZero = new System.Windows.Forms.NumericUpDown();
			this.ButtonLoadDefault = new System.Windows.Forms.Button();
			this.ButtonWriteXTR = new System.Windows.Forms.Button();
			this.ButtonWriteEE = new System.Windows.Forms.Button();
			this.LabelMinTempCelsius = new System.Windows.Forms.Label();
			this.TextBoxMinTempCelsius = new System.Windows.Forms.TextBox();
			this.LabelMaxTempCelsius = new System.Windows.Forms.Label();
			this.TextBoxMaxTempCelsius = new System.Windows.Forms.TextBox();
			this.LabelMinTemp = new System.Windows.Forms.Label();
			this.TextBoxMinTemp = new System.Windows.Forms.TextBox();
			this.LabelMaxTemp = new System.Windows.Forms.Label();
			this.TextBoxMaxTemp = new System.Windows.Forms.TextBox();
			this.LabelAtMinCurrent = new System.Windows.Forms.Label();
			this.TextBoxAtMinCurrent = new System.Windows.Forms.TextBox();
			this.LabelAtMaxCurrent = new System.Windows.Forms.Label();
			this.TextBoxAtMaxCurrent = new System.Windows.Forms.TextBox();
			this.LabelATMaxCurrentSecond = new System.Windows.Forms.Label();
			this.TextBoxATMaxCurrentSecond = new System.Windows.Forms.TextBox();
			this.LabelICorrection = new System.Windows.Forms.Label();
			this.TextBoxICorrection = new System.Windows.Forms.TextBox();
			this.LabelPCorrection = new System.Windows.Forms.Label();
			this.TextBoxPCorrection = new System.Windows.Forms.TextBox();
			this.LabelRminCaption = new System.Windows.Forms.Label();
			this.LabelRmin = new System.Windows.Forms.Label();
			this.LabelRmaxCaption = new System.Windows.Forms.Label();
			this.LabelRmax = new System.Windows.Forms.Label();
			this.LabelRCorrCaption = new System.Windows.Forms.Label();
			this.LabelRCorr = new System.Windows.Forms.Label();
			this.ButtonInitialCalibration = new System.Windows.Forms.Button();
			this.ButtonWR_XTR_CALC = new System.Windows.Forms.Button();
			this.ButtonWR_XTR_MEAS = new System.Windows.Forms.Button();
			this.ButtonWR_XTR_HIGH_SECOND = new System.Windows.Forms.Button();
			this.Button_WR_EE_SHARP = new System.Windows.Forms.Button();
			this.ButtonDoCorrectionByte = new System.Windows.Forms.Button();
			this.ButtonRead = new System.Windows.Forms.Button();
			this.ButtonReadInitialData = new System.Windows.Forms.Button();
			this.ButtonReadCustom = new System.Windows.Forms.Button();
			this.ButtonWriteInitData = new System.Windows.Forms.Button();
			this.ButtonWriteCustom = new System.Windows.Forms.Button();
			this.ButtonSharpAndCustom = new System.Windows.Forms.Button();
			this.ButtonWriteCalibration = new System.Windows.Forms.Button();
			this.ButtonReWriteCalibrationData = new System.Windows.Forms.Button();
			this.ButtonUpDateFactoryData = new System.Windows.Forms.Button();
			this.ButtonResetFactory = new System.Windows.Forms.Button();
			this.ButtonClearFacory = new System.Windows.Forms.Button();
			this.ButtonClearEEMemory = new System.Windows.Forms.Button();
			this.ButtonReadAllEEToFile = new System.Windows.Forms.Button();
			this.ButtonAutoCheck = new System.Windows.Forms.Button();
			this.TimerCommand = new System.Windows.Forms.Timer(this.components);
			this.TimerNextCommand = new System.Windows.Forms.Timer(this.components);
			this.SaveFileDialogEEprom = new System.Windows.Forms.SaveFileDialog();
			this.GroupBoxFactory.SuspendLayout();
			this.GroupBoxCustomer.SuspendLayout();
			this.GroupBoxRegister.SuspendLayout();
			this.GroupBoxCalibration.SuspendLayout();
			this.GroupBoxCommands.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxFactory
			// 
			this.GroupBoxFactory.Location = new System.Drawing.Point(12, 12);
			this.GroupBoxFactory.Name = "GroupBoxFactory";
			this.GroupBoxFactory.Size = new System.Drawing.Size(330, 330);
			this.GroupBoxFactory.Text = "Factory";
			// 
			// GroupBoxCustomer
			// 
			this.GroupBoxCustomer.Location = new System.Drawing.Point(350, 12);
			this.GroupBoxCustomer.Name = "GroupBoxCustomer";
			this.GroupBoxCustomer.Size = new System.Drawing.Size(300, 330);
			this.GroupBoxCustomer.Text = "Customer";
			// 
			// GroupBoxRegister
			// 
			this.GroupBoxRegister.Location = new System.Drawing.Point(658, 12);
			this.GroupBoxRegister.Name = "GroupBoxRegister";
			this.GroupBoxRegister.Size = new System.Drawing.Size(330, 330);
			this.GroupBoxRegister.Text = "XTR108 register";
			// 
			// GroupBoxCalibration
			// 
			this.GroupBoxCalibration.Location = new System.Drawing.Point(12, 350);
			this.GroupBoxCalibration.Name = "GroupBoxCalibration";
			this.GroupBoxCalibration.Size = new System.Drawing.Size(638, 225);
			this.GroupBoxCalibration.Text = "Initial calibration";
			// 
			// GroupBoxCommands
			// 
			this.GroupBoxCommands.Location = new System.Drawing.Point(658, 350);
			this.GroupBoxCommands.Name = "GroupBoxCommands";
			this.GroupBoxCommands.Size = new System.Drawing.Size(330, 320);
			this.GroupBoxCommands.Text = "EEPROM";
			// 
			// LabelFactoryId
			// 
			this.LabelFactoryId.Location = new System.Drawing.Point(10, 25);
			this.LabelFactoryId.Name = "LabelFactoryId";
			this.LabelFactoryId.Size = new System.Drawing.Size(130, 20);
			this.LabelFactoryId.Text = "Factory id";
			// 
			// TextBoxFactoryId
			// 
			this.TextBoxFactoryId.Location = new System.Drawing.Point(140, 22);
			this.TextBoxFactoryId.Name = "TextBoxFactoryId";
			this.TextBoxFactoryId.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelProductId
			// 
			this.LabelProductId.Location = new System.Drawing.Point(10, 51);
			this.LabelProductId.Name = "LabelProductId";
			this.LabelProductId.Size = new System.Drawing.Size(130, 20);
			this.LabelProductId.Text = "Product id";
			// 
			// TextBoxProductId
			// 
			this.TextBoxProductId.Location = new System.Drawing.Point(140, 48);
			this.TextBoxProductId.Name = "TextBoxProductId";
			this.TextBoxProductId.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelSoftWare
			// 
			this.LabelSoftWare.Location = new System.Drawing.Point(10, 77);
			this.LabelSoftWare.Name = "LabelSoftWare";
			this.LabelSoftWare.Size = new System.Drawing.Size(130, 20);
			this.LabelSoftWare.Text = "Software";
			// 
			// TextBoxSoftWare
			// 
			this.TextBoxSoftWare.Location = new System.Drawing.Point(140, 74);
			this.TextBoxSoftWare.Name = "TextBoxSoftWare";
			this.TextBoxSoftWare.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelCalibrationDate
			// 
			this.LabelCalibrationDate.Location = new System.Drawing.Point(10, 103);
			this.LabelCalibrationDate.Name = "LabelCalibrationDate";
			this.LabelCalibrationDate.Size = new System.Drawing.Size(130, 20);
			this.LabelCalibrationDate.Text = "Calibration date";
			// 
			// TextBoxCalibrationDate
			// 
			this.TextBoxCalibrationDate.Location = new System.Drawing.Point(140, 100);
			this.TextBoxCalibrationDate.Name = "TextBoxCalibrationDate";
			this.TextBoxCalibrationDate.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelSerialNumber
			// 
			this.LabelSerialNumber.Location = new System.Drawing.Point(10, 129);
			this.LabelSerialNumber.Name = "LabelSerialNumber";
			this.LabelSerialNumber.Size = new System.Drawing.Size(130, 20);
			this.LabelSerialNumber.Text = "Serial number";
			// 
			// TextBoxSerialNumber
			// 
			this.TextBoxSerialNumber.Location = new System.Drawing.Point(140, 126);
			this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
			this.TextBoxSerialNumber.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelPcNumber
			// 
			this.LabelPcNumber.Location = new System.Drawing.Point(10, 155);
			this.LabelPcNumber.Name = "LabelPcNumber";
			this.LabelPcNumber.Size = new System.Drawing.Size(130, 20);
			this.LabelPcNumber.Text = "PC number";
			// 
			// TextBoxPcNumber
			// 
			this.TextBoxPcNumber.Location = new System.Drawing.Point(140, 152);
			this.TextBoxPcNumber.Name = "TextBoxPcNumber";
			this.TextBoxPcNumber.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelEEName
			// 
			this.LabelEEName.Location = new System.Drawing.Point(10, 181);
			this.LabelEEName.Name = "LabelEEName";
			this.LabelEEName.Size = new System.Drawing.Size(130, 20);
			this.LabelEEName.Text = "Product name (EE)";
			// 
			// TextBoxEEName
			// 
			this.TextBoxEEName.Location = new System.Drawing.Point(140, 178);
			this.TextBoxEEName.Name = "TextBoxEEName";
			this.TextBoxEEName.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelProductNumber
			// 
			this.LabelProductNumber.Location = new System.Drawing.Point(10, 207);
			this.LabelProductNumber.Name = "LabelProductNumber";
			this.LabelProductNumber.Size = new System.Drawing.Size(130, 20);
			this.LabelProductNumber.Text = "Product number";
			// 
			// TextBoxProductNumber
			// 
			this.TextBoxProductNumber.Location = new System.Drawing.Point(140, 204);
			this.TextBoxProductNumber.Name = "TextBoxProductNumber";
			this.TextBoxProductNumber.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelProductType
			// 
			this.LabelProductType.Location = new System.Drawing.Point(10, 233);
			this.LabelProductType.Name = "LabelProductType";
			this.LabelProductType.Size = new System.Drawing.Size(130, 20);
			this.LabelProductType.Text = "Product type";
			// 
			// TextBoxProductType
			// 
			this.TextBoxProductType.Location = new System.Drawing.Point(140, 230);
			this.TextBoxProductType.Name = "TextBoxProductType";
			this.TextBoxProductType.Size = new System.Drawing.Size(160, 20);
			this.TextBoxProductType.ReadOnly = true;
			// 
			// LabelZeroType
			// 
			this.LabelZeroType.Location = new System.Drawing.Point(10, 259);
			this.LabelZeroType.Name = "LabelZeroType";
			this.LabelZeroType.Size = new System.Drawing.Size(130, 20);
			this.LabelZeroType.Text = "Zero type";
			// 
			// TextBoxZeroType
			// 
			this.TextBoxZeroType.Location = new System.Drawing.Point(140, 256);
			this.TextBoxZeroType.Name = "TextBoxZeroType";
			this.TextBoxZeroType.Size = new System.Drawing.Size(160, 20);
			this.TextBoxZeroType.ReadOnly = true;
			// 
			// LabelProgramVer
			// 
			this.LabelProgramVer.Location = new System.Drawing.Point(10, 285);
			this.LabelProgramVer.Name = "LabelProgramVer";
			this.LabelProgramVer.Size = new System.Drawing.Size(130, 20);
			this.LabelProgramVer.Text = "Program version";
			// 
			// TextBoxProgramVer
			// 
			this.TextBoxProgramVer.Location = new System.Drawing.Point(140, 282);
			this.TextBoxProgramVer.Name = "TextBoxProgramVer";
			this.TextBoxProgramVer.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelProductName
			// 
			this.LabelProductName.Location = new System.Drawing.Point(10, 311);
			this.LabelProductName.Name = "LabelProductName";
			this.LabelProductName.Size = new System.Drawing.Size(130, 20);
			this.LabelProductName.Text = "Product";
			// 
			// ComboBoxProductName
			// 
			this.ComboBoxProductName.Location = new System.Drawing.Point(140, 308);
			this.ComboBoxProductName.Name = "ComboBoxProductName";
			this.ComboBoxProductName.Size = new System.Drawing.Size(160, 20);
			// 
			// LabelTag
			// 
			this.LabelTag.Location = new System.Drawing.Point(10, 25);
			this.LabelTag.Name = "LabelTag";
			this.LabelTag.Size = new System.Drawing.Size(120, 20);
			this.LabelTag.Text = "Tag";
			// 
			// TextBoxTag
			// 
			this.TextBoxTag.Location = new System.Drawing.Point(130, 22);
			this.TextBoxTag.Name = "TextBoxTag";
			this.TextBoxTag.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelLowerRange
			// 
			this.LabelLowerRange.Location = new System.Drawing.Point(10, 51);
			this.LabelLowerRange.Name = "LabelLowerRange";
			this.LabelLowerRange.Size = new System.Drawing.Size(120, 20);
			this.LabelLowerRange.Text = "Lower range (K)";
			// 
			// TextBoxLowerRange
			// 
			this.TextBoxLowerRange.Location = new System.Drawing.Point(130, 48);
			this.TextBoxLowerRange.Name = "TextBoxLowerRange";
			this.TextBoxLowerRange.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelUpperRange
			// 
			this.LabelUpperRange.Location = new System.Drawing.Point(10, 77);
			this.LabelUpperRange.Name = "LabelUpperRange";
			this.LabelUpperRange.Size = new System.Drawing.Size(120, 20);
			this.LabelUpperRange.Text = "Upper range (K)";
			// 
			// TextBoxUpperRange
			// 
			this.TextBoxUpperRange.Location = new System.Drawing.Point(130, 74);
			this.TextBoxUpperRange.Name = "TextBoxUpperRange";
			this.TextBoxUpperRange.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelConnection
			// 
			this.LabelConnection.Location = new System.Drawing.Point(10, 103);
			this.LabelConnection.Name = "LabelConnection";
			this.LabelConnection.Size = new System.Drawing.Size(120, 20);
			this.LabelConnection.Text = "Connection (wires)";
			// 
			// TextBoxConnection
			// 
			this.TextBoxConnection.Location = new System.Drawing.Point(130, 100);
			this.TextBoxConnection.Name = "TextBoxConnection";
			this.TextBoxConnection.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelRCompensation
			// 
			this.LabelRCompensation.Location = new System.Drawing.Point(10, 129);
			this.LabelRCompensation.Name = "LabelRCompensation";
			this.LabelRCompensation.Size = new System.Drawing.Size(120, 20);
			this.LabelRCompensation.Text = "R compensation";
			// 
			// TextBoxRCompensation
			// 
			this.TextBoxRCompensation.Location = new System.Drawing.Point(130, 126);
			this.TextBoxRCompensation.Name = "TextBoxRCompensation";
			this.TextBoxRCompensation.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelRTDType
			// 
			this.LabelRTDType.Location = new System.Drawing.Point(10, 155);
			this.LabelRTDType.Name = "LabelRTDType";
			this.LabelRTDType.Size = new System.Drawing.Size(120, 20);
			this.LabelRTDType.Text = "RTD type";
			// 
			// TextBoxRTDType
			// 
			this.TextBoxRTDType.Location = new System.Drawing.Point(130, 152);
			this.TextBoxRTDType.Name = "TextBoxRTDType";
			this.TextBoxRTDType.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelSensorBrak
			// 
			this.LabelSensorBrak.Location = new System.Drawing.Point(10, 181);
			this.LabelSensorBrak.Name = "LabelSensorBrak";
			this.LabelSensorBrak.Size = new System.Drawing.Size(120, 20);
			this.LabelSensorBrak.Text = "Sensor break";
			// 
			// TextBoxSensorBrak
			// 
			this.TextBoxSensorBrak.Location = new System.Drawing.Point(130, 178);
			this.TextBoxSensorBrak.Name = "TextBoxSensorBrak";
			this.TextBoxSensorBrak.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelErrorCorrectionLower
			// 
			this.LabelErrorCorrectionLower.Location = new System.Drawing.Point(10, 207);
			this.LabelErrorCorrectionLower.Name = "LabelErrorCorrectionLower";
			this.LabelErrorCorrectionLower.Size = new System.Drawing.Size(120, 20);
			this.LabelErrorCorrectionLower.Text = "Error corr. lower";
			// 
			// TextBoxErrorCorrectionLower
			// 
			this.TextBoxErrorCorrectionLower.Location = new System.Drawing.Point(130, 204);
			this.TextBoxErrorCorrectionLower.Name = "TextBoxErrorCorrectionLower";
			this.TextBoxErrorCorrectionLower.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelErrorCorrectionUpper
			// 
			this.LabelErrorCorrectionUpper.Location = new System.Drawing.Point(10, 233);
			this.LabelErrorCorrectionUpper.Name = "LabelErrorCorrectionUpper";
			this.LabelErrorCorrectionUpper.Size = new System.Drawing.Size(120, 20);
			this.LabelErrorCorrectionUpper.Text = "Error corr. upper";
			// 
			// TextBoxErrorCorrectionUpper
			// 
			this.TextBoxErrorCorrectionUpper.Location = new System.Drawing.Point(130, 230);
			this.TextBoxErrorCorrectionUpper.Name = "TextBoxErrorCorrectionUpper";
			this.TextBoxErrorCorrectionUpper.Size = new System.Drawing.Size(150, 20);
			// 
			// LabelRegister_0
			// 
			this.LabelRegister_0.Location = new System.Drawing.Point(10, 25);
			this.LabelRegister_0.Name = "LabelRegister_0";
			this.LabelRegister_0.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_0.Text = "R0";
			// 
			// TextRegister_0
			// 
			this.TextRegister_0.Location = new System.Drawing.Point(42, 22);
			this.TextRegister_0.Name = "TextRegister_0";
			this.TextRegister_0.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_0.MaxLength = 2;
			// 
			// LabelRegister_1
			// 
			this.LabelRegister_1.Location = new System.Drawing.Point(88, 25);
			this.LabelRegister_1.Name = "LabelRegister_1";
			this.LabelRegister_1.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_1.Text = "R1";
			// 
			// TextRegister_1
			// 
			this.TextRegister_1.Location = new System.Drawing.Point(120, 22);
			this.TextRegister_1.Name = "TextRegister_1";
			this.TextRegister_1.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_1.MaxLength = 2;
			// 
			// LabelRegister_2
			// 
			this.LabelRegister_2.Location = new System.Drawing.Point(166, 25);
			this.LabelRegister_2.Name = "LabelRegister_2";
			this.LabelRegister_2.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_2.Text = "R2";
			// 
			// TextRegister_2
			// 
			this.TextRegister_2.Location = new System.Drawing.Point(198, 22);
			this.TextRegister_2.Name = "TextRegister_2";
			this.TextRegister_2.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_2.MaxLength = 2;
			// 
			// LabelRegister_3
			// 
			this.LabelRegister_3.Location = new System.Drawing.Point(244, 25);
			this.LabelRegister_3.Name = "LabelRegister_3";
			this.LabelRegister_3.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_3.Text = "R3";
			// 
			// TextRegister_3
			// 
			this.TextRegister_3.Location = new System.Drawing.Point(276, 22);
			this.TextRegister_3.Name = "TextRegister_3";
			this.TextRegister_3.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_3.MaxLength = 2;
			// 
			// LabelRegister_4
			// 
			this.LabelRegister_4.Location = new System.Drawing.Point(10, 51);
			this.LabelRegister_4.Name = "LabelRegister_4";
			this.LabelRegister_4.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_4.Text = "R4";
			// 
			// TextRegister_4
			// 
			this.TextRegister_4.Location = new System.Drawing.Point(42, 48);
			this.TextRegister_4.Name = "TextRegister_4";
			this.TextRegister_4.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_4.MaxLength = 2;
			// 
			// LabelRegister_5
			// 
			this.LabelRegister_5.Location = new System.Drawing.Point(88, 51);
			this.LabelRegister_5.Name = "LabelRegister_5";
			this.LabelRegister_5.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_5.Text = "R5";
			// 
			// TextRegister_5
			// 
			this.TextRegister_5.Location = new System.Drawing.Point(120, 48);
			this.TextRegister_5.Name = "TextRegister_5";
			this.TextRegister_5.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_5.MaxLength = 2;
			// 
			// LabelRegister_6
			// 
			this.LabelRegister_6.Location = new System.Drawing.Point(166, 51);
			this.LabelRegister_6.Name = "LabelRegister_6";
			this.LabelRegister_6.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_6.Text = "R6";
			// 
			// TextRegister_6
			// 
			this.TextRegister_6.Location = new System.Drawing.Point(198, 48);
			this.TextRegister_6.Name = "TextRegister_6";
			this.TextRegister_6.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_6.MaxLength = 2;
			// 
			// LabelRegister_7
			// 
			this.LabelRegister_7.Location = new System.Drawing.Point(244, 51);
			this.LabelRegister_7.Name = "LabelRegister_7";
			this.LabelRegister_7.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_7.Text = "R7";
			// 
			// TextRegister_7
			// 
			this.TextRegister_7.Location = new System.Drawing.Point(276, 48);
			this.TextRegister_7.Name = "TextRegister_7";
			this.TextRegister_7.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_7.MaxLength = 2;
			// 
			// LabelRegister_8
			// 
			this.LabelRegister_8.Location = new System.Drawing.Point(10, 77);
			this.LabelRegister_8.Name = "LabelRegister_8";
			this.LabelRegister_8.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_8.Text = "R8";
			// 
			// TextRegister_8
			// 
			this.TextRegister_8.Location = new System.Drawing.Point(42, 74);
			this.TextRegister_8.Name = "TextRegister_8";
			this.TextRegister_8.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_8.MaxLength = 2;
			// 
			// LabelRegister_9
			// 
			this.LabelRegister_9.Location = new System.Drawing.Point(88, 77);
			this.LabelRegister_9.Name = "LabelRegister_9";
			this.LabelRegister_9.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_9.Text = "R9";
			// 
			// TextRegister_9
			// 
			this.TextRegister_9.Location = new System.Drawing.Point(120, 74);
			this.TextRegister_9.Name = "TextRegister_9";
			this.TextRegister_9.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_9.MaxLength = 2;
			// 
			// LabelRegister_10
			// 
			this.LabelRegister_10.Location = new System.Drawing.Point(166, 77);
			this.LabelRegister_10.Name = "LabelRegister_10";
			this.LabelRegister_10.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_10.Text = "R10";
			// 
			// TextRegister_10
			// 
			this.TextRegister_10.Location = new System.Drawing.Point(198, 74);
			this.TextRegister_10.Name = "TextRegister_10";
			this.TextRegister_10.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_10.MaxLength = 2;
			// 
			// LabelRegister_11
			// 
			this.LabelRegister_11.Location = new System.Drawing.Point(244, 77);
			this.LabelRegister_11.Name = "LabelRegister_11";
			this.LabelRegister_11.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_11.Text = "R11";
			// 
			// TextRegister_11
			// 
			this.TextRegister_11.Location = new System.Drawing.Point(276, 74);
			this.TextRegister_11.Name = "TextRegister_11";
			this.TextRegister_11.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_11.MaxLength = 2;
			// 
			// LabelRegister_12
			// 
			this.LabelRegister_12.Location = new System.Drawing.Point(10, 103);
			this.LabelRegister_12.Name = "LabelRegister_12";
			this.LabelRegister_12.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_12.Text = "R12";
			// 
			// TextRegister_12
			// 
			this.TextRegister_12.Location = new System.Drawing.Point(42, 100);
			this.TextRegister_12.Name = "TextRegister_12";
			this.TextRegister_12.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_12.MaxLength = 2;
			// 
			// LabelRegister_13
			// 
			this.LabelRegister_13.Location = new System.Drawing.Point(88, 103);
			this.LabelRegister_13.Name = "LabelRegister_13";
			this.LabelRegister_13.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_13.Text = "R13";
			// 
			// TextRegister_13
			// 
			this.TextRegister_13.Location = new System.Drawing.Point(120, 100);
			this.TextRegister_13.Name = "TextRegister_13";
			this.TextRegister_13.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_13.MaxLength = 2;
			// 
			// LabelRegister_14
			// 
			this.LabelRegister_14.Location = new System.Drawing.Point(166, 103);
			this.LabelRegister_14.Name = "LabelRegister_14";
			this.LabelRegister_14.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_14.Text = "R14";
			// 
			// TextRegister_14
			// 
			this.TextRegister_14.Location = new System.Drawing.Point(198, 100);
			this.TextRegister_14.Name = "TextRegister_14";
			this.TextRegister_14.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_14.MaxLength = 2;
			// 
			// LabelRegister_15
			// 
			this.LabelRegister_15.Location = new System.Drawing.Point(244, 103);
			this.LabelRegister_15.Name = "LabelRegister_15";
			this.LabelRegister_15.Size = new System.Drawing.Size(30, 20);
			this.LabelRegister_15.Text = "R15";
			// 
			// TextRegister_15
			// 
			this.TextRegister_15.Location = new System.Drawing.Point(276, 100);
			this.TextRegister_15.Name = "TextRegister_15";
			this.TextRegister_15.Size = new System.Drawing.Size(36, 20);
			this.TextRegister_15.MaxLength = 2;
			// 
			// LabelCoarceIRef
			// 
			this.LabelCoarceIRef.Location = new System.Drawing.Point(10, 139);
			this.LabelCoarceIRef.Name = "LabelCoarceIRef";
			this.LabelCoarceIRef.Size = new System.Drawing.Size(100, 20);
			this.LabelCoarceIRef.Text = "Coarse Iref";
			// 
			// NumericUpDownCoarceIRef
			// 
			this.NumericUpDownCoarceIRef.Location = new System.Drawing.Point(120, 136);
			this.NumericUpDownCoarceIRef.Name = "NumericUpDownCoarceIRef";
			this.NumericUpDownCoarceIRef.Size = new System.Drawing.Size(70, 20);
			this.NumericUpDownCoarceIRef.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.NumericUpDownCoarceIRef.ValueChanged += new System.EventHandler(this.NumericUpDownCoarceIRef_ValueChanged);
			// 
			// LabelFineIref
			// 
			this.LabelFineIref.Location = new System.Drawing.Point(10, 165);
			this.LabelFineIref.Name = "LabelFineIref";
			this.LabelFineIref.Size = new System.Drawing.Size(100, 20);
			this.LabelFineIref.Text = "Fine Iref";
			// 
			// NumericUpDownFineIref
			// 
			this.NumericUpDownFineIref.Location = new System.Drawing.Point(120, 162);
			this.NumericUpDownFineIref.Name = "NumericUpDownFineIref";
			this.NumericUpDownFineIref.Size = new System.Drawing.Size(70, 20);
			this.NumericUpDownFineIref.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.NumericUpDownFineIref.ValueChanged += new System.EventHandler(this.NumericUpDownFineIref_ValueChanged);
			// 
			// LabelCoarceZero
			// 
			this.LabelCoarceZero.Location = new System.Drawing.Point(10, 191);
			this.LabelCoarceZero.Name = "LabelCoarceZero";
			this.LabelCoarceZero.Size = new System.Drawing.Size(100, 20);
			this.LabelCoarceZero.Text = "Coarse zero";
			// 
			// NumericUpDownCoarceZero
			// 
			this.NumericUpDownCoarceZero.Location = new System.Drawing.Point(120, 188);
			this.NumericUpDownCoarceZero.Name = "NumericUpDownCoarceZero";
			this.NumericUpDownCoarceZero.Size = new System.Drawing.Size(70, 20);
			this.NumericUpDownCoarceZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.NumericUpDownCoarceZero.ValueChanged += new System.EventHandler(this.NumericUpDownCoarceZero_ValueChanged);
			// 
			// LabelFineZero
			// 
			this.LabelFineZero.Location = new System.Drawing.Point(10, 217);
			this.LabelFineZero.Name = "LabelFineZero";
			this.LabelFineZero.Size = new System.Drawing.Size(100, 20);
			this.LabelFineZero.Text = "Fine zero";
			// 
			// NumericUpDownFineZero
			// 
			this.NumericUpDownFineZero.Location = new System.Drawing.Point(120, 214);
			this.NumericUpDownFineZero.Name = "NumericUpDownFineZero";
			this.NumericUpDownFineZero.Size = new System.Drawing.Size(70, 20);
			this.NumericUpDownFineZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.NumericUpDownFineZero.ValueChanged += new System.EventHandler(this.NumericUpDownFineZero_ValueChanged);
			// 
			// ButtonLoadDefault
			// 
			this.ButtonLoadDefault.Location = new System.Drawing.Point(210, 136);
			this.ButtonLoadDefault.Name = "ButtonLoadDefault";
			this.ButtonLoadDefault.Size = new System.Drawing.Size(110, 24);
			this.ButtonLoadDefault.Text = "Load default";
			this.ButtonLoadDefault.Click += new System.EventHandler(this.ButtonLoadDefault_Click);
			// 
			// ButtonWriteXTR
			// 
			this.ButtonWriteXTR.Location = new System.Drawing.Point(210, 162);
			this.ButtonWriteXTR.Name = "ButtonWriteXTR";
			this.ButtonWriteXTR.Size = new System.Drawing.Size(110, 24);
			this.ButtonWriteXTR.Text = "Write XTR108";
			this.ButtonWriteXTR.Click += new System.EventHandler(this.ButtonWriteXTR_Click);
			// 
			// ButtonWriteEE
			// 
			this.ButtonWriteEE.Location = new System.Drawing.Point(210, 188);
			this.ButtonWriteEE.Name = "ButtonWriteEE";
			this.ButtonWriteEE.Size = new System.Drawing.Size(110, 24);
			this.ButtonWriteEE.Text = "Write to EEPROM";
			this.ButtonWriteEE.Click += new System.EventHandler(this.ButtonWriteEE_Click);
			// 
			// LabelMinTempCelsius
			// 
			this.LabelMinTempCelsius.Location = new System.Drawing.Point(10, 25);
			this.LabelMinTempCelsius.Name = "LabelMinTempCelsius";
			this.LabelMinTempCelsius.Size = new System.Drawing.Size(70, 20);
			this.LabelMinTempCelsius.Text = "Min (°C)";
			// 
			// TextBoxMinTempCelsius
			// 
			this.TextBoxMinTempCelsius.Location = new System.Drawing.Point(80, 22);
			this.TextBoxMinTempCelsius.Name = "TextBoxMinTempCelsius";
			this.TextBoxMinTempCelsius.Size = new System.Drawing.Size(80, 20);
			// 
			// LabelMaxTempCelsius
			// 
			this.LabelMaxTempCelsius.Location = new System.Drawing.Point(10, 51);
			this.LabelMaxTempCelsius.Name = "LabelMaxTempCelsius";
			this.LabelMaxTempCelsius.Size = new System.Drawing.Size(70, 20);
			this.LabelMaxTempCelsius.Text = "Max (°C)";
			// 
			// TextBoxMaxTempCelsius
			// 
			this.TextBoxMaxTempCelsius.Location = new System.Drawing.Point(80, 48);
			this.TextBoxMaxTempCelsius.Name = "TextBoxMaxTempCelsius";
			this.TextBoxMaxTempCelsius.Size = new System.Drawing.Size(80, 20);
			// 
			// LabelMinTemp
			// 
			this.LabelMinTemp.Location = new System.Drawing.Point(10, 77);
			this.LabelMinTemp.Name = "LabelMinTemp";
			this.LabelMinTemp.Size = new System.Drawing.Size(70, 20);
			this.LabelMinTemp.Text = "Min (K)";
			// 
			// TextBoxMinTemp
			// 
			this.TextBoxMinTemp.Location = new System.Drawing.Point(80, 74);
			this.TextBoxMinTemp.Name = "TextBoxMinTemp";
			this.TextBoxMinTemp.Size = new System.Drawing.Size(80, 20);
			// 
			// LabelMaxTemp
			// 
			this.LabelMaxTemp.Location = new System.Drawing.Point(10, 103);
			this.LabelMaxTemp.Name = "LabelMaxTemp";
			this.LabelMaxTemp.Size = new System.Drawing.Size(70, 20);
			this.LabelMaxTemp.Text = "Max (K)";
			// 
			// TextBoxMaxTemp
			// 
			this.TextBoxMaxTemp.Location = new System.Drawing.Point(80, 100);
			this.TextBoxMaxTemp.Name = "TextBoxMaxTemp";
			this.TextBoxMaxTemp.Size = new System.Drawing.Size(80, 20);
			// 
			// LabelAtMinCurrent
			// 
			this.LabelAtMinCurrent.Location = new System.Drawing.Point(175, 25);
			this.LabelAtMinCurrent.Name = "LabelAtMinCurrent";
			this.LabelAtMinCurrent.Size = new System.Drawing.Size(100, 20);
			this.LabelAtMinCurrent.Text = "At min (mA)";
			// 
			// TextBoxAtMinCurrent
			// 
			this.TextBoxAtMinCurrent.Location = new System.Drawing.Point(280, 22);
			this.TextBoxAtMinCurrent.Name = "TextBoxAtMinCurrent";
			this.TextBoxAtMinCurrent.Size = new System.Drawing.Size(70, 20);
			this.TextBoxAtMinCurrent.Enabled = false;
			// 
			// LabelAtMaxCurrent
			// 
			this.LabelAtMaxCurrent.Location = new System.Drawing.Point(175, 51);
			this.LabelAtMaxCurrent.Name = "LabelAtMaxCurrent";
			this.LabelAtMaxCurrent.Size = new System.Drawing.Size(100, 20);
			this.LabelAtMaxCurrent.Text = "At max (mA)";
			// 
			// TextBoxAtMaxCurrent
			// 
			this.TextBoxAtMaxCurrent.Location = new System.Drawing.Point(280, 48);
			this.TextBoxAtMaxCurrent.Name = "TextBoxAtMaxCurrent";
			this.TextBoxAtMaxCurrent.Size = new System.Drawing.Size(70, 20);
			this.TextBoxAtMaxCurrent.Enabled = false;
			// 
			// LabelATMaxCurrentSecond
			// 
			this.LabelATMaxCurrentSecond.Location = new System.Drawing.Point(175, 77);
			this.LabelATMaxCurrentSecond.Name = "LabelATMaxCurrentSecond";
			this.LabelATMaxCurrentSecond.Size = new System.Drawing.Size(100, 20);
			this.LabelATMaxCurrentSecond.Text = "At max, 2nd (mA)";
			// 
			// TextBoxATMaxCurrentSecond
			// 
			this.TextBoxATMaxCurrentSecond.Location = new System.Drawing.Point(280, 74);
			this.TextBoxATMaxCurrentSecond.Name = "TextBoxATMaxCurrentSecond";
			this.TextBoxATMaxCurrentSecond.Size = new System.Drawing.Size(70, 20);
			this.TextBoxATMaxCurrentSecond.Enabled = false;
			// 
			// LabelICorrection
			// 
			this.LabelICorrection.Location = new System.Drawing.Point(175, 103);
			this.LabelICorrection.Name = "LabelICorrection";
			this.LabelICorrection.Size = new System.Drawing.Size(100, 20);
			this.LabelICorrection.Text = "I correction";
			// 
			// TextBoxICorrection
			// 
			this.TextBoxICorrection.Location = new System.Drawing.Point(280, 100);
			this.TextBoxICorrection.Name = "TextBoxICorrection";
			this.TextBoxICorrection.Size = new System.Drawing.Size(70, 20);
			// 
			// LabelPCorrection
			// 
			this.LabelPCorrection.Location = new System.Drawing.Point(175, 129);
			this.LabelPCorrection.Name = "LabelPCorrection";
			this.LabelPCorrection.Size = new System.Drawing.Size(100, 20);
			this.LabelPCorrection.Text = "P correction";
			// 
			// TextBoxPCorrection
			// 
			this.TextBoxPCorrection.Location = new System.Drawing.Point(280, 126);
			this.TextBoxPCorrection.Name = "TextBoxPCorrection";
			this.TextBoxPCorrection.Size = new System.Drawing.Size(70, 20);
			// 
			// LabelRminCaption
			// 
			this.LabelRminCaption.Location = new System.Drawing.Point(10, 129);
			this.LabelRminCaption.Name = "LabelRminCaption";
			this.LabelRminCaption.Size = new System.Drawing.Size(70, 20);
			this.LabelRminCaption.Text = "Rmin";
			// 
			// LabelRmin
			// 
			this.LabelRmin.Location = new System.Drawing.Point(80, 129);
			this.LabelRmin.Name = "LabelRmin";
			this.LabelRmin.Size = new System.Drawing.Size(80, 20);
			this.LabelRmin.Text = "";
			this.LabelRmin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// 
			// LabelRmaxCaption
			// 
			this.LabelRmaxCaption.Location = new System.Drawing.Point(10, 155);
			this.LabelRmaxCaption.Name = "LabelRmaxCaption";
			this.LabelRmaxCaption.Size = new System.Drawing.Size(70, 20);
			this.LabelRmaxCaption.Text = "Rmax";
			// 
			// LabelRmax
			// 
			this.LabelRmax.Location = new System.Drawing.Point(80, 155);
			this.LabelRmax.Name = "LabelRmax";
			this.LabelRmax.Size = new System.Drawing.Size(80, 20);
			this.LabelRmax.Text = "";
			this.LabelRmax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// 
			// LabelRCorrCaption
			// 
			this.LabelRCorrCaption.Location = new System.Drawing.Point(10, 181);
			this.LabelRCorrCaption.Name = "LabelRCorrCaption";
			this.LabelRCorrCaption.Size = new System.Drawing.Size(70, 20);
			this.LabelRCorrCaption.Text = "Rcorr";
			// 
			// LabelRCorr
			// 
			this.LabelRCorr.Location = new System.Drawing.Point(80, 181);
			this.LabelRCorr.Name = "LabelRCorr";
			this.LabelRCorr.Size = new System.Drawing.Size(80, 20);
			this.LabelRCorr.Text = "";
			this.LabelRCorr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// 
			// ButtonInitialCalibration
			// 
			this.ButtonInitialCalibration.Location = new System.Drawing.Point(370, 22);
			this.ButtonInitialCalibration.Name = "ButtonInitialCalibration";
			this.ButtonInitialCalibration.Size = new System.Drawing.Size(120, 26);
			this.ButtonInitialCalibration.Text = "Initial calibration";
			this.ButtonInitialCalibration.Click += new System.EventHandler(this.ButtonInitialCalibration_Click);
			// 
			// ButtonWR_XTR_CALC
			// 
			this.ButtonWR_XTR_CALC.Location = new System.Drawing.Point(370, 52);
			this.ButtonWR_XTR_CALC.Name = "ButtonWR_XTR_CALC";
			this.ButtonWR_XTR_CALC.Size = new System.Drawing.Size(120, 26);
			this.ButtonWR_XTR_CALC.Text = "Write calculated";
			this.ButtonWR_XTR_CALC.Enabled = false;
			this.ButtonWR_XTR_CALC.Click += new System.EventHandler(this.ButtonWR_XTR_CALC_Click);
			// 
			// ButtonWR_XTR_MEAS
			// 
			this.ButtonWR_XTR_MEAS.Location = new System.Drawing.Point(370, 82);
			this.ButtonWR_XTR_MEAS.Name = "ButtonWR_XTR_MEAS";
			this.ButtonWR_XTR_MEAS.Size = new System.Drawing.Size(120, 26);
			this.ButtonWR_XTR_MEAS.Text = "Write measured";
			this.ButtonWR_XTR_MEAS.Enabled = false;
			this.ButtonWR_XTR_MEAS.Click += new System.EventHandler(this.ButtonWR_XTR_MEAS_Click);
			// 
			// ButtonWR_XTR_HIGH_SECOND
			// 
			this.ButtonWR_XTR_HIGH_SECOND.Location = new System.Drawing.Point(500, 22);
			this.ButtonWR_XTR_HIGH_SECOND.Name = "ButtonWR_XTR_HIGH_SECOND";
			this.ButtonWR_XTR_HIGH_SECOND.Size = new System.Drawing.Size(120, 26);
			this.ButtonWR_XTR_HIGH_SECOND.Text = "Write 2nd high";
			this.ButtonWR_XTR_HIGH_SECOND.Enabled = false;
			this.ButtonWR_XTR_HIGH_SECOND.Click += new System.EventHandler(this.ButtonWR_XTR_HIGH_SECOND_Click);
			// 
			// Button_WR_EE_SHARP
			// 
			this.Button_WR_EE_SHARP.Location = new System.Drawing.Point(500, 52);
			this.Button_WR_EE_SHARP.Name = "Button_WR_EE_SHARP";
			this.Button_WR_EE_SHARP.Size = new System.Drawing.Size(120, 26);
			this.Button_WR_EE_SHARP.Text = "Write to EEPROM";
			this.Button_WR_EE_SHARP.Enabled = false;
			this.Button_WR_EE_SHARP.Click += new System.EventHandler(this.Button_WR_EE_SHARP_Click);
			// 
			// ButtonDoCorrectionByte
			// 
			this.ButtonDoCorrectionByte.Location = new System.Drawing.Point(500, 82);
			this.ButtonDoCorrectionByte.Name = "ButtonDoCorrectionByte";
			this.ButtonDoCorrectionByte.Size = new System.Drawing.Size(120, 26);
			this.ButtonDoCorrectionByte.Text = "Correction byte";
			this.ButtonDoCorrectionByte.Click += new System.EventHandler(this.ButtonDoCorrectionByte_Click);
			// 
			// ButtonRead
			// 
			this.ButtonRead.Location = new System.Drawing.Point(10, 22);
			this.ButtonRead.Name = "ButtonRead";
			this.ButtonRead.Size = new System.Drawing.Size(145, 32);
			this.ButtonRead.Text = "Read all";
			this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
			// 
			// ButtonReadInitialData
			// 
			this.ButtonReadInitialData.Location = new System.Drawing.Point(165, 22);
			this.ButtonReadInitialData.Name = "ButtonReadInitialData";
			this.ButtonReadInitialData.Size = new System.Drawing.Size(145, 32);
			this.ButtonReadInitialData.Text = "Read init data";
			this.ButtonReadInitialData.Click += new System.EventHandler(this.ButtonReadInitialData_Click);
			// 
			// ButtonReadCustom
			// 
			this.ButtonReadCustom.Location = new System.Drawing.Point(10, 62);
			this.ButtonReadCustom.Name = "ButtonReadCustom";
			this.ButtonReadCustom.Size = new System.Drawing.Size(145, 32);
			this.ButtonReadCustom.Text = "Read custom";
			this.ButtonReadCustom.Click += new System.EventHandler(this.ButtonReadCustom_Click);
			// 
			// ButtonWriteInitData
			// 
			this.ButtonWriteInitData.Location = new System.Drawing.Point(165, 62);
			this.ButtonWriteInitData.Name = "ButtonWriteInitData";
			this.ButtonWriteInitData.Size = new System.Drawing.Size(145, 32);
			this.ButtonWriteInitData.Text = "Write init data";
			this.ButtonWriteInitData.Click += new System.EventHandler(this.ButtonWriteInitData_Click);
			// 
			// ButtonWriteCustom
			// 
			this.ButtonWriteCustom.Location = new System.Drawing.Point(10, 102);
			this.ButtonWriteCustom.Name = "ButtonWriteCustom";
			this.ButtonWriteCustom.Size = new System.Drawing.Size(145, 32);
			this.ButtonWriteCustom.Text = "Write custom";
			this.ButtonWriteCustom.Click += new System.EventHandler(this.ButtonWriteCustom_Click);
			// 
			// ButtonSharpAndCustom
			// 
			this.ButtonSharpAndCustom.Location = new System.Drawing.Point(165, 102);
			this.ButtonSharpAndCustom.Name = "ButtonSharpAndCustom";
			this.ButtonSharpAndCustom.Size = new System.Drawing.Size(145, 32);
			this.ButtonSharpAndCustom.Text = "Write custom and range";
			this.ButtonSharpAndCustom.Click += new System.EventHandler(this.ButtonSharpAndCustom_Click);
			// 
			// ButtonWriteCalibration
			// 
			this.ButtonWriteCalibration.Location = new System.Drawing.Point(10, 142);
			this.ButtonWriteCalibration.Name = "ButtonWriteCalibration";
			this.ButtonWriteCalibration.Size = new System.Drawing.Size(145, 32);
			this.ButtonWriteCalibration.Text = "Write calibration";
			this.ButtonWriteCalibration.Click += new System.EventHandler(this.ButtonWriteCalibration_Click);
			// 
			// ButtonReWriteCalibrationData
			// 
			this.ButtonReWriteCalibrationData.Location = new System.Drawing.Point(165, 142);
			this.ButtonReWriteCalibrationData.Name = "ButtonReWriteCalibrationData";
			this.ButtonReWriteCalibrationData.Size = new System.Drawing.Size(145, 32);
			this.ButtonReWriteCalibrationData.Text = "Rewrite calibration";
			this.ButtonReWriteCalibrationData.Click += new System.EventHandler(this.ButtonReWriteCalibrationData_Click);
			// 
			// ButtonUpDateFactoryData
			// 
			this.ButtonUpDateFactoryData.Location = new System.Drawing.Point(10, 182);
			this.ButtonUpDateFactoryData.Name = "ButtonUpDateFactoryData";
			this.ButtonUpDateFactoryData.Size = new System.Drawing.Size(145, 32);
			this.ButtonUpDateFactoryData.Text = "Update factory data";
			this.ButtonUpDateFactoryData.Click += new System.EventHandler(this.ButtonUpDateFactoryData_Click);
			// 
			// ButtonResetFactory
			// 
			this.ButtonResetFactory.Location = new System.Drawing.Point(165, 182);
			this.ButtonResetFactory.Name = "ButtonResetFactory";
			this.ButtonResetFactory.Size = new System.Drawing.Size(145, 32);
			this.ButtonResetFactory.Text = "Reset factory";
			this.ButtonResetFactory.Click += new System.EventHandler(this.ButtonResetFactory_Click);
			// 
			// ButtonClearFacory
			// 
			this.ButtonClearFacory.Location = new System.Drawing.Point(10, 222);
			this.ButtonClearFacory.Name = "ButtonClearFacory";
			this.ButtonClearFacory.Size = new System.Drawing.Size(145, 32);
			this.ButtonClearFacory.Text = "Clear factory";
			this.ButtonClearFacory.Click += new System.EventHandler(this.ButtonClearFacory_Click);
			// 
			// ButtonClearEEMemory
			// 
			this.ButtonClearEEMemory.Location = new System.Drawing.Point(165, 222);
			this.ButtonClearEEMemory.Name = "ButtonClearEEMemory";
			this.ButtonClearEEMemory.Size = new System.Drawing.Size(145, 32);
			this.ButtonClearEEMemory.Text = "Clear EE memory";
			this.ButtonClearEEMemory.Click += new System.EventHandler(this.ButtonClearEEMemory_Click);
			// 
			// ButtonReadAllEEToFile
			// 
			this.ButtonReadAllEEToFile.Location = new System.Drawing.Point(10, 262);
			this.ButtonReadAllEEToFile.Name = "ButtonReadAllEEToFile";
			this.ButtonReadAllEEToFile.Size = new System.Drawing.Size(145, 32);
			this.ButtonReadAllEEToFile.Text = "Save calibration file";
			this.ButtonReadAllEEToFile.Click += new System.EventHandler(this.ButtonReadAllEEToFile_Click);
			// 
			// ButtonAutoCheck
			// 
			this.ButtonAutoCheck.Location = new System.Drawing.Point(165, 262);
			this.ButtonAutoCheck.Name = "ButtonAutoCheck";
			this.ButtonAutoCheck.Size = new System.Drawing.Size(145, 32);
			this.ButtonAutoCheck.Text = "Auto check";
			this.ButtonAutoCheck.Click += new System.EventHandler(this.ButtonAutoCheck_Click);
			// 
			// TimerCommand
			// 
			this.TimerCommand.Interval = 100;
			this.TimerCommand.Tick += new System.EventHandler(this.TimerCommand_Tick);
			// 
			// TimerNextCommand
			// 
			this.TimerNextCommand.Interval = 500;
			this.TimerNextCommand.Tick += new System.EventHandler(this.TimerNextCommand_Tick);
			// 
			// SaveFileDialogEEprom
			// 
			this.GroupBoxFactory.Controls.Add(this.LabelFactoryId);
			this.GroupBoxFactory.Controls.Add(this.TextBoxFactoryId);
			this.GroupBoxFactory.Controls.Add(this.LabelProductId);
			this.GroupBoxFactory.Controls.Add(this.TextBoxProductId);
			this.GroupBoxFactory.Controls.Add(this.LabelSoftWare);
			this.GroupBoxFactory.Controls.Add(this.TextBoxSoftWare);
			this.GroupBoxFactory.Controls.Add(this.LabelCalibrationDate);
			this.GroupBoxFactory.Controls.Add(this.TextBoxCalibrationDate);
			this.GroupBoxFactory.Controls.Add(this.LabelSerialNumber);
			this.GroupBoxFactory.Controls.Add(this.TextBoxSerialNumber);
			this.GroupBoxFactory.Controls.Add(this.LabelPcNumber);
			this.GroupBoxFactory.Controls.Add(this.TextBoxPcNumber);
			this.GroupBoxFactory.Controls.Add(this.LabelEEName);
			this.GroupBoxFactory.Controls.Add(this.TextBoxEEName);
			this.GroupBoxFactory.Controls.Add(this.LabelProductNumber);
			this.GroupBoxFactory.Controls.Add(this.TextBoxProductNumber);
			this.GroupBoxFactory.Controls.Add(this.LabelProductType);
			this.GroupBoxFactory.Controls.Add(this.TextBoxProductType);
			this.GroupBoxFactory.Controls.Add(this.LabelZeroType);
			this.GroupBoxFactory.Controls.Add(this.TextBoxZeroType);
			this.GroupBoxFactory.Controls.Add(this.LabelProgramVer);
			this.GroupBoxFactory.Controls.Add(this.TextBoxProgramVer);
			this.GroupBoxFactory.Controls.Add(this.LabelProductName);
			this.GroupBoxFactory.Controls.Add(this.ComboBoxProductName);
			this.GroupBoxCustomer.Controls.Add(this.LabelTag);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxTag);
			this.GroupBoxCustomer.Controls.Add(this.LabelLowerRange);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxLowerRange);
			this.GroupBoxCustomer.Controls.Add(this.LabelUpperRange);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxUpperRange);
			this.GroupBoxCustomer.Controls.Add(this.LabelConnection);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxConnection);
			this.GroupBoxCustomer.Controls.Add(this.LabelRCompensation);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxRCompensation);
			this.GroupBoxCustomer.Controls.Add(this.LabelRTDType);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxRTDType);
			this.GroupBoxCustomer.Controls.Add(this.LabelSensorBrak);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxSensorBrak);
			this.GroupBoxCustomer.Controls.Add(this.LabelErrorCorrectionLower);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxErrorCorrectionLower);
			this.GroupBoxCustomer.Controls.Add(this.LabelErrorCorrectionUpper);
			this.GroupBoxCustomer.Controls.Add(this.TextBoxErrorCorrectionUpper);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_0);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_0);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_1);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_1);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_2);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_2);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_3);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_3);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_4);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_4);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_5);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_5);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_6);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_6);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_7);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_7);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_8);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_8);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_9);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_9);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_10);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_10);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_11);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_11);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_12);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_12);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_13);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_13);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_14);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_14);
			this.GroupBoxRegister.Controls.Add(this.LabelRegister_15);
			this.GroupBoxRegister.Controls.Add(this.TextRegister_15);
			this.GroupBoxRegister.Controls.Add(this.LabelCoarceIRef);
			this.GroupBoxRegister.Controls.Add(this.NumericUpDownCoarceIRef);
			this.GroupBoxRegister.Controls.Add(this.LabelFineIref);
			this.GroupBoxRegister.Controls.Add(this.NumericUpDownFineIref);
			this.GroupBoxRegister.Controls.Add(this.LabelCoarceZero);
			this.GroupBoxRegister.Controls.Add(this.NumericUpDownCoarceZero);
			this.GroupBoxRegister.Controls.Add(this.LabelFineZero);
			this.GroupBoxRegister.Controls.Add(this.NumericUpDownFineZero);
			this.GroupBoxRegister.Controls.Add(this.ButtonLoadDefault);
			this.GroupBoxRegister.Controls.Add(this.ButtonWriteXTR);
			this.GroupBoxRegister.Controls.Add(this.ButtonWriteEE);
			this.GroupBoxCalibration.Controls.Add(this.LabelMinTempCelsius);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxMinTempCelsius);
			this.GroupBoxCalibration.Controls.Add(this.LabelMaxTempCelsius);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxMaxTempCelsius);
			this.GroupBoxCalibration.Controls.Add(this.LabelMinTemp);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxMinTemp);
			this.GroupBoxCalibration.Controls.Add(this.LabelMaxTemp);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxMaxTemp);
			this.GroupBoxCalibration.Controls.Add(this.LabelAtMinCurrent);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxAtMinCurrent);
			this.GroupBoxCalibration.Controls.Add(this.LabelAtMaxCurrent);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxAtMaxCurrent);
			this.GroupBoxCalibration.Controls.Add(this.LabelATMaxCurrentSecond);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxATMaxCurrentSecond);
			this.GroupBoxCalibration.Controls.Add(this.LabelICorrection);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxICorrection);
			this.GroupBoxCalibration.Controls.Add(this.LabelPCorrection);
			this.GroupBoxCalibration.Controls.Add(this.TextBoxPCorrection);
			this.GroupBoxCalibration.Controls.Add(this.LabelRminCaption);
			this.GroupBoxCalibration.Controls.Add(this.LabelRmin);
			this.GroupBoxCalibration.Controls.Add(this.LabelRmaxCaption);
			this.GroupBoxCalibration.Controls.Add(this.LabelRmax);
			this.GroupBoxCalibration.Controls.Add(this.LabelRCorrCaption);
			this.GroupBoxCalibration.Controls.Add(this.LabelRCorr);
			this.GroupBoxCalibration.Controls.Add(this.ButtonInitialCalibration);
			this.GroupBoxCalibration.Controls.Add(this.ButtonWR_XTR_CALC);
			this.GroupBoxCalibration.Controls.Add(this.ButtonWR_XTR_MEAS);
			this.GroupBoxCalibration.Controls.Add(this.ButtonWR_XTR_HIGH_SECOND);
			this.GroupBoxCalibration.Controls.Add(this.Button_WR_EE_SHARP);
			this.GroupBoxCalibration.Controls.Add(this.ButtonDoCorrectionByte);
			this.GroupBoxCommands.Controls.Add(this.ButtonRead);
			this.GroupBoxCommands.Controls.Add(this.ButtonReadInitialData);
			this.GroupBoxCommands.Controls.Add(this.ButtonReadCustom);
			this.GroupBoxCommands.Controls.Add(this.ButtonWriteInitData);
			this.GroupBoxCommands.Controls.Add(this.ButtonWriteCustom);
			this.GroupBoxCommands.Controls.Add(this.ButtonSharpAndCustom);
			this.GroupBoxCommands.Controls.Add(this.ButtonWriteCalibration);
			this.GroupBoxCommands.Controls.Add(this.ButtonReWriteCalibrationData);
			this.GroupBoxCommands.Controls.Add(this.ButtonUpDateFactoryData);
			this.GroupBoxCommands.Controls.Add(this.ButtonResetFactory);
			this.GroupBoxCommands.Controls.Add(this.ButtonClearFacory);
			this.GroupBoxCommands.Controls.Add(this.ButtonClearEEMemory);
			this.GroupBoxCommands.Controls.Add(this.ButtonReadAllEEToFile);
			this.GroupBoxCommands.Controls.Add(this.ButtonAutoCheck);
			// 
			// FormCalibration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 680);
			this.Name = "FormCalibration";
			this.Text = "MicroPAQ";
			this.Load += new System.EventHandler(this.FormCalibration_Load);
			this.Controls.Add(this.GroupBoxFactory);
			this.Controls.Add(this.GroupBoxCustomer);
			this.Controls.Add(this.GroupBoxRegister);
			this.Controls.Add(this.GroupBoxCalibration);
			this.Controls.Add(this.GroupBoxCommands);
			this.GroupBoxCommands.ResumeLayout(false);
			this.GroupBoxCommands.PerformLayout();
			this.GroupBoxCalibration.ResumeLayout(false);
			this.GroupBoxCalibration.PerformLayout();
			this.GroupBoxRegister.ResumeLayout(false);
			this.GroupBoxRegister.PerformLayout();
			this.GroupBoxCustomer.ResumeLayout(false);
			this.GroupBoxCustomer.PerformLayout();
			this.GroupBoxFactory.ResumeLayout(false);
			this.GroupBoxFactory.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.GroupBox GroupBoxFactory;
		internal System.Windows.Forms.GroupBox GroupBoxCustomer;
		internal System.Windows.Forms.GroupBox GroupBoxRegister;
		internal System.Windows.Forms.GroupBox GroupBoxCalibration;
		internal System.Windows.Forms.GroupBox GroupBoxCommands;
		internal System.Windows.Forms.Label LabelFactoryId;
		internal System.Windows.Forms.TextBox TextBoxFactoryId;
		internal System.Windows.Forms.Label LabelProductId;
		internal System.Windows.Forms.TextBox TextBoxProductId;
		internal System.Windows.Forms.Label LabelSoftWare;
		internal System.Windows.Forms.TextBox TextBoxSoftWare;
		internal System.Windows.Forms.Label LabelCalibrationDate;
		internal System.Windows.Forms.TextBox TextBoxCalibrationDate;
		internal System.Windows.Forms.Label LabelSerialNumber;
		internal System.Windows.Forms.TextBox TextBoxSerialNumber;
		internal System.Windows.Forms.Label LabelPcNumber;
		internal System.Windows.Forms.TextBox TextBoxPcNumber;
		internal System.Windows.Forms.Label LabelEEName;
		internal System.Windows.Forms.TextBox TextBoxEEName;
		internal System.Windows.Forms.Label LabelProductNumber;
		internal System.Windows.Forms.TextBox TextBoxProductNumber;
		internal System.Windows.Forms.Label LabelProductType;
		internal System.Windows.Forms.TextBox TextBoxProductType;
		internal System.Windows.Forms.Label LabelZeroType;
		internal System.Windows.Forms.TextBox TextBoxZeroType;
		internal System.Windows.Forms.Label LabelProgramVer;
		internal System.Windows.Forms.TextBox TextBoxProgramVer;
		internal System.Windows.Forms.Label LabelProductName;
		internal System.Windows.Forms.ComboBox ComboBoxProductName;
		internal System.Windows.Forms.Label LabelTag;
		internal System.Windows.Forms.TextBox TextBoxTag;
		internal System.Windows.Forms.Label LabelLowerRange;
		internal System.Windows.Forms.TextBox TextBoxLowerRange;
		internal System.Windows.Forms.Label LabelUpperRange;
		internal System.Windows.Forms.TextBox TextBoxUpperRange;
		internal System.Windows.Forms.Label LabelConnection;
		internal System.Windows.Forms.TextBox TextBoxConnection;
		internal System.Windows.Forms.Label LabelRCompensation;
		internal System.Windows.Forms.TextBox TextBoxRCompensation;
		internal System.Windows.Forms.Label LabelRTDType;
		internal System.Windows.Forms.TextBox TextBoxRTDType;
		internal System.Windows.Forms.Label LabelSensorBrak;
		internal System.Windows.Forms.TextBox TextBoxSensorBrak;
		internal System.Windows.Forms.Label LabelErrorCorrectionLower;
		internal System.Windows.Forms.TextBox TextBoxErrorCorrectionLower;
		internal System.Windows.Forms.Label LabelErrorCorrectionUpper;
		internal System.Windows.Forms.TextBox TextBoxErrorCorrectionUpper;
		internal System.Windows.Forms.Label LabelRegister_0;
		internal System.Windows.Forms.TextBox TextRegister_0;
		internal System.Windows.Forms.Label LabelRegister_1;
		internal System.Windows.Forms.TextBox TextRegister_1;
		internal System.Windows.Forms.Label LabelRegister_2;
		internal System.Windows.Forms.TextBox TextRegister_2;
		internal System.Windows.Forms.Label LabelRegister_3;
		internal System.Windows.Forms.TextBox TextRegister_3;
		internal System.Windows.Forms.Label LabelRegister_4;
		internal System.Windows.Forms.TextBox TextRegister_4;
		internal System.Windows.Forms.Label LabelRegister_5;
		internal System.Windows.Forms.TextBox TextRegister_5;
		internal System.Windows.Forms.Label LabelRegister_6;
		internal System.Windows.Forms.TextBox TextRegister_6;
		internal System.Windows.Forms.Label LabelRegister_7;
		internal System.Windows.Forms.TextBox TextRegister_7;
		internal System.Windows.Forms.Label LabelRegister_8;
		internal System.Windows.Forms.TextBox TextRegister_8;
		internal System.Windows.Forms.Label LabelRegister_9;
		internal System.Windows.Forms.TextBox TextRegister_9;
		internal System.Windows.Forms.Label LabelRegister_10;
		internal System.Windows.Forms.TextBox TextRegister_10;
		internal System.Windows.Forms.Label LabelRegister_11;
		internal System.Windows.Forms.TextBox TextRegister_11;
		internal System.Windows.Forms.Label LabelRegister_12;
		internal System.Windows.Forms.TextBox TextRegister_12;
		internal System.Windows.Forms.Label LabelRegister_13;
		internal System.Windows.Forms.TextBox TextRegister_13;
		internal System.Windows.Forms.Label LabelRegister_14;
		internal System.Windows.Forms.TextBox TextRegister_14;
		internal System.Windows.Forms.Label LabelRegister_15;
		internal System.Windows.Forms.TextBox TextRegister_15;
		internal System.Windows.Forms.Label LabelCoarceIRef;
		internal System.Windows.Forms.NumericUpDown NumericUpDownCoarceIRef;
		internal System.Windows.Forms.Label LabelFineIref;
		internal System.Windows.Forms.NumericUpDown NumericUpDownFineIref;
		internal System.Windows.Forms.Label LabelCoarceZero;
		internal System.Windows.Forms.NumericUpDown NumericUpDownCoarceZero;
		internal System.Windows.Forms.Label LabelFineZero;
		internal System.Windows.Forms.NumericUpDown NumericUpDownFineZero;
		internal System.Windows.Forms.Button ButtonLoadDefault;
		internal System.Windows.Forms.Button ButtonWriteXTR;
		internal System.Windows.Forms.Button ButtonWriteEE;
		internal System.Windows.Forms.Label LabelMinTempCelsius;
		internal System.Windows.Forms.TextBox TextBoxMinTempCelsius;
		internal System.Windows.Forms.Label LabelMaxTempCelsius;
		internal System.Windows.Forms.TextBox TextBoxMaxTempCelsius;
		internal System.Windows.Forms.Label LabelMinTemp;
		internal System.Windows.Forms.TextBox TextBoxMinTemp;
		internal System.Windows.Forms.Label LabelMaxTemp;
		internal System.Windows.Forms.TextBox TextBoxMaxTemp;
		internal System.Windows.Forms.Label LabelAtMinCurrent;
		internal System.Windows.Forms.TextBox TextBoxAtMinCurrent;
		internal System.Windows.Forms.Label LabelAtMaxCurrent;
		internal System.Windows.Forms.TextBox TextBoxAtMaxCurrent;
		internal System.Windows.Forms.Label LabelATMaxCurrentSecond;
		internal System.Windows.Forms.TextBox TextBoxATMaxCurrentSecond;
		internal System.Windows.Forms.Label LabelICorrection;
		internal System.Windows.Forms.TextBox TextBoxICorrection;
		internal System.Windows.Forms.Label LabelPCorrection;
		internal System.Windows.Forms.TextBox TextBoxPCorrection;
		internal System.Windows.Forms.Label LabelRminCaption;
		internal System.Windows.Forms.Label LabelRmin;
		internal System.Windows.Forms.Label LabelRmaxCaption;
		internal System.Windows.Forms.Label LabelRmax;
		internal System.Windows.Forms.Label LabelRCorrCaption;
		internal System.Windows.Forms.Label LabelRCorr;
		internal System.Windows.Forms.Button ButtonInitialCalibration;
		internal System.Windows.Forms.Button ButtonWR_XTR_CALC;
		internal System.Windows.Forms.Button ButtonWR_XTR_MEAS;
		internal System.Windows.Forms.Button ButtonWR_XTR_HIGH_SECOND;
		internal System.Windows.Forms.Button Button_WR_EE_SHARP;
		internal System.Windows.Forms.Button ButtonDoCorrectionByte;
		internal System.Windows.Forms.Button ButtonRead;
		internal System.Windows.Forms.Button ButtonReadInitialData;
		internal System.Windows.Forms.Button ButtonReadCustom;
		internal System.Windows.Forms.Button ButtonWriteInitData;
		internal System.Windows.Forms.Button ButtonWriteCustom;
		internal System.Windows.Forms.Button ButtonSharpAndCustom;
		internal System.Windows.Forms.Button ButtonWriteCalibration;
		internal System.Windows.Forms.Button ButtonReWriteCalibrationData;
		internal System.Windows.Forms.Button ButtonUpDateFactoryData;
		internal System.Windows.Forms.Button ButtonResetFactory;
		internal System.Windows.Forms.Button ButtonClearFacory;
		internal System.Windows.Forms.Button ButtonClearEEMemory;
		internal System.Windows.Forms.Button ButtonReadAllEEToFile;
		internal System.Windows.Forms.Button ButtonAutoCheck;
		internal System.Windows.Forms.Timer TimerCommand;
		internal System.Windows.Forms.Timer TimerNextCommand;
		internal System.Windows.Forms.SaveFileDialog SaveFileDialogEEprom;
	}
}
