/*
 * Builds a framed text command from the MCC form's mode, type and data boxes, computes its
 * one-byte additive checksum, and re-enables buttons on the MCC and parameter forms.
 * ReCalculateCommandChecksum sums the frame characters, writes the checksum box, then calls
 * BuildCommandString, which reads that box back. The checksum must therefore be stored before the
 * frame is assembled.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;

namespace MineTra
{
	internal sealed class ModuleMCC
	{
		public static int IMON_PROMPT_SEP = 32;
		/// <summary>
		/// Does nothing unless both the mode and type boxes hold text, so the checksum box and
		/// frame label keep their old contents.
		/// </summary>
		public static void ReCalculateCommandChecksum()
		{
			int Lrc = 0;
			if (!string.IsNullOrEmpty(FormMCC.Default.TextBox_Command_Mode.Text) && !string.IsNullOrEmpty(FormMCC.Default.TextBox_Command_Type.Text))
			{
				// Build the checksum 
				Lrc = ModuleFormParameter.STX;
				// Every character of the mode text is summed, matching what
				// BuildCommandString sends.
				Lrc += ChecksumFromString(FormMCC.Default.TextBox_Command_Mode.Text);
				Lrc += ModuleFormParameter.COMMAND_SEP;
				if (!string.IsNullOrEmpty(FormMCC.Default.TextBox_Command_Type.Text))
				{
					Lrc += ChecksumFromString(FormMCC.Default.TextBox_Command_Type.Text);
				}
				Lrc += ModuleFormParameter.DATA_FIELD_SEP;
				if (!string.IsNullOrEmpty(FormMCC.Default.TextBox_Command_String.Text))
				{
					Lrc += ChecksumFromString(FormMCC.Default.TextBox_Command_String.Text);
				}
				Lrc += ModuleFormParameter.ETX;
				// Keeps only the low byte, so a running sum of 0x1A3 becomes 0xA3.
				Lrc &= 0xff;
				FormMCC.Default.TextBox_Command_Checksum.Text = ModuleFormParameter.AscIIHexString("Byte", Lrc);
				BuildCommandString();
			}
		}
		/// <summary>
		/// Adds up each character's code from Strings.Asc, so "AB" gives 65 + 66 = 131 and an empty
		/// string gives 0. A null argument fails at Length, which is why callers check for null or
		/// empty first.
		/// </summary>
		public static int ChecksumFromString(string InString)
		{
			int result = 0;
			string text = InString;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				result += Strings.Asc(c);
			}
			return result;
		}
		/// <summary>
		/// Concatenates STX, mode, COMMAND_SEP, type, DATA_FIELD_SEP, data, ETX and the checksum
		/// box text, shows the result on the label and returns it. The checksum is whatever the box
		/// holds at that moment.
		/// </summary>
		public static string BuildCommandString()
		{
			string result = null;
			result = Convert.ToString(Strings.Chr((int) ModuleFormParameter.STX));
			result += FormMCC.Default.TextBox_Command_Mode.Text;
			result += Strings.Chr((int) ModuleFormParameter.COMMAND_SEP).ToString();
			result += FormMCC.Default.TextBox_Command_Type.Text;
			result += Strings.Chr((int) ModuleFormParameter.DATA_FIELD_SEP).ToString();
			result += FormMCC.Default.TextBox_Command_String.Text;
			result += Strings.Chr((int) ModuleFormParameter.ETX).ToString();
			result += FormMCC.Default.TextBox_Command_Checksum.Text;
			FormMCC.Default.Label_COMMAND_STRING.Text = result;
			return result;
		}
		public static void ResetAllButtons()
		{
			FormMCC.Default.ButtonStartMonitor.Enabled = true;
			FormMCC.Default.ButtonProgramMonitor.Enabled = true;
			FormMCC.Default.ButtonEraseMonitor.Enabled = true;
			FormMCC.Default.ButtonVerifyMonitor.Enabled = true;
			FormMCC.Default.ButtonQuitMonitor.Enabled = true;
			FormMCC.Default.ButtonTestOPMCommunication.Enabled = true;
			FormMCC.Default.ButtonTestIPMCommunication.Enabled = true;
			FormParameter.Default.ButtonSaveIPM.Enabled = true;
			FormParameter.Default.ButtonSaveOPM.Enabled = true;
			FormParameter.Default.ButtonRestartIPM.Enabled = true;
			FormParameter.Default.ButtonRestartOPM.Enabled = true;
			FormParameter.Default.ButtonRestoreIPM.Enabled = true;
			FormParameter.Default.ButtonRestoreOPM.Enabled = true;
			FormMCC.Default.Button_Command_Send.Enabled = true;
		}
	}
}
