using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MineTra._220;

namespace MineTra
{
	/// <summary>
	/// Communication core of the parameter engine: the C220 frame, the command list that is worked
	/// off one answer at a time, and the parameter read/write helpers used by the forms.
	/// A parameter frame is STX, "2", COMMAND_SEP, two-digit command type, DATA_FIELD_SEP, the
	/// parameter name (and for a write a space and the value), ETX, and then the byte sum of all
	/// characters from STX up to and including ETX, low 8 bits, as two hex digits. It is sent on the
	/// C220 channel of FormCommunication as "\rC220X" + frame + "\n"; the reply ends at CR.
	/// A reply is STX, mode, "Z", two status characters, COMMAND_SEP, answer type, DATA_FIELD_SEP,
	/// data, ETX and the checksum.
	/// </summary>
	internal sealed partial class ModuleFormParameter
	{
		#region Frame characters

		public const int STX = 2;
		public const int ETX = 3;
		public const int EOT = 4;
		public const int ACK = 6;
		public const int HT = 9;
		public const int LF = 10;
		public const int NAK = 21;
		// '<' opens the command type field and '>' opens the data field.
		public const int COMMAND_SEP = 60;
		public const int DATA_FIELD_SEP = 62;

		#endregion

		#region Command types

		// Two-digit command types. Reads are 2x and are answered with type 20, writes are 1x and
		// system commands 4x (answered with 40), see ModuleImon.CompareMonitorSource.
		private const string COMMAND_WRITE_USER = "11";
		private const string COMMAND_WRITE_FACTORY = "12";
		private const string COMMAND_WRITE_LIST = "15";
		private const string COMMAND_READ_USER = "21";
		private const string COMMAND_READ_FACTORY = "22";
		private const string COMMAND_READ_LIST = "25";
		private const string COMMAND_SYSTEM_SAVE = "41";
		private const string COMMAND_SYSTEM_SAVE_FACTORY = "42";
		private const string COMMAND_SYSTEM_RESTART = "44";
		private const string COMMAND_SYSTEM_RESTORE = "48";
		// Mode "2" is the parameter channel, "E" the log channel and "F" the monitor.
		private const string MODE_PARAMETER = "2";
		private const string MODE_LOG = "E";
		private const string MODE_MONITOR = "F";
		private const string LOG_COMMAND_TYPE = "00";

		#endregion

		#region Shared state

		/// <summary>
		/// The text box that receives the value of the parameter in progress. GetParameter points
		/// it at the field of the parameter it looks up.
		/// </summary>
		public static TextBox AnswerText = new TextBox();
		/// <summary>
		/// Commands worked off by DoCommandInCommandArray, starting at index 1. An empty entry ends
		/// the list.
		/// </summary>
		public static string[] CommandArray = new string[1000];
		private static int CommandArrayIndex = 0;

		public static PM_Base LastParameter;
		public static string LastCommand = "";
		public static string LastMode = "";
		public static string GlobalCommandString = "";
		// "" after a command that was sent, "ERROR" after a communication failure.
		public static string GlobalCommandStatus = "";
		public static string GlobalAnswerStatus = "";
		public static string ErrorCode = "";

		// The C220 channel of FormCommunication collects the reply in C220_DirectAnswer and hands
		// it over in C220X_Answer when the CR arrives.
		public static string C220_DirectAnswer = "";
		public static string C220X_Answer = "";
		public static bool Acknowledge = false;
		public static bool NotAcknowledge = false;
		public static bool MessageReady_C220 = true;
		// "True" when the command sent gives no answer (the time-out then moves on), else "Done".
		public static string NoAnswerIsExpected = "Done";

		public static int NumberOfTry = 0;
		public static int SaveNumberOfTry = 0;
		public static int TimeOutCounter = 0;

		public static bool AutoRun = false;
		public static bool LogMode = false;
		public static UserLogState TimerUserLogState = UserLogState.InitLog;
		public static StreamWriter LogWriter;

		public static bool SilentClick = false;
		public static bool G_Mod_FormParametr_FatoryToUserSwitch = false;
		public static bool GlobalStopFactoryReading = false;
		public static bool StartReadAllFactoryParameters = false;
		// Set while P1002/P2002 are written as 0 and must be written back at the end of the list.
		public static bool RestoreChannel1 = false;
		public static bool RestoreChannel2 = false;

		public static int AcceptVoltageErrorConter = 0;
		public static int AcceptResistanceErrorConter = 0;

		// Custom linearisation tables of channel 1 and 2.
		public static bool CustomerLinTabel_1 = false;
		public static bool CustomerLinTabel_2 = false;
		public static List<OneTabelPoint> LinTabelArray_1 = new List<OneTabelPoint>();
		public static List<OneTabelPoint> LinTabelArray_2 = new List<OneTabelPoint>();
		public static List<string> TabelCommand_1 = new List<string>();
		public static List<string> TabelCommand_2 = new List<string>();
		public static uint Tabel_1_Checksum = 0;
		public static uint Tabel_2_Checksum = 0;
		public static bool UpDateLinTabel = false;

		/// <summary>
		/// States of the user log timer.
		/// </summary>
		public enum UserLogState
		{
			InitLog,
			ReadValue,
			StopDirect
		}

		/// <summary>
		/// Output function codes (P0505) of the log decoding. Values after ONLY_TEMPERATURE_SENSOR
		/// use both channels.
		/// </summary>
		public enum OutputFunction : byte
		{
			ONLY_RESISTANCE = 0,
			ONLY_TEMPERATURE_SENSOR = 1,
			COMPENSATED_SENSOR_TEMPERATURE = 2,
			COMPENSATED_SENSOR_TEMPERATURE_CALCULATION = 3,
			ONLY_TEMPERATURE_SENSOR_CALCULATION = 4,
			VOLTAGE = 5,
			ONLY_VOLTAGE = 6
		}

		/// <summary>
		/// Calculation type (P0526) of a compensated output.
		/// </summary>
		public enum OutputCalculationType : byte
		{
			SENSOR_DIFFERENCE = 1
		}

		#endregion

		#region Frame building

		/// <summary>
		/// The value as upper-case hex of fixed width: "Byte" gives 2 digits of the low byte,
		/// "Int16" 4 and "Int32" 8 digits.
		/// </summary>
		public static string AscIIHexString(string Type, long Value)
		{
			switch (Type)
			{
				case "Int16":
					return (Value & 0xFFFF).ToString("X4");
				case "Int32":
					return (Value & 0xFFFFFFFFL).ToString("X8");
				default:
					return (Value & 0xFF).ToString("X2");
			}
		}

