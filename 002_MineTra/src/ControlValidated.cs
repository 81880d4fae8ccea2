using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// A validated form that lives as a child control: the main view hosts it in a
	/// WindowsFormsHost (docked to fill), so it is not a top-level window and has no frame of its
	/// own. Validation (SetError, ClearError, IsValidationOk and IsValidationOkChanged) comes from
	/// FormValidated.
	/// </summary>
	public class ControlValidated : FormValidated
	{
		public ControlValidated()
		{
			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
			// Each tick of FormValidated's validation timer validates the children again, so
			// IsValidationOk (and the host's commands that depend on it) follow the user's input.
			timerValidate.Tick += TimerValidate_Tick;
		}
	}
}
