/*
 * Holds shared constants and lookups for reading and writing parameters: current limits, parameter
 * status codes, measurement unit codes and sensor-type bit codes. UnitCode turns an input-type
 * number and a temperature unit string into a unit code. UnitName turns that code into display
 * text and UnitClass turns it into a class number, so UnitCode's result can be passed to either
 * one. ParameterStatus and UserConfigurationReadWrite are static, so the whole process shares one
 * value of each. Unknown input in UnitCode's temperature branch or in UnitClass shows a modal
 * message box, which blocks until the user closes it.
 */
using System.Windows.Forms;

namespace MineTra {
    /// <summary>
    /// Every member is const or static, so callers use the class name and never need an instance.
    /// </summary>
    internal sealed class ModuleC220Globals
    {
        /// <summary>
        /// No unit is given for these two bounds. All of the saturation limits below, given in uA,
        /// fall inside 3550..22000.
        /// </summary>
        public const int NAMUR_LOW = 3550;
        public const int NAMUR_HIGH = 22000;
        /// <summary>
        /// Each Max/Min/Default trio is ordered with the default inside its range: 20000 ≤ 20500 ≤
        /// 20900 for the upper limit and 3700 ≤ 3800 ≤ 4000 for the lower limit.
        /// </summary>
        public const long SATURATION_LIMITS_UPPER_MAX = 20900;  //Large Signal Upper Limit Max (uA)
        public const long SATURATION_LIMITS_UPPER_MIN = 20000;  //Large Signal Upper Limit Min (uA)
        public const long SATURATION_LIMITS_UPPER_DEFAULT = 20500;  //Default Large Signal Upper Limit (uA)
        public const long SATURATION_LIMITS_LOWER_MAX = 4000;  //Large Signal Lower Limit Max (uA)
        public const long SATURATION_LIMITS_LOWER_MIN = 3700;  //Large Signal Lower Limit Min (uA)
        public const long SATURATION_LIMITS_LOWER_DEFAULT = 3800;   //Default Large Signal Lower Limit (uA)
        /// <summary>
        /// Zero is the default value of an int field, so m_ParameterStatus reads as PARAMETER_INIT
        /// until something sets it.
        /// </summary>
        public const int PARAMETER_INIT = 0;
        public const int PARAMETER_START_WRITING = 1;   // Flag to display message !please wait while writing parameters
        public const int PARAMETER_START_READING = 2;   // Flag to display message !please wait while reading parameters
        public const int PARAMETER_READY = 3;   // flag indicating that parameters are valid and updated
        public const int PARAMETER_ERROR = 4;   // flag indicating an error occured during parameters reading or writing
        /// <summary>
        /// Backing store for ParameterStatus. It holds both the PARAMETER_* codes and the StatusAB
        /// values, because both are plain ints.
        /// </summary>
        private static int m_ParameterStatus;
        /// <summary>
        /// Further ParameterStatus values, after PARAMETER_ERROR: a user write to area A, a
        /// factory read from area B, and an IPM restart requested after a failed first read.
        /// </summary>
        public enum StatusAB
        {
            /// <summary>
            /// Numbering starts at 5, just above PARAMETER_ERROR (4), so these values and the
            /// PARAMETER_* codes never overlap when stored in ParameterStatus.
            /// </summary>
            Area_A = 5,
            Area_B = 6,
            ResetIPM = 7
        }
        /// <summary>
        /// A plain value type made of two longs and an int, so assigning it copies all three
        /// fields.
        /// </summary>
        public struct SensorLinBp {			// ex SENSOREQULINEAR_
            public long MV_Raw;			// ex JLADC_
            public long MV_Adjusted;		// ex JLMV_
            public int Gain;				//ex JLM50_
        }
        // Measurement units
        public const int UNIT_lb_m2 = 6;
        /// <summary>
        /// These values are the codes that UnitCode returns and that UnitName and UnitClass switch
        /// on. C# rejects duplicate case labels, so every constant listed in those switches must
        /// have a distinct value. They are declared out of numeric order; for example, Fahrenheit
        /// (33) comes after Kelvin (35).
        /// </summary>
        public const int UNIT_bar = 7;
        public const int UNIT_mbar = 8;
        public const int UNIT_Pa = 11;
        public const int UNIT_kPa = 12;
        public const int UNIT_atm = 14;
        public const int UNIT_CFM = 15;
        public const int UNIT_GPM = 16;
        public const int UNIT_m3_h = 19;
        public const int UNIT_m_s = 21;
        public const int UNIT_gal_s = 22;
        public const int UNIT_CFS = 26;
        public const int UNIT_m3_s = 28;
        public const int UNIT_Celsius = 32;
        public const int UNIT_Kelvin = 35;
        public const int UNIT_Fahrenheit = 33;
        public const int UNIT_mV = 36;
        public const int UNIT_Ohm = 37;
        public const int UNIT_mA = 39;
        public const int UNIT_GALLON = 40;
        public const int UNIT_l = 41;
        public const int UNIT_m3 = 43;
        public const int UNIT_FEET = 44;
        public const int UNIT_METER = 45;
        public const int UNIT_INCH = 47;
        public const int UNIT_cm = 48;
        public const int UNIT_mm = 49;
        public const int UNIT_µSimens = 56;
        public const int UNIT_PERCENT = 57;
        public const int UNIT_V = 58;
        public const int UNIT_pH = 59;
        public const int UNIT_g = 60;
        public const int UNIT_Kg = 61;
        public const int UNIT_lb = 63;
        public const int UNIT_mS_cm = 66;
        public const int UNIT_µS_cm = 67;
        public const int UNIT_kg_s = 73;
        public const int UNIT_kg_min = 74;
        public const int UNIT_lb_s = 80;
        public const int UNIT_lb_min = 81;
        public const int UNIT_lb_h = 82;
        public const int UNIT_Kg_m3 = 92;
        public const int UNIT_FEET3 = 112;
        public const int UNIT_INCH3 = 113;
        public const int UNIT_RPM = 119;
        public const int UNIT_m_h = 120;
        public const int UNIT_OZ = 125;
        public const int UNIT_kW = 127;
        /// <summary>
        /// This value, 131, is also one of UnitCode's input numbers, but the two are separate
        /// domains: UnitCode(131, any string) returns UNIT_mV (36), not this unit.
        /// </summary>
        public const int UNIT_3m_min = 131;
        public const int UNIT_kOhm = 163;
        public const int UNIT_hl = 236;
        public const int UNIT_MPa = 237;
        public const int UNIT_cl = 240;
        public const int UNIT__ml = 241;
        public const int UNIT_YARD = 242;
        public const int UNIT_W = 243;
        public const int UNIT_MW = 244;
        public const int UNIT_A = 245;
        public const int UNIT_Simens = 246;
        public const int UNIT_mSimens = 247;
        public const int UNIT_S_cm = 248;
        public const int UNIT_mS_m = 249;

