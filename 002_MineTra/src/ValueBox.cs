namespace MineTra
{
	using System;
	using System.Windows.Forms;
	
	/// <summary>
	/// A more advanced version of System.Windows.Forms.TextBox supporting PhysicalQuantity (and-Type) classes, in order to let the user change one physical quantity in two different ways.
	/// </summary>
	public class ValueBox : TextBox
	{
		private PhysicalQuantity physQuantity;
		private object dispUnit;
		
		/// <summary>
		/// The physical quantity.
		/// </summary>
		public PhysicalQuantity PhysicalQuantity
		{
			get { return physQuantity; }
			set {
				physQuantity = value;
				
				// Adopts the quantity's own unit for display; a null quantity keeps the old
				// display unit and text.
				if (physQuantity != null)
					dispUnit = physQuantity.Unit;
				
				UpdateText();
			}
		}

		/// <summary>
		/// The displayed value.
        /// </summary>
		public decimal DisplayValue
		{
			get {
				return (physQuantity == null) ? decimal.Zero : physQuantity[dispUnit];
			}
		}
		
		/// <summary>
		/// The unit for the displayed value.
		/// </summary>
		public object DisplayUnit
		{
			get { return dispUnit; }
			set {
				dispUnit = value;
				UpdateText();
			}
		}
		
		private void UpdateText() {
			if (physQuantity != null)
				Text = physQuantity[dispUnit].ToString();
		}
		
		/// <summary>
		/// Text that does not parse as decimal leaves the quantity unchanged.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			decimal newValue;
			if (decimal.TryParse(this.Text, out newValue))
				if (physQuantity != null)
					physQuantity[dispUnit] = newValue;
			
			base.OnTextChanged(e);
		}
	}
}
