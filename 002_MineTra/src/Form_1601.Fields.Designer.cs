using System.Diagnostics;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_1601 : FormTransmitter
    {
        public Form_1601() : this(new Transmitter_1601(string.Empty))
        {
        }

        public Form_1601(Transmitter_1601 transmitter)
        {
            InitializeComponent();
            Transmitter = transmitter;
            labelTransmitterName.Text = Module1.transmitterName;
        }

        #region Variables for the form's own state

        private decimal rangeLower;
        private decimal rangeUpper;
        private decimal rangeMaxUpper;
        private decimal rangeMinLower;
        private decimal MinSpann;
        private byte SensorType;

        private uint PtxResistance;
        private uint Pt100Resistance;
        private uint Pt1000Resistance;
        private decimal CableResistance;
        private byte FeatureSensorLock;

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

        private uint simulatedcurrent;

        // Private label versions: PeltaDorVersion shows the Peltador-only functions, TTxSet marks
        // the TTX-Set brand.
        private bool PeltaDorVersion;
        private bool TTxSet;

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

        #region Variables for direct access to the communication functions

        private MineTra._330.Sensor FormSensor = new MineTra._330.Sensor(13, true);

        private MineTra._330.SC1504 FormTransmitter = new MineTra._330.SC1504();
        private MineTra._330.SC1504 LogTransmitter = new MineTra._330.SC1504();
        private MineTra._330.CustomTabel FormTabel = new MineTra._330.CustomTabel();

        private string MyDate = "";
        private string MyTime = "";

        private Stopwatch timeStart = new Stopwatch();
        private int Delay;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerLog;
        public System.Windows.Forms.Timer timerMeasure;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.Timer TimerLogToFile;
        private System.Windows.Forms.Timer timerAnswer;
        private System.Windows.Forms.Label labelTransmitterName;
        private System.Windows.Forms.CheckBox checkBoxSensorShort;
        internal System.Windows.Forms.GroupBox GroupSensorShort;
        internal System.Windows.Forms.RadioButton RadioShortUpScale;
        internal System.Windows.Forms.RadioButton RadioShortDownScale;
        internal System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageSensors_1;
        private System.Windows.Forms.Label labelItalMarkOnSensor_B;
        private System.Windows.Forms.Label labelItalMarkOnSensor_A;
        private System.Windows.Forms.PictureBox pictureBoxLockedProbe;
        internal System.Windows.Forms.GroupBox GroupConnectionChart;
        private System.Windows.Forms.PictureBox pictureBoxConnection_T;
        private System.Windows.Forms.PictureBox pictureBoxConnection_L;
        private System.Windows.Forms.PictureBox pictureBoxConnection_R;
        private System.Windows.Forms.Label labelTwoWireInformation_2;
        private System.Windows.Forms.Label labelTwoWireInformation_1;
        private System.Windows.Forms.Label label_M12_Female_Connector;
        private System.Windows.Forms.PictureBox pictureBoxConnectionChart;
        internal System.Windows.Forms.GroupBox groupBoxSensorType;
        private System.Windows.Forms.Label labelMaxTwoWireResistance;
        private System.Windows.Forms.Label labelPtXZeroRes;
        private System.Windows.Forms.Label labelPtXZero;
        private System.Windows.Forms.Button buttonEditTabel;
        internal System.Windows.Forms.GroupBox GroupCJC;
        internal System.Windows.Forms.Label LabelFixedUnit;
        internal System.Windows.Forms.TextBox TextFixedCJC;
        internal System.Windows.Forms.RadioButton RadioExternal;
        internal System.Windows.Forms.RadioButton RadioInternal;
        internal System.Windows.Forms.RadioButton RadioFixed;
        internal System.Windows.Forms.ComboBox comboBoxSensors;
        internal System.Windows.Forms.Label labelCableResistance;
        private System.Windows.Forms.TextBox textBoxCableResistance;
        private System.Windows.Forms.TextBox textBoxResistance;
        internal System.Windows.Forms.Label labelResistance;
        internal System.Windows.Forms.Label labelConnection;
        internal System.Windows.Forms.ComboBox comboBoxConnection;
        internal System.Windows.Forms.Label labelSelectSensor;
        internal System.Windows.Forms.TabPage TabPageConfiguration;
        internal System.Windows.Forms.GroupBox groupBoxConnectionOutput;
        private System.Windows.Forms.PictureBox pictureBoxLoopConnection_T;
        private System.Windows.Forms.PictureBox pictureBoxLoopConnection_L;
        private System.Windows.Forms.PictureBox pictureBoxLoopConnection_R;
        private System.Windows.Forms.Label label_M12_Male_Connector;
        private System.Windows.Forms.PictureBox pictureBoxConnectionOutput;
        private System.Windows.Forms.GroupBox groupBoxInverseOutPut;
        private System.Windows.Forms.CheckBox checkBoxInverseOutput;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.ComboBox ComboFilterLevel;
        internal System.Windows.Forms.GroupBox GroupRange;
        private System.Windows.Forms.Label labelMinimumLoadPot;
        private System.Windows.Forms.Label LabeLowerSensorLimit;
        internal System.Windows.Forms.TextBox TextBoxLowerRange;
        internal System.Windows.Forms.Label LabelSensorLimit;
        internal System.Windows.Forms.Label LabelRangeUpperUnit;
        internal System.Windows.Forms.Label LabelRangeLowerUnit;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox TextBoxRangeUpper;
        private System.Windows.Forms.TabPage TabErrorMonitoring;
        internal System.Windows.Forms.GroupBox GroupErrorMonitoring;
        internal System.Windows.Forms.GroupBox groupBoxSensorShort;
        internal System.Windows.Forms.RadioButton RadioUpScaleShort;
        internal System.Windows.Forms.RadioButton RadioDownScaleShort;
        internal System.Windows.Forms.GroupBox GroupSensorBreak;
        internal System.Windows.Forms.RadioButton RadioUpScale;
        internal System.Windows.Forms.RadioButton RadioDownScale;
        private System.Windows.Forms.TabPage TabErrorCorrection;
        internal System.Windows.Forms.GroupBox GroupBoxErrorCorrectionType;
        internal System.Windows.Forms.Label labelCorrectionOff_3;
        internal System.Windows.Forms.Label labelCorrectionOff_2;
        internal System.Windows.Forms.Label labelCorrectionOff_1;
        internal System.Windows.Forms.PictureBox PictureBoxSystemCorrection;
        internal System.Windows.Forms.RadioButton RadioButtonSensorErrorCorrectionOff;
        internal System.Windows.Forms.Label labelSystemCorrectionCorrection;
        internal System.Windows.Forms.GroupBox GroupErrorCorrection;
        private System.Windows.Forms.Label LabelSystemReferensLower;
        private System.Windows.Forms.Label LabelSystemReferensUpper;
        internal System.Windows.Forms.TextBox TextBoxMeasuredHigh;
        internal System.Windows.Forms.TextBox TextBoxMeasuredLow;
        internal System.Windows.Forms.Label LabelSensorLowerValue;
        internal System.Windows.Forms.Label LabelSensorUpperValue;
        internal System.Windows.Forms.Label LabelErrorCorrectionLowerReferenceUnit;
        internal System.Windows.Forms.Label LabelMeasureLower;
        internal System.Windows.Forms.TextBox TextBoxReferenceLow;
        internal System.Windows.Forms.Label LabelMeasureUpper;
        internal System.Windows.Forms.Label LabelReferensLower;
        internal System.Windows.Forms.Label LabelErrorCorrectionUpperReferenceUnit;
        internal System.Windows.Forms.TextBox TextBoxReferenceHigh;
        internal System.Windows.Forms.Label LabelReferensHigher;
        internal System.Windows.Forms.Button ButtonMeasureLower;
        internal System.Windows.Forms.Button ButtonMeasureUpper;
        internal System.Windows.Forms.CheckBox CheckBoxErrorCorrection;
        internal System.Windows.Forms.Label LabelErrorLimit;
        internal System.Windows.Forms.Label LabelErrorUpperUnit;
        internal System.Windows.Forms.Label LabelErrorLowerUnit;
        internal System.Windows.Forms.RadioButton RadioButtonSystemErrorCorrection;
        private System.Windows.Forms.Label labelSystemCorrection;
        internal System.Windows.Forms.Label labelSensorCorrectionCorrection;
        internal System.Windows.Forms.Label labelSystemError;
        internal System.Windows.Forms.Label labelSensorError;
        internal System.Windows.Forms.Label labelSensorCorrection;
        internal System.Windows.Forms.RadioButton RadioButtonSensorErrorCorrection;
        private System.Windows.Forms.PictureBox PictureBoxSensorCorrection;
        public System.Windows.Forms.TextBox textBoxMeasuredValueLower;
        public System.Windows.Forms.TextBox textBoxMeasuredValueUpper;
        private System.Windows.Forms.TabPage TabDeviceInformation;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label labelUnitCurrent;
        internal System.Windows.Forms.Label labelUnitMinAmbient;
        internal System.Windows.Forms.Label labelUnitMaxAmbient;
        internal System.Windows.Forms.TextBox textBoxLoopVoltage;
        internal System.Windows.Forms.TextBox textBoxCurrentTemperature;
        internal System.Windows.Forms.Label labelCurrentTemperature;
        internal System.Windows.Forms.Label labelLoopVoltage;
        internal System.Windows.Forms.TextBox textBoxMinAmbientTemperature;
        internal System.Windows.Forms.Label labelMinAmbientTemperature;
        internal System.Windows.Forms.TextBox textBoxMaxAmbientTemperature;
        internal System.Windows.Forms.Label labelMaxAmbientTemperature;
        internal System.Windows.Forms.TextBox textBoxMaxLoopVoltage;
        internal System.Windows.Forms.TextBox textConfigurationCounter;
        internal System.Windows.Forms.Label labelConfigurationCounter;
        internal System.Windows.Forms.Label labelMaxLoopVoltage;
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
        private System.Windows.Forms.Label labelPasswordInfo;
        internal System.Windows.Forms.TextBox textBoxMessage;
        internal System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.CheckBox checkBoxReadPrevious;
        internal System.Windows.Forms.TextBox textBoxDescriptor;
        internal System.Windows.Forms.Label labelNewPassword2;
        internal System.Windows.Forms.Label labelDescriptor;
        internal System.Windows.Forms.TextBox textBoxNewPassword_2;
        private System.Windows.Forms.Button buttonSaveNewPassword;
        private System.Windows.Forms.CheckBox checkBoxChangePassword;
        internal System.Windows.Forms.TextBox textBoxNewPassword;
        internal System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.CheckBox checkBoxPassword;
        internal System.Windows.Forms.TextBox textBoxPassword;
        internal System.Windows.Forms.Label label1Password;
        internal System.Windows.Forms.TextBox TextConfigDate;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.TextBox TextUserSign;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox TextTag;
        private System.Windows.Forms.TabPage TabLogAndSimulation;
        private System.Windows.Forms.GroupBox groupBoxMonitor;
        private System.Windows.Forms.Label labelFunctionAvailableOnly_2;
        internal System.Windows.Forms.Label labelPlintTempUnit;
        private System.Windows.Forms.Label labelPlintTemp;
        private System.Windows.Forms.TextBox textBoxPlintTemp;
        private System.Windows.Forms.ProgressBar progressBarLogToFile;
        private System.Windows.Forms.ProgressBar progressBarLog;
        private System.Windows.Forms.TextBox textBoxMonitorSensorStatus;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Label labelLogTemperature;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labelInputLog;
        private System.Windows.Forms.TextBox textBoxSampling;
        private System.Windows.Forms.TextBox textBoxMonitorCurrentLoop;
        private System.Windows.Forms.TextBox textBoxMonitorTemperature;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button buttonSaveSamples;
        private System.Windows.Forms.Button buttonStopMonitor;
        private System.Windows.Forms.Button buttonStartMonitor;
        private System.Windows.Forms.GroupBox groupBoxSimulation;
        private System.Windows.Forms.Label labelFunctionAvailableOnly_1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSimulationSpann;
        private System.Windows.Forms.Label labelSimulationCurrent;
        private System.Windows.Forms.TextBox textBoxSimulationCurrent;
        private System.Windows.Forms.Button buttonStopSimulation;
        private System.Windows.Forms.Button buttonStartSimulation;
        private System.Windows.Forms.TextBox textBoxLogOn;
    }
}