        /// <summary>
        /// The setter stores any int without a check. To store StatusAB members here, cast them to
        /// int first.
        /// </summary>
        public static int ParameterStatus {
            get { return m_ParameterStatus; }
            set { m_ParameterStatus = value; }
        }

        /// <summary>
        /// The switch maps input-type numbers to unit codes. Any Number without a case falls
        /// through with returnValue still equal to Number, so it is returned unchanged; for
        /// example, UnitCode(100, "°C") returns 100. TempUnit is only read in the temperature
        /// branch.
        /// </summary>
        public static int UnitCode(int Number, string TempUnit) {
            int returnValue = Number;
            switch (Number) {
                // Input numbers 2, 3 and 4 all give UNIT_Ohm (37).
                case 2:
                case 3:
                case 4:
                    returnValue = UNIT_Ohm;
                    break;
                // These are the numbers ending in 2, 3 or 4 in each group of ten from 12 to 74,
                // plus 202–204. They are resolved by the temperature unit string, not by Number.
                // For example, UnitCode(32, "°F") returns 33 even though 32 equals UNIT_Celsius.
                case 12:
                case 13:
                case 14:
                case 22:
                case 23:
                case 24:
                case 32:
                case 33:
                case 34:
                case 42:
                case 43:
                case 44:
                case 52:
                case 53:
                case 54:
                case 62:
                case 63:
                case 64:
                case 72:
                case 73:
                case 74:
                case 202:
                case 203:
                case 204:
                    // The match is exact and case-sensitive, degree sign included. The three
                    // accepted strings are the same ones UnitName returns for the three
                    // temperature codes, so UnitName(UnitCode(n, "K")) gives back "K". A null or
                    // any other string reaches the default case: a message box appears and Number
                    // is returned unchanged, so UnitCode(22, "C") returns 22.
                    switch (TempUnit) {
                        case "°C":
                            returnValue = UNIT_Celsius;
                            break;
                        case "°F":
                            returnValue = UNIT_Fahrenheit;
                            break;
                        case "K":
                            returnValue = UNIT_Kelvin;
                            break;
                        default:
                            MessageBox.Show("Internal Error (UnitCode) Not defined temperature");
                            break;
                    }
                    break;
                // Input number 83 gives UNIT_PERCENT (57).
                case 83:
                    returnValue = UNIT_PERCENT;
                    break;
                // Input numbers 129 and 130 give UNIT_V (58).
                case 129:
                case 130:
                    returnValue = UNIT_V;
                    break;                
                // Input numbers 131–141 and 205–207 give UNIT_mV (36), regardless of TempUnit.
                case 131:   //LIN_0_1V_B_SPAN_
                case 132:   //LIN_0_1V_C_SPAN_
                case 133:   //LIN_0_1V_D_SPAN_
                case 134:   //LIN_0_100MV_B_SPAN_
                case 135:   //LIN_0_100MV_C_SPAN_
                case 136:   //LIN_0_100MV_D_SPAN_
                case 137:   //LIN_0_TC_X_B_SPAN_
                case 138:   //LIN_0_TC_X_C_SPAN_
                case 139:   //LIN_0_TC_X_D_SPAN_
                case 140:   //LIN_0_LIMITED_SPAN_
                case 141:   //LIN_0_FREE_SPAN_
                case 205:   //LIN_0_TC_R_B_SPAN_
                case 206:   //LIN_0_TC_R_C_SPAN_
                case 207:   //LIN_0_TC_R_D_SPAN_
                    returnValue = UNIT_mV;
                    break;
                // Input number 208 also gives UNIT_mV. It has its own case but the same result as
                // the group above.
                case 208:                   
                    returnValue = UNIT_mV;
                    break;
                // Input number 209 gives UNIT_Ohm (37), the same as 2–4.
                case 209:
                    returnValue = UNIT_Ohm;
                    break;
            }
            return returnValue;
        } // UnitCode

