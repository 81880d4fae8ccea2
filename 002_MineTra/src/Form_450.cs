/*
 * Holds the instance state and control fields of a Windows Forms editor, derived from
 * FormTransmitter, for configuring a temperature transmitter. The fields cover the measuring
 * range, sensor and HART sensor selection, two-point error correction, ambient temperature limits,
 * loop current simulation, logging to a file and a custom linearisation table, and the controls
 * group these into tab pages. Construction runs InitializeComponent first, so every control exists
 * before the Transmitter object is stored and the name label is filled from
 * Module1.transmitterName. Two static status strings are shared by every instance of the form,
 * while all other state belongs to one form.
 */
#pragma warning disable 162, 414
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	public partial class Form_450 : FormTransmitter
	{
		/// <summary>
		/// 273.15 is the offset between degrees Celsius and kelvin, so 0 °C corresponds to 273.15 K
		/// and 25 °C to 298.15 K.
		/// </summary>
		private decimal fixedTemperature = 273.15m;
		private decimal rangeLower = 0m;
		/// <summary>
		/// Upper end of the measuring range, paired with rangeLower; like the other decimal fields
		/// declared without a value, it starts at 0 until code assigns it.
		/// </summary>
		private decimal rangeUpper;
		private decimal rangeMaxUpper;
		private decimal rangeMinLower;
		private decimal MinSpann;
		private byte SensorType = 0;
		private byte HartSensorClass; // Sensor type class Hart
		private byte HartSensorCode; // Sensor type code  Hart
		private byte HartRawSensorClass; // Curren selected Sensor type class
		private byte HartRawSensorCode; // Curren selected Sensor type code
		private byte CustomSwitch = 0; // Custom switch sensor
		private decimal PtxResistance;
		private byte PTxSwitch = 0; // PTx switch sensor

		private decimal CableResistance = 0m;
		/// <summary>
		/// Correction offsets for the lower and upper points start at zero, so a value corrected
		/// with them stays unchanged until a correction is taken or loaded.
		/// </summary>
		private decimal errorCorrectionLower = 0m;
		private decimal errorCorrectionUpper = 0m;
		private decimal measuredValueLower = 0m;
		private decimal measuredValueUpper = 0m;
		private int TimeOutMeasuring;
		/// <summary>
		/// The reference and measured values of both ends are four separate fields, so the lower
		/// point can be captured and kept while the upper point is still open.
		/// </summary>
		private decimal errorCorrectionReferenceLower = 0m;
		private decimal errorCorrectionReferenceUpper = 0m;
		private decimal errorCorrectionMeasuringLower = 0m;
		private decimal errorCorrectionMeasuringUpper = 0m;
		/// <summary>
		/// Both strings are null until assigned, not empty, so code reading them before a value
		/// comes from the device must allow for null.
		/// </summary>
		private string DeviceErrorCorrectionLowerString;
		private string DeviceErrorCorrectionUpperString;

		//Variable for Temperature Test

		private decimal MaxAmbientTemperature = 0m;
		private decimal MinAmbientTemperature = 0m;
		private decimal CurrentAmbientTemperature = 0m;
		/// <summary>
		/// Unsigned, so a simulated current held here can never be negative.
		/// </summary>
		private uint simulatedcurrent;
		/// <summary>
		/// Memorize the last Form that is doing a save data to the Transmitter
		/// </summary>
		/// <remarks></remarks>
		private TabPage MySavedPage = null;
		/// <summary>
		/// Both tables start as null and need to be built or loaded before rows are read from them
		/// or compared.
		/// </summary>
		private DataTable InPutTabelData = null;
		private DataTable CompareTabelData = null;
		private DataRow TabelRow = null;
		/// <summary>
		/// Both flags start false, so nothing counts as cancelled or faulty until code sets them.
		/// </summary>
		private bool Cancel = false;
		private bool ErrorInTabel = false;

		//INSERTED FOR HART
		private bool UpdatingRowNumber = false;

		private LogModeDEf LogMode330;
		private bool UpperMeasuring = false;
		private SystemMeasuringDef SysMode330;
		/// <summary>
		/// LogToFile starts false and LogWriterUser stays null until assigned, so lines can only be
		/// written to a file after a writer has been opened.
		/// </summary>
		private bool LogToFile = false;
		private System.IO.StreamWriter LogWriterUser;
		private string LineText;
		private double LogTime;
		//used when Temperature is measured
		private bool Temperature;
		/// <summary>
		/// Static, so this value and CommandStatus are shared by every open instance of this form
		/// rather than kept per form.
		/// </summary>
		private static string TransmitterLogStatus;
		private static string CommandStatus;
		//Used for Logging to find failures
		private int CountOffLine = 0;

		//TimeDelay for Logging
		private System.Diagnostics.Stopwatch timeStart = new System.Diagnostics.Stopwatch();
		/// <summary>
		/// The stopwatch above is created but not started, so it reads zero elapsed time until
		/// Start is called; Delay starts at zero as well.
		/// </summary>
		private int Delay = 0;

		/// <summary>
		/// Callendar–Van Dusen coefficients for a platinum sensor with R0 = 100 Ω, used in R(T) =
		/// R0·(1 + A·T + B·T² + C·(T − 100)·T³), where C only applies below 0 °C. Example at 100
		/// °C: 100·(1 + 0.39083 − 0.005775) ≈ 138.51 Ω.
		/// </summary>
		private float CVD_A = 0.0039083f;
		private float CVD_B = -5.775e-07f;
		private float CVD_C = -4.1835e-12f;
		private float CVD_R0 = 100f;
		/// <summary>
		/// Starts true, so the custom table counts as saved until an edit clears the flag.
		/// </summary>
		private bool SavedTabel = true;
		/// <summary>
		/// Empty rather than null, so these can be joined into text before a real date or time is
		/// stored.
		/// </summary>
		private string MyDate = "";
		private string MyTime = "";
		/// <summary>
		/// FormTransmitter and LogTransmitter are two separate SC1504 objects, so values held by
		/// the logging one do not change those held by the form one.
		/// </summary>
		private _330.Sensor FormSensor = new _330.Sensor(13, true);
		private _330.SC1504 FormTransmitter = new _330.SC1504();
		private _330.SC1504 LogTransmitter = new _330.SC1504();
		private _330.CustomTabel FormTabel = new _330.CustomTabel();

		#region  Windows Form Designer generated code 

		/// <summary>
		/// Chains to the other constructor with a Transmitter_450 built from an empty string, so
		/// the form can be created with no arguments.
		/// </summary>
		public Form_450() : this(new Transmitter_450(string.Empty))
		{
		}

		/// <summary>
		/// Calls InitializeComponent before anything else, because labelTransmitterName is only
		/// created there and is written just below.
		/// </summary>
		public Form_450(Transmitter_450 transmitter) : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// The two G2 names are shown under shorter display names; any other value of
			// Module1.transmitterName is shown unchanged.
			Transmitter = transmitter;
			if (Module1.transmitterName == "C/R330_G2")
				labelTransmitterName.Text = "C / R330";
			else if (Module1.transmitterName == "TT 33_G2")
				labelTransmitterName.Text = "TT 33 C/R";
			else
				labelTransmitterName.Text = Module1.transmitterName;
		}

		/// <summary>
		/// A standalone Label with fixed text; the constructor writes the transmitter name to
		/// labelTransmitterName, not to this label.
		/// </summary>
		private Label MyTransmitterLabel = new Label() { Text = "TransmiiterName" };

		/// <summary>
		/// Container for designer-created components such as the timers, and null until
		/// InitializeComponent assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.Timer timerLog;
		/// <summary>
		/// Public, unlike most controls here, so code outside this form can read or write the
		/// measured values directly.
		/// </summary>
		public TextBox textBoxMeasuredValueLower;
		public TextBox textBoxMeasuredValueUpper;
		/// <summary>
		/// Public as well, so the measuring timer can be started or stopped from outside the form.
		/// </summary>
		public System.Windows.Forms.Timer timerMeasure;
		private SaveFileDialog SaveFileDialog;
		private System.Windows.Forms.Timer TimerLogToFile;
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
		private System.Windows.Forms.Timer timerAnswer;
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
		private System.Windows.Forms.Timer timerValidateCustomTabel;
		private CheckBox checkBoxEngineering;
		private DataGridView DataGridViewCustomTab;
		/// <summary>
		/// Public, so code outside the form can reach the button that starts monitoring.
		/// </summary>
		public Button buttonStartMonitor;
		private TextBox textBoxLogOn;
		private Label labelTransmitterName;

		/// <summary>
		/// Wraps the lower sensor limit label so callers work with plain text and do not touch the
		/// label itself.
		/// </summary>
		private string SensorLowerLimitText
		{
			get
			{
				return LabeLowerSensorLimit.Text;
			}
			set
			{
				// The label is written only when the new text is different, so assigning the same
				// value again changes nothing.
				if (value != LabeLowerSensorLimit.Text)
				{
					LabeLowerSensorLimit.Text = value;
				}
			}
		}

		/// <summary>
		/// Same pattern as SensorLowerLimitText, applied to the upper limit label LabelSensorLimit.
		/// </summary>
		private string SensorUpperLimitText
		{
			get
			{
				return LabelSensorLimit.Text;
			}
			set
			{
				// Skips the write when the text is unchanged, matching the guard in the lower
				// limit setter.
				if (value != LabelSensorLimit.Text)
				{
					LabelSensorLimit.Text = value;
				}
			}
		}
		#endregion 
	}
}