		/// <summary>
		/// Frame start: STX and the mode. The monitor command id is kept so that the time-out
		/// knows a monitor start ("D", "C") or leaving the monitor ("G").
		/// </summary>
		public static string StartCommand(string MonitorCommandId)
		{
			switch (MonitorCommandId)
			{
				case "D":
				case "C":
					ModuleImon.MonitorCommand = "START";
					break;
				case "G":
					ModuleImon.MonitorCommand = "STOP";
					break;
				default:
					ModuleImon.MonitorCommand = "";
					break;
			}
			return Strings.Chr(STX).ToString() + MODE_MONITOR;
		}

		/// <summary>
		/// Closes a frame with ETX and the checksum over everything up to and including ETX.
		/// </summary>
		public static string EndCommand(string Command)
		{
			string result = Command + Strings.Chr(ETX).ToString();
			return result + AscIIHexString("Byte", ModuleMCC.ChecksumFromString(result));
		}

		private static string BuildFrame(string Mode, string CommandType, string Data)
		{
			string result = Strings.Chr(STX).ToString() + Mode + Strings.Chr(COMMAND_SEP).ToString() + CommandType + Strings.Chr(DATA_FIELD_SEP).ToString() + Data;
			return EndCommand(result);
		}

		/// <summary>
		/// Twin of ModuleMCC.ReCalculateCommandChecksum for the command boxes of FormParameter:
		/// the byte sum of STX, mode, separators, type, data and ETX goes into the checksum box,
		/// whose TextChanged then rebuilds the command string.
		/// </summary>
		public static void ReCalculateNewCommandChecksum()
		{
			int Lrc = 0;
			if (!string.IsNullOrEmpty(FormParameter.Default.TextBox_Command_Mode.Text) && !string.IsNullOrEmpty(FormParameter.Default.TextBox_Command_Type.Text))
			{
				Lrc = STX;
				Lrc += ModuleMCC.ChecksumFromString(FormParameter.Default.TextBox_Command_Mode.Text);
				Lrc += COMMAND_SEP;
				Lrc += ModuleMCC.ChecksumFromString(FormParameter.Default.TextBox_Command_Type.Text);
				Lrc += DATA_FIELD_SEP;
				if (!string.IsNullOrEmpty(FormParameter.Default.TextBox_Command_String.Text))
				{
					Lrc += ModuleMCC.ChecksumFromString(FormParameter.Default.TextBox_Command_String.Text);
				}
				Lrc += ETX;
				Lrc &= 0xff;
				FormParameter.Default.TextBox_Command_Checksum.Text = AscIIHexString("Byte", Lrc);
				BuildNewCommandString();
			}
		}

		/// <summary>
		/// Twin of ModuleMCC.BuildCommandString: frames the command boxes of FormParameter and
		/// shows the result in LabelCommandString.
		/// </summary>
		public static void BuildNewCommandString()
		{
			string result = Strings.Chr(STX).ToString();
			result += FormParameter.Default.TextBox_Command_Mode.Text;
			result += Strings.Chr(COMMAND_SEP).ToString();
			result += FormParameter.Default.TextBox_Command_Type.Text;
			result += Strings.Chr(DATA_FIELD_SEP).ToString();
			result += FormParameter.Default.TextBox_Command_String.Text;
			result += Strings.Chr(ETX).ToString();
			result += FormParameter.Default.TextBox_Command_Checksum.Text;
			FormParameter.Default.LabelCommandString.Text = result;
		}

		/// <summary>
		/// Builds the frame for a command path: "User\P0002\Read", "Factory\P0404\Write",
		/// "List\P1901\Read" or "LogMode". A User or Factory write sends the value held in the
		/// parameter. The frame is kept in GlobalCommandString and shown in LabelCommandString.
		/// </summary>
		public static void SetUpParameterCommand(string CommandPath)
		{
			if (CommandPath == "LogMode")
			{
				GlobalCommandString = BuildFrame(MODE_LOG, LOG_COMMAND_TYPE, "");
				FormParameter.Default.LabelCommandString.Text = GlobalCommandString;
				return;
			}
			string[] parts = CommandPath.Split('\\');
			string access = parts[0];
			string name = parts[1];
			bool write = parts[parts.Length - 1] == "Write";
			LastParameter = GetParameter(name) as PM_Base;
			string commandType;
			switch (access)
			{
				case "Factory":
					commandType = write ? COMMAND_WRITE_FACTORY : COMMAND_READ_FACTORY;
					break;
				case "List":
					commandType = write ? COMMAND_WRITE_LIST : COMMAND_READ_LIST;
					break;
				default:
					commandType = write ? COMMAND_WRITE_USER : COMMAND_READ_USER;
					break;
			}
			if (write)
			{
				RestoreChannel(name);
			}
			string data = name;
			if (write && LastParameter != null)
			{
				data = data + " " + LastParameter.StringValue;
			}
			GlobalCommandString = BuildFrame(MODE_PARAMETER, commandType, data);
			FormParameter.Default.LabelCommandString.Text = GlobalCommandString;
		}

		// Set when the cleared sensor word (0) of the channel has been sent in this list.
		private static bool Channel1Cleared = false;
		private static bool Channel2Cleared = false;

		/// <summary>
		/// A list that changes a channel first writes its sensor word as 0 (the channel is off
		/// while its setup changes) and at the end writes it again: that second write sends the
		/// value saved in PC_P1002_COPY / PC_P2002_COPY.
		/// </summary>
		private static void RestoreChannel(string Name)
		{
			if (Name == "P1002" && RestoreChannel1)
			{
				if (Channel1Cleared)
				{
					ModuleUser.PC_P1002.Value = ModuleUser.PC_P1002_COPY.Value;
					AnswerText.Text = ModuleUser.PC_P1002.StringValue;
					RestoreChannel1 = false;
					Channel1Cleared = false;
				}
				else
				{
					Channel1Cleared = true;
				}
			}
			if (Name == "P2002" && RestoreChannel2)
			{
				if (Channel2Cleared)
				{
					ModuleUser.PC_P2002.Value = ModuleUser.PC_P2002_COPY.Value;
					AnswerText.Text = ModuleUser.PC_P2002.StringValue;
					RestoreChannel2 = false;
					Channel2Cleared = false;
				}
				else
				{
					Channel2Cleared = true;
				}
			}
		}

		private static string SystemCommand(string CommandType, string Module)
		{
			return BuildFrame(MODE_PARAMETER, CommandType, Module);
		}

		// Save the user parameters of the module (area A).
		public static string Command_System_Save_IPM()
		{
			return SystemCommand(COMMAND_SYSTEM_SAVE, "IPM");
		}

		public static string Command_System_Save_OPM()
		{
			return SystemCommand(COMMAND_SYSTEM_SAVE, "OPM");
		}

		// Save the factory parameters of the IPM, and all parameters of the OPM (area B).
		public static string Command_System_Save_Factory_IPM()
		{
			return SystemCommand(COMMAND_SYSTEM_SAVE_FACTORY, "IPM");
		}

		public static string Command_System_Save_All_OPM()
		{
			return SystemCommand(COMMAND_SYSTEM_SAVE_FACTORY, "OPM");
		}