        /// <summary>
        /// Maps a unit code to its display string, usually one produced by UnitCode. Unlike
        /// UnitClass, an unknown code shows no message and simply returns "NotDef", so callers can
        /// test for that text.
        /// </summary>
        public static string UnitName(int Number) {
            string returnValue = "";

            // Every case label is one of the UNIT_* constants above. A raw input-type number that
            // UnitCode would translate, such as 131, is read here as a unit code and yields
            // "3m/min".
            switch(Number) {
                case UNIT_Celsius:
                    returnValue = "°C";
                    break;
                case UNIT_Fahrenheit:
                    returnValue = "°F";
                    break;
                case UNIT_Kelvin:
                    returnValue = "K";
                    break;
                case UNIT_3m_min:
                    returnValue = "3m/min";
                    break;
                case UNIT_mS_cm:
                    returnValue = "mS/cm";
                    break;
                case UNIT_lb_m2:
                    returnValue = "lb/inch³";
                    break;
                case UNIT_m_h:
                    returnValue = "m/h";
                    break;
                case UNIT_METER:
                    returnValue = "m";
                    break;
                case UNIT_cm:
                    returnValue = "cm";
                    break;
                case UNIT_mm:
                    returnValue = "mm";
                    break;
                case UNIT_FEET:
                    returnValue = "feet";
                    break;
                case UNIT_INCH:
                    returnValue = "inch";
                    break;
                case UNIT_YARD:
                    returnValue = "yard";
                    break;
                case UNIT_m3:
                    returnValue = "m³";
                    break;
                case UNIT_l:
                    returnValue = "liter";
                    break;
                case UNIT_cl:
                    returnValue = "cl";
                    break;
                case UNIT__ml:
                    returnValue = "ml";
                    break;
                case UNIT_hl:
                    returnValue = "hl";
                    break;
                case UNIT_INCH3:
                    returnValue = "inch³";
                    break;
                case UNIT_FEET3:
                    returnValue = "feet³";
                    break;
                case UNIT_GALLON:
                    returnValue = "gallon";
                    break;
                case UNIT_m_s:
                    returnValue = "m/s";
                    break;
                case UNIT_RPM:
                    returnValue = "rpm";
                    break;
                case UNIT_Kg:
                    returnValue = "kg";
                    break;
                case UNIT_g:
                    returnValue = "g";
                    break;
                case UNIT_OZ:
                    returnValue = "oz";
                    break;
                case UNIT_lb:
                    returnValue = "lb";
                    break;
                case UNIT_Kg_m3:
                    returnValue = "kg/m³";
                    break;
                case UNIT_Pa:
                    returnValue = "Pa";
                    break;
                case UNIT_MPa:
                    returnValue = "MPa";
                    break;
                case UNIT_kPa:
                    returnValue = "kPa";
                    break;
                case UNIT_bar:
                    returnValue = "bar";
                    break;
                case UNIT_mbar:
                    returnValue = "mbar";
                    break;
                case UNIT_atm:
                    returnValue = "atm";
                    break;
                case UNIT_W:
                    returnValue = "W";
                    break;
                case UNIT_MW:
                    returnValue = "MW";
                    break;
                case UNIT_kW:
                    returnValue = "kW";
                    break;
                case UNIT_A:
                    returnValue = "A";
                    break;
                case UNIT_mA:
                    returnValue = "mA";
                    break;
                case UNIT_V:
                    returnValue = "V";
                    break;
                case UNIT_mV:
                    returnValue = "mV";
                    break;
                case UNIT_Ohm:
                    returnValue = "Ω";
                    break;
                case UNIT_kOhm:
                    returnValue = "kΩ";
                    break;
                case UNIT_Simens:
                    returnValue = "S";
                    break;
                case UNIT_mSimens:
                    returnValue = "mS";
                    break;
                case UNIT_µSimens:
                    returnValue = "μS";
                    break;
                case UNIT_kg_s:
                    returnValue = "kg/s";
                    break;
                case UNIT_kg_min:
                    returnValue = "kg/min";
                    break;
                case UNIT_lb_s:
                    returnValue = "lb/s";
                    break;
                case UNIT_lb_min:
                    returnValue = "lb/min";
                    break;
                case UNIT_lb_h:
                    returnValue = "lb/h";
                    break;
                case UNIT_PERCENT:
                    returnValue = "%";
                    break;
                case UNIT_m3_s:
                    returnValue = "m³/s";
                    break;
                case UNIT_m3_h:
                    returnValue = "m³/h";
                    break;
                case UNIT_CFS:
                    returnValue = "cfs";
                    break;
                case UNIT_CFM:
                    returnValue = "cfm";
                    break;
                case UNIT_gal_s:
                    returnValue = "gal/s";
                    break;
                case UNIT_GPM:
                    returnValue = "gpm";
                    break;
                case UNIT_pH:
                    returnValue = "pH";
                    break;
                case UNIT_S_cm:
                    returnValue = "S/cm";
                    break;
                case UNIT_µS_cm:
                    returnValue = "μS/cm";
                    break;
                case UNIT_mS_m:
                    returnValue = "mS/m";
                    break;
                // Any code without a case lands here, including 0 and negative numbers.
                default:
                    returnValue = "NotDef";
                    break;
            }
            return returnValue;
        } // UnitName

