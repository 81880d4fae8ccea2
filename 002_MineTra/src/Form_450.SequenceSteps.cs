/*
 * Declares two private integer-backed step enums for Form_450, one named for logging and one for
 * measuring, both running from 0 to 100.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace MineTra
{
	public partial class Form_450 : FormTransmitter
	{
		
		#region Fields
		
		/// <summary>
		/// Values go up in tens, with 15 placed between 10 and 20, so the numeric order follows the
		/// declaration order.
		/// </summary>
		private enum LogModeDEf: int
		{
			LogInit = 0,
			LogConnect = 10,
			LogWaitConnect = 15,
			LogDissconect = 20,
			LogErrorConnect = 30,
			LogWriting = 40,
			LogWaitingAnswer = 50,
			LogSortedANswerr = 60,
			LogError = 70,
			LogFinishOk = 80,
			LogEndErrorMessage = 90,
			LogFinishLogging = 100
		}
		
		/// <summary>
		/// Matches LogModeDEf value for value; for example, SysWaitingAnswer and LogWaitingAnswer
		/// are both 50.
		/// </summary>
		private enum SystemMeasuringDef: int
		{
			SysInit = 0,
			SysConnect = 10,
			SysWaitConnect = 15,
			SysDissconect = 20,
			SysErrorConnect = 30,
			SysWriting = 40,
			SysWaitingAnswer = 50,
			SysSortedANswerr = 60,
			SysError = 70,
			SysFinishOk = 80,
			SysEndErrorMessage = 90,
			SysFinishMeasuring = 100
		}
		
		#endregion
		
	}  //- Form_450.
}  //- MineTra.
