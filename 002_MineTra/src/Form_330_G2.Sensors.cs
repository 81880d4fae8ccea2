/*
 * Drives the 330 G2 transmitter form's sensor setup, password change and custom linearisation
 * table. Choosing a sensor hides the optional controls, re-shows those that sensor group needs,
 * then derives SensorType, its HART unit code and class, and its range limits before redrawing the
 * connection chart and temperature values. The password change connects, sends one write command,
 * polls for the reply and always disconnects afterwards. The linearisation tab sets raw and
 * displayed HART codes from SensorType and edits a table of at most 50 points. SavedTabel,
 * Temperature, FormTabel and the HART fields are shared by these handlers.
 */
namespace MineTra
{
    using MineTra._330;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO.Ports;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    public partial class Form_330_G2 : FormTransmitter
    {
        /// <summary>
        /// The switch's own HART code and class assignments are replaced by the UnitCode/UnitClass
        /// lookup after it, so only the HartRaw values set in cases 21 and 22 survive. A selection
        /// outside 0 to 23, such as -1 after the list is cleared, only shows a message, and the
        /// sensor computation still runs.
        /// </summary>
        private void comboBoxSensors_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
        {
            int index = 0;

            // Any sensor change marks the custom table as unsaved, even if the same index is
            // picked again.
            SavedTabel = false;

            // Every optional control is reset to a known baseline first, so controls shown for the
            // previous sensor disappear unless a case below shows them again.
            buttonEditTabel.Visible = false;
            labelMinimumLoadPot.Visible = false;
            labelPtXZeroRes.Visible = false;
            labelPtXZero.Visible = false;
            groupBoxVanDusen.Visible = false;
            checkBoxEngineering.Visible = true;

            // PTxSwitch returns to 0 here, and only index 5 sets it back to 1.
            PTxSwitch = 0;

            var cb = (ComboBox) sender;
            index = cb.SelectedIndex;

            switch (index) {
                // These indices share the connection combo. The cable-resistance input is shown
                // only for connection index 0.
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


                    if (comboBoxConnection.SelectedIndex == 0) {
                        labelCableResistance.Visible = true;
                        textBoxCableResistance.Visible = true;
                    } else if (comboBoxConnection.SelectedIndex == 1) {
                        labelCableResistance.Visible = false;
                        textBoxCableResistance.Visible = false;
                    } else if (comboBoxConnection.SelectedIndex == 2) {
                        labelCableResistance.Visible = false;
                        textBoxCableResistance.Visible = false;
                    } else if (comboBoxConnection.SelectedIndex == -1) {
                        labelCableResistance.Visible = false;
                        textBoxCableResistance.Visible = false;
                        comboBoxConnection.SelectedIndex = 1;
                    } else {
                        labelCableResistance.Visible = false;
                        textBoxCableResistance.Visible = false;
                    }
                    labelConnection.Visible = true;
                    comboBoxConnection.Visible = true;

                    // Only index 5 shows the resistance input and the zero-degree resistance
                    // captions, and sets PTxSwitch to 1.
                    if (index == 5) {
                        //PT100
                        labelResistance.Visible = true;
                        textBoxResistance.Visible = true;


                        TemperatureUnit tem = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                        // The TemperatureUnit built from the saved unit setting is passed as the
                        // format provider for the 0 °C argument of the ResistanceAtZero text.
                        labelPtXZero.Text = labelPtXZero.Text = string.Format(tem, My.Resources.Resources.ResistanceAtZero, new AbsoluteTemperature(0, TemperatureUnit.C));
                        labelPtXZero.Visible = true;
                        labelPtXZeroRes.Visible = true;
                        PTxSwitch = 1;
                    } else {
                        labelResistance.Visible = false;
                        textBoxResistance.Visible = false;
                    }

                    GroupCJC.Visible = false;

                    // Indices 7 and 20 offer linearisation, disable the error-correction choice
                    // and hide the sensor-short group. The other indices in this group re-enable
                    // error correction.
                    if (index == 7) {
                        checkBoxLinearize.Visible = true;
                        GroupBoxErrorCorrectionType.Enabled = false;
                        groupBoxSensorShort.Visible = false;
                    } else {
                        GroupBoxErrorCorrectionType.Enabled = true;
                    }

                    if (index == 20) {
                        checkBoxLinearize.Visible = true;
                        GroupBoxErrorCorrectionType.Enabled = false;
                        groupBoxSensorShort.Visible = false;
                    }
                    break;
                // This group has no connection or cable inputs. It shows the CJC group on top of
                // overlapping controls, together with the PlintTemp input.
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

                // Index 19 offers linearisation but shows no connection, CJC or PlintTemp
                // controls, and error correction is disabled.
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

                // Index 8 matches index 19 and also shows the minimum-load label. Its HART class
                // and code are overwritten by the lookup after the switch.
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

                // Index 22 shows the Van Dusen coefficient group on top, and the cable-resistance
                // input appears only for connection index 0. The raw HART class and code set here
                // stay, because only the non-raw pair is recomputed below.
                case 22:
                    if (comboBoxConnection.SelectedIndex == 0) {
                        labelCableResistance.Visible = true;
                        textBoxCableResistance.Visible = true;
                    }
                    else {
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
                    HartSensorCode = 36;
                    HartRawSensorClass = 0x53;
                    HartRawSensorCode = 36;
                    break;
                // Index 21 forces linearisation on and locks it by unchecking Enabled. It also
                // hides and unchecks the engineering option and hides the other-unit combo, so the
                // output stays a temperature.
                case 21:
                    checkBoxLinearize.Visible = true;
                    checkBoxLinearize.Checked = true;
                    checkBoxLinearize.Enabled = false;
                    groupBoxSensorShort.Visible = false;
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
                    HartSensorClass = 83;
                    HartSensorCode = 36;
                    HartRawSensorClass = 83;
                    HartRawSensorCode = 36;
                    break;
                // Index 23 keeps only the PlintTemp input. It has no linearisation, connection or
                // CJC controls, and error correction is disabled.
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




                default:
                    MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
                    break;
            }

            var text = cb.Text;
            text = comboBoxConnection.Text;
            // This parameterless Sensor is used only to turn the combo index and the connection
            // index into a sensor number.
            _330.Sensor _sen = new _330.Sensor();
            SensorType = _sen.SensorNumberFromCombobox_530(index, comboBoxConnection.SelectedIndex);

            // The code comes from the sensor type and the saved temperature unit, and the class is
            // looked up from that code, in that order.
            HartSensorCode = (byte) ModuleC220Globals.UnitCode(SensorType, global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            HartSensorClass = (byte)ModuleC220Globals.UnitClass(HartSensorCode);

            // This keeps the form's SensorType and the shared FormTransmitter.SensorType equal.
            FormTransmitter.SensorType = SensorType;

            // The Sensor built from the type supplies the limits, each divided by 1000. For
            // example, a MaxUpper of 850000 becomes a rangeMaxUpper of 850, and a Spann of 10000
            // becomes a MinSpann of 10.
            _sen = new _330.Sensor(SensorType, true);
            rangeMaxUpper = _sen.MaxUpper / (decimal) 1000;
            rangeMinLower = _sen.MaxLower / (decimal) 1000;
            MinSpann = _sen.Spann / (decimal)1000;

            Temperature = _sen.Temperature;

            // The stored sensor is what buttonEditTabel_Click compares with a chosen table's
            // number.
            FormTransmitter.MyCompleteSensor = _sen;
            // The refreshes come last so they read the SensorType, limits and Temperature set
            // above.
            Update_ConnectionChart();
            UpdateTemperatureValues();
        }

        private void checkBoxSensorShort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void checkBoxSensorBreak_CheckedChanged(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The fixed CJC value box can be edited only while RadioFixed is checked.
        /// </summary>
        private void RadioFixed_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (RadioFixed.Checked) {
                TextFixedCJC.Enabled = true;
            } else {
                TextFixedCJC.Enabled = false;
            }
        }

        /// <summary>
        /// Each tick lowers Delay by one, stopping at zero. buttonSaveNewPassword_Click sets Delay
        /// to 15 and uses its reaching zero as the connection timeout.
        /// </summary>
        private void timerAnswer_Tick(System.Object sender, System.EventArgs e)
        {
            if (Delay > 0) {
                Delay -= 1;
            }
        }

        private void tabPageSensors_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// When UnLockStatus is 1 or 2, unchecking is undone: the box is rechecked, and if
        /// change-password was on it is switched off and its inputs disabled. When unlocked, the
        /// box enables or disables the password field. If the password text is "0000", it also
        /// turns change-password on or off.
        /// </summary>
        private void checkBoxPassword_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((FormTransmitter.UnLockStatus == 1 || FormTransmitter.UnLockStatus == 2)) {
                //Locked 

                if (checkBoxPassword.Checked) {
                    textBoxPassword.Enabled = true;
                }
                else {
                    textBoxPassword.Enabled = true;
                    checkBoxPassword.Checked = true;
                    if (checkBoxChangePassword.Checked) {
                        checkBoxChangePassword.Checked = false;
                        textBoxNewPassword.Enabled = false;
                        textBoxNewPassword_2.Enabled = false;
                        textBoxPassword.Enabled = false;
                        buttonSaveNewPassword.Enabled = false;
                    }
                }
            }
            else {

                if (checkBoxPassword.Checked) {
                    textBoxPassword.Enabled = true;

                    if (textBoxPassword.Text == "0000") {
                        checkBoxChangePassword.Checked = true;
                    }
                }
                else {
                    textBoxPassword.Enabled = false;
                    if (textBoxPassword.Text == "0000") {
                        checkBoxChangePassword.Checked = false;
                    }
                }


            }




        }

        /// <summary>
        /// The two new-password boxes and the save button are always enabled or disabled together.
        /// Unchecking while UnLockStatus is 1 also clears checkBoxPassword.
        /// </summary>
        private void checkBoxChangePassword_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (checkBoxChangePassword.Checked) {
                textBoxNewPassword.Enabled = true;
                textBoxNewPassword_2.Enabled = true;
                textBoxPassword.Enabled = true;
                buttonSaveNewPassword.Enabled = true;
            }
            else {
                textBoxNewPassword.Enabled = false;
                textBoxNewPassword_2.Enabled = false;
                buttonSaveNewPassword.Enabled = false;

                if (FormTransmitter.UnLockStatus == 1) {
                    checkBoxPassword.Checked = false;
                }


            }
        }

        /// <summary>
        /// The steps are: check that both new entries match, connect, send one write-password
        /// command, wait for the reply, check it with CheckAnswer, then adopt the new password
        /// locally. Each path after the connect attempt ends in DisconnectTransmitter.
        /// </summary>
        private void buttonSaveNewPassword_Click(System.Object sender, System.EventArgs e)
        {
            string _failstr = "";
            string _answerstr = "";

            // The match check runs before any communication, so a mismatch never reaches the
            // device.
            if (textBoxNewPassword.Text != textBoxNewPassword_2.Text) {
                MessageBox.Show("Passwords do not match");
                return;
            }


            // Delay is set before timerAnswer starts, because the wait loop below treats zero as a
            // timeout.
            Delay = 15;
            FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
            timerAnswer.Enabled = true;

            // Application.DoEvents lets timerAnswer tick during the wait. When Delay hits 0,
            // writing "Error" ends the loop, and the Delay check after the loop then skips the
            // write.
            while ((Module1.ConnectedDeviceText == "")) {
                Application.DoEvents();
                if (Delay == 0) {
                    Module1.ConnectedDeviceText = "Error";
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    DisconnectTransmitter();

                }
            }
            timerAnswer.Enabled = false;

            // The write happens only if the connection finished before the 15-tick countdown ran
            // out.
            if ((Delay != 0)) {
                // The answer is cleared first so the poll below sees only the reply to this
                // command.
                FormCommunication.AnswerFrom_9600_Port = "";
                var SendText = textBoxPassword.Text;
                string NewPasword = textBoxNewPassword.Text;

                // The command carries the current password from textBoxPassword and the new one,
                // and is sent on the 9600 port.
                string output = FormTransmitter.BuildWriteNewPasswordCommand_07("00", SendText, NewPasword, true);
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(output, false);

                // The loop polls up to 20 times with 100 ms sleeps, about two seconds in all, and
                // pumps messages in between so the reply can be stored.
                int cnt = 20;
                while ((FormCommunication.AnswerFrom_9600_Port == "") & (cnt != 0)) {
                    cnt--;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }//while

                // cnt reaches 0 only when no reply arrived within the 20 polls.
                if (cnt == 0) {
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    DisconnectTransmitter();
                    return;
                }

                // On a false result, the _failstr that CheckAnswer was given by ref is shown, and
                // the method returns before the local password changes.
                if (FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref _failstr, ref _answerstr) == false)
                {
                    MessageBox.Show(_failstr);
                    DisconnectTransmitter();
                    return;
                }


                // The new password is adopted in the box and in Module1.Password only after the
                // device has accepted it.
                textBoxPassword.Text = textBoxNewPassword.Text;

                // Focusing the box and selecting zero characters at TextLength puts the caret
                // after the new password.
                textBoxPassword.Focus();
                textBoxPassword.Select(textBoxPassword.TextLength, 0);

                textBoxPassword.Update();
                Module1.Password = textBoxPassword.Text;
                textBoxNewPassword.Text = "";
                textBoxNewPassword_2.Text = "";
                checkBoxChangePassword.Checked = false;

                DisconnectTransmitter();

            }


        }