        /// <summary>
        /// Maps a unit code to a class number that groups related units. Some cases write the class
        /// as a UNIT_* constant whose value is the class number, so the result is always that
        /// integer. For example, UNIT_m3_h gives UNIT_mS_cm, which is 66.
        /// </summary>
        public static int UnitClass(int Number) {
            int returnValue = 0;

            // Classes by returned value: 64 for temperatures, 65 for pressures and UNIT_lb_m2, 66
            // for 3m/min and volume flows, 67 for m/h and m/s, 68 for volumes, 69 for lengths, 71
            // for masses, 72 for mass flows, 73 for kg/m³, 79 for kW, 81 for percent and pH, 83
            // for voltages, 84 for currents, 85 for resistances, 87 for conductance and
            // conductivity, and 119 for rpm.
            switch(Number) {
                case UNIT_Celsius:
                    returnValue = 64;
                    break;
                case UNIT_Fahrenheit:
                    returnValue = 64;
                    break;
                case UNIT_Kelvin:
                    returnValue = 64;
                    break;
                case UNIT_3m_min:
                    // UNIT_mS_cm is 66, which puts 3m/min in the same class as the volume flows
                    // further down, not in class 87 with mS/cm itself.
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_mS_cm:
                    returnValue = 87;
                    break;
                case UNIT_lb_m2:
                    returnValue = 65;
                    break;
                case UNIT_m_h:
                    // UNIT_µS_cm is 67, the class that m/h shares with m/s. It is not the
                    // conductivity class 87.
                    returnValue = UNIT_µS_cm;
                    break;
                case UNIT_METER:
                    returnValue = 69;
                    break;
                case UNIT_cm:
                    returnValue = 69;
                    break;
                case UNIT_mm:
                    returnValue = 69;
                    break;
                case UNIT_FEET:
                    returnValue = 69;
                    break;
                case UNIT_INCH:
                    returnValue = 69;
                    break;
                case UNIT_YARD:
                    returnValue = 69;
                    break;
                case UNIT_m3:
                    returnValue = 68;
                    break;
                case UNIT_l:
                    returnValue = 68;
                    break;
                case UNIT_cl:
                    returnValue = 68;
                    break;
                case UNIT__ml:
                    returnValue = 68;
                    break;
                case UNIT_hl:
                    returnValue = 68;
                    break;
                case UNIT_INCH3:
                    returnValue = 68;
                    break;
                case UNIT_FEET3:
                    returnValue = 68;
                    break;
                case UNIT_GALLON:
                    returnValue = 68;
                    break;
                case UNIT_m_s:
                    returnValue = UNIT_µS_cm;
                    break;
                case UNIT_RPM:
                    // UNIT_RPM is 119, so rpm is the only unit whose class number equals its own
                    // code.
                    returnValue = UNIT_RPM;
                    break;
                case UNIT_Kg:
                    returnValue = 71;
                    break;
                case UNIT_g:
                    returnValue = 71;
                    break;
                case UNIT_OZ:
                    returnValue = 71;
                    break;
                case UNIT_lb:
                    returnValue = 71;
                    break;
                case UNIT_Kg_m3:
                    // UNIT_kg_s is 73, so kg/m³ forms a class of its own, separate from the
                    // mass-flow class 72.
                    returnValue = UNIT_kg_s;
                    break;
                case UNIT_Pa:
                    returnValue = 65;
                    break;
                case UNIT_MPa:
                    returnValue = 65;
                    break;
                case UNIT_kPa:
                    returnValue = 65;
                    break;
                case UNIT_bar:
                    returnValue = 65;
                    break;
                case UNIT_mbar:
                    returnValue = 65;
                    break;
                case UNIT_atm:
                    returnValue = 65;
                    break;
                case UNIT_kW:
                    returnValue = 79;
                    break;
                case UNIT_A:
                    returnValue = 84;
                    break;
                case UNIT_mA:
                    returnValue = 84;
                    break;
                case UNIT_V:
                    returnValue = 83;
                    break;
                case UNIT_mV:
                    returnValue = 83;
                    break;
                case UNIT_Ohm:
                    returnValue = 85;
                    break;
                case UNIT_kOhm:
                    returnValue = 85;
                    break;
                case UNIT_Simens:
                    returnValue = 87;
                    break;
                case UNIT_mSimens:
                    returnValue = 87;
                    break;
                case UNIT_µSimens:
                    returnValue = 87;
                    break;
                case UNIT_kg_s:
                    returnValue = 72;
                    break;
                case UNIT_kg_min:
                    returnValue = 72;
                    break;
                case UNIT_lb_s:
                    returnValue = 72;
                    break;
                case UNIT_lb_min:
                    returnValue = 72;
                    break;
                case UNIT_lb_h:
                    returnValue = 72;
                    break;
                case UNIT_PERCENT:
                    // UNIT_lb_min is 81, the class that percent shares with pH.
                    returnValue = UNIT_lb_min;
                    break;
                case UNIT_m3_s:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_m3_h:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_CFS:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_CFM:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_gal_s:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_GPM:
                    returnValue = UNIT_mS_cm;
                    break;
                case UNIT_pH:
                    returnValue = UNIT_lb_min;
                    break;
                case UNIT_S_cm:
                    returnValue = 87;
                    break;
                case UNIT_µS_cm:
                    returnValue = 87;
                    break;
                case UNIT_mS_m:
                    returnValue = 87;
                    break;
                // The message box blocks until the user closes it, and the method then returns 0.
                // No listed unit maps to 0, so 0 can be taken to mean the code has no class.
                default:
                    MessageBox.Show("Internal Error(UnitClass) number not defined");
                    returnValue=0;
                    break;
            } // switch(Number)
            return returnValue;
        } // UnitClass

