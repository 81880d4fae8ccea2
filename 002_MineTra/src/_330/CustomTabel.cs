using System;
using System.Data;

namespace MineTra._330
{
	/// <summary>
	/// The custom linearisation table of a transmitter (sensors 201-208): the data pairs, the HART
	/// unit of the output column and its limits. MaxLower, MaxUpper and MinSpann are thousandths of
	/// the unit (273150 is 273.15 K). Serializable, as part of the SC1504 record.
	/// </summary>
	[Serializable]
	public class CustomTabel
	{
		/// <summary>
		/// The data pairs: input (resistance or voltage) and output, one row per point.
		/// </summary>
		public DataTable MyCustomTabel = new DataTable();
		/// <summary>
		/// Number of rows in use, taken from MyCustomTabel when the table is edited.
		/// </summary>
		public int ActualRows;
		/// <summary>
		/// Sensor number (201-208) of the table.
		/// </summary>
		public int TabelNumber;
		/// <summary>
		/// False when the device table holds more points than were read (more than one block).
		/// </summary>
		public bool TabelComplete;
		/// <summary>
		/// True when the output unit is a temperature (HART units 32 °C, 33 °F, 35 K).
		/// </summary>
		public bool IsTemperature = true;
		public int MaxLower;
		public int MaxUpper;
		public int MinSpann;
		/// <summary>
		/// HART unit code, unit class and unit name of the output column (32 is °C, class 64 is
		/// temperature).
		/// </summary>
		public int UnitNumber = 32;
		public int UnitClass = 64;
		public string UnitName = "°C";
		/// <summary>
		/// HART unit code and class of the raw input column.
		/// </summary>
		public int UnitRawCode;
		public int UnitRawClass;
	}
}
