namespace MineTra._330
{
	/// <summary>
	/// HART engineering unit codes of the temperature units (register 00, the output unit).
	/// </summary>
	public enum REG___00 : byte
	{
		_32_Degree_Celsius = 32,
		_33_Degree_Fahrenheit = 33,
		_35_Degree_Kelvin = 35
	}

	/// <summary>
	/// Raw input units of command 41 (the device's raw unit code, SC1504.HartRawUnitCode).
	/// </summary>
	public static class C41
	{
		public enum C41_Unit : byte
		{
			/// <summary>
			/// Code 58: the device takes column 0 of the custom table in thousands of the table's
			/// unit, so BuildHartWriteTabel_53 divides it by 1000 and Transmitter_530 multiplies
			/// the values read back by 1000.
			/// </summary>
			MicroAmp = 58
		}
	}
}
