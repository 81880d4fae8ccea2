/*
 * Holds one shared static flag, false until some code sets it.
 */
using Microsoft.VisualBasic;
using System.IO.Ports;

namespace MineTra
{
	internal sealed class ModuleParameterCommand
	{
		public static bool OldParamerSetup;
	}
}
