using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class Form_330_G2 : FormTransmitter
    {
        public Form_330_G2() : this(new Transmitter_330_G2(string.Empty))
        {
        }

        public Form_330_G2(Transmitter_330_G2 transmitter)
        {
            InitializeComponent();
            Transmitter = transmitter;
            if (Module1.transmitterName == "C/R330_G2")
            {
                labelTransmitterName.Text = "C / R330";
            }
            else if (Module1.transmitterName == "TT 33_G2")
            {
                labelTransmitterName.Text = "TT 33 C/R";
            }
            else
            {
                labelTransmitterName.Text = Module1.transmitterName;
            }
        }

        private Label MyTransmitterLabel = new Label() { Text = "TransmiiterName" };

        #region Varibler för intern funktionalitet

        private decimal rangeLower;
        private decimal rangeUpper;
        private decimal rangeMaxUpper;
        private decimal rangeMinLower;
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

        private decimal errorCorrectionLower;
        private decimal errorCorrectionUpper;

        private decimal measuredValueLower;
        private decimal measuredValueUpper;
        private decimal fixedTemperature = 273.15M;

        private int TimeOutMeasuring;
        private decimal errorCorrectionReferenceLower;
        private decimal errorCorrectionReferenceUpper;
        private decimal errorCorrectionMeasuringLower;
        private decimal errorCorrectionMeasuringUpper;

        private string DeviceErrorCorrectionLowerString;
        private string DeviceErrorCorrectionUpperString;

        private decimal MaxAmbientTemperature;
        private decimal MinAmbientTemperature;
        private decimal CurrentAmbientTemperature;

        // linearization
        private float CVD_A = 0.0039083f;
        private float CVD_B = -0.0000005775f;
        private float CVD_C = -0.0000000000041835f;
        private float CVD_R0 = 100;

        private uint simulatedcurrent;

        private System.Windows.Forms.TabPage MySavedPage;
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
        private enum SystemMeasuringDef : int
        {
            SysInit = 0,
            SysConnect = 10,
            SysWaitConnect = 15,
            SysDissconect = 20,
            SysErrorConnect = 30,
            SysWriting = 40,
            SysWaitingAnswer = 50,
            SysSortedANswerr = 60,
            SysError = 70,
            SysFinishOk = 80,
            SysEndErrorMessage = 90,
            SysFinishMeasuring = 100
        }
        private enum LogModeDEf : int
        {
            LogInit = 0,
            LogConnect = 10,
            LogWaitConnect = 15,
            LogDissconect = 20,
            LogErrorConnect = 30,
            LogWriting = 40,
            LogWaitingAnswer = 50,
            LogSortedANswerr = 60,
            LogError = 70,
            LogFinishOk = 80,
            LogEndErrorMessage = 90,
            LogFinishLogging = 100
        }

        private bool LogToFile;
        private System.IO.StreamWriter LogWriterUser;
        private string LineText;
        private double LogTime;
        private bool Temperature;
        #endregion
        #region  Variabler för direkt access av kommunikations funktionalitet

        private MineTra._330.Sensor FormSensor = new MineTra._330.Sensor(13, true);

        private MineTra._330.SC1504 FormTransmitter = new MineTra._330.SC1504();
        private MineTra._330.SC1504 LogTransmitter = new MineTra._330.SC1504();
        private MineTra._330.CustomTabel FormTabel = new MineTra._330.CustomTabel();

        private string MyDate = "";
        private string MyTime = "";

        private static string TransmitterLogStatus;

        private static string CommandStatus;
        private int CountOffLine;
        private Stopwatch timeStart = new Stopwatch();
        private int Delay;
        #endregion

        internal System.Windows.Forms.TabControl TabControl;
        internal System.Windows.Forms.TabPage TabPageConfiguration;
        internal System.Windows.Forms.GroupBox GroupRange;
        internal System.Windows.Forms.TextBox TextBoxLowerRange;
        internal System.Windows.Forms.Label LabelSensorLimit;
        internal System.Windows.Forms.Label LabelRangeUpperUnit;
        internal System.Windows.Forms.Label LabelRangeLowerUnit;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox TextBoxRangeUpper;
        internal System.Windows.Forms.GroupBox GroupSensorShort;
        internal System.Windows.Forms.RadioButton RadioShortUpScale;
        internal System.Windows.Forms.RadioButton RadioShortDownScale;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.ComboBox ComboFilterLevel;
        internal System.Windows.Forms.Label Label14;
        private System.Windows.Forms.TabPage TabErrorCorrection;
        internal System.Windows.Forms.GroupBox GroupErrorCorrection;
        internal System.Windows.Forms.CheckBox CheckBoxErrorCorrection;
        internal System.Windows.Forms.Label LabelErrorLimit;
        internal System.Windows.Forms.Label LabelErrorUpperUnit;
        internal System.Windows.Forms.Label LabelErrorLowerUnit;
        internal System.Windows.Forms.Label LabelSensorUpperValue;
        internal System.Windows.Forms.Label LabelSensorLowerValue;
        internal System.Windows.Forms.GroupBox GroupBoxErrorCorrectionType;
        internal System.Windows.Forms.Label labelSystemCorrectionCorrection;
        internal System.Windows.Forms.Label labelSystemError;
        internal System.Windows.Forms.Label labelSensorCorrectionCorrection;
        internal System.Windows.Forms.Label labelSensorError;
        internal System.Windows.Forms.RadioButton RadioButtonSystemErrorCorrection;
        internal System.Windows.Forms.PictureBox PictureBoxSystemCorrection;
        internal System.Windows.Forms.Label labelSensorCorrection;
        internal System.Windows.Forms.RadioButton RadioButtonSensorErrorCorrection;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.Label LabelMeasureUpper;
        internal System.Windows.Forms.Label LabelMeasureLower;
        internal System.Windows.Forms.Button ButtonMeasureUpper;
        internal System.Windows.Forms.Button ButtonMeasureLower;
        internal System.Windows.Forms.Label LabelErrorCorrectionLowerReferenceUnit;
        internal System.Windows.Forms.TextBox TextBoxReferenceLow;
        internal System.Windows.Forms.Label LabelReferensLower;
        internal System.Windows.Forms.Label LabelErrorCorrectionUpperReferenceUnit;
        internal System.Windows.Forms.TextBox TextBoxReferenceHigh;
        internal System.Windows.Forms.Label LabelReferensHigher;
        private System.Windows.Forms.TabPage TabLogAndSimulation;
        private System.Windows.Forms.GroupBox groupBoxSimulation;
        private System.Windows.Forms.Label labelSimulationSpann;
        private System.Windows.Forms.Label labelSimulationCurrent;
        private System.Windows.Forms.TextBox textBoxSimulationCurrent;
        private System.Windows.Forms.Button buttonStopSimulation;
        private System.Windows.Forms.Button buttonStartSimulation;
        private System.Windows.Forms.GroupBox groupBoxMonitor;
        private System.Windows.Forms.Button buttonSaveSamples;
        private System.Windows.Forms.Button buttonStopMonitor;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labelInputLog;
        private System.Windows.Forms.TextBox textBoxSampling;
        private System.Windows.Forms.TextBox textBoxMonitorCurrentLoop;
        private System.Windows.Forms.TextBox textBoxMonitorTemperature;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Label labelLogTemperature;
        private System.Windows.Forms.Label labelSystemCorrection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timerLog;
        private IContainer components;
        public TextBox textBoxMeasuredValueLower;
        public TextBox textBoxMeasuredValueUpper;
        public Timer timerMeasure;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private Timer TimerLogToFile;
        private System.Windows.Forms.TextBox textBoxMonitorSensorStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ProgressBar progressBarLogToFile;
        private System.Windows.Forms.ProgressBar progressBarLog;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPageSensors;
        private System.Windows.Forms.TabPage TabErrorMonitoring;
        internal System.Windows.Forms.GroupBox GroupErrorMonitoring;
        internal System.Windows.Forms.GroupBox GroupSensorBreak;
        internal System.Windows.Forms.RadioButton RadioUpScale;
        internal System.Windows.Forms.RadioButton RadioDownScale;
        private System.Windows.Forms.TabPage TabDeviceInformation;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox TextHardwareVersion;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox TextSerialNumber;
        internal System.Windows.Forms.TextBox TextHourCounter;
        internal System.Windows.Forms.TextBox TextSoftwareVer;
        internal System.Windows.Forms.TextBox TextProductId;
        internal System.Windows.Forms.TextBox TextVONumber;
        internal System.Windows.Forms.GroupBox GroupCustom;
        internal System.Windows.Forms.TextBox TextConfigDate;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.TextBox TextUserSign;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox TextTag;
        internal System.Windows.Forms.GroupBox groupBoxSensorShort;
        internal System.Windows.Forms.RadioButton RadioUpScaleShort;
        internal System.Windows.Forms.RadioButton RadioDownScaleShort;
        internal System.Windows.Forms.GroupBox groupBoxSensorType;
        internal System.Windows.Forms.Label labelConnection;
        internal System.Windows.Forms.ComboBox comboBoxConnection;
        internal System.Windows.Forms.Label labelSelectSensor;
        internal System.Windows.Forms.Label labelResistance;
        private System.Windows.Forms.TextBox textBoxResistance;
        internal System.Windows.Forms.Label labelCableResistance;
        private System.Windows.Forms.TextBox textBoxCableResistance;
        internal System.Windows.Forms.ComboBox comboBoxSensors;
        private System.Windows.Forms.CheckBox checkBoxSensorShort;
        private System.Windows.Forms.Label LabeLowerSensorLimit;

        private string SensorLowerLimitText
        {
            get { return LabeLowerSensorLimit.Text; }
            set
            {
                if ((value != LabeLowerSensorLimit.Text))
                {
                    LabeLowerSensorLimit.Text = value;
                }
            }
        }

        private string SensorUpperLimitText
        {
            get { return LabelSensorLimit.Text; }
            set
            {
                if ((value != LabelSensorLimit.Text))
                {
                    LabelSensorLimit.Text = value;
                }
            }
        }

        internal System.Windows.Forms.GroupBox GroupCJC;
        internal System.Windows.Forms.Label LabelFixedUnit;
        internal System.Windows.Forms.TextBox TextFixedCJC;
        internal System.Windows.Forms.RadioButton RadioExternal;
        internal System.Windows.Forms.RadioButton RadioInternal;
        internal System.Windows.Forms.RadioButton RadioFixed;
        private System.Windows.Forms.Timer timerAnswer;
        internal System.Windows.Forms.GroupBox GroupConnectionChart;
        internal System.Windows.Forms.TextBox TextBoxMeasuredLow;
        internal System.Windows.Forms.TextBox TextBoxMeasuredHigh;
        internal System.Windows.Forms.TextBox textConfigurationCounter;
        internal System.Windows.Forms.Label labelConfigurationCounter;
        internal System.Windows.Forms.TextBox textBoxPassword;
        internal System.Windows.Forms.Label label1Password;
        internal System.Windows.Forms.TextBox textBoxMaxLoopVoltage;
        internal System.Windows.Forms.Label labelMaxLoopVoltage;
        internal System.Windows.Forms.TextBox textBoxMinAmbientTemperature;
        internal System.Windows.Forms.Label labelMinAmbientTemperature;
        internal System.Windows.Forms.TextBox textBoxMaxAmbientTemperature;
        internal System.Windows.Forms.Label labelMaxAmbientTemperature;
        private System.Windows.Forms.CheckBox checkBoxPassword;
        private System.Windows.Forms.GroupBox groupBoxInverseOutPut;
        private System.Windows.Forms.CheckBox checkBoxInverseOutput;
        internal System.Windows.Forms.TextBox textBoxNewPassword;
        internal System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.CheckBox checkBoxChangePassword;

        private System.Windows.Forms.Button buttonSaveNewPassword;
        internal System.Windows.Forms.TextBox textBoxNewPassword_2;
        internal System.Windows.Forms.Label labelNewPassword2;
        internal System.Windows.Forms.TextBox textBoxLoopVoltage;
        internal System.Windows.Forms.Label labelLoopVoltage;
        internal System.Windows.Forms.TextBox textBoxCurrentTemperature;
        internal System.Windows.Forms.Label labelCurrentTemperature;
        internal System.Windows.Forms.Label labelUnitCurrent;
        internal System.Windows.Forms.Label labelUnitMinAmbient;
        internal System.Windows.Forms.Label labelUnitMaxAmbient;
        internal System.Windows.Forms.TextBox textBoxDescriptor;
        internal System.Windows.Forms.Label labelDescriptor;
        private System.Windows.Forms.CheckBox checkBoxReadPrevious;
        private System.Windows.Forms.PictureBox pictureBoxConnectionChart;
        private System.Windows.Forms.Button buttonEditTabel;
        private System.Windows.Forms.Label labelMinimumLoadPot;
        private System.Windows.Forms.Label labelPtXZero;
        private System.Windows.Forms.Label labelPtXZeroRes;
        internal System.Windows.Forms.GroupBox groupBoxConnectionOutput;
        private System.Windows.Forms.PictureBox pictureBoxConnectionOutput;
        internal System.Windows.Forms.TextBox textBoxMessage;
        internal System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelPasswordInfo;
        internal System.Windows.Forms.Label labelPlintTempUnit;
        private System.Windows.Forms.Label labelPlintTemp;
        private System.Windows.Forms.TextBox textBoxPlintTemp;
        internal System.Windows.Forms.RadioButton RadioButtonSensorErrorCorrectionOff;
        internal System.Windows.Forms.Label labelCorrectionOff_3;
        internal System.Windows.Forms.Label labelCorrectionOff_2;
        internal System.Windows.Forms.Label labelCorrectionOff_1;
        private System.Windows.Forms.GroupBox groupBoxHart;
        internal System.Windows.Forms.Label LabelHARTID;
        internal System.Windows.Forms.TextBox TextBoxHART;

        internal System.Windows.Forms.CheckBox CheckBoxFixedCurrentMode;

        internal System.Windows.Forms.Label label1HArtSerialNumber;
        internal System.Windows.Forms.TextBox textBoxHartSerialNumber;
        internal System.Windows.Forms.Label labelHartLongTag;
        internal System.Windows.Forms.TextBox textBoxHartLongTag;
        private System.Windows.Forms.TabPage TabHart;
        internal System.Windows.Forms.Label label1HartFinalAsemblyNumber;
        internal System.Windows.Forms.TextBox textBoxHartAssemblyNumber;
        private System.Windows.Forms.TabPage TabLinearization;
        private System.Windows.Forms.CheckBox checkBoxLinearize;
        internal System.Windows.Forms.GroupBox GroupBoxResistanceVoltage;
        internal System.Windows.Forms.RadioButton RadioButtonTC;
        internal System.Windows.Forms.RadioButton RadioButtonVoltage;
        internal System.Windows.Forms.RadioButton RadioButtonResistance;
        internal System.Windows.Forms.Label LabelCustomSensor;
        internal System.Windows.Forms.Button ButtonInsertRow;
        internal System.Windows.Forms.Button ButtonRemoveRow;
        internal System.Windows.Forms.Button ButtonPaste;
        internal System.Windows.Forms.Button ButtonCopy;
        internal System.Windows.Forms.ComboBox ComboOtherUnit;
        internal System.Windows.Forms.Label LabelTableTC_3;
        internal System.Windows.Forms.Label LabelTableTC_2;
        internal System.Windows.Forms.Label LabelTableTC_1;
        internal System.Windows.Forms.Label LabelTableRec_3;
        internal System.Windows.Forms.Label LabelTableRec_2;
        internal System.Windows.Forms.Label LabelTableRec_1;
        private System.Windows.Forms.GroupBox groupBoxVanDusen;
        private System.Windows.Forms.Label label_Dusen_R0;
        private System.Windows.Forms.TextBox textBox_Dusen_R0;
        private System.Windows.Forms.Label label_Dusen_C;
        private System.Windows.Forms.TextBox textBox_Dusen_C;
        private System.Windows.Forms.Label label_Dusen_B;
        private System.Windows.Forms.TextBox textBox_Dusen_B;
        private System.Windows.Forms.Label label_Dusen_A;
        private System.Windows.Forms.TextBox textBox_Dusen_A;
        internal System.Windows.Forms.RadioButton radioButtonPercent;
        internal System.Windows.Forms.TextBox textBoxCustomLowerRange;
        internal System.Windows.Forms.Label labelCustomUpperUnit;
        internal System.Windows.Forms.Label labelCustomLowerUnit;
        internal System.Windows.Forms.Label labelCustomUpperRange;
        internal System.Windows.Forms.Label labelCustomLowerRange;
        internal System.Windows.Forms.TextBox textBoxCustomUpperRange;
        internal System.Windows.Forms.Button buttonSaveTabel;
        internal System.Windows.Forms.Button buttonClearTabel;
        private System.Windows.Forms.Timer timerValidateCustomTabel;
        private System.Windows.Forms.CheckBox checkBoxEngineering;
        private System.Windows.Forms.DataGridView DataGridViewCustomTab;
        public Button buttonStartMonitor;
        private TextBox textBoxLogOn;
        private Label labelTransmitterName;
    }
}