		public static string Command_System_Restart_IPM()
		{
			return SystemCommand(COMMAND_SYSTEM_RESTART, "IPM");
		}

		public static string Command_System_Restart_OPM()
		{
			return SystemCommand(COMMAND_SYSTEM_RESTART, "OPM");
		}

		// Restore the default values (area B is overwritten).
		public static string Command_System_Restore_IPM()
		{
			return SystemCommand(COMMAND_SYSTEM_RESTORE, "IPM");
		}

		public static string Command_System_Restore_OPM()
		{
			return SystemCommand(COMMAND_SYSTEM_RESTORE, "OPM");
		}

		#endregion

		#region Sending

		/// <summary>
		/// Sends one frame on the C220 channel and waits for the answer (FormCommunication hands
		/// it over through C220X_Answer and starts TimerC220Answer).
		/// </summary>
		public static void SendCommandToC220(string Command)
		{
			if (Command != LastCommand)
			{
				// A new command; a repeat keeps counting its time-outs.
				TimeOutCounter = 0;
			}
			LastCommand = Command;
			GlobalCommandStatus = "";
			// A restarting module and an application started from the monitor do not answer;
			// the time-out then ends the command as done.
			bool monitorFrame = Command.Length > 1 && Command[1] == MODE_MONITOR[0];
			if (Command == Command_System_Restart_IPM() || Command == Command_System_Restart_OPM() || (monitorFrame && ModuleImon.MonitorCommand == "STOP"))
			{
				NoAnswerIsExpected = "True";
			}
			DoC220Command(true);
			if (!FormCommunication.Default.OpenAndSendTo_C220Comport(Command))
			{
				GlobalCommandStatus = "ERROR";
				DoC220Command(false);
				ClearCommandArray();
				FormParameter.Default.LabelAnswerString.Text = "Communication error, port not available";
			}
		}

		/// <summary>
		/// Starts one exchange: the parameter and the text box that take the answer, and the frame.
		/// </summary>
		public static void StartCommunicationToC220(PM_Base Parameter, TextBox Answer, string Command)
		{
			LastParameter = Parameter;
			AnswerText = Answer;
			NumberOfTry = 0;
			SaveNumberOfTry = 0;
			SendCommandToC220(Command);
		}

		/// <summary>
		/// Sends the last frame again (no answer or a bad answer).
		/// </summary>
		public static void RepeatCommandToC220()
		{
			SendCommandToC220(LastCommand);
		}

		/// <summary>
		/// The monitor did not answer yet: ask again with the same frame without starting the
		/// time-out over.
		/// </summary>
		public static void PollCommandToC220()
		{
			FormCommunication.Default.Send_A_String_To_C220Comport(LastCommand);
		}

		/// <summary>
		/// True while a command is on its way: no new answer is ready and the send buttons are
		/// locked. False ends the command, with or without an answer.
		/// </summary>
		public static void DoC220Command(bool Running)
		{
			MessageReady_C220 = !Running;
			FormParameter.Default.ButtonSendCommand.Enabled = !Running;
		}

		/// <summary>
		/// The access of a parameter: the linearisation table entries (types Int32_List and
		/// Int16_List) go by the list commands, the others by their group (User or Factory).
		/// </summary>
		private static string Access(PM_Base Parameter)
		{
			if (Parameter.ParameterType != null && Parameter.ParameterType.EndsWith("_List"))
			{
				return "List";
			}
			return Parameter.ParameterUser;
		}

		/// <summary>
		/// Reads one parameter from the device into the text box. A factory parameter is read with
		/// factory access unless the factory page asked for user access.
		/// </summary>
		public static void ReadMessage(PM_Base Parameter, ref TextBox Answer)
		{
			string access = Access(Parameter);
			if (G_Mod_FormParametr_FatoryToUserSwitch)
			{
				access = "User";
				G_Mod_FormParametr_FatoryToUserSwitch = false;
			}
			SetUpParameterCommand(access + "\\" + Parameter.ParameterName + "\\Read");
			StartCommunicationToC220(Parameter, Answer, GlobalCommandString);
		}

		/// <summary>
		/// Takes the value in the text box into the parameter and writes it to the device.
		/// </summary>
		public static void WriteMessage(ref PM_Base Parameter, TextBox Answer)
		{
			AnswerText = Answer;
			FormParameter.Default.UpdateParameter(Parameter, Answer.Text);
			SetUpParameterCommand(Access(Parameter) + "\\" + Parameter.ParameterName + "\\Write");
			StartCommunicationToC220(Parameter, Answer, GlobalCommandString);
		}

		#endregion

		#region Command list

		/// <summary>
		/// Empties the command list. A list that was running ends with an error status.
		/// </summary>
		public static void ClearCommandArray()
		{
			if (CommandArrayIndex > 0)
			{
				ModuleC220Globals.ParameterStatus = ModuleC220Globals.PARAMETER_ERROR;
			}
			CommandArrayIndex = 0;
			// A channel cleared for the list gets its saved sensor word back (on the PC side).
			if (RestoreChannel1)
			{
				ModuleUser.PC_P1002.Value = ModuleUser.PC_P1002_COPY.Value;
				RestoreChannel1 = false;
			}
			if (RestoreChannel2)
			{
				ModuleUser.PC_P2002.Value = ModuleUser.PC_P2002_COPY.Value;
				RestoreChannel2 = false;
			}
			Channel1Cleared = false;
			Channel2Cleared = false;
			for (int i = 0; i < CommandArray.Length; i++)
			{
				CommandArray[i] = "";
			}
		}

		/// <summary>
		/// Sends the next entry of the command list. Each answer (C220Command) starts
		/// TimerCommandArray again for the entry after it; an empty entry ends the list.
		/// </summary>
		public static void DoCommandInCommandArray()
		{
			if (GlobalStopFactoryReading)
			{
				ClearCommandArray();
				return;
			}
			if (CommandArrayIndex == 0)
			{
				if (ModuleC220Globals.ParameterStatus == (int)ModuleC220Globals.StatusAB.Area_A)
				{
					// The user parameters are written to area A.
					ModuleC220Globals.ParameterStatus = ModuleC220Globals.PARAMETER_START_WRITING;
				}
				else if (ModuleC220Globals.ParameterStatus != ModuleC220Globals.PARAMETER_START_WRITING)
				{
					ModuleC220Globals.ParameterStatus = ModuleC220Globals.PARAMETER_START_READING;
				}
			}
			CommandArrayIndex++;
			string entry = CommandArray[CommandArrayIndex];
			if (string.IsNullOrEmpty(entry))
			{
				CommandArrayIndex = 0;
				CommandListDone();
				return;
			}
			NumberOfTry = 0;
			SaveNumberOfTry = 0;
			if (entry.StartsWith("List\\") && entry.Length > 5 && entry[5] == (char)STX)
			{
				// A ready frame (table point or table read).
				LastParameter = null;
				SendCommandToC220(entry.Substring(5));
				return;
			}
			switch (entry)
			{
				case "SystemIPMUserWrite":
					LastParameter = null;
					SendCommandToC220(Command_System_Save_IPM());
					return;
				case "SystemOPMUserWrite":
					LastParameter = null;
					SendCommandToC220(Command_System_Save_OPM());
					return;
				case "SystemIPMFactoryWrite":
					LastParameter = null;
					SendCommandToC220(Command_System_Save_Factory_IPM());
					return;
				case "SystemOPMFactoryWrite":
					LastParameter = null;
					SendCommandToC220(Command_System_Save_All_OPM());
					return;
			}
			SetUpParameterCommand(entry);
			SendCommandToC220(GlobalCommandString);
		}

