/*
 * Holds the full configuration of a two-channel transmitter as serializable public fields and
 * connects it to device communication and to printing. SetDefaultValues picks each channel's
 * sensor from an integer code through SetSensorType_ch1 and SetSensorType_ch2. It then takes the
 * measuring range from the chosen sensor's limits in kelvin and fills in output, filter,
 * error-monitoring and identity defaults. Reads and writes set the shared
 * ModuleC220Globals.UserConfigurationReadWrite to this instance and a status in
 * ModuleC220Globals.ParameterStatus, then call FormMCC button handlers; the Try methods poll that
 * status until it is 3 (Done) or 4 (ErrorState). OnPrintProtocolPage draws a configuration and
 * calibration page, and a second page for sensors whose name starts with "Custom", using countPage
 * to know which page it is on.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using MineTra.My.Resources;

namespace MineTra
{
    /// <summary>
    /// Marked serializable so the whole configuration can be stored and restored as one object
    /// graph. The nested structs carry the same attribute, and any field type added later must be
    /// serializable as well, or serializing an instance fails.
    /// </summary>
    [Serializable()]
    public class Transmitter220 : TransmitterBase
    {
        /// <summary>
        /// Chooses which channel value, or which combination of the two, drives the output; the
        /// print page maps each member to a localized label. Members get implicit values 0 to 6
        /// from their order, so reordering them changes the numbers held by serialized instances
        /// and by any code that casts them.
        /// </summary>
        public enum OutputFunctionType
        {
            Channel1,
            Channel2,
            Channel1MinusChannel2,
            Channel2MinusChannel1,
            Minimum,
            Maximum,
            Average
        }

        /// <summary>
        /// Cold-junction compensation mode. The print page compares CJC.ToString() with the literal
        /// names "None" and "Fixed": None prints N/A and only Fixed appends
        /// ColdJunctionTemperature, so renaming those two members changes the printout without any
        /// compile error.
        /// </summary>
        public enum CJCType
        {
            None,
            Fixed,
            Internal,
            Channel1,
            Channel2
        }

        /// <summary>
        /// How a detected error is signalled on the current output. The print page labels DownScale
        /// as ≤ 3.6 mA and UpScale as ≥ 21 mA, and OtherValue prints the Value of the owning
        /// ErrorMonitor in mA. DownScale is the first member, so it is also the value of an
        /// unassigned Indication.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale,
            UpScale,
            OtherValue
        }

        /// <summary>
        /// Mains frequency to reject. SetDefaultValues picks Freq50And60Hz, and the print page
        /// writes its own sentence for each of the three members.
        /// </summary>
        public enum LineFrequency
        {
            Freq50Hz,
            Freq60Hz,
            Freq50And60Hz
        }

        /// <summary>
        /// One error check: whether it is on, how it is signalled, and the current to use when
        /// Indication is OtherValue. Because it is a struct held in fields, code such as
        /// SensorBreak.Enable = true changes the field itself; copying a monitor to a local and
        /// changing the copy leaves the field as it was.
        /// </summary>
        [Serializable()]
        public struct ErrorMonitor
        {
            public bool Enable;
            public ErrorIndication Indication;
            public decimal Value;
        }

        /// <summary>
        /// Sensor wiring. Wires is 0 on a fresh struct, which the print page shows as None.
        /// SetDefaultValues sets 4 on the channel used for the range, and printing sets 2 for
        /// sensors whose name starts with "T/C" or "Volt" and for voltage-output custom sensors.
        /// WireResistance is printed in Ω only for 2-wire sensors of other kinds.
        /// </summary>
        [Serializable()]
        public struct ConnectionInfo
        {
            public int Wires;
            public decimal WireResistance;
        }

        /// <summary>
        /// Print page state kept between PrintPage calls. 0 draws the main protocol page and 1
        /// draws the custom-sensor page; after that page it is set to 10, which matches neither
        /// test. As a field it starts at 0 on a new instance.
        /// </summary>
        private int countPage;
        /// <summary>
        /// Sensor on each channel, or null when none is fitted. After SetDefaultValues at least one
        /// of Channel1 and Channel2 is non-null, because both empty makes channel 1 a Pt100_385.
        /// </summary>
        public Sensor Channel1;
        public Sensor Channel2;
        public ConnectionInfo ConnectionSensor1;
        public ConnectionInfo ConnectionSensor2;
        public long WireResistanceSensor1mOhm;
        public long WireResistanceSensor2mOhm;
        public CJCType CJC;
        public decimal ColdJunctionTemperature;
        public long ColdJunctionTemperatureCK;
        public OutputFunctionType OutputFunction;
        /// <summary>
        /// Measuring range, filled by SetDefaultValues from the sensor's limits in K. Each
        /// RangeXxxCK field sits beside its decimal and is set from the same limit times 100, cast
        /// to long, so 73.15 gives 7315; code that sets one should set the other so the two stay
        /// equal.
        /// </summary>
        public decimal RangeLower;
        public long RangeLowerCK;
        public decimal RangeUpper;
        public long RangeUpperCK;
        /// <summary>
        /// Output span in mA. The microA fields hold the same bounds times 1000: SetDefaultValues
        /// sets 4 with 4000 and 20 with 20000. Only the decimal forms are printed.
        /// </summary>
        public decimal OutputLower;
        public long OutputLowermicroA;
        public decimal OutputUpper;
        public long OutputUppermicroA;
        /// <summary>
        /// Saturation limits. SetDefaultValues assigns only the long forms, 3800 and 20500, and
        /// does not assign the decimal forms.
        /// </summary>
        public decimal SaturationLower;
        public long SaturationLowermicroA;
        public decimal SaturationUpper;
        public long SaturationUppermicroA;
        public bool OutputIsInverted;
        public bool EnableLowPassFilter;
        /// <summary>
        /// Printed only while EnableLowPassFilter is true; when the filter is off the print page
        /// shows Off whatever level is stored here.
        /// </summary>
        public int LowPassFilterLevel;
        public LineFrequency LineFrequencyRejection;
        /// <summary>
        /// Each monitor has a long OthermicroA field beside it. SetDefaultValues turns on break and
        /// short-circuit detection with DownScale and leaves low isolation and drift off.
        /// </summary>
        public ErrorMonitor SensorBreak;
        public long SensorBreakOthermicroA;
        public ErrorMonitor SensorShortCircuit;
        public long SensorShortCircuitOthermicroA;
        public ErrorMonitor SensorLowIsolation;
        public long SensorLowIsolationOthermicroA;
        /// <summary>
        /// Limit shown in kΩ next to the low-isolation setting; SetDefaultValues sets 300.
        /// </summary>
        public decimal IsolationLimit;
        public long IsolationLimitkOhm;
        public ErrorMonitor SensorDrift;
        public long SensorDriftOthermicroA;
        /// <summary>
        /// Largest allowed difference for drift monitoring. The print page prints it as stored and
        /// appends the display unit name.
        /// </summary>
        public decimal MaxDrift;
        public long MaxDriftCK;
        /// <summary>
        /// Printed as Sensor backup On or Off.
        /// </summary>
        public bool EnableBackupSwitchover;
        /// <summary>
        /// The print page does not read SystemError.Enable: it prints DownScale or UpScale from
        /// Indication and leaves the cell empty for OtherValue.
        /// </summary>
        public ErrorMonitor SystemError;

        public string Tag;
        public string Description;
        public string Message;
        public string Id;
        public string JaldetoId;
        public string SerialNumber;
        public string Version;
        public string IPMVersion;
        public string OPMVersion;

        /// <summary>
        /// Error corrections per channel. A decimal value of 0 prints as N/A, any other value is
        /// printed as a kelvin difference converted to the display unit. SetDefaultValues assigns
        /// only the long CK forms, each to 27315, and leaves the decimals at 0.
        /// </summary>
        public decimal ErrorCorrectionCh1Upper;
        public long ErrorCorrectionCh1UpperCK;
        public decimal ErrorCorrectionCh1Lower;
        public long ErrorCorrectionCh1LowerCK;
        public decimal ErrorCorrectionCh2Upper;
        public long ErrorCorrectionCh2UpperCK;
        public decimal ErrorCorrectionCh2Lower;
        public long ErrorCorrectionCh2LowerCK;

        public string VONumber;
        public object Sensor1NO;

        /// <summary>
        /// SetDefaultValues sets this to "0000" and resets PasswordChange to false and PasswordNew
        /// to an empty string.
        /// </summary>
        public string Password;
        public bool PasswordChange;
        public string PasswordNew;
        public bool SIL;

        /// <summary>
        /// HART id held as text; SetDefaultValues sets "0" and the print page prints it as stored.
        /// </summary>
        public string HARTid;

        public string HARTSerielNumber;

        /// <summary>
        /// When true the print page replaces the output span with "4 mA, Fixed current mode On" and
        /// shows On in the fixed current mode line.
        /// </summary>
        public bool FixedCurrentMood;

        /// <summary>
        /// Name of the temperature unit chosen in application settings at the time defaults were
        /// set.
        /// </summary>
        public string SystemUnit;

        public bool CalibratorMode;

        /// <summary>
        /// Creates a transmitter with default settings under the given name, passed on to the base
        /// class.
        /// </summary>
        public Transmitter220(string name) : base(name)
        {
            // Trace: 3 has no case in SetSensorType_ch1, so Channel1 becomes null;
            // Convert.ToInt32(null) returns 0, so Channel2 becomes null; with both empty
            // SetDefaultValues places ThePt100_385 on channel 1. This constructor therefore ends
            // with a Pt100_385 on channel 1, range and wires taken from it, and no sensor on
            // channel 2.
            SetDefaultValues(3, Convert.ToInt32(null));
        }

        /// <summary>
        /// Both codes go through the same tables as SetSensorType_ch1 and SetSensorType_ch2. A code
        /// with no case leaves its channel empty, and if both end empty channel 1 still receives a
        /// Pt100_385.
        /// </summary>
        public Transmitter220(string name, int SensorType_ch1, int SensorType_ch2) : base(name)
        {
            SetDefaultValues(SensorType_ch1, SensorType_ch2);
        }

        /// <summary>
        /// Maps an integer sensor code to a predefined sensor from PredefinedSensors220 and stores
        /// it in Channel1. Code 0 and every code without a case give null, meaning no sensor. The
        /// table must stay identical to SetSensorType_ch2 so both channels accept the same codes.
        /// </summary>
        public void SetSensorType_ch1(int SensorType_ch1)
        {
            // Case order has no effect on matching, so listing 665 before 515 changes nothing;
            // each code appears once, and a repeated label would not compile.
            switch (SensorType_ch1)
            {
                case 0:
                    Channel1 = null;
                    break;
                case 1:
                    Channel1 = PredefinedSensors220.TheSENSOR_VOLT();
                    break;
                case 2:
                    Channel1 = PredefinedSensors220.TheSENSOR_VOLT_HI();
                    break;
                case 5:
                    Channel1 = PredefinedSensors220.TheSENSOR_RES();
                    break;
                case 6:
                    Channel1 = PredefinedSensors220.TheSENSOR_POT();
                    break;
                case 256:
                    Channel1 = PredefinedSensors220.TheTC_Ulin();
                    break;
                case 258:
                    Channel1 = PredefinedSensors220.TheTC_B();
                    break;
                case 259:
                    Channel1 = PredefinedSensors220.TheTC_C();
                    break;
                case 260:
                    Channel1 = PredefinedSensors220.TheTC_D();
                    break;
                case 261:
                    Channel1 = PredefinedSensors220.TheTC_E();
                    break;
                case 263:
                    Channel1 = PredefinedSensors220.TheTC_J();
                    break;
                case 264:
                    Channel1 = PredefinedSensors220.TheTC_K();
                    break;
                case 265:
                    Channel1 = PredefinedSensors220.TheTC_L();
                    break;
                case 266:
                    Channel1 = PredefinedSensors220.TheTC_N();
                    break;
                case 267:
                    Channel1 = PredefinedSensors220.TheTC_R();
                    break;
                case 268:
                    Channel1 = PredefinedSensors220.TheTC_S();
                    break;
                case 269:
                    Channel1 = PredefinedSensors220.TheTC_T();
                    break;
                case 270:
                    Channel1 = PredefinedSensors220.TheTC_U();
                    break;
                case 271:
                    Channel1 = PredefinedSensors220.TheTC_W();
                    break;
                case 512:
                    Channel1 = PredefinedSensors220.TheRTDUlin();
                    break;
                case 665:
                    Channel1 = PredefinedSensors220.ThePtX_10_1000();
                    break;
                case 515:
                    Channel1 = PredefinedSensors220.ThePt100_385();
                    break;
                case 516:
                    Channel1 = PredefinedSensors220.ThePt200_385();
                    break;
                case 517:
                    Channel1 = PredefinedSensors220.ThePt500_385();
                    break;
                case 518:
                    Channel1 = PredefinedSensors220.ThePt1000_385();
                    break;
                case 547:
                    Channel1 = PredefinedSensors220.ThePt100_3916();
                    break;
                case 770:
                    Channel1 = PredefinedSensors220.TheNi100();
                    break;
                case 771:
                    Channel1 = PredefinedSensors220.TheNi120();
                    break;
                case 772:
                    Channel1 = PredefinedSensors220.TheNi1000();
                    break;
                case 1073:
                    Channel1 = PredefinedSensors220.TheCu10();
                    break;
                // Unknown codes are not rejected: the channel is cleared and no exception is
                // raised, so a mistyped code shows up only as a missing sensor.
                default:
                    Channel1 = null;
                    break;
            }
        }

        /// <summary>
        /// Same code table as SetSensorType_ch1, writing Channel2 instead; a code added to one
        /// method must be added to the other to be accepted on both channels.
        /// </summary>
        public void SetSensorType_ch2(int SensorType_ch2)
        {
            switch (SensorType_ch2)
            {
                case 0:
                    Channel2 = null;
                    break;
                case 1:
                    Channel2 = PredefinedSensors220.TheSENSOR_VOLT();
                    break;
                case 2:
                    Channel2 = PredefinedSensors220.TheSENSOR_VOLT_HI();
                    break;
                case 5:
                    Channel2 = PredefinedSensors220.TheSENSOR_RES();
                    break;
                case 6:
                    Channel2 = PredefinedSensors220.TheSENSOR_POT();
                    break;
                case 256:
                    Channel2 = PredefinedSensors220.TheTC_Ulin();
                    break;
                case 258:
                    Channel2 = PredefinedSensors220.TheTC_B();
                    break;
                case 259:
                    Channel2 = PredefinedSensors220.TheTC_C();
                    break;
                case 260:
                    Channel2 = PredefinedSensors220.TheTC_D();
                    break;
                case 261:
                    Channel2 = PredefinedSensors220.TheTC_E();
                    break;
                case 263:
                    Channel2 = PredefinedSensors220.TheTC_J();
                    break;
                case 264:
                    Channel2 = PredefinedSensors220.TheTC_K();
                    break;
                case 265:
                    Channel2 = PredefinedSensors220.TheTC_L();
                    break;
                case 266:
                    Channel2 = PredefinedSensors220.TheTC_N();
                    break;
                case 267:
                    Channel2 = PredefinedSensors220.TheTC_R();
                    break;
                case 268:
                    Channel2 = PredefinedSensors220.TheTC_S();
                    break;
                case 269:
                    Channel2 = PredefinedSensors220.TheTC_T();
                    break;
                case 270:
                    Channel2 = PredefinedSensors220.TheTC_U();
                    break;
                case 271:
                    Channel2 = PredefinedSensors220.TheTC_W();
                    break;
                case 512:
                    Channel2 = PredefinedSensors220.TheRTDUlin();
                    break;
                case 665:
                    Channel2 = PredefinedSensors220.ThePtX_10_1000();
                    break;
                case 515:
                    Channel2 = PredefinedSensors220.ThePt100_385();
                    break;
                case 516:
                    Channel2 = PredefinedSensors220.ThePt200_385();
                    break;
                case 517:
                    Channel2 = PredefinedSensors220.ThePt500_385();
                    break;
                case 518:
                    Channel2 = PredefinedSensors220.ThePt1000_385();
                    break;
                case 547:
                    Channel2 = PredefinedSensors220.ThePt100_3916();
                    break;
                case 770:
                    Channel2 = PredefinedSensors220.TheNi100();
                    break;
                case 771:
                    Channel2 = PredefinedSensors220.TheNi120();
                    break;
                case 772:
                    Channel2 = PredefinedSensors220.TheNi1000();
                    break;
                case 1073:
                    Channel2 = PredefinedSensors220.TheCu10();
                    break;
                // As on channel 1, an unknown code clears the channel without an exception.
                default:
                    Channel2 = null;
                    break;
            }
        }

        /// <summary>
        /// Resets the configuration for the given channel codes. Sensors are set first because the
        /// range comes from channel 1, or from channel 2 when channel 1 is empty. Fields this
        /// method does not assign keep what they held, so calling it on a used instance leaves
        /// ColdJunctionTemperature, CJC, OutputFunction, EnableBackupSwitchover, the decimal error
        /// corrections and the other channel's wire count untouched.
        /// </summary>
        public void SetDefaultValues(int SensorType_ch1, int SensorType_ch2)
        {
            SetSensorType_ch1(SensorType_ch1);
            SetSensorType_ch2(SensorType_ch2);
            // Makes sure a sensor exists; without this fallback the range lookup below would read
            // limits from a null Channel2.
            if (Channel1 == null && Channel2 == null)
            {
                Channel1 = PredefinedSensors220.ThePt100_385();
            }
            // Channel1 can be null here only when Channel2 is set, because the block above fills
            // Channel1 when both are null.
            if (Channel1 == null)
            {
                ConnectionSensor2.Wires = 4;
                RangeLower = Channel2.MinLimit[TemperatureUnit.K];
                // Limits are indexed by TemperatureUnit.K, so the range is stored in kelvin. The
                // CK copy multiplies by 100 and the cast to long drops what remains after the
                // point: 73.155 K gives 7315.5 and then 7315.
                RangeLowerCK = (long)(Channel2.MinLimit[TemperatureUnit.K] * 100);
                RangeUpper = Channel2.MaxLimit[TemperatureUnit.K];
                RangeUpperCK = (long)(Channel2.MaxLimit[TemperatureUnit.K] * 100);
            }
            else
            {
                // Only the channel used for the range gets 4 wires here.
                ConnectionSensor1.Wires = 4;
                RangeLower = Channel1.MinLimit[TemperatureUnit.K];
                RangeLowerCK = (long)(Channel1.MinLimit[TemperatureUnit.K] * 100);
                RangeUpper = Channel1.MaxLimit[TemperatureUnit.K];
                RangeUpperCK = (long)(Channel1.MaxLimit[TemperatureUnit.K] * 100);
            }

            // Output and saturation limits. Where both forms are set the long value is the mA
            // value times 1000: 4 with 4000 and 20 with 20000.
            SaturationLowermicroA = 3800;
            SaturationUppermicroA = 20500;
            OutputLower = 4;
            OutputLowermicroA = 4000;
            OutputUpper = 20;
            OutputUppermicroA = 20000;
            OutputIsInverted = false;
            // Low-pass filter on at level 4 and rejection of both 50 and 60 Hz.
            EnableLowPassFilter = true;
            LowPassFilterLevel = 4;
            LineFrequencyRejection = LineFrequency.Freq50And60Hz;
            // Break, short-circuit and system errors are on and signal downscale; low isolation
            // and drift are off. SensorDrift.Indication is not assigned, so on a new instance it
            // holds DownScale, the first enum member.
            SensorBreak.Enable = true;
            SensorBreak.Indication = ErrorIndication.DownScale;
            SensorShortCircuit.Enable = true;
            SensorShortCircuit.Indication = ErrorIndication.DownScale;
            SensorLowIsolation.Enable = false;
            SensorLowIsolation.Indication = ErrorIndication.DownScale;
            // Printed with kΩ beside the low-isolation setting.
            IsolationLimit = 300;
            SensorDrift.Enable = false;
            SystemError.Enable = true;
            SystemError.Indication = ErrorIndication.DownScale;
            // Identity and text fields are set to empty strings, so the print page can join them
            // into lines and compare JaldetoId with "" without a null check.
            Tag = "";
            Description = "";
            Message = "";
            Id = "";
            JaldetoId = "";
            SerialNumber = "";
            Version = "";
            IPMVersion = "";
            OPMVersion = "";
            ErrorCorrectionCh1UpperCK = 27315;
            ErrorCorrectionCh1LowerCK = 27315;
            ErrorCorrectionCh2UpperCK = 27315;
            ErrorCorrectionCh2LowerCK = 27315;
            VONumber = "";
            // Password and HART id defaults are text values; SIL and fixed current mode start off.
            Password = "0000";
            PasswordChange = false;
            PasswordNew = "";
            SIL = false;
            HARTid = "0";
            HARTSerielNumber = "";
            FixedCurrentMood = false;
            // Reads the unit name currently selected in application settings, the same setting the
            // print page uses to convert temperatures.
            SystemUnit = Properties.Settings.Default.CurrentTemperatureUnit;
        }

        /// <summary>
        /// Returns the smallest allowed measuring span for a sensor. Standard RTDs and
        /// thermocouples get a fixed DifferenceTemperature in °C per sensor number and throw for a
        /// number not listed. OtherStandard sensors get a span in mV, Ω or %. Any other sensor with
        /// RTD input gets 10 °C, and the rest get 0 in the unit of their MinLimit.
        /// </summary>
        public static PhysicalQuantity MinRange(Sensor sensor)
        {
            PhysicalQuantity result = null;

            result = null;
            // Type tests come before the Input test, so a standard RTD is matched by number here
            // and never reaches the generic RTD branch below.
            if (sensor is RTDStandard)
            {
                // Number is cast to int and compared with SensorNumber220 values cast the same
                // way. CU10 is the one RTD with a larger span, 83 °C instead of 10.
                switch ((int)sensor.Number)
                {
                    case (int)(SensorNumber220.PT100_385_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.PT200_385_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.PT500_385_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.PT1000_385_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.PT100_3916_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.NI100_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.NI120_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.NI1000_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    case (int)(SensorNumber220.CU10_NO):
                        return new DifferenceTemperature(83, TemperatureUnit.C);
                    case (int)(SensorNumber220.PtX_10_1000_NO):
                        return new DifferenceTemperature(10, TemperatureUnit.C);
                    // A standard RTD whose number has no case is treated as an error and throws.
                    default:
                        throw new Exception("Unknown min range for sensor.");
                }
            }
            else if (sensor is ThermocoupleStandard)
            {
                // Thermocouple spans run from 50 °C for E, J, K, L and T up to 700 °C for B.
                switch ((int)sensor.Number)
                {
                    case (int)(SensorNumber220.TC_B_NO):
                        return new DifferenceTemperature(700, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_C_NO):
                        return new DifferenceTemperature(200, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_D_NO):
                        return new DifferenceTemperature(200, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_E_NO):
                        return new DifferenceTemperature(50, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_J_NO):
                        return new DifferenceTemperature(50, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_K_NO):
                        return new DifferenceTemperature(50, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_L_NO):
                        return new DifferenceTemperature(50, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_N_NO):
                        return new DifferenceTemperature(100, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_R_NO):
                        return new DifferenceTemperature(300, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_S_NO):
                        return new DifferenceTemperature(300, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_T_NO):
                        return new DifferenceTemperature(50, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_U_NO):
                        return new DifferenceTemperature(100, TemperatureUnit.C);
                    case (int)(SensorNumber220.TC_W_NO):
                        return new DifferenceTemperature(300, TemperatureUnit.C);
                    default:
                        throw new Exception("Unknown min range for sensor.");
                }
            }
            else if (sensor is OtherStandard)
            {
                // These sensors report the span in their own units: 2 mV for VOLT, 10 mV for
                // VOLT_HI, 10 Ω for resistance and 10 % for a potentiometer.
                switch ((int)sensor.Number)
                {
                    case (int)(SensorNumber220.SENSOR_VOLT_NO):
                        return new PhysicalQuantity(2, "mV");
                    case (int)(SensorNumber220.SENSOR_VOLT_HI_NO):
                        return new PhysicalQuantity(10, "mV");
                    case (int)(SensorNumber220.SENSOR_RES_NO):
                        return new PhysicalQuantity(10, "Ω");
                    case (int)(SensorNumber220.SENSOR_POT_NO):
                        return new PhysicalQuantity(10, "%");
                    // An OtherStandard with an unlisted number breaks out instead of throwing and
                    // reaches the final return, so the caller receives null.
                    default:
                        break;
                }
            }
            else if ((int)(sensor.Input) == (int)InputType.RTD)
            {
                // Reached only by sensors that are none of the three standard types but report RTD
                // input.
                return new DifferenceTemperature(10, TemperatureUnit.C);
            }
            else
            {
                // Every remaining sensor gets a zero span in the unit of its MinLimit.
                return new PhysicalQuantity(0, sensor.MinLimit.Unit);
            }

            // Only the unlisted OtherStandard case reaches this line, and result is still null.
            return result;
        }

        /// <summary>
        /// Starts a read from the device. The shared global must point at this instance before the
        /// button handler runs, because the handler is called with null arguments and this instance
        /// reaches it only through that global.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            ModuleC220Globals.UserConfigurationReadWrite = this;
            // Status 2 is set before the click, so TryReadFromTransmitter does not see a 3 or 4
            // left over from an earlier operation and report it for this read.
            ModuleC220Globals.ParameterStatus = 2;
            FormMCC.Default.ButtonReadFieldParameters_Click(null, null);
        }

        /// <summary>
        /// Polled by the caller until it stops returning Wait. Status 3 copies the device values
        /// into the configuration with DeviceParametersToPc and reports Done; 4 reports ErrorState;
        /// 2 or any other value keeps waiting. Each call that sees 3 runs the copy again, so
        /// callers stop polling after Done.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            switch (ModuleC220Globals.ParameterStatus)
            {
                case 3:
                    ModuleFormParameter.DeviceParametersToPc();
                    return CommunicationStatus.Done;
                case 4:
                    return CommunicationStatus.ErrorState;
                default:
                    return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Starts a write in a fixed order: point the global at this instance, convert the
        /// configuration with PCParametersToTransmitter, then set status 1 and click the write
        /// handler. The conversion comes before the click so it is finished when the handler
        /// starts.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            ModuleC220Globals.UserConfigurationReadWrite = this;
            ModuleFormParameter.PCParametersToTransmitter();
            ModuleC220Globals.ParameterStatus = 1;
            FormMCC.Default.ButtonWriteField_Click(null, null);

            // Returns Wait every time; completion is reported only by TryWaitForWriteComplete.
            return CommunicationStatus.Wait;
        }

        /// <summary>
        /// Same status mapping as the read poll, but Done does no copying: 3 is Done, 4 is
        /// ErrorState, anything else Wait.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            switch (ModuleC220Globals.ParameterStatus)
            {
                case 3:
                    return CommunicationStatus.Done;
                case 4:
                    return CommunicationStatus.ErrorState;
                default:
                    return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Does no device work: it makes this instance the shared configuration and returns Wait.
        /// OnPrintProtocolPage calls it for that side effect.
        /// </summary>
        public override CommunicationStatus MonitoringTransmitter()
        {
            ModuleC220Globals.UserConfigurationReadWrite = this;
            return CommunicationStatus.Wait;
        }

        /// <summary>
        /// Draws one printed page per call. With countPage 0 it draws the configuration and
        /// calibration protocol; if either channel holds a custom sensor it sets countPage to 1 and
        /// HasMorePages, so the next call draws one page listing the custom sensors side by side
        /// (channel 1 at the left margin, channel 2 at +300) and then sets countPage to 10.
        /// </summary>
        protected override void OnPrintProtocolPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Define fonts
            Font printFont1 = new Font("Arial", 20.0f, FontStyle.Bold);
            // printFont1 is the page title font, printFont2 the body font and printFont3 the bold
            // font for section headings.
            Font printFont2 = new Font("Verdana", 8.0f, FontStyle.Regular);
            Font printFont3 = new Font("Verdana", 8.0f, FontStyle.Bold);
            Font printFont4 = new Font(printFont2, FontStyle.Italic);
            string text = null;
            // format2 right-aligns text inside the calibration table rectangles, so numbers of
            // different lengths line up on their right edge.
            StringFormat format1 = new StringFormat();
            StringFormat format2 = new StringFormat();
            float leftMargin;
            float yPosTitle;
            float yPosDevice;

            // Every x position below is an offset from the left margin; y positions are offsets
            // from yPosDevice, 50 units below the top of the page rather than the top margin.
            leftMargin = e.MarginBounds.Left;
            yPosTitle = e.PageBounds.Top + 35;
            yPosDevice = e.PageBounds.Top + 50;

            format1.Alignment = StringAlignment.Center;
            format2.Alignment = StringAlignment.Far;
            // Display unit from application settings, used to convert kelvin values for printing.
            TemperatureUnit unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
            // Placeholders, replaced by the channel's own sensor when it is custom; they are read
            // only when the matching isCustom flag is 1.
            CustomSensor customSensorCh1 = new CustomSensor();
            CustomSensor customSensorCh2 = new CustomSensor();

            // numberOfPages ends as 1 plus the number of custom channels, so it can reach 3, but
            // only one extra page is requested because both custom channels share it.
            int numberOfPages = 1;
            int isCustomCh1 = 0;
            int isCustomCh2 = 0;
            int isCustom = 0;

            // Must run before any access through ModuleC220Globals.UserConfigurationReadWrite
            // below; from here on that global refers to this instance.
            MonitoringTransmitter();
            string sensorCh1;
            string sensorCh2;
            // An empty channel gives an empty name, which fails every StartsWith test below.
            if (Channel1 == null)
            {
                sensorCh1 = "";
            }
            else
            {
                // Read through the global, which now refers to this instance, so this is the
                // Channel1 just tested for null.
                sensorCh1 = ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name.ToString();
                // A custom sensor is recognised only by the name prefix "Custom"; the cast that
                // follows requires any sensor named with that prefix to be a CustomSensor.
                if (sensorCh1.StartsWith("Custom"))
                {
                    customSensorCh1 = (CustomSensor)ModuleC220Globals.UserConfigurationReadWrite.Channel1;
                }
            }
            if (Channel2 == null)
            {
                sensorCh2 = "";
            }
            else
            {
                sensorCh2 = ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name.ToString();
                if (sensorCh2.StartsWith("Custom"))
                {
                    customSensorCh2 = (CustomSensor)ModuleC220Globals.UserConfigurationReadWrite.Channel2;
                }
            }
            // The flags are 0 or 1 so that adding them counts the custom channels.
            if (sensorCh1.StartsWith("Custom"))
            {
                isCustomCh1 = 1;
            }
            else
            {
                isCustomCh1 = 0;
            }
            if (sensorCh2.StartsWith("Custom"))
            {
                isCustomCh2 = 1;
            }
            else
            {
                isCustomCh2 = 0;
            }
            isCustom = isCustomCh1 + isCustomCh2;
            numberOfPages = numberOfPages + isCustom;

            // Second page: the data sheet for custom sensors.
            if (countPage == 1)
            {
                if (isCustomCh1 == 1)
                {
                    e.Graphics.DrawString("Custom sensor channel1", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 0.0f);

                    e.Graphics.DrawString("Process quantity", printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 20f);
                    // Process quantity: an RTD-input sensor prints the name of its Input, any
                    // other prints the unit of its MaxLimit.
                    if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input) == (int)InputType.RTD)
                    {
                        text = ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input.ToString();
                    }
                    else
                    {
                        text = ModuleC220Globals.UserConfigurationReadWrite.Channel1.MaxLimit.Unit.ToString();
                    }
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 20);

                    text = "Sensor output type";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 35f);
                    // RTD input with resistance output is labelled RTD and with voltage output TC;
                    // Other input is labelled Resistance or Voltage.
                    if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input) == (int)InputType.RTD)
                    {
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output) == (int)OutputType.Resistance)
                        {
                            text = "RTD";
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output == OutputType.Voltage)
                        {
                            text = "TC";
                        }
                    }
                    else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == InputType.Other)
                    {
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output) == (int)OutputType.Resistance)
                        {
                            text = "Resistance";
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output == OutputType.Voltage)
                        {
                            text = "Voltage";
                        }
                    }
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 35);

                    text = "Sensor output";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 50f);
                    // MinOutput and MaxOutput are printed as they format themselves; the limits
                    // below are converted to the display unit.
                    text = customSensorCh1.MinOutput.ToString() + " - " + customSensorCh1.MaxOutput.ToString();
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 50);

                    text = "Engineering unit";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 65f);
                    text = customSensorCh1.MinLimit.ToString(unit) + " - " + customSensorCh1.MaxLimit.ToString(unit);
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 65);

                    // A linear sensor prints only this line; a non-linear one also prints its data
                    // table below.
                    if (customSensorCh1.IsLinear == true)
                    {
                        text = "Linear sensor";
                        e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 80f);
                    }
                    else
                    {
                        text = "Non-linear sensor";
                        e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 80f);

                        text = "Table";
                        e.Graphics.DrawString(text, printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 110f);
                        // Table rows start 130 below yPosDevice and advance 15 per point; offset
                        // belongs to this channel's table only.
                        long i = 0;
                        float offset = 0;
                        // The table format depends on Input: RTD input converts temperatures from
                        // kelvin, Other input divides by a factor chosen from the limits.
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input) == (int)InputType.RTD)
                        {
                            for (i = 0; i <= customSensorCh1.DataPoints.Count - 1; i++)
                            {
                                // For RTD input DataPoints[i][1] holds temperature in hundredths
                                // of a kelvin and DataPoints[i][0] the output in thousandths of Ω
                                // or mV. Example: a point {100000, 27315} prints 273.15 K
                                // converted to the display unit, 0 in °C, and 100 Ω.
                                text = new AbsoluteTemperature(Convert.ToDecimal(customSensorCh1.DataPoints[(int)i][1]) / 100,
                                       TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 130 + offset);
                                decimal SensorOutput = decimal.Parse(customSensorCh1.DataPoints[(int)i][0].ToString()) / 1000;
                                string OutputUnit = "";
                                // The unit follows the sensor's Output type; any other output type
                                // leaves the unit blank.
                                if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output) == (int)OutputType.Resistance)
                                {
                                    OutputUnit = "Ω";
                                }
                                else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output == OutputType.Voltage)
                                {
                                    OutputUnit = "mV";
                                }
                                text = SensorOutput.ToString() + " " + OutputUnit;
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 130 + offset);
                                offset = offset + 15;
                            }
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == InputType.Other)
                        {
                            // The divisor for DataPoints[i][1] depends on how large the limits are
                            // in the sensor's own unit: 1000 when both lie within ±9999, 100 up to
                            // ±99999, 10 up to ±999999. Example: limits 0 to 500 give 1000, so a
                            // stored 250000 prints as 250.
                            string LimitMin = "0";
                            if (customSensorCh1.MinLimit[customSensorCh1.MaxLimit.Unit.ToString()] < -999999
                                || customSensorCh1.MaxLimit[customSensorCh1.MaxLimit.Unit.ToString()] > 999999)
                            {
                                LimitMin = "0";
                            }
                            else if (customSensorCh1.MinLimit[customSensorCh1.MaxLimit.Unit.ToString()] < -99999
                                     || customSensorCh1.MaxLimit[customSensorCh1.MaxLimit.Unit.ToString()] > 99999)
                            {
                                LimitMin = "10";
                            }
                            else if (customSensorCh1.MinLimit[customSensorCh1.MaxLimit.Unit.ToString()] < -9999
                                     || customSensorCh1.MaxLimit[customSensorCh1.MaxLimit.Unit.ToString()] > 9999)
                            {
                                LimitMin = "100";
                            }
                            else
                            {
                                LimitMin = "1000";
                            }
                            for (i = 0; i <= customSensorCh1.DataPoints.Count - 1; i++)
                            {
                                double LimitValue = double.Parse(customSensorCh1.DataPoints[(int)i][1].ToString()) / double.Parse(LimitMin);
                                text = LimitValue.ToString() + " " + customSensorCh1.MaxLimit.Unit.ToString();
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 130 + offset);
                                // Here the output uses integer division, so a stored 1500 prints
                                // as 1, whereas the RTD branch above keeps decimals and prints
                                // 1.5.
                                int SensorOutput = (int.Parse(customSensorCh1.DataPoints[(int)i][0].ToString())) / 1000;
                                string OutputUnit = "";
                                if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output) == (int)OutputType.Resistance)
                                {
                                    OutputUnit = "Ω";
                                }
                                else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output == OutputType.Voltage)
                                {
                                    OutputUnit = "mV";
                                }
                                text = SensorOutput.ToString() + " " + OutputUnit;
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 130 + offset);
                                offset = offset + 15;
                            }
                        }
                    }
                }
                else
                {
                    // Drawn in place of the channel 1 block so the page still shows a heading in
                    // both columns.
                    e.Graphics.DrawString("No custom sensor channel1", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 0.0f);
                }

                // Channel 2 repeats the channel 1 layout shifted right by 300 units, with labels
                // at +300 and values at +420.
                if (isCustomCh2 == 1)
                {
                    e.Graphics.DrawString("Custom sensor channel2", printFont3, Brushes.Black, leftMargin + 300, yPosDevice + 0.0f);

                    e.Graphics.DrawString("Process quantity", printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 20f);
                    if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input) == (int)InputType.RTD)
                    {
                        text = ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input.ToString();
                    }
                    else
                    {
                        text = ModuleC220Globals.UserConfigurationReadWrite.Channel2.MaxLimit.Unit.ToString();
                    }
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 20);

                    text = "Sensor output type";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 35f);
                    if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input) == (int)InputType.RTD)
                    {
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output) == (int)OutputType.Resistance)
                        {
                            text = "RTD";
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output == OutputType.Voltage)
                        {
                            text = "TC";
                        }
                    }
                    else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == InputType.Other)
                    {
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output) == (int)OutputType.Resistance)
                        {
                            text = "Resistance";
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output == OutputType.Voltage)
                        {
                            text = "Voltage";
                        }
                    }
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 35);

                    text = "Sensor output";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 50f);
                    text = customSensorCh2.MinOutput.ToString() + " - " + customSensorCh2.MaxOutput.ToString();
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 50);

                    text = "Engineering unit";
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 65f);
                    text = customSensorCh2.MinLimit.ToString(unit) + " - " + customSensorCh2.MaxLimit.ToString(unit);
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 65);

                    if (customSensorCh2.IsLinear == true)
                    {
                        text = "Linear sensor";
                        e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 80f);
                    }
                    else
                    {
                        text = "Non-linear sensor";
                        e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 80f);

                        text = "Table";
                        e.Graphics.DrawString(text, printFont3, Brushes.Black, leftMargin + 300f, yPosDevice + 110f);
                        // The channel 2 table has its own offset and starts again 130 below
                        // yPosDevice, so both tables begin on the same row.
                        long i = 0;
                        float offset = 0;
                        if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input) == (int)InputType.RTD)
                        {
                            for (i = 0; i <= customSensorCh2.DataPoints.Count - 1; i++)
                            {
                                text = new AbsoluteTemperature(Convert.ToDecimal(customSensorCh2.DataPoints[(int)i][1]) / 100,
                                       TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 130 + offset);
                                decimal SensorOutput = decimal.Parse(customSensorCh2.DataPoints[(int)i][0].ToString()) / 1000;
                                string OutputUnit = "";
                                if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output) == (int)OutputType.Resistance)
                                {
                                    OutputUnit = "Ω";
                                }
                                else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output == OutputType.Voltage)
                                {
                                    OutputUnit = "mV";
                                }
                                text = SensorOutput.ToString() + " " + OutputUnit;
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 130 + offset);
                                offset = offset + 15;
                            }
                        }
                        else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == InputType.Other)
                        {
                            string LimitMin = "0";
                            if (customSensorCh2.MinLimit[customSensorCh2.MaxLimit.Unit.ToString()] < -999999
                                || customSensorCh2.MaxLimit[customSensorCh2.MaxLimit.Unit.ToString()] > 999999)
                            {
                                LimitMin = "0";
                            }
                            else if (customSensorCh2.MinLimit[customSensorCh2.MaxLimit.Unit.ToString()] < -99999
                                     || customSensorCh2.MaxLimit[customSensorCh2.MaxLimit.Unit.ToString()] > 99999)
                            {
                                LimitMin = "10";
                            }
                            else if (customSensorCh2.MinLimit[customSensorCh2.MaxLimit.Unit.ToString()] < -9999
                                     || customSensorCh2.MaxLimit[customSensorCh2.MaxLimit.Unit.ToString()] > 9999)
                            {
                                LimitMin = "100";
                            }
                            else
                            {
                                LimitMin = "1000";
                            }
                            for (i = 0; i <= customSensorCh2.DataPoints.Count - 1; i++)
                            {
                                double LimitValue = double.Parse(customSensorCh2.DataPoints[(int)i][1].ToString()) / double.Parse(LimitMin);
                                text = LimitValue.ToString() + " " + customSensorCh2.MaxLimit.Unit.ToString();
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 130 + offset);
                                // Integer division here as well, as in the channel 1 table for
                                // Other input.
                                int SensorOutput = (int.Parse(customSensorCh2.DataPoints[(int)i][0].ToString())) / 1000;
                                string OutputUnit = "";
                                if ((int)(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output) == (int)OutputType.Resistance)
                                {
                                    OutputUnit = "Ω";
                                }
                                else if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output == OutputType.Voltage)
                                {
                                    OutputUnit = "mV";
                                }
                                text = SensorOutput.ToString() + " " + OutputUnit;
                                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 130 + offset);
                                offset = offset + 15;
                            }
                        }
                    }
                }
                else
                {
                    // Heading only, in the right-hand column, when channel 2 is not custom.
                    e.Graphics.DrawString("No custom sensor channel2", printFont3, Brushes.Black, leftMargin + 300f, yPosDevice + 0.0f);
                }

                // 10 matches neither the custom-page test nor the main-page test, so later calls
                // on this instance draw nothing until countPage changes.
                countPage = 10;
            }

            // Main protocol page.
            if (countPage == 0)
            {
                // draw regular printing
                e.Graphics.DrawString(My.Resources.Resources.Configuration, printFont1, Brushes.Black,
                    leftMargin + 215f, yPosTitle + 0.0f);

                // The date printed is the date at print time, in the short format of the current
                // culture.
                text = DateTime.Now.ToShortDateString();
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 275f, yPosDevice + 25f);

                e.Graphics.DrawString(My.Resources.Resources.DeviceInformation, printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 65);
                // Labels and values are drawn as two multi-line strings side by side, so the line
                // order in the label string must match the line order of the values.
                text = My.Resources.Resources.Transmitter + "\n" + My.Resources.Resources.Id + "\n" +
                       My.Resources.Resources.SerialNumber + "\n" +
                       My.Resources.Resources.VONumber + "\n" + My.Resources.Resources.Version + "\nHART serial number";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 85);
                // When JaldetoId is set, it is printed in place of Id on the same line.
                if (JaldetoId == "")
                {
                    text = Module1.transmitterName + "\n" + Id + "\n" + SerialNumber + "\n" + VONumber + "\n" + Version + "\n" + HARTSerielNumber;
                }
                else
                {
                    text = Module1.transmitterName + "\n" + JaldetoId + "\n" + SerialNumber + "\n" + VONumber + "\n" + Version + "\n" + HARTSerielNumber;
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 85);
                // The second column pair at +300 and +420 uses the same two-string layout.
                text = My.Resources.Resources.IPMVersion + "\n" + My.Resources.Resources.OPMVersion + "\n" + My.Resources.Resources.Tag + "\n" +
                       My.Resources.Resources.Description + "\n" + My.Resources.Resources.Message;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300, yPosDevice + 85);
                text = IPMVersion + "\n" + OPMVersion + "\n" + Tag + "\n" + Description + "\n" + Message;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420, yPosDevice + 85);

                // Sensors section: labels at the margin and +300, values at +120 and +420.
                e.Graphics.DrawString(My.Resources.Resources.Sensors, printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 180);
                text = My.Resources.Resources.Channel1 + "\nType" + "\n" + My.Resources.Resources.Connection + "\n" + My.Resources.Resources.WireResistance;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 200);
                text = "";
                // An empty channel still adds two lines, None and a blank, so the connection and
                // wire-resistance lines stay level with their labels.
                if (Channel1 == null)
                {
                    text = text + My.Resources.Resources.None + "\n";
                    text += "\n";
                }
                else
                {
                    text = text + Channel1.Name + "\n";
                    text = text + ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output.ToString() + "\n";
                }

                // TC is the channel 1 sensor name, or empty when there is none; its prefix decides
                // the wire count and whether a resistance is printed.
                string TC = Channel1 == null ? "" : ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name.ToString();
                // These branches write 2 into ConnectionSensor1.Wires itself, so after printing
                // the instance keeps the changed wire count.
                if (TC.StartsWith("T/C"))
                {
                    ConnectionSensor1.Wires = 2;
                }
                else if (TC.StartsWith("Volt"))
                {
                    ConnectionSensor1.Wires = 2;
                }
                else if (TC.StartsWith("Custom"))
                {
                    // A custom sensor gets 2 wires only with voltage output; a resistive custom
                    // sensor keeps the count it had.
                    if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output == OutputType.Voltage)
                    {
                        ConnectionSensor1.Wires = 2;
                    }
                }
                // 0 wires prints None; any other count prints the number followed by the localized
                // word for wire.
                if (ConnectionSensor1.Wires == 0)
                {
                    text = text + My.Resources.Resources.None + "\n";
                }
                else
                {
                    text = text + ConnectionSensor1.Wires.ToString() + " " + My.Resources.Resources.Wire + "\n";
                }
                // A resistance is printed only for 2-wire sensors that are not thermocouple,
                // voltage or custom; every other case prints N/A.
                if (ConnectionSensor1.Wires == 2)
                {
                    if (TC.StartsWith("T/C"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else if (TC.StartsWith("Volt"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else if (TC.StartsWith("Custom"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else
                    {
                        text = text + ConnectionSensor1.WireResistance.ToString() + " " + "Ω" + "\n";
                    }
                }
                else
                {
                    text = text + "N/A" + "\n";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 200);

                // Channel 2 block with the same logic at +300 and +420; the name checks are
                // skipped when Channel2 is null, leaving TC2 empty.
                text = My.Resources.Resources.Channel2 + "\nType" + "\n" + My.Resources.Resources.Connection + "\n" + My.Resources.Resources.WireResistance;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 200);
                text = "";
                if (Channel2 == null)
                {
                    text = text + My.Resources.Resources.None + "\n";
                    text += "\n";
                }
                else
                {
                    text = text + Channel2.Name + "\n";
                    text = text + ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output.ToString() + "\n";
                }

                string TC2 = "";
                if (Channel2 != null)
                {
                    TC2 = ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name.ToString();
                    if (TC2.StartsWith("T/C"))
                    {
                        ConnectionSensor2.Wires = 2;
                    }
                    else if (TC2.StartsWith("Volt"))
                    {
                        ConnectionSensor2.Wires = 2;
                    }
                    else if (TC2.StartsWith("Custom"))
                    {
                        if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output == OutputType.Voltage)
                        {
                            ConnectionSensor2.Wires = 2;
                        }
                    }
                }
                // Same wire-count and resistance rules as for channel 1, applied to
                // ConnectionSensor2.
                if (ConnectionSensor2.Wires == 0)
                {
                    text = text + My.Resources.Resources.None + "\n";
                }
                else
                {
                    text = text + ConnectionSensor2.Wires.ToString() + " " + My.Resources.Resources.Wire + "\n";
                }
                if (ConnectionSensor2.Wires == 2)
                {
                    if (TC2.StartsWith("T/C"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else if (TC2.StartsWith("Volt"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else if (TC2.StartsWith("Custom"))
                    {
                        text = text + "N/A" + "\n";
                    }
                    else
                    {
                        text = text + ConnectionSensor2.WireResistance.ToString() + " " + "Ω" + "\n";
                    }
                }
                else
                {
                    text = text + "N/A" + "\n";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 200);

                TemperatureUnit unit1 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                // CJC is compared by its enum name: None prints N/A, other modes print the name,
                // and only Fixed appends ColdJunctionTemperature, which is stored in kelvin and
                // converted to the display unit.
                string CCJType = ModuleC220Globals.UserConfigurationReadWrite.CJC.ToString();
                string CCJValue = new AbsoluteTemperature(ModuleC220Globals.UserConfigurationReadWrite.ColdJunctionTemperature, TemperatureUnit.K)
                        .ToString("0.##", unit1);
                // The value computed above is used only in the Fixed case below.
                if (CCJType == "None")
                {
                    text = My.Resources.Resources.ColdJunctionTemperature + ": " + "N/A";
                }
                else
                {
                    text = My.Resources.Resources.ColdJunctionTemperature + ": " + CCJType;
                }

                if (CCJType == "Fixed")
                {
                    text = text + " " + CCJValue + " " + unit1.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 260);

                // Function section: range, measuring channel, output, filter and line frequency.
                e.Graphics.DrawString(My.Resources.Resources.FunctionText, printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 290);
                text = My.Resources.Resources.MeasuringRange;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 310);

                string UnitString = unit.ToString();
                // These string locals share names with the RangeLower and RangeUpper fields and
                // hide them for the rest of the method; the calibration table below reaches the
                // decimal fields through this.
                string RangeLower = "";
                string RangeUpper = "";
                Sensor rangeSensor = ModuleC220Globals.UserConfigurationReadWrite.Channel1 ?? ModuleC220Globals.UserConfigurationReadWrite.Channel2;
                // The range type follows channel 1, or channel 2 when channel 1 is empty. For
                // "Other" input, RangeLower and RangeUpper
                // are printed raw in the sensor's own unit. Otherwise they are held in kelvin and
                // converted to the display unit.
                if (rangeSensor.Input == InputType.Other)
                {
                    // Printed as stored, with the unit of the sensor's MaxLimit.
                    RangeLower = ModuleC220Globals.UserConfigurationReadWrite.RangeLower.ToString();
                    RangeUpper = ModuleC220Globals.UserConfigurationReadWrite.RangeUpper.ToString();
                    UnitString = rangeSensor.MaxLimit.Unit.ToString();
                }
                else
                {
                    // Converted from kelvin with "0.##": a stored 273.15 prints as 0 in °C and
                    // 373.15 as 100.
                    RangeLower = new AbsoluteTemperature(decimal.Parse(ModuleC220Globals.UserConfigurationReadWrite.RangeLower.ToString()),
                        TemperatureUnit.K).ToString("0.##", unit);
                    RangeUpper = new AbsoluteTemperature(decimal.Parse(ModuleC220Globals.UserConfigurationReadWrite.RangeUpper.ToString()),
                        TemperatureUnit.K).ToString("0.##", unit);
                    UnitString = unit.ToString();
                }
                text = RangeLower + " " + UnitString + " - " + RangeUpper + " " + UnitString;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 310);

                text = "Measuring channel";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 310);
                string OutputFunctionResult = "";
                // Each OutputFunctionType member maps to a localized label; a value outside the
                // enum leaves the text empty.
                switch (ModuleC220Globals.UserConfigurationReadWrite.OutputFunction)
                {
                    case OutputFunctionType.Average:
                        OutputFunctionResult = My.Resources.Resources.Average;
                        break;
                    case OutputFunctionType.Channel1:
                        OutputFunctionResult = My.Resources.Resources.Channel1;
                        break;
                    case OutputFunctionType.Channel1MinusChannel2:
                        OutputFunctionResult = My.Resources.Resources.Ch1MinusCh2;
                        break;
                    case OutputFunctionType.Channel2:
                        OutputFunctionResult = My.Resources.Resources.Channel2;
                        break;
                    case OutputFunctionType.Channel2MinusChannel1:
                        OutputFunctionResult = My.Resources.Resources.Ch2MinusCh1;
                        break;
                    case OutputFunctionType.Maximum:
                        OutputFunctionResult = My.Resources.Resources.Maximum;
                        break;
                    case OutputFunctionType.Minimum:
                        OutputFunctionResult = My.Resources.Resources.Minimum;
                        break;
                }
                text = OutputFunctionResult;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 310);

                text = "Transmitter output";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 325);
                // Fixed current mode replaces the span with a fixed text.
                if (ModuleC220Globals.UserConfigurationReadWrite.FixedCurrentMood)
                {
                    text = "4 mA, Fixed current mode On";
                }
                else
                {
                    // Span from the decimal mA fields, "4 mA - 20 mA" with defaults.
                    text = ModuleC220Globals.UserConfigurationReadWrite.OutputLower.ToString() + " mA" + " - " +
                           ModuleC220Globals.UserConfigurationReadWrite.OutputUpper.ToString() + " mA";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 325);

                text = "Invert output";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 325);
                if (ModuleC220Globals.UserConfigurationReadWrite.OutputIsInverted)
                {
                    text = "Yes";
                }
                else
                {
                    text = "No";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 325);

                text = "Low pass filter level";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 340);
                // Off when the filter is disabled, otherwise the level number.
                if (ModuleC220Globals.UserConfigurationReadWrite.EnableLowPassFilter == false)
                {
                    text = "Off";
                }
                else
                {
                    text = ModuleC220Globals.UserConfigurationReadWrite.LowPassFilterLevel.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 340);
                // The line-frequency sentence has no label of its own and sits in the right-hand
                // column.
                if (ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection == LineFrequency.Freq50And60Hz)
                {
                    text = "Line frequency rejection 50/60Hz";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection == LineFrequency.Freq50Hz)
                {
                    text = "Line frequency rejection 50Hz";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection == LineFrequency.Freq60Hz)
                {
                    text = "Line frequency rejection 60Hz";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 340);

                // Each monitor follows the same pattern: Off when disabled, otherwise the
                // indication with its current level, and OtherValue shows the monitor's Value in
                // mA.
                e.Graphics.DrawString("Error Monitoring", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 370);
                text = "Sensor break";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 390);
                if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable == false)
                {
                    text = "Off";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == ErrorIndication.DownScale)
                {
                    text = "Downscale (≤ 3.6 mA)";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == ErrorIndication.UpScale)
                {
                    text = "Upscale (≥ 21 mA)";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == ErrorIndication.OtherValue)
                {
                    // Value is printed as stored with mA after it.
                    text = "Other value (" + ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Value.ToString() + " mA)";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 390);

                text = "Sensor short circuit";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 390);
                if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable == false)
                {
                    text = "Off";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == ErrorIndication.DownScale)
                {
                    text = "Downscale (≤ 3.6 mA)";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == ErrorIndication.UpScale)
                {
                    text = "Upscale (≥ 21 mA)";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == ErrorIndication.OtherValue)
                {
                    text = "Other value (" + ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Value.ToString() + " mA)";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 390);

                // Backup switchover is a plain on or off flag.
                text = "Sensor backup";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 405);
                if (ModuleC220Globals.UserConfigurationReadWrite.EnableBackupSwitchover)
                {
                    text = "On";
                }
                else
                {
                    text = "Off";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 405);

                text = "Transmitter error";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 405);
                // SystemError is printed without testing Enable, as noted at its field.
                if (ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication == ErrorIndication.DownScale)
                {
                    text = "Downscale (≤ 3.6 mA)";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication == ErrorIndication.UpScale)
                {
                    text = "Upscale (≥ 21 mA)";
                }
                else
                {
                    text = "";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 405);

                text = "Sensor low isolation";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 420);
                // Low isolation appends IsolationLimit in kΩ to each enabled indication.
                if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable == false)
                {
                    text = "Off";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == ErrorIndication.DownScale)
                {
                    text = "Downscale (≤ 3.6 mA), Resistance limit " + ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit.ToString() + " kΩ";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == ErrorIndication.UpScale)
                {
                    text = "Upscale (≥ 21 mA), Resistance limit " + ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit.ToString() + " kΩ";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == ErrorIndication.OtherValue)
                {
                    text = "Other value (" + ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Value.ToString()
                          + " mA), Resistance limit " + ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit.ToString() + " kΩ";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 420);

                // The drift line spans the width from the left margin and appends MaxDrift as
                // stored with the display unit.
                if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Enable == false)
                {
                    text = "Sensor drift monitoring Off";
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == ErrorIndication.DownScale)
                {
                    text = "Sensor drift monitoring, Downscale (≤ 3.6 mA), Max temp. difference "
                        + ModuleC220Globals.UserConfigurationReadWrite.MaxDrift.ToString() + " " + unit.ToString();
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == ErrorIndication.UpScale)
                {
                    text = "Sensor drift monitoring, Upscale (≥ 21 mA), Max temp. difference "
                        + ModuleC220Globals.UserConfigurationReadWrite.MaxDrift.ToString() + " " + unit.ToString();
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == ErrorIndication.OtherValue)
                {
                    text = "Sensor drift monitoring, Other value (" + ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Value.ToString()
                         + " mA) Max temp. difference " + ModuleC220Globals.UserConfigurationReadWrite.MaxDrift.ToString() + " " + unit.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 435);

                // Error correction section: channel 1 in the left column pair, channel 2 in the
                // right.
                e.Graphics.DrawString("Error Correction", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 465);
                text = My.Resources.Resources.Channel1;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 485);
                text = My.Resources.Resources.Channel2;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 485);

                text = "Sensor error upper";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 500);
                if (ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1Upper == 0)
                {
                    text = "N/A";
                }
                else
                {
                    // The (Double) cast selects the DifferenceTemperature constructor that takes a
                    // double; the value is read as a kelvin difference and printed with "0.##" in
                    // the display unit.
                    text = new DifferenceTemperature((Double)ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1Upper,
                           TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 500);

                text = "Sensor error lower";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 515);
                if (ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1Lower == 0)
                {
                    text = "N/A";
                }
                else
                {
                    text = new DifferenceTemperature((Double)ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1Lower,
                           TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 515);

                text = "Sensor error upper";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 500);
                if (ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2Upper == 0)
                {
                    text = "N/A";
                }
                else
                {
                    text = new DifferenceTemperature((Double)ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2Upper,
                           TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 500);

                text = "Sensor error lower";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 515);
                if (ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2Lower == 0)
                {
                    text = "N/A";
                }
                else
                {
                    text = new DifferenceTemperature((Double)ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2Lower,
                           TemperatureUnit.K).ToString("0.##", unit) + " " + unit.ToString();
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 515);

                // HART and SIL section.
                e.Graphics.DrawString("HART & SIL", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 545);

                text = "HART ID";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 565);
                // Printed as stored text.
                text = ModuleC220Globals.UserConfigurationReadWrite.HARTid;
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 565);

                text = "SIL";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 300f, yPosDevice + 565);
                if (ModuleC220Globals.UserConfigurationReadWrite.SIL)
                {
                    text = "On";
                }
                else
                {
                    text = "Off";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 420f, yPosDevice + 565);

                // Repeats the fixed current mode flag as its own On or Off line.
                text = "Fixed current mode";
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 0, yPosDevice + 580);
                if (ModuleC220Globals.UserConfigurationReadWrite.FixedCurrentMood)
                {
                    text = "On";
                }
                else
                {
                    text = "Off";
                }
                e.Graphics.DrawString(text, printFont2, Brushes.Black, leftMargin + 120f, yPosDevice + 580);

                // Calibration protocol: nine rows at 0, 12.5, 25 ... 100 % of the range, 30 units
                // apart starting 700 below yPosDevice, with theoretical input, theoretical output
                // and two blank columns for measured output and difference.
                e.Graphics.DrawString("Calibration protocol", printFont3, Brushes.Black, leftMargin + 0, yPosDevice + 620);
                // The input column header uses the sensor's own unit for Other input and the
                // settings temperature unit otherwise.
                if (rangeSensor.Input == InputType.Other)
                {
                    e.Graphics.DrawString("Input (" + rangeSensor.MaxLimit.Unit.ToString() + ")",
                        printFont2, Brushes.Black, new RectangleF(leftMargin, yPosDevice + 640, 100, 200), format2);
                }
                else
                {
                    e.Graphics.DrawString("Input (" + Properties.Settings.Default.CurrentTemperatureUnit + ")", printFont2, Brushes.Black,
                        new RectangleF(leftMargin, yPosDevice + 640, 100, 200), format2);
                }

                // Span taken from the decimal fields in stored units, kelvin for temperature
                // sensors.
                decimal Range = this.RangeUpper - this.RangeLower;
                string StringFormat = null;
                // Two fixed decimals are used only when an eighth of the span is not whole.
                // Example: a span of 400 gives steps of 50 and "0.##"; a span of 100 gives steps
                // of 12.5 and "0.00", so every row then shows two decimals.
                if (decimal.Truncate(Range / 8) == Range / 8)
                {
                    StringFormat = "0.##";
                }
                else
                {
                    StringFormat = "0.00";
                }
                // i runs 0 to 8, giving nine rows that include both ends of the range.
                for (int i = 0; i <= 8; i++)
                {
                    // Multiplying before dividing by 8 keeps decimal precision. Example:
                    // RangeLower 273.15 and span 100 give 273.15, 285.65, ..., 373.15.
                    decimal TheoreticalIn = this.RangeLower + Range * i / 8;
                    if (rangeSensor.Input == InputType.Other)
                    {
                        text = TheoreticalIn.ToString(StringFormat, unit1);
                    }
                    else
                    {
                        // Temperature points are converted from kelvin to the display unit before
                        // printing.
                        AbsoluteTemperature at = new AbsoluteTemperature(TheoreticalIn, TemperatureUnit.K);
                        text = at.ToString(StringFormat, unit1);
                    }
                    // Each value sits in a 100-wide rectangle with right alignment, so values end
                    // at the same x in every row.
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, new RectangleF(leftMargin, yPosDevice + 700 + i * 30, 100, 200), format2);
                }

                e.Graphics.DrawString("Theoretical out (mA)", printFont2, Brushes.Black, new RectangleF(leftMargin + 150, yPosDevice + 640, 100, 200), format2);
                // The output column uses a fixed 16 mA span from 4 mA, not OutputLower and
                // OutputUpper.
                Range = 16;
                for (int i = 0; i <= 8; i++)
                {
                    // 4 + 16·i/8 gives 4, 6, 8, ... 20 mA for rows 0 to 8.
                    text = (4 + Range * i / 8).ToString("0.##");
                    e.Graphics.DrawString(text, printFont2, Brushes.Black, new RectangleF(leftMargin + 120, yPosDevice + 700 + i * 30, 100, 200),
                                          format2);
                }

                // Blank lines for writing in the measured values by hand.
                e.Graphics.DrawString("Measured out (mA)", printFont2, Brushes.Black, new RectangleF(leftMargin + 300, yPosDevice + 640, 100, 200),
                                      format2);
                for (int i = 0; i <= 8; i++)
                {
                    e.Graphics.DrawString("___________", printFont2, Brushes.Black, new RectangleF(leftMargin + 300, yPosDevice + 700 + i * 30, 100,
                        200), format2);
                }

                // Blank column for the difference in percent, filled in by hand.
                e.Graphics.DrawString("Diff (%)", printFont2, Brushes.Black, new RectangleF(leftMargin + 450, yPosDevice + 640, 100, 200), format2);
                for (int i = 0; i <= 8; i++)
                {
                    e.Graphics.DrawString("___________", printFont2, Brushes.Black, new RectangleF(leftMargin + 450, yPosDevice + 700 + i * 30, 100,
                        200), format2);
                }

                // Signature line near the bottom of the page, below the nine table rows.
                e.Graphics.DrawString("Signature:_____________________________________________________________________", printFont2, Brushes.Black,
                    leftMargin + 0, yPosDevice + 1020);

                // Any custom channel asks for one more page; countPage is set to 1 first so the
                // next PrintPage call takes the custom-page branch.
                if (numberOfPages > 1)
                {
                    countPage = 1;
                    e.HasMorePages = true;
                }
            }
        }
    }
}
