using System;

namespace MineTra
{
	/// <summary>
	/// Updates the software of the USB configuration kit from a .hex file. The download itself is
	/// ModuleImon's USB state machine, ticked by FormMCC's USB update timer; this dialog starts it,
	/// accepts or cancels the file it has read, and shows its status and progress.
	/// </summary>
	public partial class FormUpdateUSB : System.Windows.Forms.Form
	{
		public FormUpdateUSB()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts the download at its first step (disconnect, then the .hex file dialog) through
		/// FormMCC's USB update button, which the state machine puts back when it ends.
		/// </summary>
		public void ButtonStart_Click(object sender, EventArgs e)
		{
			FormMCC.Default.ButtonUpDateUSBSoftware_Click(sender, e);
			TimerStatus.Enabled = true;
			UpdateStatus();
		}

		/// <summary>
		/// The file read is a USB file: programming goes on from the monitor prompt.
		/// </summary>
		public void ButtonContinue_Click(object sender, EventArgs e)
		{
			FormMCC.Default.ButtonContinueDownLoadUSB_Click(sender, e);
			UpdateStatus();
		}

		/// <summary>
		/// Stops the download (state DirectStop) and puts FormMCC's update button back.
		/// </summary>
		public void ButtonCancel_Click(object sender, EventArgs e)
		{
			FormMCC.Default.ButtonCancelDownLoadUSB_Click(sender, e);
			UpdateStatus();
		}

		public void TimerStatus_Tick(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		/// <summary>
		/// Copies the state machine's status text and download progress, and enables the buttons
		/// that fit its state: Start only while it waits for a start, Continue only while it waits
		/// for the file to be accepted.
		/// </summary>
		private void UpdateStatus()
		{
			bool waitingForStart = ModuleImon.USBSoftwareState == ModuleImon.USBSoftwareDownLoad.WaitingForStart;
			TextBoxStatus.Text = FormMCC.Default.TextBoxImonStatus.Text;
			ProgressBarDownLoad.Maximum = FormMCC.Default.ProgressBarDownLoad.Maximum;
			ProgressBarDownLoad.Value = Math.Min(FormMCC.Default.ProgressBarDownLoad.Value, ProgressBarDownLoad.Maximum);
			ButtonStart.Enabled = waitingForStart;
			ButtonContinue.Enabled = ModuleImon.USBSoftwareState == ModuleImon.USBSoftwareDownLoad.WaitAccept;
			ButtonCancel.Enabled = !waitingForStart;
		}
	}
}