		/// <summary>
		/// The whole list was answered: the parameters are ready and the state machines waiting
		/// for the list move on.
		/// </summary>
		private static void CommandListDone()
		{
			RestoreChannel1 = false;
			RestoreChannel2 = false;
			Channel1Cleared = false;
			Channel2Cleared = false;
			ModuleC220Globals.ParameterStatus = ModuleC220Globals.PARAMETER_READY;
			if (ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitIPMParameters ||
				ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.WaitOPMParameters ||
				ModuleCalibration.StatusDeviceManager == ModuleCalibration.StatusDeviceManagerStates.OpmCalibration)
			{
				ModuleCalibration.NextStateInCircuitTest(ModuleCalibration.StatusDeviceManager);
			}
			// The IPM steps wait for their setup lists (WaitStart100mV ...); Done has no next step.
			if (ModuleCalibration.IPMCalibrationMode != ModuleCalibration.IPMCalibrationState.Done)
			{
				ModuleCalibration.NextStateIPM(ModuleCalibration.IPMCalibrationMode);
			}
			if (ModuleCalibration.RunningOPMCalibration)
			{
				ModuleCalibration.NextStateOPM(ModuleCalibration.OPMCalibrationMode);
			}
			// The 520 calibration waits for its lists (factory read, trim writes, set-points).
			if (ModuleCalibration.AutoCalibrationRunning)
			{
				ModuleCalibration.NextStateAutoCalibration();
			}
		}

		/// <summary>
		/// Fills CommandArray with the factory parameters (P0001 to P0005, P0201 to P0249, P0401
		/// to P0423, P0601 to P0605), the twin of UpdateUserParameters. The counts are read only;
		/// a write ends with the two factory save commands. ReadOrWrite is "Read" or "Write".
		/// </summary>
		public static void UpdateFactoryParameters(string ReadOrWrite)
		{
			int index = 0;
			NoAnswerIsExpected = "Done";
			if (ReadOrWrite != "Read" && ReadOrWrite != "Write")
			{
				if (!Module220Global.AutoProductionCalibration)
				{
					MessageBox.Show("Internal error in UpdateFactoryParameters Inparameter must be Read or Write");
					return;
				}
				Module220Global.StationErrString = "Internal error in UpdateFactoryParameters Inparameter must be Read or Write";
				return;
			}
			StartReadAllFactoryParameters = ReadOrWrite == "Read";
			int[][] blocks = { new[] { 1, 5 }, new[] { 201, 249 }, new[] { 401, 423 }, new[] { 601, 605 } };
			foreach (int[] block in blocks)
			{
				for (int number = block[0]; number <= block[1]; number++)
				{
					string name = "P" + number.ToString("0000");
					index = index + 1;
					// The first entry of a block is its parameter count, which is only read.
					CommandArray[index] = "Factory\\" + name + "\\" + (number == block[0] ? "Read" : ReadOrWrite);
				}
			}
			if (ReadOrWrite == "Write")
			{
				index = index + 1;
				CommandArray[index] = "SystemIPMFactoryWrite";
				index = index + 1;
				CommandArray[index] = "SystemOPMFactoryWrite";
			}
			index = index + 1;
			CommandArray[index] = "";
			index = index + 1;
			CommandArray[index] = "";
			index = index + 1;
			CommandArray[index] = "";
		}

		#endregion

		#region Answer

