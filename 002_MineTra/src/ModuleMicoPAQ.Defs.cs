namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		/// <summary>
		/// Status bytes at the start of a MicroPAQ reply. They are the ASCII control codes, so a
		/// reply byte is compared after a cast to byte.
		/// </summary>
		public enum MicroPaqStateDef : byte
		{
			COMMAND_STATUS_STX = 2,
			COMMAND_STATUS_ETX = 3,
			COMMAND_STATUS_ACK = 6,
			COMMAND_STATUS_NAK = 21
		}

		/// <summary>
		/// XTR108 front ends, compared against ModuleXTR108.TYPE (an int), so they are int constants.
		/// Each matches a layout there: the XTR105 front end uses the static tables (GetGainIndex,
		/// lowest range 223 K), the Pulsometer the floating ones (GetGainIndex_2, 233 K) and the
		/// Prisarex the cryo ones (GetGainIndex_3, down to 73 K).
		/// </summary>
		public static class XTR108
		{
			public const int XTR108_XTR105 = ModuleXTR108.STATIC_ZERO;
			public const int XTR108_PULSOMETER = ModuleXTR108.FLOATING_ZERO;
			public const int XTR108_PRISAREX = ModuleXTR108.STATIC_ZERO_CRYO;
		}
	}
}
