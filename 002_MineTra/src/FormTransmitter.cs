using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Base of every transmitter form. The main view creates the form for a transmitter, hosts it,
	/// sets FileName when a project is opened or saved, and asks Close() before it removes it.
	/// </summary>
	public class FormTransmitter : ControlValidated
	{
		/// <summary>
		/// The transmitter the form shows and edits.
		/// </summary>
		public virtual TransmitterBase Transmitter { get; set; }

		/// <summary>
		/// The project file the transmitter was read from or saved to; empty for a new project.
		/// </summary>
		public string FileName { get; set; } = string.Empty;

		/// <summary>
		/// Returns three states: true saves, false discards and closes, and null means Cancel, so
		/// the form stays open. A form that asks nothing closes and has its project saved.
		/// </summary>
		public new virtual bool? Close()
		{
			base.Close();
			return true;
		}

		/// <summary>
		/// Refreshes the simulation current fields of the form; called when the form is loaded.
		/// </summary>
		protected virtual void UpdateSimulationCurrentValues()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UpdateSimulationCurrentValues();
		}
	}
}