		/// <summary>
		/// Takes the answer of the last command (C220X_Answer). Returns false when there is no
		/// valid message (NAK, bad frame, bad checksum or a fatal status); ErrorCode then says
		/// why. Monitor answers go to ModuleImon, log answers to DoLogCommand, parameter answers
		/// into AnswerText and the parameter. After a good answer the command list goes on.
		/// </summary>
		public static bool C220Command()
		{
			string Answer = C220X_Answer;
			C220X_Answer = "";
			ErrorCode = "";
			FormParameter.Default.LabelAnswerString.Text = Answer;

			Acknowledge = Answer.IndexOf(Strings.Chr(ACK)) >= 0;
			NotAcknowledge = Answer.IndexOf(Strings.Chr(NAK)) >= 0;
			if (NotAcknowledge)
			{
				ErrorCode = "NAK";
				return false;
			}

			// Monitor frames: the command letter follows the monitor tab in the frame sent.
			if (LastCommand.Length > 1 && LastCommand[1] == MODE_MONITOR[0])
			{
				int tabEnd = LastCommand.IndexOf(Strings.Chr(DATA_FIELD_SEP));
				string myCommand = tabEnd >= 0 && tabEnd + 1 < LastCommand.Length ? LastCommand.Substring(tabEnd + 1, 1) : Strings.Chr(ETX).ToString();
				bool monitorOk;
				switch (ModuleImon.MonitorTab)
				{
					case "C220_IPM":
						monitorOk = ModuleImon.DoMonitorIPMCommand(Answer, myCommand);
						break;
					case "C220_OPM":
						monitorOk = ModuleImon.DoMonitorOPMCommand(Answer, myCommand);
						break;
					default:
						monitorOk = ModuleImon.DoMonitorUSBkitCommand(Answer, myCommand);
						break;
				}
				if (monitorOk)
				{
					CommandAnswered();
				}
				else
				{
					ErrorCode = Answer;
				}
				return monitorOk;
			}

			if (Acknowledge && Answer.IndexOf(Strings.Chr(STX)) < 0)
			{
				// A bare acknowledge (system command)
				CommandAnswered();
				return true;
			}

			int start = Answer.IndexOf(Strings.Chr(STX));
			int end = Answer.IndexOf(Strings.Chr(ETX), Math.Max(start, 0));
			if (start < 0 || end < 0 || end + 3 > Answer.Length)
			{
				ErrorCode = "Frame error";
				return false;
			}
			string frame = Answer.Substring(start, end - start + 1);
			string checksum = Answer.Substring(end + 1, 2);
			if (AscIIHexString("Byte", ModuleMCC.ChecksumFromString(frame)) != checksum.ToUpper())
			{
				ErrorCode = "Checksum error";
				return false;
			}
			frame = Answer.Substring(start);

			// Log answers (mode E) and every answer while the user log runs
			if (LogMode || (frame.Length > 1 && frame[1] == MODE_LOG[0]))
			{
				// The communication view keeps each log answer with its time and command (its error
				// codes are added by TimerC220Answer_Tick); ModuleCalibration.ReadLogfile takes the
				// IPM calibration's samples from these lines.
				FormDebugView.Default.RichTextBoxAnswer.AppendText("\"" + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff") + " TX " + LastCommand.Length + " bytes " + LastCommand + " RX " + frame.TrimEnd('\r') + " NumberOfTry " + NumberOfTry + " TimeOutCounter " + TimeOutCounter + "\r\n");
				DoLogCommand(frame);
				CommandAnswered();
				return true;
			}

			if (FormParameter.LastErrorCode.FatalError(frame))
			{
				ErrorCode = FormParameter.LastErrorCode.ErrorType;
				GlobalAnswerStatus = ErrorCode;
				return false;
			}
			GlobalAnswerStatus = FormParameter.LastErrorCode.ErrorType;

			int dataStart = frame.IndexOf(Strings.Chr(DATA_FIELD_SEP));
			int dataEnd = frame.IndexOf(Strings.Chr(ETX));
			string data = dataStart >= 0 && dataEnd > dataStart ? frame.Substring(dataStart + 1, dataEnd - dataStart - 1) : "";
			if (data.Length > 0 && CommandType(LastCommand) == '2')
			{
				TakeParameterAnswer(data);
			}
			CommandAnswered();
			return true;
		}

		/// <summary>The command's type character (read "2", system save ...), or NUL.</summary>
		private static char CommandType(string Command)
		{
			int typeStart = Command.IndexOf(Strings.Chr(COMMAND_SEP));
			return typeStart >= 0 && typeStart + 1 < Command.Length ? Command[typeStart + 1] : '\0';
		}

		/// <summary>
		/// Data of a read answer: "Pxxxx value", or only the value. The value (hex) goes into
		/// AnswerText and into the parameter; a table point value is "raw,adjusted,gain".
		/// </summary>
		private static void TakeParameterAnswer(string Data)
		{
			string name = null;
			string value = Data;
			int space = Data.IndexOf(' ');
			if (Data.StartsWith("P") && space > 0)
			{
				name = Data.Substring(0, space);
				value = Data.Substring(space + 1);
			}
			PM_Base parameter = LastParameter;
			if (name != null && (parameter == null || parameter.ParameterName != name))
			{
				// Looked up by name (a table frame): GetParameter also points AnswerText at the
				// parameter's field.
				parameter = GetParameter(name) as PM_Base;
			}
			if (parameter == null)
			{
				return;
			}
			if (parameter is OneTabelPoint)
			{
				string[] point = value.Split(',');
				UpdateTabel_Point(((OneTabelPoint)parameter).List_Name, Convert.ToInt32(point[0], 16), Convert.ToInt32(point[1], 16), Convert.ToUInt16(point[2], 16));
				return;
			}
			AnswerText.Text = value;
			FormParameter.Default.UpdateParameter(parameter, value);
			if (parameter == ModuleUser.PC_P1002 || parameter == ModuleUser.PC_P2002)
			{
				// The sensor word shows in the channel's combo boxes, as when a file is loaded;
				// DeviceParametersToPc reads the sensor and connection from them.
				SetComboGain_32((PM_Int32)parameter);
				SetComboConnection_32((PM_Int32)parameter);
				SetComboSensor_32((PM_Int32)parameter);
				SetUserLin_32((PM_Int32)parameter);
			}
			if (Module1.VersionRequest && parameter.ParameterName == "P0002")
			{
				// The identification on connecting (FormCommunication's C220 start): the device
				// text names the connected transmitter.
				Module1.ConnectedDeviceText = value;
				Module1.VersionRequest = false;
			}
			if (UpDateLinTabel && name == "P2901")
			{
				UpDateLinTabel = false;
			}
		}

		/// <summary>
		/// One command is done: a running command list goes on with its next entry.
		/// </summary>
		private static void CommandAnswered()
		{
			NumberOfTry = 0;
			TimeOutCounter = 0;
			NoAnswerIsExpected = "Done";
			DoC220Command(false);
			if (CommandArrayIndex > 0)
			{
				FormParameter.Default.TimerCommandArray.Enabled = true;
			}
			else if (CommandType(LastCommand) == COMMAND_SYSTEM_SAVE[0])
			{
				// A save sent on its own (FormParameter's save buttons) ends as a list of one.
				CommandListDone();
			}
		}

		#endregion

		#region Sensor word (P1002 / P2002 / P1902 / P2902)

		/// <summary>
		/// One sensor type: the name used in the sensor combo boxes, its type code in the top 16
		/// bits of the sensor word (the ModuleC220Globals BIT_ constants) and the sensor number of
		/// the PC side (SensorNumber220, 0 when the PC has no such sensor).
		/// </summary>
		private struct SensorType32
		{
			public string ComboName;
			public uint Bits;
			public int PcNumber;

			public SensorType32(string comboName, uint bits, int pcNumber)
			{
				ComboName = comboName;
				Bits = bits;
				PcNumber = pcNumber;
			}
		}

		private static readonly SensorType32[] SensorTypes32 =
		{
			new SensorType32("Off", 0u, 0),
			new SensorType32("Voltage", ModuleC220Globals.BIT_VOLT, (int)SensorNumber220.SENSOR_VOLT_NO),
			new SensorType32("High Voltage", ModuleC220Globals.BIT_VOLT_HI, (int)SensorNumber220.SENSOR_VOLT_HI_NO),
			new SensorType32("Current", ModuleC220Globals.BIT_I, (int)SensorNumber220.SENSOR_CURRENT_NO),
			new SensorType32("High Current", ModuleC220Globals.BIT_I_HI, (int)SensorNumber220.SENSOR_CURRENT_HI_NO),
			new SensorType32("Resistance", ModuleC220Globals.BIT_R, (int)SensorNumber220.SENSOR_RES_NO),
			new SensorType32("Potentiometer", ModuleC220Globals.BIT_POT, (int)SensorNumber220.SENSOR_POT_NO),
			new SensorType32("T/C ULIN", ModuleC220Globals.BIT_TC_ULIN, (int)SensorNumber220.TC_ULIN_NO),
			new SensorType32("T/C X", ModuleC220Globals.BIT_TC_X, 0),
			new SensorType32("T/C B", ModuleC220Globals.BIT_TC_B, (int)SensorNumber220.TC_B_NO),
			new SensorType32("T/C C", ModuleC220Globals.BIT_TC_C, (int)SensorNumber220.TC_C_NO),
			new SensorType32("T/C D", ModuleC220Globals.BIT_TC_D, (int)SensorNumber220.TC_D_NO),
			new SensorType32("T/C E", ModuleC220Globals.BIT_TC_E, (int)SensorNumber220.TC_E_NO),
			new SensorType32("T/C G", ModuleC220Globals.BIT_TC_G, 0),
			new SensorType32("T/C J", ModuleC220Globals.BIT_TC_J, (int)SensorNumber220.TC_J_NO),
			new SensorType32("T/C K", ModuleC220Globals.BIT_TC_K, (int)SensorNumber220.TC_K_NO),
			new SensorType32("T/C L", ModuleC220Globals.BIT_TC_L, (int)SensorNumber220.TC_L_NO),
			new SensorType32("T/C N", ModuleC220Globals.BIT_TC_N, (int)SensorNumber220.TC_N_NO),
			new SensorType32("T/C R", ModuleC220Globals.BIT_TC_R, (int)SensorNumber220.TC_R_NO),
			new SensorType32("T/C S", ModuleC220Globals.BIT_TC_S, (int)SensorNumber220.TC_S_NO),
			new SensorType32("T/C T", ModuleC220Globals.BIT_TC_T, (int)SensorNumber220.TC_T_NO),
			new SensorType32("T/C U", ModuleC220Globals.BIT_TC_U, (int)SensorNumber220.TC_U_NO),
			new SensorType32("T/C W", ModuleC220Globals.BIT_TC_W, (int)SensorNumber220.TC_W_NO),
			new SensorType32("T/C W3", ModuleC220Globals.BIT_TC_W3, 0),
			new SensorType32("T/C W5", ModuleC220Globals.BIT_TC_W5, 0),
			new SensorType32("RTD ULIN", ModuleC220Globals.BIT_RTD_ULIN, (int)SensorNumber220.RTD_ULIN_NO),
			new SensorType32("Pt10_385", ModuleC220Globals.BIT_Pt10_3850, 0),
			new SensorType32("Pt50_385", ModuleC220Globals.BIT_Pt50_3850, 0),
			new SensorType32("Pt100_385", ModuleC220Globals.BIT_Pt100_3850, (int)SensorNumber220.PT100_385_NO),
			new SensorType32("Pt200_385", ModuleC220Globals.BIT_Pt200_3850, (int)SensorNumber220.PT200_385_NO),
			new SensorType32("Pt500_385", ModuleC220Globals.BIT_Pt500_3850, (int)SensorNumber220.PT500_385_NO),
			new SensorType32("Pt1000_385", ModuleC220Globals.BIT_Pt1000_3850, (int)SensorNumber220.PT1000_385_NO),
			new SensorType32("Pt10_3902", ModuleC220Globals.BIT_Pt10_3902, 0),
			new SensorType32("Pt50_3902", ModuleC220Globals.BIT_Pt50_3902, 0),
			new SensorType32("Pt100_3902", ModuleC220Globals.BIT_Pt100_3902, 0),
			new SensorType32("Pt200_3902", ModuleC220Globals.BIT_Pt200_3902, 0),
			new SensorType32("Pt500_3902", ModuleC220Globals.BIT_Pt500_3902, 0),
			new SensorType32("Pt1000_3902", ModuleC220Globals.BIT_Pt1000_3902, 0),
			new SensorType32("Pt10_3916", ModuleC220Globals.BIT_Pt10_3916, 0),
			new SensorType32("Pt50_3916", ModuleC220Globals.BIT_Pt50_3916, 0),
			new SensorType32("Pt100_3916", ModuleC220Globals.BIT_Pt100_3916, (int)SensorNumber220.PT100_3916_NO),
			new SensorType32("Pt200_3916", ModuleC220Globals.BIT_Pt200_3916, 0),
			new SensorType32("Pt500_3916", ModuleC220Globals.BIT_Pt500_3916, 0),
			new SensorType32("Pt1000_3916", ModuleC220Globals.BIT_Pt1000_3916, 0),
			new SensorType32("Pt10_392", ModuleC220Globals.BIT_Pt10_3920, 0),
			new SensorType32("Pt50_392", ModuleC220Globals.BIT_Pt50_3920, 0),
			new SensorType32("Pt100_392", ModuleC220Globals.BIT_Pt100_3920, 0),
			new SensorType32("Pt200_392", ModuleC220Globals.BIT_Pt200_3920, 0),
			new SensorType32("Pt500_392", ModuleC220Globals.BIT_Pt500_3920, 0),
			new SensorType32("Pt1000_392", ModuleC220Globals.BIT_Pt1000_3920, 0),
			new SensorType32("Pt10_3923", ModuleC220Globals.BIT_Pt10_3923, 0),
			new SensorType32("Pt50_3923", ModuleC220Globals.BIT_Pt50_3923, 0),
			new SensorType32("Pt100_3923", ModuleC220Globals.BIT_Pt100_3923, 0),
			new SensorType32("Pt200_3923", ModuleC220Globals.BIT_Pt200_3923, 0),
			new SensorType32("Pt500_3923", ModuleC220Globals.BIT_Pt500_3923, 0),
			new SensorType32("Pt1000_3923", ModuleC220Globals.BIT_Pt1000_3923, 0),
			new SensorType32("PtX", ModuleC220Globals.BIT_PtX, (int)SensorNumber220.PtX_10_1000_NO),
			new SensorType32("Ni50_618", ModuleC220Globals.BIT_Ni50_6180, 0),
			new SensorType32("Ni100_618", ModuleC220Globals.BIT_Ni100_6180, (int)SensorNumber220.NI100_NO),
			new SensorType32("Ni120_618", ModuleC220Globals.BIT_Ni120_6180, (int)SensorNumber220.NI120_NO),
			new SensorType32("Ni1000_618", ModuleC220Globals.BIT_Ni1000_6180, (int)SensorNumber220.NI1000_NO),
			new SensorType32("Ni50_672", ModuleC220Globals.BIT_Ni50_6720, 0),
			new SensorType32("Ni100_672", ModuleC220Globals.BIT_Ni100_6720, 0),
			new SensorType32("Ni120_672", ModuleC220Globals.BIT_Ni120_6720, 0),
			new SensorType32("Ni1000_672", ModuleC220Globals.BIT_Ni1000_6720, 0),
			new SensorType32("Cu10_427", ModuleC220Globals.BIT_Cu10_4274, (int)SensorNumber220.CU10_NO)
		};

		// Wire-count field, bits 4 to 6 (compared after masking, see ModuleC220Globals).
		private const uint MASK_CONNECTION = 0x00000070;
		// Gain bits 1 and 2.
		private const uint MASK_GAIN = 0x00000006;
		private const uint MASK_SENSOR = 0xFFFF0000;

		private static readonly string[] ConnectionNames = { "Off", "EMF", "Two Wire", "Three Wire", "Four Wire", "I EMF" };
		private static readonly uint[] ConnectionBits = { 0u, ModuleC220Globals.BIT_EMF, ModuleC220Globals.BIT_TWO_WIRE, ModuleC220Globals.BIT_THREE_WIRE, ModuleC220Globals.BIT_FOUR_WIRE, ModuleC220Globals.BIT_I_EMF };
		private static readonly string[] GainNames = { "Off", "G1", "G12" };
		private static readonly uint[] GainBits = { 0u, ModuleC220Globals.BIT_G1, ModuleC220Globals.BIT_G12 };

		/// <summary>
		/// The sensor word; the all-ones "unset" value counts as 0 (off).
		/// </summary>
		private static uint SensorWord(PM_Int32 Parameter)
		{
			uint value = Convert.ToUInt32(Parameter.Value);
			return value == uint.MaxValue ? 0u : value;
		}

		/// <summary>
		/// Stores the new sensor word. When the change comes from a combo box or check box (a
		/// sender is given) the parameter's text box shows the new value at once.
		/// </summary>
		private static void SetSensorWord(PM_Int32 Parameter, uint Value, object sender)
		{
			Parameter.Value = Value;
			if (sender != null)
			{
				GetParameter(Parameter.ParameterName);
				AnswerText.Text = Parameter.StringValue;
			}
		}

		// Channel 2 words are P2002 and P2902; all others belong to channel 1.
		private static bool IsChannel2(PM_Int32 Parameter)
		{
			return Parameter.ParameterName.StartsWith("P2");
		}

		private static int FindSensorByName(string Name)
		{
			for (int i = 0; i < SensorTypes32.Length; i++)
			{
				if (string.Equals(SensorTypes32[i].ComboName, Name, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		private static int FindSensorByBits(uint Bits)
		{
			for (int i = 0; i < SensorTypes32.Length; i++)
			{
				if (SensorTypes32[i].Bits == (Bits & MASK_SENSOR))
				{
					return i;
				}
			}
			return -1;
		}

		private static int FindSensorByPcNumber(int Number)
		{
			for (int i = 0; i < SensorTypes32.Length; i++)
			{
				if (SensorTypes32[i].PcNumber == Number)
				{
					return i;
				}
			}
			return -1;
		}

		private static int FindName(string[] Names, string Name)
		{
			for (int i = 0; i < Names.Length; i++)
			{
				if (string.Equals(Names[i], Name, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Sets the sensor type (top 16 bits) of the sensor word from its combo name. An unknown
		/// name leaves the word as it is.
		/// </summary>
		public static void SetSensorType_32(string SensorName, PM_Int32 Parameter, object sender = null, EventArgs e = null)
		{
			int i = FindSensorByName(SensorName);
			if (i < 0)
			{
				return;
			}
			SetSensorWord(Parameter, (SensorWord(Parameter) & ~MASK_SENSOR) | SensorTypes32[i].Bits, sender);
		}

		/// <summary>
		/// Sets the connection field (bits 4 to 6) of the sensor word from its combo name.
		/// </summary>
		public static void SetConnectionType_32(string ConnectionName, PM_Int32 Parameter, object sender = null, EventArgs e = null)
		{
			int i = FindName(ConnectionNames, ConnectionName);
			if (i < 0)
			{
				return;
			}
			SetSensorWord(Parameter, (SensorWord(Parameter) & ~MASK_CONNECTION) | ConnectionBits[i], sender);
		}

		/// <summary>
		/// Sets the gain bits (1 and 2) of the sensor word from the combo name "G1" or "G12".
		/// </summary>
		public static void SetGain_32(string GainName, PM_Int32 Parameter, object sender = null, EventArgs e = null)
		{
			int i = FindName(GainNames, GainName);
			if (i < 0)
			{
				return;
			}
			SetSensorWord(Parameter, (SensorWord(Parameter) & ~MASK_GAIN) | GainBits[i], sender);
		}

		/// <summary>
		/// Sets or clears the user linearisation bit (bit 7) of the sensor word.
		/// </summary>
		public static void SetUserLinBit_32(bool UserLin, PM_Int32 Parameter, object sender = null, EventArgs e = null)
		{
			uint value = SensorWord(Parameter) & ~ModuleC220Globals.BIT_USER_LIN;
			if (UserLin)
			{
				value |= ModuleC220Globals.BIT_USER_LIN;
			}
			SetSensorWord(Parameter, value, sender);
		}

		/// <summary>
		/// Shows the sensor type of the sensor word in the channel's sensor combo box.
		/// </summary>
		public static void SetComboSensor_32(PM_Int32 Parameter)
		{
			int i = FindSensorByBits(SensorWord(Parameter));
			string name = i < 0 ? "Off" : SensorTypes32[i].ComboName;
			if (IsChannel2(Parameter))
			{
				FormParameter.Default.ComboBoxSensor_CH2_32.Text = name;
			}
			else
			{
				FormParameter.Default.ComboBoxSensor_CH1_32.Text = name;
			}
		}

		/// <summary>
		/// Shows the connection field of the sensor word in the channel's connection combo box.
		/// </summary>
		public static void SetComboConnection_32(PM_Int32 Parameter)
		{
			uint bits = SensorWord(Parameter) & MASK_CONNECTION;
			string name = "Off";
			for (int i = 0; i < ConnectionBits.Length; i++)
			{
				if (ConnectionBits[i] == bits)
				{
					name = ConnectionNames[i];
				}
			}
			if (IsChannel2(Parameter))
			{
				FormParameter.Default.ComboBoxConnection_CH2_32.Text = name;
			}
			else
			{
				FormParameter.Default.ComboBoxConnection_CH1_32.Text = name;
			}
		}

		/// <summary>
		/// Shows the gain bits of the sensor word in the channel's gain combo box.
		/// </summary>
		public static void SetComboGain_32(PM_Int32 Parameter)
		{
			uint bits = SensorWord(Parameter) & MASK_GAIN;
			string name = "Off";
			for (int i = 0; i < GainBits.Length; i++)
			{
				if (GainBits[i] == bits)
				{
					name = GainNames[i];
				}
			}
			if (IsChannel2(Parameter))
			{
				FormParameter.Default.ComboBoxGain_CH2_32.Text = name;
			}
			else
			{
				FormParameter.Default.ComboBoxGain_CH1_32.Text = name;
			}
		}

		/// <summary>
		/// Shows the user linearisation bit of the sensor word in the channel's check box.
		/// </summary>
		public static void SetUserLin_32(PM_Int32 Parameter)
		{
			bool userLin = (SensorWord(Parameter) & ModuleC220Globals.BIT_USER_LIN) != 0;
			if (IsChannel2(Parameter))
			{
				FormParameter.Default.CheckBoxUserLinCh2.Checked = userLin;
			}
			else
			{
				FormParameter.Default.CheckBoxUserLinCh1.Checked = userLin;
			}
		}

		/// <summary>
		/// The PC sensor number (SensorNumber220) for a sensor combo name or a PC sensor name.
		/// A PtX name gives the PtX number; an unknown name gives 0 (no sensor).
		/// </summary>
		public static int DefineTransmitterSensor(string SensorName)
		{
			int i = FindSensorByName(SensorName);
			if (i >= 0)
			{
				return SensorTypes32[i].PcNumber;
			}
			if (SensorName != null && SensorName.StartsWith("PtX"))
			{
				return (int)SensorNumber220.PtX_10_1000_NO;
			}
			foreach (Sensor sensor in PredefinedSensors220.AllSensors)
			{
				if (sensor.Name == SensorName)
				{
					return (int)sensor.Number;
				}
			}
			return 0;
		}

		/// <summary>
		/// The sensor combo name for the name of a PC sensor ("Pt100 (α=0.00385)" gives
		/// "Pt100_385").
		/// </summary>
		public static string PcNameToParameterName(string PcName)
		{
			int i = FindSensorByPcNumber(DefineTransmitterSensor(PcName));
			return i < 0 ? "Off" : SensorTypes32[i].ComboName;
		}

		/// <summary>
		/// Sets connection and gain of the sensor word for a PC sensor: thermocouples and
		/// voltages are measured as EMF with gain 12 (the high voltage range with gain 1), currents
		/// as current EMF, resistive sensors with the given wire connection and gain 1.
		/// </summary>
		public static void PcNameToGain(string PcName, PM_Int32 Parameter, string Connection)
		{
			int number = DefineTransmitterSensor(PcName);
			int i = FindSensorByPcNumber(number);
			uint family = i < 0 ? 0u : SensorTypes32[i].Bits >> 24;
			switch (number)
			{
				case (int)SensorNumber220.SENSOR_VOLT_NO:
					SetConnectionType_32("EMF", Parameter);
					SetGain_32("G12", Parameter);
					return;
				case (int)SensorNumber220.SENSOR_VOLT_HI_NO:
					SetConnectionType_32("EMF", Parameter);
					SetGain_32("G1", Parameter);
					return;
				case (int)SensorNumber220.SENSOR_CURRENT_NO:
					SetConnectionType_32("I EMF", Parameter);
					SetGain_32("G12", Parameter);
					return;
				case (int)SensorNumber220.SENSOR_CURRENT_HI_NO:
					SetConnectionType_32("I EMF", Parameter);
					SetGain_32("G1", Parameter);
					return;
			}
			if (family == 0x01)
			{
				// Thermocouple
				SetConnectionType_32("EMF", Parameter);
				SetGain_32("G12", Parameter);
			}
			else
			{
				// RTD, nickel, copper, resistance and potentiometer
				SetConnectionType_32(Connection, Parameter);
				SetGain_32("G1", Parameter);
			}
		}

		/// <summary>
		/// The connection combo name for a wire count; no wire count (0) is an EMF input.
		/// </summary>
		public static string PcConnectionToComboName(int Wires)
		{
			switch (Wires)
			{
				case 2:
					return "Two Wire";
				case 3:
					return "Three Wire";
				case 4:
					return "Four Wire";
				default:
					return "EMF";
			}
		}

		/// <summary>
		/// The wire count for a connection combo name; EMF inputs have none (0).
		/// </summary>
		public static int DefinePcConnection(string ConnectionName)
		{
			switch (FindName(ConnectionNames, ConnectionName))
			{
				case 2:
					return 2;
				case 3:
					return 3;
				case 4:
					return 4;
				default:
					return 0;
			}
		}

		#endregion

		#region Table points, log values and status texts

		/// <summary>
		/// Gives the table point parameter (P1904..P1953, P2904..P2953) new values and shows them.
		/// </summary>
		public static void UpdateTabel_Point(string PointName, int MW_Raw, int MW_Adjust, ushort Gain)
		{
			OneTabelPoint point = GetParameter(PointName) as OneTabelPoint;
			if (point == null)
			{
				return;
			}
			point.MW_Raw = MW_Raw;
			point.MW_Adjust = MW_Adjust;
			point.MW_Gain = Gain;
			AnswerText.Text = point.StringValue;
		}

		/// <summary>
		/// Keeps the highest and lowest channel 1 value of the log in the max/min boxes.
		/// </summary>
		public static void UpDateMaxMinValueCh1(decimal Value)
		{
			if (Value > decimal.Parse(FormParameter.Default.TextBoxMaxCh1.Text))
			{
				FormParameter.Default.TextBoxMaxCh1.Text = Value.ToString();
			}
			if (Value < decimal.Parse(FormParameter.Default.TextBoxMinCh1.Text))
			{
				FormParameter.Default.TextBoxMinCh1.Text = Value.ToString();
			}
		}

		/// <summary>
		/// Keeps the highest and lowest channel 2 value of the log in the max/min boxes.
		/// </summary>
		public static void UpDateMaxMinValueCh2(decimal Value)
		{
			if (Value > decimal.Parse(FormParameter.Default.TextBoxMaxCh2.Text))
			{
				FormParameter.Default.TextBoxMaxCh2.Text = Value.ToString();
			}
			if (Value < decimal.Parse(FormParameter.Default.TextBoxMinCh2.Text))
			{
				FormParameter.Default.TextBoxMinCh2.Text = Value.ToString();
			}
		}

		/// <summary>
		/// The fault text of a two-character status code, as ErrorCodeInAnswer classifies it.
		/// </summary>
		private static string StatusText(string Code)
		{
			ErrorCodeInAnswer classifier = new ErrorCodeInAnswer();
			classifier.FatalError("--Z" + Code);
			return classifier.ErrorType;
		}

		// Sensor codes are 2x on channel 1 and 4x on channel 2.
		private static string SensorStatusCode(string Code, string Channel)
		{
			return (Channel.Trim() == "CH2" ? "4" : "2") + Code;
		}

		public static string GetRecoverableSensorErrorDescription(string Code, string Channel)
		{
			return "Recoverable: " + StatusText(SensorStatusCode(Code, Channel));
		}

		public static string GetUnRecoverableSensorErrorDescription(string Code, string Channel)
		{
			return "Not recoverable: " + StatusText(SensorStatusCode(Code, Channel));
		}

		public static string GetRecoverableIPMSystemrrorDescription(string Code)
		{
			return "Recoverable: " + StatusText("8" + Code);
		}

		public static string GetUnRecoverableIPMSystemErrorDescription(string Code)
		{
			return "Not recoverable: " + StatusText("9" + Code);
		}

		public static string GetRecoverableOPMSystemrrorDescription(string Code)
		{
			return "Recoverable: " + StatusText("E" + Code);
		}

		public static string GetUnRecoverableOPMSystemErrorDescription(string Code)
		{
			return "Not recoverable: " + StatusText("F" + Code);
		}

		#endregion
	}
}
