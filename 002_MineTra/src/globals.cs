namespace MineTra
{
    /// <summary>
    /// Codes the custom table code of the C/R310 form names through "globals": the three
    /// temperature unit codes, the sensor codes of the raw input tables and the unit class of
    /// temperature units.
    /// </summary>
    internal sealed class globals
    {
        public const int Unit_Deg_C = ModuleC220Globals.UNIT_Celsius;
        public const int Unit_Deg_F = ModuleC220Globals.UNIT_Fahrenheit;
        public const int Kelvin = ModuleC220Globals.UNIT_Kelvin;

        /// <summary>
        /// Sensor codes of the raw tables: 129 is millivolt up to 100 mV, 130 millivolt/volt up
        /// to 1000 mV and 208 the lookup table of a thermocouple (temperature) input.
        /// </summary>
        public enum Sensor_Type : byte
        {
            Raw_325_Sensor = 129,
            Raw_362_Sensor = 130,
            Raw_Temp_Sensor = 208
        }

        /// <summary>
        /// HART unit classes; °C, °F and K are class 64 (see ModuleC220Globals.UnitClass).
        /// </summary>
        public enum SensorClass : byte
        {
            Temp = 64
        }
    }
}
