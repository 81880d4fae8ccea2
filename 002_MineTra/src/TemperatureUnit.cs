/*
 * Represents the four temperature scales as a value type backed by a private int from 0 to 3. It
 * compares units by that int and renders each as its symbol. As an IFormatProvider, a unit can be
 * passed to String.Format or to PhysicalQuantity's ToString overloads, which treat the provider as
 * the target unit.
 */
namespace MineTra
{
	using System;
	
	[Serializable()]
	public struct TemperatureUnit : IFormatProvider
	{
		/// <summary>
		/// default(TemperatureUnit) holds 0 and therefore means K.
		/// </summary>
		private int value;
		
		private TemperatureUnit(int value) {
			this.value = value;
		}
		
		/// <summary>
		/// Unrecognised symbols, null included, fall to the default case and become K.
		/// </summary>
		public TemperatureUnit(String str) {
			switch (str) {
				case "K":    this.value = K.value; break;
				case "°C":   this.value = C.value; break;
				case "°F":   this.value = F.value; break;
				case "°R":   this.value = R.value; break;
				default:     this.value = K.value; break;
			}
		}
		
		public static readonly TemperatureUnit K = new TemperatureUnit(0);
		public static readonly TemperatureUnit C = new TemperatureUnit(1);
		public static readonly TemperatureUnit F = new TemperatureUnit(2);
		public static readonly TemperatureUnit R = new TemperatureUnit(3);
		
		/// <summary>
		/// Only the int is compared; object.Equals uses the struct's field comparison and gives the
		/// same result.
		/// </summary>
		public static bool operator ==(TemperatureUnit leftOperand, TemperatureUnit rightOperand) {
			return leftOperand.value == rightOperand.value;
		}
		
		public static bool operator !=(TemperatureUnit leftOperand, TemperatureUnit rightOperand) {
			return leftOperand.value != rightOperand.value;
		}
		
		public override string ToString() {
			if (value == K.value)
				return "K";
			else if (value == C.value)
				return "°C";
			else if (value == F.value)
				return "°F";
			else if (value == R.value)
				return "°R";
			else
				return "?";
		}
		
		/// <summary>
		/// Returning null for ICustomFormatter makes String.Format call each argument's
		/// IFormattable.ToString with this unit as the provider.
		/// </summary>
		public object GetFormat(Type formatType)
		{
			if (formatType.Equals(typeof(Temperature)))
				return this;
			return null;
		}
	}
}
