/*
 * Turns a temperature range for a platinum RTD into transmitter register values, then trims those
 * values using measured output currents. CalculatXTR108Register fixes the layout in TYPE through
 * Set_resistors and runs CalculateType_1, _2 or _3. Those methods derive the RTD resistances, a
 * zero resistor, a linearisation coefficient, a gain index, and the reference and zero DAC codes,
 * writing them into Registers and the byte image MicroPAQRegister. CalculateCorrXTR108Register
 * then corrects the codes from currents measured at both range ends, and
 * CalculateLinCorrXTR108Register refines register 14 from a second top-end reading. All steps
 * share static fields, so they must run in this order, and TestFirstTime allows one correction per
 * calculation.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Every member is static, so each call leaves its results in fields that the next call, and
	/// any form reading them, will see. Nothing here is kept per instance.
	/// </summary>
	internal sealed class ModuleXTR108
	{
		/// <summary>
		/// Selected layout, one of STATIC_ZERO, FLOATING_ZERO, STATIC_ZERO_CRYO or
		/// ONE_POINT_CALIBRATION. Set_resistors rewrites it, and every calculation branches on it.
		/// It starts at 1 (STATIC_ZERO), which matches the initial band values below.
		/// </summary>
		public static int TYPE = 1;
        /// <summary>
        /// Band table for range 1. PGA levels 6 down to 1 each own a contiguous temperature band
        /// MIN..MAX; each next MIN is the previous MAX plus one (−12, then −11), and the last band
        /// ends at 850. The _SPANN pair is the band ends measured from LOW, e.g. −30 − (−50) = 20
        /// and 850 − (−50) = 900. These initial values equal the STATIC_ZERO set that Set_resistors
        /// writes.
        /// </summary>
        public static int PGA_6_Range1_LOW = -50;
		public static int PGA_6_Range1_MIN = -30;
        public static int PGA_6_Range1_MAX = -12;
        public static int PGA_6_Range1_MIN_SPANN = 20;
        public static int PGA_6_Range1_MAX_SPANN = 38;
        public static int PGA_5_Range1_MIN = -11;
        public static int PGA_5_Range1_MAX = 26;
        public static int PGA_5_Range1_MIN_SPANN = 39;
        public static int PGA_5_Range1_MAX_SPANN = 76;
        public static int PGA_4_Range1_MIN = 27;
        public static int PGA_4_Range1_MAX = 103;
        public static int PGA_4_Range1_MIN_SPANN = 77;
        public static int PGA_4_Range1_MAX_SPANN = 153;
        public static int PGA_3_Range1_MIN = 104;
        public static int PGA_3_Range1_MAX = 257;
        public static int PGA_3_Range1_MIN_SPANN = 154;
        public static int PGA_3_Range1_MAX_SPANN = 307;
        public static int PGA_2_Range1_MIN = 258;
        public static int PGA_2_Range1_MAX = 562;
        public static int PGA_2_Range1_MIN_SPANN = 308;
        public static int PGA_2_Range1_MAX_SPANN = 612;
        public static int PGA_1_Range1_MIN = 563;
        public static int PGA_1_Range1_MAX = 850;
        public static int PGA_1_Range1_MIN_SPANN = 613;
        public static int PGA_1_Range1_MAX_SPANN = 900;

        /// <summary>
        /// Range 2 uses the same scheme with LOW −25: PGA_5 starts at 14, so its span is 14 − (−25)
        /// = 39. Each range's LOW equals the FindRes_T_Cold entry of the same index that Set_Value
        /// loads for this layout.
        /// </summary>
        public static int PGA_6_Range2_LOW = -25;
		public static int PGA_6_Range2_MIN = -5;
        public static int PGA_6_Range2_MAX = 13;
        public static int PGA_6_Range2_MIN_SPANN = 20;
        public static int PGA_6_Range2_MAX_SPANN = 38;
        public static int PGA_5_Range2_MIN = 14;
        public static int PGA_5_Range2_MAX = 52;
        public static int PGA_5_Range2_MIN_SPANN = 39;
        public static int PGA_5_Range2_MAX_SPANN = 77;
        public static int PGA_4_Range2_MIN = 53;
        public static int PGA_4_Range2_MAX = 129;
        public static int PGA_4_Range2_MIN_SPANN = 78;
        public static int PGA_4_Range2_MAX_SPANN = 154;
        public static int PGA_3_Range2_MIN = 130;
        public static int PGA_3_Range2_MAX = 284;
        public static int PGA_3_Range2_MIN_SPANN = 155;
        public static int PGA_3_Range2_MAX_SPANN = 309;
        public static int PGA_2_Range2_MIN = 285;
        public static int PGA_2_Range2_MAX = 591;
        public static int PGA_2_Range2_MIN_SPANN = 310;
        public static int PGA_2_Range2_MAX_SPANN = 616;
        public static int PGA_1_Range2_MIN = 592;
        public static int PGA_1_Range2_MAX = 850;
        public static int PGA_1_Range2_MIN_SPANN = 617;
        public static int PGA_1_Range2_MAX_SPANN = 875;

        /// <summary>
        /// Range 3 starts at LOW 0, so its span values equal the temperatures themselves.
        /// Set_resistors writes the same range 3 in every layout.
        /// </summary>
        public static int PGA_6_Range3_LOW = 0;
		public static int PGA_6_Range3_MIN = 20;
        public static int PGA_6_Range3_MAX = 38;
        public static int PGA_6_Range3_MIN_SPANN = 20;
        public static int PGA_6_Range3_MAX_SPANN = 38;
        public static int PGA_5_Range3_MIN = 39;
        public static int PGA_5_Range3_MAX = 77;
        public static int PGA_5_Range3_MIN_SPANN = 39;
        public static int PGA_5_Range3_MAX_SPANN = 77;
        public static int PGA_4_Range3_MIN = 78;
        public static int PGA_4_Range3_MAX = 155;
        public static int PGA_4_Range3_MIN_SPANN = 78;
        public static int PGA_4_Range3_MAX_SPANN = 155;
        public static int PGA_3_Range3_MIN = 156;
        public static int PGA_3_Range3_MAX = 311;
        public static int PGA_3_Range3_MIN_SPANN = 156;
        public static int PGA_3_Range3_MAX_SPANN = 311;
        public static int PGA_2_Range3_MIN = 312;
        public static int PGA_2_Range3_MAX = 620;
        public static int PGA_2_Range3_MIN_SPANN = 312;
        public static int PGA_2_Range3_MAX_SPANN = 620;
        public static int PGA_1_Range3_MIN = 621;
        public static int PGA_1_Range3_MAX = 850;
        public static int PGA_1_Range3_MIN_SPANN = 621;
        public static int PGA_1_Range3_MAX_SPANN = 850;

        /// <summary>
        /// Range 4, LOW 25. Not every span here is MIN − LOW: PGA_5 gives 65 − 25 = 40 but 39 is
        /// stored, and PGA_2 gives 314 but 316 is stored. Take the stored pairs as they are rather
        /// than recomputing them.
        /// </summary>
        public static int PGA_6_Range4_LOW = 25;
		public static int PGA_6_Range4_MIN = 45;
        public static int PGA_6_Range4_MAX = 64;
        public static int PGA_6_Range4_MIN_SPANN = 20;
        public static int PGA_6_Range4_MAX_SPANN = 39;
        public static int PGA_5_Range4_MIN = 65;
        public static int PGA_5_Range4_MAX = 103;
        public static int PGA_5_Range4_MIN_SPANN = 39;
        public static int PGA_5_Range4_MAX_SPANN = 78;
        public static int PGA_4_Range4_MIN = 104;
        public static int PGA_4_Range4_MAX = 182;
        public static int PGA_4_Range4_MIN_SPANN = 79;
        public static int PGA_4_Range4_MAX_SPANN = 157;
        public static int PGA_3_Range4_MIN = 183;
        public static int PGA_3_Range4_MAX = 338;
        public static int PGA_3_Range4_MIN_SPANN = 158;
        public static int PGA_3_Range4_MAX_SPANN = 313;
        public static int PGA_2_Range4_MIN = 339;
        public static int PGA_2_Range4_MAX = 650;
        public static int PGA_2_Range4_MIN_SPANN = 316;
        public static int PGA_2_Range4_MAX_SPANN = 625;
        public static int PGA_1_Range4_MIN = 651;
        public static int PGA_1_Range4_MAX = 850;
        public static int PGA_1_Range4_MIN_SPANN = 626;
        public static int PGA_1_Range4_MAX_SPANN = 825;

        /// <summary>
        /// Range 5, LOW 50, the highest cold end of the static layout. PGA_1 still ends at 850,
        /// with span 800.
        /// </summary>
        public static int PGA_6_Range5_LOW = 50;
		public static int PGA_6_Range5_MIN = 70;
        public static int PGA_6_Range5_MAX = 89;
        public static int PGA_6_Range5_MIN_SPANN = 20;
        public static int PGA_6_Range5_MAX_SPANN = 39;
        public static int PGA_5_Range5_MIN = 90;
        public static int PGA_5_Range5_MAX = 129;
        public static int PGA_5_Range5_MIN_SPANN = 39;
        public static int PGA_5_Range5_MAX_SPANN = 79;
        public static int PGA_4_Range5_MIN = 130;
        public static int PGA_4_Range5_MAX = 208;
        public static int PGA_4_Range5_MIN_SPANN = 80;
        public static int PGA_4_Range5_MAX_SPANN = 158;
        public static int PGA_3_Range5_MIN = 209;
        public static int PGA_3_Range5_MAX = 366;
        public static int PGA_3_Range5_MIN_SPANN = 159;
        public static int PGA_3_Range5_MAX_SPANN = 316;
        public static int PGA_2_Range5_MIN = 367;
        public static int PGA_2_Range5_MAX = 680;
        public static int PGA_2_Range5_MIN_SPANN = 317;
        public static int PGA_2_Range5_MAX_SPANN = 630;
        public static int PGA_1_Range5_MIN = 681;
        public static int PGA_1_Range5_MAX = 850;
        public static int PGA_1_Range5_MIN_SPANN = 631;
        public static int PGA_1_Range5_MAX_SPANN = 800;

		/// <summary>
		/// Read from the factory calibration form on every access; no copy is cached here.
		/// </summary>
		public static float LowCalibrationPoint => (float)FormFacoryCalibrationMicroPAQ.Default.LowCalibrationPoint;
		public static float HighCalibrationPoint => (float)FormFacoryCalibrationMicroPAQ.Default.HighCalibrationPoint;
		/// <summary>
		/// Layout codes held in TYPE. UNDEFINED (255) also serves as the byte mask in toASCII.
		/// </summary>
		public const int STATIC_ZERO = 1;
		public const int FLOATING_ZERO = 2;
		public const int STATIC_ZERO_CRYO = 3;
		public const int ONE_POINT_CALIBRATION = 4;
		public const int UNDEFINED = 255;
		/// <summary>
		/// Base resistor of the three zero layouts, as TYPE holds them. Only the 10K5 (cryo) layout
		/// takes the correction byte.
		/// </summary>
		public static class XTR108TypeEnum
		{
			public const int XTR108_TYPE_100OHM = STATIC_ZERO;
			public const int XTR108_TYPE_1K5OHM = FLOATING_ZERO;
			public const int XTR108_TYPE_10K5OHM = STATIC_ZERO_CRYO;
		}
		
        public const int PT500_100 = 100;
        public const double RES_500_100 = 100d;
		public static bool FloatinZeroPos = false;
        /// <summary>
        /// Channel index 1–5 into RZ and the FindRes rows. It is set either by an exact table match
        /// or by FindClosestRZ, written to registers 8 and 9, and read again by the correction and
        /// linearisation steps.
        /// </summary>
        private static int  RzChosen = 0;
		public static int ZeroOffset = 0;
		public static float DiffInRange = 0f;
		public static int PGA_Level = 0;
		public static int[] TempArray_PGA_5_ZERO_POS = new int[]{- 1709, - 1559, - 1424, - 1322, - 1224, - 1146, - 1119};
		public static int[] TempArray_PGA_5_ZERO_NEG = new int[]{1726, 1562, 1431, 1323, 1224, 1149, 1113};
		public static int[] TempArray_PGA_5_IREF_POS = new int[]{6, 9, 5, 9, 5, 9, 9};
		public static int[] TempArray_PGA_5_IREF_NEG = new int[]{- 8, - 1, - 3, - 3, - 1, - 3, - 1};
        /// <summary>
        /// Working register values indexed by register number. DAC codes here are signed (a coarse
        /// code can be −28) until toASCII reduces them to their low byte.
        /// </summary>
        public static int[] Registers = new int[17];
		/// <summary>
		/// Byte image of the registers. Entries 0–14 hold byte values (entry 6 holds the gain
		/// index), and entry 15 holds the folded checksum computed over 0–14 after every change.
		/// </summary>
		public static int[] MicroPAQRegister = new int[17];
        /// <summary>
        /// Output current end points kept as text. Calculations divide them by 1000 (20.0 → 0.02),
        /// and by a further 50 for iMaxTemp and iMinTemp.
        /// </summary>
        public static string txtVIMaxTemp = "20.0";
		public static string txtMaxTemp;
        public static string txtVIMinTemp = "4.0";
		public static string txtMinTemp;
		/// <summary>
		/// Set true by each successful CalculateType_x and cleared by CalculateCorrXTR108Register.
		/// That method refuses to run while it is false, so it can run only once per calculation.
		/// </summary>
		public static bool TestFirstTime;
        /// <summary>
        /// Resistances in ohms. ResRset sets Iset = Vref/ResRset, ResRvi converts the scaled output
        /// current to volts and sets the zero DAC step, and ResRlin or ResLinCryo (cryo layout)
        /// scales the linearisation byte in register 14.
        /// </summary>
        public static long ResLinCryo = 15800;
		public static long ResRlin = 22100;
		public static long ResRset = 12100;
		public static long ResRvi = 6340;
		/// <summary>
		/// Intermediate values passed between steps. The calculate step leaves RTDMin, RTDMax, bv
		/// and the voltage and current end points here, and the correction and linearisation steps
		/// read them back instead of recomputing them.
		/// </summary>
		public static float vMaxTemp;
		public static float vMinTemp;
		public static float iMaxTemp;
		public static float iMinTemp;
		public static float RTD_Base;
		public static float RTDMin;
		public static float RTDMax;
		public static float RTDMid;
		/// <summary>
		/// Correction results. dRz is the zero-resistance offset inferred from the measured
		/// currents and RAz = RTDMin + dRz. IAref and IBref are the reference currents implied by
		/// the measured span without and with linearisation; GAlin is the coefficient recomputed
		/// with RAz.
		/// </summary>
		public static float RAz;
		public static float dRz;
		public static float IAref;
		public static float IBref;
		public static float dIref;
		public static float dIzero;
		public static float GAlin;
		
        //DC reference=1.193 Volts
		public const float Vref = 1.193f;
		
        /// <summary>
        /// Gain index from CalculatePGAGain, 0–6 into A. A value of 7 means no index fitted.
        /// </summary>
        public static int PGAGain;
		/// <summary>
		/// bv and Glin are the curvature and linearisation values of the requested range; the
		/// correction step reuses bv together with the corrected zero RAz.
		/// </summary>
		public static float bv;
		public static float Glin;
		
        /// <summary>
        /// Display copies: edSumIref is the reference current times 1000, edSumGlinCoeff is Glin in
        /// scientific format, and edSumIzero is the zero current the rounded codes produce, as Str
        /// text.
        /// </summary>
        public static float edSumIref;
		public static string edSumGlinCoeff;
		public static string edSumIzero;
		/// <summary>
		/// Zero-resistor candidates, used at indexes 1–5 only. Each calculation fills them with Rtd
		/// of its five cold-end temperatures (e.g. Rtd(−50 °C) ≈ 80.31 Ω), so channel i's zero
		/// resistor equals the sensor resistance at the start of its range.
		/// </summary>
		public static float[] RZ = new float[6];
		/// <summary>
		/// Callendar–Van Dusen coefficients read by Rtd. An exact channel match reloads them from
		/// FindRes_a/b/c, which Set_Value fills with these same numbers.
		/// </summary>
		public static float AK = 0.0039083f;
		public static float BK = -5.775e-07f;
		public static float CK = - 0.0000000000041834998f;
		/// <summary>
		/// Gain factors 6.25·2^k for k = 0–6, filled by each calculation. Index 7 stays 0.
		/// </summary>
		public static float[] A = new float[8];
		public static string txtTempMax;
		public static string txtTempMin;
		public static string edCalMeasMaxTemp;
		public static string edCalMeasMinTemp;
		public static string txtPostCalCorrection;
		public static string TestString = "Dummy";
		public static float I0;
		public static float Iset;
		/// <summary>
		/// Boxed float holding edSumIref/1000, unboxed with Convert.ToSingle where it is used.
		/// </summary>
		public static object Iref_analog;
		public static float FindRes_Rvi;
		public static float FindRes_Imax_Vmax;
		public static float FindRes_Imin_Vmin;
		public static float FindRes_Imin_Vmax;
		public static float FindRes_Rset;
		public static float FindRes_Rlin;
		public static float FindRes_Rrcm;
		/// <summary>
		/// Channel rows 0–4, where channel i uses row i−1: base resistance, cold and hot end
		/// temperatures, and polynomial coefficients, filled by Set_Value. Row 5 is never filled.
		/// </summary>
		public static float[] FindRes_RTD = new float[6];
		public static float[] FindRes_T_Cold = new float[6];
		public static float[] FindRes_T_Hot = new float[6];
		public static float[] FindRes_a = new float[6];
		public static float[] FindRes_b = new float[6];
		public static float[] FindRes_c = new float[6];
		public static float[] FindRes_Rz = new float[6];
		/// <summary>
		/// Boxed int counting exact channel matches. DoNotUseTable becomes 1 when there are none,
		/// which sends the zero-resistor choice to FindClosestRZ.
		/// </summary>
		public static object found_channel_flag;
		public static object DoNotUseTable;
		/// <summary>
		/// Digit table for toASCII; a digit's position equals its value.
		/// </summary>
		public const string hexdigits = "0123456789ABCDEF";
		
		/// <summary>
		/// Sets TYPE from the product id text, or from the 201-type combo box while the calibration
		/// program runs, then rewrites every band field of ranges 1–5 for that TYPE. Returns false
		/// for an unrecognised id or combo text.
		/// </summary>
		public static bool Set_resistors()
		{
			bool functionReturnValue = false;
			functionReturnValue = true;

            // Exact two-character match: ids 00–03 and FF give the static layout, 04 and 07
            // floating, 05 and 08 cryo, and 06 one-point. Any other text returns false and leaves
            // TYPE unchanged.
            if (!Module1.CalibrationProgramRunning)
            {
                switch (FormCalibration.Default.TextBoxProductId.Text)
                {
                    case "00":
                        TYPE = STATIC_ZERO;
                        break;
                    case "01":
                        TYPE = STATIC_ZERO;
                        break;
                    case "02":
                        TYPE = STATIC_ZERO;
                        break;
                    case "03":
                        TYPE = STATIC_ZERO;
                        break;
                    case "04":
                        TYPE = FLOATING_ZERO;
                        break;
                    case "05":
                        TYPE = STATIC_ZERO_CRYO;
                        break;
                    case "06":
                        TYPE = ONE_POINT_CALIBRATION;
                        break;
                    case "07":
                        TYPE = FLOATING_ZERO;
                        break;
                    case "08":
                        TYPE = STATIC_ZERO_CRYO;
                        break;
                    case "FF":
                        TYPE = STATIC_ZERO;
                        break;
                    default:
                        functionReturnValue = false;
                        break;
                }
            }
            else
            {
                // Besides TYPE, this branch sets the interface name and the factory id in
                // ModuleMicoPAQ. Decimal 86 is the same value as 0x56, so every entry except
                // Static 201 (0x55) writes one id.
                switch (FormCalibrationControl.Default.ComboBoxTypeOf201.Text)
                {
                    case "Static 201":
                        TYPE = STATIC_ZERO;
                        ModuleMicoPAQ.TypeOf201 = "SPI";
                        ModuleMicoPAQ.FactorySettings.FactoryId = 0x55; //    Static  -50 to 850
                        break;
                    case "Floating 201":
                        TYPE = FLOATING_ZERO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 0x56;
                        ModuleMicoPAQ.TypeOf201 = "SPI";
                        break;
                    case "PeltaDor":
                        TYPE = FLOATING_ZERO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 0x56;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "PeltaDor Cryo":
                        TYPE = STATIC_ZERO_CRYO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 0x56;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "OEM 201 - Fixed Fahrenheit":
                        TYPE = STATIC_ZERO_CRYO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 86;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "OEM 201 - Fixed 0 - 100":
                        TYPE = STATIC_ZERO_CRYO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 86;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "OEM 201 - Fixed 0 - 150":
                        TYPE = STATIC_ZERO_CRYO;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 86;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "OEM 201 - Fixed -50 - 150":
                        TYPE = ONE_POINT_CALIBRATION;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 86;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    case "OEM 201 - Fixed Flex":
                        TYPE = ONE_POINT_CALIBRATION;
                        ModuleMicoPAQ.FactorySettings.FactoryId = 86;
                        ModuleMicoPAQ.TypeOf201 = "RS485";
                        break;
                    default:
                        // Unknown combo text: false is returned and TYPE keeps its earlier value,
                        // so the table switch below still rewrites the bands for that earlier
                        // layout.
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                        {
                            MessageBox.Show(" Type of 201 not defined in Set_resistors ");
                        }

                        functionReturnValue = false;
                        break;
                }
            }


            // Each case writes all band fields of ranges 1–5, so nothing from a previous layout
            // survives a switch between them.
            switch (TYPE)
            {

                // Same values as the field initialisers above.
                case STATIC_ZERO:
                    PGA_6_Range1_LOW = -50;
                    PGA_6_Range1_MIN = -30;
                    PGA_6_Range1_MAX = -12;
                    PGA_6_Range1_MIN_SPANN = 20;
                    PGA_6_Range1_MAX_SPANN = 38;
                    PGA_5_Range1_MIN = -11;
                    PGA_5_Range1_MAX = 26;
                    PGA_5_Range1_MIN_SPANN = 39;
                    PGA_5_Range1_MAX_SPANN = 76;
                    PGA_4_Range1_MIN = 27;
                    PGA_4_Range1_MAX = 103;
                    PGA_4_Range1_MIN_SPANN = 77;
                    PGA_4_Range1_MAX_SPANN = 153;
                    PGA_3_Range1_MIN = 104;
                    PGA_3_Range1_MAX = 257;
                    PGA_3_Range1_MIN_SPANN = 154;
                    PGA_3_Range1_MAX_SPANN = 307;
                    PGA_2_Range1_MIN = 258;
                    PGA_2_Range1_MAX = 562;
                    PGA_2_Range1_MIN_SPANN = 308;
                    PGA_2_Range1_MAX_SPANN = 612;
                    PGA_1_Range1_MIN = 563;
                    PGA_1_Range1_MAX = 850;
                    PGA_1_Range1_MIN_SPANN = 613;
                    PGA_1_Range1_MAX_SPANN = 900;

                    PGA_6_Range2_LOW = -25;
                    PGA_6_Range2_MIN = -5;
                    PGA_6_Range2_MAX = 13;
                    PGA_6_Range2_MIN_SPANN = 20;
                    PGA_6_Range2_MAX_SPANN = 38;
                    PGA_5_Range2_MIN = 14;
                    PGA_5_Range2_MAX = 52;
                    PGA_5_Range2_MIN_SPANN = 39;
                    PGA_5_Range2_MAX_SPANN = 77;
                    PGA_4_Range2_MIN = 53;
                    PGA_4_Range2_MAX = 129;
                    PGA_4_Range2_MIN_SPANN = 78;
                    PGA_4_Range2_MAX_SPANN = 154;
                    PGA_3_Range2_MIN = 130;
                    PGA_3_Range2_MAX = 284;
                    PGA_3_Range2_MIN_SPANN = 155;
                    PGA_3_Range2_MAX_SPANN = 309;
                    PGA_2_Range2_MIN = 285;
                    PGA_2_Range2_MAX = 591;
                    PGA_2_Range2_MIN_SPANN = 310;
                    PGA_2_Range2_MAX_SPANN = 616;
                    PGA_1_Range2_MIN = 592;
                    PGA_1_Range2_MAX = 850;
                    PGA_1_Range2_MIN_SPANN = 617;
                    PGA_1_Range2_MAX_SPANN = 875;

                    PGA_6_Range3_LOW = 0;
                    PGA_6_Range3_MIN = 20;
                    PGA_6_Range3_MAX = 38;
                    PGA_6_Range3_MIN_SPANN = 20;
                    PGA_6_Range3_MAX_SPANN = 38;
                    PGA_5_Range3_MIN = 39;
                    PGA_5_Range3_MAX = 77;
                    PGA_5_Range3_MIN_SPANN = 39;
                    PGA_5_Range3_MAX_SPANN = 77;
                    PGA_4_Range3_MIN = 78;
                    PGA_4_Range3_MAX = 155;
                    PGA_4_Range3_MIN_SPANN = 78;
                    PGA_4_Range3_MAX_SPANN = 155;
                    PGA_3_Range3_MIN = 156;
                    PGA_3_Range3_MAX = 311;
                    PGA_3_Range3_MIN_SPANN = 156;
                    PGA_3_Range3_MAX_SPANN = 311;
                    PGA_2_Range3_MIN = 312;
                    PGA_2_Range3_MAX = 620;
                    PGA_2_Range3_MIN_SPANN = 312;
                    PGA_2_Range3_MAX_SPANN = 620;
                    PGA_1_Range3_MIN = 621;
                    PGA_1_Range3_MAX = 850;
                    PGA_1_Range3_MIN_SPANN = 621;
                    PGA_1_Range3_MAX_SPANN = 850;

                    PGA_6_Range4_LOW = 25;
                    PGA_6_Range4_MIN = 45;
                    PGA_6_Range4_MAX = 64;
                    PGA_6_Range4_MIN_SPANN = 20;
                    PGA_6_Range4_MAX_SPANN = 39;
                    PGA_5_Range4_MIN = 65;
                    PGA_5_Range4_MAX = 103;
                    PGA_5_Range4_MIN_SPANN = 39;
                    PGA_5_Range4_MAX_SPANN = 78;
                    PGA_4_Range4_MIN = 104;
                    PGA_4_Range4_MAX = 182;
                    PGA_4_Range4_MIN_SPANN = 79;
                    PGA_4_Range4_MAX_SPANN = 157;
                    PGA_3_Range4_MIN = 183;
                    PGA_3_Range4_MAX = 338;
                    PGA_3_Range4_MIN_SPANN = 158;
                    PGA_3_Range4_MAX_SPANN = 313;
                    PGA_2_Range4_MIN = 339;
                    PGA_2_Range4_MAX = 650;
                    PGA_2_Range4_MIN_SPANN = 316;
                    PGA_2_Range4_MAX_SPANN = 625;
                    PGA_1_Range4_MIN = 651;
                    PGA_1_Range4_MAX = 850;
                    PGA_1_Range4_MIN_SPANN = 626;
                    PGA_1_Range4_MAX_SPANN = 825 ;

                    PGA_6_Range5_LOW = 50;
                    PGA_6_Range5_MIN = 70;
                    PGA_6_Range5_MAX = 89;
                    PGA_6_Range5_MIN_SPANN = 20;
                    PGA_6_Range5_MAX_SPANN = 39;
                    PGA_5_Range5_MIN = 90;
                    PGA_5_Range5_MAX = 129;
                    PGA_5_Range5_MIN_SPANN = 39;
                    PGA_5_Range5_MAX_SPANN = 79;
                    PGA_4_Range5_MIN = 130;
                    PGA_4_Range5_MAX = 208;
                    PGA_4_Range5_MIN_SPANN = 80;
                    PGA_4_Range5_MAX_SPANN = 158;
                    PGA_3_Range5_MIN = 209;
                    PGA_3_Range5_MAX = 366;
                    PGA_3_Range5_MIN_SPANN = 159;
                    PGA_3_Range5_MAX_SPANN = 316;
                    PGA_2_Range5_MIN = 367;
                    PGA_2_Range5_MAX = 680;
                    PGA_2_Range5_MIN_SPANN = 317;
                    PGA_2_Range5_MAX_SPANN = 630;
                    PGA_1_Range5_MIN = 681;
                    PGA_1_Range5_MAX = 850;
                    PGA_1_Range5_MIN_SPANN = 631;
                    PGA_1_Range5_MAX_SPANN = 800;
                    break;
                // Floating layout: the ranges start at −40, −20, 0, 20 and 40, the same cold ends
                // Set_Value loads for this TYPE.
                case FLOATING_ZERO:
                    PGA_6_Range1_LOW = -40;
                    PGA_6_Range1_MIN = -20;
                    PGA_6_Range1_MAX = -2;
                    PGA_6_Range1_MIN_SPANN = 20;
                    PGA_6_Range1_MAX_SPANN = 38;
                    PGA_5_Range1_MIN = -1;
                    PGA_5_Range1_MAX = 37;
                    PGA_5_Range1_MIN_SPANN = 39;
                    PGA_5_Range1_MAX_SPANN = 77;
                    PGA_4_Range1_MIN = 38;
                    PGA_4_Range1_MAX = 114;
                    PGA_4_Range1_MIN_SPANN = 78;
                    PGA_4_Range1_MAX_SPANN = 154;
                    PGA_3_Range1_MIN = 115;
                    PGA_3_Range1_MAX = 267;
                    PGA_3_Range1_MIN_SPANN = 155;
                    PGA_3_Range1_MAX_SPANN = 307;
                    PGA_2_Range1_MIN = 268;
                    PGA_2_Range1_MAX = 573;
                    PGA_2_Range1_MIN_SPANN = 308;
                    PGA_2_Range1_MAX_SPANN = 613;
                    PGA_1_Range1_MIN = 574;
                    PGA_1_Range1_MAX = 850;
                    PGA_1_Range1_MIN_SPANN = 614;
                    PGA_1_Range1_MAX_SPANN = 890;

                    PGA_6_Range2_LOW = -20;
                    PGA_6_Range2_MIN = 0;
                    PGA_6_Range2_MAX = 18;
                    PGA_6_Range2_MIN_SPANN = 20;
                    PGA_6_Range2_MAX_SPANN = 38;
                    PGA_5_Range2_MIN = 19;
                    PGA_5_Range2_MAX = 57;
                    PGA_5_Range2_MIN_SPANN = 39;
                    PGA_5_Range2_MAX_SPANN = 77;
                    PGA_4_Range2_MIN = 58;
                    PGA_4_Range2_MAX = 135;
                    PGA_4_Range2_MIN_SPANN = 78;
                    PGA_4_Range2_MAX_SPANN = 155;
                    PGA_3_Range2_MIN = 136;
                    PGA_3_Range2_MAX = 289;
                    PGA_3_Range2_MIN_SPANN = 156;
                    PGA_3_Range2_MAX_SPANN = 309;
                    PGA_2_Range2_MIN = 290;
                    PGA_2_Range2_MAX = 597;
                    PGA_2_Range2_MIN_SPANN = 310;
                    PGA_2_Range2_MAX_SPANN = 617;
                    PGA_1_Range2_MIN = 598;
                    PGA_1_Range2_MAX = 850;
                    PGA_1_Range2_MIN_SPANN = 618;
                    PGA_1_Range2_MAX_SPANN = 870;

                    PGA_6_Range3_LOW = 0;
                    PGA_6_Range3_MIN = 20;
                    PGA_6_Range3_MAX = 38;
                    PGA_6_Range3_MIN_SPANN = 20;
                    PGA_6_Range3_MAX_SPANN = 38;
                    PGA_5_Range3_MIN = 39;
                    PGA_5_Range3_MAX = 77;
                    PGA_5_Range3_MIN_SPANN = 39;
                    PGA_5_Range3_MAX_SPANN = 77;
                    PGA_4_Range3_MIN = 78;
                    PGA_4_Range3_MAX = 155;
                    PGA_4_Range3_MIN_SPANN = 78;
                    PGA_4_Range3_MAX_SPANN = 155;
                    PGA_3_Range3_MIN = 156;
                    PGA_3_Range3_MAX = 311;
                    PGA_3_Range3_MIN_SPANN = 156;
                    PGA_3_Range3_MAX_SPANN = 311;
                    PGA_2_Range3_MIN = 312;
                    PGA_2_Range3_MAX = 620;
                    PGA_2_Range3_MIN_SPANN = 312;
                    PGA_2_Range3_MAX_SPANN = 620;
                    PGA_1_Range3_MIN = 621;
                    PGA_1_Range3_MAX = 850;
                    PGA_1_Range3_MIN_SPANN = 621;
                    PGA_1_Range3_MAX_SPANN = 850;
                    
                    PGA_6_Range4_LOW = 20;
                    PGA_6_Range4_MIN = 40;
                    PGA_6_Range4_MAX = 59;
                    PGA_6_Range4_MIN_SPANN = 20;
                    PGA_6_Range4_MAX_SPANN = 39;
                    PGA_5_Range4_MIN = 60;
                    PGA_5_Range4_MAX = 98;
                    PGA_5_Range4_MIN_SPANN = 40;
                    PGA_5_Range4_MAX_SPANN = 78;
                    PGA_4_Range4_MIN = 99;
                    PGA_4_Range4_MAX = 176;
                    PGA_4_Range4_MIN_SPANN = 79;
                    PGA_4_Range4_MAX_SPANN = 156;
                    PGA_3_Range4_MIN = 177;
                    PGA_3_Range4_MAX = 333;
                    PGA_3_Range4_MIN_SPANN = 157;
                    PGA_3_Range4_MAX_SPANN = 313;
                    PGA_2_Range4_MIN = 334;
                    PGA_2_Range4_MAX = 644;
                    PGA_2_Range4_MIN_SPANN = 314;
                    PGA_2_Range4_MAX_SPANN = 624;
                    PGA_1_Range4_MIN = 645;
                    PGA_1_Range4_MAX = 850;
                    PGA_1_Range4_MIN_SPANN = 625;
                    PGA_1_Range4_MAX_SPANN = 830;

                    PGA_6_Range5_LOW = 40;
                    PGA_6_Range5_MIN = 60;
                    PGA_6_Range5_MAX = 79;
                    PGA_6_Range5_MIN_SPANN = 20;
                    PGA_6_Range5_MAX_SPANN = 39;
                    PGA_5_Range5_MIN = 80;
                    PGA_5_Range5_MAX = 118;
                    PGA_5_Range5_MIN_SPANN = 40;
                    PGA_5_Range5_MAX_SPANN = 78;
                    PGA_4_Range5_MIN = 119;
                    PGA_4_Range5_MAX = 197;
                    PGA_4_Range5_MIN_SPANN = 79;
                    PGA_4_Range5_MAX_SPANN = 157;
                    PGA_3_Range5_MIN = 198;
                    PGA_3_Range5_MAX = 355;
                    PGA_3_Range5_MIN_SPANN = 158;
                    PGA_3_Range5_MAX_SPANN = 315;
                    PGA_2_Range5_MIN = 356;
                    PGA_2_Range5_MAX = 668;
                    PGA_2_Range5_MIN_SPANN = 316;
                    PGA_2_Range5_MAX_SPANN = 628;
                    PGA_1_Range5_MIN = 669;
                    PGA_1_Range5_MAX = 850;
                    PGA_1_Range5_MIN_SPANN = 629;
                    PGA_1_Range5_MAX_SPANN = 810;
                    break;
                // One-point calibration uses a band set identical to FLOATING_ZERO, and
                // CalculatXTR108Register also sends it through CalculateType_2, so the two layouts
                // must be edited together.
                case ONE_POINT_CALIBRATION:
                    PGA_6_Range1_LOW = -40;
                    PGA_6_Range1_MIN = -20;
                    PGA_6_Range1_MAX = -2;
                    PGA_6_Range1_MIN_SPANN = 20;
                    PGA_6_Range1_MAX_SPANN = 38;
                    PGA_5_Range1_MIN = -1;
                    PGA_5_Range1_MAX = 37;
                    PGA_5_Range1_MIN_SPANN = 39;
                    PGA_5_Range1_MAX_SPANN = 77;
                    PGA_4_Range1_MIN = 38;
                    PGA_4_Range1_MAX = 114;
                    PGA_4_Range1_MIN_SPANN = 78;
                    PGA_4_Range1_MAX_SPANN = 154;
                    PGA_3_Range1_MIN = 115;
                    PGA_3_Range1_MAX = 267;
                    PGA_3_Range1_MIN_SPANN = 155;
                    PGA_3_Range1_MAX_SPANN = 307;
                    PGA_2_Range1_MIN = 268;
                    PGA_2_Range1_MAX = 573;
                    PGA_2_Range1_MIN_SPANN = 308;
                    PGA_2_Range1_MAX_SPANN = 613;
                    PGA_1_Range1_MIN = 574;
                    PGA_1_Range1_MAX = 850;
                    PGA_1_Range1_MIN_SPANN = 614;
                    PGA_1_Range1_MAX_SPANN = 890;

                    PGA_6_Range2_LOW = -20;
                    PGA_6_Range2_MIN = 0;
                    PGA_6_Range2_MAX = 18;
                    PGA_6_Range2_MIN_SPANN = 20;
                    PGA_6_Range2_MAX_SPANN = 38;
                    PGA_5_Range2_MIN = 19;
                    PGA_5_Range2_MAX = 57;
                    PGA_5_Range2_MIN_SPANN = 39;
                    PGA_5_Range2_MAX_SPANN = 77;
                    PGA_4_Range2_MIN = 58;
                    PGA_4_Range2_MAX = 135;
                    PGA_4_Range2_MIN_SPANN = 78;
                    PGA_4_Range2_MAX_SPANN = 155;
                    PGA_3_Range2_MIN = 136;
                    PGA_3_Range2_MAX = 289;
                    PGA_3_Range2_MIN_SPANN = 156;
                    PGA_3_Range2_MAX_SPANN = 309;
                    PGA_2_Range2_MIN = 290;
                    PGA_2_Range2_MAX = 597;
                    PGA_2_Range2_MIN_SPANN = 310;
                    PGA_2_Range2_MAX_SPANN = 617;
                    PGA_1_Range2_MIN = 598;
                    PGA_1_Range2_MAX = 850;
                    PGA_1_Range2_MIN_SPANN = 618;
                    PGA_1_Range2_MAX_SPANN = 870;

                    PGA_6_Range3_LOW = 0;
                    PGA_6_Range3_MIN = 20;
                    PGA_6_Range3_MAX = 38;
                    PGA_6_Range3_MIN_SPANN = 20;
                    PGA_6_Range3_MAX_SPANN = 38;
                    PGA_5_Range3_MIN = 39;
                    PGA_5_Range3_MAX = 77;
                    PGA_5_Range3_MIN_SPANN = 39;
                    PGA_5_Range3_MAX_SPANN = 77;
                    PGA_4_Range3_MIN = 78;
                    PGA_4_Range3_MAX = 155;
                    PGA_4_Range3_MIN_SPANN = 78;
                    PGA_4_Range3_MAX_SPANN = 155;
                    PGA_3_Range3_MIN = 156;
                    PGA_3_Range3_MAX = 311;
                    PGA_3_Range3_MIN_SPANN = 156;
                    PGA_3_Range3_MAX_SPANN = 311;
                    PGA_2_Range3_MIN = 312;
                    PGA_2_Range3_MAX = 620;
                    PGA_2_Range3_MIN_SPANN = 312;
                    PGA_2_Range3_MAX_SPANN = 620;
                    PGA_1_Range3_MIN = 621;
                    PGA_1_Range3_MAX = 850;
                    PGA_1_Range3_MIN_SPANN = 621;
                    PGA_1_Range3_MAX_SPANN = 850;

                    PGA_6_Range4_LOW = 20;
                    PGA_6_Range4_MIN = 40;
                    PGA_6_Range4_MAX = 59;
                    PGA_6_Range4_MIN_SPANN = 20;
                    PGA_6_Range4_MAX_SPANN = 39;
                    PGA_5_Range4_MIN = 60;
                    PGA_5_Range4_MAX = 98;
                    PGA_5_Range4_MIN_SPANN = 40;
                    PGA_5_Range4_MAX_SPANN = 78;
                    PGA_4_Range4_MIN = 99;
                    PGA_4_Range4_MAX = 176;
                    PGA_4_Range4_MIN_SPANN = 79;
                    PGA_4_Range4_MAX_SPANN = 156;
                    PGA_3_Range4_MIN = 177;
                    PGA_3_Range4_MAX = 333;
                    PGA_3_Range4_MIN_SPANN = 157;
                    PGA_3_Range4_MAX_SPANN = 313;
                    PGA_2_Range4_MIN = 334;
                    PGA_2_Range4_MAX = 644;
                    PGA_2_Range4_MIN_SPANN = 314;
                    PGA_2_Range4_MAX_SPANN = 624;
                    PGA_1_Range4_MIN = 645;
                    PGA_1_Range4_MAX = 850;
                    PGA_1_Range4_MIN_SPANN = 625;
                    PGA_1_Range4_MAX_SPANN = 830;

                    PGA_6_Range5_LOW = 40;
                    PGA_6_Range5_MIN = 60;
                    PGA_6_Range5_MAX = 79;
                    PGA_6_Range5_MIN_SPANN = 20;
                    PGA_6_Range5_MAX_SPANN = 39;
                    PGA_5_Range5_MIN = 80;
                    PGA_5_Range5_MAX = 118;
                    PGA_5_Range5_MIN_SPANN = 40;
                    PGA_5_Range5_MAX_SPANN = 78;
                    PGA_4_Range5_MIN = 119;
                    PGA_4_Range5_MAX = 197;
                    PGA_4_Range5_MIN_SPANN = 79;
                    PGA_4_Range5_MAX_SPANN = 157;
                    PGA_3_Range5_MIN = 198;
                    PGA_3_Range5_MAX = 355;
                    PGA_3_Range5_MIN_SPANN = 158;
                    PGA_3_Range5_MAX_SPANN = 315;
                    PGA_2_Range5_MIN = 356;
                    PGA_2_Range5_MAX = 668;
                    PGA_2_Range5_MIN_SPANN = 316;
                    PGA_2_Range5_MAX_SPANN = 628;
                    PGA_1_Range5_MIN = 669;
                    PGA_1_Range5_MAX = 850;
                    PGA_1_Range5_MIN_SPANN = 629;
                    PGA_1_Range5_MAX_SPANN = 810;
                    break;
                // Ranges 4 and 5 start at −50 and −40, matching the cryo cold ends in Set_Value.
                case STATIC_ZERO_CRYO:
                    // Cryo range 1 starts at −200. Its PGA_1 band reaches 850 with span 850 −
                    // (−200) = 1050, the widest in the table.
                    PGA_6_Range1_LOW = -200;
                    PGA_6_Range1_MIN = -180;
                    PGA_6_Range1_MAX = -165;
                    PGA_6_Range1_MIN_SPANN = 20;
                    PGA_6_Range1_MAX_SPANN = 35;
                    PGA_5_Range1_MIN = -164;
                    PGA_5_Range1_MAX = -130 ;
                    PGA_5_Range1_MIN_SPANN = 36;
                    PGA_5_Range1_MAX_SPANN = 70 ;
                    PGA_4_Range1_MIN = -129;
                    PGA_4_Range1_MAX = - 59 ;
                    PGA_4_Range1_MIN_SPANN = 71;
                    PGA_4_Range1_MAX_SPANN = 141 ;
                    PGA_3_Range1_MIN = -58;
                    PGA_3_Range1_MAX = 86 ;
                    PGA_3_Range1_MIN_SPANN = 142;
                    PGA_3_Range1_MAX_SPANN = 286 ;
                    PGA_2_Range1_MIN = 87;
                    PGA_2_Range1_MAX = 379 ;
                    PGA_2_Range1_MIN_SPANN = 287;
                    PGA_2_Range1_MAX_SPANN = 579 ;
                    PGA_1_Range1_MIN = 380;
                    PGA_1_Range1_MAX = 850 ;
                    PGA_1_Range1_MIN_SPANN = 580;
                    PGA_1_Range1_MAX_SPANN = 1050 ;

                    // Cryo range 2 starts at −100, with the PGA_6 band −80..−63, matching the
                    // second cryo cold end.
                    PGA_6_Range2_LOW = -100;
                    PGA_6_Range2_MIN = -80;
                    PGA_6_Range2_MAX = -63;
                    PGA_6_Range2_MIN_SPANN = 20;
                    PGA_6_Range2_MAX_SPANN = 37;
                    PGA_5_Range2_MIN = -62;
                    PGA_5_Range2_MAX = -25;
                    PGA_5_Range2_MIN_SPANN = 38;
                    PGA_5_Range2_MAX_SPANN = 75;
                    PGA_4_Range2_MIN = -24;
                    PGA_4_Range2_MAX = 50;
                    PGA_4_Range2_MIN_SPANN = 76;
                    PGA_4_Range2_MAX_SPANN = 150;
                    PGA_3_Range2_MIN = 51;
                    PGA_3_Range2_MAX = 202;
                    PGA_3_Range2_MIN_SPANN = 151;
                    PGA_3_Range2_MAX_SPANN = 302;
                    PGA_2_Range2_MIN = 203;
                    PGA_2_Range2_MAX = 502;
                    PGA_2_Range2_MIN_SPANN = 303;
                    PGA_2_Range2_MAX_SPANN = 602;
                    PGA_1_Range2_MIN = 503;
                    PGA_1_Range2_MAX = 850;
                    PGA_1_Range2_MIN_SPANN = 603;
                    PGA_1_Range2_MAX_SPANN = 900;

                    PGA_6_Range3_LOW = 0;
                    PGA_6_Range3_MIN = 20;
                    PGA_6_Range3_MAX = 38;
                    PGA_6_Range3_MIN_SPANN = 20;
                    PGA_6_Range3_MAX_SPANN = 38;
                    PGA_5_Range3_MIN = 39;
                    PGA_5_Range3_MAX = 77;
                    PGA_5_Range3_MIN_SPANN = 39;
                    PGA_5_Range3_MAX_SPANN = 77;
                    PGA_4_Range3_MIN = 78;
                    PGA_4_Range3_MAX = 155;
                    PGA_4_Range3_MIN_SPANN = 78;
                    PGA_4_Range3_MAX_SPANN = 155;
                    PGA_3_Range3_MIN = 156;
                    PGA_3_Range3_MAX = 311;
                    PGA_3_Range3_MIN_SPANN = 156;
                    PGA_3_Range3_MAX_SPANN = 311;
                    PGA_2_Range3_MIN = 312;
                    PGA_2_Range3_MAX = 620;
                    PGA_2_Range3_MIN_SPANN = 312;
                    PGA_2_Range3_MAX_SPANN = 620;
                    PGA_1_Range3_MIN = 621;
                    PGA_1_Range3_MAX = 850;
                    PGA_1_Range3_MIN_SPANN = 621;
                    PGA_1_Range3_MAX_SPANN = 850;

                    PGA_6_Range4_LOW = -50;
                    PGA_6_Range4_MIN = -30;
                    PGA_6_Range4_MAX = -12;
                    PGA_6_Range4_MIN_SPANN = 20;
                    PGA_6_Range4_MAX_SPANN = 38;
                    PGA_5_Range4_MIN = -11;
                    PGA_5_Range4_MAX = 26;
                    PGA_5_Range4_MIN_SPANN = 39;
                    PGA_5_Range4_MAX_SPANN = 76;
                    PGA_4_Range4_MIN = 27;
                    PGA_4_Range4_MAX = 103;
                    PGA_4_Range4_MIN_SPANN = 77;
                    PGA_4_Range4_MAX_SPANN = 153;
                    PGA_3_Range4_MIN = 104;
                    PGA_3_Range4_MAX = 257;
                    PGA_3_Range4_MIN_SPANN = 154;
                    PGA_3_Range4_MAX_SPANN = 307;
                    PGA_2_Range4_MIN = 258;
                    PGA_2_Range4_MAX = 562;
                    PGA_2_Range4_MIN_SPANN = 308;
                    PGA_2_Range4_MAX_SPANN = 612;
                    PGA_1_Range4_MIN = 563;
                    PGA_1_Range4_MAX = 850;
                    PGA_1_Range4_MIN_SPANN = 613;
                    PGA_1_Range4_MAX_SPANN = 900;

                    PGA_6_Range5_LOW = -40;
                    PGA_6_Range5_MIN = -20;
                    PGA_6_Range5_MAX = -2;
                    PGA_6_Range5_MIN_SPANN = 20;
                    PGA_6_Range5_MAX_SPANN = 38;
                    PGA_5_Range5_MIN = -1;
                    PGA_5_Range5_MAX = 37;
                    PGA_5_Range5_MIN_SPANN = 39;
                    PGA_5_Range5_MAX_SPANN = 77;
                    PGA_4_Range5_MIN = 38;
                    PGA_4_Range5_MAX = 114;
                    PGA_4_Range5_MIN_SPANN = 78;
                    PGA_4_Range5_MAX_SPANN = 154;
                    PGA_3_Range5_MIN = 115;
                    PGA_3_Range5_MAX = 267;
                    PGA_3_Range5_MIN_SPANN = 155;
                    PGA_3_Range5_MAX_SPANN = 307;
                    PGA_2_Range5_MIN = 268;
                    PGA_2_Range5_MAX = 573;
                    PGA_2_Range5_MIN_SPANN = 308;
                    PGA_2_Range5_MAX_SPANN = 613;
                    PGA_1_Range5_MIN = 574;
                    PGA_1_Range5_MAX = 850;
                    PGA_1_Range5_MIN_SPANN = 614;
                    PGA_1_Range5_MAX_SPANN = 890;
                    break;
                // Reached only when TYPE holds a value outside 1–4, which neither switch above
                // assigns. The bands keep their old values, and false is returned only when
                // message boxes are enabled.
                default: 
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked == true)
                    {
                        MessageBox.Show(" Type of 201 not defined in Set_resistors ");
                        functionReturnValue = false;
                    }
                    break;
            }

			return functionReturnValue;
		}

		/// <summary>
		/// Returns the input with every comma replaced by a point ("20,5" → "20.5"), because
		/// Conversion.Val stops reading at a comma. Text without a comma is returned unchanged, and
		/// a null input throws at IndexOf.
		/// </summary>
		public static string DecimalInStringToPoint(string InString)
		{
			string functionReturnValue = null;
			string TempString = null;

			TempString = InString;
			functionReturnValue = InString;
			// IndexOf gives −1 when there is no comma, so adding 1 turns the test into "a comma
			// was found".
			if (TempString.IndexOf(",") + 1 != 0)
			{
				TempString = TempString.Replace(",", ".");
				functionReturnValue = TempString;
			}

			return functionReturnValue;
		}
		
		/// <summary>
		/// Refreshes TYPE through Set_resistors, then fills channel rows 0–4. Every row gets base
		/// 100 Ω, a cold end equal to the LOW of the same-numbered range, a hot end of 850, and the
		/// Callendar–Van Dusen coefficients. The calculations compare the requested range against
		/// these rows to find an exact channel.
		/// </summary>
		private static void Set_Value()
		{
			Set_resistors();

            FindRes_RTD[0] = 100; 
            FindRes_RTD[1] = 100;
            FindRes_RTD[2] = 100;
            FindRes_RTD[3] = 100;
            FindRes_RTD[4] = 100;
            
            // Cold ends per layout, e.g. static −50, −25, 0, 25, 50. Each equals the LOW that
            // Set_resistors just wrote for the range with the same number.
            switch (TYPE)
            {
                case ONE_POINT_CALIBRATION: 
                    FindRes_T_Cold[0] = - 40;
                    FindRes_T_Cold[1] = - 20;
                    FindRes_T_Cold[2] = 0;
                    FindRes_T_Cold[3] = 20;
                    FindRes_T_Cold[4] = 40;
                    break;
                case STATIC_ZERO_CRYO:
                    FindRes_T_Cold[0] = - 200;
                    FindRes_T_Cold[1] = - 100;
                    FindRes_T_Cold[2] = 0;
                    FindRes_T_Cold[3] = - 50;
                    FindRes_T_Cold[4] = - 40;
                    break;
                case FLOATING_ZERO:
                    FindRes_T_Cold[0] = - 40;
                    FindRes_T_Cold[1] = - 20;
                    FindRes_T_Cold[2] = 0;
                    FindRes_T_Cold[3] = 20;
                    FindRes_T_Cold[4] = 40;
                    break;
                // TYPE 0 shares the static cold ends. Any other unlisted value leaves
                // FindRes_T_Cold as the previous call left it.
                case 0:
                case STATIC_ZERO: 
                    FindRes_T_Cold[0] = - 50;
                    FindRes_T_Cold[1] = - 25;
                    FindRes_T_Cold[2] = 0;
                    FindRes_T_Cold[3] = 25;
                    FindRes_T_Cold[4] = 50;
                    break;
            }
	 
            // Every channel ends at 850 °C and carries the same coefficients as the AK, BK and CK
            // initial values, so an exact match changes the resistances only through the chosen
            // zero index.
            FindRes_T_Hot[0] = 850;
            FindRes_T_Hot[1] = 850;
            FindRes_T_Hot[2] = 850;
            FindRes_T_Hot[3] = 850;
            FindRes_T_Hot[4] = 850;
            FindRes_a[0] = 0.0039083F; 
            FindRes_a[1] = 0.0039083F;
            FindRes_a[2] = 0.0039083F;
            FindRes_a[3] = 0.0039083F;
            FindRes_a[4] = 0.0039083F;
            FindRes_b[0] = -5.775E-07F; 
            FindRes_b[1] = -5.775E-07F;
            FindRes_b[2] = -5.775E-07F;
            FindRes_b[3] = -5.775E-07F;
            FindRes_b[4] = -5.775E-07F;
            FindRes_c[0]= -4.183499893E-12F;
            FindRes_c[1]= -4.183499893E-12F;
            FindRes_c[2] = -4.183499893E-12F;
            FindRes_c[3] = -4.183499893E-12F ;
            FindRes_c[4] = -4.183499893E-12F;
		}
		
		/// <summary>
		/// First step of the calibration. The arguments are temperatures as kelvin text (Celsius
		/// plus 273.15); if both are empty, the values are read from FormCalibration. Returns the
		/// chosen calculation's result.
		/// </summary>
		public static bool CalculatXTR108Register(string MaxTemp, string MinTemp)
		{
			bool functionReturnValue = false;
			
            Set_resistors();
            // One-point calibration reuses the floating-zero calculation, and every TYPE other
            // than 2, 3 or 4 falls through to the static calculation.
            switch (TYPE)
            {
                case FLOATING_ZERO:
                    functionReturnValue = CalculateType_2(MaxTemp, MinTemp);
                    break;
                case STATIC_ZERO_CRYO:
                    functionReturnValue = CalculateType_3(MaxTemp, MinTemp);
                    break;
                case ONE_POINT_CALIBRATION:
                    functionReturnValue = CalculateType_2(MaxTemp, MinTemp);
                    break;
                default:
                    functionReturnValue = CalculateType_1(MaxTemp, MinTemp);
                    break;
            }

            return functionReturnValue;
		}

		/// <summary>
		/// Static-zero calculation. Converts the range to Celsius and resolves the RTD resistances
		/// and zero index. It then picks a gain, sets the reference and zero DAC codes, and writes
		/// the image bytes with their checksum. Returns false with status STOP only when no gain
		/// index fits; otherwise it returns true and arms TestFirstTime.
		/// </summary>
		public static bool CalculateType_1(string MaxTemp, string MinTemp)
		{
			bool functionReturnValue = false;
			int i;
			int TempMicroPAQRegister = 0;
			string HexStringReg = null;
			bool CalMeasVisible = false;

            functionReturnValue = true;
			FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "RUN";

            // Default image. This method later overwrites bytes 4, 6 and 8–14, so bytes 0–3, 5 and
            // 7 enter the checksum with these values.
            MicroPAQRegister[0] = 0;
            MicroPAQRegister[1] = 0;
            MicroPAQRegister[2] = 0;
            MicroPAQRegister[3] = 0;
            MicroPAQRegister[4] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[5] = int.Parse("14", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[6] = int.Parse("04", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[7] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[8] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[9] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[10] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[11] = int.Parse("11", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[12] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[13] = int.Parse("FC", System.Globalization.NumberStyles.HexNumber);
            MicroPAQRegister[14] = int.Parse("00", System.Globalization.NumberStyles.HexNumber);

			// Must run before the channel lookup below, because it fills the FindRes rows; it also
			// calls Set_resistors again.
			Set_Value();
            // Both arguments empty selects the form's text boxes and enables the form labels
            // through CalMeasVisible; otherwise the arguments are used and those labels stay
            // untouched. In both cases Val and Str turn kelvin text into Celsius text, e.g.
            // "323.15" → " 50", where Str adds the leading space for a positive number.
            if (string.IsNullOrEmpty(MaxTemp) && string.IsNullOrEmpty(MinTemp))
            {
                txtMaxTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMaxTemp.Text) - 273.15);
                txtMinTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMinTemp.Text) - 273.15);
				CalMeasVisible = true;
			}
			else
			{
                txtMaxTemp = Conversion.Str(Conversion.Val(MaxTemp) - 273.15);
                txtMinTemp = Conversion.Str(Conversion.Val(MinTemp) - 273.15);
				CalMeasVisible = false;
			}
			FormFacoryCalibrationMicroPAQ.Default.LabelLow.Text = txtMinTemp;
			FormFacoryCalibrationMicroPAQ.Default.LabelHigh.Text = txtMaxTemp;

            // With the defaults, iMaxTemp = 20.0/50000 = 0.0004 and vMaxTemp = 0.0004 × 6340 ≈
            // 2.536, while vMinTemp ≈ 0.507. Only the difference vMaxTemp − vMinTemp enters the
            // gain choice.
            iMaxTemp = (float)(Conversion.Val(txtVIMaxTemp) / 50000d);
			vMaxTemp = iMaxTemp * ResRvi;
            iMinTemp = (float)(Conversion.Val(txtVIMinTemp) / 50000d);
			vMinTemp = iMinTemp * ResRvi;
            // Gain factor per PGA index. Each step doubles A, so the excitation current that fits
            // halves from one index to the next.
            A[0] = 6.25F;
            A[1] = 12.5F;
            A[2] = 25F;
            A[3] = 50F;
            A[4] = 100F;
            A[5] = 200F;
            A[6] = 400F;

			// The zero resistances equal Rtd of the static cold ends −50, −25, 0, 25 and 50 °C
			// (80.31, 90.19, 100, 109.73 and 119.4 Ω). Only RZ[4] is chosen by product below.
			RZ[1] = 80.31f;
			RZ[2] = 90.19f;
			RZ[3] = 100f;
			// Outside factory calibration, the product id comes from the form (a numeric value
			// below 2 gives 110 Ω), or from FactorySettings when the form box is empty. During
			// factory calibration, a new device uses FactorySettings.ProductId; otherwise the form
			// text is used.
			if (!ModuleMicoPAQ.FactoryCalibrationIsActive)
			{	
				if (!string.IsNullOrEmpty(FormCalibration.Default.TextBoxProductId.Text))
				{
                    if (Conversion.Val(FormCalibration.Default.TextBoxProductId.Text) < 2)
                    {
                        RZ[4] = 110f;
                    }
					else
					{
						RZ[4] = 109.73f;
					}
				}
				else
				{
                    if (ModuleMicoPAQ.FactorySettings.ProductId < 2)
                    {
                        RZ[4] = 110f;
                    }
					else
					{
						RZ[4] = 109.73f;
					}
				}
			}
			else
			{
                // ProductId 1 gives 110 Ω; 2 and every other value give 109.73 Ω.
                if (ModuleMicoPAQ.NewDevice)
                {
                    if (ModuleMicoPAQ.FactorySettings.ProductId == 1)
                    {
                        RZ[4] = 110;
                    }
                    else if (ModuleMicoPAQ.FactorySettings.ProductId == 2)
                    {
                        RZ[4] = 109.73f;
                    }
                    else
                    {
                        RZ[4] = 109.73f;
                    }
				}
				else
				{
					// Exact text match only, so "1" or " 01" falls to the default of 109.73 Ω.
					switch (FormCalibration.Default.TextBoxProductId.Text)
					{
						case "01":
							RZ[4] = 110f;
							break;
						case "02":
							RZ[4] = 109.73f;
							break;
						default:
							RZ[4] = 109.73f;
							break;
					}
				}
			}
		
            // RZ[5] is Rtd(50 °C) for every product.
            RZ[5] = 119.4f;
			// A floating TYPE reaching this method gets the floating zero table, which is Rtd of
			// −40, −20, 0, 20 and 40 °C.
			if (TYPE == FLOATING_ZERO)
			{
				RZ[1] = 84.270f;
				RZ[2] = 92.16f;
				RZ[3] = 100f;
				RZ[4] = 107.79f;
                RZ[5] = 115.54f;
            }
			// Rtd uses AK, BK and CK as they currently stand. For −50..850 °C it gives RTDMin ≈
			// 80.31, RTDMax ≈ 390.48 and RTDMid = Rtd(400) ≈ 247.09 Ω.
			RTD_Base = 100f;
			
            RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
            RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
            RTDMid = (float)Rtd((float)((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2d), RTD_Base);
			
            // The form's resistance labels are updated here only when the temperatures came from
            // the form.
            if (CalMeasVisible)
			{
				FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax,"##0.00") + " ohm";
				FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
				FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
			}
			
            // Exact channel lookup. A channel matches only when the parsed minimum and maximum
            // equal its cold and hot ends exactly; e.g. −50 and 850 hit channel 1 in the static
            // layout. A match fixes RzChosen and reloads the coefficients, and with several
            // matches the last one wins.
            found_channel_flag = 0;
			
            for (i = 1; i <= 5; i++)
			{
                // RTD_Base is 100 and Set_Value stores 100 in every row, so only the two
                // temperatures decide the match.
                if (RTD_Base == FindRes_RTD[i - 1] && float.Parse(txtMinTemp) == FindRes_T_Cold[i - 1] && float.Parse(txtMaxTemp) == FindRes_T_Hot[i - 1])
				{
					RzChosen = i;
					AK = FindRes_a[i - 1];
					BK = FindRes_b[i - 1];
					CK = FindRes_c[i - 1];
					found_channel_flag = Convert.ToInt32(found_channel_flag) + 1;
				}
			}
			// No match: DoNotUseTable stays 1 and FindClosestRZ chooses the zero below.
			if ((int)found_channel_flag == 0)
			{
				DoNotUseTable = 1;
			}
			else if ((int)found_channel_flag == 1)
			{
				// One match: the resistances are recomputed with the channel's coefficients, and
				// the form labels are updated whether or not the values came from the form.
				DoNotUseTable = 0;
				RTD_Base = 100f;
                if (!string.IsNullOrEmpty(txtMaxTemp) && !string.IsNullOrEmpty(txtMinTemp) && RTD_Base != 0f)
                {
                    RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
                    RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
                    RTDMid = (float)Rtd(Convert.ToSingle((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2d), RTD_Base);
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}
            else if (Convert.ToInt32(found_channel_flag) > 1)
			{
                // More than one match: after an optional message, the last matching channel's
                // coefficients are reloaded and the resistances recomputed, just as for a single
                // match.
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("More then one identical channel");
				}
				AK = FindRes_a[RzChosen - 1];
				BK = FindRes_b[RzChosen - 1];
                CK = FindRes_c[RzChosen - 1];
                RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
                RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
                RTDMid = (float)Rtd((float)((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2d), RTD_Base);
				if (CalMeasVisible)
				{
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}
			FormFacoryCalibrationMicroPAQ.Default.LabelRmax.Text = RTDMax.ToString();
		    FormFacoryCalibrationMicroPAQ.Default.LabelRMid.Text = RTDMid.ToString();
			FormFacoryCalibrationMicroPAQ.Default.LabelRmin.Text = RTDMin.ToString();
			
            Registers[5] = 0x7F;
            if ((int)DoNotUseTable == 1)
			{
				// Without an exact match, the zero resistor is the RZ entry nearest RTDMin.
				RzChosen = FindClosestRZ((float[])RZ, RTDMin);
			}
            // Registers 8 and 9 both receive the chosen index, 1–5, masked to three bits.
            Registers[8] = Convert.ToInt32(RzChosen & 0x7);
            Registers[9] = Convert.ToInt32(RzChosen & 0x7);
            // bv measures how far the mid-temperature resistance lies from the straight line
            // between the two ends. Glin follows from bv and the chosen zero; for −50..850 °C with
            // RZ = 80.31 they are about 0.0377 and 4.5e−4.
            bv = (float)FindBV(RTDMin, RTDMax, RTDMid);
            Glin = (float)FindGLin(bv, RTDMax, RTDMin, RZ[RzChosen]);
			edSumGlinCoeff = Strings.Format(Glin, "Scientific");
			// Iset = 1.193/12100 ≈ 9.86e−5. The reference DAC codes count steps of this current.
			Iset = Vref / ResRset;
			PGAGain = CalculatePGAGain(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], Iset);
            // CalculatePGAGain returns 7 when no index fits. The method then stops with status
            // STOP and returns false, leaving registers 6–14, the checksum and TestFirstTime as an
            // earlier run left them.
            if (PGAGain > 6)
			{
                functionReturnValue = false;
				FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
                    MessageBox.Show("Unable to pick a Valid Gain START  vMaxTemp = " + vMaxTemp.ToString() + " vMinTemp = " + vMinTemp.ToString() + " Glin = " + Glin.ToString() + " RTDMax = " + RTDMax.ToString() + " RTDMid = " + RTDMid.ToString() + " RTDMin = " + RTDMin.ToString() + " RZ(3) = " + RZ[RzChosen].ToString() + " Iset = " + Iset.ToString());
                }
				return functionReturnValue;
			}
			
            // Register 6 takes the gain index. The reference DACs are then set to the excitation
            // current this gain needs: coarse code in register 11, fine code in register 10.
            Registers[6] = PGAGain;
            // A[Registers[6] & 0x7] is A[PGAGain] here, because PGAGain is 0–6 once the check
            // above has passed.
            CalculateRefDACs(calculateIexc(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], A[Registers[6] & 0x7]), Iset);
			
            // Reads back the current the rounded DAC codes actually deliver, so the zero current
            // below is based on it rather than on the ideal value.
            edSumIref = 1000.0F * Iref(Registers[11], Registers[10], Vref / ResRset);
			Iref_analog = edSumIref / 1000.0F;

            // Zero current: the minimum output over 1000, minus the part that the reference
            // current produces across RTDMin − RZ. With an exact match RZ ≈ RTDMin, so I0 ≈
            // 4.0/1000 = 0.004.
            I0 = (float)(Conversion.Val(txtVIMinTemp) / 1000.0D - (50.0F * Convert.ToSingle(A[PGAGain] * Convert.ToSingle(Convert.ToSingle(Iref_analog) * (RTDMin - RZ[RzChosen]) / ResRvi))));
            // IzPgm = 5.9649997/(8 × 6340) ≈ 1.176e−4. For I0 = 0.004 the coarse code is round(4 ×
            // (0.004 − 35 × IzPgm)/IzPgm) ≈ −4.
            Registers[13] = HighIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)));
            // Comes after the coarse code, because the fine code is computed from what the coarse
            // code leaves over.
            Registers[12] = LowIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)), Registers[13]);
            edSumIzero = Conversion.Str(Izero(Registers[13], Registers[12], (float)(5.9649997F / (8L * ResRvi))));
            // Sets bit 0 of register 4. Registers starts at 0, so this normally yields the same
            // 0x01 as the default byte.
            Registers[4] = Convert.ToInt32(Registers[4] | 1);
          
            MicroPAQRegister[4] = Registers[4];
            Registers[14] = 0;
            MicroPAQRegister[14] = 0;
            // Each signed code goes through toASCII and a hex parse, which leaves its low byte: −4
            // → "FC" → 252. Register 6 is copied directly, because the gain index is already a
            // small non-negative number.
            HexStringReg = toASCII(Registers[6]);
            MicroPAQRegister[6] = Registers[6];
            HexStringReg = toASCII(Registers[8]);
            MicroPAQRegister[8] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[9]);
            MicroPAQRegister[9] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[10]);
            MicroPAQRegister[10] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[11]);
            MicroPAQRegister[11] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[12]);
            MicroPAQRegister[12] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[13]);
            MicroPAQRegister[13] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[14]);
            MicroPAQRegister[14] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);

			// The form shows the same hex text. Register 14 is shown as 00 until the correction
			// step computes it.
			FormCalibration.Default.TextRegister_6.Text = toASCII(Registers[6]);
			FormCalibration.Default.TextRegister_8.Text = toASCII(Registers[8]);
			FormCalibration.Default.TextRegister_9.Text = toASCII(Registers[9]);
			FormCalibration.Default.TextRegister_10.Text = toASCII(Registers[10]);
			FormCalibration.Default.TextRegister_11.Text = toASCII(Registers[11]);
			FormCalibration.Default.TextRegister_12.Text = toASCII(Registers[12]);
            FormCalibration.Default.TextRegister_13.Text = toASCII(Registers[13]);
            FormCalibration.Default.TextRegister_14.Text = "00";
            // The displayed checksum comes from ModuleMicoPAQ.ReCalculateChecksum, which is called
            // before MicroPAQRegister[15] is updated below.
            FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
			
            // Folded checksum: the bytes are summed, 255 is subtracted whenever the running total
            // passes 255, and the result is 255 minus the total. Bytes summing to 300 fold to 45,
            // giving 210, which the sbyte cast stores as −46.
            TempMicroPAQRegister = 0;
			
            for (i = 0; i <= 14; i++)
			{
				TempMicroPAQRegister += MicroPAQRegister[i];
				if (TempMicroPAQRegister > 0xFF)
				{
					TempMicroPAQRegister -= 0xFF;
				}
			}
            MicroPAQRegister[15] = (sbyte)(0xFF - TempMicroPAQRegister);

            // Arms CalculateCorrXTR108Register for exactly one run.
            TestFirstTime = true;

            return functionReturnValue;
		}

		/// <summary>
		/// Floating-zero calculation, also used for one-point layouts. Same flow and outputs as
		/// CalculateType_1, but with the floating zero table fixed and no product-dependent entry.
		/// Returns false with status STOP only when no gain index fits.
		/// </summary>
		public static bool CalculateType_2(string MaxTemp, string MinTemp)
		{
            bool functionReturnValue = false;
			int i;
			int TempMicroPAQRegister = 0;
			string HexStringReg = null;
			bool CalMeasVisible = false;

            functionReturnValue = true;
			FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "RUN";
            
            // Same default image as the static calculation; computed values later overwrite bytes
            // 4, 6 and 8–14.
            MicroPAQRegister[0] = 0;
            MicroPAQRegister[1] = 0;
            MicroPAQRegister[2] = 0;
            MicroPAQRegister[3] = 0;
			MicroPAQRegister[4] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[5] = int.Parse("14", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[6] = int.Parse("04", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[7] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[8] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[9] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[10] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[11] = int.Parse("11", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[12] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[13] = int.Parse("FC", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[14] = int.Parse("00", System.Globalization.NumberStyles.HexNumber);
			// Loads the cold ends −40, −20, 0, 20 and 40, so an exact match needs one of these as
			// the minimum and 850 as the maximum.
			Set_Value();
            if (string.IsNullOrEmpty(MaxTemp) && string.IsNullOrEmpty(MinTemp))
            {
				txtMaxTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMaxTemp.Text) - 273.15);
				txtMinTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMinTemp.Text) - 273.15);
				CalMeasVisible = true;
			}
			else
			{
				txtMaxTemp = Conversion.Str(Conversion.Val(MaxTemp) - 273.15);
				txtMinTemp = Conversion.Str(Conversion.Val(MinTemp) - 273.15);
				CalMeasVisible = false;
			}
			FormFacoryCalibrationMicroPAQ.Default.LabelLow.Text = txtMinTemp;
			FormFacoryCalibrationMicroPAQ.Default.LabelHigh.Text = txtMaxTemp;
            // With the defaults: 0.0004 A and 2.536 V at the top, 0.00008 A and 0.5072 V at the
            // bottom.
            iMaxTemp = (float)(Conversion.Val( txtVIMaxTemp) / 50000d);
			vMaxTemp = iMaxTemp * ResRvi;
			iMinTemp = (float)(Conversion.Val(txtVIMinTemp) / 50000d);
			vMinTemp = iMinTemp * ResRvi;
			A[0] = 6.25f;
			A[1] = 12.5f;
			A[2] = 25f;
			A[3] = 50f;
			A[4] = 100f;
			A[5] = 200f;
			A[6] = 400f;
			// Rtd of the floating cold ends, e.g. Rtd(−40 °C) ≈ 84.27 Ω, so each channel's zero
			// equals the sensor resistance at the start of its range.
			RZ[1] = 84.27f;
			RZ[2] = 92.16f;
			RZ[3] = 100f;
			RZ[4] = 107.79f;
			RZ[5] = 115.54f;
			RTD_Base = 100f;
            // For −40..850 °C, RTDMin ≈ 84.27 Ω, the same as RZ[1], so RTDMin − RZ ≈ 0 and I0
            // below stays close to 0.004.
            RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
            RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
            RTDMid = (float)Rtd( Convert.ToSingle ( (Conversion.Val( txtMaxTemp) + Conversion.Val( txtMinTemp)) / 2d), RTD_Base);
            if (CalMeasVisible)
			{
				FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
				FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
				FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
			}
			
            // Same exact lookup as in the static calculation; for −40..850 °C, channel 1 matches.
            found_channel_flag = 0;
			for (i = 1; i <= 5; i++)
			{
                if (RTD_Base == FindRes_RTD[i - 1] && float.Parse( txtMinTemp) == FindRes_T_Cold[i-1] && float.Parse( txtMaxTemp) == FindRes_T_Hot[i-1])
				{
					RzChosen = i;
					AK = FindRes_a[i-1];
					BK = FindRes_b[i-1];
					CK = FindRes_c[i-1];
					found_channel_flag = Convert.ToInt32(found_channel_flag) + 1;
				}
			}
			// Zero matches leaves the choice to FindClosestRZ; one match recomputes the
			// resistances and always updates the form labels.
			if ((int)found_channel_flag == 0)
			{
				DoNotUseTable = 1;
			}
			else if ((int)found_channel_flag == 1)
			{
				DoNotUseTable = 0;
				RTD_Base = 100f;
                if (!string.IsNullOrEmpty(txtMaxTemp) && !string.IsNullOrEmpty(txtMinTemp) && RTD_Base != 0f)
                {
                    RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
                    RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
                    RTDMid = (float)Rtd(Convert.ToSingle((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2d), RTD_Base);
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}
            else if (Convert.ToInt32( found_channel_flag) > 1)
			{
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("More then one identical channel");
				}
				AK = FindRes_a[RzChosen - 1];
                BK = FindRes_b[RzChosen - 1];
                CK = FindRes_c[RzChosen - 1];
                RTDMax = (float)Rtd((float)(Conversion.Val( txtMaxTemp)), RTD_Base);
                RTDMin = (float)Rtd((float)(Conversion.Val( txtMinTemp)), RTD_Base);
                RTDMid = (float)Rtd( (float)((Conversion.Val( txtMaxTemp) + Conversion.Val( txtMinTemp)) / 2d), RTD_Base);
				if (CalMeasVisible)
				{
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}

			FormFacoryCalibrationMicroPAQ.Default.LabelRmax.Text = RTDMax.ToString();
			FormFacoryCalibrationMicroPAQ.Default.LabelRMid.Text = RTDMid.ToString();
			FormFacoryCalibrationMicroPAQ.Default.LabelRmin.Text = RTDMin.ToString();
			
            Registers[5] = 0x7F;
            if ((int)DoNotUseTable == 1)
			{
				// Example without a match: a 5 °C minimum gives Rtd ≈ 101.95 Ω, nearest to the 100
				// Ω entry, so index 3 is chosen.
				RzChosen = FindClosestRZ((float[])RZ, RTDMin);
			}
            Registers[8] = Convert.ToInt32(RzChosen & 0x7);
            Registers[9] = Convert.ToInt32(RzChosen & 0x7);
            // Same curvature and linearisation formulas as the static calculation; only the zero
            // table differs.
            bv = (float)FindBV(RTDMin, RTDMax, RTDMid);
            Glin = (float)FindGLin(bv, RTDMax, RTDMin, RZ[RzChosen]);
			edSumGlinCoeff = Strings.Format(Glin, "Scientific");
			Iset = Vref / ResRset;
            // Iset does not depend on the layout, so the accepted current band is the same
            // 3.25–6.75·Iset as in the static case.
            PGAGain = CalculatePGAGain(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], Iset);
            // Failure path: optional message, status STOP, and false. No register or checksum is
            // written.
            if (PGAGain > 6)
			{
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
                    MessageBox.Show("Unable to pick a Valid Gain START  vMaxTemp = " + vMaxTemp.ToString() + " vMinTemp = " + vMinTemp.ToString() + " Glin = " + Glin.ToString() + " RTDMax = " + RTDMax.ToString() + " RTDMid = " + RTDMid.ToString() + " RTDMin = " + RTDMin.ToString() + " RZ(3) = " + RZ[RzChosen].ToString() + " Iset = " + Iset.ToString());
                }
                functionReturnValue = false;
				FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
				return functionReturnValue;
			}
			
            // From here the register writes match the static calculation step for step.
            Registers[6] = PGAGain;
            CalculateRefDACs(calculateIexc(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], A[Registers[6] & 0x7]), Iset);
			edSumIref = 1000F * Iref(Registers[11], Registers[10], Vref / ResRset);
			Iref_analog = edSumIref / 1000F;
            // Same zero current formula; the minimum output term is 4.0/1000 with the defaults.
            I0 = (float)(Conversion.Val( txtVIMinTemp) / 1000.0D - 50.0F * Convert.ToSingle(A[PGAGain] * Convert.ToSingle(Convert.ToSingle( Iref_analog) * (RTDMin - RZ[RzChosen]) / ResRvi)));
            Registers[13] = HighIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)));
            Registers[12] = LowIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)), Registers[13]);
            edSumIzero = Conversion.Str(Izero(Registers[13], Registers[12], (float)(5.9649997F / (8L * ResRvi))));
            // Bit 0 of register 4 is set, the same as in the other calculations.
            Registers[4] = Convert.ToInt32(Registers[4] | 1);
            
            MicroPAQRegister[4] = Registers[4];
            Registers[14] = 0;
            MicroPAQRegister[14] = 0;
            
            // Same low-byte conversion through toASCII and hex parsing; negative DAC codes become
            // 256 plus their value.
            HexStringReg = toASCII(Registers[6]);
            MicroPAQRegister[6] = Registers[6];
            HexStringReg = toASCII(Registers[8]);
            MicroPAQRegister[8] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[9]);
            MicroPAQRegister[9] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[10]);
            MicroPAQRegister[10] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[11]);
            MicroPAQRegister[11] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[12]);
            MicroPAQRegister[12] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[13]);
            MicroPAQRegister[13] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[14]);
            MicroPAQRegister[14] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            
            // Form text mirrors the image bytes, with register 14 shown as 00.
            FormCalibration.Default.TextRegister_6.Text = toASCII(Registers[6]);
            FormCalibration.Default.TextRegister_8.Text = toASCII(Registers[8]);
            FormCalibration.Default.TextRegister_9.Text = toASCII(Registers[9]);
            FormCalibration.Default.TextRegister_10.Text = toASCII(Registers[10]);
            FormCalibration.Default.TextRegister_11.Text = toASCII(Registers[11]);
            FormCalibration.Default.TextRegister_12.Text = toASCII(Registers[12]);
            FormCalibration.Default.TextRegister_13.Text = toASCII(Registers[13]);
            FormCalibration.Default.TextRegister_14.Text = "00";
            FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();

            // The checksum covers bytes 0–14 after all writes above, so any later change to those
            // bytes needs it computed again.
            TempMicroPAQRegister = 0;
            for (i = 0; i <= 14; i++)
			{
				TempMicroPAQRegister += MicroPAQRegister[i];
				if (TempMicroPAQRegister > 0xFF)
				{
					TempMicroPAQRegister -= 0xFF;
				}
			}
            MicroPAQRegister[15] = (sbyte)(0xFF - TempMicroPAQRegister);


            // Arms the correction step once.
            TestFirstTime = true;

            return functionReturnValue;
		}

		/// <summary>
		/// Cryo calculation. Same flow as the static one, but the zero table follows the cryo cold
		/// ends in channel order (−200, −100, 0, −50, −40 °C). Returns false with status STOP only
		/// when no gain fits.
		/// </summary>
		public static bool CalculateType_3(string MaxTemp, string MinTemp)
		{
            bool functionReturnValue = false;
			int i;
			int TempMicroPAQRegister = 0;
			string HexStringReg = null;
			bool CalMeasVisible = false;
			
            functionReturnValue = true;
			FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "RUN";

            MicroPAQRegister[0] = 0;
            MicroPAQRegister[1] = 0;
            MicroPAQRegister[2] = 0;
            MicroPAQRegister[3] = 0;
			MicroPAQRegister[4] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[5] = int.Parse("14", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[6] = int.Parse("04", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[7] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[8] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[9] = int.Parse("03", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[10] = int.Parse("FF", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[11] = int.Parse("11", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[12] = int.Parse("01", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[13] = int.Parse("FC", System.Globalization.NumberStyles.HexNumber);
			MicroPAQRegister[14] = int.Parse("00", System.Globalization.NumberStyles.HexNumber);
			// Set_Value loads the cryo cold ends, so channel 4 matches −50..850 and channel 5
			// matches −40..850 exactly.
			Set_Value();
            if (string.IsNullOrEmpty(MaxTemp) && string.IsNullOrEmpty(MinTemp))
            {
				txtMaxTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMaxTemp.Text) - 273.15);
				txtMinTemp = Conversion.Str(Conversion.Val(FormCalibration.Default.TextBoxMinTemp.Text) - 273.15);
				CalMeasVisible = true;
			}
			else
			{
				txtMaxTemp = Conversion.Str(Conversion.Val(MaxTemp) - 273.15);
				txtMinTemp = Conversion.Str(Conversion.Val(MinTemp) - 273.15);
				CalMeasVisible = false;
			}
			FormFacoryCalibrationMicroPAQ.Default.LabelLow.Text = txtMinTemp;
			FormFacoryCalibrationMicroPAQ.Default.LabelHigh.Text = txtMaxTemp;
            // Same end-point scaling as the other calculations: 20.0 and 4.0 become 0.0004 A and
            // 0.00008 A.
            iMaxTemp = (float)(Conversion.Val( txtVIMaxTemp) / 50000d);
			vMaxTemp = iMaxTemp * ResRvi;
			iMinTemp = (float)(Conversion.Val( txtVIMinTemp) / 50000d);
			vMinTemp = iMinTemp * ResRvi;
			A[0] = 6.25f;
			A[1] = 12.5f;
			A[2] = 25f;
			A[3] = 50f;
			A[4] = 100f;
			A[5] = 200f;
			A[6] = 400f;
			// RZ[4] and RZ[5] are lower than RZ[3] because channels 4 and 5 start at −50 and −40
			// °C. FindClosestRZ compares values, not positions, so this order does not affect it.
			RZ[1] = 18.52f;
			RZ[2] = 60.26f;
			RZ[3] = 100f;
			RZ[4] = 80.31f;
			RZ[5] = 84.27f;
			RTD_Base = 100f;
            // Rtd clamps temperatures below −200 °C, so any lower minimum gives RTDMin ≈ 18.52 Ω,
            // the RZ[1] value.
            RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
            RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
            RTDMid = (float)Rtd((float)Convert.ToSingle((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2.0D), RTD_Base);
            if (CalMeasVisible)
			{
				FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
				FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
				FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
			}
			
            // Exact lookup against the cryo rows; −200..850 matches channel 1 and −100..850
            // matches channel 2.
            found_channel_flag = 0;
			for (i = 1; i <= 5; i++)
			{
                if (RTD_Base == FindRes_RTD[i-1] && float.Parse( txtMinTemp) == FindRes_T_Cold[i-1] && float.Parse( txtMaxTemp) == FindRes_T_Hot[i-1])
				{
					RzChosen = i;
					AK = FindRes_a[i-1];
					BK = FindRes_b[i-1];
					CK = FindRes_c[i-1];
					found_channel_flag = Convert.ToInt32(found_channel_flag) + 1;
				}
			}
			// The match count decides between the table channel and the nearest zero, as in the
			// other calculations.
			if ((int)found_channel_flag == 0)
            {
                DoNotUseTable = 1;
            }
            else if ((int)found_channel_flag == 1)
            {
                DoNotUseTable = 0;
				RTD_Base = 100f;
                if (!string.IsNullOrEmpty(txtMaxTemp) && !string.IsNullOrEmpty(txtMinTemp) && RTD_Base != 0f)
                {
                    RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
                    RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
                    RTDMid = (float)Rtd(Convert.ToSingle((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2.0D),RTD_Base);
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}
            else if (Convert.ToInt32(found_channel_flag) > 1)
			{
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("More then one identical channel");
				}
				AK = FindRes_a[RzChosen - 1];
				BK = FindRes_b[RzChosen - 1];
				CK = FindRes_c[RzChosen - 1];
                RTDMax = (float)Rtd((float)Conversion.Val(txtMaxTemp), RTD_Base);
                RTDMin = (float)Rtd((float)Conversion.Val(txtMinTemp), RTD_Base);
                RTDMid = (float)Rtd((float)((Conversion.Val(txtMaxTemp) + Conversion.Val(txtMinTemp)) / 2.0D), RTD_Base);
				if (CalMeasVisible)
				{
					FormCalibration.Default.LabelRmax.Text = "R= " + Strings.Format(RTDMax, "##0.00") + " ohm";
					FormCalibration.Default.LabelRmin.Text = "R= " + Strings.Format(RTDMin, "##0.00") + " ohm";
					FormCalibration.Default.LabelRCorr.Text = "Rcorr= ";
				}
			}

            FormFacoryCalibrationMicroPAQ.Default.LabelRmax.Text = RTDMax.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelRMid.Text = RTDMid.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelRmin.Text = RTDMin.ToString();
			
            Registers[5] = 0x7F;
            if ((int)DoNotUseTable == 1)
			{
				// Example without a match: RTDMin 70 Ω lies 9.74 Ω from 60.26 and 10.31 Ω from
				// 80.31, so index 2 is chosen.
				RzChosen = FindClosestRZ((float[])RZ, RTDMin);
			}
            Registers[8] = Convert.ToInt32(RzChosen & 0x7);
            Registers[9] = Convert.ToInt32(RzChosen & 0x7);
            // For −200..850 °C the midpoint is 325 °C, giving RTDMid ≈ 220.92 Ω against a
            // straight-line value of about 204.5 Ω, so bv ≈ 0.044.
            bv = (float)FindBV(RTDMin, RTDMax, RTDMid);
            Glin = (float)FindGLin(bv, RTDMax, RTDMin, RZ[RzChosen]);
			edSumGlinCoeff = Strings.Format(Glin, "Scientific");
			Iset = Vref / ResRset;
            // Same gain search; a wider resistance span needs a smaller excitation current and
            // therefore a higher index.
            PGAGain = CalculatePGAGain(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], Iset);
            if (PGAGain > 6)
			{
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
                    MessageBox.Show("Unable to pick a Valid Gain START  vMaxTemp = " + vMaxTemp.ToString() + " vMinTemp = " + vMinTemp.ToString() + " Glin = " + Glin.ToString() + " RTDMax = " + RTDMax.ToString() + " RTDMid = " + RTDMid.ToString() + " RTDMin = " + RTDMin.ToString() + " RZ(3) = " + RZ[RzChosen].ToString() + " Iset = " + Iset.ToString());
                }
				functionReturnValue = false;
				FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
				return functionReturnValue;
			}
			
            // The gain index goes into register 6, then into the reference DACs for that gain's
            // excitation current.
            Registers[6] = PGAGain;
            CalculateRefDACs(calculateIexc(vMaxTemp, vMinTemp, Glin, RTDMax, RTDMin, RZ[RzChosen], A[Registers[6] & 0x7]), Iset);
			edSumIref = 1000.0F * Iref(Registers[11], Registers[10], Vref / ResRset);
			Iref_analog = edSumIref / 1000F;
            // Zero current uses the chosen cryo zero resistor; with an exact match it stays close
            // to 0.004.
            I0 = (float)(Conversion.Val(txtVIMinTemp) / 1000.0D - 50.0F * Convert.ToSingle(A[PGAGain] * Convert.ToSingle(Convert.ToSingle( Iref_analog) * (RTDMin - RZ[RzChosen]) / ResRvi)));
            // Coarse zero code first, then the fine code from the remainder, with IzPgm ≈
            // 1.176e−4.
            Registers[13] = HighIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)));
            Registers[12] = LowIzeroDAC(I0, (float)(5.9649997F / (8L * ResRvi)), Registers[13]);
            edSumIzero = Conversion.Str(Izero(Registers[13], Registers[12], (float)(5.9649997F / (8L * ResRvi))));
            Registers[4] = Convert.ToInt32(Registers[4] | 1);
            
            MicroPAQRegister[4] = Registers[4];
            Registers[14] = 0;
            MicroPAQRegister[14] = 0;
            // Low-byte conversion of the codes as in the other calculations.
            HexStringReg = toASCII(Registers[6]);
            MicroPAQRegister[6] = Registers[6];
            HexStringReg = toASCII(Registers[8]);
            MicroPAQRegister[8] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[9]);
            MicroPAQRegister[9] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[10]);
            MicroPAQRegister[10] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[11]);
            MicroPAQRegister[11] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[12]);
            MicroPAQRegister[12] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[13]);
            MicroPAQRegister[13] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[14]);
            MicroPAQRegister[14] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_6.Text = toASCII(Registers[6]);
            FormCalibration.Default.TextRegister_8.Text = toASCII(Registers[8]);
            FormCalibration.Default.TextRegister_9.Text = toASCII(Registers[9]);
            FormCalibration.Default.TextRegister_10.Text = toASCII(Registers[10]);
            FormCalibration.Default.TextRegister_11.Text = toASCII(Registers[11]);
            FormCalibration.Default.TextRegister_12.Text = toASCII(Registers[12]);
            FormCalibration.Default.TextRegister_13.Text = toASCII(Registers[13]);
            FormCalibration.Default.TextRegister_14.Text = "00";
            FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();
			
            // Same folded checksum over bytes 0–14, stored in byte 15.
            TempMicroPAQRegister = 0;
			
            for (i = 0; i <= 14; i++)
			{
				TempMicroPAQRegister += MicroPAQRegister[i];
				if (TempMicroPAQRegister > 0xFF)
				{
					TempMicroPAQRegister -= 0xFF;
				}
			}
            MicroPAQRegister[15] = (sbyte)(0xFF - TempMicroPAQRegister);
			
            // Arms the correction step once.
            TestFirstTime = true;

            return functionReturnValue;
		}
		
		/// <summary>
		/// Second step. From the output currents measured at the top and bottom of the range, it
		/// infers the actual reference current and zero resistance. It then moves the reference and
		/// zero DACs by the difference and sets the linearisation byte in register 14. It needs the
		/// state a successful CalculateType_x left behind.
		/// </summary>
		public static bool CalculateCorrXTR108Register(string AtMaxTemp, string AtMinTemp )
		{
			bool functionReturnValue =false;
			float iexc0;
			float IrefValue;
			float iexc;
			string HexStringReg = null;
			int TempMicroPAQRegister = 0;
			int k = 0;
			bool CalMeasVisible = false;
			string bMsg = null;

            // Marks the factory form's stored-array labels as new until
            // CalculateLinCorrXTR108Register saves the measurement.
            FormFacoryCalibrationMicroPAQ.Default.LabelLowCurrentArray.Text = "NEW";
            FormFacoryCalibrationMicroPAQ.Default.LabelHighCurrentArray.Text = "NEW";
            FormFacoryCalibrationMicroPAQ.Default.LabelLinCurrentArray.Text = "NEW";

            // Runs only once after each calculation; a second call returns false with status STOP.
            if (!TestFirstTime)
            {
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    MessageBox.Show("Two calls direct after each other is not allowed Go back to Start");
                }

                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";

                return functionReturnValue;
            }

            // The edCal strings are cleared so that readings from an earlier run are not reused.
            functionReturnValue = true;
            edCalMeasMaxTemp = "";
			edCalMeasMinTemp = "";

            // Both arguments empty means the form text boxes are read, and both must be filled.
            // Otherwise the strings must be at least 6 and 5 characters long (e.g. "20.013" and
            // "4.002"), and shorter input fails. If only one argument is empty, the length test
            // applies, and a null one throws at Length.
            if (string.IsNullOrEmpty(AtMaxTemp) && string.IsNullOrEmpty(AtMinTemp))
            {
				edCalMeasMaxTemp = FormCalibration.Default.TextBoxAtMaxCurrent.Text;
				edCalMeasMinTemp = FormCalibration.Default.TextBoxAtMinCurrent.Text;
				CalMeasVisible = true;
                if (string.IsNullOrEmpty(edCalMeasMaxTemp) || string.IsNullOrEmpty(edCalMeasMinTemp))
                {
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        Interaction.MsgBox("Fill in the measured Values Reg Max = " + edCalMeasMaxTemp + " Min = " + edCalMeasMinTemp, MsgBoxStyle.Critical, null);
                    }

                    functionReturnValue = false;
                    FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";

                    return functionReturnValue;
                }
            }
            else if (AtMaxTemp.Length >= 6 && AtMinTemp.Length >= 5)
            {
				edCalMeasMaxTemp = AtMaxTemp;
				edCalMeasMinTemp = AtMinTemp;
				CalMeasVisible = false;
			}
			else
			{
                bMsg = "To short Instring Maxtemp =" + Conversion.Str(AtMaxTemp.Length) + " and MinTemp =" + Conversion.Str(AtMinTemp.Length);
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox(bMsg, MsgBoxStyle.Critical, null);
                }
                functionReturnValue = false;
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";

                return functionReturnValue;
            }

            // Commas become points so that Val reads the whole number.
            edCalMeasMaxTemp = edCalMeasMaxTemp.Replace(",", ".");
            edCalMeasMinTemp = edCalMeasMinTemp.Replace(",", ".");
            FormFacoryCalibrationMicroPAQ.Default.LabelLowCurrent.Text = edCalMeasMinTemp;
            FormFacoryCalibrationMicroPAQ.Default.LabelHighCurrent.Text = edCalMeasMaxTemp;
            
            // HighCurrent_2 is cleared here, so the linearisation step must supply a fresh second
            // reading.
            ModuleMicoPAQ.PresentMeasure.HighCurrent = 0;
            ModuleMicoPAQ.PresentMeasure.HighCurrent_2 = 0;
            ModuleMicoPAQ.PresentMeasure.LowCurrent = 0;

            // Stored as thousandths in 16 bits: "20.013" → 20013. Values of 65.536 or more wrap
            // around.
            ModuleMicoPAQ.PresentMeasure.HighCurrent = Convert.ToInt32(((int)Math.Round(Convert.ToDouble(Conversion.Val(edCalMeasMaxTemp) * 1000.0D))) & 0xFFFF);
            ModuleMicoPAQ.PresentMeasure.LowCurrent = Convert.ToInt32(((int)Math.Round(Convert.ToDouble(Conversion.Val(edCalMeasMinTemp) * 1000.0D))) & 0xFFFF);

			// Here iexc is the gain factor A of the current gain index. It is read from Registers
			// when the form supplied the readings, and from the byte image otherwise.
			if (CalMeasVisible)
			{
                iexc = A[Registers[6] & 0x7];
			}
            else
            {
                iexc = A[MicroPAQRegister[6] & 0x7];
			}
			
            // IrefValue is the reference current the present DAC codes give. iexc0 recomputes the
            // intended zero current the same way the calculation did, since iMinTemp × 50 =
            // 4.0/1000.
            IrefValue = Iref(Registers[11], Registers[10], Vref / ResRset);
            iexc0 = (float)(iMinTemp * 50.0F - 50.0F * A[PGAGain] * IrefValue * (RTDMin - RZ[RzChosen]) / ResRvi);
			
            // The span model here is ΔIout = 50·A·Iref·ΔR/ResRvi. IArefAdj solves it for the
            // reference current that explains the measured span between the two readings.
            IAref = IArefAdj((float)(Conversion.Val(edCalMeasMaxTemp) / 1000.0D), (float)(Conversion.Val(edCalMeasMinTemp) / 1000.0D), ResRvi, iexc, RTDMax, RTDMin);
            // dRz is the resistance offset that explains the gap between the intended and measured
            // low-end current at IAref. RAz = RTDMin + dRz is the corrected zero resistance shown
            // as Rcorr.
            dRz = RzAdj(iexc0, (float)(Conversion.Val(edCalMeasMinTemp) / 1000.0D), ResRvi, iexc, IAref);
            RAz = RTDMin + dRz;
            FormCalibration.Default.LabelRCorr.Text = "Rcorr= " + Strings.Format(RAz, "##0.0000") + " ohm";
            // Linearisation recomputed with the corrected zero in place of RZ.
            GAlin = (float)FindGLin(bv, RTDMax, RTDMin, RAz);
            // IBref is the reference current that would give the wanted span (end points over
            // 1000) once the GAlin linearisation factor is included.
            IBref = (float)IBrefAdj((float)(Conversion.Val(txtVIMaxTemp) / 1000.0D), (float)(Conversion.Val(txtVIMinTemp) / 1000.0D), GAlin, RTDMax, RTDMin, RAz, ResRvi, iexc);
            // Adds both deviations of the present reference current: the one from the plain span
            // fit and the one from the linearised fit.
            dIref = IrefValue - IAref + (IrefValue - IBref);
            try
            {
                // One fine step of register 10 is Iset/1024, and 1024·dIref·ResRset/Vref equals
                // 1024·dIref/Iset. So a dIref of Iset/512 adds 2 to the fine code.
                Registers[10] = (int)(Registers[10] + 1024 * dIref * ResRset / Vref);
            }
            catch (Exception)
            {
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    MessageBox.Show("Error in CalculateCorrXTR108Register 1");
                }
            }

            // A fine code outside −127..127 does not fit a signed byte, so coarse and fine are
            // recomputed from the target current IrefValue + dIref.
            if (Registers[10] < -127 || Registers[10] >= 128)
            {
                CalculateRefDACs((float)(IrefValue + dIref), (float)(Vref / ResRset));
            }
            // After that recompute, the fine code stays small unless the coarse code hit its
            // clamp. Above 128 the gain index therefore rises by one, which doubles A, and the
            // reference target is halved to keep A × Iref the same.
            if (Registers[10] > 128)
            {
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
                Registers[6] = Registers[6] + 1;
                MicroPAQRegister[6] = Registers[6];
                FormCalibration.Default.TextRegister_6.Text = toASCII(Registers[6]);
                iexc = A[Registers[6] & 0x7];
                CalculateRefDACs((float)((IrefValue + dIref) / 2.0F), (float)(Vref / ResRset));
            }
            // The mirror case: a lower gain index halves A, so the reference current is doubled
            // to keep the product the same.
            if (Registers[10] < -127)
            {
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
                Registers[6] = Registers[6] - 1;
                MicroPAQRegister[6] = Registers[6];
                FormCalibration.Default.TextRegister_6.Text = toASCII(Registers[6]);
                iexc = A[Registers[6] & 0x7]; 
                CalculateRefDACs((float)((IrefValue + dIref) * 2.0F), (float)(Vref / ResRset));
            }

            // Zero-current error that remains after the new reference IBref and the corrected zero
            // RAz are taken into account.
            dIzero = (float)(Conversion.Val(txtVIMinTemp) / 1000.0D - iexc0 - 50.0F * iexc * IBref * (RTDMin - RAz) / ResRvi);

            try
            {
                // The fine zero step is IzPgm/64 with IzPgm = 5.9649997/(8·ResRvi), so
                // 512·dIzero·ResRvi/5.9649997 is dIzero expressed in fine steps.
                Registers[12] = (int)(Registers[12] + 512 * dIzero * ResRvi / 5.9649997F);
            }
            catch (Exception)
            {
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    MessageBox.Show("Error in CalculateCorrXTR108Register 1");
                }
            }

            // An out-of-range fine zero code triggers a recompute of both zero codes for iexc0 +
            // dIzero.
            if (Registers[12] < -127 || Registers[12] >= 128)
            {
                Registers[13] = HighIzeroDAC(iexc0 + dIzero, (float)(5.9649997F / (8L * ResRvi)));
                Registers[12] = LowIzeroDAC(iexc0 + dIzero, (float)(5.9649997F / (8L * ResRvi)), Registers[13]);
            }

            // Register 14 = 16·GAlin·R, truncated and capped at 255. GAlin = 4.5e−4 gives 159 with
            // 22100 Ω and 113 with the cryo 15800 Ω. Negative results are not clamped and become
            // their low byte in toASCII.
            if (TYPE == STATIC_ZERO_CRYO)
            {
                Registers[14] = (int)(16f * GAlin * ResLinCryo);
            }
			else
			{
                Registers[14] = (int)(16f * GAlin * ResRlin);
			}
            if (Registers[14] > 255)
			{
                Registers[14] = 255;
			}

            // Only bytes 10–14 are refreshed here; byte 6 was already updated above if the gain
            // changed.
            HexStringReg = toASCII(Registers[10]);
            MicroPAQRegister[10] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[11]);
            MicroPAQRegister[11] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[12]);
            MicroPAQRegister[12] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[13]);
            MicroPAQRegister[13] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            HexStringReg = toASCII(Registers[14]);
            MicroPAQRegister[14] = int.Parse(HexStringReg, System.Globalization.NumberStyles.HexNumber);
            
            FormCalibration.Default.TextRegister_10.Text = toASCII(Registers[10]);
            FormCalibration.Default.TextRegister_11.Text = toASCII(Registers[11]);
            FormCalibration.Default.TextRegister_12.Text = toASCII(Registers[12]);
            FormCalibration.Default.TextRegister_13.Text = toASCII(Registers[13]);
            FormCalibration.Default.TextRegister_14.Text = toASCII(Registers[14]);
            FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();

			
            // The checksum is recomputed over the corrected bytes.
            TempMicroPAQRegister = 0;
			
            for (k = 0; k <= 14; k++)
			{
				TempMicroPAQRegister += MicroPAQRegister[k];
				if (TempMicroPAQRegister > 0xFF)
				{
					TempMicroPAQRegister -= 0xFF;
				}
			}
            MicroPAQRegister[15] = (sbyte)(0xFF - TempMicroPAQRegister);

            // Disarms this method until the next calculation.
            TestFirstTime = false;
            return functionReturnValue;
		}

        /// <summary>
        /// Third step. From a second reading of the top output current, it derives the
        /// linearisation coefficient the device actually needs and rewrites register 14. It also
        /// saves the three current readings in ModuleMicoPAQ.MeasureArray under the current range,
        /// gain and span indexes, taking any missing ones from the factory form.
        /// </summary>
        public static bool CalculateLinCorrXTR108Register(string UpperRangeLin)
        {
            bool functionReturnValue = false;
            double i = 0;
            double iLin = 0;
            double iMax = 0;
            double iLin_2 = 0;
            string BMeasureArray = null;
            int k = 0;
            int TempMicroPAQRegister = 0;
            int IndexComma = 0;
            string tmpBox = null;
            string bMsg = null;

            functionReturnValue = true;

            // Empty argument: the form box is read and the status is set to STOP. A non-empty
            // argument must be at least 6 characters long.
            if (string.IsNullOrEmpty(UpperRangeLin))
            {
                txtPostCalCorrection = FormCalibration.Default.TextBoxATMaxCurrentSecond.Text;
                ModuleMicoPAQ.PresentMeasure.HighCurrent_2 = Convert.ToInt32(((int)Math.Round(Conversion.Val(DecimalInStringToPoint(txtPostCalCorrection)) * 1000.0D)) & 0xFFFF);
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
            }
            else if (UpperRangeLin.Length >= 6)
            {
                // Only the first comma is replaced by a point: "20,013" → "20.013".
                tmpBox = UpperRangeLin;
                IndexComma = tmpBox.IndexOf(",") + 1;
                if (Convert.ToInt32(IndexComma) != 0)
                {
                    tmpBox = tmpBox.Substring(0, Convert.ToInt32(IndexComma) - 1) + "." + tmpBox.Substring(Convert.ToInt32(IndexComma) + 1 - 1);
                }
                txtPostCalCorrection = tmpBox;
                ModuleMicoPAQ.PresentMeasure.HighCurrent_2 = Convert.ToInt32(((int)Math.Round(Convert.ToDouble(Conversion.Val(txtPostCalCorrection) * 1000.0D))) & 0xFFFF);
            }
            else
            {
                // Too-short input returns false with status STOP before anything is stored.
                functionReturnValue = false;
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox("The Length off UpperRangeLin is not >= 6, Value =" + Conversion.Str(UpperRangeLin.Length), MsgBoxStyle.Critical, null);
                }
                return functionReturnValue;
            }

            // && binds more loosely than |, so the message appears when any of the three readings
            // is 0 and messages are enabled.
            if (ModuleMicoPAQ.PresentMeasure.HighCurrent == 0 | ModuleMicoPAQ.PresentMeasure.HighCurrent_2 == 0 | ModuleMicoPAQ.PresentMeasure.LowCurrent == 0 && FormCalibrationControl.Default.CheckBoxMessage.Checked)
            {
                MessageBox.Show("Missing value from presentmeasure");
            }

            // Saves the readings at the current RangeIndex, GainIndex and SpannIndex, then shows
            // them on the factory form.
            ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex] = ModuleMicoPAQ.PresentMeasure;
            FormFacoryCalibrationMicroPAQ.Default.LabelLowCurrentArray.Text = ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].LowCurrent.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelHighCurrentArray.Text = ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelLinCurrentArray.Text = ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent_2.ToString();

            FormFacoryCalibrationMicroPAQ.Default.LabelMyRangeIndex.Text = "R= " + ModuleMicoPAQ.RangeIndex.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelMyGainIndex.Text = "G= " + ModuleMicoPAQ.GainIndex.ToString();
            FormFacoryCalibrationMicroPAQ.Default.LabelMySpannIndex.Text = "S= " + ModuleMicoPAQ.SpannIndex.ToString();


            // Any stored reading that is still 0 is taken from the matching factory form box in
            // thousandths, with a message and status STOP.
            if (ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].LowCurrent == 0)
            {
                BMeasureArray = DecimalInStringToPoint(FormFacoryCalibrationMicroPAQ.Default.TextBoxLowerRange.Text);
                ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].LowCurrent = Convert.ToInt32(((int)Math.Round(Conversion.Val(BMeasureArray) * 1000d)) & 0xFFFF);
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox("Missing value in CalculateLinCorr", MsgBoxStyle.Critical, null);
                }
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
            }
            if (ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent == 0)
            {
                BMeasureArray = DecimalInStringToPoint(FormFacoryCalibrationMicroPAQ.Default.TextBoxUpperRange.Text);
                ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent = Convert.ToInt32(((int)Math.Round(Conversion.Val(BMeasureArray) * 1000d)) & 0xFFFF);
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox("Missing value in CalculateLinCorr", MsgBoxStyle.Critical, null);
                }
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
            }
            if (ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent_2 == 0)
            {
                BMeasureArray = DecimalInStringToPoint(FormFacoryCalibrationMicroPAQ.Default.TextBoxUpperRangeLin.Text);
                ModuleMicoPAQ.MeasureArray[ModuleMicoPAQ.RangeIndex, ModuleMicoPAQ.GainIndex, ModuleMicoPAQ.SpannIndex].HighCurrent_2 = Convert.ToInt32(((int)Math.Round(Conversion.Val(BMeasureArray) * 1000d)) & 0xFFFF);
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox("Missing value in CalculateLinCorr", MsgBoxStyle.Critical, null);
                }
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
            }

            // txtPostCalCorrection is empty when the form box was empty; in that case nothing is
            // computed.
            if (string.IsNullOrEmpty(txtPostCalCorrection))
            {
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                {
                    Interaction.MsgBox("Fill in the measured Values Lin", MsgBoxStyle.Critical, null);
                }
                functionReturnValue = false;
                FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "STOP";
                return functionReturnValue;
            }

            bMsg = txtPostCalCorrection;
            bMsg = bMsg.Replace(",", ".");
            txtPostCalCorrection = bMsg;
            FormFacoryCalibrationMicroPAQ.Default.LabelUpperRangeCurrent.Text = txtPostCalCorrection;
            // iMax − iMinTemp·50 is the measured span S.
            iMax = Conversion.Val(txtPostCalCorrection) / 1000d;
            // The span that IBref and the present gain predict across RTDMax − RTDMin, without
            // linearisation.
            i = IBref * A[PGAGain] * 50f * (RTDMax - RTDMin) / ResRvi;
            // iLin is the coefficient g that satisfies S·(1 − g·(RTDMax − RAz)) = i, i.e. the
            // linearisation the measured span implies.
            iLin = (Convert.ToDouble(Convert.ToSingle(iMax) - iMinTemp * 50F) - Convert.ToDouble(i)) / ((RTDMax - RAz) * (Convert.ToSingle(iMax) - iMinTemp * 50f));
            // iLin_2 = GAlin²/iLin scales GAlin by the ratio GAlin/iLin.
            iLin_2 = GAlin / Convert.ToSingle(iLin) * GAlin;
            // Same register 14 formula as the correction step: 16 × coefficient × resistor,
            // truncated and capped at 255.
            if (TYPE == STATIC_ZERO_CRYO)
            {
                Registers[14] = (int)(16d * iLin_2 * ResLinCryo);
            }
            else
            {
                Registers[14] = (int)(16d * iLin_2 * ResRlin);
            }

            if (Registers[14] > 255)
            {
                Registers[14] = 255;
            }

            // Only byte 14 changes, so the checksum is recomputed over the updated image.
            BMeasureArray = toASCII(Registers[14]);
            MicroPAQRegister[14] = int.Parse(BMeasureArray, System.Globalization.NumberStyles.HexNumber);
            FormCalibration.Default.TextRegister_14.Text = toASCII(Registers[14]);
            FormCalibration.Default.TextRegister_15.Text = ModuleMicoPAQ.ReCalculateChecksum();

            TempMicroPAQRegister = 0;
            for (k = 0; k <= 14; k++)
            {
                TempMicroPAQRegister += MicroPAQRegister[k];
                if (TempMicroPAQRegister > 0xFF)
                {
                    TempMicroPAQRegister -= 0xFF;
                }
            }

            MicroPAQRegister[15] = (sbyte)(0xFF - TempMicroPAQRegister);

            // READY marks the end of the three-step sequence.
            FormFacoryCalibrationMicroPAQ.Default.LabelMeasuringStatus.Text = "READY";
            return functionReturnValue;
        }

        /// <summary>
        /// Bow of the mid-point resistance relative to the span: 0 when Rmid lies on the straight
        /// line between the ends, positive when above it. For −50..850 °C: (247.09 − 235.39)/310.17
        /// ≈ 0.0377. Rmax equal to Rmin divides by zero.
        /// </summary>
        public static float FindBV(float Rmin, float Rmax, float Rmid)
        {
            return (Rmid - (Rmax + Rmin) / 2f) / (Rmax - Rmin);
        }

        /// <summary>
        /// Linearisation coefficient from the bow and the zero resistance; it returns 0 when bv is
        /// 0. For bv 0.0377, Rmax 390.48, Rmin 80.31 and RZ 80.31 it gives about 0.0754/166.8 ≈
        /// 4.5e−4.
        /// </summary>
        public static float FindGLin(float bv, float Rmax, float Rmin, float RZ)
        {
            return (float)(2.0D * bv / ((0.5D + bv) * Rmax - (0.5D - bv) * Rmin - 2.0D * bv * RZ));
        }

        /// <summary>
        /// Tries k = 0 to 6 and returns the first index whose excitation current lies within
        /// 1.75·Iset of 5·Iset, i.e. 3.25–6.75·Iset. That band lies inside what Iref can reach with
        /// coarse codes −128..127 (3.0 to about 6.98·Iset). If no index fits, the loop ends with k
        /// = 7.
        /// </summary>
        public static int CalculatePGAGain(float Vmax, float Vmin, float Glin, float Rmax, float Rmin, float RZ, float Iset)
        {
            int k = 0;
            float iexc = 0;

            for (k = 0; k <= 6; k++)
            {
                iexc = calculateIexc(Vmax, Vmin, Glin, Rmax, Rmin, RZ, A[k]);
                // Example for −50..850 °C: k = 0 gives about 9.0e−4, above 6.75·Iset ≈ 6.65e−4,
                // while k = 1 gives about 4.5e−4, which is accepted.
                if (Math.Abs(iexc - 5.0F * Iset) < 1.75 * Iset)
                {
                    break;
                }
            }
            return k;
        }

        /// <summary>
        /// Excitation current for gain factor A that maps Rmin..Rmax onto Vmin..Vmax after
        /// linearisation. Doubling A halves the result.
        /// </summary>
        public static float calculateIexc(float Vmax, float Vmin, float Glin, float Rmax, float Rmin, float RZ, float A)
        {
            return ((Vmax - Vmin) * (1.0F - Glin * (Rmax - RZ))) / (A * (Rmax - Rmin));
        }

		/// <summary>
		/// Reference current for a pair of DAC codes, in steps of Iset/64 and Iset/1024 around
		/// 5·Iset. Coarse −32 with fine 0 gives 4.5·Iset.
		/// </summary>
		public static float Iref(int Coarse, int Fine, float Iset)
		{
			return Iset * (5 + Coarse / 64.0F + Fine / 1024.0F);
        }

		/// <summary>
		/// Coarse code: the nearest whole number of Iset/64 steps away from 5·Iset, clamped to
		/// −128..127. Example: 4.5·Iset → 64·(−0.5) = −32.
		/// </summary>
		private static int HighIrefDAC(float Iref, float Iset)
		{
			int temp = 0;
			float iref0 = 5.0F * Iset;
			float Irefchange = Iref - iref0;
			// Convert.ToInt16 rounds halves to even, and it throws for values beyond the Int16
			// range before the clamp below is reached.
			temp = Convert.ToInt16( (64.0F * Irefchange) / Iset);
			
            if (temp < -128)
			{
				temp = -128;
			}
			else if (temp > 127)
			{
				temp = 127;
			}
            return temp;
		}

        /// <summary>
        /// Fine code for what the coarse code leaves, in Iset/1024 steps. With an unclamped coarse
        /// code the remainder is at most Iset/128, so |fine| ≤ 8. There is no clamp here.
        /// </summary>
        private static int LowIrefDAC(float Iref, int Coarse, float Iset)
		{
			int temp = 0;
			float iref_high = (Coarse * Iset) / 64.0F;
			float Irefchange = Iref - (5.0F * Iset) - iref_high;
            temp = Convert.ToInt16((1024.0F * Irefchange) / Iset);

			return temp;
		}
		
		/// <summary>
		/// Order matters: the fine code is computed from the coarse code just stored.
		/// </summary>
		public static void CalculateRefDACs(float Iref, float Iset)
		{
            Registers[11] = HighIrefDAC(Iref, Iset);
            Registers[10] = LowIrefDAC(Iref, Registers[11], Iset);
		}
		
        /// <summary>
        /// Zero current for a pair of codes, in steps of IzPgm/4 and IzPgm/64 around 35·IzPgm.
        /// Coarse −4 with fine 0 gives 34·IzPgm.
        /// </summary>
        public static float Izero(int Coarse, int Fine, float IzPgm)
        {
            return IzPgm * (35 + Coarse / 4.0F + Fine / 64.0F);
        }

        /// <summary>
        /// Coarse zero code: the nearest whole number of IzPgm/4 steps away from 35·IzPgm, clamped
        /// to −128..127, which gives a reachable range of 3 to 66.75·IzPgm.
        /// </summary>
        public static int HighIzeroDAC(float Izero, float IzPgm)
        {
            int temp = 0;

            float iz0 = 35.0F * IzPgm;
            float Izerochange = Izero - iz0;
            temp = Convert.ToInt16( (4.0F * Izerochange) / IzPgm);
            if (temp < -128)
            {
                temp = -128;
            }
            else if (temp > 127)
            {
                temp = 127;
            }
            return temp;
        }

        /// <summary>
        /// Fine zero code for the remainder, in IzPgm/64 steps. While the coarse code is not
        /// clamped, |fine| ≤ 8; there is no clamp here.
        /// </summary>
        public static int LowIzeroDAC(float Izero, float IzPgm, int HighDac)
        {
            int temp = 0;
            float iz0 = IzPgm * HighDac / 4.0F;
            float Izerochange = Izero - (35.0F * IzPgm) - iz0;
            temp = Convert.ToInt16( (Izerochange * 64.0F) / IzPgm);

            return temp;
        }

        /// <summary>
        /// Refreshes iMaxTemp and vMaxTemp from the max string when that string is not blank.
        /// </summary>
        private static void txtVIMaxTemp_Validate(bool Cancel)
        {
            if (!string.IsNullOrEmpty(txtVIMaxTemp.Trim()))
            {
                // The min string is checked against 2.2–28.5 first. Outside that range it is set
                // to "20.0" and the method returns without recomputing anything.
                if (Conversion.Val(txtVIMinTemp) < 2.2d | Conversion.Val(txtVIMinTemp) > 28.5d)
                {
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("out of range");
                    }
                    txtVIMinTemp = "20.0";
                    return;
                }

                // Double.Parse follows the current culture, unlike Val, and throws on text it
                // cannot read.
                iMaxTemp = (float)(Double.Parse(txtVIMaxTemp) / 50000d);
                vMaxTemp = iMaxTemp * ResRvi;
            }
        }

        /// <summary>
        /// Callendar–Van Dusen resistance using the static AK, BK and CK. With base 100: 0 °C →
        /// 100, 850 °C → 390.48, −50 °C → 80.31 Ω.
        /// </summary>
        public static double Rtd(float Temp, float RTD_Base)
        {
            double functionReturnValue = 0;

            // Temperatures are clamped to −200..850 °C before the formula, so values beyond either
            // end give the end resistance.
            if (Temp < -200f)
            {
                Temp = -200f;
            }
            else if (Temp > 850f)
            {
                Temp = 850f;
            }
            // The C term applies only below 0 °C.
            if (Temp < 0f)
            {
                functionReturnValue = RTD_Base * (1f + AK * Temp + BK * Math.Pow((double)Temp, 2D) + CK * (Temp - 100f) * Math.Pow((double)Temp, 3D));
            }
            else
            {
                functionReturnValue = RTD_Base * (1f + AK * Temp + BK * Math.Pow((double)Temp, 2D));
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Reference current that the end currents IMax and Imin imply, from ΔIout =
        /// 50·A·Iref·ΔR/Rvi; here A is the gain factor.
        /// </summary>
        public static float IArefAdj(float IMax, float Imin, long Rvi, float A, float Rmax, float Rmin)
        {
            return (float)((IMax - Imin) * Rvi / (50f * A * (Rmax - Rmin)));
        }

        /// <summary>
        /// Resistance offset that a zero-current error of Izero − Imin represents at reference
        /// current IrefAdj and gain factor A. The caller adds it to RTDMin.
        /// </summary>
        public static float RzAdj(float Izero, float Imin, long Rvi, float A, float IrefAdj)
        {
            return (float)((Izero - Imin) * Rvi / (50f * A * IrefAdj));
        }

        /// <summary>
        /// Like IArefAdj, but with the linearisation factor (1 − Glin·(Rmax − RzA)) included, so it
        /// is calculateIexc solved for the given end currents.
        /// </summary>
        public static float IBrefAdj(float IMax, float Imin, float Glin, float Rmax, float Rmin, float RzA, long Rvi, float A)
        {
            return (float)((IMax - Imin) * (1f - Glin * (Rmax - RzA)) * Rvi / (50f * A * (Rmax - Rmin)));
        }

        /// <summary>
        /// Returns the index 1–5 whose RZ lies nearest Rmin; index 0 is never considered. Example
        /// with the static table: Rmin 95 Ω → index 2 (90.19 Ω).
        /// </summary>
        public static int FindClosestRZ(float[] RZ, float Rmin)
        {
            int FindClosestRZ = 0;

            int i = 0;
            int Index = 0;

            // Starting at 1 with a strict comparison means ties keep the lower index.
            Index = 1;
            for (i = 1; i <= 5; i++)
            {
                if (Math.Abs(RZ[i] - Rmin) < Math.Abs(RZ[Index] - Rmin))
                {
                    Index = i;
                }
            }

            FindClosestRZ = Index;

            // Warns when another index holds the same RZ value but different FindRes coefficients,
            // since the choice between them would then change the curve.
            for (i = 1; i <= 5; i++)
            {
                if (i != FindClosestRZ)
                {
                    if (RZ[i] == RZ[FindClosestRZ])
                    {
                        if (FindRes_a[i - 1] != FindRes_a[FindClosestRZ - 1] || FindRes_b[i - 1] != FindRes_b[FindClosestRZ - 1] || FindRes_c[i - 1] != FindRes_c[FindClosestRZ - 1])
                        {
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                MessageBox.Show("You need to choose a fixed RTD range.");
                            }
                        }
                    }
                }
            }

            return FindClosestRZ;
        }

		/// <summary>
		/// Returns two uppercase hex digits of the low byte: −28 → 228 → "E4", and 5 → "05".
		/// </summary>
		public static string toASCII(int value)
		{
			string functionReturnValue = null;
            string s = null;
            string s2 = null;

			try
			{
				// Masking with 255 makes negative codes non-negative first, so both digit
				// positions stay within 0–15.
				value = value & UNDEFINED;
				// value/16 is integer division, giving the high digit; value % 16 gives the low
				// digit.
				s = hexdigits.Substring(Microsoft.VisualBasic.Conversion.Int(1 + value / 16) - 1, 1);
				s2 = Convert.ToString(s.ToString() + hexdigits.Substring(1 + value % 16 - 1, 1));

				functionReturnValue = s2;
			}
			catch
			{
				// On an exception, the catch appends to the Err source and raises the same error
				// number again.
				Information.Err().Source = Information.Err().Source + "\nGlobals:toASCII";
				Information.Err().Raise(Information.Err().Number);
			}

			return functionReturnValue;
		}

	}
}
