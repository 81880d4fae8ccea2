/*
 * Runs a request/response dialogue with the module over the 9600-baud serial link and turns each
 * reply into values shown on Form202Control. Each command method has a "First" path and a retry
 * path. The "First" path builds a frame (STX, code and comma fields, ETX, two hex checksum digits,
 * HT), sends it, stores its code in RS232_LastCommand and starts the communication timer.
 * RS232_Com_Timer then polls RS232_9600_Answer, which is filled outside this file. It checks and
 * parses a reply through UnPackConfiguration, DoCommand and the DoCommand_xx handler for that
 * reply code, or it resends through RepeatCommand, and it gives up after three resends. Log
 * replies also update running max/min values and rolling means, and Log_Timer and Measure_Timer
 * restart or stop logging through the form's button handlers. All state is static, so each new
 * "First" call overwrites whatever the previous command left behind.
 */
using System;

namespace MineTra {
	internal sealed class Module202
	{
		private const string Version = "0.00";
		/// <summary>
		/// Tick limit that the three calibration commands load into AnswerTimeOut. RS232_Com_Timer
		/// adds one to TimerCounter per tick and declares a timeout once the count is greater than
		/// this limit.
		/// </summary>
		private const int MAX_TIME_PRODUCTION = 100;
		/// <summary>
		/// Size of the rolling-mean window. Each mean array has MaxMean + 1 slots, but the write
		/// index wraps back to 0 when it reaches MaxMean. Slot 50 is therefore never written and
		/// stays 0, and the Update* scans stop at that zero, so they cannot run past the end of the
		/// array.
		/// </summary>
		private const int MaxMean = 50;

		//======================================================================
		public static string ReadCommandBox {
			// ReadCommandBox is only a pass-through, so reading or writing it is the same as using
			// TextCommand directly.
			get { return TextCommand;}  // Return text member
			set { TextCommand = value;}  // Set text member
		}
		public static string TextCommand = "INIT_MODULE"; // Text  string for sending to TransmiterControl 


		//======================================================================
	  //  Init mem area for responce function
		private static int AnswerTimeOut = 7;
	  //
	  //  State definition for communication
	  //
		public enum CommunicationStatusDef : int
		{
			/// <summary>
			/// States of one command exchange. Timer_RS232_9600_State is the one RS232_Com_Timer
			/// switches on. Values that the timer has no case for, such as ComWaiting or ComReady,
			/// fall into its default branch, which turns them into ComError.
			/// </summary>
			ComInit ,
			ComWriting ,
			ComReading ,
			ComReady ,
			ComError ,
			ComWaiting,
			ComRepeating,
			ComTimeOut,
			ComFinishOk,
			ComEndErrorMessage,
			ComRepeat,
	       	ComWaitingForACK			
        }

		public enum CalibrationDefinition : int
		{
			/// <summary>
			/// Tells which calibration point the next 05 reply belongs to. CalibrateLow,
			/// CalibrateMiddle and CalibrateHigh set it, and DoCommand_05 reads it to choose
			/// TextBoxR0, TextBoxR200 or TextBoxR400.
			/// </summary>
			Low,
			Middle,
			High
		}

		public enum LogState : int
		{
			/// <summary>
			/// Logging cycle. StartLog sets CommandRunning and each parsed 09 reply sets
			/// CommandReady. Log_Timer acts only on CommandReady and CommandStop.
			/// </summary>
			Init,
			Wait,
			CommandReady,
			CommandRunning,
			CommandStop
		}

		public enum MeasureState : int
		{
			/// <summary>
			/// Steps of Measure_Timer. CommandReadValueLower and CommandReadValueUpper have no
			/// branch there, so once the mode reaches one of them it stays until other code changes
			/// MeasureMode202.
			/// </summary>
			Init,
			Wait,
			CommandReady,
			CommandReadValueLower,
			CommandReadValueUpper,
			CommandStop
		}

		public enum ReadConfigMessageIndex : int
		{
			/// <summary>
			/// Positions of fields in a 04 or 07 reply after it is split on commas, with position 0
			/// holding the reply code. Positions 6 to 8 each hold several values separated by
			/// spaces. Positions 16 to 19 are read only when DoCommand_04 runs with "Factory".
			/// </summary>
			MessageError = 1,
			Unit = 2,
			SensorType = 3,
			SpannHi = 4,
			SpannLo = 5,
			SensorCorrection = 6,
			SC = 7,
			OpenC = 8,
			FilterSetting = 9,
			Tag = 10,
			ConfigUserSign = 11,
			ConfigDate = 12,
			FactoryCalibration = 13,
			FactoryStation = 14,
			RuntimeCounter = 15,
			AdHigh = 16,
			ADLow = 17,
			AD400 = 18,
			DACOffset = 19
		}

		/// <summary>
		/// Outcome of the last command as seen outside the timer. The "First" paths reset it, and
		/// RS232_Com_Timer sets it to ComReady or ComError when an exchange ends.
		/// </summary>
		public static CommunicationStatusDef ComStatus202 = CommunicationStatusDef.ComInit;
		/// <summary>
		/// State that RS232_Com_Timer acts on. Each "First" path sets the starting state, either
		/// ComReading or ComWriting, before the timer is enabled.
		/// </summary>
		public static CommunicationStatusDef Timer_RS232_9600_State = CommunicationStatusDef.ComInit;		
    	/// <summary>
    	/// The timer treats any non-empty value here as a complete reply. Every send clears it
    	/// first, so a reply left over from an earlier command is not parsed against the new one.
    	/// </summary>
    	public static string RS232_9600_Answer = "";						 // Used by Main.sRS232_9600_RecivedData
		/// <summary>
		/// Set to 0 by each "First" path and raised by one on each resend. ComRepeat resends only
		/// while the counter is below 3, so one command goes out at most four times.
		/// </summary>
		public static int RS232_RepeatCommandCounter=0;						 // Number of times a command is repeated																	  
		private static string Command_Error = "";							 // String informing about error when repeate a command
		/// <summary>
		/// Built once by the "First" path and resent unchanged by every retry path, so a retry
		/// never re-reads the form.
		/// </summary>
		public static string RS232_Command = "";								 // Keep track of what message is sendt to the module
		/// <summary>
		/// RepeatCommand switches on this two-character code to pick which method's retry path to
		/// call.
		/// </summary>
		public static string RS232_LastCommand = "";							 // Keep track of what command that is instead to be done
		/// <summary>
		/// Ticks since the last reset. DoCommand_09 also resets it, so a steady stream of log
		/// replies keeps the count below the timeout.
		/// </summary>
		private static int TimerCounter = 0;									 // Count the time between interrupts from Timer

		private static string Channel = "";									 // Adress end of message

		private static CalibrationDefinition CalibrationLevel;
		private static int NumberOfCalibrationSamples = 0;

		public static LogState LogMode202 = LogState.Init;
		public static MeasureState MeasureMode202 = MeasureState.Init;
		public static bool MeasureLower = false;
		public static bool MeasureUpper = false;
		private static int MeasureCounter = 0;
		public static bool Stop202Log = true;

		/// <summary>
		/// Each maximum starts at Int32.MinValue and each minimum at Int32.MaxValue, so the first
		/// sample after a reset replaces both. The ClearMaxMin* methods restore these starting
		/// values.
		/// </summary>
		private static int MaxCurrent = Int32.MinValue;
		private static int MinCurrent = Int32.MaxValue;
		private static int MaxTemperature = Int32.MinValue;
		private static int MinTemperature = Int32.MaxValue;
		private static int MaxResistance = Int32.MinValue;
		private static int MinResistance = Int32.MaxValue;
		private static int MaxAD2 = Int32.MinValue;
		private static int MinAD2 = Int32.MaxValue;
		private static int MaxAD1 = Int32.MinValue;
		private static int MinAD1 = Int32.MaxValue;

		/// <summary>
		/// Rolling windows for the log readings. The decimal arrays hold scaled values and the int
		/// arrays hold raw AD counts. A zero slot counts as empty. The *Index field is the next
		/// slot to write, and the *Counter field is recomputed on every update.
		/// </summary>
		private static decimal[] MeanCurrent = new decimal[MaxMean + 1];
		private static int MeanCurrentCounter = 0;
		private static int MeanCurrentIndex = 0;
		private static long MeanCurrentValue = 0;
		private static decimal[] MeanTemperature = new decimal[MaxMean + 1];
		private static int MeanTemperatureCounter = 0;
		private static int MeanTemperatureIndex = 0;
		private static long MeanTemperatureValue = 0;
		private static decimal[] MeanResistance = new decimal[MaxMean + 1];
		private static int MeanResistanceCounter = 0;
		private static int MeanResistanceIndex = 0;
		private static long MeanResistanceValue = 0;
		private static int[] MeanAD2 = new int[MaxMean + 1];
		private static int MeanAD2Counter = 0;
		private static int MeanAD2Index = 0;
		private static long MeanAD2Value = 0;
		private static int[] MeanAD1 = new int[MaxMean + 1];
		private static int MeanAD1Counter = 0;
		private static int MeanAD1Index = 0;
		private static long MeanAD1Value = 0;

		public static bool My202Connect = false;
	 

	  // Intern mem area for Device 202
	  	public struct Device_202_FactoryParameters {
			/// <summary>
			/// Identity and calibration data. ReadDevice202Factory is filled from 02 and 07
			/// replies, and DefaultDevice202Factory is filled by SetupCommand_01.
			/// </summary>
			public string Id;
			public string HWVersion;
			public string SerialNumber;
			public string VoNumber;
			public string FirmWare;  
			public byte CalibrationStation;
			public int AdCalibrationHigh;  // AD conventer for calibration 400 ohm
			public int AdCalibrationLow;   // AD conventer for calibration 0 ohm
			public int AdCalibration400;   // AD conventer for calibration 400 ohm
			public byte DACOffset;	    	// Offset to DAC 		
		}
	  	/// <summary>
	  	/// Configuration in the field order of the 03 and 04 messages. Read202Device is filled by
	  	/// DoCommand_04, and Write202Device is the source that SetupCommand_03 encodes.
	  	/// </summary>
	  	public struct Device_202_UserParameters {
			public byte Units;
			public byte SensorType;
			public Int32 SpannHi;		  // User Configuration
			public Int32 SpannLo;
			public bool SensorCorrectionOn;
			public Int16 SensorCorrectionLow;
			public Int16 SensorCorrectionHigh;
			public bool ShortCircuitOn;
			public Int16 ShortCircuitValue;
			public bool OpenCircuitOn;
			public Int16 OpenCircuitValue;
			public byte FilterSetting;
			public string Tag;
			public string ConfigUserSignn;
			public string ConfigDate;
	     	public byte FactoryCalibration;     
	    	public uint RuntimeCounter;		
		}

		public static Device_202_UserParameters Read202Device;
		public static Device_202_UserParameters  Write202Device;
		public static Device_202_UserParameters   Default202Device;