        /// <summary>
        /// A static reference field with no initializer, so it is null until something assigns it.
        /// The whole process shares this one instance.
        /// </summary>
        public static Transmitter220 UserConfigurationReadWrite;

        /// <summary>
        /// Sensor-type codes are bit fields. The top byte selects the family (0x01 thermocouple,
        /// 0x02 platinum RTD, 0x03 nickel, 0x04 copper), the next byte the variant. The electrical
        /// inputs below (BIT_VOLT to BIT_POT) are types of their own with family 0, not flags. The
        /// low byte holds the flags at the end (BIT_USER_LIN to BIT_G12), which are combined with a
        /// type by OR.
        /// </summary>
        public const uint BIT_VOLT = 0x10000;
        /// <summary>
        /// Electrical input types have a family byte of 0 and a variant byte running 1–6. For
        /// example, BIT_POT is 0x00060000.
        /// </summary>
        public const uint BIT_VOLT_HI = 0x20000;
        public const uint BIT_I = 0x30000;
        public const uint BIT_I_HI = 0x40000;
        public const uint BIT_R = 0x50000;
        public const uint BIT_POT = 0x60000;

        /// <summary>
        /// Thermocouples have family byte 0x01. The ULIN entry uses variant 0. The variant bytes
        /// run 0x01–0x09 and then jump to 0x10–0x17, so 0x0A–0x0F are never used.
        /// </summary>
        public const uint BIT_TC_ULIN = 0x01000000;
        public const uint BIT_TC_X = 0x01010000;
        public const uint BIT_TC_B = 0x01020000;
        public const uint BIT_TC_C = 0x01030000;
        public const uint BIT_TC_D = 0x01040000;
        public const uint BIT_TC_E = 0x01050000;
        public const uint BIT_TC_G = 0x01060000;
        public const uint BIT_TC_J = 0x01070000;
        public const uint BIT_TC_K = 0x01080000;
        public const uint BIT_TC_L = 0x01090000;
        public const uint BIT_TC_N = 0x01100000;
        public const uint BIT_TC_R = 0x01110000;
        public const uint BIT_TC_S = 0x01120000;
        public const uint BIT_TC_T = 0x01130000;
        public const uint BIT_TC_U = 0x01140000;
        public const uint BIT_TC_W = 0x01150000;
        public const uint BIT_TC_W3 = 0x01160000;
        public const uint BIT_TC_W5 = 0x01170000;

