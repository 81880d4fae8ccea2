using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Asks what to print. The calling form polls TextBoxPrintReady: "True" once Print is pressed
	/// (PrintType then says "Device" or "Screen" and TextBoxPrintLabelSerialNumber holds the serial
	/// number for the label), "Cancel" when the dialog is dismissed.
	/// </summary>
	public partial class FormPrintDialog : Form
	{
		private static FormPrintDialog defaultInstance;

		public string PrintType = "";

		public FormPrintDialog()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static FormPrintDialog Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormPrintDialog();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}

				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		public void ButtonPrint_Click(object sender, EventArgs e)
		{
			if (RadioButtonDevice.Checked)
			{
				PrintType = "Device";
			}
			else
			{
				PrintType = "Screen";
			}
			TextBoxPrintReady.Text = "True";
			Hide();
		}

		public void ButtonCancel_Click(object sender, EventArgs e)
		{
			TextBoxPrintReady.Text = "Cancel";
			Hide();
		}

		/// <summary>
		/// Closing by the window button counts as Cancel. The form is only hidden, so the caller
		/// still finds the answer on the same instance.
		/// </summary>
		public void FormPrintDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				ButtonCancel_Click(sender, e);
			}
		}
	}
}
