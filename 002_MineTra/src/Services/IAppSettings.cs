/*
 * Settings contract covering serial port choice, baud rates for several links, a launch counter
 * and a read-only modem-found flag.
 */
using System.Windows;
using System.Security.Principal;



namespace MineTra.Services
{
	public interface IAppSettings
	{
		string ManualSerialPort { get; set; }

        bool IsModemFound { get; }

		int AppLaunchCount { get; set; }

		string ComPort { get; set; }
        int BaudRate { get; set; }
        int MiniSoftBaudRate { get; set; }
        int ProfISOFTBaudRate { get; set; }

    }
}