        /// <summary>
        /// Platinum variant byte: the high nibble goes 0 to 4 across the five suffix groups, and
        /// the low nibble goes 1 to 6 in the same size order within each group. For example,
        /// BIT_Pt100_3916 is 0x02230000. BIT_PtX uses 0x99, and the ULIN entry uses 0.
        /// </summary>
        public const uint BIT_RTD_ULIN = 0x02000000;
        public const uint BIT_Pt10_3850 = 0x02010000;
        public const uint BIT_Pt50_3850 = 0x02020000;
        public const uint BIT_Pt100_3850 = 0x02030000;
        public const uint BIT_Pt200_3850 = 0x02040000;
        public const uint BIT_Pt500_3850 = 0x02050000;
        public const uint BIT_Pt1000_3850 = 0x02060000;
        public const uint BIT_Pt10_3902 = 0x02110000;
        public const uint BIT_Pt50_3902 = 0x02120000;
        public const uint BIT_Pt100_3902 = 0x02130000;
        public const uint BIT_Pt200_3902 = 0x02140000;
        public const uint BIT_Pt500_3902 = 0x02150000;
        public const uint BIT_Pt1000_3902 = 0x02160000;
        public const uint BIT_Pt10_3916 = 0x02210000;
        public const uint BIT_Pt50_3916 = 0x02220000;
        public const uint BIT_Pt100_3916 = 0x02230000;
        public const uint BIT_Pt200_3916 = 0x02240000;
        public const uint BIT_Pt500_3916 = 0x02250000;
        public const uint BIT_Pt1000_3916 = 0x02260000;
        public const uint BIT_Pt10_3920 = 0x02310000;
        public const uint BIT_Pt50_3920 = 0x02320000;
        public const uint BIT_Pt100_3920 = 0x02330000;
        public const uint BIT_Pt200_3920 = 0x02340000;
        public const uint BIT_Pt500_3920 = 0x02350000;
        public const uint BIT_Pt1000_3920 = 0x02360000;
        public const uint BIT_Pt10_3923 = 0x02410000;
        public const uint BIT_Pt50_3923 = 0x02420000;
        public const uint BIT_Pt100_3923 = 0x02430000;
        public const uint BIT_Pt200_3923 = 0x02440000;
        public const uint BIT_Pt500_3923 = 0x02450000;
        public const uint BIT_Pt1000_3923 = 0x02460000;
        public const uint BIT_PtX = 0x02990000;

