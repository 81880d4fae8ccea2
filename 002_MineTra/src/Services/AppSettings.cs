using MineTra.Properties;

namespace MineTra.Services
{
	/// <summary>
	/// IAppSettings kept in the program's user settings (Properties.Settings); every change is
	/// saved at once, so the next start finds it.
	/// </summary>
	public class AppSettings : IAppSettings
	{
		/// <summary>
		/// The port the configuration kit was last found on or chosen by the user.
		/// </summary>
		public string ManualSerialPort
		{
			get { return Settings.Default.ManualSerialPort; }
			set
			{
				Settings.Default.ManualSerialPort = value;
				Settings.Default.Save();
			}
		}

		/// <summary>
		/// True when the stored kit port is attached now, so it can be used without scanning
		/// the ports again.
		/// </summary>
		public bool IsModemFound
		{
			get
			{
				string port = Settings.Default.ManualSerialPort;
				return !string.IsNullOrEmpty(port) && Utilities.Icon.IsPortConnected(port);
			}
		}

		public int AppLaunchCount
		{
			get { return Settings.Default.AppLaunchCount; }
			set
			{
				Settings.Default.AppLaunchCount = value;
				Settings.Default.Save();
			}
		}

		public string ComPort
		{
			get { return Settings.Default.ComPort; }
			set
			{
				Settings.Default.ComPort = value;
				Settings.Default.Save();
			}
		}

		public int BaudRate
		{
			get { return Settings.Default.BaudRate; }
			set
			{
				Settings.Default.BaudRate = value;
				Settings.Default.Save();
			}
		}

		public int MiniSoftBaudRate
		{
			get { return Settings.Default.MiniSoftBaudRate; }
			set
			{
				Settings.Default.MiniSoftBaudRate = value;
				Settings.Default.Save();
			}
		}

		public int ProfISOFTBaudRate
		{
			get { return Settings.Default.ProfISOFTBaudRate; }
			set
			{
				Settings.Default.ProfISOFTBaudRate = value;
				Settings.Default.Save();
			}
		}
	}
}