		public static Device_202_FactoryParameters ReadDevice202Factory;
		public static Device_202_FactoryParameters WriteDevice202Factory;
		public static Device_202_FactoryParameters DefaultDevice202Factory;

		////////////////////////////////////////////////////////////////////////
		public static void CalibrateLow(string mode)
		{
			// Any mode other than "First" takes the retry path below, which resends the stored
			// frame. RepeatCommand passes "Second".
			if(mode=="First") {
				//--- Clear all 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();

				AnswerTimeOut = 500;
				AnswerTimeOut = MAX_TIME_PRODUCTION; // Production value

				Channel = "1";										// Channel 1 or 2 for 203 module
			//--- 
				RS232_9600_Answer = "";
				// All three calibration points send the same 05 code with the same kind of
				// payload. Only CalibrationLevel tells DoCommand_05 where the reply value belongs.
				RS232_LastCommand = "05";              // "Calib 0 ohm"
	
				CalibrationLevel = CalibrationDefinition.Low;

				try {
		        	// The sample count has a floor of 200, and the text box is rewritten when the
		        	// count is raised. If parsing fails, the field keeps the value it held before,
		        	// which is 0 if no parse has succeeded yet, and that value is still sent.
		        	NumberOfCalibrationSamples = int.Parse(MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text);
					if(NumberOfCalibrationSamples < 200) {
						NumberOfCalibrationSamples = 200;
						MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text = System.Convert.ToString(NumberOfCalibrationSamples);
					}
				}
				catch (Exception) {
					SendErrorMessage("Samples must be a number");
				}

				// Example: 500 becomes "1F4" and is padded to "000001F4". An int never has more
				// than eight hex digits, so the length check cannot fail here.
				string IntString =  NumberOfCalibrationSamples.ToString("X");
				if(!FixedStingLength(ref (IntString), (8))) {
					SendErrorMessage("CommandError");
				}

				//--- Build RS232-string
				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				RS232_Command += "05" +  ',' + IntString + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX));  
				RS232_Command += CalculateChecksum(RS232_Command);
				RS232_Command += System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));

				//--- Send message and wait for responce
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			//--- Retry
			RS232_RepeatCommandCounter += 1;								// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";

			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);

			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}


		/// <summary>
		/// Same exchange as CalibrateLow except that CalibrationLevel is Middle, so the reply value
		/// goes to TextBoxR200.
		/// </summary>
		public static void CalibrateMiddle(string mode)
		{
			if(mode=="First") {
				//--- Clear all 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 500;
				AnswerTimeOut = MAX_TIME_PRODUCTION; // Production value
				Channel = "1";										// Channel 1 or 2 for 203 module
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "05";
				CalibrationLevel = CalibrationDefinition.Middle;

				try {
		        	NumberOfCalibrationSamples = int.Parse(MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text);
					if(NumberOfCalibrationSamples < 200) {
						NumberOfCalibrationSamples = 200;
						MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text = System.Convert.ToString(NumberOfCalibrationSamples);
					}
				}
				catch (Exception) {
					SendErrorMessage("Samples must be a number");
				}

				string IntString =  NumberOfCalibrationSamples.ToString("X");
				if(!FixedStingLength(ref (IntString), (8))) {
					SendErrorMessage("CommandError");
				}

				//--- Build RS232-string
				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				RS232_Command += "05" +  ',' + IntString + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX));  
				RS232_Command += CalculateChecksum(RS232_Command);
				RS232_Command += System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));

				//--- Send message and wait for responce
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			//--- Retry
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}


		/// <summary>
		/// Same exchange as CalibrateLow except that CalibrationLevel is High, so the reply value
		/// goes to TextBoxR400.
		/// </summary>
		public static void CalibrateHigh(string mode)
		{
			if(mode=="First") {
				//--- Clear all 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 500;
				AnswerTimeOut = MAX_TIME_PRODUCTION; // Production value

				Channel = "1";										// Channel 1 or 2 for 203 module
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "05";              // "Cal 400 ohm"	
				CalibrationLevel = CalibrationDefinition.High;

				try {
		        	NumberOfCalibrationSamples = int.Parse(MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text);
					if(NumberOfCalibrationSamples < 200) {
						NumberOfCalibrationSamples = 200;
						MineTra.Form202Control.Default.TextBoxCalibrationSamples.Text = System.Convert.ToString(NumberOfCalibrationSamples);
					}
				}
				catch (Exception) {
					SendErrorMessage("Samples must be a number");
				}

				string IntString =  NumberOfCalibrationSamples.ToString("X");
				if(!FixedStingLength(ref (IntString), (8))) {
					SendErrorMessage("CommandError");
				}

				//--- Build RS232-string
				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				RS232_Command += "05" +  ',' + IntString + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX));  
				RS232_Command += CalculateChecksum(RS232_Command);
				RS232_Command += System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));

				//--- Send message and wait for responce
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			//--- Retry
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}

		public static void WriteID(string Mode)
		//--- SetupCommunication 01  //  Write ID
		// Example "H01,TT202      ,01,0102030405060708,372293414372221 70C H"
		// Answer  "H01,TT202      ,01,0102030405060708,372293414372221 7C H"
		{
			// Sends the ID, hardware, serial and batch fields built by SetupCommand_01 and waits
			// up to 50 ticks. Unlike the read commands, this path does not reset ComStatus202.
			if(Mode=="First") {
			//--- Setup Timer communication 
				Timer_RS232_9600_State = CommunicationStatusDef.ComWriting; // We are going to Write
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();

				AnswerTimeOut = 50; // Normal value

			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "01";              // "Write ID"

				// SetupCommand_01 reads the form text boxes now. Retries reuse this frame even if
				// the boxes change later.
				RS232_Command = SetupCommand_01("Factory");
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;											// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";

			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);

			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComWriting;		// Check responce timeout				
		}

		public static void ReadID(string Mode)
		//--- SetupCommunication 02  //  Read ID
		// Answer Com 202  "H02,TT202      ,01,0102030405060708,372293414372221 0B H"
		{
			// Read ID takes no payload, so the frame is fixed. The reply is parsed by
			// DoCommand_02.
			if(Mode=="First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 15;
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "02";              // "Read ID"

				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				// The checksum here is a fixed literal, not the result of CalculateChecksum. It
				// must stay equal to what CalculateChecksum would produce for STX "02" ETX if the
				// frame is ever changed.
				RS232_Command += "02" +  System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) + "67"  + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;											// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}

		public static void ReadConfig(string Mode)
		//--- SetupCommunication 04  //  Read Configuration
		//
		// Message    H04T H
		//
		// Outdata    H04,  32,  01,  00082E90,  FFEC3FF0,      0 0032 801E,      0 561E,      0 FFFF,50,60616263646566676869707172737475,60616263,01010101  
		//            CkSum"6F"  EXT"0D"  HT"09"
		{
			// Reads the user configuration with the shortest timeout in this file, 7 ticks. The
			// reply goes through DoCommand_04 with "User", so the factory-only fields are not
			// read.
			if(Mode=="First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 7;
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "04";              // "Read Configuration"

				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				// Fixed frame with a literal checksum, under the same rule as the Read ID frame.
				RS232_Command += "04" +  System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) + "69"  + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}

		public static void WriteConfig(string Mode)
		//--- SetupCommunication 03  //  Write Configuration for a user
		//
		// Message    HXYTH
		//     X:=01 => 1 Channel
		//               02 => 2 Channels
		//     Y:= 03 Write Param.
		//         06 Write Factory Param.
		{
			// Writes the configuration currently held in Write202Device as a 03 frame. This path
			// also sets ComStatus202 to ComWriting, which the read commands do not do.
			if(Mode=="First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComWriting; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComWriting; // We are going to Write
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 50; // Normal value              // Production value

			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "03";              // "Write User"

				// In "User" mode SetupCommand_03 leaves Write202Device as other code filled it and
				// adds no calibration fields.
				RS232_Command = SetupCommand_03("User");


				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;											// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";

			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);

			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComWriting;		// Check responce timeout				
		}

		public static void ReadFactory(string Mode)
		//--- SetupCommunication 07  //  Read Factory configuration
		// Message    H07T H
		//
		// Outdata    H07,  32,  00082E90,  FFD60D2A,      0 0031 7F62,      0 541C,      0 FFFF,50,60616263646566676869707172737475,60616263,01010101,00000000,000002DE,01,00,00082E8E,FFD60D2A,00000A76,17  
		//            Command-ID,
		//             1-byte  Units
		//                    0: Celcius
		//                    1: Fahrenheit
		//                    2: Ohm
		//                    0x20: Celcius (Factory) 
		//                    0x21: Fahrenheit (Factory 
		//                    0x22: Ohm (Factory) 
		//             1-byte Sensor type 
		//                    0: RTD Pt100 392
		//                    1: RTD Pt100 385
		//                    2: RTD Pt100 375
		//                    3: RTD Ni 672
		//                    4: RTD Ni 618
		//                    5: RTD Cu 427
		//                    6: RTD User Defined
		//             4-byte Spann High
		//             4-byte spann low
		//             int16 Cable and Thermohylse compensation length
		//             int16/byte Two configuration bytes separated by a comma
		//             int16 Not used
		//             1-byte Filter setting
		//             16-byte Tag
		//             4-byte Sign
		//             4-byte Date
		//             4-byte Factory calibration
		//             4-byte Factory calibration station
		//             4-byte Run time counter
		//             4-byte AD High
		//             4-byte AD Low
		//             4-byte AD 400
		//             1-byte DAC offset
		{
			// Reads the full factory record (07). DoCommand_04 parses it with "Factory", so
			// positions 16 to 19 also go into ReadDevice202Factory and the AD and DAC text boxes.
			if(Mode=="First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 15;
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "07";              // "Read Factory configuration"

				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				// Fixed frame with a literal checksum, under the same rule as the Read ID frame.
				RS232_Command += "07" +  System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) + "6C"  + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}

		public static void WriteFactory(string Mode)
		//--- SetupCommunication 06  //  Write Factory configuration
		//
		// Message    HXYTH
		//     X:=01 => 1 Channel
		//               02 => 2 Channels
		//     Y:= 03 Write Param.
		//         06 Write Factory Param.
		//
		{
			// Writes factory data (06). SetupCommand_03 with "Factory" first overwrites
			// Write202Device with fixed default values and then appends the AD calibration counts
			// and the DAC offset read from the form.
			if(Mode=="First") {
			//--- Setup Timer communication 
				Timer_RS232_9600_State = CommunicationStatusDef.ComWriting; // We are going to Write
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 150; // Normal value              // Production value
			//--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "06";              // "Write Factory"

				RS232_Command = SetupCommand_03("Factory");
				// An empty frame means one of the three AD text boxes could not be parsed. The
				// timer is never started in that case, so this branch itself restores the states
				// and re-enables the buttons.
				if(RS232_Command == "") {
					Command_Error = " Error in calibration data";
					MineTra.Form202Control.Default.TextBoxCommandError.Text = Command_Error;
					ComStatus202 = CommunicationStatusDef.ComError;
					Timer_RS232_9600_State = CommunicationStatusDef.ComInit;
					MyButtonsOn();
					return;
				}


				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;											// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";

			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);

			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComWriting;		// Check responce timeout				
		}

		public static void StartLog(string Mode)
		// SetupCommunications  //  Setup 09 Start Log
		{
			// Starts a log exchange. The reply is parsed by DoCommand_09, which sets LogMode202 to
			// CommandReady so that Log_Timer can request the next sample.
			if(Mode=="First") {
			//--- Setup Timer communication 
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 10;
		    //--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "09";              // "Start Log"

				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				RS232_Command += "09" +  System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) + "6E"  + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
               	// These flags, set right after the send, arm Log_Timer. Stop202Log must stay false
               	// for Log_Timer to keep calling the start-log handler.
               	MineTra.Module202.Stop202Log = false;
				MineTra.Module202.LogMode202 = MineTra.Module202.LogState.CommandRunning;
				MineTra.Form202Control.Default.TimerLog.Enabled = true;
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComWriting;		// Check responce timeout				
		}


		public static void StartSimulation(string mode)
		// SetupCommunication 08  // Start simulator on TT202 module
		{
			// Fallback current. If the text box cannot be converted, 12000 is sent. It encodes as
			// "2EE0" and is padded to "00002EE0", the same value tempHex starts with.
			int Ordinarii= 12000;
			string tempHex = "00002EE0";

			if(mode=="First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComInit; // Init communicationstate to start
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 10;
		    //--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "08";              // "Start Simulator"
				try {
					Ordinarii = System.Convert.ToInt32 (MineTra.Form202Control.Default.TextBoxOutputCurrent.Text);
				} catch (Exception) {
					SendErrorMessage("Not a value");
				}

				// The hex of the current is zero-padded to eight digits, and the frame is built
				// and checksummed in the same way as the 05 frame.
				tempHex = Ordinarii.ToString("X");
				if(!FixedStingLength(ref (tempHex), (8))) {
					SendErrorMessage("Error when current is converting to hex string ");
				}

				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				RS232_Command += "08" +  ',' + tempHex + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX));  
				RS232_Command += CalculateChecksum(RS232_Command);
				RS232_Command += System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));
				//-------------------

				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}
		public static void StopSimulation(string mode)
		//--- SetupCommunication 00 and 61  //  Stop simulator on TT202 module
		{
			// Stops the simulator with a fixed 00 frame and waits up to 25 ticks.
			if(mode == "First") {
			//--- Setup Timer communication 
				ComStatus202 = CommunicationStatusDef.ComInit; 
				Timer_RS232_9600_State = CommunicationStatusDef.ComReading; // We are going to read
				Command_Error = "";
				MineTra.Form202Control.Default.TextBoxCommandError.Text = "";
				MyButtonsOff();
				RS232_RepeatCommandCounter = 0;					// Clear command repeat counter
              	MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
				AnswerTimeOut = 25;
		    //--- 
				RS232_9600_Answer = "";
				RS232_LastCommand = "00";              // "Stop Simulator"
				RS232_Command = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX));
				// Fixed frame with a literal checksum, under the same rule as the Read ID frame.
				RS232_Command += "00" +  System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) + "65"  + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));


				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
				MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
				MineTra.Form202Control.Default.TimerCommunication.Enabled = true;				// Timer enabled and starts to count
				return;
			}
			RS232_RepeatCommandCounter += 1;										// Count retries
   			MineTra.Form202Control.Default.TextBoxRepeatCommandCounter.Text = RS232_RepeatCommandCounter.ToString();
			RS232_9600_Answer = "";
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(RS232_Command, true);
			MineTra.Form202Control.Default.TextBoxAnswer.Text = "";						// Clear red box
			Timer_RS232_9600_State = CommunicationStatusDef.ComReading;		// Check responce timeout				
		}

		/// <summary>
		/// Maps the code of the last command to the retry path of one command method. The method
		/// called depends only on RS232_LastCommand, not on the reply.
		/// </summary>
		private static void RepeatCommand()
		//-------------------------------------------------------------
		{
			switch (RS232_LastCommand) {
				case "00":											// Stop simulation
					StopSimulation("Second");
					break;

				case "01":											// Write ID
					WriteID("Second");
					break;

				case "02":											// Read ID
					WriteConfig("Second");
					break;

				case "03":											// Write User
					WriteConfig("Second");
					break;

				case "04":											// Read configuration
					ReadConfig("Second");
					break;

				case "05":											// Calibrate low
					CalibrateLow("Second");
					break;

				case "06":											// Write factory
					CalibrateLow("Second");
					break;

				case "07":											// Read factory
					ReadFactory("Second");
					break;

				case "08":											// Start simulation
					StartSimulation("Second");
					break;

				case "09":											// Start Log
					StartLog("Second");
					break;

				default:
					// An unknown code sets the counter to the retry limit. Timer_RS232_9600_State
					// is left at ComRepeat, so on the next tick the ComRepeat branch moves to
					// ComError.
					RS232_RepeatCommandCounter = 3;					// No more retries
					SendErrorMessage("Repeat command is not defiend in RepeatCommand()");
					break;
				}										// Switch(RS232_LastCommand)
		}


		/// <summary>
		/// Checks the checksum first and parses only frames that pass. Example: after the timer has
		/// trimmed the last character, "&lt;STX&gt;04,...&lt;ETX&gt;6F" becomes "04,..." before
		/// DoCommand sees it.
		/// </summary>
		private static bool UnPackConfiguration(ref string InString)
		{
			bool Result = false;
			string InValue = "";
			Result = true;
			InValue = InString;

			if(!ControlChecksum(InString)) {
				Result = false;
				Command_Error += " CheckSum error";
				return Result;
			}


			// Substring(1, Length - 1) drops only the leading STX. The next line drops the
			// trailing ETX and the two checksum characters.
			InValue = InValue.Substring(1, (InValue.Length - 1));		// Remove first STX
			InValue = InValue.Substring(0, (InValue.Length - 3));		// Remove checksum and ETX

			// A false result from DoCommand, such as a NAK or a field that failed to parse, makes
			// UnPackConfiguration return false, and the timer then resends.
			if(!DoCommand(ref InValue)) {
				Result = false;
			}
			return Result;
		}

		private static bool DoCommand(ref string InString)
		{
			bool Result = false;
			string[] InValue=null;
			Result = true;
//--- Extract command parameter
			InValue = InString.Split(',');
//--- Status in first character
			char ch = System.Convert.ToChar(InString.Substring(0,1));
			// A reply that starts with the ACK or NAK control character replaces field 0 so the
			// switch can match on it. Every other reply is routed by its leading two-character
			// code.
			if(ch == Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.NAK)) InValue[0] = "NAK";
			if(ch == Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ACK)) InValue[0] = "ACK";
			switch (InValue[0]) {
				case "NAK":
					// NAK is the only case that fails without a parser. The timer then resends the
					// same frame.
					Result = false;
					Command_Error += " NACK Error";
					break;

				// The branches that only report "not ready" leave Result true, so the timer treats
				// such a reply as a finished exchange.
				case "01":
					SendErrorMessage("Command 01 not ready");
					break;

				case "02":
					if(!DoCommand_02(InString)) {
						Result = false;
						Command_Error += " Error in Instring 02";
					}
					break;

				case "03":
					SendErrorMessage("Command 03 not ready");
					break;

				case "04":
					if(!DoCommand_04(InString, "User")) {
						Result = false;
						Command_Error += " Error in Instring 04";
					}
					break;


				case "05":
					if(!DoCommand_05(InString)) {
						Result = false;
						Command_Error += " Error in Instring 05";
					}
					break;

				case "06":
					SendErrorMessage("Command 06 not ready");
					break;

				case "07":
					if(!DoCommand_04(InString, "Factory")) {
						Result = false;
						Command_Error += " Error in Instring 07";
					}
					break;

				case "08":
					SendErrorMessage("Command 08 not ready");
					break;

				case "09":
					if(!DoCommand_09(InString)) {
						Result = false;
						Command_Error += " Error in Instring 09";
                     }
					break;

				case "0A":
					SendErrorMessage("Command 0A not ready");
					break;

				case "0F":
					SendErrorMessage("Command 0F not ready");
					break;

				// ACK needs no parsing and counts as success, which ends the exchange with
				// ComFinishOk.
				case "ACK":
				     break;

				// Unknown codes also leave Result true.
				default:
					SendErrorMessage("Command not ready");
					break;
				}
			return Result;
		}

		/// <summary>
		/// Adds up the character codes from the start of the frame through ETX and compares the low
		/// byte with the two hex digits that follow ETX.
		/// </summary>
		private static bool ControlChecksum(string InString)
		{
			bool Result = false;
			int Index = 1;
			int Checksum = 0;
			char Ch=(char)0;
			string StrMid = "";
			int TempVal = 0;
			bool Working = true;
			Result = true;
//--- Calculate sum and find ETX-character
			while( Working && Index <= InString.Length ) {
				// Index is 1-based, so Substring uses Index - 1. ETX itself is added to the sum
				// before the loop stops.
				Ch = System.Convert.ToChar(InString.Substring((Index - 1), 1));
				Checksum += System.Convert.ToByte(Ch);
				if(Ch != Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) Index += 1;
				else Working = false;
			}//while( Working )

			// Only the low byte counts. Example: a sum of 0x1A3 becomes 0xA3.
			Checksum &= 0xFF;										// Get rid of most sigific bits (min >7>0)

//--- Extract checksum in hex
			try {
				// Moves past ETX to the two checksum characters. If no ETX was found, or fewer
				// than two characters follow it, Substring throws and the frame is rejected.
				Index += 1;
				StrMid = InString.Substring((Index - 1), 2);
				TempVal = (int)Microsoft.VisualBasic.Conversion.Val("&H" + StrMid);
			} catch(Exception) {
				Result = false;
			}//try

			// A parsed value that differs from the sum also rejects the frame.
			if( Checksum != TempVal ) Result = false;

			return Result;
		}

		/// <summary>
		/// Uses the same sum as ControlChecksum and returns it as two uppercase hex digits. The
		/// input must contain ETX; the loop has no length bound, so without ETX Substring throws.
		/// </summary>
		private static string CalculateChecksum(string InString)
		{
			string Result = "";

			int Index = 1;
			int Checksum = 0;
			char Ch=(char)0;
			bool Working = true;
			Result = "";
//--- Calculate sum and find ETX-character
			while( Working ) {
				Ch = System.Convert.ToChar(InString.Substring((Index - 1), 1));
				Checksum += System.Convert.ToByte(Ch);
				if(Ch != Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)) Index += 1;
				else Working = false;
			}//while( Working )
			
			Checksum &= 0xFF;										// Get rid of most sigific bits (min >7>0)

			// Example: 0x0B gives "B", which is padded to "0B". The value is at most 0xFF after
			// masking, so the two-digit padding always succeeds.
			Result = Checksum.ToString("X");
			if(!FixedStingLength(ref (Result), (2))) {
				SendErrorMessage("Error when Checksum is converting to 2 byte hex string ");
			}

			return Result;
		}

		/// <summary>
		/// Fields 2 to 6 of a split 02 reply go into the form and into ReadDevice202Factory. Each
		/// field has its own try block, so a short reply fills what it can, and Result stays true
		/// in every case.
		/// </summary>
		private static bool DoCommand_02(string Instring)
		{		// Extract ID, Serialnumber, VONumber and Toptag 
			bool Result = false;
			string[] StrArr=null;
			Result = true;
//--- Extract command parameter
			StrArr = Instring.Split(',');

			try {
				MineTra.Form202Control.Default.TextBox202_ID.Text = StrArr[2];
				ReadDevice202Factory.Id = StrArr[2];
			}
			catch (Exception) {
				SendErrorMessage("Error in parameter ID ");
			}

			try {
				MineTra.Form202Control.Default.TextBox202HwID.Text = StrArr[3];
				ReadDevice202Factory.HWVersion = StrArr[3];
			}
			catch (Exception) {
				SendErrorMessage("Error in parameter Hw ");
			}

			try {
				MineTra.Form202Control.Default.TextBox202SerialNumber.Text = StrArr[4];
				ReadDevice202Factory.SerialNumber = StrArr[4];
			}
			catch (Exception) {
				SendErrorMessage("Error in parameter SerialNumber ");
			}

			try {
				MineTra.Form202Control.Default.TextBox202SNaBAtch.Text = StrArr[5];
				ReadDevice202Factory.VoNumber = StrArr[5];
			}
			catch (Exception) {
				SendErrorMessage("Error in parameter SN Batch ");
			}

			try {
				MineTra.Form202Control.Default.TextBox202Firmware.Text = StrArr[6];
				ReadDevice202Factory.FirmWare = StrArr[6];
			}
			catch (Exception) {
				SendErrorMessage("Error in parameter Firmware ");
			}
			return Result;											// Return function value
		}					// DoCommand_02()

		/// <summary>
		/// Builds the 01 frame. The four form fields are padded or truncated with LSet to widths
		/// 11, 2, 16 and 10, so the module always receives fixed-width fields.
		/// </summary>
		private static string SetupCommand_01(string Type)
		{
			string Result = "";
			string tempStr = "";
//--- Setup RS232 message from Form202 text boxes
			if(Type == "Factory") {
				// Only in "Factory" mode is a padded copy of each field also kept in
				// DefaultDevice202Factory.
				DefaultDevice202Factory.Id = Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202_ID.Text, (11));
				DefaultDevice202Factory.HWVersion = Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202HwID.Text, (2));
				DefaultDevice202Factory.SerialNumber =  Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202SerialNumber.Text, (16));
				DefaultDevice202Factory.VoNumber = Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202SNaBAtch.Text, (10));

			}

