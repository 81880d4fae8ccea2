using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MineTra
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form_530 : FormTransmitter
	{
		private decimal rangeLower;


		private decimal rangeUpper;


		private decimal rangeMaxUpper;


		private decimal rangeMinLower;


		private decimal fixedTemperature = 273.15m;

		private decimal MinSpann;

		private byte SensorType;

		private byte HartSensorClass;

		private byte HartSensorCode;

		private byte HartRawSensorClass;

		private byte HartRawSensorCode;

		private byte CustomSwitch;

		private decimal PtxResistance;

		private byte PTxSwitch;

		private decimal CableResistance;

		private static string TransmitterLogStatus;

		private static string CommandStatus;

		private int CountOffLine;


		private decimal errorCorrectionLower;


		private decimal errorCorrectionUpper;


		private decimal measuredValueLower;


		private decimal measuredValueUpper;

		private int TimeOutMeasuring;

		private int Delay;

		private decimal errorCorrectionReferenceLower;


		private decimal errorCorrectionReferenceUpper;


		private decimal errorCorrectionMeasuringLower;


		private decimal errorCorrectionMeasuringUpper;

		private string DeviceErrorCorrectionLowerString;

		private string DeviceErrorCorrectionUpperString;

		private decimal MaxAmbientTemperature;

		private decimal MinAmbientTemperature;

		private decimal CurrentAmbientTemperature;

		private uint simulatedcurrent;




		private float CVD_A = 0.0039083f;

		private float CVD_B = (float)-5.775E-07;

		private float CVD_C = (float)-4.1835E-12;

		private float CVD_R0 = 100f;

		private TabPage MySavedPage;

		private MineTra._330.Sensor FormSensor = new MineTra._330.Sensor((byte)13, true);

		private MineTra._330.SC1504 FormTransmitter = new MineTra._330.SC1504();

		private MineTra._330.SC1504 LogTransmitter = new MineTra._330.SC1504();

		private MineTra._330.CustomTabel FormTabel = new MineTra._330.CustomTabel();

		private System.Data.DataTable InPutTabelData;

		private System.Data.DataTable CompareTabelData;

		private System.Data.DataRow TabelRow;

		private bool SavedTabel = true;

		private bool Cancel;

		private bool ErrorInTabel;

		private bool UpdatingRowNumber;

		private LogModeDEf LogMode330;

		private bool UpperMeasuring;

		private SystemMeasuringDef SysMode330;

		private bool LogToFile;

		private StreamWriter LogWriterUser;

		private string LineText;

		private double LogTime;

		private bool Temperature;

		private Stopwatch timeStart = new Stopwatch();

		private string MyDate = string.Empty;

		private string MyTime = string.Empty;

		internal TabControl TabControl;


		internal TabPage TabPageConfiguration;


		internal GroupBox GroupRange;


		internal TextBox TextBoxLowerRange;


		internal Label LabelSensorLimit;


		internal Label LabelRangeUpperUnit;


		internal Label LabelRangeLowerUnit;


		internal Label Label4;


		internal Label Label3;


		internal TextBox TextBoxRangeUpper;


		internal GroupBox GroupSensorShort;


		internal RadioButton RadioShortUpScale;


		internal RadioButton RadioShortDownScale;


		internal GroupBox GroupBox2;


		internal ComboBox ComboFilterLevel;


		internal Label Label14;


		private TabPage TabErrorCorrection;


		internal GroupBox GroupErrorCorrection;


		internal CheckBox CheckBoxErrorCorrection;


		internal Label LabelErrorLimit;


		internal Label LabelErrorUpperUnit;


		internal Label LabelErrorLowerUnit;


		internal Label LabelSensorUpperValue;


		internal Label LabelSensorLowerValue;


		internal GroupBox GroupBoxErrorCorrectionType;


		internal Label labelSystemCorrectionCorrection;


		internal Label labelSystemError;


		internal Label labelSensorCorrectionCorrection;


		internal Label labelSensorError;


		internal RadioButton RadioButtonSystemErrorCorrection;


		internal PictureBox PictureBoxSystemCorrection;


		internal Label labelSensorCorrection;


		internal RadioButton RadioButtonSensorErrorCorrection;


		internal PictureBox PictureBox1;


		internal Label LabelMeasureUpper;


		internal Label LabelMeasureLower;


		internal Button ButtonMeasureUpper;


		internal Button ButtonMeasureLower;


		internal Label LabelErrorCorrectionLowerReferenceUnit;


		internal TextBox TextBoxReferenceLow;


		internal Label LabelReferensLower;


		internal Label LabelErrorCorrectionUpperReferenceUnit;


		internal TextBox TextBoxReferenceHigh;


		internal Label LabelReferensHigher;


		private TabPage TabLogAndSimulation;


		private GroupBox groupBoxSimulation;


		private Label labelSimulationSpann;


		private Label labelSimulationCurrent;


		private TextBox textBoxSimulationCurrent;


		private Button buttonStopSimulation;


		private Button buttonStartSimulation;


		private GroupBox groupBoxMonitor;


		private Button buttonSaveSamples;


		private Button buttonStopMonitor;


		private Label label25;


		private Label labelInputLog;


		private TextBox textBoxSampling;


		private TextBox textBoxMonitorCurrentLoop;


		private TextBox textBoxMonitorTemperature;


		private Label label23;


		private Label label21;


		private Label label27;


		internal Label label29;


		internal Label labelLogTemperature;


		private Label labelSystemCorrection;


		private Label label2;


		private Timer timerLog;


		private IContainer components;


		public TextBox textBoxMeasuredValueLower;


		public TextBox textBoxMeasuredValueUpper;


		public Timer timerMeasure;


		private SaveFileDialog SaveFileDialog;


		private Timer TimerLogToFile;


		private TextBox textBoxMonitorSensorStatus;


		private Label label7;


		private ProgressBar progressBarLogToFile;


		private ProgressBar progressBarLog;


		private Label label15;


		private TabPage tabPageSensors;


		private TabPage TabErrorMonitoring;


		internal GroupBox GroupErrorMonitoring;


		internal GroupBox GroupSensorBreak;


		internal RadioButton RadioUpScale;


		internal RadioButton RadioDownScale;


		private TabPage TabDeviceInformation;


		internal GroupBox GroupBox1;


		internal Label Label12;


		internal Label Label11;


		internal Label Label10;


		internal Label Label9;


		internal TextBox TextHardwareVersion;


		internal Label Label8;


		internal Label Label6;


		internal TextBox TextSerialNumber;


		internal TextBox TextHourCounter;


		internal TextBox TextSoftwareVer;


		internal TextBox TextProductId;


		internal TextBox TextVONumber;


		internal GroupBox GroupCustom;


		internal TextBox TextConfigDate;


		internal Label Label13;


		internal TextBox TextUserSign;


		internal Label Label1;


		internal Label Label5;


		internal TextBox TextTag;


		internal GroupBox groupBoxSensorShort;


		internal RadioButton RadioUpScaleShort;


		internal RadioButton RadioDownScaleShort;


		internal GroupBox groupBoxSensorType;


		internal Label labelConnection;


		internal ComboBox comboBoxConnection;


		internal Label labelSelectSensor;


		internal Label labelResistance;


		private TextBox textBoxResistance;


		internal Label labelCableResistance;


		private TextBox textBoxCableResistance;


		internal ComboBox comboBoxSensors;


		private CheckBox checkBoxSensorShort;


		private Label LabeLowerSensorLimit;


		internal GroupBox GroupCJC;


		internal Label LabelFixedUnit;


		internal TextBox TextFixedCJC;


		internal RadioButton RadioExternal;


		internal RadioButton RadioInternal;


		internal RadioButton RadioFixed;


		private Timer timerAnswer;


		internal GroupBox GroupConnectionChart;


		internal TextBox TextBoxMeasuredLow;


		internal TextBox TextBoxMeasuredHigh;


		internal TextBox textConfigurationCounter;


		internal Label labelConfigurationCounter;


		internal TextBox textBoxPassword;


		internal Label label1Password;


		internal TextBox textBoxMaxLoopVoltage;


		internal Label labelMaxLoopVoltage;


		internal TextBox textBoxMinAmbientTemperature;


		internal Label labelMinAmbientTemperature;


		internal TextBox textBoxMaxAmbientTemperature;


		internal Label labelMaxAmbientTemperature;


		private CheckBox checkBoxPassword;


		private GroupBox groupBoxInverseOutPut;


		private CheckBox checkBoxInverseOutput;


		internal TextBox textBoxNewPassword;


		internal Label labelNewPassword;


		private CheckBox checkBoxChangePassword;


		private Button buttonSaveNewPassword;


		internal TextBox textBoxNewPassword_2;


		internal Label labelNewPassword2;


		internal TextBox textBoxLoopVoltage;


		internal Label labelLoopVoltage;


		internal TextBox textBoxCurrentTemperature;


		internal Label labelCurrentTemperature;


		internal Label labelUnitCurrent;


		internal Label labelUnitMinAmbient;


		internal Label labelUnitMaxAmbient;


		internal TextBox textBoxDescriptor;


		internal Label labelDescriptor;


		private CheckBox checkBoxReadPrevious;


		private PictureBox pictureBoxConnectionChart;


		private Button buttonEditTabel;


		private Label labelMinimumLoadPot;


		private Label labelPtXZero;


		private Label labelPtXZeroRes;


		internal GroupBox groupBoxConnectionOutput;


		private PictureBox pictureBoxConnectionOutput;


		internal TextBox textBoxMessage;


		internal Label labelMessage;


		private Label labelPasswordInfo;


		internal Label labelPlintTempUnit;


		private Label labelPlintTemp;


		private TextBox textBoxPlintTemp;


		internal RadioButton RadioButtonSensorErrorCorrectionOff;


		internal Label labelCorrectionOff_3;


		internal Label labelCorrectionOff_2;


		internal Label labelCorrectionOff_1;


		private GroupBox groupBoxHart;


		internal Label LabelHARTID;


		internal TextBox TextBoxHART;


		internal CheckBox CheckBoxFixedCurrentMode;


		internal Label label1HArtSerialNumber;


		internal TextBox textBoxHartSerialNumber;


		internal Label labelHartLongTag;


		internal TextBox textBoxHartLongTag;


		private TabPage TabHart;


		internal Label label1HartFinalAsemblyNumber;


		internal TextBox textBoxHartAssemblyNumber;


		private TabPage TabLinearization;


		private CheckBox checkBoxLinearize;


		internal GroupBox GroupBoxResistanceVoltage;


		internal RadioButton RadioButtonTC;


		internal RadioButton RadioButtonVoltage;


		internal RadioButton RadioButtonResistance;


		internal Label LabelCustomSensor;


		internal Button ButtonInsertRow;


		internal Button ButtonRemoveRow;


		internal Button ButtonPaste;


		internal Button ButtonCopy;


		internal ComboBox ComboOtherUnit;


		internal Label LabelTableTC_3;


		internal Label LabelTableTC_2;


		internal Label LabelTableTC_1;


		internal Label LabelTableRec_3;


		internal Label LabelTableRec_2;


		internal Label LabelTableRec_1;


		private GroupBox groupBoxVanDusen;


		private Label label_Dusen_R0;


		private TextBox textBox_Dusen_R0;


		private Label label_Dusen_C;


		private TextBox textBox_Dusen_C;


		private Label label_Dusen_B;


		private TextBox textBox_Dusen_B;


		private Label label_Dusen_A;


		private TextBox textBox_Dusen_A;


		internal RadioButton radioButtonPercent;


		internal TextBox textBoxCustomLowerRange;


		internal Label labelCustomUpperUnit;


		internal Label labelCustomLowerUnit;


		internal Label labelCustomUpperRange;


		internal Label labelCustomLowerRange;


		internal TextBox textBoxCustomUpperRange;


		internal Button buttonSaveTabel;


		internal Button buttonClearTabel;


		private Timer timerValidateCustomTabel;


		private CheckBox checkBoxEngineering;


		private DataGridView DataGridViewCustomTab;


		public Button buttonStartMonitor;


		private TextBox textBoxLogOn;


		private Label labelTransmitterName;




		private Label MyTransmitterLabel = new Label { Text = "TransmiiterName" };


		public Form_530()
			: this(new Transmitter_530(string.Empty))
		{
		}

		public Form_530(Transmitter_530 transmitter)
		{
			InitializeComponent();
			Transmitter = transmitter;
			labelTransmitterName.Text = Module1.transmitterName;
		}
	}
}
