#define TRACE
using System;
using System.Diagnostics; // For using Trace
using System.Windows.Forms;
using System.IO;

namespace MineTra
{
	/// <summary> 
	/// Calibration Module
	/// -- Module Module ( "Calibration" )
	/// </summary>
	internal sealed partial class ModuleCalibration
	{
		#region Message_Calibration : Error messages

		#region MessageCalibration
		internal enum Message_Calibration
		{
			/// <summary>
			/// Numbering starts at 1, so 0 never names a message.
			/// </summary>
			MC_StandardFolderOpenCancelled = 1,
			MC_SecuredFolderOpenCancelled = 2,
			MC_SecuredFolderNoFolderError = 3,
			MC_CurrentFolderOpenCancelled = 4
		}
		#endregion

		#endregion

		#region Calibration : Values

		/// <summary>
		/// These values are static and shared by every user of the module, and each stays 0 or
		/// empty until calibration sets it.
		/// </summary>
		public static int Max100mV_AD = 0;
		public static int Median100mV_AD = 0;
		public static int NoOfMedian100mV_AD = 0;
		public static int Min100mV_AD = 0;

		public static int Referens100mV = 0;
		public static string PlintTemp100mv = "";

		public static int Max1000mV_AD = 0;
		public static int Median1000mV_AD = 0;
		public static int NoOfMedian1000mV_AD = 0;
		public static int Min1000mV_AD = 0;
		public static int Referens1000mV = 0;
		public static string PlintTemp1000mV = "";

		public static int Max50mV_AD = 0;
		public static int Median50mV_AD = 0;
		public static int NoOfMedian50mV_AD = 0;
		public static int Min50mV_AD = 0;
		public static int Referens50mV = 0;
		public static string PlintTemp50mV = "";

		public static int MaxResistance_AD = 0;
		public static int MedianResistance_AD = 0;
		public static int NoOfMedianResistance_AD = 0;
		public static int MinResistance_AD = 0;

		public static int ReferensRestistance = 0;
		public static string PlintTempResistance = "";
		public const UInt32 RESISTOR_NOM = 8060000u;
		public const String INSTRUMENT_RESISTOR = "400";
		public const String INSTRUMENT_LOW_mV = "0.1000";
		public const String INSTRUMENT_HIGH_mV = "1";

		/// <summary>
		/// 100 iterations of 100 ms each, so the device manager waits about 10 seconds before
		/// timing out.
		/// </summary>
		public const int TIMEOUT_ICT_MANAGER = 100;		// [iteration] of 100 ms 060522 Revision 5.6.2
        /// <summary>
        /// Starts as WaitForStart (Idle), the enum's first member, until something assigns it.
        /// </summary>
        public static StatusDeviceManagerStates StatusDeviceManager;	

		/// <summary>
		/// ModuleC220Globals.ParameterStatus values used by the OPM steps: WAIT while a queued write
		/// runs, ERROR when the command run failed.
		/// </summary>
		private const int parameterStatusWAIT = ModuleC220Globals.PARAMETER_START_WRITING;
		private const int parameterStatusERROR = ModuleC220Globals.PARAMETER_ERROR;

		public static string UserFileName = "AlaCal_User.cal";	// Filename of User File (Secured)
		public static string FactoryFileName = "";				// Filename of Factory File
		

		#endregion



		#region AutoManager

		/// <summary>
		/// 17 * 25 = 425 cycles of 40 ms each, so the automatic manager waits about 17 seconds
		/// before timing out.
		/// </summary>
		public const int TIMEOUT_AUTO_MANAGER = 17 * 25;		// [circles] of 40 ms 060522 Revision 5.6.2
								

		/// <summary>
		/// A static enum field starts at 0, so this state is WaitForStart (NotInitialized) until
		/// something assigns it.
		/// </summary>
		public static Calibration520ManagerStates StatusCalibration520Manager;

		#endregion

	}

}