        /// <summary>
        /// Module1.ReadHistory always mirrors this checkbox.
        /// </summary>
        private void checkBoxReadPrevious_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (checkBoxReadPrevious.Checked) {
                Module1.ReadHistory = true;
            }
            else {
                Module1.ReadHistory = false;
            }
        }

        /// <summary>
        /// DialogTabel gets the transmitter reference and the connection combo text. On OK, the
        /// completed table becomes FormTabel and supplies Temperature and both range limits,
        /// divided by 1000 as for sensors, while MinSpann is set to 0.
        /// </summary>
        private void buttonEditTabel_Click(object sender, EventArgs e)
        {
            var sensorname = comboBoxConnection.Text;
            var _instForm = new DialogTabel(ref FormTransmitter, ref sensorname);

            if (_instForm.ShowDialog() == DialogResult.OK)
            {
                var _CustomTabField = FormTransmitter.MyCompleteTabel;
                FormTabel = FormTransmitter.MyCompleteTabel;
                Temperature = false;
                if (_CustomTabField.IsTemperature)
                {
                    Temperature = true;
                }


                rangeMaxUpper = _CustomTabField.MaxUpper / (decimal) 1000;
                rangeMinLower = _CustomTabField.MaxLower / (decimal) 1000;
                MinSpann = 0;

                // When the table's number differs from the current sensor's, the sensors combo is
                // switched by text to the name of the sensor built from that number.
                if (FormTransmitter.MyCompleteSensor.SensorNumber != _CustomTabField.TabelNumber)
                {
                    var _sen = new _330.Sensor((byte) _CustomTabField.TabelNumber, true);
                    comboBoxSensors.Text = _sen.ComboBoxName;
                }

                // Temperature values are recalculated after the new limits and Temperature are in
                // place.
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// Choosing the external source redraws the connection chart.
        /// </summary>
        private void RadioExternal_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Update_ConnectionChart();
        }

        /// <summary>
        /// Choosing the internal source also redraws the connection chart.
        /// </summary>
        private void RadioInternal_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            Update_ConnectionChart();
        }

        /// <summary>
        /// CheckBoxErrorCorrection is kept as the inverse of the Off radio, so it is checked
        /// whenever any other correction option is chosen.
        /// </summary>
        private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (RadioButtonSensorErrorCorrectionOff.Checked) {
                CheckBoxErrorCorrection.Checked = false;
            }
            else {
                CheckBoxErrorCorrection.Checked = true;
            }
        }

        /// <summary>
        /// TextBoxHART can be edited only while fixed-current mode is checked.
        /// </summary>
        private void CheckBoxFixedCurrentMood_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (CheckBoxFixedCurrentMode.Checked) {
                TextBoxHART.Enabled = true;
            }
            else {
                TextBoxHART.Enabled = false;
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

        /// <summary>
        /// float.Parse uses the current culture, so the decimal separator follows system settings.
        /// Empty or non-numeric text throws, which leaves CVD_R0 at its previous value and sets an
        /// error mark on the box. A good parse clears the mark.
        /// </summary>
        private void textBoxCVD_R0_Validated(System.Object sender, System.EventArgs e)
        {
            try {
                CVD_R0 = float.Parse(textBox_Dusen_R0.Text);
                ClearError(textBox_Dusen_R0);
            }
            catch (Exception) {
                SetError(textBox_Dusen_R0, My.Resources.Resources.MustBeNumeric);
            }
        }
        private void textBox_Dusen_R0_Validating(System.Object sender,
            System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Coefficient A follows the same parse-or-mark pattern as R0: CVD_A changes only on a
        /// successful parse.
        /// </summary>
        private void textBoxCVD_A_Validated(System.Object sender, System.EventArgs e)
        {
            try {
                CVD_A = float.Parse(textBox_Dusen_A.Text);
                ClearError(textBox_Dusen_A);
            }
            catch (Exception) {
                SetError(textBox_Dusen_A, My.Resources.Resources.MustBeNumeric);

            }
        }

        /// <summary>
        /// Coefficient B follows the same pattern: a failed parse keeps the old CVD_B and marks the
        /// box.
        /// </summary>
        private void textBoxCVD_B_Validated(System.Object sender, System.EventArgs e)
        {
            try {
                CVD_B = float.Parse(textBox_Dusen_B.Text);
                ClearError(textBox_Dusen_B);
            }
            catch (Exception) {
                SetError(textBox_Dusen_B, My.Resources.Resources.MustBeNumeric);

            }
        }

        /// <summary>
        /// Coefficient C follows the same pattern: a failed parse keeps the old CVD_C and marks the
        /// box.
        /// </summary>
        private void textBoxCVD_C_Validated(System.Object sender, System.EventArgs e)
        {
            try {
                CVD_C = float.Parse(textBox_Dusen_C.Text);
                ClearError(textBox_Dusen_C);
            }
            catch (Exception) {
                SetError(textBox_Dusen_C, My.Resources.Resources.MustBeNumeric);

            }
        }

        /// <summary>
        /// The page is removed before it is inserted, so it never appears twice and always lands at
        /// position 1, right after the first tab. CustomSwitch follows the checkbox, and
        /// temperature values are recalculated for either state.
        /// </summary>
        private void checkBoxLinearize_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (checkBoxLinearize.Checked) {
                TabControl.TabPages.Remove(TabLinearization);
                TabControl.TabPages.Insert(1, TabLinearization);
                CustomSwitch = 1;

            }
            else {
                TabControl.TabPages.Remove(TabLinearization);
                CustomSwitch = 0;
            }

            UpdateTemperatureValues();
        }

        private void TabLinearization_Click(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// timerValidate is stopped while the tab is open, and TabLinearization_Leave restarts it.
        /// Per SensorType, the raw and displayed HART code and class are chosen and one input-type
        /// radio is checked. A SensorType with no case keeps the current HART values and leaves
        /// those three radios cleared.
        /// </summary>
        private void TabLinearization_Enter(System.Object sender, System.EventArgs e)
        {
            timerValidate.Stop();
            var tabname = TabControl.SelectedTab.Name;
            var tabtext = TabControl.SelectedTab.Text;

            var selectedtabpage = TabControl.SelectedTab;
            var RefrencePage = TabControl.TabPages["TabLinearization"];

            //Turn off all
            RadioButtonResistance.Checked = false;
            RadioButtonVoltage.Checked = false;
            radioButtonPercent.Checked = false;

            
            switch(SensorType)
            {
                // These resistance sensor numbers use 37 and 85 as both the raw and the displayed
                // code and class. In engineering mode a unit picked from ComboOtherUnit replaces
                // the displayed pair. Otherwise a temperature code is used.
                case 2:
                case 3:
                case 4:
                case 202:
                case 203:
                case 204:
                    HartRawSensorCode = 37;
                    HartRawSensorClass = 85;

                    HartSensorCode = 37;
                    HartSensorClass = 85;


                    if (checkBoxEngineering.Checked)
                    {
                        Temperature = false;
                        // Until a unit is picked the Ohm code and class above stay; picking one sets
                        // them (ComboOtherUnit_SelectedIndexChanged), saving the table sets its unit.
                        if (ComboOtherUnit.SelectedIndex >= 0)
                        {
                            var _unit = (Unit)ComboOtherUnit.SelectedItem;

                            FormTabel.UnitName = _unit.Name;
                            FormTabel.UnitNumber = _unit.Id;
                            FormTabel.UnitClass = ModuleC220Globals.UnitClass(_unit.Id);
                            HartSensorCode = (byte)_unit.Id;
                            HartSensorClass = (byte)FormTabel.UnitClass;
                        }

                    }
                    else
                    {
                        TemperatureUnit _tum = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                        // The saved unit maps °C to 32, °F to 33 and K to 35. Any other string
                        // shows a message and leaves HartSensorCode at 37, while the class still
                        // becomes 64.
                        switch (Properties.Settings.Default.CurrentTemperatureUnit)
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
                        HartSensorClass = 64;
                        // Only this temperature branch also writes the unit name and number into
                        // FormTabel.
                        FormTabel.UnitName = Properties.Settings.Default.CurrentTemperatureUnit;
                        FormTabel.UnitNumber = HartSensorCode;

                    }
                    RadioButtonResistance.Checked = true;
                    break;

                // With engineering checked, the displayed pair equals the raw pot pair 81 and 57.
                // Otherwise the temperature mapping applies. The percent radio is selected.
                case 83:
                    HartRawSensorCode = 57; // Raw pot
                    HartRawSensorClass = 81;

                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 81;
                        HartSensorCode = 57;
                    }
                    else
                    {
                        TemperatureUnit _tum = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (Properties.Settings.Default.CurrentTemperatureUnit)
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
                        HartSensorClass = 64;
                    }
                    radioButtonPercent.Checked = true;
                    break;
                // Raw values are 83 and 36. Engineering mode shows that same pair, and otherwise
                // the temperature mapping applies. The voltage radio is selected.
                case 129:
                    HartRawSensorCode = 36;
                    HartRawSensorClass = 83;

                    //When mV is raw signal
                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 83;
                        HartSensorCode = 36;
                    }
                    else
                    {
                        TemperatureUnit _tum = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (Properties.Settings.Default.CurrentTemperatureUnit)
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
                        HartSensorClass = 64;
                    }
                    RadioButtonVoltage.Checked = true;
                    break;
                // Raw values are 83 and 58, and engineering mode shows the same pair. The voltage
                // radio is selected here too.
                case 130:
                    HartRawSensorCode = 58;
                    HartRawSensorClass = 83;

                    if (checkBoxEngineering.Checked)
                    {
                        HartSensorClass = 83;
                        HartSensorCode = 58;
                    }
                    else
                    {
                        TemperatureUnit _tum = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                        switch (Properties.Settings.Default.CurrentTemperatureUnit)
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
                        HartSensorClass = 64;
                    }
                    RadioButtonVoltage.Checked = true;
                    break;

                // Only the displayed pair is set here, so the raw code and class keep whatever
                // value they held before entering the tab. The TC radio is selected.
                case 208:
                            //When mV is raw signal
                            if (checkBoxEngineering.Checked)
                            {
                                HartSensorClass = 83;
                                HartSensorCode = 36;
                            }
                            else
                            {
                                TemperatureUnit _tum = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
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
                                HartSensorClass = 64;
                            }
                            RadioButtonTC.Checked = true;
                            break;
            }
            
            // The validation timer's handler runs once immediately, with nulls because there is no
            // timer event.
            timerValidateCustomTabel_Tick(null, null);

            //Set Units textboxes
            this.labelCustomLowerUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
            this.labelCustomUpperUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;

            //Set Custom Range values
            this.textBoxCustomLowerRange.Text = this.TextBoxLowerRange.Text;
            // Both custom range boxes start from the main range boxes' current text.
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;


        }

        /// <summary>
        /// The custom-table validation timer runs only while the linearisation tab is selected.
        /// When that page has been removed, the key lookup returns null and the timer stays off.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            var tabname = TabControl.SelectedTab.Name;
            var tabtext = TabControl.SelectedTab.Text;

            if (TabControl.SelectedTab == TabControl.TabPages["TabLinearization"])
            {
                timerValidateCustomTabel.Enabled = true;
            }
            else
            {
                timerValidateCustomTabel.Enabled = false;
            }
        }

        /// <summary>
        /// The row headers are renumbered after every addition, including rows added by paste or
        /// insert.
        /// </summary>
        private void DataGridView1_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            UpdatingRowNumber = true;

            UpDateRowsNumber();
            UpdatingRowNumber = false;
        }

        /// <summary>
        /// Each row header shows its 1-based position: three rows get "1", "2" and "3". An
        /// exception is swallowed, which stops the numbering partway without any message.
        /// </summary>
        private void UpDateRowsNumber()
        {
            int v = 0;

            try
            {
                foreach (DataGridViewRow row in DataGridViewCustomTab.Rows)
                {
                    DataGridViewCustomTab.Rows[v].HeaderCell.Value = (1 + v).ToString();
                    v += 1;
                }
            }
            catch (System.Exception)
            {
            }

        }

        private void DataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Every grid conversion failure shows the same message.
        /// </summary>
        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Non-numerical value in the table");
        }

        /// <summary>
        /// The selected cells' clipboard content goes to the clipboard. With no selection, the
        /// clipboard is left unchanged.
        /// </summary>
        private void CopyRows()
        {
            if (DataGridViewCustomTab.SelectedCells.Count > 0)
            {
                var _ind = DataGridViewCustomTab.SelectedCells[0];
                System.Windows.Forms.Clipboard.SetDataObject(DataGridViewCustomTab.GetClipboardContent());
            }
        }

        /// <summary>
        /// The clipboard text is split into lines on '\n', and each line into columns on tab. A
        /// line is added only when its first column is non-empty. For example, two spreadsheet rows
        /// ending in a newline give three pieces, and the empty last one is skipped.
        /// </summary>
        private void pasterows()
        {
            if (Clipboard.ContainsText())
            {
                string clpb;
                string[] rowlist;
                string[] acolumn;
                int cnt = 0;

                clpb = System.Convert.ToString(Clipboard.GetText().First());
                clpb = Clipboard.GetText();

                rowlist = clpb.Split('\n');

                // The two-pair minimum applies only to an empty table. If rows already exist, even
                // a single pasted line is accepted.
                if ((rowlist.Length <= 2) & (InPutTabelData.Rows.Count < 1))
                {
                    MessageBox.Show("There must be at least 2 data pairs");
                    return;
                }

                cnt = 0;
                foreach (string s in rowlist)
                {
                    // Removing '\r' keeps CRLF line ends from leaving a carriage return in the
                    // last column.
                    if (rowlist[cnt].Contains("\r"))
                    {
                        rowlist[cnt] = System.Convert.ToString(rowlist[cnt].Replace("\r", ""));
                    }

                    cnt += 1;
                }

                cnt = 0;
                foreach (string s in rowlist)
                {
                    try
                    {
                        acolumn = rowlist[cnt].Split((char)9);

                        if (acolumn[0] != "")
                        {
                            try
                            {
                                // The 50-row cap is checked before each add. Hitting it stops the
                                // paste and keeps the rows already added.
                                if (InPutTabelData.Rows.Count >= 50)
                                {
                                    MessageBox.Show("Max 50 points");
                                    return;
                                }
                                // A line the table rejects, such as one with more columns than the
                                // table has, ends the paste with a message. Lines added before it
                                // stay.
                                InPutTabelData.Rows.Add(acolumn);
                            }
                            catch (System.Exception)
                            {
                                MessageBox.Show("Invalid indata " + acolumn[0]);
                                return;
                            }
                        }

                    }
                    catch (System.Exception)
                    {
                    }
                    cnt += 1;
                }
            }
        }

        /// <summary>
        /// The new row has "0" in both columns and goes into InPutTabelData just after the selected
        /// row. For example, with the row at index 2 selected, it is inserted at index 3. The
        /// headers are renumbered and the table marked unsaved even when nothing was inserted.
        /// </summary>
        private void ButtonInsertRow_Click(object sender, EventArgs e)
        {
            DataRow rowtoinsert = null;

            // The 50-point limit is checked against the grid's row count before anything is added.
            if (DataGridViewCustomTab.Rows.Count >= 50)
            {
                MessageBox.Show("Max 50 points");
                return;
            }

            if (DataGridViewCustomTab.SelectedRows.Count > 0)
            {
                rowtoinsert = InPutTabelData.NewRow();
                rowtoinsert[0] = "0";
                rowtoinsert[1] = "0";
                InPutTabelData.Rows.InsertAt(rowtoinsert, Convert.ToInt32((DataGridViewCustomTab.SelectedRows[0].Index + 1)));
            }
            else
            {
                MessageBox.Show("No row is selected.");
            }

            int v = 0;

            try
            {
                foreach (DataGridViewRow row in DataGridViewCustomTab.Rows)
                {
                    DataGridViewCustomTab.Rows[v].HeaderCell.Value = (1 + v).ToString();
                    v += 1;
                }
            }
            catch (System.Exception)
            {
            }
            SavedTabel = false;
        }

        private void ButtonCopy_Click(object sender, System.EventArgs e)
        {
            CopyRows();
        }

        /// <summary>
        /// After pasting, every row header is renumbered, so pasted rows continue the numbering.
        /// </summary>
        private void ButtonPaste_Click(object sender, System.EventArgs e)
        {
            pasterows();
            int v = 0;

            foreach (DataGridViewRow row in DataGridViewCustomTab.Rows)
            {
                DataGridViewCustomTab.Rows[v].HeaderCell.Value = (1 + v).ToString();
                v += 1;
            }
        }

        /// <summary>
        /// The selected rows are removed from the last selected entry down to the first, so index i
        /// stays valid as SelectedRows shrinks. A row that cannot be removed, such as the grid's
        /// new-row placeholder, is skipped. The headers are renumbered afterwards and the table
        /// marked unsaved.
        /// </summary>
        private void ButtonRemoveRow_Click(object sender, System.EventArgs e)
        {
            timerValidate.Start();

            if (DataGridViewCustomTab.SelectedRows.Count >0)
            {
                for (int i = DataGridViewCustomTab.SelectedRows.Count - 1; i >= 0; i += -1)
                {
                    try
                    {
                        DataGridViewCustomTab.Rows.RemoveAt(DataGridViewCustomTab.SelectedRows[i].Index);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                MessageBox.Show("No rows to remove");
            }

            int v = 0;

            foreach (DataGridViewRow row in DataGridViewCustomTab.Rows)
            {
                DataGridViewCustomTab.Rows[v].HeaderCell.Value = (1 + v).ToString();
                v += 1;
            }
            SavedTabel = false;
        }

        /// <summary>
        /// timerValidate restarts here because entering the tab stopped it.
        /// </summary>
        private void TabLinearization_Leave(object sender, System.EventArgs e)
        {
            timerValidate.Start();
        }

        /// <summary>
        /// Only the radio that becomes checked writes the first column header, so the newly chosen
        /// input type always sets it. Resistance gives "Resistance (ohm)", voltage and TC give
        /// "mV", and percent gives "Percent %".
        /// </summary>
        private void RadioButtonResistance_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonResistance.Checked)
            {
                DataGridViewCustomTab.Columns[0].HeaderText = "Resistance (ohm)";
                return;
            }
        }

        private void RadioButtonVoltage_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonVoltage.Checked)
            {
                DataGridViewCustomTab.Columns[0].HeaderText = "mV";
                return;
            }
        }

        private void RadioButtonTC_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// A cleared selection (-1) does nothing. A picked unit names column 1 and both unit
        /// labels, and sets the displayed HART code to the unit's Id with the class looked up from
        /// that Id. Because the units change, the table is marked unsaved.
        /// </summary>
        private void ComboOtherUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (ComboOtherUnit.SelectedIndex >= 0)
            {

                Unit _unit = (Unit)ComboOtherUnit.SelectedItem;
                DataGridViewCustomTab.Columns[1].HeaderText = _unit.Name;
                this.labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
                this.labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;

                HartSensorClass = (byte)ModuleC220Globals.UnitClass(_unit.Id);
                HartSensorCode = (byte)_unit.Id;
                SavedTabel = false;
            }
        }
    }
}
