namespace MineTra
{
	/// <summary>
	/// Daughter boards of the 201 factory calibration, compared against ModuleXTR108.TYPE (an int),
	/// so they are int constants. A starts its ranges at 223 K (static zero), B at 233 K (floating
	/// zero) and D at 73 K (cryo zero).
	/// </summary>
	internal static class EmbeddedProcedures
	{
		public static class TypeOfDaughter
		{
			public const int ExternalThermoXTR108A = ModuleXTR108.STATIC_ZERO;
			public const int ExternalThermoXTR108B = ModuleXTR108.FLOATING_ZERO;
			public const int ExternalThermoXTR108D = ModuleXTR108.STATIC_ZERO_CRYO;
		}
	}
}