//H01,TT202      ,01,0102030405060708,372293414372221 7B H

			Result = "";
			Result = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX)); // STX
			Result = Result +  "01";
			// LSet left-aligns the text and pads it with spaces. For example, "TT202" becomes
			// "TT202" followed by six spaces to fill 11 characters.
			Result = Result +  "," + Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202_ID.Text, (11));
			Result = Result +  "," + Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202HwID.Text, (2));
			Result = Result +  "," + Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202SerialNumber.Text, (16));
			Result = Result +  "," + Microsoft.VisualBasic.Strings.LSet (MineTra.Form202Control.Default.TextBox202SNaBAtch.Text, (10));
			
			// ETX must be in place before the checksum is calculated, because the sum stops at
			// ETX.
			Result += System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX)); // ETX	
			tempStr = CalculateChecksum(Result);

			Result = Result + tempStr + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));

			return Result;
		}		//SetupCommand_01()

		private static string SetupCommand_03(string Type)
				//--- SetupCommunication 03  //  Write Configuration for a user or Factory
				//
				// Message A    H03,32,01,00082E90,FFD60D2A,     0 0031,     0 541C,07   1 48 65 6c 6c 6f,60616263646566676869707172737475, 60616263,   20150330            Checksum"5D"  EXT"0D"  HT"09"
				//     X:=01 => 1 Channel
				//               02 => 2 Channels
				//     Y:= 03 Write User Param.
				//         06 Write Factory Param.
				//
		{
			string Result = "";
			string tempStr = "";

			sbyte AdjustDac = 0;

			int tempRO = 0;
			int temp0 = 0;
			int temp400 = 0;
			bool CalibrationOk = true;

//--- Setup RS232 message 
			if(Type == "Factory") {									// Setup "Write" "Read configuration" command
				// In "Factory" mode the configuration sent is this fixed set, which overwrites
				// anything already in Write202Device.
				Write202Device.Units = 32;
				Write202Device.SensorType = 1;
				Write202Device.SpannHi = 373150;
				Write202Device.SpannLo = 273150;
				Write202Device.SensorCorrectionOn = false;
				Write202Device.SensorCorrectionHigh = 0;
				Write202Device.SensorCorrectionLow = 0;
				Write202Device.ShortCircuitOn = true;
				Write202Device.ShortCircuitValue = 3550;
				Write202Device.OpenCircuitOn = true;
				Write202Device.OpenCircuitValue = 22000;
				Write202Device.FilterSetting = 7;
				Write202Device.Tag = "Factory 0.00";
				Write202Device.ConfigUserSignn = "    ";
				Write202Device.ConfigDate = "YYYYMMDD";				
			} 				// if(Type == "Factory")

			if(Type == "User") {					// Setup standard product massage for Write User
				// "User" sends code 03. Any other Type sends 06 and also gets the calibration tail
				// added further down.
				Result = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX)) + "03";
			}
			else {									// Setup standard product massage for Write Factory
				Result = System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.STX)) + "06";
			}

			// Units is forced to 32 for both types, so it always encodes as "20".
			Write202Device.Units = 32;
			tempStr = Write202Device.Units.ToString("X");
			if(!FixedStingLength(ref (tempStr), (2))) {
				SendErrorMessage("Error when Units is converting to hex string ");
			}

			Result = Result +  "," + tempStr;

			tempStr = Write202Device.SensorType.ToString("X");
			if(!FixedStingLength(ref (tempStr), (2))) {
				SendErrorMessage("Error when Sensor type is converting to hex string ");
			}
			Result = Result + "," + tempStr;

			// Example: the factory SpannHi of 373150 encodes as "5B19E" and is padded to
			// "0005B19E". A negative span would produce the eight-digit two's-complement form.
			tempStr = Write202Device.SpannHi.ToString("X");
			if(!FixedStingLength(ref (tempStr), (8))) {
				SendErrorMessage("Error when Spann high is converting to hex string ");
			}
			Result = Result +  "," + tempStr;

			tempStr = Write202Device.SpannLo.ToString("X");
			if(!FixedStingLength(ref (tempStr), (8))) {
				SendErrorMessage("Error when Spann Low is converting to hex string ");
			}
			Result = Result +  "," + tempStr;

			// Each flag is written as ",0" or ",1", followed by space-separated four-digit hex
			// values. This matches how DoCommand_04 splits these positions on spaces, with high
			// before low.
			if(Write202Device.SensorCorrectionOn) {					// Sensor correction
				Result = Result + ",1";
			} else {
				Result = Result + ",0";
			}

			// Int16 hex is always four digits for negative values. For example, -20 becomes
			// "FFEC", so the padding check passes for every Int16.
			tempStr = Write202Device.SensorCorrectionHigh.ToString("X");
			if(!FixedStingLength(ref (tempStr), (4))) {
				SendErrorMessage("Error when Sensor correction high is converting to hex string ");
			}
			Result = Result + " " + tempStr;

			tempStr = Write202Device.SensorCorrectionLow.ToString("X");
			if(!FixedStingLength(ref (tempStr), (4))) {
				SendErrorMessage("Error when Sensor correction low is converting to hex string ");
			}
			Result = Result + " " + tempStr;

			if(Write202Device.ShortCircuitOn) {						// SC
				Result = Result + ",1";
			} else {
				Result = Result + ",0";
			}

			tempStr = Write202Device.ShortCircuitValue.ToString("X");
			if(!FixedStingLength(ref (tempStr), (4))) {
				SendErrorMessage("Error when Short circuit is converting to hex string ");
			}
			Result = Result + " " + tempStr;

			if(Write202Device.OpenCircuitOn) {						// OC
				Result = Result + ",1";
			} else {
				Result = Result + ",0";
			}

			tempStr = Write202Device.OpenCircuitValue.ToString("X");
			if(!FixedStingLength(ref (tempStr), (4))) {
				SendErrorMessage("Error when Break circuit is converting to hex string ");
			}
			Result = Result + " " + tempStr;

			tempStr = Write202Device.FilterSetting.ToString("X");
			if(!FixedStingLength(ref (tempStr), (2))) {
				SendErrorMessage("Error when Sensor type is converting to hex string ");
			}
			Result = Result + "," + tempStr;

			// Tag, sign and date use LSet widths of 16, 4 and 8, padding with spaces or
			// truncating, so these fields always keep the same length.
			tempStr = Microsoft.VisualBasic.Strings.LSet (Write202Device.Tag, (16));
			Result = Result + "," + tempStr;

			tempStr = Microsoft.VisualBasic.Strings.LSet (Write202Device.ConfigUserSignn, (4));
			Result = Result + "," + tempStr;

			tempStr = Microsoft.VisualBasic.Strings.LSet (Write202Device.ConfigDate, (8));
			Result = Result + "," + tempStr;

			if(Type != "User") {
				// The factory tail starts with three fixed fields, followed by the AD counts from
				// TextBoxR200, TextBoxR0 and TextBoxR400 in that order. This is the same order in
				// which DoCommand_04 reads AdHigh, ADLow and AD400 and CopyFactorytoCalibration
				// puts them back, so a read, copy and write round trip keeps each value in its
				// place.
				Result = Result + ",01";
				Result = Result + ",99";
				Result = Result + ",00000000";
				try {
					tempRO = System.Convert.ToInt32(MineTra.Form202Control.Default.TextBoxR200.Text);	// AD high
					tempStr = tempRO.ToString("X");
					if(!FixedStingLength(ref (tempStr), (8))) {
						SendErrorMessage("Error when AD High is converting to hex string ");
					}
					Result = Result + "," + tempStr;
				}
				catch (Exception) {
					SendErrorMessage("Error in Ad high indata");
					// If a box fails to parse, its field is skipped and CalibrationOk turns false.
					// That makes the method return an empty frame further down.
					CalibrationOk = false;
				}
				try {
					temp0 = System.Convert.ToInt32(MineTra.Form202Control.Default.TextBoxR0.Text);	// AD low
					tempStr = temp0.ToString("X");
					if(!FixedStingLength(ref (tempStr), (8))) {
						SendErrorMessage("Error when AD Low is converting to hex string ");
					}
					Result = Result +  "," + tempStr;
				}
				catch (Exception) {
					SendErrorMessage("Error in Ad low indata");
					CalibrationOk = false;
				}
				try {
					temp400 = System.Convert.ToInt32(MineTra.Form202Control.Default.TextBoxR400.Text);	// AD 400
					tempStr = temp400.ToString("X");
					if(!FixedStingLength(ref (tempStr), (8))) {
						SendErrorMessage("Error when AD 400 is converting to hex string ");
					}
					Result = Result+ "," + tempStr;
				}
				catch (Exception) {
					SendErrorMessage("Error in Ad low indata");
					CalibrationOk = false;
				}

				// An empty DAC box sends 0. A value that cannot be parsed also leaves 0 but does
				// not abort the frame. Example: -3 is written as "FD".
				AdjustDac = 0;
				try {
					if(MineTra.Form202Control.Default.TextBoxAdjustCurrent.Text != "") {
						AdjustDac = System.Convert.ToSByte(MineTra.Form202Control.Default.TextBoxAdjustCurrent.Text);
					}
				}
				catch (Exception) {
					SendErrorMessage("Error in DAC offset");
				}

				tempStr = AdjustDac.ToString("X");
				if(!FixedStingLength(ref (tempStr), (2))) {
					SendErrorMessage("Error when DAC offset is converting to hex string ");
				}
				Result = Result + "," + tempStr;
				// The empty-string return is checked after the DAC field is built. WriteFactory
				// treats an empty string as its signal to abort.
				if(!CalibrationOk) return "";
			}		// if(Type != "User")

			// The ETX, checksum and HT ending is the same as in every other built frame.
			Result = Result + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.ETX));
			tempStr = CalculateChecksum(Result);
			Result = Result +  tempStr + System.Convert.ToString(Microsoft.VisualBasic.Strings.Chr((int)ModuleFormParameter.HT));	

			return Result;
		}			//SetupCommand_03()

		/// <summary>
		/// Parses a split 04 or 07 reply into Read202Device, ReadDevice202Factory and the form.
		/// Each field has its own try block, so one bad field sets Result false while the remaining
		/// fields are still read.
		/// </summary>
		private static bool DoCommand_04(string Instring, string Type)
		{		// 
//H04,32,01,00082E90,FFEC3FF0,     0 0032 801E,     0 561E,     0 FFFF,50,60616263646566676869707172737475,60616263,01010101T
//
			bool Result = false;
			string[] Arr=null;
			ReadConfigMessageIndex index = ReadConfigMessageIndex.MessageError;
			string[] ArrB=null;
			index = ReadConfigMessageIndex.Unit;
			Result = true;
//--- Extract command parameter
			Arr = Instring.Split(',');

			try {
				index = ReadConfigMessageIndex.Unit;
				Read202Device.Units = System.Convert.ToByte(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202Units.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand SensorUnit " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.SensorType;
				Read202Device.SensorType = System.Convert.ToByte(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202SensorType.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand SensorType " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.SpannHi;
				Read202Device.SpannHi = System.Convert.ToInt32(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202SpannHigh.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand SpannHi " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.SpannLo;
				Read202Device.SpannLo = System.Convert.ToInt32(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202SpannLow.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand SpannLo " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.SensorCorrection;
				// Positions 6 to 8 hold a flag followed by hex values separated by single spaces.
				// For example, "0 0032 801E" sets correction off, then High from "0032" and Low
				// from "801E".
				ArrB = Arr[(int)index].Split(' ');
				if(ArrB[0] == "0") Read202Device.SensorCorrectionOn = false;
				else Read202Device.SensorCorrectionOn = true;
				Read202Device.SensorCorrectionHigh = System.Convert.ToInt16(ArrB[1], 16);
				Read202Device.SensorCorrectionLow = System.Convert.ToInt16(ArrB[2], 16);
				MineTra.Form202Control.Default.TextBox202SensorCorrection.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand SensorCorrection " + Arr[(int)index]);
				Result = false;
			}
			try {
				index = ReadConfigMessageIndex.SC;
				ArrB = Arr[(int)index].Split(' ');
				if(ArrB[0] == "0") Read202Device.ShortCircuitOn = false;
				else Read202Device.ShortCircuitOn = true;
				Read202Device.ShortCircuitValue = System.Convert.ToInt16(ArrB[1], 16);
				MineTra.Form202Control.Default.TextBox202ShortCircuit.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand ShortCircuit " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.OpenC;
				ArrB = Arr[(int)index].Split(' ');
				if(ArrB[0] == "0") Read202Device.OpenCircuitOn = false;
				else Read202Device.OpenCircuitOn = true;
				Read202Device.OpenCircuitValue = System.Convert.ToInt16(ArrB[1], 16);
				MineTra.Form202Control.Default.TextBox202OpenCircuit.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand OpenCircuit " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.FilterSetting;
				Read202Device.FilterSetting = System.Convert.ToByte(Arr[(int)index], 16);
				// The filter box shows the parsed value in decimal, while most other boxes here
				// show the raw hex field.
				MineTra.Form202Control.Default.TextBox202FilterSetting.Text = Read202Device.FilterSetting.ToString();
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand Filter " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.Tag;
				Read202Device.Tag = Arr[(int)index];
				MineTra.Form202Control.Default.TextBox202Tag.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand Tag " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.ConfigUserSign;
				Read202Device.ConfigUserSignn = Arr[(int)index];
				MineTra.Form202Control.Default.TextBox202UserSign.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand UserSign " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.ConfigDate;
				Read202Device.ConfigDate = Arr[(int)index];
				MineTra.Form202Control.Default.TextBox202ConfigDate.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand Config date " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.FactoryCalibration;
				Read202Device.FactoryCalibration = System.Convert.ToByte(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202FactoryCallibration.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand FactoryCalibration " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.FactoryStation;
				// The calibration station goes into the factory struct even for a "User" read,
				// because position 14 is outside the factory-only block.
				ReadDevice202Factory.CalibrationStation = System.Convert.ToByte(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202CalibrationStation.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand Factory Station " + Arr[(int)index]);
				Result = false;
			}

			try {
				index = ReadConfigMessageIndex.RuntimeCounter;
				Read202Device.RuntimeCounter = System.Convert.ToUInt32(Arr[(int)index], 16);
				MineTra.Form202Control.Default.TextBox202RuntimeCounter.Text = Arr[(int)index];
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand RuntimeCounter " + Arr[(int)index]);
				Result = false;
			}
//
// Only for Factory readings
//
			if( Type == "Factory" ) {
				// Positions 16 to 19 are parsed only for a 07 reply. The AD counts are read as
				// signed Int32 and the DAC offset as an unsigned byte.
				index = ReadConfigMessageIndex.AdHigh;
				try {
					ReadDevice202Factory.AdCalibrationHigh = System.Convert.ToInt32(Arr[(int)index], 16);
					MineTra.Form202Control.Default.TextBox202ADCalibHigh.Text = Arr[(int)index];
				}
				catch (Exception) {
					SendErrorMessage("Error in DoCommand ADHigh " + Arr[(int)index]);
					Result = false;
				}

				index = ReadConfigMessageIndex.ADLow;
				try {
					ReadDevice202Factory.AdCalibrationLow = System.Convert.ToInt32(Arr[(int)index], 16);
					MineTra.Form202Control.Default.TextBox202ADCalibLow.Text = Arr[(int)index];
				}
				catch (Exception) {
					SendErrorMessage("Error in DoCommand ADLow " + Arr[(int)index]);
					Result = false;
				}

				index = ReadConfigMessageIndex.AD400;
				try {
					ReadDevice202Factory.AdCalibration400 = System.Convert.ToInt32(Arr[(int)index], 16);
					MineTra.Form202Control.Default.TextBox202ADCalib400.Text = Arr[(int)index];
				}
				catch (Exception) {
					SendErrorMessage("Error in DoCommand AD400 " + Arr[(int)index]);
					Result = false;
				}

				index = ReadConfigMessageIndex.DACOffset;
				try {
					ReadDevice202Factory.DACOffset = System.Convert.ToByte(Arr[(int)index], 16);
					MineTra.Form202Control.Default.TextBox202DACOffset.Text = Arr[(int)index];
				}
				catch (Exception) {
					SendErrorMessage("Error in DoCommand DACOffset " + Arr[(int)index]);
					Result = false;
				}
			}

			return Result;
		}

		private static bool DoCommand_05(string Instring)
		{		// Extract actual value for each calibration 
			bool Result = false;
			string[] Arr=null;
			int Ordinary = 0;
			Result = true;
//--- Extract command parameter
			Arr = Instring.Split(',');
//
// H05,32,00000141,00000000,B 80F H
//
			try {
				// Field 2 is the measured value in hex, shown in decimal. For example, "00000190"
				// is written as "400" to the box chosen by CalibrationLevel.
				Ordinary = System.Convert.ToInt32(Arr[2], 16);
                switch(CalibrationLevel) {
					case(CalibrationDefinition.Low) :
						MineTra.Form202Control.Default.TextBoxR0.Text = Ordinary.ToString();
						break;
					case(CalibrationDefinition.Middle) :
						MineTra.Form202Control.Default.TextBoxR200.Text = Ordinary.ToString();
						break;
					case(CalibrationDefinition.High) :
						MineTra.Form202Control.Default.TextBoxR400.Text = Ordinary.ToString();
						break;
					default :
						SendErrorMessage("Fatal error in DoCommand 05 / CalibrationLevel is not defined");
						break;
				    }
			}
			catch (Exception ) {
				SendErrorMessage("Error in DoCommand SpannHi " + Arr[2]);
				Result = false;
			}

			return Result;
		}

		/// <summary>
		/// Parses one log sample: field 1 is a status code, fields 2 to 6 are current, temperature,
		/// resistance, AD 2 and AD 1, and fields 7 to 9 are counters. The hex conversions of the
		/// fields sit outside the try blocks, so a missing or non-hex field throws out of this
		/// method.
		/// </summary>
		private static bool DoCommand_09(string Instring)
		{		// Extract actual value for each logging process 
			bool Result = true;
			string[] Arr = null;
			int Ordinary = 0;
			decimal mA;
			decimal tempDec = 0;
			decimal Mean;
			int MeanAD = 0;
			int ErrorCounter = 0;
			string tempStr = "";


			// A received log reply counts as activity, so the tick counter starts again and the
			// next sample gets a full timeout window.
			TimerCounter = 0;		// Count Protocol between module and PC

			Form202Control.Default.TextBoxLogString.Text = Instring;
//--- Extract 
			Arr = Instring.Split(',');

			// Any status code not listed is shown as "Undefined error", but the sample is still
			// processed.
			switch( Arr[1] ) {											// Check Error code
				case( "00"):	// Sensor OK
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Sensor Ok";
					break;
				case("24") :	// Sensor underrange
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Underrange";
					break;
				case("25") :	// Sensor overrange
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Overrange";
					break;
				case("28") :	// Sensor sort circuit
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Sensor shorted";
					break;
				case("29") :	// Sensor open circuit
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Sensor broken";
					break;
				default :		// Not defined error
					MineTra.Form202Control.Default.textBoxSensorStatus.Text = "Undefined error";
					break;
			} // switch

			////////////////////////////////////////////////
			// DoCommand 09 Process current
			////////////////////////////////////////////////
			Ordinary = System.Convert.ToInt32(Arr[2], 16);				// Extract Current
			// The current arrives in thousandths. For example, 12000 is shown as 12.000.
			Form202Control.Default.TextBoxLog1.Text = Ordinary.ToString();

			// Max and min are updated before the try block, so they include the sample even if
			// formatting fails.
			if( Ordinary > MaxCurrent ) MaxCurrent = Ordinary;			// Save for MaxMin values
			if( Ordinary < MinCurrent ) MinCurrent = Ordinary;

			try {
				mA = Ordinary/1000m;
				Mean = UpdateMeanCurrent(mA);			// Update mean värdet

				Form202Control.Default.TextBoxMeanCurrent.Text =  Microsoft.VisualBasic.Strings.Format(Mean, "#0.000");
				Form202Control.Default.TextBoxmA.Text =  Microsoft.VisualBasic.Strings.Format(mA, "#0.000");

				mA = MaxCurrent/1000m;
				Form202Control.Default.TextBoxMaxCurrent.Text =  Microsoft.VisualBasic.Strings.Format(mA, "#0.000");
				mA = MinCurrent/1000m;
				Form202Control.Default.TextBoxMinCurrent.Text =  Microsoft.VisualBasic.Strings.Format(mA, "#0.000");
			}
			catch (Exception) {
				SendErrorMessage("Error in DoCommand_09 Loop " + Arr[2]);
			}
			////////////////////////////////////////////////
			// DoCommand 09 Process temperature
			////////////////////////////////////////////////
			Ordinary = System.Convert.ToInt32(Arr[3], 16);				// Extract temperature

			// Temperature arrives in thousandths above the offset 273150. For example, 298150
			// gives (298150 - 273150) / 1000 = 25.000.
			Form202Control.Default.TextBoxLog2.Text = Ordinary.ToString();

			if( Ordinary > MaxTemperature ) MaxTemperature = Ordinary;
			if( Ordinary < MinTemperature ) MinTemperature = Ordinary;

			try {
				tempDec = (Ordinary - 273150)/1000m;		// in degrees C for TT202K
				Mean = UpdateMeanTemperature(tempDec);		// Update mean värdet

				Form202Control.Default.TextBoxMeanTemperature.Text =  Microsoft.VisualBasic.Strings.Format(Mean, "#0.000");
				Form202Control.Default.TextBoxDegreeC.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");

				tempDec = (MaxTemperature - 273150)/1000m;
				Form202Control.Default.TextBoxMaxTemperature.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");

				tempDec = (MinTemperature - 273150)/1000m;
				Form202Control.Default.TextBoxMinTemperature.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");
			}
			catch (Exception ) {
				SendErrorMessage("Error in DoCommand_09 Temperature " + Arr[2]);
			}
			////////////////////////////////////////////////
			// DoCommand 09 Process resistance
			////////////////////////////////////////////////
			Ordinary = System.Convert.ToInt32(Arr[4], 16);				// Extract Resistance in mR
			// Resistance is also scaled by 1000 before it is shown and averaged.
			Form202Control.Default.TextBoxLog3.Text = Ordinary.ToString();

			if( Ordinary > MaxResistance ) MaxResistance = Ordinary;
			if( Ordinary < MinResistance ) MinResistance = Ordinary;

			try {
				tempDec = Ordinary/1000m;
				Mean = UpdateMeanResistance(tempDec);		// Update mean värdet

				Form202Control.Default.TextBoxMeanResistance.Text =  Microsoft.VisualBasic.Strings.Format(Mean, "#0.000");
				Form202Control.Default.TextBoxOhm.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");

				tempDec = MaxResistance/1000m;
				Form202Control.Default.TextBoxMaxResistance.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");

				tempDec = MinResistance/1000m;
				Form202Control.Default.TextBoxMinResistance.Text =  Microsoft.VisualBasic.Strings.Format(tempDec, "#0.000");
			}
			catch (Exception ) {
				SendErrorMessage("Error in DoCommand_09 Resistance " + Arr[2]);
			}
			////////////////////////////////////////////////
			// DoCommand 09 Process AD 2
			////////////////////////////////////////////////
			Ordinary = System.Convert.ToInt32(Arr[5], 16);				// Extract AD 2

			// The raw hex is shown as received. The decimal value is zero-padded to ten digits.
			Form202Control.Default.TextBoxAD2Hex.Text = Arr[5];

			if( Ordinary > MaxAD2 ) MaxAD2 = Ordinary;
			if( Ordinary < MinAD2 ) MinAD2 = Ordinary;

			try {
				tempStr = Ordinary.ToString();	 			// Format and adding zeroes.
				// Padding succeeds for any non-negative int, which has at most ten digits. Only
				// then is the AD 2 mean updated. If padding fails, the sample is left out of the
				// mean, but max and min are still shown.
				if(FixedStingLength(ref (tempStr), (10))) {
					Form202Control.Default.TextBoxAD2Decimal.Text = tempStr;
					MeanAD = UpdateMeanAD2(Ordinary);		// Update mean värdet
					Form202Control.Default.TextBoxMeanAD2.Text = MeanAD.ToString();
				}
				Form202Control.Default.TextBoxMaxAD2.Text =  MaxAD2.ToString();

				Form202Control.Default.TextBoxMinAD2.Text =  MinAD2.ToString();
			}
			catch (Exception ) {
				SendErrorMessage("Error in DoCommand_09 AD 2 " + Arr[2]);
			}
			////////////////////////////////////////////////
			// DoCommand 09 Process AD 1
			////////////////////////////////////////////////
			Ordinary = System.Convert.ToInt32(Arr[6], 16);				// Extract AD 1

			// AD 1 is handled exactly like AD 2, with its own window and its own max/min.
			Form202Control.Default.TextBoxAD1Hex.Text = Arr[6];

			if( Ordinary > MaxAD1 ) MaxAD1 = Ordinary;
			if( Ordinary < MinAD1 ) MinAD1 = Ordinary;

			try {
				tempStr = Ordinary.ToString();	 			// Format and adding zeroes.
				if(FixedStingLength(ref (tempStr), (10))) {
					Form202Control.Default.TextBoxAD1Decimal.Text = tempStr;

					MeanAD = UpdateMeanAD1(Ordinary);		// Update mean värdet
					Form202Control.Default.TextBoxMeanAD1.Text = MeanAD.ToString();
				}
				Form202Control.Default.TextBoxMaxAD1.Text =  MaxAD1.ToString();

				Form202Control.Default.TextBoxMinAD1.Text =  MinAD1.ToString();
			}
			catch (Exception ) {
				SendErrorMessage("Error in DoCommand_09 AD 1 " + Arr[2]);
			}
			//=====================================================================
			ErrorCounter = System.Convert.ToInt32(Arr[7], 16);			// Extract temperature sensor check counter 
			// Each counter is shown padded to six digits. A value above 999999 fails the padding,
			// and the box keeps its previous text.
			try {
				tempStr = ErrorCounter.ToString();	 			// Format and adding zeroes.
				if(FixedStingLength(ref (tempStr), (6)))
					Form202Control.Default.TextBoxErrorTempCounter.Text = tempStr;
			}
			catch (Exception ) {
			}
			//=====================================================================
			ErrorCounter = System.Convert.ToInt32(Arr[8], 16);			// Extract loop sensor check counter
			try {
				tempStr = ErrorCounter.ToString();	 			// Format and adding zeroes.
				if(FixedStingLength(ref (tempStr), (6)))
					Form202Control.Default.TextBoxErrorLoopCounter.Text = tempStr;
			}
			catch (Exception ) {
			}
			//=====================================================================
			ErrorCounter = System.Convert.ToInt32(Arr[9], 16);			// Extract EEPROM check  counter
			try {
				tempStr = ErrorCounter.ToString();	 			// Format and adding zeroes.
				if(FixedStingLength(ref (tempStr), (6)))
					Form202Control.Default.TextBoxErrorCounter.Text = tempStr;
			}
			catch (Exception ) {
			}
			
			// Hands control to Log_Timer, which starts the next log request unless Stop202Log is
			// set.
			LogMode202 = LogState.CommandReady;								// Handle repeat commands in Log_Timer()		

			return Result;
		}

		/// <summary>
		/// Left-pads Instring with zeros to exactly Length characters and returns true. If the text
		/// is already longer, it returns false and leaves the text unchanged. Example: "2EE0" with
		/// Length 8 becomes "00002EE0".
		/// </summary>
		public static bool FixedStingLength(ref string Instring, int Length)
		{
			bool Result = false;
			string TempStr1 = "";
			string TempStr2 = "";
			int x = 0;

			Result = true;
						
			if(Instring.Length > Length) Result = false;
//
// Create a temporal string
//
			if(Result) {
				x = 0;
				// Builds a string of Length zeros. The prefix needed for padding is then cut from
				// it.
				while(x <= (Length - 1)) {
					TempStr1 = TempStr1 + "0";
					x += 1;
				}

				try {
					// Takes Length - Instring.Length zeros from that string, which is 0 when the
					// length already matches.
					TempStr2 = TempStr1.Substring(0, (Length - Instring.Length)) + Instring;
					Instring = TempStr2;
				}
				catch (Exception) {
					Result = false;
				}
			}
			return Result;
		}

		/// <summary>
		/// Runs at the start of every command. It leaves only the stop buttons active until the
		/// exchange ends.
		/// </summary>
		public static void MyButtonsOff()
		{
			MineTra.Form202Control.Default.ButtonStop.Enabled = true;
			MineTra.Form202Control.Default.ButtonReadConfig.Enabled = false;
			MineTra.Form202Control.Default.ButtonWriteConfig.Enabled = false;
			Form202Control.Default.ButtonWrite0R.Enabled = false;
			Form202Control.Default.ButtonWrite200R.Enabled = false;
			Form202Control.Default.ButtonWrite400R.Enabled = false;
			Form202Control.Default.ButtonSaveFactory.Enabled = false;
			Form202Control.Default.ButtonStartLog.Enabled = false;
			Form202Control.Default.ButtonStopLog.Enabled = true;
		}

		/// <summary>
		/// Runs when an exchange ends, or when WriteFactory aborts. The save-factory button comes
		/// back only when the last read tag is not the empty string.
		/// </summary>
		public static void MyButtonsOn()
		{
			MineTra.Form202Control.Default.ButtonStop.Enabled = false;
			MineTra.Form202Control.Default.ButtonReadConfig.Enabled = true;
			MineTra.Form202Control.Default.ButtonWriteConfig.Enabled = true;
			MineTra.Form202Control.Default.ButtonStartLog.Enabled = true;
			Form202Control.Default.ButtonWrite0R.Enabled = true;
			Form202Control.Default.ButtonWrite200R.Enabled = true;
			Form202Control.Default.ButtonWrite400R.Enabled = true;

			if(Read202Device.Tag != "") {
				Form202Control.Default.ButtonSaveFactory.Enabled = true;
			}
		}

		/// <summary>
		/// Copies the factory AD counts and DAC offset read from the module into the calibration
		/// text boxes that SetupCommand_03 sends. The hex text is converted to decimal, and a
		/// non-hex box throws because there is no catch here.
		/// </summary>
		public static void CopyFactorytoCalibration()
		{
			int AdjusDevice = 0;

			AdjusDevice = System.Convert.ToInt32(Form202Control.Default.TextBox202ADCalibHigh.Text, 16);
			Form202Control.Default.TextBoxR200.Text = AdjusDevice.ToString();

			AdjusDevice = System.Convert.ToInt32(Form202Control.Default.TextBox202ADCalibLow.Text, 16);
			Form202Control.Default.TextBoxR0.Text = AdjusDevice.ToString();

			AdjusDevice = System.Convert.ToInt32(Form202Control.Default.TextBox202ADCalib400.Text, 16);
			Form202Control.Default.TextBoxR400.Text = AdjusDevice.ToString();

			// Convert.ToSByte with base 16 reads the byte as two's complement, so "FD" becomes -3.
			// This is the same form SetupCommand_03 writes back.
			AdjusDevice = System.Convert.ToSByte(Form202Control.Default.TextBox202DACOffset.Text, 16);
			Form202Control.Default.TextBoxAdjustCurrent.Text = AdjusDevice.ToString();
		}

		public static void ClearCalibrationData()
		{
			// Empties the three calibration boxes. If WriteFactory runs before they are filled
			// again, SetupCommand_03 cannot parse them and WriteFactory aborts.
			Form202Control.Default.TextBoxR400.Text = "";
			Form202Control.Default.TextBoxR200.Text = "";
			Form202Control.Default.TextBoxR0.Text = "";
		}

		public static void ClearCalibrationDacData()
		{
			Form202Control.Default.TextBoxAdjustCurrent.Text = "";
		}

		/// <summary>
		/// Called on each tick of the communication timer. It advances the exchange: it waits for a
		/// reply, unpacks it, retries or fails, and finally stops the timer and restores the
		/// buttons.
		/// </summary>
		public static void RS232_Com_Timer()
		{
			//-------------------------------------------------------------
			TimerCounter += 1;
			// Shows the tick count. The ComTimeOut and ComError branches replace it with "STOP" or
			// "ERROR".
			MineTra.Form202Control.Default.TextBoxTimerStatus.Text = TimerCounter.ToString();
		//--- AnswerTimeOut 
			if(TimerCounter>AnswerTimeOut) {										// Timeout, timer out of range
				// The timeout check runs before the switch and overrides any state. A reply that
				// arrives on the tick where the count passes AnswerTimeOut is therefore not
				// parsed.
				Timer_RS232_9600_State=CommunicationStatusDef.ComTimeOut;
			}
		//--- ComReading
			switch (Timer_RS232_9600_State) {
				// While idle the counter is held at 0, so the next command gets its full timeout.
				case CommunicationStatusDef.ComInit:
					TimerCounter = 0;
					break;

				case CommunicationStatusDef.ComReading:
					if(RS232_9600_Answer != "") {							// Have we got a message?
						// Drops the last character of the reply before unpacking, so
						// UnPackConfiguration receives a frame that ends in ETX and the two
						// checksum characters.
						RS232_9600_Answer = RS232_9600_Answer.Substring(0, (RS232_9600_Answer.Length-1)); // Remove "CrLf"
						Form202Control.Default.TextBoxAnswer.Text = RS232_9600_Answer;		// Only for debug	
						if(UnPackConfiguration(ref (RS232_9600_Answer))) { // Check CheckSum, determind state "Ready" or "Error"			
							Timer_RS232_9600_State = CommunicationStatusDef.ComFinishOk;	
						}
						else {
							Timer_RS232_9600_State = CommunicationStatusDef.ComRepeat;  
						}
					}									// If(RS232_9600_Answer != "")
					break;

				// Writes are handled exactly like reads: a reply either finishes the exchange or
				// leads to a resend.
				case CommunicationStatusDef.ComWriting:
					if(RS232_9600_Answer != "") {								// Have we got a message?
						RS232_9600_Answer = RS232_9600_Answer.Substring(0, (RS232_9600_Answer.Length-1)); // Remove "CrLf"
						Form202Control.Default.TextBoxAnswer.Text = RS232_9600_Answer;	// Only for debug	
						if(UnPackConfiguration(ref (RS232_9600_Answer))) { // Check CheckSum, determind state "Ready" or "Error"			
							Timer_RS232_9600_State = CommunicationStatusDef.ComFinishOk;	
						}
						else {
							Timer_RS232_9600_State = CommunicationStatusDef.ComRepeat;  
						}
					}									// If(RS232_9600_Answer != "")
					break;


				// A good reply keeps this state, so the exchange continues until the timeout check
				// or a bad reply moves it on.
				case CommunicationStatusDef.ComWaitingForACK:
					if(RS232_9600_Answer != "") {						// Have we got a message?
						RS232_9600_Answer = RS232_9600_Answer.Substring(0, (RS232_9600_Answer.Length-1)); // Remove "CrLf"
						Form202Control.Default.TextBoxAnswer.Text = RS232_9600_Answer;	// Only for debug	
						if(UnPackConfiguration(ref (RS232_9600_Answer))) { // Check CheckSum, determind state "Ready" or "Error"			
							Timer_RS232_9600_State = CommunicationStatusDef.ComWaitingForACK;	
						}
						else {
							Timer_RS232_9600_State = CommunicationStatusDef.ComRepeat;  
						}
					}									// If(RS232_9600_Answer != "")
					break;

				// The counter is reset so the next tick does not time out again at once. "
				// TimeOut" is added to Command_Error, which is shown on each retry.
				case CommunicationStatusDef.ComTimeOut:
					TimerCounter = 0;
					Form202Control.Default.TextBoxAnswer.Text = "TimeOut";				// Setup error message
					Form202Control.Default.TextBoxTimerStatus.Text = "STOP";
					Command_Error += " TimeOut";										// Add TimeOut error
					Timer_RS232_9600_State = CommunicationStatusDef.ComRepeat;
					break;

				// Example: after the first send the counter is 0. Three failures lead to resends
				// 1, 2 and 3, and with the counter at 3 the next ComRepeat tick moves to ComError.
				case CommunicationStatusDef.ComRepeat:
					TimerCounter = 0;
					if(RS232_RepeatCommandCounter < 3) {
						// RepeatCommand's retry path resends and sets the state back to ComReading
						// or ComWriting, so waiting starts again on the next tick.
						RepeatCommand();							// Repeat last command
						MineTra.Form202Control.Default.TextBoxCommandError.Text = Command_Error;
					}
					else {
						Timer_RS232_9600_State = CommunicationStatusDef.ComError;
					}
					break;

				// Final failure: reports the collected error, stops the timer, clears the answer
				// and the retry count, and returns to ComInit for the next command.
				case CommunicationStatusDef.ComError:				        // Error is detected
					TimerCounter = 0;
					Form202Control.Default.TextBoxTimerStatus.Text = "ERROR";	// Setup error message
					MineTra.Form202Control.Default.TextBoxCommandError.Text = Command_Error;
					ComStatus202 = CommunicationStatusDef.ComError;

					RS232_9600_Answer = "";
					RS232_RepeatCommandCounter = 0;									// Clear repeat counter
					Form202Control.Default.TimerCommunication.Enabled = false; // Stop timer			
					Timer_RS232_9600_State = CommunicationStatusDef.ComInit;	// For next time
					MyButtonsOn();

					break;

				// Success: clears the shared reply state, stops the timer and marks ComStatus202
				// as ComReady.
				case CommunicationStatusDef.ComFinishOk:					// Message between PC and module is correct
					RS232_9600_Answer = "";
					RS232_RepeatCommandCounter = 0;									// Clear repeat counter

					TimerCounter = 0;
					Form202Control.Default.TextBoxTimerStatus.Text = "READY";
					Form202Control.Default.TimerCommunication.Enabled = false; // Stop timer
					Timer_RS232_9600_State = CommunicationStatusDef.ComInit;	// For next time
					ComStatus202 = CommunicationStatusDef.ComReady;
					MyButtonsOn();
					break;

				default:
					// Any state without a case here is turned into ComError, and that state is
					// handled on the next tick.
					Timer_RS232_9600_State = CommunicationStatusDef.ComError;
					SendErrorMessage("Not defined state in RS232_9600_Timer");
					break;
				}	// switch
			}

		private static string CalculateMeanValue(System.Collections.ArrayList InArray, int InValue)
		{
			string status = "";
			long Total= 0;

			status = "";

			InArray.Add(InValue);

			foreach(int item in InArray) {
				Total = System.Convert.ToInt64(Total + item);
			}

			return status;
		}

		/// <summary>
		/// Reset to the starting extremes, so the next sample sets both max and min. The same holds
		/// for the other ClearMaxMin* methods.
		/// </summary>
		public static void ClearMaxMinCurrent()
		{
			MaxCurrent = Int32.MinValue;
			MinCurrent = Int32.MaxValue;
			Form202Control.Default.TextBoxMaxCurrent.Text = "";
			Form202Control.Default.TextBoxMinCurrent.Text = "";
		}

		public static void ClearMaxMinTemperature()
		{
			MaxTemperature = Int32.MinValue;
			MinTemperature = Int32.MaxValue;
			Form202Control.Default.TextBoxMaxTemperature.Text = "";
			Form202Control.Default.TextBoxMinTemperature.Text = "";
		}

		public static void ClearMaxMinResistance()
		{
			MaxResistance = Int32.MinValue;
			MinResistance = Int32.MaxValue;
			Form202Control.Default.TextBoxMaxResistance.Text = "";
			Form202Control.Default.TextBoxMinResistance.Text = "";
		}

		public static void ClearMaxMinAD2()
		{
			MaxAD2 = Int32.MinValue;
			MinAD2 = Int32.MaxValue;
			Form202Control.Default.TextBoxMaxAD2.Text = "";
			Form202Control.Default.TextBoxMinAD2.Text = "";
		}

		public static void ClearMaxMinAD1()
		{
			MaxAD1 = Int32.MinValue;
			MinAD1 = Int32.MaxValue;
			Form202Control.Default.TextBoxMaxAD1.Text = "";
			Form202Control.Default.TextBoxMinAD1.Text = "";
		}


		/// <summary>
		/// Writes the sample into the next slot and averages every slot from 0 up to the first
		/// zero. Example: with an empty window, 4.000 gives a mean of 4.000, and then 6.000 gives
		/// 5.000. Once the window is full the mean covers 50 samples.
		/// </summary>
		private static decimal UpdateMeanCurrent( decimal InValue)
		{
			decimal Result = 0;
			decimal Total= 0;

			MeanCurrent[MeanCurrentIndex] = InValue;					// Cyklic style
			MeanCurrentCounter = 0;										// Compute how many values we have
			// The scan stops at the first zero. Slot 50 is never written and so always stops a
			// full window, and a sample equal to 0 ends the scan at its own slot.
			while( MeanCurrent[MeanCurrentCounter] != 0 ) {
				Total += MeanCurrent[MeanCurrentCounter];
				MeanCurrentCounter++;
			}

			// The index wraps at MaxMean, not MaxMean + 1. This keeps the last slot as the zero
			// sentinel.
			MeanCurrentIndex++;
			if( MeanCurrentIndex == MaxMean ) MeanCurrentIndex = 0;

			// If the new sample is 0 and sits in slot 0, the count is 0 and the decimal division
			// throws. The catch then returns the sample itself.
			try {
				Total = Total / MeanCurrentCounter;
				Result = Total;
			} catch (Exception) {
				Result = InValue;
			}
			return Result;
		}


		/// <summary>
		/// Same rolling mean as UpdateMeanCurrent, applied to the temperature window.
		/// </summary>
		private static decimal UpdateMeanTemperature( decimal InValue)
		{

			decimal Result = 0;
			decimal Total= 0;

			MeanTemperature[MeanTemperatureIndex] = InValue;					// Cyklic style
			MeanTemperatureCounter = 0;										// Compute how many values we have
			while( MeanTemperature[MeanTemperatureCounter] != 0 ) {
				Total += MeanTemperature[MeanTemperatureCounter];
				MeanTemperatureCounter++;
			}

			MeanTemperatureIndex++;
			if( MeanTemperatureIndex == MaxMean ) MeanTemperatureIndex = 0;

			try {
				Total = Total / MeanTemperatureCounter;
				Result = Total;
			} catch (Exception) {
				Result = InValue;
			}
			return Result;
		}

		/// <summary>
		/// Same rolling mean as UpdateMeanCurrent, applied to the resistance window.
		/// </summary>
		private static decimal UpdateMeanResistance( decimal InValue)
		{
			decimal Result = 0;
			decimal Total= 0;

			MeanResistance[MeanResistanceIndex] = InValue;					// Cyklic style
			MeanResistanceCounter = 0;										// Compute how many values we have
			while( MeanResistance[MeanResistanceCounter] != 0 ) {
				Total += MeanResistance[MeanResistanceCounter];
				MeanResistanceCounter++;
			}

			MeanResistanceIndex++;
			if( MeanResistanceIndex == MaxMean ) MeanResistanceIndex = 0;

			try {
				Total = Total / MeanResistanceCounter;
				Result = Total;
			} catch (Exception) {
				Result = InValue;
			}
			return Result;
		}

		/// <summary>
		/// Integer version of the rolling mean. The sum is kept in a long so 50 large AD counts
		/// cannot overflow.
		/// </summary>
		private static int UpdateMeanAD2( int InValue)
		{
			int Result = 0;
			long Total= 0;

			MeanAD2[MeanAD2Index] = InValue;					// Cyklic style
			MeanAD2Counter = 0;										// Compute how many values we have
			while( MeanAD2[MeanAD2Counter] != 0 ) {
				Total = System.Convert.ToInt64(Total + MeanAD2[MeanAD2Counter]);
				MeanAD2Counter++;
			}

			MeanAD2Index++;
			if( MeanAD2Index == MaxMean ) MeanAD2Index = 0;

			try {
				// Dividing by a double and converting back rounds to the nearest whole number. For
				// example, 10 / 3 becomes 3. With a count of 0, 0 / 0.0 is NaN, the conversion
				// throws, and the sample itself is returned.
				Total = System.Convert.ToInt64((Total / System.Convert.ToDouble(MeanAD2Counter)));
				Result = System.Convert.ToInt32(Total);
			} catch (Exception) {
				Result = InValue;
			}
			return Result;
		}

		/// <summary>
		/// Same rolling mean as UpdateMeanAD2, applied to the AD 1 window.
		/// </summary>
		private static int UpdateMeanAD1( int InValue)
		{
			int Result = 0;
			long Total= 0;

			MeanAD1[MeanAD1Index] = System.Convert.ToInt32(InValue);					// Cyklic style
			MeanAD1Counter = 0;										// Compute how many values we have
			while( MeanAD1[MeanAD1Counter] != 0 ) {
				Total = System.Convert.ToInt64(Total + MeanAD1[MeanAD1Counter]);
				MeanAD1Counter++;
			}

			MeanAD1Index++;
			if( MeanAD1Index == MaxMean ) MeanAD1Index = 0;

			try {
				Total = System.Convert.ToInt64((Total / ((double)MeanAD1Counter)));
				Result = System.Convert.ToInt32(Total);
			} catch (Exception) {
				Result = InValue;
			}
			return Result;
		}
		
		/// <summary>
		/// Zeroes slots 0 to 49; slot 50 is already 0. The counter is not reset here because the
		/// next update recounts it.
		/// </summary>
		public static void ClearMeanCurrent()
		{
			int x = 0;

			x = 0;
			while( x<=(MaxMean - 1) ) {
				MeanCurrent[x] = 0;
				x += 1;
			}
			MeanCurrentIndex = 0;
			Form202Control.Default.TextBoxMeanCurrent.Text = "";
		}

		public static void ClearMeanTemperature()
		{
			int x = 0;

			x = 0;
			while( x<=(MaxMean - 1) ) {
				MeanTemperature[x] = 0;
				x += 1;
			}
			MeanTemperatureIndex = 0;
			Form202Control.Default.TextBoxMeanTemperature.Text = "";
		}


		public static void ClearMeanResistance()
		{
			int x = 0;

			x = 0;
			while( x<=(MaxMean - 1) ) {
				MeanResistance[x] = 0;
				x += 1;
			}
			MeanResistanceIndex = 0;
			Form202Control.Default.TextBoxMeanResistance.Text = "";
		}


		public static void ClearMeanAD1()
		{
			int x = 0;

			x = 0;
			while( x<=(MaxMean - 1) ) {
				MeanAD1[x] = 0;
				x += 1;
			}
			MeanAD1Index = 0;
			Form202Control.Default.TextBoxMeanAD1.Text = "";
		}

		public static void ClearMeanAD2()
		{
			int x = 0;

			x = 0;
			while( x<=(MaxMean - 1) ) {
				MeanAD2[x] = 0;
				x += 1;
			}
			MeanAD2Index = 0;
			Form202Control.Default.TextBoxMeanAD2.Text = "";
		}

		/// <summary>
		/// Called on each tick of the log timer. It restarts logging after a parsed sample and
		/// disables the log timer when logging is stopped.
		/// </summary>
		public static void Log_Timer()
		{
		//******************************************************************
		//	Handle timers tick for normal communication
		//
		//	LogMode202.  Init			// Init
		//				       Wait     // Wait for command ready
		//					   CommandReady
		//                     Running  // Run command
		//					   Stop		// Stop command
		//
		//******************************************************************

			switch(LogMode202) {
				case LogState.CommandReady:
					if(!Stop202Log) {
                       // Calling the form's start-log click handler directly makes the form issue
                       // the next request just as the button would.
                       MineTra.Form202Control.Default.ButtonStartLog_Click(null, null);
					}
					else
					  MineTra.ModuleFormParameter.LogMode = false;
					break;

				case LogState.CommandStop:						// Command is ready
					// CommandStop is the only branch here that disables TimerLog.
					MineTra.ModuleFormParameter.LogMode = false;
					Form202Control.Default.TimerLog.Enabled = false;				// Check if command ready	
					break;
				default:
				break;
			}												// Switch()
		}

		public static void Measure_Timer()
		{
		//******************************************************************
		//	Handle timers tick for normal communication
		//
		//	MeasureMode202.  Init			// Init
		//				      Wait     // Wait for command ready
		//					  CommandReady
		//                    Running  // Run command
		//					  Stop		// Stop command
		//
		//******************************************************************
			if(Form202Control.Default.TextBoxTimerStatus.Text == "ERROR") {
				Form202Control.Default.TextBoxTimerStatus.Text = "";
				System.Windows.Forms.MessageBox.Show("Communication error");
				
				MeasureMode202 = MeasureState.CommandStop;		// Go to error handler
			}

			switch(MeasureMode202) {
				case MeasureState.Init:
					// Starts logging through the form handler and then waits. The counter measures
					// the wait in ticks.
					MeasureCounter = 0;
					Form202Control.Default.ButtonStartLog_Click(null, null);	// Inside Form202Send command 09, 
					MeasureMode202 = MeasureState.Wait;			// Get status
					break;

				case MeasureState.Wait:
					MeasureCounter++;
					// The mode moves on after 11 ticks, because the counter must be greater than
					// 10.
					if(MeasureCounter > 10) MeasureMode202 =  MeasureState.CommandReady;
					break;

				case MeasureState.CommandReady:				// Command is ready
					// Both flags are checked on the same tick. If both are set, Upper is checked
					// second, so the mode ends as CommandReadValueUpper.
					if(MeasureLower) {							// Measure?
					 	MeasureLower = false;
						Form202Control.Default.ButtonStopLog_Click(null, null);
						MeasureMode202 =  MeasureState.CommandReadValueLower;
					}

					if(MeasureUpper) {							// Measure?
					 	MeasureUpper = false;
						Form202Control.Default.ButtonStopLog_Click(null, null);
						MeasureMode202 =  MeasureState.CommandReadValueUpper;
					}	
                    break;
  
			   case MeasureState.CommandStop:						// Command is ready
					// Stops logging and goes back to Init, so the next tick starts a new
					// measurement cycle.
					Form202Control.Default.ButtonStopLog_Click(null, null);
					MeasureMode202 = MeasureState.Init;
		    		break;

                default :break;
            }                                              // Switch()                  
        }                                                   // Public Sub Measure_Timer()


		public static void SendErrorMessage(string Instring)
		{
		}

	} //Module202
}
