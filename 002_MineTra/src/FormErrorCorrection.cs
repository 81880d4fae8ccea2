/*
 * Edits the error-correction reference and measured values that Form220Soft.Default holds as
 * strings, with no parsing or range check here. Showing the window loads them into the text boxes,
 * OK writes them back and hides, and Cancel only hides. The flag simErrorCorrectionSystem picks
 * which measured set both directions use, while both modes share the reference set.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Window form of the 220Soft error correction: the reference and measured values of both
	/// channels, kept in Form220Soft's stored values (the set of the correction mode chosen
	/// there).
	/// </summary>
	public partial class FormErrorCorrection : Form
	{
		/// <summary>
		/// Set by the first constructed instance or by Default, and cleared only by the FormClosed
		/// handler, which only Default attaches.
		/// </summary>
		private static FormErrorCorrection defaultInstance;

		public FormErrorCorrection()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static FormErrorCorrection Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormErrorCorrection();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}
				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		/// <summary>
		/// Each time the window is shown it takes the values stored in Form220Soft.
		/// </summary>
		public void FormErrorCorrection_VisibleChanged(object sender, EventArgs e)
		{
			// The event also fires when OK or Cancel hides the window; values load only on show,
			// so edits dropped by Cancel are overwritten at the next show.
			if (!Visible)
			{
				return;
			}
			Form220Soft Soft = Form220Soft.Default;
			TextBoxCh1MaxReference.Text = Soft.simErrorCh1MaxReference;
			TextBoxCh1MinReference.Text = Soft.simErrorCh1MinReference;
			TextBoxCh2MaxReference.Text = Soft.simErrorCh2MaxReference;
			TextBoxCh2MinReference.Text = Soft.simErrorCh2MinReference;
			if (Soft.simErrorCorrectionSystem)
			{
				TextBoxCh1MaxMeasured.Text = Soft.simErrorCh1MaxMeasure_ma;
				TextBoxCh1MinMeasured.Text = Soft.simErrorCh1MinMeasure_ma;
				TextBoxCh2MaxMeasured.Text = Soft.simErrorCh2MaxMeasure_ma;
				TextBoxCh2MinMeasured.Text = Soft.simErrorCh2MinMeasure_ma;
			}
			else
			{
				TextBoxCh1MaxMeasured.Text = Soft.simErrorCh1MaxMeasured;
				TextBoxCh1MinMeasured.Text = Soft.simErrorCh1MinMeasured;
				TextBoxCh2MaxMeasured.Text = Soft.simErrorCh2MaxMeasured;
				TextBoxCh2MinMeasured.Text = Soft.simErrorCh2MinMeasured;
			}
		}

		public void ButtonOK_Click(object sender, EventArgs e)
		{
			Form220Soft Soft = Form220Soft.Default;
			Soft.simErrorCh1MaxReference = TextBoxCh1MaxReference.Text;
			Soft.simErrorCh1MinReference = TextBoxCh1MinReference.Text;
			Soft.simErrorCh2MaxReference = TextBoxCh2MaxReference.Text;
			Soft.simErrorCh2MinReference = TextBoxCh2MinReference.Text;
			// The flag is read again here rather than remembered from the show, so if it changed
			// meanwhile the measured boxes go into the other set.
			if (Soft.simErrorCorrectionSystem)
			{
				Soft.simErrorCh1MaxMeasure_ma = TextBoxCh1MaxMeasured.Text;
				Soft.simErrorCh1MinMeasure_ma = TextBoxCh1MinMeasured.Text;
				Soft.simErrorCh2MaxMeasure_ma = TextBoxCh2MaxMeasured.Text;
				Soft.simErrorCh2MinMeasure_ma = TextBoxCh2MinMeasured.Text;
			}
			else
			{
				Soft.simErrorCh1MaxMeasured = TextBoxCh1MaxMeasured.Text;
				Soft.simErrorCh1MinMeasured = TextBoxCh1MinMeasured.Text;
				Soft.simErrorCh2MaxMeasured = TextBoxCh2MaxMeasured.Text;
				Soft.simErrorCh2MinMeasured = TextBoxCh2MinMeasured.Text;
			}
			// Hide rather than Close keeps this instance alive and Default still pointing at it,
			// so the FormClosed reset does not run.
			Hide();
		}

		public void ButtonCancel_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
