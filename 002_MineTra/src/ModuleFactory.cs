/*
 * Holds the factory parameter definitions as static PM_Int32, PM_Int16, PM_Byte and PM_String
 * objects, one per parameter code, grouped in blocks: P0000 device identity, P0200 input module
 * calibration, P0400 output module calibration, P0600 setpoints, and the P9xxx system and software
 * blocks. Factory_Parameter_Block has one slot for each P00, P02, P04 and P06 code, so the values
 * read from a device can sit in DEVICE_Factory_Parameter_BLock beside these defaults. The three
 * Check methods decide whether the type, holder and access texts of an entry are known.
 * StringChecksum gives the character sum of a text parameter.
 */
using Microsoft.VisualBasic;

namespace MineTra
{
	/// <summary>
	/// Default table of factory parameters, the factory sibling of ModuleUser. Each block starts
	/// with a checksum entry and then a count entry, followed by the parameters it covers. The
	/// fields after the code are description, type text, target module (IPM or OPM), access level,
	/// initial value and unit. For strings, the last field is the length, and the default is that
	/// many spaces. Numeric entries start at the all-ones "unset" value, like ModuleUser.
	/// </summary>
	internal sealed class ModuleFactory
	{
		/// <summary>
		/// Copy of the factory parameters held in the device (P0000 to P0005, P0200 to P0249,
		/// P0400 to P0423 and P0600 to P0605), filled by ModuleCalibration.CoopyFactoryPMToBlock.
		/// </summary>
		public struct Factory_Parameter_Block
		{
			/// <summary>
			/// Slots follow the same grouping and order as the default fields below, and each slot
			/// uses the same PM type as the default with the same code.
			/// </summary>
			public PM_Int32 PC_P0000;
			public PM_Int16 PC_P0001;
			public PM_String PC_P0002;
			public PM_String PC_P0003;
			public PM_String PC_P0004;
			public PM_String PC_P0005;
			/// <summary>
			/// P0200 to P0249 are the input module block: its checksum, count, version and identity
			/// strings, then the reference and calibration values taken at the four temperature
			/// points.
			/// </summary>
			public PM_Int32 PC_P0200;
			public PM_Int16 PC_P0201;
			public PM_Int16 PC_P0202;
			public PM_String PC_P0203;
			public PM_String PC_P0204;
			public PM_String PC_P0205;
			public PM_String PC_P0206;
			public PM_Byte PC_P0207;
			public PM_Int32 PC_P0208;
			public PM_Int32 PC_P0209;
			public PM_Int32 PC_P0210;
			public PM_Int32 PC_P0211;
			public PM_Int32 PC_P0212;
			public PM_Int32 PC_P0213;
			public PM_Int32 PC_P0214;
			public PM_Int32 PC_P0215;
			/// <summary>
			/// The odd codes P0217, P0219 and P0221 come before the even codes P0216 to P0222, so
			/// the calibrated points stay together and are followed by the raw points, as in the
			/// default list.
			/// </summary>
			public PM_Int32 PC_P0217;
			public PM_Int32 PC_P0219;
			public PM_Int32 PC_P0221;
			public PM_Int32 PC_P0216;
			public PM_Int32 PC_P0218;
			public PM_Int32 PC_P0220;
			public PM_Int32 PC_P0222;
			public PM_Int32 PC_P0223;
			public PM_Int32 PC_P0224;
			public PM_Int32 PC_P0225;
			public PM_Int32 PC_P0226;
			public PM_Int32 PC_P0228;
			public PM_Int32 PC_P0230;
			public PM_Int32 PC_P0232;
			public PM_Int32 PC_P0227;
			public PM_Int32 PC_P0229;
			public PM_Int32 PC_P0231;
			public PM_Int32 PC_P0233;
			public PM_Int32 PC_P0234;
			public PM_Int32 PC_P0235;
			public PM_Int32 PC_P0236;
			public PM_Int32 PC_P0237;
			public PM_Int32 PC_P0239;
			public PM_Int32 PC_P0241;
			public PM_Int32 PC_P0243;
			public PM_Int32 PC_P0238;
			public PM_Int32 PC_P0240;
			public PM_Int32 PC_P0242;
			public PM_Int32 PC_P0244;
			public PM_Int32 PC_P0245;
			public PM_Int32 PC_P0246;
			public PM_Int32 PC_P0247;
			/// <summary>
			/// P0248 and P0249 close the input block after the slope values, although they are
			/// strings like P0203 to P0206.
			/// </summary>
			public PM_String PC_P0248;
			public PM_String PC_P0249;
			/// <summary>
			/// P0400 to P0423 are the output module block. P0419 is a byte, like P0207 in the input
			/// block, and the DAC trims sit between the calibration values 9 and 10.
			/// </summary>
			public PM_Int32 PC_P0400;
			public PM_Int16 PC_P0401;
			public PM_Int16 PC_P0402;
			public PM_String PC_P0403;
			public PM_String PC_P0404;
			public PM_String PC_P0405;
			public PM_String PC_P0406;
			public PM_Int32 PC_P0407;
			public PM_Int32 PC_P0408;
			public PM_Int32 PC_P0409;
			public PM_Int32 PC_P0410;
			public PM_Int32 PC_P0411;
			public PM_Int32 PC_P0412;
			public PM_Int32 PC_P0413;
			public PM_Int32 PC_P0414;
			public PM_Int32 PC_P0415;
			public PM_Int32 PC_P0416;
			public PM_Int32 PC_P0417;
			public PM_Int32 PC_P0418;
			public PM_Byte PC_P0419;
			public PM_String PC_P0420;
			public PM_Int32 PC_P0421;
			public PM_Int32 PC_P0422;
			public PM_Int32 PC_P0423;
			/// <summary>
			/// P0600 to P0605 are the setpoint block. The P9xxx codes below have defaults but no
			/// slot in this struct.
			/// </summary>
			public PM_Int32 PC_P0600;
			public PM_Int16 PC_P0601;
			public PM_Int32 PC_P0602;
			public PM_Int32 PC_P0603;
			public PM_Int32 PC_P0604;
			public PM_Int32 PC_P0605;
		}

