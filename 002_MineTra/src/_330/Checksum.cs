using System;

namespace MineTra._330
{
	/// <summary>
	/// Framing of the SC1504 protocol: a frame is STX, the body, ETX, the ASCII checksum of the
	/// body and HT. Fields of the body are separated by NewcharSeparators; a table element holds
	/// its resistance and temperature joined by TabelSeparators.
	/// </summary>
	[Serializable]
	public class Checksum
	{
		public const char STX = '\u0002';
		public const char ETX = '\u0003';
		public const char HT = '\t';
		public const char NewcharSeparators = ',';
		public const char TabelSeparators = ':';

		private readonly string _body;

		/// <summary>
		/// The body of the frame, without STX, ETX and the checksum. A null body counts as empty.
		/// </summary>
		public Checksum(string Body)
		{
			_body = Body ?? "";
		}

		/// <summary>
		/// The byte sum of the body characters, low 8 bits, as two upper-case hex characters:
		/// "41,1,0" gives 0x34+0x31+0x2C+0x31+0x2C+0x30 = 0x11E, so "1E".
		/// </summary>
		public string AsciiCheckSum
		{
			get
			{
				int sum = 0;
				foreach (char c in _body)
				{
					sum += c;
				}
				return (sum & 0xFF).ToString("X2");
			}
		}
	}
}
