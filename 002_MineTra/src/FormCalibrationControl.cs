/*
 * Adds one field that the calibration control form's methods share.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
namespace MineTra
{
	public partial class FormCalibrationControl : Form
	{
		/// <summary>
		/// Printed after EEProm writes and used as the saved log's file name; null prints as empty.
		/// </summary>
		public object SerieNoPrint;
	}
}
