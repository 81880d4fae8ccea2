/*
 * Adds to Form_530 two private step enums, one for a logging sequence and one for a measuring
 * sequence, with matching values in tens.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_530 : MineTra.FormTransmitter
    {

            /// <summary>
            /// Both enums share values step for step, with a wait-connect step at 15 between
            /// connect and disconnect.
            /// </summary>
            private enum LogModeDEf
{
                LogInit,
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

            private enum SystemMeasuringDef
{
                SysInit,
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
