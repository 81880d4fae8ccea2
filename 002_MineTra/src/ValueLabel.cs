namespace MineTra
{
	using System;
	using System.Windows.Forms;
	
	/// <summary>
	/// A more advanced version of System.Windows.Forms.Label supporting PhysicalQuantity (and -Type) classes.
	/// </summary>
	public class ValueLabel : Label
	{
		/// <summary>
		/// The format for the text displayed in this label.
		/// </summary>
		private string theTextFormat;
		
		/// <summary>
		/// The physical quanities to put in the text.
		/// </summary>
		private PhysicalQuantity[] physQuantities;
		
		/// <summary>
		/// The unit for the displayed value.
		/// </summary>
		private TemperatureUnit? dispUnit;
		
		public override string Text
		{
			get { return base.Text; }
			// The assigned value is ignored; the text is always rebuilt from TextFormat and the
			// quantities.
			set { UpdateText(); }
		}
		
		/// <summary>
		/// The format for the text displayed in this label.
		/// </summary>
		public string TextFormat
		{
			get { return theTextFormat; }
			set {
				theTextFormat = value;
				UpdateText();
			}
		}
		
		/// <summary>
		/// The physical quanities to put in the text.
		/// </summary>
		public PhysicalQuantity[] PhysicalQuantities
		{
			get { return physQuantities; }
			set {
				physQuantities = value;
				UpdateText();
			}
		}
		
		/// <summary>
		/// The unit for the displayed temperatures.
		/// </summary>
		public TemperatureUnit? DisplayUnit
		{
			get { return dispUnit; }
			set {
				dispUnit = value;
				UpdateText();
			}
		}
		
		/// <summary>
		/// Update this class's text, if possible.
		/// </summary>
		private void UpdateText()
		{
			// Without both a format and a display unit the label is left empty.
			if (theTextFormat == null || !dispUnit.HasValue) {
				base.Text = String.Empty;
				return;
			}
			
			try {
				TemperatureUnit format = dispUnit.Value;
				var parameters = physQuantities;
				
				// The unit is passed as format provider so each quantity is shown converted to
				// that unit.
				base.Text = String.Format(format, theTextFormat, parameters);
			} catch (Exception) {
				// A bad format or missing argument shows the raw format text instead of throwing.
				base.Text = theTextFormat;
			}
		}
	}
}
