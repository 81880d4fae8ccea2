/*
 * Event handlers behind the sensor, password and linearization-table pages of a transmitter
 * configuration form. Picking an entry in comboBoxSensors shows or hides the matching inputs and
 * turns the list index and connection choice into SensorType. It then derives the HART unit code
 * and class, the range limits and the Temperature flag, and stores the built sensor in
 * FormTransmitter for the other handlers. Entering the linearization tab derives the HART codes
 * again from SensorType and checks the table at once. The grid handlers edit InPutTabelData within
 * a 50-point limit and renumber the row headers. Saving a new password connects, polls for the
 * reply while pumping messages, sends the command and disconnects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MineTra.My;
using Microsoft.VisualBasic.CompilerServices;
namespace MineTra
{
	public partial class Form_450 : FormTransmitter
	{
		/// <summary>
		/// Runs when a sensor is picked. The switch groups list indices that share a layout and
		/// only toggles controls; the sensor number, HART code and class, ranges and Temperature
		/// are all set after the switch from the index and the connection choice.
		/// </summary>
		private void comboBoxSensors_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// These resets run first so that each case only has to turn on what it needs.
			// SavedTabel is cleared because a new sensor makes any saved table stale.
			int SelectedIndex = 0;
			SavedTabel = false;
			buttonEditTabel.Visible = false;
			labelMinimumLoadPot.Visible = false;
			labelPtXZeroRes.Visible = false;
			labelPtXZero.Visible = false;
		    groupBoxVanDusen.Visible = false;
			checkBoxEngineering.Visible = true;
			// PTxSwitch is set to 1 only for index 5 below, so every other choice leaves it at 0.
			PTxSwitch = 0;
			ComboBox Cbox = (ComboBox) sender;
			SelectedIndex = Cbox.SelectedIndex;
			
		    _330.Sensor sens;
		    switch (SelectedIndex)
		    {
		        // Indices 0–7 and 20 share the connection selector and the sensor-short group; 7
		        // and 20 change that layout further below.
		        case 0:
		        case 1:
		        case 2:
		        case 3:
		        case 4:
		        case 5:
		        case 6:
		        case 7:
		        case 20:
		            checkBoxSensorShort.Visible = false;
		            checkBoxLinearize.Visible = false;
		            checkBoxLinearize.Enabled = true;
		            checkBoxLinearize.Checked = false;
		            groupBoxSensorShort.Visible = true;
		            labelPlintTemp.Visible = false;
		            labelPlintTempUnit.Visible = false;
		            textBoxPlintTemp.Visible = false;
		            // The cable resistance input is shown only for connection index 0; every other
		            // connection hides it.
		            if (comboBoxConnection.SelectedIndex == 0)
		            {
		                labelCableResistance.Visible = true;
		                textBoxCableResistance.Visible = true;
		            }
		            else if (comboBoxConnection.SelectedIndex == 1)
		            {
		                labelCableResistance.Visible = false;
		                textBoxCableResistance.Visible = false;
		            }
		            else if (comboBoxConnection.SelectedIndex == 2)
		            {
		                labelCableResistance.Visible = false;
		                textBoxCableResistance.Visible = false;
		            }
		            else if (comboBoxConnection.SelectedIndex == -1)
		            {
		                labelCableResistance.Visible = false;
		                textBoxCableResistance.Visible = false;
		                comboBoxConnection.SelectedIndex = 1;
		            }
		            else
		            {
		                labelCableResistance.Visible = false;
		                textBoxCableResistance.Visible = false;
		            }
		            labelConnection.Visible = true;
		            comboBoxConnection.Visible = true;
		            if (SelectedIndex == 5)
		            {
		                    // Pt x 
		                    labelResistance.Visible = true;
		                    textBoxResistance.Visible = true;
		                    // The label is built from the temperature unit held in the application
		                    // settings, so it shows the 0 °C reference in the context of that
		                    // unit.
		                    var utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
		                    labelPtXZero.Text = labelPtXZero.Text = String.Format(utunit, My.Resources.Resources.ResistanceAtZero, new AbsoluteTemperature(0, TemperatureUnit.C));
		                    labelPtXZero.Visible = true;
		                    labelPtXZeroRes.Visible = true;
		                    // This marks that a custom zero-point resistance is in use; it was
		                    // reset to 0 at the top of the method.
		                    PTxSwitch = 1;
		                }
		            else
		            {
		                labelResistance.Visible = false;
		                textBoxResistance.Visible = false;
		            }
		            GroupCJC.Visible = false;
		            // For 7 and 20, error correction is disabled and the sensor-short group is
		            // hidden again, which overrides the Visible = true set above.
		            if (SelectedIndex == 7)
		            {
		                checkBoxLinearize.Visible = true;
		                GroupBoxErrorCorrectionType.Enabled = false;
		                groupBoxSensorShort.Visible = false;
		            }
		            else
		            {
		                GroupBoxErrorCorrectionType.Enabled = true;
		            }
		            if (SelectedIndex == 20)
		            {
		                checkBoxLinearize.Visible = true;
		                GroupBoxErrorCorrectionType.Enabled = false;
		                groupBoxSensorShort.Visible = false;
		            }
		            break;
		        // Indices 9–18 hide the connection and resistance inputs and show GroupCJC
		        // together with the plint temperature field. BringToFront keeps GroupCJC above any
		        // control that shares its area.
		        case 9:
		        case 10:
		        case 11:
		        case 12:
		        case 13:
		        case 14:
		        case 15:
		        case 16:
		        case 17:
		        case 18:
                    checkBoxSensorShort.Visible = false;
		            checkBoxLinearize.Visible = false;
		            checkBoxLinearize.Checked = false;
		            groupBoxSensorShort.Visible = false;
		            GroupBoxErrorCorrectionType.Enabled = true;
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
		            break;
		        // Index 19 offers linearization but disables error correction and shows neither
		        // GroupCJC nor the connection inputs.
		        case 19:
		            checkBoxSensorShort.Visible = false;
		            checkBoxLinearize.Visible = true;
		            checkBoxLinearize.Enabled = true;
		            groupBoxSensorShort.Visible = false;
		            labelCableResistance.Visible = false;
		            textBoxCableResistance.Visible = false;
		            labelConnection.Visible = false;
		            comboBoxConnection.Visible = false;
		            labelResistance.Visible = false;
		            textBoxResistance.Visible = false;
		            GroupCJC.Visible = false;
		            GroupBoxErrorCorrectionType.Enabled = false;
		            labelPlintTemp.Visible = false;
		            labelPlintTempUnit.Visible = false;
		            textBoxPlintTemp.Visible = false;
		            break;
		        // Index 8 has the same layout as 19, with labelMinimumLoadPot shown as well.
		        case 8:
		            checkBoxSensorShort.Visible = false;
		            checkBoxLinearize.Visible = true;
		            checkBoxLinearize.Enabled = true;
		            groupBoxSensorShort.Visible = false;
		            labelCableResistance.Visible = false;
		            textBoxCableResistance.Visible = false;
		            labelConnection.Visible = false;
		            comboBoxConnection.Visible = false;
		            labelResistance.Visible = false;
		            textBoxResistance.Visible = false;
		            GroupCJC.Visible = false;
		            GroupBoxErrorCorrectionType.Enabled = false;
		            labelMinimumLoadPot.Visible = true;
		            labelPlintTemp.Visible = false;
		            labelPlintTempUnit.Visible = false;
		            textBoxPlintTemp.Visible = false;
		            HartSensorClass = 0x51;
		            HartSensorCode = 0x39;
		            break;
		        // Here the cable resistance is shown only for connection index 0, as in the first
		        // group, but index -1 is not replaced with a default.
		        case 22:
		            // Van Dusen
		            if (comboBoxConnection.SelectedIndex == 0)
		            {
		                labelCableResistance.Visible = true;
		                textBoxCableResistance.Visible = true;
		            }
		            else 
		            {
		                labelCableResistance.Visible = false;
		                textBoxCableResistance.Visible = false;
		            }
		            groupBoxVanDusen.Visible = true;
		            groupBoxVanDusen.BringToFront();
		            groupBoxSensorShort.Visible = true;
		            checkBoxLinearize.Visible = false;
		            checkBoxLinearize.Checked = false;
		            labelConnection.Visible = true;
		            comboBoxConnection.Visible = true;
		            labelResistance.Visible = false;
		            textBoxResistance.Visible = false;
		            GroupCJC.Visible = false;
		            GroupBoxErrorCorrectionType.Enabled = false;
		            labelPlintTemp.Visible = false;
		            labelPlintTempUnit.Visible = false;
		            textBoxPlintTemp.Visible = false;
		            HartSensorClass = 0x53;
		            HartSensorCode = 0x24;
		            // The raw HART code and class are not touched after the switch, so the values
		            // set here stay in force.
		            HartRawSensorClass = 0x53;
		            HartRawSensorCode = 0x24;

		            break;
		        // Index 21 forces linearization on and locks the box, and it hides and clears the
		        // engineering-unit option, so ComboOtherUnit cannot be used with this sensor.
		        case 21:
		            groupBoxSensorShort.Visible = false;
		            checkBoxLinearize.Visible = true;
		            checkBoxLinearize.Checked = true;
		            checkBoxLinearize.Enabled = false;
		            checkBoxEngineering.Visible = false;
		            checkBoxEngineering.Checked = false;
		            ComboOtherUnit.Visible = false;
		            labelCableResistance.Visible = false;
		            textBoxCableResistance.Visible = false;
		            labelConnection.Visible = false;
		            comboBoxConnection.Visible = false;
		            labelResistance.Visible = false;
		            textBoxResistance.Visible = false;
		            GroupCJC.Visible = true;
		            GroupCJC.BringToFront();
		            GroupBoxErrorCorrectionType.Enabled = false;
		            labelPlintTemp.Visible = true;
		            labelPlintTempUnit.Visible = true;
		            textBoxPlintTemp.Visible = true;

		            HartSensorClass = 0x53; //  83
		            HartSensorCode = 0x24;
		            HartRawSensorClass = 0x53; //  83
		            HartRawSensorCode = 0x24;

		            break;
		        // Index 23 shows the plint temperature without GroupCJC and keeps the table-edit
		        // button hidden.
		        case 23:
		            checkBoxLinearize.Visible = false;
		            checkBoxLinearize.Checked = false;
		            groupBoxSensorShort.Visible = false;
		            labelCableResistance.Visible = false;
		            textBoxCableResistance.Visible = false;
		            labelConnection.Visible = false;
		            comboBoxConnection.Visible = false;
		            labelResistance.Visible = false;
		            textBoxResistance.Visible = false;
		            buttonEditTabel.Visible = false;
		            GroupCJC.Visible = false;
		            GroupBoxErrorCorrectionType.Enabled = false;
		            labelPlintTemp.Visible = true;
		            labelPlintTempUnit.Visible = true;
		            textBoxPlintTemp.Visible = true;
		            break;
		        // Any other index, including -1 when the selection is cleared, shows this message;
		        // the code after the switch still runs with that index.
		        default:
		            MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
		            break;
		    }
		    string Str = Cbox.Text;
		    Cbox = comboBoxConnection;
		    string connection = Cbox.Text;
		    // A default Sensor is built only to call SensorNumberFromCombobox_530, which maps the
		    // list index and the connection index to the sensor number.
		    sens = new _330.Sensor();
		    SensorType = sens.SensorNumberFromCombobox_530(SelectedIndex, comboBoxConnection.SelectedIndex);
		    // The class is looked up from the code, so the code must be set first. Both depend on
		    // SensorType and on the temperature unit in the settings.
		    HartSensorCode = (byte) ModuleC220Globals.UnitCode(SensorType, MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
		    HartSensorClass = (byte) ModuleC220Globals.UnitClass(HartSensorCode);
		    FormTransmitter.SensorType = SensorType;
		    // The sensor is built again, this time from its number. Its MaxUpper, MaxLower and
		    // Spann are divided by 1000 as decimals; a MaxUpper of 850000 gives a rangeMaxUpper of
		    // 850.
		    sens = new _330.Sensor(SensorType, true); 
		    rangeMaxUpper = sens.MaxUpper/(decimal) 1000.0;
            rangeMinLower = sens.MaxLower / (decimal)1000.0;
            MinSpann =  sens.Spann / (decimal)1000.0;
            Temperature =  sens.Temperature;
		    // buttonEditTabel_Click compares the SensorNumber of this shared sensor with the table
		    // number.
		    FormTransmitter.MyCompleteSensor = sens;
		    // The chart and temperature values are refreshed last, once SensorType and the ranges
		    // hold their new values.
		    Update_ConnectionChart();

		    UpdateTemperatureValues();

			
		}

		private void checkBoxSensorShort_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void checkBoxSensorBreak_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// TextFixedCJC can be edited only while RadioFixed is checked.
		/// </summary>
		private void RadioFixed_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioFixed.Checked)
			{
				TextFixedCJC.Enabled = true;
			}
			else
			{
				TextFixedCJC.Enabled = false;
			}
		}



		/// <summary>
		/// Counts Delay down to zero and no further. buttonSaveNewPassword_Click uses Delay as its
		/// connect timeout.
		/// </summary>
		private void timerAnswer_Tick(object sender, EventArgs e)
		{
			if (Delay > 0)
			{
				Delay = Delay - 1;
			}
		}

		private void tabPageSensors_Click(object sender, EventArgs e)
		{
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// When UnLockStatus is 1 or 2, unchecking the box re-checks it, so the password field
		/// stays enabled. If a password change was under way, the change inputs and the password
		/// field are switched off instead.
		/// </summary>
		private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
		{
			if (FormTransmitter.UnLockStatus == 1 | FormTransmitter.UnLockStatus == 2)
			{
				if (checkBoxPassword.Checked)
				{
					textBoxPassword.Enabled = true;
				}
				else
				{
					textBoxPassword.Enabled = true;
					checkBoxPassword.Checked = true;
					if (checkBoxChangePassword.Checked)
					{
						checkBoxChangePassword.Checked = false;
						textBoxNewPassword.Enabled = false;
						textBoxNewPassword_2.Enabled = false;
						textBoxPassword.Enabled = false;
						buttonSaveNewPassword.Enabled = false;
					}
				}
			}
			else
			{
				// In any other unlock state the box simply enables or disables the password field.
				// A password of exactly "0000" also ticks or unticks the change-password box along
				// with it.
				if (checkBoxPassword.Checked)
				{
					textBoxPassword.Enabled = true;
					if (textBoxPassword.Text == "0000")
					{
						checkBoxChangePassword.Checked = true;
					}
				}
				else
				{
					textBoxPassword.Enabled = false;
					if (textBoxPassword.Text == "0000")
					{
						checkBoxChangePassword.Checked = false;
					}
				}
			}
		}
	    /// <summary>
	    /// Ticking enables the two new-password fields, the current password field and the save
	    /// button. Unticking disables the new-password fields and the save button, and also clears
	    /// checkBoxPassword when UnLockStatus is 1.
	    /// </summary>
	    private void checkBoxChangePassword_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxChangePassword.Checked)
			{
				textBoxNewPassword.Enabled = true;
				textBoxNewPassword_2.Enabled = true;
				textBoxPassword.Enabled = true;
				buttonSaveNewPassword.Enabled = true;
			}
			else
			{
				textBoxNewPassword.Enabled = false;
				textBoxNewPassword_2.Enabled = false;
				buttonSaveNewPassword.Enabled = false;
				if (FormTransmitter.UnLockStatus == 1)
				{
					checkBoxPassword.Checked = false;
				}
			}
		}
		
		/// <summary>
		/// The two new-password entries must match before any connection is attempted, so a
		/// mismatch returns without touching the device.
		/// </summary>
		private void buttonSaveNewPassword_Click(object sender, EventArgs e)
		{
			if (textBoxNewPassword.Text != textBoxNewPassword_2.Text)
			{
				MessageBox.Show("Passwords do not match");
				return;
			}
			
			// Delay is the timeout for the connect step, counted in timerAnswer ticks.
			Delay = 15;
			FormCommunication.Default.ButtonConnect_Click(this, new EventArgs());

			
			//  vänta på svar
			timerAnswer.Enabled = true;
			// Application.DoEvents lets timerAnswer tick and the connection reply arrive while
			// this loop spins. On timeout, ConnectedDeviceText is set to "Error", which ends the
			// loop and leaves Delay at 0.
			while (Module1.ConnectedDeviceText == "")
			{
				Application.DoEvents();
				if (Delay == 0)
				{
					Module1.ConnectedDeviceText = "Error";
					MessageBox.Show( My.Resources.Resources.ErrorCommunication);
					DisconnectTransmitter();
				}
			}
			timerAnswer.Enabled = false;


			// A non-zero Delay means the connection answered in time. Otherwise the transmitter
			// was already disconnected inside the loop.
			if (Delay != 0)
			{
				// Kontrollera svaret
				FormCommunication.AnswerFrom_9600_Port = "";

				string PassWord = textBoxPassword.Text;

				string NewPassword = textBoxNewPassword.Text;
				// The command is built from "00", the current password from textBoxPassword and
				// the new one.
				string com = FormTransmitter.BuildWriteNewPasswordCommand_07("00", PassWord, NewPassword, true);
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(com, false);
				//  vänta på svar
				int counter = 20;
				// The loop polls up to 20 times with 100 ms sleeps, giving about two seconds
				// before counter reaches 0 and the attempt is treated as a communication error.
				while (FormCommunication.AnswerFrom_9600_Port == "" & counter != 0)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
					counter = counter - 1;
				}

				if (counter == 0)
				{
					MessageBox.Show( My.Resources.Resources.ErrorCommunication);
					DisconnectTransmitter();
					return;
				}

				string message = "";
				string ReplyErrors = "";
				// CheckAnswer fills message when the reply is rejected; that text is shown and the
				// session is disconnected.
				if (!FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref message, ref ReplyErrors))
				{
					MessageBox.Show(message);
					DisconnectTransmitter();
					return;
				}

				// Once accepted, the new password becomes the current one, both in the field and
				// in Module1.Password. The caret is moved to the end of the text and the change
				// inputs are cleared.
				textBoxPassword.Text = textBoxNewPassword.Text;
				textBoxPassword.Focus();
				textBoxPassword.Select(textBoxPassword.TextLength, 0);
				textBoxPassword.Update();
				Module1.Password = textBoxPassword.Text;
				textBoxNewPassword.Text = "";
				textBoxNewPassword_2.Text = "";
				checkBoxChangePassword.Checked = false;
				//  Disconnect from unit
				DisconnectTransmitter();
			}

		}
		
              /// <summary>
              /// Module1.ReadHistory mirrors this check box.
              /// </summary>
              private void checkBoxReadPrevious_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxReadPrevious.Checked)
			{
				Module1.ReadHistory = true;
			}
			else
			{
                Module1.ReadHistory = false;
			}
		}
		/// <summary>
		/// Opens DialogTabel on the shared transmitter and the current connection text. Nothing
		/// changes unless the dialog returns OK.
		/// </summary>
		private void buttonEditTabel_Click(object sender, EventArgs e)
		{
			string TLConn = comboBoxConnection.Text;
			DialogTabel dlg = new DialogTabel(ref FormTransmitter, ref TLConn);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The edited table replaces the sensor limits. Its MaxUpper and MaxLower are
				// divided by 1000 as for sensors, and MinSpann is set to 0, so the table imposes
				// no minimum span.
				_330.CustomTabel tab = FormTransmitter.MyCompleteTabel;
				FormTabel = FormTransmitter.MyCompleteTabel;
				Temperature = false;
				if (tab.IsTemperature)
				{
					Temperature = true;
				}
				rangeMaxUpper = tab.MaxUpper/(decimal)1000.0;
                rangeMinLower = tab.MaxLower/(decimal)1000.0;
				MinSpann = 0;
				// When the table belongs to a different sensor number, the sensor list text is set
				// to that sensor's ComboBoxName, so the list shows the sensor that goes with the
				// table.
				if (FormTransmitter.MyCompleteSensor.SensorNumber != tab.TabelNumber)
				{
                   _330.Sensor sensor = new _330.Sensor((byte)tab.TabelNumber, true);
					comboBoxSensors.Text = sensor.ComboBoxName;
				}
				UpdateTemperatureValues();
			}
		}
		
		private void RadioExternal_CheckedChanged(object sender, EventArgs e)
		{
			Update_ConnectionChart();
		}
		
		private void RadioInternal_CheckedChanged(object sender, EventArgs e)
		{
			Update_ConnectionChart();
		}
		
		/// <summary>
		/// CheckBoxErrorCorrection is kept as the inverse of the Off radio button.
		/// </summary>
		private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSensorErrorCorrectionOff.Checked)
			{
				CheckBoxErrorCorrection.Checked = false;
			}
			else
			{
				CheckBoxErrorCorrection.Checked = true;
			}
		}
		
		/// <summary>
		/// TextBoxHART can be edited only while fixed current mode is checked.
		/// </summary>
		private void CheckBoxFixedCurrentMood_CheckedChanged(object sender, EventArgs e)
		{

			if (CheckBoxFixedCurrentMode.Checked)
			{
				TextBoxHART.Enabled = true;
			}
			else
			{
				TextBoxHART.Enabled = false;
			}
		}
		
		private void RadioDownScale_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void RadioUpScale_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void RadioUpScaleShort_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void RadioDownScaleShort_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Runs after the field has passed validation and lost focus. float.Parse uses the current
		/// culture, so the decimal separator follows the system locale. On bad input CVD_R0 keeps
		/// its previous value and the field is flagged.
		/// </summary>
		private void textBoxCVD_R0_Validated(object sender, EventArgs e)
		{
			try
			{
				CVD_R0 = float.Parse(textBox_Dusen_R0.Text);
			    ClearError(textBox_Dusen_R0);
            }
			catch (Exception)
			{
			    SetError(textBox_Dusen_R0, My.Resources.Resources.MustBeNumeric);
            }
		}

	    private void textBox_Dusen_R0_Validating(object sender, CancelEventArgs e)
	    {
	    }

	    /// <summary>
	    /// Same pattern as R0: CVD_A changes only on a successful parse, and an error mark is left
	    /// on the field otherwise.
	    /// </summary>
	    private void textBoxCVD_A_Validated(object sender, EventArgs e)
		{
			try
			{
				CVD_A = float.Parse(textBox_Dusen_A.Text);
			    ClearError(textBox_Dusen_A);
			}
			catch (Exception)
			{
			    SetError(textBox_Dusen_A, My.Resources.Resources.MustBeNumeric);
            }
		}
		
		/// <summary>
		/// CVD_B is updated only when textBox_Dusen_B parses; a failed parse leaves the old value
		/// and flags the field.
		/// </summary>
		private void textBoxCVD_B_Validated(object sender, EventArgs e)
		{
			try
			{
				CVD_B = float.Parse(textBox_Dusen_B.Text);
			    ClearError(textBox_Dusen_B);
            }
			catch (Exception)
			{
			    SetError(textBox_Dusen_B, My.Resources.Resources.MustBeNumeric);
            }
		}
		
		/// <summary>
		/// CVD_C is updated only when textBox_Dusen_C parses; a failed parse leaves the old value
		/// and flags the field.
		/// </summary>
		private void textBoxCVD_C_Validated(object sender, EventArgs e)
		{
			try
			{
				CVD_C = float.Parse(textBox_Dusen_C.Text);
			    ClearError(textBox_Dusen_C);
			}
			catch (Exception)
			{
			    SetError(textBox_Dusen_C, My.Resources.Resources.MustBeNumeric);
            }
		}

		/// <summary>
		/// The page is removed before it is inserted, so it never appears twice and always sits at
		/// tab index 1. CustomSwitch records whether linearization is on, and the temperature
		/// values are refreshed from it.
		/// </summary>
		private void checkBoxLinearize_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxLinearize.Checked)
			{
				TabControl.TabPages.Remove(TabLinearization);
				TabControl.TabPages.Insert(1, TabLinearization);
				
				CustomSwitch = 1;

			}
			else
			{
				TabControl.TabPages.Remove(TabLinearization);
				CustomSwitch = 0;
			}

			UpdateTemperatureValues();
		}
		
		private void TabLinearization_Click(object sender, EventArgs e)
		{
			
		}
		
        /// <summary>
        /// Stops timerValidate while the table is being edited; TabLinearization_Leave restarts it.
        /// The three radio buttons are cleared, so the one checked below counts as a change and its
        /// column header text is applied.
        /// </summary>
        private void TabLinearization_Enter(object sender, EventArgs e)
        {
            timerValidate.Stop();
            string currentTabName = TabControl.SelectedTab.Name;
            string currentTabText = TabControl.SelectedTab.Text;
            TabPage currentTab = TabControl.SelectedTab;
            TabPage linearizationTab = TabControl.TabPages["TabLinearization"];
            RadioButtonResistance.Checked = false;
            RadioButtonVoltage.Checked = false;
            radioButtonPercent.Checked = false;

            // SensorType decides the raw HART code and class and the input kind of the table. With
            // engineering units, the displayed code and class follow that sensor; otherwise they
            // follow the temperature unit in the settings. Types not listed here change nothing.
            switch (SensorType)
            {
                case 0x02:
                case 0x03:
                case 0x04:
                case 202:
                case 203:
                case 204:
                    HartRawSensorCode = 0x25; //  Ohm
                    HartRawSensorClass = 0x55; //  85
                    HartSensorCode = 0x25; //  Ohm
                    HartSensorClass = 0x55; //  85
                    // With engineering units, Temperature is cleared, so the table output is not
                    // treated as a temperature.
                    if (checkBoxEngineering.Checked)
                    {
                        Temperature = false;
                        Unit Otherunit = new Unit();
                        // Until a unit is picked the Ohm code and class above stay; picking one sets
                        // them (ComboOtherUnit_SelectedIndexChanged), saving the table sets its unit.
                        if (ComboOtherUnit.SelectedIndex >= 0)
                        {
                            Otherunit = (Unit)ComboOtherUnit.SelectedItem;
                            FormTabel.UnitName = Otherunit.Name;
                            FormTabel.UnitNumber = Otherunit.Id;
                            FormTabel.UnitClass =  ModuleC220Globals.UnitClass(Otherunit.Id);
                            HartSensorCode = (byte)Otherunit.Id;
                            HartSensorClass = (byte) FormTabel.UnitClass;
                        }
                    }
                    else
                    {
                        var utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        // The settings unit must be exactly "°C", "°F" or "K". Any other string
                        // shows the message and leaves HartSensorCode at the 0x25 set above, while
                        // the class still becomes 64.
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                        {
                            case "°C":
                                HartSensorCode = 32;
                                break;
                            case "°F":
                                HartSensorCode = 33;
                                break;
                            case "K":
                                HartSensorCode = 35;
                                break;
                            default:
                                MessageBox.Show("Internal Error Not defined temperature");
                                break;
                        }
                        HartSensorClass = 64; //Both °F and °C
                        FormTabel.UnitName = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                        // FormTabel takes the unit text and the chosen code; with "°F", for
                        // example, UnitNumber becomes 33.
                        FormTabel.UnitNumber = HartSensorCode;
                    }
                    RadioButtonResistance.Checked = true;
                    break;
                case 83:
                    HartRawSensorCode = 0x39;
                    HartRawSensorClass = 0x51; //  81
                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 0x51; //  81
                        HartSensorCode = 0x39;
                    }
                    else
                    {
                        var utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) 
                        {
                            case "°C":
                                HartSensorCode = 32;
                                break;
                            case "°F":
                                HartSensorCode = 33;
                                break;
                            case "K":
                                HartSensorCode = 35;
                                break;
                            default:
                                MessageBox.Show("Internal Error Not defined temperature");
                                break;
                        }
                        HartSensorClass = 64; //Both °F and °C
                    }
                    radioButtonPercent.Checked = true;
                    break;
            
                case 129: // Van Dusen
                    HartRawSensorCode = 0x24;
                    HartRawSensorClass = 0x53; //  83
                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 0x53; // 83
                        HartSensorCode = 0x24;
                    }
                    else
                    {
                        TemperatureUnit utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) 
                        {
                            case "°C":
                                HartSensorCode = 32;
                                break;
                            case "°F":
                                HartSensorCode = 33;
                                break;
                            case "K":
                                HartSensorCode = 35;
                                break;
                            default:
                                MessageBox.Show("Internal Error Not defined temperature");
                                break;
                        }
                        HartSensorClass = 64; //Both °F and °C
                    }
                    RadioButtonVoltage.Checked = true;
                    break;
                case 130:
                    HartRawSensorCode = 0x3A;
                    HartRawSensorClass = 0x53; //  83
                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 0x53; //  83
                        HartSensorCode = 0x3A;
                    }
                    else
                    {
                        TemperatureUnit utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                        {
                            case "°C":
                                HartSensorCode = 32;
                                break;
                            case "°F":
                                HartSensorCode = 33;
                                break;
                            case "K":
                                HartSensorCode = 35;
                                break;
                            default:
                                MessageBox.Show("Internal Error Not defined temperature");
                                break;
                        }
                        HartSensorClass = 64; //Both °F and °C
                    }
                    RadioButtonVoltage.Checked = true;
                    break;

                // Unlike the other cases, 208 leaves the raw code and class at whatever earlier
                // handlers set.
                case 208:
                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 0x53; //  83
                        HartSensorCode = 0x24;
                    }
                    else
                    {
                        var utunit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                        {
                            case "°C":
                                HartSensorCode = 32;
                                break;
                            case "°F":
                                HartSensorCode = 33;
                                break;
                            case "K":
                                HartSensorCode = 35;
                                break;
                            default:
                                MessageBox.Show("Internal Error Not defined temperature");
                                break;
                        }
                        HartSensorClass = 64; //Both °F and °C
                    }
                    RadioButtonTC.Checked = true;
                    break;
            }

            // The validation tick is called directly, so the table is checked as soon as the tab
            // opens rather than on the next timer tick.
            timerValidateCustomTabel_Tick(null, null);
            // Both range unit labels copy the output column header, and the range fields start
            // from the main range boxes.
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
        }

		/// <summary>
		/// timerValidateCustomTabel runs only while the linearization tab is selected.
		/// </summary>
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			string currentTabName = TabControl.SelectedTab.Name;
			string currentTabText = TabControl.SelectedTab.Text;
			if ( TabControl.SelectedTab == TabControl.TabPages["TabLinearization"])
			{
				timerValidateCustomTabel.Enabled = true;
			}
			else
			{
				timerValidateCustomTabel.Enabled = false;
			}
		}
		
		/// <summary>
		/// UpdatingRowNumber is true only while the renumbering below runs.
		/// </summary>
		private void DataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			UpdatingRowNumber = true;
            UpDateRowsNumber();
            UpdatingRowNumber = false;
		}


		/// <summary>
		/// Writes 1-based numbers into the row headers, so row 0 shows "1". Any exception ends the
		/// loop early and is ignored.
		/// </summary>
		private void UpDateRowsNumber()
		{
			int Number = 0;
			try
			{
				foreach (DataGridViewRow Row in DataGridViewCustomTab.Rows)
				{
					DataGridViewCustomTab.Rows[Number].HeaderCell.Value = System.Convert.ToString(1 + Number);
					Number++;
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void DataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Shown when a grid cell value cannot be converted to the column type.
		/// </summary>
		private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show("Non-numerical value in the table");
		}
		/// <summary>
		/// Copies the selected cells in the grid's clipboard format; nothing is copied when no cell
		/// is selected.
		/// </summary>
		private void CopyRows()
		{
			if (DataGridViewCustomTab.SelectedCells.Count > 0)
			{
				DataGridViewCell cell = DataGridViewCustomTab.SelectedCells[0];
				Clipboard.SetDataObject(DataGridViewCustomTab.GetClipboardContent());
			}
		}
		/// <summary>
		/// Pastes clipboard text as rows: lines split on LF, fields on TAB. With an empty table,
		/// "1\t2\r\n3\t4" gives only 2 lines and is rejected; a trailing line break gives a third,
		/// empty line, and the paste goes ahead.
		/// </summary>
		private void pasterows()
		{
			if (Clipboard.ContainsText())
			{
				string clipBoard = "";
				string TabValue = "";
				string[] strArray = null;
				string[] strArray2 = null;
				int num2 = 0;
				clipBoard =Convert.ToString(Clipboard.GetText().First());
				clipBoard = Clipboard.GetText();
				strArray = clipBoard.Split(new char[] {Microsoft.VisualBasic.Strings.ChrW(10)});
				foreach (string str in strArray)
				{
					strArray[num2].GetType();
					num2++;
				}
				if ((strArray.Length <= 2) && (InPutTabelData.Rows.Count < 1))
				{
					MessageBox.Show("There must be at least 2 data pairs");
					return;
				}
				num2 = 0;
				// Stripping "\r" removes the CR left over from CRLF line breaks.
				foreach (string str2 in strArray)
				{
					if (strArray[num2].Contains("\r"))
					{
						strArray[num2] =Convert.ToString(strArray[num2].Replace("\r", ""));
					}
					num2++;
				}
				num2 = 0;
				foreach (string str3 in strArray)
				{
					try
					{
						// Lines whose first field is empty, such as the piece after a final line
						// break, are skipped. Each other line is added as one DataRow built from
						// its tab-separated fields.
						strArray2 = strArray[num2].Split(new char[] {Microsoft.VisualBasic.Strings.ChrW(9)});
						if (strArray2[0] != "")
						{
							try
							{
								// The table holds at most 50 points. Reaching that, or a row that
								// cannot be added, stops the paste; rows added before it stay in
								// the table.
								if (InPutTabelData.Rows.Count >= 50)
								{
									MessageBox.Show("Max 50 points");
									return;
								}
								else
								{
									InPutTabelData.Rows.Add(strArray2);
								}
							}
							catch (Exception exception1)
							{
								
								MessageBox.Show("Invalid indata " + strArray2[0]);
								return;
							}
						}
					}
					catch (Exception exception2)
					{
					}
					num2++;
				}
				TabValue = "";
				int num4 = 0;
				string str5 = clipBoard;
				for (num4 = 0; num4 <= (str5.Length - 1); num4++)
				{
					char Character = str5[num4];
					if (Microsoft.VisualBasic.Strings.Asc(Character) >= 0x20)
					{
						continue;
					}
					if (Microsoft.VisualBasic.Strings.Asc(Character) == Microsoft.VisualBasic.Strings.Asc("\r"))
					{
						TabValue = TabValue + Character.ToString();
						continue;
					}
					TabValue = TabValue;
				}
			}
		}
		/// <summary>
		/// Inserts a "0","0" point into InPutTabelData one position after SelectedRows[0]. The
		/// 50-point limit is checked against the grid row count.
		/// </summary>
		private void ButtonInsertRow_Click(object sender, EventArgs e)
		{
			DataRow newrow = null;
			if (DataGridViewCustomTab.Rows.Count >= 50)
			{
				MessageBox.Show("Max 50 points");
				return;
			}
			if (DataGridViewCustomTab.SelectedRows.Count > 0)
			{
				newrow = InPutTabelData.NewRow();
				newrow[0] = "0";
				newrow[1] = "0";
				InPutTabelData.Rows.InsertAt(newrow, Convert.ToInt32(DataGridViewCustomTab.SelectedRows[0].Index + 1));
			}
			else
			{
				MessageBox.Show("No row is selected.");
			}

			// Row headers are renumbered in the same way as UpDateRowsNumber, and SavedTabel is
			// cleared even when no row was inserted.
			int Number = 0;
			try
			{
				foreach (DataGridViewRow Row in DataGridViewCustomTab.Rows)
				{
					DataGridViewCustomTab.Rows[Number].HeaderCell.Value = System.Convert.ToString(1 + Number);
					Number++;
				}
			}
			catch (Exception ex)
			{
			}
			SavedTabel = false;
		}
		
		/// <summary>
		/// Copies the selected cells to the clipboard through CopyRows.
		/// </summary>
		private void ButtonCopy_Click(object sender, EventArgs e)
		{
			CopyRows();
		}
		
		/// <summary>
		/// Pastes through pasterows, then renumbers every row header from 1.
		/// </summary>
		private void ButtonPaste_Click(object sender, EventArgs e)
		{
			pasterows();
			//  set number
			int Number = 0;
			foreach (DataGridViewRow Row in DataGridViewCustomTab.Rows)
			{
				DataGridViewCustomTab.Rows[Number].HeaderCell.Value = System.Convert.ToString(1 + Number);
				Number++;
			}
		}
		

		/// <summary>
		/// Restarts timerValidate so the table is checked again after the removal.
		/// </summary>
		private void ButtonRemoveRow_Click(object sender, EventArgs e)
		{
			timerValidate.Start();
			int Number;
			if (DataGridViewCustomTab.SelectedRows.Count > 0)
			{
				// Removing rows shrinks SelectedRows, so counting down keeps i inside the
				// collection. A row that cannot be removed is skipped without a message.
				for (int i = DataGridViewCustomTab.SelectedRows.Count - 1; i >= 0; i--)
				{
					try
					{
						DataGridViewCustomTab.Rows.RemoveAt(DataGridViewCustomTab.SelectedRows[i].Index);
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

			// set number after removing row
			Number = 0;
			foreach (DataGridViewRow Row in DataGridViewCustomTab.Rows)
			{
				DataGridViewCustomTab.Rows[Number].HeaderCell.Value = System.Convert.ToString(1 + Number);
				Number++;
			}
			SavedTabel = false;
		}
		
		/// <summary>
		/// Restarts timerValidate, which TabLinearization_Enter stopped.
		/// </summary>
		private void TabLinearization_Leave(object sender, EventArgs e)
		{
			timerValidate.Start();
		}
		
		/// <summary>
		/// Checking this sets the input column header to resistance; TabLinearization_Enter checks
		/// it for the resistance sensor types.
		/// </summary>
		private void RadioButtonResistance_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonResistance.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "Resistance (ohm)";
			}
		}
		
		/// <summary>
		/// Checking this sets the input column header to mV; TabLinearization_Enter checks it for
		/// types 129 and 130.
		/// </summary>
		private void RadioButtonVoltage_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonVoltage.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "mV";
			}
		}

		/// <summary>
		/// Checking this sets the input column header to mV as well; TabLinearization_Enter checks
		/// it for type 208.
		/// </summary>
		private void RadioButtonTC_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonTC.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "mV";
			}
		}
		
		/// <summary>
		/// Checking this sets the input column header to percent; TabLinearization_Enter checks it
		/// for type 83.
		/// </summary>
		private void radioButtonPercent_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonPercent.Checked)
			{
				DataGridViewCustomTab.Columns[0].HeaderText = "Percent %";
			}
		}
		
		/// <summary>
		/// Picking a unit names the output column and both range labels after it. The HART class is
		/// looked up from the unit Id, the code is set to that Id, and the table is marked unsaved.
		/// A cleared selection (-1) changes nothing.
		/// </summary>
		private void ComboOtherUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ComboOtherUnit.SelectedIndex >= 0)
			{
				Unit Otherunit = new Unit();
				Otherunit = (Unit) ComboOtherUnit.SelectedItem;
				DataGridViewCustomTab.Columns[1].HeaderText = Otherunit.Name;
				labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
				labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
				HartSensorClass = (byte) ModuleC220Globals.UnitClass(Otherunit.Id);
				HartSensorCode = (byte) Otherunit.Id;
				SavedTabel = false;
			}
		}
	}
}