		/// <summary>
		/// Because this is a struct held in a static field, a local copy of it is separate: a slot
		/// changed on the copy is not seen here until the copy is assigned back to this field.
		/// </summary>
		public static Factory_Parameter_Block DEVICE_Factory_Parameter_BLock;

		/// <summary>
		/// The type texts a parameter may be declared with.
		/// </summary>
		public static bool CheckParameterType(string ParameterType)
		{
			// The match is exact and case sensitive, so "int32" or " Int32" gives false. A null
			// text also falls to the default branch and gives false. The two list types are
			// accepted even though no entry in this file uses them.
			switch (ParameterType)
			{
				case "Int32":
				case "Int16":
				case "Byte":
				case "String":
				case "Int32_List":
				case "Int16_List":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// A parameter lives either in the input module (IPM) or in the output module (OPM).
		/// </summary>
		public static bool CheckParameterHolder(string ParameterPlace)
		{
			// The comparison is exact and case sensitive; "ipm", null and an empty text all give
			// false.
			return ParameterPlace == "IPM" || ParameterPlace == "OPM";
		}

		/// <summary>
		/// The access levels: user parameters (ModuleUser) and factory parameters (this module).
		/// </summary>
		public static bool CheckParameterGroup(string ParameterGroup)
		{
			// The comparison is exact and case sensitive. Every entry in this file carries
			// "Factory", and null gives false.
			return ParameterGroup == "User" || ParameterGroup == "Factory";
		}

		/// <summary>
		/// Checksum of a text parameter: the sum of its character codes, the same byte sum the
		/// numeric parameters use. An empty or null string gives 0.
		/// </summary>
		public static uint StringChecksum(string InString)
		{
			uint result = 0;
			// A null string returns 0 here and never reaches the loop, so callers need no null
			// check of their own.
			if (InString == null)
			{
				return result;
			}
			// Example: "AB" gives 65 + 66 = 131. A 16-space default such as P0002 gives 16 × 32 =
			// 512, so an unset text parameter still adds to its checksum.
			foreach (char c in InString)
			{
				result += (uint)Strings.Asc(c);
			}
			return result;
		}

		/// <summary>
		/// The count includes the count entry itself: P0001 holds 5 because P0001 to P0005 are five
		/// parameters. The checksum entry is not counted. Each checksum entry starts at 0 rather
		/// than at the all-ones unset value that the data entries use.
		/// </summary>
		public static PM_Int32 PC_P0000 = new PM_Int32("P0000", "Chksum P0001-P0005", "Int32", "OPM", "Factory", 0u, "");
		public static PM_Int16 PC_P0001 = new PM_Int16("P0001", "No of Device PM:S", "Int16", "OPM", "Factory", 5, "");
		/// <summary>
		/// The default text has exactly as many spaces as the length argument, 16 here and 12 for
		/// the version, serial and VO texts.
		/// </summary>
		public static PM_String PC_P0002 = new PM_String("P0002", "Device type", "String", "OPM", "Factory", "                ", 16);
		public static PM_String PC_P0003 = new PM_String("P0003", "Device version", "String", "OPM", "Factory", "            ", 12);
		public static PM_String PC_P0004 = new PM_String("P0004", "Device serial number", "String", "OPM", "Factory", "            ", 12);
		public static PM_String PC_P0005 = new PM_String("P0005", "Device VO number", "String", "OPM", "Factory", "            ", 12);

		/// <summary>
		/// P0201 holds 49, covering P0201 to P0249. P0202 is a version number that starts at 0
		/// rather than at the unset value.
		/// </summary>
		public static PM_Int32 PC_P0200 = new PM_Int32("P0200", "Chksum P0201-P0249", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P0201 = new PM_Int16("P0201", "No of IPM Factory PM:s", "Int16", "IPM", "Factory", 49, "");
		public static PM_Int16 PC_P0202 = new PM_Int16("P0202", "IPM Factory PM version", "Int16", "IPM", "Factory", 0, "");
		public static PM_String PC_P0203 = new PM_String("P0203", "IPM Article number", "String", "IPM", "Factory", "                ", 16);
		public static PM_String PC_P0204 = new PM_String("P0204", "IPM HW version", "String", "IPM", "Factory", "            ", 12);
		public static PM_String PC_P0205 = new PM_String("P0205", "IPM Serial number", "String", "IPM", "Factory", "            ", 12);
		/// <summary>
		/// The date default and length are both 6, matching the six digits of YYMMDD.
		/// </summary>
		public static PM_String PC_P0206 = new PM_String("P0206", "Factory Calibration Date (YYMMDD)", "String", "IPM", "Factory", "      ", 6);
		/// <summary>
		/// A byte entry is unset at 255, the all-ones byte. Module220Global.CalibrationStation
		/// reads the station number from the registry, and that number is the value kept here and
		/// in P0419.
		/// </summary>
		public static PM_Byte PC_P0207 = new PM_Byte("P0207", "Calibration station", "Byte", "IPM", "Factory", 255, "");
		/// <summary>
		/// The four reference resistances at 85, 25, 0 and -40 °C are followed by three slopes, one
		/// for each neighbouring pair of points: 25 to 85, 0 to 25 and -40 to 0.
		/// </summary>
		public static PM_Int32 PC_P0208 = new PM_Int32("P0208", "Reference resistance @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "mR");
		public static PM_Int32 PC_P0209 = new PM_Int32("P0209", "Reference resistance @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "mR");
		public static PM_Int32 PC_P0210 = new PM_Int32("P0210", "Reference resistance @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "mR");
		public static PM_Int32 PC_P0211 = new PM_Int32("P0211", "Reference resistance @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "mR");
		public static PM_Int32 PC_P0212 = new PM_Int32("P0212", "Reference resistance slope 25 - 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0213 = new PM_Int32("P0213", "Reference resistance slope 0 - 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0214 = new PM_Int32("P0214", "Reference resistance slope -40 - 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		/// <summary>
		/// Each temperature point has a calibrated value and a raw value, and the raw values follow
		/// below in the same temperature order.
		/// </summary>
		public static PM_Int32 PC_P0215 = new PM_Int32("P0215", "Calibration point @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0217 = new PM_Int32("P0217", "Calibration point @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0219 = new PM_Int32("P0219", "Calibration point @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0221 = new PM_Int32("P0221", "Calibration point @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0216 = new PM_Int32("P0216", "Calibration point raw @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0218 = new PM_Int32("P0218", "Calibration point raw @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0220 = new PM_Int32("P0220", "Calibration point raw @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0222 = new PM_Int32("P0222", "Calibration point raw @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0223 = new PM_Int32("P0223", "Calibration slope 25 - 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0224 = new PM_Int32("P0224", "Calibration slope 0 - 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0225 = new PM_Int32("P0225", "Calibration slope -40 - 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		/// <summary>
		/// The 1 V and 100 mV references repeat the pattern of the calibration points: four values
		/// in uV, four raw values, then three slopes.
		/// </summary>
		public static PM_Int32 PC_P0226 = new PM_Int32("P0226", "1 V reference @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0228 = new PM_Int32("P0228", "1 V reference @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0230 = new PM_Int32("P0230", "1 V reference @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0232 = new PM_Int32("P0232", "1 V reference @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0227 = new PM_Int32("P0227", "1 V reference raw @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0229 = new PM_Int32("P0229", "1 V reference raw @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0231 = new PM_Int32("P0231", "1 V reference raw @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0233 = new PM_Int32("P0233", "1 V reference raw @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0234 = new PM_Int32("P0234", "1 V reference slope 25 - 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0235 = new PM_Int32("P0235", "1 V reference slope 0 - 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0236 = new PM_Int32("P0236", "1 V reference slope -40 - 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0237 = new PM_Int32("P0237", "100 mV reference @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0239 = new PM_Int32("P0239", "100 mV reference @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0241 = new PM_Int32("P0241", "100 mV reference @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0243 = new PM_Int32("P0243", "100 mV reference @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "uV");
		public static PM_Int32 PC_P0238 = new PM_Int32("P0238", "100 mV reference raw @ 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0240 = new PM_Int32("P0240", "100 mV reference raw @ 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0242 = new PM_Int32("P0242", "100 mV reference raw @ 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0244 = new PM_Int32("P0244", "100 mV reference raw @ -40 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0245 = new PM_Int32("P0245", "100 mV reference slope 25 - 85 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0246 = new PM_Int32("P0246", "100 mV reference slope 0 - 25 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0247 = new PM_Int32("P0247", "100 mV reference slope -40 - 0 °C", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_String PC_P0248 = new PM_String("P0248", "IPM Product", "String", "IPM", "Factory", "                ", 16);
		public static PM_String PC_P0249 = new PM_String("P0249", "IPM VO number", "String", "IPM", "Factory", "            ", 12);

		/// <summary>
		/// P0401 holds 23, covering P0401 to P0423. The output block repeats the calibration date,
		/// but here it comes before the article number, while in the input block it comes after the
		/// serial number.
		/// </summary>
		public static PM_Int32 PC_P0400 = new PM_Int32("P0400", "Chksum P0401-P0423", "Int32", "OPM", "Factory", 0u, "");
		public static PM_Int16 PC_P0401 = new PM_Int16("P0401", "No of OPM Factory PM:s", "Int16", "OPM", "Factory", 23, "");
		public static PM_Int16 PC_P0402 = new PM_Int16("P0402", "OPM Factory PM version", "Int16", "OPM", "Factory", 0, "");
		public static PM_String PC_P0403 = new PM_String("P0403", "Factory Calibration Date (YYMMDD)", "String", "OPM", "Factory", "      ", 6);
		public static PM_String PC_P0404 = new PM_String("P0404", "OPM Article number", "String", "OPM", "Factory", "                ", 16);
		public static PM_String PC_P0405 = new PM_String("P0405", "OPM HW version", "String", "OPM", "Factory", "            ", 12);
		public static PM_String PC_P0406 = new PM_String("P0406", "OPM Serial number", "String", "OPM", "Factory", "            ", 12);
		public static PM_Int32 PC_P0407 = new PM_Int32("P0407", "OPM calibration value 1", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0408 = new PM_Int32("P0408", "OPM calibration value 2", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0409 = new PM_Int32("P0409", "OPM calibration value 3", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0410 = new PM_Int32("P0410", "OPM calibration value 4", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0411 = new PM_Int32("P0411", "OPM calibration value 5", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0412 = new PM_Int32("P0412", "OPM calibration value 6", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0413 = new PM_Int32("P0413", "OPM calibration value 7", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0414 = new PM_Int32("P0414", "OPM calibration value 8", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0415 = new PM_Int32("P0415", "OPM calibration value 9", "Int32", "OPM", "Factory", 4294967295u, "");
		/// <summary>
		/// The DAC trims and the output value have no unit text, unlike the input references in uV.
		/// </summary>
		public static PM_Int32 PC_P0416 = new PM_Int32("P0416", "DAC trim 20 mA", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0417 = new PM_Int32("P0417", "DAC trim 4 mA", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0418 = new PM_Int32("P0418", "DAC output value", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Byte PC_P0419 = new PM_Byte("P0419", "Calibration station", "Byte", "OPM", "Factory", 255, "");
		public static PM_String PC_P0420 = new PM_String("P0420", "OPM VO number", "String", "OPM", "Factory", "            ", 12);
		public static PM_Int32 PC_P0421 = new PM_Int32("P0421", "OPM calibration value 10", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0422 = new PM_Int32("P0422", "OPM calibration value 11", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0423 = new PM_Int32("P0423", "OPM calibration value 12", "Int32", "OPM", "Factory", 4294967295u, "");

		/// <summary>
		/// P0601 holds 5, covering P0601 to P0605. The modes and values do not alternate in one
		/// order: P0602 is mode 1 and P0603 value 1, but P0604 is value 2 and P0605 mode 2.
		/// </summary>
		public static PM_Int32 PC_P0600 = new PM_Int32("P0600", "Chksum P0601-P0605", "Int32", "OPM", "Factory", 0u, "");
		public static PM_Int16 PC_P0601 = new PM_Int16("P0601", "No of Business Layer PM:s", "Int16", "OPM", "Factory", 5, "");
		public static PM_Int32 PC_P0602 = new PM_Int32("P0602", "Setpoint 1 mode", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0603 = new PM_Int32("P0603", "Setpoint 1 value", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0604 = new PM_Int32("P0604", "Setpoint 2 value", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P0605 = new PM_Int32("P0605", "Setpoint 2 mode", "Int32", "OPM", "Factory", 4294967295u, "");

		/// <summary>
		/// The P9000 block has one counted parameter, its own count entry P9001, so it holds only a
		/// checksum and a count. The P9300, P9400 and P9500 blocks below are built the same way.
		/// </summary>
		public static PM_Int32 PC_P9000 = new PM_Int32("P9000", "Chksum P9001", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9001 = new PM_Int16("P9001", "No of PM:s", "Int16", "IPM", "Factory", 1, "");

		/// <summary>
		/// P9101 holds 6, covering P9101 to P9106: the count entry plus the five system values 1 to
		/// 5.
		/// </summary>
		public static PM_Int32 PC_P9100 = new PM_Int32("P9100", "Chksum P9101-P9106", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9101 = new PM_Int16("P9101", "No of PM:s", "Int16", "IPM", "Factory", 6, "");
		public static PM_Int32 PC_P9102 = new PM_Int32("P9102", "IPM system value 1", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9103 = new PM_Int32("P9103", "IPM system value 2", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9104 = new PM_Int32("P9104", "IPM system value 3", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9105 = new PM_Int32("P9105", "IPM system value 4", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9106 = new PM_Int32("P9106", "IPM system value 5", "Int32", "IPM", "Factory", 4294967295u, "");

		/// <summary>
		/// P9201 holds 6 as well, and its five entries continue the numbering with system values 6
		/// to 10.
		/// </summary>
		public static PM_Int32 PC_P9200 = new PM_Int32("P9200", "Chksum P9201-P9206", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9201 = new PM_Int16("P9201", "No of PM:s", "Int16", "IPM", "Factory", 6, "");
		public static PM_Int32 PC_P9202 = new PM_Int32("P9202", "IPM system value 6", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9203 = new PM_Int32("P9203", "IPM system value 7", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9204 = new PM_Int32("P9204", "IPM system value 8", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9205 = new PM_Int32("P9205", "IPM system value 9", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9206 = new PM_Int32("P9206", "IPM system value 10", "Int32", "IPM", "Factory", 4294967295u, "");

		public static PM_Int32 PC_P9300 = new PM_Int32("P9300", "Chksum P9301", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9301 = new PM_Int16("P9301", "No of PM:s", "Int16", "IPM", "Factory", 1, "");

		public static PM_Int32 PC_P9400 = new PM_Int32("P9400", "Chksum P9401", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9401 = new PM_Int16("P9401", "No of PM:s", "Int16", "IPM", "Factory", 1, "");

		public static PM_Int32 PC_P9500 = new PM_Int32("P9500", "Chksum P9501", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9501 = new PM_Int16("P9501", "No of PM:s", "Int16", "IPM", "Factory", 1, "");

		/// <summary>
		/// P9601 holds 7, covering P9601 to P9607 as its checksum text says. The system values here
		/// continue from 11 to 16.
		/// </summary>
		public static PM_Int32 PC_P9600 = new PM_Int32("P9600", "Chksum P9601-P9607", "Int32", "IPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9601 = new PM_Int16("P9601", "No of PM:s", "Int16", "IPM", "Factory", 7, "");
		public static PM_Int32 PC_P9602 = new PM_Int32("P9602", "IPM system value 11", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9603 = new PM_Int32("P9603", "IPM system value 12", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9604 = new PM_Int32("P9604", "IPM system value 13", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9605 = new PM_Int32("P9605", "IPM system value 14", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9606 = new PM_Int32("P9606", "IPM system value 15", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9607 = new PM_Int32("P9607", "IPM system value 16", "Int32", "IPM", "Factory", 4294967295u, "");
		/// <summary>
		/// P9651 to P9655 follow in the same group of fields, but their codes lie outside the P9601
		/// to P9607 range named in the checksum text and counted by P9601.
		/// </summary>
		public static PM_Int32 PC_P9651 = new PM_Int32("P9651", "IPM software value 1", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9652 = new PM_Int32("P9652", "IPM software value 2", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9653 = new PM_Int32("P9653", "IPM software value 3", "Int32", "IPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9654 = new PM_Int32("P9654", "IPM software value 4", "Int32", "IPM", "Factory", 4294967295u, "");
		/// <summary>
		/// The software version is a 12-character text that starts as 12 spaces, so by
		/// StringChecksum it sums to 12 × 32 = 384 while unset.
		/// </summary>
		public static PM_String PC_P9655 = new PM_String("P9655", "IPM Software version", "String", "IPM", "Factory", "            ", 12);

		/// <summary>
		/// P9701 to P9707 and P9751 to P9755 mirror the P9600 layout for the output module. Here
		/// the system values are numbered 1 to 6 and the count is 7, so the count entry again takes
		/// one place in the range.
		/// </summary>
		public static PM_Int32 PC_P9700 = new PM_Int32("P9700", "Chksum P9701-P9707", "Int32", "OPM", "Factory", 0u, "");
		public static PM_Int16 PC_P9701 = new PM_Int16("P9701", "No of PM:s", "Int16", "OPM", "Factory", 7, "");
		public static PM_Int32 PC_P9702 = new PM_Int32("P9702", "OPM system value 1", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9703 = new PM_Int32("P9703", "OPM system value 2", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9704 = new PM_Int32("P9704", "OPM system value 3", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9705 = new PM_Int32("P9705", "OPM system value 4", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9706 = new PM_Int32("P9706", "OPM system value 5", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9707 = new PM_Int32("P9707", "OPM system value 6", "Int32", "OPM", "Factory", 4294967295u, "");
		/// <summary>
		/// Like P9651 to P9655, these software entries lie outside the range that P9701 counts, and
		/// they end with a 12-character version string.
		/// </summary>
		public static PM_Int32 PC_P9751 = new PM_Int32("P9751", "OPM software value 1", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9752 = new PM_Int32("P9752", "OPM software value 2", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9753 = new PM_Int32("P9753", "OPM software value 3", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_Int32 PC_P9754 = new PM_Int32("P9754", "OPM software value 4", "Int32", "OPM", "Factory", 4294967295u, "");
		public static PM_String PC_P9755 = new PM_String("P9755", "OPM Software version", "String", "OPM", "Factory", "            ", 12);
	}
}
