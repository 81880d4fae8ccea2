using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Start of the 201 factory calibration: the technician picks the calibrator/meter set and
	/// starts the calibration control panel. The calibration steps read the choice later through
	/// Default (RadioButtonMartel: Martel 3001 both sources and reads the current; otherwise a
	/// Fluke 525A sources and the chosen Agilent meter reads), so this form is hidden, not closed.
	/// </summary>
	public partial class StartCalibration201 : Form
	{
		private static StartCalibration201 defaultInstance;

		public StartCalibration201()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static StartCalibration201 Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new StartCalibration201();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}

				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		public void ButtonStart_Click(object sender, EventArgs e)
		{
			// From here on the 201 routines take the product type from the calibration control
			// panel (ModuleXTR108.Set_resistors) and run without message boxes.
			Module1.CalibrationProgramRunning = true;
			if (RadioButtonMartel.Checked)
			{
				FormMartel3001.Default.Show();
			}
			else
			{
				FormFluke525A.Default.Show();
				FormAgilent.Default.Show();
				FormAgilent.Default.SelfTest();
			}
			FormFacoryCalibrationMicroPAQ.Default.Show();	// its Load reads the limits and the factory settings
			FormCalibrationControl.Default.Show();
			Hide();
		}
	}
}
