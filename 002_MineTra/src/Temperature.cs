namespace MineTra
{
	using System;
	
	/// <summary>
	/// This is the base class for temperatures.
	/// </summary>
	[Serializable()]
	public abstract class Temperature : PhysicalQuantity
	{
		/// <summary>
		/// Restricts the unit to a TemperatureUnit when the value is created.
		/// </summary>
		public Temperature(decimal value, TemperatureUnit unit) : base(value, unit) { }
	}
}
