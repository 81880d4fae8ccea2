using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// The MicroPAQ (201) panel: shows the factory, customer and XTR108 register fields of the
	/// connected transmitter and sends each EEPROM/register command through ModuleMicoPAQ. The
	/// module fills and reads the fields of the shared instance (Default), and the answer arrives
	/// through FormMicroPAQSoft.TimerWaitAnswer, which sets Module1.CommandStatus to DONE or ERROR.
	/// </summary>
	public partial class FormCalibration : Form
	{
		private static FormCalibration defaultInstance;

		public FormCalibration()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static FormCalibration Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormCalibration();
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
		/// Fills the fields from the stored factory and customer settings (registry) and the
		/// default register image, as the factory calibration form does on load.
		/// </summary>
		public void FormCalibration_Load(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReadRegister();
		}

		/// <summary>
		/// Reads the whole EEPROM; the reply fills the factory, customer and register fields.
		/// </summary>
		public void ButtonRead_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReadFromDevice();
		}

		public void ButtonLoadDefault_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.LoadDefault();
		}

		/// <summary>
		/// Writes register boxes 4 to 15 to the XTR108 itself (not to the EEPROM).
		/// </summary>
		public void ButtonWriteXTR_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.UpDateXTR108Register(0);
		}

		/// <summary>
		/// Writes register boxes 4 to 15 to the SHARP area (sector 0) of the EEPROM.
		/// </summary>
		public void ButtonWriteEE_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteRegToEEprom(0);
		}

		/// <summary>
		/// Writes the init sector of a new device from the factory settings (registry ids and the
		/// serial number given to the device). A new device is dated today, in the yyMMdd form of
		/// the 6-byte date field, as ReadRegister dates MyDate.
		/// </summary>
		public void ButtonWriteInitData_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.FactorySettings.CalibrationDate = DateTime.Now.ToString("yyMMdd");
			ModuleMicoPAQ.WriteInitToEEprom(0);
		}

		/// <summary>
		/// Writes the init sector again from the factory fields as they stand on this form.
		/// </summary>
		public void ButtonUpDateFactoryData_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteInitToEEprom(4);
		}

		/// <summary>
		/// Writes the fixed factory image into the init sector.
		/// </summary>
		public void ButtonResetFactory_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteInitToEEprom(1);
		}

		/// <summary>
		/// Clears the factory record (init sector all FF), so the device counts as new again.
		/// </summary>
		public void ButtonClearFacory_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteInitToEEprom(3);
		}

		public void ButtonReadInitialData_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReadInitFromEEprom();
		}

		public void ButtonReadCustom_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReadCustomEEprom();
		}

		public void ButtonWriteCustom_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCustomEEprom();
		}

		/// <summary>
		/// Writes the customer sector and then, chained by TimerNextCommand, the new range to the
		/// XTR108 and the SHARP area.
		/// </summary>
		public void ButtonSharpAndCustom_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteSharpAndCustomEEprom();
		}

		public void ButtonWriteCalibration_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCalibrationEEprom();
		}

		public void ButtonReWriteCalibrationData_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ReWriteCalibrationEEprom();
		}

		public void ButtonClearEEMemory_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.ClearEEMemory();
		}

		/// <summary>
		/// Saves the fields and the calibration table of the last full EEPROM read to a text file.
		/// </summary>
		public void ButtonReadAllEEToFile_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.SaveCalibrationDataToFIle();
		}

		public void ButtonAutoCheck_Click(object sender, EventArgs e)
		{
			FormAutoCheck.Default.Show();
		}

		/// <summary>
		/// Starts the correction-byte procedure of the factory calibration form, which drives the
		/// calibrator and writes the byte with ModuleMicoPAQ.WriteCorrectionRegToEEprom.
		/// </summary>
		public void ButtonDoCorrectionByte_Click(object sender, EventArgs e)
		{
			FormFacoryCalibrationMicroPAQ.Default.DoCorrectionByteMode = FormFacoryCalibrationMicroPAQ.DoCorrectionByteModeDef.Init;
			FormFacoryCalibrationMicroPAQ.Default.TimerCorrectionByte.Enabled = true;
		}

		// Initial calibration: the steps run in order, each step button being enabled by the one
		// before (ModuleMicoPAQ.SetToStep...Calibration).
		public void ButtonInitialCalibration_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.InitialCalibration();
		}

		public void ButtonWR_XTR_CALC_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCalibrationRegisterStepOne();
		}

		public void ButtonWR_XTR_MEAS_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCalibrationRegisterStepTwo();
		}

		public void ButtonWR_XTR_HIGH_SECOND_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCalibrationRegisterStepThree();
		}

		public void Button_WR_EE_SHARP_Click(object sender, EventArgs e)
		{
			ModuleMicoPAQ.WriteCalibrationDataToEEprom();
		}

		public void TimerCommand_Tick(object sender, EventArgs e)
		{
			ModuleMicoPAQ.TimerCommandManager();
		}

		public void TimerNextCommand_Tick(object sender, EventArgs e)
		{
			ModuleMicoPAQ.TimerStartNextCommand();
		}

		// The up/down boxes edit the Iref and zero DACs: each change is written into its register
		// box and the checksum box is recalculated.
		public void NumericUpDownCoarceIRef_ValueChanged(object sender, EventArgs e)
		{
			ModuleMicoPAQ.UpDateCoarceIref((int)NumericUpDownCoarceIRef.Value);
		}

		public void NumericUpDownFineIref_ValueChanged(object sender, EventArgs e)
		{
			ModuleMicoPAQ.UpDateFineIref((int)NumericUpDownFineIref.Value);
		}

		public void NumericUpDownCoarceZero_ValueChanged(object sender, EventArgs e)
		{
			ModuleMicoPAQ.UpDateCoarceZero((int)NumericUpDownCoarceZero.Value);
		}

		public void NumericUpDownFineZero_ValueChanged(object sender, EventArgs e)
		{
			ModuleMicoPAQ.UpDateFineZero((int)NumericUpDownFineZero.Value);
		}
	}
}
