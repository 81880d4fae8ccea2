namespace MineTra
{
	using System;
	
	/// <summary>
	/// This is a general class for holding physical quantities in controls. This class and its descendents are intedned o be used for data binding.
	/// </summary>
	[Serializable()]
	public class PhysicalQuantity : ICloneable, IFormattable
	{
		/// <summary>
		/// The value is stored in theUnit; other units are produced on demand by ConvertValue.
		/// </summary>
		protected decimal numericalValue;
		protected object theUnit;
		
		public PhysicalQuantity(decimal value, object unit)
		{
			numericalValue = value;
			theUnit = unit;
		}
		
		/// <summary>
		/// Gets or sets a value in a different unit. DO NOT USE THIS FOR DATA BINDING!
		/// </summary>
		/// <param name="newUnit">A unit.</param>
		/// <returns>The value.</returns>
		public decimal this[object newUnit]
		{
			get {
				// A null unit returns the stored value unconverted.
				return (newUnit == null || newUnit.Equals(theUnit)) ? numericalValue : ConvertValue(newUnit);
			}
			set {
				// Replaces both value and unit without converting, so the quantity then lives in
				// the new unit.
				numericalValue = value;
				theUnit = newUnit;
			}
		}
		
		public object Unit
		{
			get { return theUnit; }
			set { theUnit = value; }
		}
		
		protected virtual decimal ConvertValue(object newUnit) { return numericalValue; }
		
		public static bool operator <(PhysicalQuantity lhs, PhysicalQuantity rhs)
		{
			// Compares in the left operand's unit by converting the right operand first.
			return lhs.numericalValue < rhs[lhs.Unit];
		}
		
		public static bool operator >(PhysicalQuantity lhs, PhysicalQuantity rhs)
		{
			return lhs.numericalValue > rhs[lhs.Unit];
		}
		
		/// <summary>
		/// Shallow copy; the unit object is shared, not copied.
		/// </summary>
		public object Clone() { return MemberwiseClone(); }
		
		public override string ToString()
		{
			return numericalValue.ToString() + " " + Unit.ToString();
		}
		
		public string ToString(string format)
		{
			if (format == null)
				return ToString();
			// A trailing "U" in the format appends a space and the unit name, e.g. "F2U" gives
			// "12.50 K".
			if (format.EndsWith("U"))
				return numericalValue.ToString(format.Replace("U", "")) + " " + Unit.ToString();
			return numericalValue.ToString(format);
		}
		
		 public string ToString(IFormatProvider newUnit)
		{
			if (newUnit == null)
				return ToString();
			// The format provider is used as the target unit; no space is placed before the unit
			// name here.
			return ConvertValue(newUnit).ToString() + newUnit.ToString();
		}
		
		public string ToString(string format, IFormatProvider formatProvider)
		{
			if (format == null)
				return ToString(formatProvider);
			else if (formatProvider == null)
				return ToString(format);
			// String.Format passes the display unit here as the provider, so formatting converts
			// the value.
			object newUnit = formatProvider;
			if (format.EndsWith("U"))
				return ConvertValue(newUnit).ToString(format.Replace("U", "")) + " " + newUnit.ToString();
			return ConvertValue(newUnit).ToString(format);
		}
	}
}