        /// <summary>
        /// Nickel uses the same layout as platinum: high nibble 0 or 1 for the suffix group, low
        /// nibble 1 to 4 for the size.
        /// </summary>
        public const uint BIT_Ni50_6180 = 0x03010000;
        public const uint BIT_Ni100_6180 = 0x03020000;
        public const uint BIT_Ni120_6180 = 0x03030000;
        public const uint BIT_Ni1000_6180 = 0x03040000;
        public const uint BIT_Ni50_6720 = 0x03110000;
        public const uint BIT_Ni100_6720 = 0x03120000;
        public const uint BIT_Ni120_6720 = 0x03130000;
        public const uint BIT_Ni1000_6720 = 0x03140000;

        /// <summary>
        /// The only copper entry, with variant byte 0x31.
        /// </summary>
        public const uint BIT_Cu10_4274 = 0x04310000;

        /// <summary>
        /// 0x80 is a bit of its own, so it can be OR-ed with any of the values 0x10–0x50 below. For
        /// example, BIT_Pt100_3850 | BIT_THREE_WIRE | BIT_USER_LIN gives 0x020300B0.
        /// </summary>
        public const uint BIT_USER_LIN = 0x00000080;
        /// <summary>
        /// The values 0x10 through 0x50 share bits 4–6, so they behave as one numbered field, not
        /// as independent bits. OR-ing two of them gives another member: BIT_EMF | BIT_TWO_WIRE
        /// equals 0x30, which is BIT_THREE_WIRE. To test for one of them, mask with 0x70 and
        /// compare.
        /// </summary>
        public const uint BIT_EMF = 0x00000010;
        public const uint BIT_TWO_WIRE = 0x00000020;
        public const uint BIT_THREE_WIRE = 0x00000030;
        public const uint BIT_FOUR_WIRE = 0x00000040;
        public const uint BIT_I_EMF = 0x00000050;
        /// <summary>
        /// 0x02 and 0x04 are separate bits in the low nibble, below both the 0x10–0x50 field and
        /// the 0x80 bit, so they can be combined with either.
        /// </summary>
        public const uint BIT_G1 = 0x00000002;
        public const uint BIT_G12 = 0x00000004;
    }
}
