/*
 * Drives the sensor and linearization tabs of Form_230. Picking a sensor shows or hides the
 * matching input controls, then derives SensorType, the HART unit code and class, the range limits
 * and the sensor object held by the shared FormTransmitter. Entering the linearization tab reads
 * SensorType and the engineering-unit choice to set the raw and output HART codes and the grid
 * headers, and the tab's buttons edit the custom table, which is capped at 50 points and
 * renumbered after each change. Password handlers gate fields on FormTransmitter.UnLockStatus;
 * saving a new password connects, sends a write command and polls for the reply while pumping UI
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MineTra._330;
using System.Data;
using System.ComponentModel;
using MineTra.Properties;

namespace MineTra
{
	public partial class Form_230 : MineTra.FormTransmitter
	{

		/// <summary>
		/// Runs when a sensor is picked. State common to every sensor is reset first: the table is
		/// marked unsaved, the edit button and Van Dusen group are hidden and PTxSwitch is 0. A
		/// switch on the index then sets control visibility for each group of sensors. Finally the
		/// sensor object is rebuilt from the index and the connection choice.
		/// </summary>
		private void comboBoxSensors_SelectedIndexChanged_1(System.Object sender, EventArgs e)
		{
			int index = 0;
			SavedTabel = false;
			this.buttonEditTabel.Visible = false;
			this.labelMinimumLoadPot.Visible = false;
			this.labelPtXZeroRes.Visible = false;
			this.labelPtXZero.Visible = false;
			this.groupBoxVanDusen.Visible = false;
			this.checkBoxEngineering.Visible = true;
			// Reset to 0 here so that only sensor index 5 sets it to 1 further down.
			PTxSwitch = 0;


			ComboBox ComboSensor = (ComboBox)sender;

			// If the box was checked, unchecking it runs checkBoxLinearize_CheckedChanged, which
			// removes the linearization tab; case 21 checks it again.
			checkBoxLinearize.Checked = false;

			// The index comes from SelectedSensor330Index, not from the sender's own
			// SelectedIndex.
			index = SelectedSensor330Index;

			_330.Sensor MySensor;
			switch (index)
			{
				// These indices share the wired-connection layout. The cable resistance fields are
				// shown only when the connection combo is at index 0.
				case (0):
				case (1):
				case (2):
				case (3):
				case (4):
				case (5):
				case (6):
				case (7):
				case (20):
					checkBoxSensorShort.Visible = false;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Enabled = true;
					checkBoxLinearize.Checked = false;
					groupBoxSensorShort.Visible = true;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					if (this.comboBoxConnection.SelectedIndex == 0)
					{
						labelCableResistance.Visible = true;
						textBoxCableResistance.Visible = true;
					}
					else if (this.comboBoxConnection.SelectedIndex == 1)
					{
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
					}
					else if (this.comboBoxConnection.SelectedIndex == 2)
					{
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
					}
					else if (this.comboBoxConnection.SelectedIndex == -1)
					{
						// With no connection chosen (-1) the combo is set to index 1. Setting
						// SelectedIndex in code raises that combo's SelectedIndexChanged event,
						// and the later SensorNumberFromCombobox_530 call reads 1.
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
						this.comboBoxConnection.SelectedIndex = 1;
					}
					else
					{
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
					}
					labelConnection.Visible = true;
					this.comboBoxConnection.Visible = true;
					// Only index 5 asks for a resistance value and shows the resistance-at-zero
					// labels; PTxSwitch = 1 marks that case.
					if (index == 5)
					{
						labelResistance.Visible = true;
						textBoxResistance.Visible = true;
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						// The resource string is formatted with the user's temperature unit as the
						// format provider and an absolute temperature of 0 °C, so the label shows
						// zero degrees Celsius expressed in the current unit.
						labelPtXZero.Text = labelPtXZero.Text = string.Format(myIFormatProvider, My.Resources.Resources.ResistanceAtZero, new MineTra.AbsoluteTemperature(0, TemperatureUnit.C));
						labelPtXZero.Visible = true;
						labelPtXZeroRes.Visible = true;
						PTxSwitch = 1;
					}
					else
					{
						labelResistance.Visible = false;
						textBoxResistance.Visible = false;
					}

					this.GroupCJC.Visible = false;
					// Indices 7 and 20 disable the error correction choice and hide the sensor
					// short group, overriding the Visible = true set above for this case.
					if (index ==7)
					{
						this.GroupBoxErrorCorrectionType.Enabled=false;
						this.groupBoxSensorShort.Visible = false;
					}
					else
					{
						this.GroupBoxErrorCorrectionType.Enabled=true;
					}
					if (index ==20)
					{
						this.GroupBoxErrorCorrectionType.Enabled=false;
						this.groupBoxSensorShort.Visible=false;
					}
					break;
				//end case (0),(1),(2),(3),(4),(5),(6),(7),(20)

				case (9):
				// These indices show the cold junction group and the terminal temperature fields,
				// and hide every connection and resistance input.
				case (10):
				case (11):

				case (12):
				case (13):
				case (14):
				case (15):
				case (16):
				case (17):
				case (18):
					checkBoxSensorShort.Visible = false;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Checked = false;
					groupBoxSensorShort.Visible = false;
					GroupBoxErrorCorrectionType.Enabled=true;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = true;
					GroupCJC.BringToFront();
					labelPlintTemp.Visible = true;
					labelPlintTempUnit.Visible = true;
					textBoxPlintTemp.Visible = true;
					if (index == 19)
					{
						GroupCJC.Visible = false;
						labelPlintTemp.Visible = false;
						labelPlintTempUnit.Visible = false;
						textBoxPlintTemp.Visible = false;
					}

					break;
				//end(9),(10),(11),(12),(13),(14),(15),(16),(17),(18)
				case (19):
					checkBoxSensorShort.Visible = false;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Enabled = true;
					groupBoxSensorShort.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					this.comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = false;
					this.GroupBoxErrorCorrectionType.Enabled = false;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					break;
				//end case (19)

				case (8):
					// Index 8 uses the same layout as index 19 but also shows the minimum load
					// label.
					checkBoxSensorShort.Visible = false;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Enabled = true;
					groupBoxSensorShort.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					this.comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = false;
					this.GroupBoxErrorCorrectionType.Enabled = false;
					labelMinimumLoadPot.Visible = true;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					HartSensorClass = 81;
					HartSensorCode = 57;
					break;
				//end case (8)

				case (22):
					// Index 22 shows the Van Dusen coefficient group with the wired-connection
					// controls; as for indices 0 to 7, cable resistance appears only for
					// connection index 0.
					if (this.comboBoxConnection.SelectedIndex == 0)
					{
						labelCableResistance.Visible = true;
						textBoxCableResistance.Visible = true;
					}
					else
					{
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
					}
					this.groupBoxVanDusen.Visible = true;
					this.groupBoxVanDusen.BringToFront();
					this.groupBoxSensorShort.Visible = true;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Checked = false;
					labelConnection.Visible = true;
					this.comboBoxConnection.Visible = true;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = false;
					this.GroupBoxErrorCorrectionType.Enabled=false;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					HartSensorClass = 83;
					HartSensorCode = 36;
					HartRawSensorClass = 83;
					HartRawSensorCode = 36;
					break;
				//end case (22)

				case (21):
					// Index 21 forces linearization on: checking the box runs
					// checkBoxLinearize_CheckedChanged, which inserts the linearization tab and
					// sets CustomSwitch to 1. Disabling the box and hiding the engineering options
					// keep the user from changing this.
					groupBoxSensorShort.Visible = false;
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Checked = true;
					checkBoxLinearize.Enabled = false;
					checkBoxEngineering.Visible = false;
					checkBoxEngineering.Checked = false;
					ComboOtherUnit.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					this.comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = true;
					GroupCJC.BringToFront();
					this.GroupBoxErrorCorrectionType.Enabled=false;
					labelPlintTemp.Visible = true;
					labelPlintTempUnit.Visible = true;
					textBoxPlintTemp.Visible = true;
					HartSensorClass = 83;
					HartSensorCode = 36;
					HartRawSensorClass = 83;
					HartRawSensorCode = 36;
					break;
				//end case (21)

				case (23):
					// Index 23 shows the terminal temperature fields without the cold junction
					// group and hides the table edit button.
					checkBoxLinearize.Visible = false;
					checkBoxLinearize.Checked = false;
					groupBoxSensorShort.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					this.comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					this.buttonEditTabel.Visible = false;
					GroupCJC.Visible = false;
					this.GroupBoxErrorCorrectionType.Enabled = false;
					labelPlintTemp.Visible = true;
					labelPlintTempUnit.Visible = true;
					textBoxPlintTemp.Visible = true;
					break;
				//end case (23)

				default:
					// An index missing from the cases only raises this message; the code after the
					// switch still runs with that index.
					MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
					break;
				//end case default
			}
			string Text = ComboSensor.Text;
			ComboSensor = this.comboBoxConnection;
			Text = ComboSensor.Text;

			MySensor = new _330.Sensor();
			// The sensor number depends on both the sensor index and the connection index. The
			// HART code and class are assigned after the switch from SensorType and the current
			// temperature unit, so these are the values kept for every index.
			this.SensorType = MySensor.SensorNumberFromCombobox_530(index, this.comboBoxConnection.SelectedIndex);
			this.HartSensorCode = (byte)ModuleC220Globals.UnitCode(this.SensorType, MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
			this.HartSensorClass = (byte)ModuleC220Globals.UnitClass(this.HartSensorCode);
			this.FormTransmitter.SensorType = this.SensorType;
			// The sensor built from SensorType supplies the limits, which are divided by 1000: a
			// MaxUpper of 850000 gives rangeMaxUpper 850. The object is also stored in
			// FormTransmitter.MyCompleteSensor, which buttonEditTabel_Click compares against the
			// edited table.
			MySensor = new _330.Sensor(this.SensorType, true);
			rangeMaxUpper = MySensor.MaxUpper / 1000m;
			rangeMinLower = MySensor.MaxLower / 1000m;
			MinSpann = MySensor.Spann / 1000m;
			this.Temperature = MySensor.Temperature;
			this.FormTransmitter.MyCompleteSensor = MySensor;
			// Both refreshes run last so they read the SensorType and ranges just set.
			Update_ConnectionChart();
			UpdateTemperatureValues();

		}//comboBoxSensors_SelectedIndexChanged_1(System.Object, System.EventArgs)

		private void checkBoxSensorShort_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void checkBoxSensorBreak_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void RadioFixed_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The fixed cold junction value can be typed only while the fixed option is selected.
			if (RadioFixed.Checked)
			{
				TextFixedCJC.Enabled = true;
			}
			else
			{
				TextFixedCJC.Enabled = false;
			}
		}

		private void timerAnswer_Tick(System.Object sender, System.EventArgs e)
		{

			// Each tick counts Delay down and stops at zero. buttonSaveNewPassword_Click treats
			// Delay reaching 0 as its timeout.
			if (Delay > 0)
			{
				Delay--;
			}
		}


		private void tabPageSensors_Click(System.Object sender, System.EventArgs e)
		{

		}

		private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void checkBoxPassword_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// With UnLockStatus 1 or 2 the password box cannot stay unchecked. Unchecking it sets
			// Checked back to true, which runs this handler again. If a password change was in
			// progress, that change is turned off and its fields are disabled.
			if ((this.FormTransmitter.UnLockStatus == 1 || this.FormTransmitter.UnLockStatus == 2))
			{
				if ((this.checkBoxPassword.Checked))
				{
					this.textBoxPassword.Enabled = true;
				}
				else
				{
					this.textBoxPassword.Enabled = true;
					this.checkBoxPassword.Checked = true;
					if ((this.checkBoxChangePassword.Checked))
					{
						this.checkBoxChangePassword.Checked = false;
						this.textBoxNewPassword.Enabled = false;
						this.textBoxNewPassword_2.Enabled = false;
						this.textBoxPassword.Enabled = false;
						this.buttonSaveNewPassword.Enabled = false;
					}
				}
			}
			else if ((this.checkBoxPassword.Checked))
			{
				this.textBoxPassword.Enabled = true;
				if (this.textBoxPassword.Text == "0000")
				{
					this.checkBoxChangePassword.Checked = true;
				}
			}
			else
			{
				this.textBoxPassword.Enabled = false;
				if (this.textBoxPassword.Text == "0000")
				{
					this.checkBoxChangePassword.Checked = false;
				}
			}
		}

		private void checkBoxChangePassword_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Checking enables the new-password fields and the save button; unchecking disables
			// them. With UnLockStatus 1, unchecking also clears the password box, which runs
			// checkBoxPassword_CheckedChanged.
			if ((this.checkBoxChangePassword.Checked))
			{
				this.textBoxNewPassword.Enabled = true;
				this.textBoxNewPassword_2.Enabled = true;
				this.textBoxPassword.Enabled = true;
				this.buttonSaveNewPassword.Enabled = true;
			}
			else
			{
				this.textBoxNewPassword.Enabled = false;
				this.textBoxNewPassword_2.Enabled = false;
				this.buttonSaveNewPassword.Enabled = false;
				if (this.FormTransmitter.UnLockStatus == 1)
				{
					this.checkBoxPassword.Checked = false;
				}
			}
		}


		private void buttonSaveNewPassword_Click(System.Object sender, System.EventArgs e)
		{
			// Both new-password entries must match before anything is sent.
			if ((this.textBoxNewPassword.Text != this.textBoxNewPassword_2.Text))
			{
				MessageBox.Show("Passwords do not match");
			}
			else
			{


				// Delay gives the connect step 15 ticks of timerAnswer to produce a device text.
				Delay = 15;

				MineTra.FormCommunication.Default.ButtonConnect_Click(this, new EventArgs());

				this.timerAnswer.Enabled = true;
				// DoEvents lets the timer tick and the connection code run inside this loop. On
				// timeout, writing "Error" makes the text non-empty, which ends the loop.
				while ((Module1.ConnectedDeviceText == ""))
				{
					Application.DoEvents();
					if ((Delay == 0))
					{
						Module1.ConnectedDeviceText = "Error";
						MessageBox.Show(My.Resources.Resources.ErrorCommunication);
						DisconnectTransmitter();
					}
				}

				this.timerAnswer.Enabled = false;

				// A non-zero Delay means the device answered the connect before the countdown ran
				// out.
				if ((Delay != 0))
				{
					// The answer buffer is cleared before sending so the poll below sees only the
					// reply to this command.
					FormCommunication.AnswerFrom_9600_Port = "";
					string CurrentPassword = this.textBoxPassword.Text;
					string NewPassword = this.textBoxNewPassword.Text;
					string sendText = this.FormTransmitter.BuildWriteNewPasswordCommand_07("00", CurrentPassword, NewPassword, true);
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendText, false);
					// Polls the reply at most 20 times with 100 ms sleeps, about two seconds in
					// all, keeping the UI responsive through DoEvents.
					int i = 20;
					while ((FormCommunication.AnswerFrom_9600_Port == "" && i != 0))
					{
						Application.DoEvents();
						Thread.Sleep(100);
						i--;
					}
					if ((i == 0))
					{
						MessageBox.Show(My.Resources.Resources.ErrorCommunication);
						DisconnectTransmitter();
						return;
					}
					string ErrorMessage = "";
					string ResponseData = "";
					// CheckAnswer validates the raw reply and fills ErrorMessage on failure. Every
					// exit after the connect step disconnects the transmitter.
					if (!this.FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorMessage, ref ResponseData))
					{
						MessageBox.Show(ErrorMessage);
						DisconnectTransmitter();
						return;
					}
					// On success the new password becomes the current one in the text box and in
					// Module1.Password. Unchecking change-password then disables the new-password
					// fields through its handler.
					textBoxPassword.Text = textBoxNewPassword.Text;
					textBoxPassword.Focus();
					textBoxPassword.Select(textBoxPassword.TextLength, 0);
					textBoxPassword.Update();
					Module1.Password = textBoxPassword.Text;
					textBoxNewPassword.Text = "";
					textBoxNewPassword_2.Text = "";
					checkBoxChangePassword.Checked = false;
					DisconnectTransmitter();
				}
			}//else
		}//buttonSaveNewPassword_Click(System.Object, System.EventArgs)

		private void checkBoxReadPrevious_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Mirrors the checkbox into the global Module1.ReadHistory flag.
			if (checkBoxReadPrevious.Checked)
			{
				Module1.ReadHistory = true;
			}
			else
			{
				Module1.ReadHistory = false;
			}
		}



		private void buttonEditTabel_Click(System.Object sender, System.EventArgs e)
		{

			// The dialog receives the connection combo's text and the shared FormTransmitter by
			// reference, and leaves the edited table in FormTransmitter.MyCompleteTabel.
			string tempUnitText = this.comboBoxConnection.Text;
			DialogTabel MyForm = new DialogTabel(ref this.FormTransmitter, ref tempUnitText);
			if (MyForm.ShowDialog() == DialogResult.OK)
			{
				CustomTabel TmpTabel = this.FormTransmitter.MyCompleteTabel;
				FormTabel = this.FormTransmitter.MyCompleteTabel;
				this.Temperature = false;
				if (TmpTabel.IsTemperature)
				{
					this.Temperature = true;
				}
				// Table limits use the same divide-by-1000 scaling as sensor limits; no minimum
				// span applies to a custom table.
				rangeMaxUpper = TmpTabel.MaxUpper / 1000M;
				rangeMinLower = TmpTabel.MaxLower / 1000m;
				MinSpann = 0m;

				// If the table belongs to another sensor number, the sensor combo's text is set to
				// that sensor's name. When this changes the selection,
				// comboBoxSensors_SelectedIndexChanged_1 runs and resets the tab for that sensor.
				if (this.FormTransmitter.MyCompleteSensor.SensorNumber != TmpTabel.TabelNumber)
				{
					_330.Sensor TmpSensor = new _330.Sensor((byte)TmpTabel.TabelNumber, true);
					comboBoxSensors.Text = TmpSensor.ComboBoxName;
				}
				UpdateTemperatureValues();
			}
		}

		private void RadioExternal_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Either cold junction source change redraws the connection chart.
			Update_ConnectionChart();
		}

		private void RadioInternal_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Update_ConnectionChart();
		}

		private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Keeps the error correction checkbox as the inverse of the Off radio button.
			if (RadioButtonSensorErrorCorrectionOff.Checked)
			{
				this.CheckBoxErrorCorrection.Checked = false;
			}
			else
			{
				this.CheckBoxErrorCorrection.Checked = true;
			}
		}

		private void CheckBoxFixedCurrentMood_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The HART current value can be edited only in fixed current mode.
			if ((this.CheckBoxFixedCurrentMode.Checked))
			{
				this.TextBoxHART.Enabled = true;
			}
			else
			{
				this.TextBoxHART.Enabled = false;
			}
		}

		private void RadioDownScale_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void RadioUpScale_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void RadioUpScaleShort_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void RadioDownScaleShort_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void textBoxCVD_R0_Validated(System.Object sender, System.EventArgs e)
		{
			// Convert.ToSingle parses with the current culture. On failure the error marker is set
			// and CVD_R0 keeps its previous value.
			try
			{
				CVD_R0 = Convert.ToSingle(this.textBox_Dusen_R0.Text);
				ClearError(this.textBox_Dusen_R0);
			}
			catch (Exception)
			{
				SetError(this.textBox_Dusen_R0, My.Resources.Resources.MustBeNumeric);
			}
		}

		private void textBox_Dusen_R0_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void textBoxCVD_A_Validated(System.Object sender, System.EventArgs e)
		{
			// Same pattern for the A coefficient, stored in CVD_A.
			try
			{
				CVD_A = Convert.ToSingle(this.textBox_Dusen_A.Text);
				ClearError(this.textBox_Dusen_A);
			}
			catch (Exception)
			{
				SetError(this.textBox_Dusen_A, My.Resources.Resources.MustBeNumeric);
			}
		}

		private void textBoxCVD_B_Validated(System.Object sender, System.EventArgs e)
		{
			// Same pattern for the B coefficient, stored in CVD_B.
			try
			{
				CVD_B = Convert.ToSingle(this.textBox_Dusen_B.Text);
				ClearError(this.textBox_Dusen_B);
			}
			catch (Exception)
			{
				SetError(this.textBox_Dusen_B, My.Resources.Resources.MustBeNumeric);
			}
		}

		private void textBoxCVD_C_Validated(System.Object sender, System.EventArgs e)
		{
			// Same pattern for the C coefficient, stored in CVD_C.
			try
			{
				CVD_C = Convert.ToSingle(this.textBox_Dusen_C.Text);
				ClearError(this.textBox_Dusen_C);
			}
			catch (Exception)
			{
				SetError(this.textBox_Dusen_C, My.Resources.Resources.MustBeNumeric);
			}
		}

		private void checkBoxLinearize_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The page is removed before it is inserted so it never appears twice, and it always
			// ends up as the second tab. CustomSwitch records whether linearization is on, and the
			// temperature values are recomputed either way.
			if (checkBoxLinearize.Checked)
			{
				this.TabControl.TabPages.Remove(this.TabLinearization);
				this.TabControl.TabPages.Insert(1, this.TabLinearization);
				CustomSwitch = 1;
			}
			else
			{
				this.TabControl.TabPages.Remove(this.TabLinearization);
				CustomSwitch = 0;
			}
			UpdateTemperatureValues();
		}

		private void TabLinearization_Click(System.Object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Stops timerValidate while the tab is in use; TabLinearization_Leave restarts it. The
		/// three input-type radios are cleared, then the switch on SensorType sets the raw and
		/// output HART code and class. It also checks the radio matching the input quantity, and
		/// that radio's handler sets the grid's first column header. A SensorType with no case
		/// leaves the codes unchanged and no radio checked.
		/// </summary>
		private void TabLinearization_Enter(System.Object sender, System.EventArgs e)
		{
			timerValidate.Stop();
			string strTabName = this.TabControl.SelectedTab.Name;
			string strTabText = this.TabControl.SelectedTab.Text;
			TabPage MyTabPge = this.TabControl.SelectedTab;
			MyTabPge = TabControl.TabPages["TabLinearization"];

			this.RadioButtonResistance.Checked = false;
			this.RadioButtonVoltage.Checked = false;
			this.radioButtonPercent.Checked = false;
			switch (SensorType)
			{
				case (2):
				case (3):
				case (4):
				case (202):
				case (203):
				case (204):
					HartRawSensorCode = 37;
					HartRawSensorClass = 85;
					HartSensorCode = 37;
					HartSensorClass = 85;
					// In engineering mode the output is not a temperature and takes its unit from
					// ComboOtherUnit.
					if (this.checkBoxEngineering.Checked)
					{
						this.Temperature = false;
						Unit units;
						units = default(Unit);
						// The engineering unit chosen in ComboOtherUnit gives the table its unit
						// name, number and class. Until a unit is picked the Ohm code and class above
						// stay; picking one sets them (ComboOtherUnit_SelectedIndexChanged).
						if (this.ComboOtherUnit.SelectedIndex >= 0)
						{
							units = (Unit)this.ComboOtherUnit.SelectedItem;
							FormTabel.UnitName = units.Name;
							FormTabel.UnitNumber = units.Id;
							FormTabel.UnitClass = ModuleC220Globals.UnitClass(units.Id);
							this.HartSensorCode = (byte)units.Id;
							HartSensorClass = (byte)FormTabel.UnitClass;
						}
					}
					else
					{
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						// Outside engineering mode the output code follows the temperature unit:
						// °C gives 32, °F gives 33 and K gives 35, all in class 64. Any other unit
						// shows a message and keeps the previous code.
						switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
						{
							case "°C":
								HartSensorCode = (byte)32;
								break;
							case "°F":
								HartSensorCode = (byte)33;
								break;
							case "K":
								HartSensorCode = (byte)35;
								break;
							default:
								MessageBox.Show("Internal Error Not defined temperature");
								break;
						}
						HartSensorClass = 64;
						// For these sensor types the table's unit name and number follow the
						// temperature unit as well.
						FormTabel.UnitName = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
						FormTabel.UnitNumber = this.HartSensorCode;
					}

					this.RadioButtonResistance.Checked = true;

					break;
				case (83):
					// Sensor type 83 uses the percent input; its raw code and class are also the
					// engineering output values.
					HartRawSensorCode = 57;
					HartRawSensorClass = 81;
					if (this.checkBoxEngineering.Checked)
					{
						HartSensorClass = 81;
						HartSensorCode = 57;
					}
					else
					{
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
						{
							case "°C":
								HartSensorCode = (byte)32;
								break;
							case "°F":
								HartSensorCode = (byte)33;
								break;
							case "K":
								HartSensorCode = (byte)35;
								break;
							default:
								MessageBox.Show("Internal Error Not defined temperature");
								break;
						}
						HartSensorClass = 64;
					}

					this.radioButtonPercent.Checked = true;
					break;
				case (129):
					// Sensor type 129 uses the voltage input, with raw code 36 in class 83.
					HartRawSensorCode = 36;
					HartRawSensorClass = 83;
					if (this.checkBoxEngineering.Checked)
					{
						HartSensorClass = 83;
						HartSensorCode = 36;
					}
					else
					{
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
						{
							case "°C":
								HartSensorCode = (byte)32;
								break;
							case "°F":
								HartSensorCode = (byte)33;
								break;
							case "K":
								HartSensorCode = (byte)35;
								break;
							default:
								MessageBox.Show("Internal Error Not defined temperature");
								break;
						}
						HartSensorClass = 64;
					}

					this.RadioButtonVoltage.Checked = true;
					break;
				case (130):
					// Sensor type 130 uses the voltage input, with raw code 58 in class 83.
					HartRawSensorCode = 58;
					HartRawSensorClass = 83;
					if (this.checkBoxEngineering.Checked)
					{
						HartSensorClass = 83;
						HartSensorCode = 58;
					}
					else
					{
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
						{
							case "°C":
								HartSensorCode = (byte)32;
								break;
							case "°F":
								HartSensorCode = (byte)33;
								break;
							case "K":
								HartSensorCode = (byte)35;
								break;
							default:
								MessageBox.Show("Internal Error Not defined temperature");
								break;
						}
						HartSensorClass = 64;
					}

					this.RadioButtonVoltage.Checked = true;
					break;
				case (208):
					// Sensor type 208 sets only the output code and class and selects the
					// thermocouple input.
					if (this.checkBoxEngineering.Checked)
					{
						HartSensorClass = 83;
						HartSensorCode = 36;
					}
					else
					{
						TemperatureUnit myIFormatProvider = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
						switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
						{
							case "°C":
								HartSensorCode = (byte)32;
								break;
							case "°F":
								HartSensorCode = (byte)33;
								break;
							case "K":
								HartSensorCode = (byte)35;
								break;
							default:
								MessageBox.Show("Internal Error Not defined temperature");
								break;
						}
						HartSensorClass = 64;
					}

					this.RadioButtonTC.Checked = true;
					break;
			}
			// Runs the table validation once right away instead of waiting for the timer. The unit
			// labels then copy the grid's second column header, and the range boxes copy the main
			// range fields.
			timerValidateCustomTabel_Tick(null, null);
			labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
			labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
			textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
			textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;

		}//TabLinearization_Enter(Object, EventArgs)

		private void TabControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			string strTabName = this.TabControl.SelectedTab.Name;
			string strTabText = this.TabControl.SelectedTab.Text;
			// The table validation timer runs only while the linearization tab is the selected
			// tab.
			if ((this.TabControl.SelectedTab == this.TabControl.TabPages["TabLinearization"]))
			{
				timerValidateCustomTabel.Enabled = true;
			}
			else
			{
				timerValidateCustomTabel.Enabled = false;
			}
		}

		private void DataGridView1_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
			// UpdatingRowNumber stays true for the whole renumbering pass.
			UpdatingRowNumber = true;
			UpDateRowsNumber();
			UpdatingRowNumber = false;

		}

		/// <summary>
		/// Writes 1-based numbers into the row headers (the third row shows "3"). Any exception
		/// during the pass is ignored.
		/// </summary>
		private void UpDateRowsNumber()
		{
			int row = 0;
			try
			{
				foreach (DataGridViewRow oneRow in DataGridViewCustomTab.Rows)
				{
					DataGridViewCustomTab.Rows[row].HeaderCell.Value = (1 + row).ToString();
					row++;
				}
			}
			catch (Exception)
			{
			}
		}

		private void DataGridView1_KeyDown(System.Object sender, KeyEventArgs e)
		{
		}


		private void DataGridView1_DataError(System.Object sender, DataGridViewDataErrorEventArgs e)
		{
			// Any value the grid cannot convert raises this message.
			MessageBox.Show("Non-numerical value in the table");
		}

		private void CopyRows()
		{
			// The grid's clipboard content includes tab-separated text, the same format pasterows
			// reads.
			if ((DataGridViewCustomTab.SelectedCells.Count > 0))
			{
				Clipboard.SetDataObject(this.DataGridViewCustomTab.GetClipboardContent());
			}
		}

		/// <summary>
		/// Splits clipboard text into lines on LF, strips CR and splits each line on tabs into one
		/// row of InPutTabelData. A line with an empty first field is skipped. Hitting the 50-row
		/// limit or a row that cannot be added stops the paste, keeping the rows added so far.
		/// </summary>
		private void pasterows()
		{
			if ((Clipboard.ContainsText()))
			{
				string sr = null;
				string[] subSr = null;
				string[] subSr2 = null;
				int i = 0;
				sr = Clipboard.GetText();
				subSr = sr.Split(Strings.ChrW(10));

				// With an empty table, fewer than three line pieces is refused. "1\t2\r\n3\t4"
				// splits into 2 pieces and is rejected, while the same text with a trailing
				// newline gives 3 pieces and is accepted.
				if (subSr.Length <= 2 && InPutTabelData.Rows.Count < 1)
				{
					MessageBox.Show("There must be at least 2 data pairs");
					return;
				}
				i = 0;
				foreach (var oneSr in subSr)
				{
					if (subSr[i].Contains('\r'))
					{
						subSr[i] = Convert.ToString(subSr[i].Replace("\r", ""));
					}
					i++;
				}
				i = 0;
				foreach (var oneSr in subSr)
				{
					// Errors outside the row add are ignored, and the loop moves on to the next
					// line.
					try
					{
						subSr2 = subSr[i].Split(Strings.ChrW(9));
						if (subSr2[0] != "")
						{
							try
							{
								if ((InPutTabelData.Rows.Count >= 50))
								{
									MessageBox.Show("Max 50 points");
									return;
								}
								object[] n = subSr2;
								InPutTabelData.Rows.Add(n);
							}
							catch (Exception)
							{
								MessageBox.Show( "Invalid indata " + subSr2[0]);
								return;
							}
						}
					}
					catch (Exception ex)
					{

					}
					i++;
				}
			}
		}

		/// <summary>
		/// Inserts a "0","0" data pair into InPutTabelData just below the first selected grid row,
		/// at most 50 rows in all, then renumbers the headers and marks the table unsaved.
		/// </summary>
		private void ButtonInsertRow_Click(System.Object sender, EventArgs e)
		{
			DataRow ZeroRow = null;
			if ((DataGridViewCustomTab.Rows.Count >= 50))
			{
				MessageBox.Show("Max 50 points");
				return;
			}
			if ((DataGridViewCustomTab.SelectedRows.Count > 0))
			{
				ZeroRow = InPutTabelData.NewRow();
				ZeroRow[0] = "0";
				ZeroRow[1] = "0";
				InPutTabelData.Rows.InsertAt(ZeroRow, Convert.ToInt32(DataGridViewCustomTab.SelectedRows[0].Index + 1));
			}
			else
			{
				MessageBox.Show("No row is selected.");
			}
			int row = 0;
			try
			{
				foreach (DataGridViewRow oneRow in DataGridViewCustomTab.Rows)
				{
					DataGridViewCustomTab.Rows[row].HeaderCell.Value = (1 + row).ToString();
					row++;
				}
			}
			catch (Exception ex)
			{
			}
			SavedTabel = false;
		}

		private void ButtonCopy_Click(System.Object sender, EventArgs e)
		{
			CopyRows();
		}

		private void ButtonPaste_Click(System.Object sender, EventArgs e)
		{
			// Headers are renumbered after the paste so new rows get their numbers.
			pasterows();
			int row = 0;
			foreach (DataGridViewRow oneRow in DataGridViewCustomTab.Rows)
			{
				DataGridViewCustomTab.Rows[row].HeaderCell.Value = (1 + row).ToString();
				row++;
			}
		}

		private void ButtonRemoveRow_Click(System.Object sender, EventArgs e)
		{
			// Removes selected rows working backwards through SelectedRows. Any row that cannot be
			// removed is skipped silently. Remaining rows are renumbered and the table is marked
			// unsaved.
			timerValidate.Start();

			if ((DataGridViewCustomTab.SelectedRows.Count > 0))
			{
				for (int i = DataGridViewCustomTab.SelectedRows.Count - 1; i >= 0; i += -1)
				{
					try
					{
						DataGridViewCustomTab.Rows.RemoveAt(this.DataGridViewCustomTab.SelectedRows[i].Index);
					}
					catch (Exception ex)
					{

					}
				}
			}
			else
			{
				MessageBox.Show("No rows to remove");
			}
			int row = 0;
			foreach (DataGridViewRow oneRow in DataGridViewCustomTab.Rows)
			{
				DataGridViewCustomTab.Rows[row].HeaderCell.Value = (1 + row).ToString();
				row++;
			}
			SavedTabel = false;
		}

		private void TabLinearization_Leave(System.Object sender, System.EventArgs e)
		{
			// Restarts the validation timer stopped by TabLinearization_Enter.
			timerValidate.Start();
		}

		private void RadioButtonResistance_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Each input-type radio names the grid's first column: resistance in ohm, voltage or
			// thermocouple in mV, or percent.
			if (RadioButtonResistance.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "Resistance (ohm)";
			}
		}

		private void RadioButtonVoltage_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (RadioButtonVoltage.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "mV";
			}
		}

		private void RadioButtonTC_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (RadioButtonTC.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "mV";
			}
		}

		private void radioButtonPercent_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (radioButtonPercent.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "Percent %";
			}
		}

		private void ComboOtherUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// A chosen engineering unit names the grid's second column and both range unit labels.
			// The HART code becomes the unit's Id, and the class is derived from that Id.
			if (ComboOtherUnit.SelectedIndex >= 0)
			{
				Unit OneUnits = (Unit)ComboOtherUnit.SelectedItem;
				DataGridViewCustomTab.Columns[1].HeaderText = OneUnits.Name;

				labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
				labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
				HartSensorClass = (byte)ModuleC220Globals.UnitClass(OneUnits.Id);
				this.HartSensorCode = (byte)OneUnits.Id;
				SavedTabel = false;
			}
		}

	}//Form_230
} //namespace
