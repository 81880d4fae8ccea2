/*
 * Declares the fields and constants of a Windows Forms form, split across a partial class. The
 * fields are its labels, text boxes, combo boxes, buttons, group boxes and timers, plus counters,
 * timeouts, saved strings and measured values that the form's methods can share. Blocks of integer
 * constants number the steps of two step sequences and a set of result and error codes. Within
 * each block every value is distinct. Dispose is the only method: it releases the component
 * container and then the base Form, in that order.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class FormFacoryCalibrationMicroPAQ : Form
    {
        #region Controls

        /// <summary>
        /// Controls are plain fields, not properties. The internal ones can be reached only from
        /// inside this assembly. The public ones, such as the text boxes and most buttons, can be
        /// read and changed by any caller holding the form.
        /// </summary>
        internal Label LabelLowerRange;
        internal Label LabelUpperRange;
        internal Label LabelRangeNumber;
        internal Label LabelGain;
        internal Label LabelSpann;
        internal GroupBox GroupBoxSetup;
        internal GroupBox GroupBoxReading;
        internal Label LabelRTDHigh;
        internal Label LabelRTDLow;
        internal GroupBox GroupBoxMeasure_1;
        internal Label LabelInf_1;
        internal Label Label1;
        internal GroupBox GroupBoxMeasure_2;
        internal GroupBox GroupBoxRangeCalibration;
        internal GroupBox GroupBoxInitialMicroPAQ;
        internal Label LabelInfo_3;
        internal Label LabelStatus;
        internal GroupBox GroupBoxFinal;
        internal Label LabelTempHigh;
        internal Label LabelTempLow;
        public TextBox TextBoxLowerRange;
        public TextBox TextBoxUpperRange;
        public Button ButtonStart;
        public Button ButtonMeasure;
        public Button ButtonMeasureLin;
        public ComboBox ComboBoxSpann;
        public ComboBox ComboBoxGain;
        public ComboBox ComboBoxRange;
        public TextBox TextBoxRTDHigh;
        public TextBox TextBoxRTDLow;
        public TextBox TextBoxUpperRangeLin;
        public Button ButtonInitialMicroPAQ;
        public TextBox TextBoxStatus;
        public Button ButtonFinal;
        public TextBox TextBoxTempHigh;
        public TextBox TextBoxTempLow;
        internal GroupBox GroupBoxId;
        internal Label LabelSeralNumber;
        /// <summary>
        /// This Timer is System.Windows.Forms.Timer, the only Timer type the using directives bring
        /// in. Its Tick event runs on the UI thread through the message loop, so a handler for any
        /// of these timers can touch the controls directly but blocks the form while it runs.
        /// </summary>
        public Timer TimerDelay;
        public Label Label3;
        public Button ButtonExit;
        public Button ButtonConnect;
        public Button ButtonLoad;
        internal MicroPAQModul MicroPAQModul1;
        public TextBox TextBoxSerialNumber;
        public Button ButtonDisconnect;
        internal Timer TimerWait;
        internal Timer TimerWait2;
        internal Label LabelHigh;
        internal Label LabelLow;
        internal Label LabelRmin;
        internal Label LabelRMid;
        internal Label LabelRmax;
        internal Label LabelLinCurrentArray;
        internal Label LabelHighCurrentArray;
        internal Label LabelLowCurrentArray;
        internal Label LabelMyRangeIndex;
        internal Label LabelMyGainIndex;
        internal Label LabelMySpannIndex;
        internal Timer TimerButtonStart;
        internal Timer TimerResult_1;
        internal Timer TimerResult_2;
        public Label LabelRangeIndex;
        public Label LabelHighCurrent;
        public Label LabelLowCurrent;
        public Label LabelSpannIndex;
        public Label LabelGainIndex;
        public Label LabelUpperRangeCurrent;
        internal Label LabelUpperRangeLin;
        public Label LabelMeasuringStatus;
        internal Timer TimerCalibration;
        internal Button ButtonStartCalibration;
        internal Button ButtonStopCalibration;
        internal Label LabelFinally;
        internal Label LabelFinallyResult;
        internal Timer TimerOneMeasure;
        internal Label LabelNumber;
        internal Button ButtonAgilent;
        internal Button ButtonFluke;
        internal Button ButtonMartel;
        internal Label LabelVersion;
        internal Label Label2;
        public TextBox TextBoxErrorCode;
        internal Timer TimerCorrectionByte;
        internal Timer TimerWarmingUp;

        /// <summary>
        /// This is the container released by Dispose. It can be null, which is why Dispose checks
        /// it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Properties

        /// <summary>
        /// It is set to 0 explicitly, but every other int field here also starts at 0 by default,
        /// so the initializer changes nothing.
        /// </summary>
        private int TimerStatus = 0;
        private int TimerCounter;
        private int BlockCounter;
        private int ErrorCounter;
        private string SaveFacoryId;
        private string SaveProductId;
        private string SaveSoftware;
        private string SavePcNumber;
        private string SaveEEName;
        /// <summary>
        /// This initializer to 0 matches the default value as well. Fields without an initializer,
        /// such as TimOutCommunication, also start at 0.
        /// </summary>
        private int TimeOutStartButton = 0;
        private int TimOutCommunication;
        public DoCorrectionByteModeDef DoCorrectionByteMode;
        private DoCorrectionByteModeDef LastCorrectionMode;
        private int TimeOutCorrectionByte;
        private int DelayCounter;
        private int CorrectionByteErrorCounter;
        private int SaveCoarce;
        private int SaveFineCoarce;
        private int SaveCorrectionByte;
        /// <summary>
        /// This is a long while the other timeout and error counters are int, so mixing it with
        /// them in arithmetic promotes the result to long.
        /// </summary>
        private long TimeOutStateMaskin;
        private int ErrorCounterWritingEEprom;
        private int WarmingUpStateTimeoutCounter;

        private int StartTime;
        private int TimeCounter;
        private int StartCurrent; // Current start value
        /// <summary>
        /// It is a private const, so the value 200 is fixed when the class compiles and cannot be
        /// changed at run time.
        /// </summary>
        private const int SizeOfSamples = 200; // Number of samples for conversion
        private int StopCounter; // Counts when to stop the clock 
        private int PresentCurrent; // A measured current value
        private int LastCurrent; // A measured current value
        private int FinalCurrent; // An average actual current value
        /// <summary>
        /// Subtracting ClockStartTime from ClockStopTime gives a TimeSpan. Both default to
        /// DateTime.MinValue until assigned, so the difference is zero before either is set.
        /// </summary>
        private DateTime ClockStartTime; // Clock start time for current calibration
        private DateTime ClockStopTime; // Clock stop time for current calibration

        private int TimeoutResult_1;
        private int TimeOutResult_2;

        public int ResultIndex;

        private int DoOneMeasureErrorCounter;
        /// <summary>
        /// The field is public, so code outside the form can read or change it between ticks.
        /// </summary>
        public int DoOneMeasureMode;

        /// <summary>
        /// These step values run without gaps from 0 to 20. The Low group has six steps (S, Sa, W,
        /// M, M_Wait, M_Ready = 0..5). High, Lin and Fin have five each (6..10, 11..15, 16..20).
        /// Adding a step means renumbering the later values to keep them distinct.
        /// </summary>
        public const int DoOneMeasureStep_1_Low_S = 0;
        public const int DoOneMeasureStep_1_Low_Sa = 1;
        public const int DoOneMeasureStep_1_Low_W = 2;
        public const int DoOneMeasureStep_1_Low_M = 3;
        public const int DoOneMeasureStep_1_Low_M_Wait = 4;
        public const int DoOneMeasureStep_1_Low_M_Ready = 5;
        public const int DoOneMeasureStep_1_High_S = 6;
        public const int DoOneMeasureStep_1_High_W = 7;
        public const int DoOneMeasureStep_1_High_M = 8;
        public const int DoOneMeasureStep_1_High_M_Wait = 9;
        public const int DoOneMeasureStep_1_High_M_Ready = 10;
        public const int DoOneMeasureStep_1_Lin_S = 11;
        public const int DoOneMeasureStep_1_Lin_W = 12;
        public const int DoOneMeasureStep_1_Lin_M = 13;
        public const int DoOneMeasureStep_1_Lin_M_Wait = 14;
        public const int DoOneMeasureStep_1_Lin_M_Ready = 15;
        public const int DoOneMeasureStep_1_Fin_S = 16;
        public const int DoOneMeasureStep_1_Fin_W = 17;
        public const int DoOneMeasureStep_1_Fin_M = 18;
        public const int DoOneMeasureStep_1_Fin_M_Wait = 19;
        public const int DoOneMeasureStep_1_Fin_M_Ready = 20;

        /// <summary>
        /// 1000 and 2000 lie above the step range 0..20, so these two codes never match a step
        /// value.
        /// </summary>
        public const int DoOneMeasureError = 1000;
        public const int DoOneMeasureCommunicationError = 2000;

        private int TimeOutOneMeasure;

        /// <summary>
        /// It is public like DoOneMeasureMode. LastTimerCalibrationMode has the same int type, so
        /// the two can be compared directly.
        /// </summary>
        public int TimerCalibrationMode;
        public int TimerCalibrationModeFloatingZero;
        public int LastTimerCalibrationMode;

        private int CalibrationTestError;

        private int CalibrationTimer;

        private int CalibrationError;
        /// <summary>
        /// This is a double, while the current fields above are int, so assigning Result to one of
        /// them needs an explicit conversion.
        /// </summary>
        private double Result;

        /// <summary>
        /// MyMaxLimit and MyMinLimit are doubles that start at 0.0. A range check made before they
        /// are assigned compares against an empty 0..0 interval.
        /// </summary>
        private double MyMaxLimit;

        private double MyMinLimit;

        private int TryAgainCounter;

        /// <summary>
        /// Being static, this one field is shared by every instance of the form, not held per
        /// window.
        /// </summary>
        private static FormFacoryCalibrationMicroPAQ defaultInstance;

        /// <summary>
        /// Rtd, RtdDirect and Martel all use 80, and Device uses 100. Only the Device setup differs
        /// among the four.
        /// </summary>
        public const int CalibrationTimerSetupRtd = 80;
        public const int CalibrationTimerSetupRtdDirect = 80;
        public const int CalibrationTimerSetupDevice = 100;
        public const int CalibrationTimerSetupDeviceMartel = 80;

        /// <summary>
        /// These codes run without gaps from 1 to 19, and none is 0. READY_OK is the last value,
        /// 19, not 0, so a success check has to compare with READY_OK rather than test for zero.
        /// </summary>
        public const int READING_ERROR_AGILENT = 1;
        public const int CALIBRATION_FLOATING_ZERO = 2;
        public const int ERROR_WRITING_EE_PROM = 3;
        public const int ERROR_WRITING_EE_PROM_BLOCK = 4;
        public const int ERROR_COMMUNICATION = 5;
        public const int ERROR_STATE = 6;
        public const int ERROR_CORRECTION_BYTE = 7;
        public const int ZERO_RESULT = 8;
        public const int ERROR_MEASURING = 9;
        public const int MEASURE_COMMUNICATION_ERROR = 10;
        public const int MEASURE_VALUE_ERROR = 11;
        public const int ERROR_READING_FACTORY_DATA = 12;
        public const int ERROR_IN_FACTORY_DATA = 13;
        public const int ERROR_STATE_WARMING_UP = 14;
        public const int ERROR_WARMING_UP_MEASURING = 15;
        public const int ERROR_WARMING_UP_DRIFT = 16;
        public const int ERROR_READING_SERIAL_NUMBER = 17;
        public const int ERROR_OCP_NO_VALUE = 18;
        public const int READY_OK = 19;

        /// <summary>
        /// The first states are spaced by ten (0, 10, 20, 30, 40, 50). CalibrationWarmingUp_Wait
        /// takes 51, directly after CalibrationWarmingUp. This leaves room for new states between
        /// them without renumbering.
        /// </summary>
        public const int CalibrationInit = 0;
        public const int CalibrationWaitForStart = 10;
        public const int CalibrationStart = 20;
        public const int CalibrationInitObject = 30;
        public const int CalibrationInitObjectReady = 40;
        public const int CalibrationWarmingUp = 50;
        public const int CalibrationWarmingUp_Wait = 51;
        /// <summary>
        /// Step n's "min" block starts at (2n-1)*1000 and its "max" block at 2n*1000. Sub-steps 1
        /// to 5 add 0 to 4. For example, CalibrationStep_3_4_max = 6000 + (4 - 1) = 6003. Only
        /// sub-step 1 of each block is public. Sub-steps 2 to 5 have no modifier, so they are
        /// private to this class.
        /// </summary>
        public const int CalibrationStep_1_1_min = 1000;
        const int CalibrationStep_1_2_min = 1001;
        const int CalibrationStep_1_3_min = 1002;
        const int CalibrationStep_1_4_min = 1003;
        const int CalibrationStep_1_5_min = 1004;
        public const int CalibrationStep_1_1_max = 2000;
        const int CalibrationStep_1_2_max = 2001;
        const int CalibrationStep_1_3_max = 2002;
        const int CalibrationStep_1_4_max = 2003;
        const int CalibrationStep_1_5_max = 2004;
        public const int CalibrationStep_2_1_min = 3000;
        const int CalibrationStep_2_2_min = 3001;
        const int CalibrationStep_2_3_min = 3002;
        const int CalibrationStep_2_4_min = 3003;
        const int CalibrationStep_2_5_min = 3004;
        public const int CalibrationStep_2_1_max = 4000;
        const int CalibrationStep_2_2_max = 4001;
        const int CalibrationStep_2_3_max = 4002;
        const int CalibrationStep_2_4_max = 4003;
        const int CalibrationStep_2_5_max = 4004;
        public const int CalibrationStep_3_1_min = 5000;
        const int CalibrationStep_3_2_min = 5001;
        const int CalibrationStep_3_3_min = 5002;
        const int CalibrationStep_3_4_min = 5003;
        const int CalibrationStep_3_5_min = 5004;
        public const int CalibrationStep_3_1_max = 6000;
        const int CalibrationStep_3_2_max = 6001;
        const int CalibrationStep_3_3_max = 6002;
        const int CalibrationStep_3_4_max = 6003;
        const int CalibrationStep_3_5_max = 6004;
        public const int CalibrationStep_4_1_min = 7000;
        const int CalibrationStep_4_2_min = 7001;
        const int CalibrationStep_4_3_min = 7002;
        const int CalibrationStep_4_4_min = 7003;
        const int CalibrationStep_4_5_min = 7004;
        public const int CalibrationStep_4_1_max = 8000;
        const int CalibrationStep_4_2_max = 8001;
        const int CalibrationStep_4_3_max = 8002;
        const int CalibrationStep_4_4_max = 8003;
        const int CalibrationStep_4_5_max = 8004;
        public const int CalibrationStep_5_1_min = 9000;
        const int CalibrationStep_5_2_min = 9001;
        const int CalibrationStep_5_3_min = 9002;
        const int CalibrationStep_5_4_min = 9003;
        const int CalibrationStep_5_5_min = 9004;
        public const int CalibrationStep_5_1_max = 10000;
        const int CalibrationStep_5_2_max = 10001;
        const int CalibrationStep_5_3_max = 10002;
        const int CalibrationStep_5_4_max = 10003;
        const int CalibrationStep_5_5_max = 10004;
        public const int CalibrationStep_6_1_min = 11000;
        const int CalibrationStep_6_2_min = 11001;
        const int CalibrationStep_6_3_min = 11002;
        const int CalibrationStep_6_4_min = 11003;
        const int CalibrationStep_6_5_min = 11004;
        public const int CalibrationStep_6_1_max = 12000;
        const int CalibrationStep_6_2_max = 12001;
        const int CalibrationStep_6_3_max = 12002;
        const int CalibrationStep_6_4_max = 12003;
        const int CalibrationStep_6_5_max = 12004;
        /// <summary>
        /// After the six steps, CalibrationStep_DEFAULT takes 13000 and the OPC states take 13500
        /// to 13503. These stay below the Eeprom block at 14000, so no value repeats.
        /// </summary>
        public const int CalibrationStep_DEFAULT = 13000;
        public const int CalibrationStep_OPC_1 = 13500;
        const int CalibrationStep_OPC_2 = 13501;
        const int CalibrationStep_OPC_3 = 13502;
        const int CalibrationStep_OPC_4 = 13503;
        /// <summary>
        /// The Eeprom values skip 14002 and 14007 to 14010. CalibrationStep_Eeprom_Ready is 14011,
        /// not the next free number.
        /// </summary>
        public const int CalibrationStep_Eeprom = 14000;
        public const int CalibrationStep_Eeprom_Wait = 14001;
        public const int CalibrationStep_Eeprom_WritingBlock = 14003;
        public const int CalibrationStep_Eeprom_WritingBlock_Wait = 14004;
        public const int CalibrationStep_Eeprom_WritingBlock_Continue = 14005;
        public const int CalibrationStep_Eeprom_WritingBlock_Ready = 14006;
        public const int CalibrationStep_Eeprom_Ready = 14011;
        /// <summary>
        /// Factory data reading uses 15000 to 15002. The correction byte uses 20000 to 20002. The
        /// closing states Stop, Wait, ErrorHandler and FloatingZero sit at 30000, 31000, 40000 and
        /// 50000, above every numbered step.
        /// </summary>
        public const int CalibrationStep_ReadFactoryData = 15000;
        public const int CalibrationStep_ReadFactoryData_Wait = 15001;
        public const int CalibrationStep_FactoryData_Ok = 15002;
        public const int CalibrationCorrectionByte = 20000;
        public const int CalibrationCorrectionByte_Wait = 20001;
        public const int CalibrationCorrectionByte_OK = 20002;
        public const int CalibrationStop = 30000;
        public const int CalibrationWait = 31000;
        public const int CalibrationErrorHandler = 40000;
        public const int CalibrationFloatingZero = 50000;
        /// <summary>
        /// LowCalibrationPoint and HighCalibrationPoint are public doubles, so callers can set them
        /// directly. Both are 0.0 until assigned.
        /// </summary>
        public double LowCalibrationPoint;
        public double HighCalibrationPoint;
        #endregion

        #region Generated Code

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this method by default when Just My
        /// Code is on.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when this runs from the finalizer. In that case the
            // managed container must not be touched. The null test covers a form whose container
            // was never created.
            if (disposing && components is not null)
            {
                // Disposing the container also disposes each component added to it.
                components.Dispose();
            }
            // This runs on every path, so the Form always releases its own window handle and
            // resources. It comes after the container, so the components are released while the
            // form is still intact.
            base.Dispose(disposing);
        }
        #endregion
    }
}
