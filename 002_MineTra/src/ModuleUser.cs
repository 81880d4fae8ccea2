/*
 * Declares the user-level parameter set as public static objects, one per parameter ID, grouped in
 * blocks numbered by hundreds. Each block opens with an Int32 labeled as a checksum and an Int16
 * labeled as a count, followed by Byte, Int16, Int32 or String entries. Every entry in a block
 * carries the same IPM or OPM tag. Two list blocks continue with rows of table points. All objects
 * are built once during static initialization, and because no field is readonly, any code can
 * reach or replace them.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	/// <summary>
	/// Every PM_ constructor here takes its arguments in the same order. First comes an ID string
	/// equal to the field name without its PC_ prefix, then a text label, a type tag, the IPM or
	/// OPM tag and the level tag "User". Last come an initial value and either a free-text unit or,
	/// for PM_String, a length figure after a space-filled initial string. Units seen in this class
	/// are Hz, kR, mR, cK, uA and "NMV unit", and most entries pass an empty unit.
	/// </summary>
	internal sealed class ModuleUser
	{
		// PC_PXXX
		public static PM_Int32 PC_P0100 = new PM_Int32("P0100", "Chksum P0101-P0107", "Int32", "OPM", "User", 4294967295u, "");
		/// <summary>
		/// Initial values in this OPM block are mostly the all-ones figure for their width: 65535
		/// for Int16 and 4294967295 for Int32. The count entry starts at 7.
		/// </summary>
		public static PM_Int16 PC_P0101 = new PM_Int16("P0101", "No of Device PM:S", "Int16", "OPM", "User", 7, "");
		public static PM_Int16 PC_P0102 = new PM_Int16("P0102", "Bus Address", "Int16", "OPM", "User", 65535, "");
		/// <summary>
		/// Each string entry starts as a run of spaces followed by a length figure. The figure is
		/// 16 for the tag, 32 for descriptor and message, 12 for the version and 8 for the password
		/// entry.
		/// </summary>
		public static PM_String PC_P0103 = new PM_String("P0103", "Tag", "String", "OPM", "User", "                ", 16);
		public static PM_String PC_P0104 = new PM_String("P0104", "Descriptor", "String", "OPM", "User", "                                ", 32);
		public static PM_String PC_P0105 = new PM_String("P0105", "Message", "String", "OPM", "User", "                                ", 32);
		public static PM_Int32 PC_P0106 = new PM_Int32("P0106", "PC Config7", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_String PC_P0107 = new PM_String("P0107", "PC-SW version", "String", "OPM", "User", "            ", 12);
		public static PM_String PC_P0108 = new PM_String("P0108", "Device SIL Password", "String", "OPM", "User", "        ", 8);

		/// <summary>
		/// Checksum entry of the 03xx IPM block. P0100 starts at 4294967295, but this entry and
		/// every later checksum entry start at 0.
		/// </summary>
		public static PM_Int32 PC_P0300 = new PM_Int32("P0300", "Chksum P0301-P0307", "Int32", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P0301 = new PM_Int16("P0301", "No of IPM Con&Cal PM:s", "Int16", "IPM", "User", 7, "");
		public static PM_Int16 PC_P0302 = new PM_Int16("P0302", "IPM Setup PM version", "Int16", "IPM", "User", 0, "");
		/// <summary>
		/// The label spells out the status coding. The initial 255 equals the 0xFF the label gives
		/// for "not cal".
		/// </summary>
		public static PM_Byte PC_P0303 = new PM_Byte("P0303", "Status (not cal: 0xFF, symeza cal: 0x7F or cust.recal: LS '1'=0)", "Byte", "IPM", "User", 255, "");
		/// <summary>
		/// A string with a length figure of 6, matching the six-digit YYMMDD form named in its
		/// label. It starts as spaces.
		/// </summary>
		public static PM_String PC_P0304 = new PM_String("P0304", "Recalibration Date (YYMMDD)", "String", "IPM", "User", "      ", 6);
		/// <summary>
		/// The initial 55 is one of the three frequencies the label lists. This is the only entry
		/// in the class whose unit is "Hz".
		/// </summary>
		public static PM_Byte PC_P0305 = new PM_Byte("P0305", "Line Frequency (mains) 50/55/60 Hz", "Byte", "IPM", "User", 55, "Hz");
		public static PM_Int32 PC_P0306 = new PM_Int32("P0306", "Isolation Resistance,Limit maxValue,SmartSense", "Int32", "IPM", "User", 0u, "kR");
		/// <summary>
		/// Two switches with opposite starting states: P0307 begins at 255 and P0308 at 0. By their
		/// labels, 1 means OFF for both.
		/// </summary>
		public static PM_Byte PC_P0307 = new PM_Byte("P0307", "SIL switch OFF; IPM  (SIL OFF=1; SIL ON<>1)", "Byte", "IPM", "User", 255, "");
		public static PM_Byte PC_P0308 = new PM_Byte("P0308", "Sensor monitoring; IPM (OFF=1; ON<>1)", "Byte", "IPM", "User", 0, "");
		/// <summary>
		/// The 0 to 200 range and the cK unit appear only inside the label text, while the unit
		/// argument is empty and the initial value is 0.
		/// </summary>
		public static PM_Int32 PC_P0309 = new PM_Int32("P0309", "Tamb offset,0 - 200 cK,Outside range = 0", "Int32", "IPM", "User", 0u, "");

		/// <summary>
		/// Output configuration block on the OPM side. Its Byte entries start at 255, except Output
		/// Type, which starts at 0. Its level and limit Int32 entries start at 4294967295, except
		/// the four output-span entries, which start at 100 (high) and 0 (low).
		/// </summary>
		public static PM_Int32 PC_P0500 = new PM_Int32("P0500", "Chksum P0501-P0521", "Int32", "OPM", "User", 0u, "");
		public static PM_Int16 PC_P0501 = new PM_Int16("P0501", "No of OPM Con&Cal PM:s", "Int16", "OPM", "User", 27, "");
		public static PM_Int16 PC_P0502 = new PM_Int16("P0502", "OPM Setup PM version", "Int16", "OPM", "User", 0, "");
		public static PM_Byte PC_P0503 = new PM_Byte("P0503", "Status (not cal: 0xFF, symeza: 0x7F,cust: LS '1'=0)", "Byte", "OPM", "User", 255, "");
		public static PM_String PC_P0504 = new PM_String("P0504", "Recalibration Date (YYMMDD)", "String", "OPM", "User", "      ", 6);
		public static PM_Byte PC_P0505 = new PM_Byte("P0505", "Output Type (Sensor1 Sensor2 Sensor1 - 2,…)", "Byte", "OPM", "User", 0, "");
		public static PM_Byte PC_P0506 = new PM_Byte("P0506", "Output Unit (of measure)", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P0507 = new PM_Byte("P0507", "Output inverted", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// Current-loop span, saturation and fault-response entries use unit uA. Output span, alarm
		/// and drift-limit entries use "NMV unit".
		/// </summary>
		public static PM_Int32 PC_P0508 = new PM_Int32("P0508", "CL Span High level", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0509 = new PM_Int32("P0509", "CL Span Low level", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0510 = new PM_Int32("P0510", "Output span High level", "Int32", "OPM", "User", 100u, "NMV unit");
		public static PM_Int32 PC_P0511 = new PM_Int32("P0511", "Output span Low level", "Int32", "OPM", "User", 0u, "NMV unit");
		public static PM_Int32 PC_P0512 = new PM_Int32("P0512", "Custom Output span High level", "Int32", "OPM", "User", 100u, "NMV unit");
		public static PM_Int32 PC_P0513 = new PM_Int32("P0513", "Custum Output span Low level", "Int32", "OPM", "User", 0u, "NMV unit");
		public static PM_Int32 PC_P0514 = new PM_Int32("P0514", "Alarm High level", "Int32", "OPM", "User", 4294967295u, "NMV unit");
		public static PM_Int32 PC_P0515 = new PM_Int32("P0515", "Alarm Low level", "Int32", "OPM", "User", 4294967295u, "NMV unit");
		public static PM_Int32 PC_P0516 = new PM_Int32("P0516", "Saturation High level", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0517 = new PM_Int32("P0517", "Saturation Low level", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Byte PC_P0518 = new PM_Byte("P0518", "Output Filter time constant", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P0519 = new PM_Byte("P0519", "Log Mode (User)", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// Four fault-response entries, P0520 to P0523, share one shape: Int32, unit uA, initial
		/// value 4294967295. Only their IDs and labels differ.
		/// </summary>
		public static PM_Int32 PC_P0520 = new PM_Int32("P0520", "Sensor Break: Up/Down scale/Value", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0521 = new PM_Int32("P0521", "Sensor Short-circuit: Up/Down scale/Value", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0522 = new PM_Int32("P0522", "Sensor Low Isolation: Up/Down scale/Value", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0523 = new PM_Int32("P0523", "System Error: Up/Down scale/Value", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Int32 PC_P0524 = new PM_Int32("P0524", "Sensor Drift: Limit value: |Sensor 1-Sensor 2|", "Int32", "OPM", "User", 4294967295u, "NMV unit");
		public static PM_Int32 PC_P0525 = new PM_Int32("P0525", "Sensor Drift indication: Up/Down scale", "Int32", "OPM", "User", 4294967295u, "uA");
		public static PM_Byte PC_P0526 = new PM_Byte("P0526", "Single Sensor Failure indication", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P0527 = new PM_Byte("P0527", "SIL switch OFF; OPM  (SIL OFF=1; SIL ON<>1)", "Byte", "OPM", "User", 255, "");

		/// <summary>
		/// Channel 1 input block. The 20xx block repeats it entry for entry, with the same labels,
		/// type tags, units and initial values, so the two blocks must be edited separately to stay
		/// alike.
		/// </summary>
		public static PM_Int32 PC_P1000 = new PM_Int32("P1000", "Chksum P1001-P1003", "Int32", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P1001 = new PM_Int16("P1001", "No of Channel 1 IPM PM:s", "Int16", "IPM", "User", 8, "");
		public static PM_Int32 PC_P1002 = new PM_Int32("P1002", "Type (of sensor)", "Int32", "IPM", "User", 0u, "");
		/// <summary>
		/// P1002_COPY has the same label, tags and initial value as P1002 but its own ID and
		/// object. No line here ties the two values together.
		/// </summary>
		public static PM_Int32 PC_P1002_COPY = new PM_Int32("P1002_COPY", "Type (of sensor)", "Int32", "IPM", "User", 0u, "");
		public static PM_Int32 PC_P1003 = new PM_Int32("P1003", "RTD-2wire Loop Resistance,User defined 0-40 ohm", "Int32", "IPM", "User", 4294967295u, "mR");
		/// <summary>
		/// The CJC pair is a Byte selector starting at 255 and an Int32 fixed value in cK starting
		/// at 4294967295.
		/// </summary>
		public static PM_Byte PC_P1004 = new PM_Byte("P1004", "CJC, select type", "Byte", "IPM", "User", 255, "");
		public static PM_Int32 PC_P1005 = new PM_Int32("P1005", "CJC Fixed value", "Int32", "IPM", "User", 4294967295u, "cK");
		/// <summary>
		/// Resistance entries in this block use unit mR. Their limits in ohms appear only in the
		/// label text.
		/// </summary>
		public static PM_Int32 PC_P1006 = new PM_Int32("P1006", "T/C Loop Resistance (≤ 5kR / ≤ 10kR)", "Int32", "IPM", "User", 4294967295u, "mR");
		public static PM_Int32 PC_P1007 = new PM_Int32("P1007", "RTD Lead Resistance (≤ 2*25R / ≤ 2*50R)", "Int32", "IPM", "User", 4294967295u, "mR");
		public static PM_Int32 PC_P1008 = new PM_Int32("P1008", "PtX Resistance @ 0 °C (10-1000R)", "Int32", "IPM", "User", 4294967295u, "mR");

		/// <summary>
		/// Channel 1 output block. It matches the 21xx block except for the sensor-correction
		/// limits P1109 and P1110, which start at 27315, where P2109 and P2110 start at 4294967295.
		/// </summary>
		public static PM_Int32 PC_P1100 = new PM_Int32("P1100", "Chksum P1101-P1110", "Int32", "OPM", "User", 0u, "");
		public static PM_Int16 PC_P1101 = new PM_Int16("P1101", "No of Channel 1 OPM PM:s", "Int16", "OPM", "User", 10, "");
		public static PM_Int16 PC_P1102 = new PM_Int16("P1102", "Unit (of measure)", "Int16", "OPM", "User", 65535, "");
		public static PM_Int32 PC_P1103 = new PM_Int32("P1103", "Span (user measurement range) High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P1104 = new PM_Int32("P1104", "Span (user measurement range) Low limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P1105 = new PM_Int32("P1105", "Alarm High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P1106 = new PM_Int32("P1106", "Alarm Low limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P1107 = new PM_Int32("P1107", "Warning High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P1108 = new PM_Int32("P1108", "Warning Low limit", "Int32", "OPM", "User", 4294967295u, "");
		/// <summary>
		/// Both correction limits share the same starting value of 27315, and neither has a unit.
		/// </summary>
		public static PM_Int32 PC_P1109 = new PM_Int32("P1109", "Sensor correction High limit", "Int32", "OPM", "User", 27315u, "");
		public static PM_Int32 PC_P1110 = new PM_Int32("P1110", "Sensor correction Low limit", "Int32", "OPM", "User", 27315u, "");

		/// <summary>
		/// Channel 1 list block on the IPM side. Its checksum, count, type and slope-divisor
		/// entries use the type tags Int32_List and Int16_List instead of Int32 and Int16. The
		/// block then continues with table points rather than PM_ entries.
		/// </summary>
		public static PM_Int32 PC_P1900 = new PM_Int32("P1900", "Chksum P1901-P1953", "Int32_List", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P1901 = new PM_Int16("P1901", "No of PM:s", "Int16_List", "IPM", "User", 3, "");
		public static PM_Int32 PC_P1902 = new PM_Int32("P1902", "Type (of sensor)", "Int32_List", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P1903 = new PM_Int16("P1903", "Slope divisor", "Int16_List", "IPM", "User", 0, "");
		/// <summary>
		/// Fifty OneTabelPoint rows, P1904 through P1953, each built from its ID and three zero
		/// arguments. Unlike the PM_ entries, their constructor call passes no IPM/OPM, level or
		/// type tag.
		/// </summary>
		public static OneTabelPoint PC_P1904 = new OneTabelPoint("P1904", 0, 0, 0);
		public static OneTabelPoint PC_P1905 = new OneTabelPoint("P1905", 0, 0, 0);
		public static OneTabelPoint PC_P1906 = new OneTabelPoint("P1906", 0, 0, 0);
		public static OneTabelPoint PC_P1907 = new OneTabelPoint("P1907", 0, 0, 0);
		public static OneTabelPoint PC_P1908 = new OneTabelPoint("P1908", 0, 0, 0);
		public static OneTabelPoint PC_P1909 = new OneTabelPoint("P1909", 0, 0, 0);
		public static OneTabelPoint PC_P1910 = new OneTabelPoint("P1910", 0, 0, 0);
		public static OneTabelPoint PC_P1911 = new OneTabelPoint("P1911", 0, 0, 0);
		public static OneTabelPoint PC_P1912 = new OneTabelPoint("P1912", 0, 0, 0);
		public static OneTabelPoint PC_P1913 = new OneTabelPoint("P1913", 0, 0, 0);
		public static OneTabelPoint PC_P1914 = new OneTabelPoint("P1914", 0, 0, 0);
		public static OneTabelPoint PC_P1915 = new OneTabelPoint("P1915", 0, 0, 0);
		public static OneTabelPoint PC_P1916 = new OneTabelPoint("P1916", 0, 0, 0);
		public static OneTabelPoint PC_P1917 = new OneTabelPoint("P1917", 0, 0, 0);
		public static OneTabelPoint PC_P1918 = new OneTabelPoint("P1918", 0, 0, 0);
		public static OneTabelPoint PC_P1919 = new OneTabelPoint("P1919", 0, 0, 0);
		public static OneTabelPoint PC_P1920 = new OneTabelPoint("P1920", 0, 0, 0);
		public static OneTabelPoint PC_P1921 = new OneTabelPoint("P1921", 0, 0, 0);
		public static OneTabelPoint PC_P1922 = new OneTabelPoint("P1922", 0, 0, 0);
		public static OneTabelPoint PC_P1923 = new OneTabelPoint("P1923", 0, 0, 0);
		public static OneTabelPoint PC_P1924 = new OneTabelPoint("P1924", 0, 0, 0);
		public static OneTabelPoint PC_P1925 = new OneTabelPoint("P1925", 0, 0, 0);
		public static OneTabelPoint PC_P1926 = new OneTabelPoint("P1926", 0, 0, 0);
		public static OneTabelPoint PC_P1927 = new OneTabelPoint("P1927", 0, 0, 0);
		public static OneTabelPoint PC_P1928 = new OneTabelPoint("P1928", 0, 0, 0);
		/// <summary>
		/// Table IDs run consecutively with no gaps, one named field per row.
		/// </summary>
		public static OneTabelPoint PC_P1929 = new OneTabelPoint("P1929", 0, 0, 0);
		public static OneTabelPoint PC_P1930 = new OneTabelPoint("P1930", 0, 0, 0);
		public static OneTabelPoint PC_P1931 = new OneTabelPoint("P1931", 0, 0, 0);
		public static OneTabelPoint PC_P1932 = new OneTabelPoint("P1932", 0, 0, 0);
		public static OneTabelPoint PC_P1933 = new OneTabelPoint("P1933", 0, 0, 0);
		public static OneTabelPoint PC_P1934 = new OneTabelPoint("P1934", 0, 0, 0);
		public static OneTabelPoint PC_P1935 = new OneTabelPoint("P1935", 0, 0, 0);
		public static OneTabelPoint PC_P1936 = new OneTabelPoint("P1936", 0, 0, 0);
		public static OneTabelPoint PC_P1937 = new OneTabelPoint("P1937", 0, 0, 0);
		public static OneTabelPoint PC_P1938 = new OneTabelPoint("P1938", 0, 0, 0);
		public static OneTabelPoint PC_P1939 = new OneTabelPoint("P1939", 0, 0, 0);
		public static OneTabelPoint PC_P1940 = new OneTabelPoint("P1940", 0, 0, 0);
		public static OneTabelPoint PC_P1941 = new OneTabelPoint("P1941", 0, 0, 0);
		public static OneTabelPoint PC_P1942 = new OneTabelPoint("P1942", 0, 0, 0);
		public static OneTabelPoint PC_P1943 = new OneTabelPoint("P1943", 0, 0, 0);
		public static OneTabelPoint PC_P1944 = new OneTabelPoint("P1944", 0, 0, 0);
		public static OneTabelPoint PC_P1945 = new OneTabelPoint("P1945", 0, 0, 0);
		public static OneTabelPoint PC_P1946 = new OneTabelPoint("P1946", 0, 0, 0);
		public static OneTabelPoint PC_P1947 = new OneTabelPoint("P1947", 0, 0, 0);
		public static OneTabelPoint PC_P1948 = new OneTabelPoint("P1948", 0, 0, 0);
		public static OneTabelPoint PC_P1949 = new OneTabelPoint("P1949", 0, 0, 0);
		public static OneTabelPoint PC_P1950 = new OneTabelPoint("P1950", 0, 0, 0);
		public static OneTabelPoint PC_P1951 = new OneTabelPoint("P1951", 0, 0, 0);
		public static OneTabelPoint PC_P1952 = new OneTabelPoint("P1952", 0, 0, 0);
		/// <summary>
		/// Last row of the channel 1 table.
		/// </summary>
		public static OneTabelPoint PC_P1953 = new OneTabelPoint("P1953", 0, 0, 0);

		/// <summary>
		/// Channel 2 input block, a copy of the 10xx block under 20xx IDs.
		/// </summary>
		public static PM_Int32 PC_P2000 = new PM_Int32("P2000", "Chksum P2001-P2003", "Int32", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P2001 = new PM_Int16("P2001", "No of Channel 2 IPM PM:s", "Int16", "IPM", "User", 8, "");
		public static PM_Int32 PC_P2002 = new PM_Int32("P2002", "Type (of sensor)", "Int32", "IPM", "User", 0u, "");
		/// <summary>
		/// Same pattern as P1002_COPY: a separate object with the same label and initial value as
		/// P2002.
		/// </summary>
		public static PM_Int32 PC_P2002_COPY = new PM_Int32("P2002_COPY", "Type (of sensor)", "Int32", "IPM", "User", 0u, "");
		public static PM_Int32 PC_P2003 = new PM_Int32("P2003", "RTD-2wire Loop Resistance,User defined 0-40 ohm", "Int32", "IPM", "User", 4294967295u, "mR");
		public static PM_Byte PC_P2004 = new PM_Byte("P2004", "CJC, select type", "Byte", "IPM", "User", 255, "");
		public static PM_Int32 PC_P2005 = new PM_Int32("P2005", "CJC Fixed value", "Int32", "IPM", "User", 4294967295u, "cK");
		public static PM_Int32 PC_P2006 = new PM_Int32("P2006", "T/C Loop Resistance (≤ 5kR / ≤ 10kR)", "Int32", "IPM", "User", 4294967295u, "mR");
		public static PM_Int32 PC_P2007 = new PM_Int32("P2007", "RTD Lead Resistance (≤ 2*25R / ≤ 2*50R)", "Int32", "IPM", "User", 4294967295u, "mR");
		public static PM_Int32 PC_P2008 = new PM_Int32("P2008", "PtX Resistance @ 0 °C (10-1000R)", "Int32", "IPM", "User", 4294967295u, "mR");

		/// <summary>
		/// Channel 2 output block, a copy of the 11xx block under 21xx IDs except for the starting
		/// values of the two correction limits.
		/// </summary>
		public static PM_Int32 PC_P2100 = new PM_Int32("P2100", "Chksum P2101-P2110", "Int32", "OPM", "User", 0u, "");
		public static PM_Int16 PC_P2101 = new PM_Int16("P2101", "No of Channel 2 OPM PM:s", "Int16", "OPM", "User", 10, "");
		public static PM_Int16 PC_P2102 = new PM_Int16("P2102", "Unit (of measure)", "Int16", "OPM", "User", 65535, "");
		public static PM_Int32 PC_P2103 = new PM_Int32("P2103", "Span (user measurement range) High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2104 = new PM_Int32("P2104", "Span (user measurement range) Low limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2105 = new PM_Int32("P2105", "Alarm High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2106 = new PM_Int32("P2106", "Alarm Low limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2107 = new PM_Int32("P2107", "Warning High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2108 = new PM_Int32("P2108", "Warning Low limit", "Int32", "OPM", "User", 4294967295u, "");
		/// <summary>
		/// Here the correction limits start at 4294967295, like every other limit in this block.
		/// </summary>
		public static PM_Int32 PC_P2109 = new PM_Int32("P2109", "Sensor correction High limit", "Int32", "OPM", "User", 4294967295u, "");
		public static PM_Int32 PC_P2110 = new PM_Int32("P2110", "Sensor correction Low limit", "Int32", "OPM", "User", 4294967295u, "");

		/// <summary>
		/// Channel 2 list block. Its four leading entries copy P1900 to P1903, including the list
		/// type tags and the count of 3.
		/// </summary>
		public static PM_Int32 PC_P2900 = new PM_Int32("P2900", "Chksum P2901-P2953", "Int32_List", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P2901 = new PM_Int16("P2901", "No of PM:s", "Int16_List", "IPM", "User", 3, "");
		public static PM_Int32 PC_P2902 = new PM_Int32("P2902", "Type (of sensor)", "Int32_List", "IPM", "User", 0u, "");
		public static PM_Int16 PC_P2903 = new PM_Int16("P2903", "Slope divisor", "Int16_List", "IPM", "User", 0, "");
		/// <summary>
		/// Fifty table rows, P2904 through P2953, built the same way as the channel 1 rows.
		/// </summary>
		public static OneTabelPoint PC_P2904 = new OneTabelPoint("P2904", 0, 0, 0);
		public static OneTabelPoint PC_P2905 = new OneTabelPoint("P2905", 0, 0, 0);
		public static OneTabelPoint PC_P2906 = new OneTabelPoint("P2906", 0, 0, 0);
		public static OneTabelPoint PC_P2907 = new OneTabelPoint("P2907", 0, 0, 0);
		public static OneTabelPoint PC_P2908 = new OneTabelPoint("P2908", 0, 0, 0);
		public static OneTabelPoint PC_P2909 = new OneTabelPoint("P2909", 0, 0, 0);
		public static OneTabelPoint PC_P2910 = new OneTabelPoint("P2910", 0, 0, 0);
		public static OneTabelPoint PC_P2911 = new OneTabelPoint("P2911", 0, 0, 0);
		public static OneTabelPoint PC_P2912 = new OneTabelPoint("P2912", 0, 0, 0);
		public static OneTabelPoint PC_P2913 = new OneTabelPoint("P2913", 0, 0, 0);
		public static OneTabelPoint PC_P2914 = new OneTabelPoint("P2914", 0, 0, 0);
		public static OneTabelPoint PC_P2915 = new OneTabelPoint("P2915", 0, 0, 0);
		public static OneTabelPoint PC_P2916 = new OneTabelPoint("P2916", 0, 0, 0);
		public static OneTabelPoint PC_P2917 = new OneTabelPoint("P2917", 0, 0, 0);
		public static OneTabelPoint PC_P2918 = new OneTabelPoint("P2918", 0, 0, 0);
		public static OneTabelPoint PC_P2919 = new OneTabelPoint("P2919", 0, 0, 0);
		public static OneTabelPoint PC_P2920 = new OneTabelPoint("P2920", 0, 0, 0);
		public static OneTabelPoint PC_P2921 = new OneTabelPoint("P2921", 0, 0, 0);
		public static OneTabelPoint PC_P2922 = new OneTabelPoint("P2922", 0, 0, 0);
		public static OneTabelPoint PC_P2923 = new OneTabelPoint("P2923", 0, 0, 0);
		public static OneTabelPoint PC_P2924 = new OneTabelPoint("P2924", 0, 0, 0);
		public static OneTabelPoint PC_P2925 = new OneTabelPoint("P2925", 0, 0, 0);
		public static OneTabelPoint PC_P2926 = new OneTabelPoint("P2926", 0, 0, 0);
		public static OneTabelPoint PC_P2927 = new OneTabelPoint("P2927", 0, 0, 0);
		/// <summary>
		/// Rows continue in unbroken ID order.
		/// </summary>
		public static OneTabelPoint PC_P2928 = new OneTabelPoint("P2928", 0, 0, 0);
		public static OneTabelPoint PC_P2929 = new OneTabelPoint("P2929", 0, 0, 0);
		public static OneTabelPoint PC_P2930 = new OneTabelPoint("P2930", 0, 0, 0);
		public static OneTabelPoint PC_P2931 = new OneTabelPoint("P2931", 0, 0, 0);
		public static OneTabelPoint PC_P2932 = new OneTabelPoint("P2932", 0, 0, 0);
		public static OneTabelPoint PC_P2933 = new OneTabelPoint("P2933", 0, 0, 0);
		public static OneTabelPoint PC_P2934 = new OneTabelPoint("P2934", 0, 0, 0);
		public static OneTabelPoint PC_P2935 = new OneTabelPoint("P2935", 0, 0, 0);
		public static OneTabelPoint PC_P2936 = new OneTabelPoint("P2936", 0, 0, 0);
		public static OneTabelPoint PC_P2937 = new OneTabelPoint("P2937", 0, 0, 0);
		public static OneTabelPoint PC_P2938 = new OneTabelPoint("P2938", 0, 0, 0);
		public static OneTabelPoint PC_P2939 = new OneTabelPoint("P2939", 0, 0, 0);
		public static OneTabelPoint PC_P2940 = new OneTabelPoint("P2940", 0, 0, 0);
		public static OneTabelPoint PC_P2941 = new OneTabelPoint("P2941", 0, 0, 0);
		public static OneTabelPoint PC_P2942 = new OneTabelPoint("P2942", 0, 0, 0);
		public static OneTabelPoint PC_P2943 = new OneTabelPoint("P2943", 0, 0, 0);
		public static OneTabelPoint PC_P2944 = new OneTabelPoint("P2944", 0, 0, 0);
		public static OneTabelPoint PC_P2945 = new OneTabelPoint("P2945", 0, 0, 0);
		public static OneTabelPoint PC_P2946 = new OneTabelPoint("P2946", 0, 0, 0);
		public static OneTabelPoint PC_P2947 = new OneTabelPoint("P2947", 0, 0, 0);
		public static OneTabelPoint PC_P2948 = new OneTabelPoint("P2948", 0, 0, 0);
		public static OneTabelPoint PC_P2949 = new OneTabelPoint("P2949", 0, 0, 0);
		public static OneTabelPoint PC_P2950 = new OneTabelPoint("P2950", 0, 0, 0);
		public static OneTabelPoint PC_P2951 = new OneTabelPoint("P2951", 0, 0, 0);
		public static OneTabelPoint PC_P2952 = new OneTabelPoint("P2952", 0, 0, 0);
		/// <summary>
		/// Last row of the channel 2 table, ending at 53 just as the channel 1 table does.
		/// </summary>
		public static OneTabelPoint PC_P2953 = new OneTabelPoint("P2953", 0, 0, 0);

		/// <summary>
		/// Closing OPM block whose labels describe device settings such as preambles, protocol
		/// revision, tag, date and write access. Its Byte entries start at 255 and its Int16
		/// entries at 65535. The exceptions are the count of 15, Final Assembly Number P8106 at 0,
		/// and P8116 at 0.
		/// </summary>
		public static PM_Int32 PC_P8100 = new PM_Int32("P8100", "Chksum P8100-P8115", "Int32", "OPM", "User", 0u, "");
		public static PM_Int16 PC_P8101 = new PM_Int16("P8101", "No of PM:s", "Int16", "OPM", "User", 15, "");
		public static PM_Byte PC_P8102 = new PM_Byte("P8102", "Min Number of Preambles, slave to master", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// The label refers to the HART protocol revision, stored as a single Byte.
		/// </summary>
		public static PM_Byte PC_P8103 = new PM_Byte("P8103", "HART Protocol Major Revision Number", "Byte", "OPM", "User", 255, "");
		public static PM_Int16 PC_P8104 = new PM_Int16("P8104", "Configuration Change Counter", "Int16", "OPM", "User", 65535, "");
		public static PM_Byte PC_P8105 = new PM_Byte("P8105", "Config. Changed Bits Pri/Sec Master", "Byte", "OPM", "User", 255, "");
		public static PM_Int32 PC_P8106 = new PM_Int32("P8106", "Final Assembly Number", "Int32", "OPM", "User", 0u, "");
		/// <summary>
		/// Long Tag is a string with a length figure of 32, starting as spaces like the descriptor
		/// entries in the 01xx block.
		/// </summary>
		public static PM_String PC_P8107 = new PM_String("P8107", "Long Tag", "String", "OPM", "User", "                                ", 32);
		/// <summary>
		/// Day, month and year are three separate Byte entries, each starting at 255, instead of
		/// one date string like P0304 and P0504.
		/// </summary>
		public static PM_Byte PC_P8108 = new PM_Byte("P8108", "Day", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P8109 = new PM_Byte("P8109", "Month", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P8110 = new PM_Byte("P8110", "Year", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P8111 = new PM_Byte("P8111", "Write Access Level", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// Stored as an Int16 with initial value 65535, unlike P0108, which is a string with a
		/// length figure of 8.
		/// </summary>
		public static PM_Int16 PC_P8112 = new PM_Int16("P8112", "Write Access Level Password", "Int16", "OPM", "User", 65535, "");
		public static PM_Byte PC_P8113 = new PM_Byte("P8113", "Lock Device Status/Code", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// Per-channel correction switches, one Byte for each of the two channels, both starting at
		/// 255.
		/// </summary>
		public static PM_Byte PC_P8114 = new PM_Byte("P8114", "Sensor Correction Ch.1 On/Off OPM", "Byte", "OPM", "User", 255, "");
		public static PM_Byte PC_P8115 = new PM_Byte("P8115", "Sensor Correction Ch.2 On/Off OPM", "Byte", "OPM", "User", 255, "");
		/// <summary>
		/// The only Byte in this block that starts at 0. Its label gives On=1 and Off=0.
		/// </summary>
		public static PM_Byte PC_P8116 = new PM_Byte("P8116", "Fixed Loop Current Mode On=1/Off=0 OPM", "Byte", "OPM", "User", 0, "");
	}
}
