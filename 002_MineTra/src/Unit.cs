namespace MineTra
{
	using System;
	
	
	/// <summary>
	/// This holds the ID and the name for a unit.
	/// </summary>
	[Serializable()]
	public struct Unit
	{
		/// <summary>
		/// The ID.
		/// </summary>
		public readonly int Id;
		
		/// <summary>
		/// The name (or abbreviation) of the unit.
		/// </summary>
		public readonly string Name;
		
		/// <summary>
		/// Creates a new unit.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <param name="name">The Name (or abbreviation).</param>
		public Unit(int id, string name)
		{
			// Equality is decided by Id alone, so the name is only for display.
			Id = id;
			Name = name;
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right opreand.</param>
		/// <returns>True if the left operand equals the right operand.</returns>
		public static bool operator ==(Unit leftOperand, Unit rightOperand)
		{
			// Two units with the same Id but different names compare equal.
			return leftOperand.Id == rightOperand.Id;
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <returns>True if the left operand does not equal the right operand.</returns>
		public static bool operator !=(Unit leftOperand, Unit rightOperand)
		{
			return leftOperand.Id != rightOperand.Id;
		}

		/// <summary>
		/// Overriden ToString for units.
		/// </summary>
		/// <returns>The name (or abbreviation) of the unit as a string.</returns>
		public override string ToString()
		{
			// A default Unit has a null Name, so this returns null.
			return Name;
		}
	}
}
