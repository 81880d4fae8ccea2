using System;

namespace MineTra
{
	/// <summary>
	/// Program-wide state shared by every form and module (the VB Module1). Every member is static;
	/// the last writer wins.
	/// </summary>
	internal sealed class Module1
	{
		/// <summary>
		/// Sensor zero layout of a 201. The values are the ones ModuleXTR108.TYPE holds
		/// (STATIC_ZERO = 1, FLOATING_ZERO = 2), so they are int constants usable in a switch on TYPE.
		/// </summary>
		public static class SENSOR_TYPE
		{
			public const int STATIC = ModuleXTR108.STATIC_ZERO;
			public const int FLOATING = ModuleXTR108.FLOATING_ZERO;
			public const int FLOATING_485 = 4;
		}

		// Registry key under which the program keeps its options (unit, program list flags).
		public static string MyMineTraString = "HKEY_CURRENT_USER\\Software\\Symeza\\MineTra";
		// Folder of the external MinIPAQ Soft program started from the program list.
		public static string StartMapMiniSoft = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "SYMEZA", "MinIPAQ Soft 1.24");

		// Connection to the configuration kit
		public static string ComPortNameText = "";
		public static string ComPortStatusText = "";
		public static int BaudrateGlobal = 9600;
		public static bool USBConnectedTrue = false;

		// Device and transmitter that are selected / connected
		public static string transmitterName = "";
		public static string ConnectedDeviceText = "";
		public static string DeviceDisplayText = "";
		public static string SelectedDeviceText = "";
		public static string Password = "";

		// Command state of the running command sequence ("", "START", "DONE", "ERROR")
		public static string CommandStatus = "";
		public static string WriteSharpAndCustum = "";
		public static bool ReadHistory = false;
		// A connect identifies the transmitter behind NEW_TRA_01 (and checks the private label);
		// forms that only reconnect to the same transmitter set it false for one connect.
		public static bool AskForId = true;
		public static bool FinalWriting = false;
		public static bool LoggingInProgress = false;
		public static bool VersionRequest = false;
		public static bool StartDelay = true;
		public static bool CalibrationProgramRunning = false;

		// Options (kept in the registry under MyMineTraString)
		public static string myUnit = "°C";
		public static string ShowAllProgram = "True";
		public static string ShowMinIPAQSoft = "True";
		public static string Show201Soft = "True";
		public static bool Show220Soft = true;

		// Which configuration software is active
		public static bool MiniSoft = false;
		public static bool C220XSoft = false;
	}
}
