/*
 * Converts a temperature interval rather than a reading: K and °C share one degree size, as do °F
 * and °R, so only the 9/5 factor applies and no offset is added.
 */
namespace MineTra
{
	using System;
	
	/// <summary>
	/// Difference Temperature.
	/// </summary>
	public class DifferenceTemperature : Temperature
	{
		/// <summary>
		/// The double is cast to decimal, which throws OverflowException for NaN or values outside
		/// decimal's range.
		/// </summary>
		public DifferenceTemperature(double value, TemperatureUnit unit) : base((decimal)value, (TemperatureUnit)unit) { }
		
		protected override decimal ConvertValue(object newUnit)
		{
			// This compares object references, so equal units in separate boxes fall through to
			// the branches below, which return the value unchanged anyway.
			if (newUnit == Unit)
				return numericalValue;
			
			if ((TemperatureUnit)Unit == TemperatureUnit.K || (TemperatureUnit)Unit == TemperatureUnit.C)
			{
				// e.g. a 10 K difference is 10 °C and 18 °F or °R.
				if ((TemperatureUnit)newUnit == TemperatureUnit.K || (TemperatureUnit)newUnit == TemperatureUnit.C)
					return numericalValue;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.F || (TemperatureUnit)newUnit == TemperatureUnit.R)
					return numericalValue * 9.0m / 5.0m;
			}
			else if ((TemperatureUnit)Unit == TemperatureUnit.F || (TemperatureUnit)Unit == TemperatureUnit.R)
			{
				// e.g. 18 °F is 10 K or °C.
				if ((TemperatureUnit)newUnit == TemperatureUnit.K || (TemperatureUnit)newUnit == TemperatureUnit.C)
					return numericalValue * 5.0m / 9.0m;
				else if ((TemperatureUnit)newUnit == TemperatureUnit.F || (TemperatureUnit)newUnit == TemperatureUnit.R)
					return numericalValue;
			}
			else
				throw new System.Exception("Unknown temperature unit.");

			// Zero comes back only if the target unit matches no branch.
			return decimal.Zero;
		}
	}
}
