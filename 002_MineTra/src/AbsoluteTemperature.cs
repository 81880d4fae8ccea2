/*
 * Converts an absolute temperature reading between K, °C, °F and °R in decimal arithmetic,
 * overriding the ConvertValue hook that PhysicalQuantity's indexer and unit-aware ToString
 * overloads call. The stored unit picks the outer branch and the target unit the inner one, and
 * each pair applies its own scale factor and offset. Values held in °F or °R are first rounded to
 * two decimals, while K and °C are converted at full precision.
 */
namespace MineTra
{
	using System;
	
	/// <summary>
	/// Absolute Temperature.
	/// </summary>
	[Serializable()]
	public class AbsoluteTemperature : Temperature
	{
		/// <summary>
		/// The value is kept in the unit given; nothing is converted until a different unit is
		/// requested.
		/// </summary>
		public AbsoluteTemperature(decimal value, TemperatureUnit unit) : base(value, (TemperatureUnit)unit) { }
		
		/// <summary>
		/// newUnit must be a boxed TemperatureUnit, otherwise the unboxing casts below throw
		/// InvalidCastException.
		/// </summary>
		protected override decimal ConvertValue(object newUnit)
		{
			// Equals on the boxed struct compares the stored int, so asking for the same scale
			// returns the value unrounded.
			if (newUnit.Equals(Unit))
				return numericalValue;
			
			if ((TemperatureUnit)Unit == TemperatureUnit.K)
			{
				// e.g. 273.15 K gives 0 °C, 32 °F and 491.67 °R.
				if ((TemperatureUnit)newUnit == TemperatureUnit.C)
					return numericalValue - 273.15m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.F)
					return numericalValue * 9.0m / 5.0m - 459.67m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.R)
					return numericalValue * 9.0m / 5.0m;
			}
			else if ((TemperatureUnit)Unit == TemperatureUnit.C)
			{
				// e.g. 100 °C gives 373.15 K, 212 °F and 671.67 °R.
				if ((TemperatureUnit)newUnit == TemperatureUnit.K)
					return numericalValue + 273.15m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.F)
					return (numericalValue * 9.0m / 5.0m) + 32.0m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.R)
					return (numericalValue * 9.0m / 5.0m) + 491.67m;
			}
			else if ((TemperatureUnit)Unit == TemperatureUnit.F)
			{
				// e.g. 32 °F gives 491.67 × 5 / 9 = 273.15 K.
				if ((TemperatureUnit)newUnit == TemperatureUnit.K)
					return (numericalValue + 459.67m) * 5.0m / 9.0m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.C) {
					// Converts a copy rounded to two decimals; the stored Fahrenheit value stays as
					// given.
					decimal rounded = decimal.Parse(Microsoft.VisualBasic.Strings.FormatNumber(numericalValue, 2));
					// e.g. 98.6 °F rounds to 98.60, giving 66.6 × 5 / 9 = 37 °C.
					return (rounded - 32.0m) * 5.0m / 9.0m;
				} else if ((TemperatureUnit)newUnit == TemperatureUnit.R) {
					decimal rounded = decimal.Parse(Microsoft.VisualBasic.Strings.FormatNumber(numericalValue, 2));
					// e.g. 32 °F gives 491.67 °R.
					return rounded + 459.67m;
				}
			}
			else if ((TemperatureUnit)Unit == TemperatureUnit.R)
			{
				if ((TemperatureUnit)newUnit == TemperatureUnit.K) {
					// Same rounding of a copy of the Rankine value before converting, e.g. 491.67 °R
					// gives 273.15 K.
					decimal rounded = decimal.Parse(Microsoft.VisualBasic.Strings.FormatNumber(numericalValue, 2));
					return rounded * 5.0m / 9.0m;
				} else if ((TemperatureUnit)newUnit == TemperatureUnit.C) {
					decimal rounded = decimal.Parse(Microsoft.VisualBasic.Strings.FormatNumber(numericalValue, 2));
					// e.g. 491.67 °R gives 0 °C.
					return (rounded - 491.67m) * 5.0m / 9.0m;
				} else if ((TemperatureUnit)newUnit == TemperatureUnit.F) {
					decimal rounded = decimal.Parse(Microsoft.VisualBasic.Strings.FormatNumber(numericalValue, 2));
					// e.g. 491.67 °R gives 32 °F.
					return rounded - 459.67m;
				}
			}
			else
				throw new System.Exception("Unknown temperature unit.");
			
			// Reached only when the target matches no inner branch; zero is returned instead of
			// throwing.
			return decimal.Zero;
		}
	}
}
