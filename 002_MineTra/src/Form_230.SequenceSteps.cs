/*
 * Declares two private integer-backed step-code sets for Form_230 whose values match member for
 * member, one named for logging and one for measuring.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace MineTra
{
    public partial class Form_230 : FormTransmitter
    {
        /// <summary>
        /// Codes rise in tens from 0 to 100, which leaves gaps, so an extra step such as the wait
        /// at 15 fits between 10 and 20.
        /// </summary>
        private enum LogModeDEf :int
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
        /// Uses the same numbers as LogModeDEf, so casting either set to int gives equal values for
        /// matching steps.
        /// </summary>
        private enum SystemMeasuringDef :int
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
    }
}
