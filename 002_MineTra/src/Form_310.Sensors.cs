/*
 * Configures sensor input on Form_310. Picking a sensor shows or hides the connection, resistance,
 * GroupCJC, Van Dusen and PlintTemp controls, then builds a MineTra._330.Sensor to set SensorType,
 * the HART unit code and class, the ranges and Temperature on this form and on FormTransmitter.
 * TabLinearization edits a user table in InPutTabelData through DataGridViewCustomTab; entering it
 * maps SensorType to raw and display HART codes, and row edits renumber the row headers. The
 * password handlers gate the password fields by UnLockStatus. On save they connect, send a write
 * command, poll for the answer and disconnect, while timerAnswer counts Delay down as the connect
 * timeout.
 */
namespace MineTra
{
    public partial class Form_310: MineTra.FormTransmitter
    {

        /// <summary>
        /// Reconfigures the sensor page for the chosen sensor. It first resets shared controls and
        /// flags, then a switch on the sensor index shows or hides the groups each input kind
        /// needs. After the switch it builds the sensor from the index and the connection choice to
        /// set SensorType, the HART code and class, the ranges and Temperature. sender must be a
        /// ComboBox, because it is cast on entry.
        /// </summary>
        private void comboBoxSensors_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
        {
            int index = 0;
            // Any sensor change makes the stored table count as unsaved.
            SavedTabel = false;
            buttonEditTabel.Visible = false;
            labelMinimumLoadPot.Visible = false;
            labelPtXZeroRes.Visible = false;
            labelPtXZero.Visible = false;
            groupBoxVanDusen.Visible = false;
            checkBoxEngineering.Visible = true;
            // PTxSwitch stays 0 unless the Pt100-Pt5000 branch below sets it to 1.
            PTxSwitch = 0;
            MineTra._330.Sensor MyLocalSensor;
            System.Windows.Forms.ComboBox MyCombo = (System.Windows.Forms.ComboBox)sender;
            string S = null;
            // If the box was checked, unchecking it runs checkBoxLinearize_CheckedChanged, which
            // removes TabLinearization and sets CustomSwitch to 0 before the new sensor is set up;
            // case 21 checks it again.
            checkBoxLinearize.Checked = false;
            // The switch reads SelectedSensor330Index rather than the sender's own index, and the
            // same value later feeds SensorNumberFromCombobox_530.
            index = SelectedSensor330Index;

            switch (index)
            {
                // Voltage, current, Pt, Ni and resistance inputs share one layout: the connection
                // choice and sensor-short group are visible, and GroupCJC and the PlintTemp fields
                // are hidden. Cases 5, 7 and 20 then adjust it.
                case 0: // 0-150mV
                case 1: // 0-1V
                case 2: // 0-2V
                case 3: // 0-10V
                case 4: // 4-20mA
                case 5: // Pt100-Pt5000
                case 6: // Ni100Ni500                          
                case 7: // Ohm
                case 20: // Resistance Two-Wire
                {
                    checkBoxSensorShort.Visible = false;
                    checkBoxLinearize.Visible = false;
                    checkBoxLinearize.Enabled = true;
                    checkBoxLinearize.Checked = false;
                    groupBoxSensorShort.Visible = true;
                    labelPlintTemp.Visible = false;
                    labelPlintTempUnit.Visible = false;
                    textBoxPlintTemp.Visible = false;

                    // Only a 2-wire connection shows the cable-resistance entry; 3-wire, 4-wire
                    // and any other index hide it.
                    if (comboBoxConnection.SelectedIndex == 0) // 2-wired
                    {
                        labelCableResistance.Visible = true;
                        textBoxCableResistance.Visible = true;
                    }
                    else if (comboBoxConnection.SelectedIndex == 1) // 3-wired
                    {
                        labelCableResistance.Visible = false;
                        textBoxCableResistance.Visible = false;
                    }
                    else if (comboBoxConnection.SelectedIndex == 2) // 4-wired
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

                    // For Pt100-Pt5000 the nominal resistance entry is shown. labelPtXZero gets
                    // the ResistanceAtZero text, formatted with a zero-degree Celsius
                    // AbsoluteTemperature and using the current temperature unit as the
                    // IFormatProvider.
                    if (index == 5) // for pt100-pt5000
                    {
                        labelResistance.Visible = true;
                        textBoxResistance.Visible = true;
                        string MyTempDisplayFormat = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                        
                        TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MyTempDisplayFormat);
                        labelPtXZero.Text = labelPtXZero.Text = string.Format((System.IFormatProvider)MyLocalTempDisplayUnitFormat, MineTra.My.Resources.Resources.ResistanceAtZero, new MineTra.AbsoluteTemperature(new decimal(), TemperatureUnit.C));
                        labelPtXZero.Visible = true;
                        labelPtXZeroRes.Visible = true;
                        PTxSwitch = 1;
                    }
                    else
                    {
                        labelResistance.Visible = false;
                        textBoxResistance.Visible = false;
                    }
                    GroupCJC.Visible = false;

                    // A plain Ohm input disables the error-correction choice and hides the
                    // sensor-short group that the rest of this case group shows.
                    if (index == 7) // for resistance input
                    {
                        GroupBoxErrorCorrectionType.Enabled = false;
                        groupBoxSensorShort.Visible = false;
                    }
                    else
                    {
                        GroupBoxErrorCorrectionType.Enabled = true;
                    }

                    // The if/else above enables error correction for every index other than 7, so
                    // this check must come after it to disable error correction again for index
                    // 20.
                    if (index == 20) // Valid only from 2 Wire
                    {
                        GroupBoxErrorCorrectionType.Enabled = false;
                        groupBoxSensorShort.Visible = false;
                    }
                    break;
                }

                // Thermocouple types hide every connection and resistance field. Instead they
                // bring GroupCJC to the front and show the PlintTemp entry.
                case 9: // B-type
                case 10: // C-type
                case 11: // E-type
                case 12: // J-type
                case 13: // K-type
                case 14: // L-type
                case 15: // N-type
                case 16: // R-type
                case 17: // S-type
                case 18: // T-type
                {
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
                }
                // Index 19 hides the connection, resistance, GroupCJC and PlintTemp controls and
                // disables the error-correction choice.
                case 19: // Temperature
                {
                    checkBoxSensorShort.Visible = false;
                    checkBoxLinearize.Visible = false;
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
                }
                // Load Pot shows labelMinimumLoadPot, which was hidden at the top of the method,
                // and disables error correction.
                case 8: // Load Pot
                {
                    checkBoxSensorShort.Visible = false;
                    checkBoxLinearize.Visible = false;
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
                    HartSensorClass = 81;
                    HartSensorCode = 57;
                    break;
                }
                // Callendar-Van Dusen brings groupBoxVanDusen to the front and shows the
                // connection choice; as in the first case group, cable resistance is entered only
                // for 2-wire. Within this method, HartRawSensorClass and HartRawSensorCode are set
                // only here and in case 21.
                case 22: // Callendar-Van Dusen
                {
                    if (comboBoxConnection.SelectedIndex == 0) // 2-wired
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
                    HartSensorClass = 83;
                    HartSensorCode = 36;
                    HartRawSensorClass = 83;
                    HartRawSensorCode = 36;
                    break;
                }
                // For this Pt0385 PlintTemperature sensor, linearization is forced on and locked;
                // checking the box inserts TabLinearization through its handler. Engineering units
                // and ComboOtherUnit are hidden and unchecked, and GroupCJC and the PlintTemp
                // entry are shown.
                case 21: // Pt0385  PlintTemperature
                {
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
                }
                // A user-defined sensor shows only the PlintTemp entry; buttonEditTabel stays
                // hidden, as set at the top.
                case 23: // user defined Sensor
                {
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
                }

                // Cases 0 to 23 are all listed above, so only an index outside that range lands
                // here. The code after the switch still runs with that index.
                default:
                    {
                        System.Windows.Forms.MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
                        break;
                    }
            }

            S = MyCombo.Text;
            MyCombo = this.comboBoxConnection;
            S = MyCombo.Text;

            // This argument-less Sensor is used only to turn the sensor index and connection index
            // into a sensor number.
            MyLocalSensor = new MineTra._330.Sensor();
            SensorType = MyLocalSensor.SensorNumberFromCombobox_530(index, this.comboBoxConnection.SelectedIndex);

            // The HART unit code comes from SensorType and the current temperature unit setting,
            // and the class is looked up from that code; both are narrowed to byte.
            HartSensorCode = (byte)ModuleC220Globals.UnitCode(SensorType, MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            HartSensorClass = (byte)ModuleC220Globals.UnitClass(HartSensorCode);
            // FormTransmitter.SensorType is kept equal to this form's SensorType.
            this.FormTransmitter.SensorType = SensorType;

            // Sensor limits are stored scaled by 1000, so each one is divided by 1000 here: a
            // MaxUpper of 850000 gives a rangeMaxUpper of 850.
            MyLocalSensor = new MineTra._330.Sensor(SensorType, true);
            this.rangeMaxUpper = (decimal)MyLocalSensor.MaxUpper / new decimal(1000);
            this.rangeMinLower = (decimal)MyLocalSensor.MaxLower / new decimal(1000);
            MinSpann = (decimal)MyLocalSensor.Spann / new decimal(1000);
            this.Temperature = MyLocalSensor.Temperature;
            // The full Sensor is kept on FormTransmitter as MyCompleteSensor, whose SensorNumber
            // buttonEditTabel_Click compares with a table's number.
            this.FormTransmitter.MyCompleteSensor = MyLocalSensor;

            // The chart and temperature values are refreshed only after SensorType, the ranges and
            // Temperature are all set.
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
        /// TextFixedCJC accepts input only while RadioFixed is checked; the handler runs on both
        /// check and uncheck.
        /// </summary>
        private void RadioFixed_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.RadioFixed.Checked)
            {
                this.TextFixedCJC.Enabled = true;
            }
            else
            {
                this.TextFixedCJC.Enabled = false;
            }
        }

        /// <summary>
        /// Lowers Delay by one per tick and stops at zero; buttonSaveNewPassword_Click treats zero
        /// as its connect timeout.
        /// </summary>
        private void timerAnswer_Tick(System.Object sender, System.EventArgs e)
        {
            if (Delay > 0)
            {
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
        /// Controls whether the current password can be typed. With UnLockStatus 1 or 2 the box
        /// cannot stay unchecked: unchecking is reverted at once, and any pending password change
        /// is cancelled with its fields disabled.
        /// </summary>
        private void checkBoxPassword_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((this.FormTransmitter.UnLockStatus == 1) | (this.FormTransmitter.UnLockStatus == 2))
            {
                if (checkBoxPassword.Checked)
                {
                    textBoxPassword.Enabled = true;
                }
                else
                {
                    // temporary lock
                    textBoxPassword.Enabled = true;
                    // Assigning Checked raises this handler again with Checked true, which enables
                    // textBoxPassword before the change-password block below may disable it.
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
                // In other lock states the box simply enables or disables the password entry. When
                // the entry holds the literal compared here, the change-password box is checked or
                // unchecked along with it.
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
        /// Checking enables the three password fields and the save button. Unchecking disables only
        /// the new-password fields and the button, and under UnLockStatus 1 also unchecks
        /// checkBoxPassword, whose own handler then checks it again.
        /// </summary>
        private void checkBoxChangePassword_CheckedChanged(System.Object sender, System.EventArgs e)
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
                if (this.FormTransmitter.UnLockStatus == 1)
                {
                    checkBoxPassword.Checked = false;
                }
            }
        }
        /// <summary>
        /// Writes a new password to the device. Both entries must match; then the transmitter is
        /// connected, a command with the current and new passwords is sent on the 9600 port, and
        /// the answer is checked before the new password is adopted locally. Every path after the
        /// connect call ends by disconnecting.
        /// </summary>
        private void buttonSaveNewPassword_Click(System.Object sender, System.EventArgs e)
        {
            string MyLocalPassword = null;
            string MyLocalNewPassword = null;
            string MyLocalString = null;

            if (textBoxNewPassword.Text != textBoxNewPassword_2.Text)
            {
                System.Windows.Forms.MessageBox.Show("Passwords do not match");
                return;
            }

            // Delay is the connect timeout counted in timerAnswer ticks; timerAnswer_Tick lowers
            // it to zero.
            Delay = 15;

            FormCommunication.Default.ButtonConnect_Click(this, new System.EventArgs());

            timerAnswer.Enabled = true;
            // DoEvents keeps the UI and timerAnswer running while this waits for
            // ConnectedDeviceText to become non-empty. On timeout the text is set to "Error", and
            // that assignment is what ends the loop.
            while (Module1.ConnectedDeviceText == "")
            {
                System.Windows.Forms.Application.DoEvents();
                if (Delay == 0)
                {
                    Module1.ConnectedDeviceText = "Error";
                    System.Windows.Forms.MessageBox.Show(MineTra.My.Resources.Resources.ErrorCommunication);
                    DisconnectTransmitter();
                }
            }
            timerAnswer.Enabled = false;

            // The write is skipped whenever Delay has reached zero, which includes the timeout
            // path above.
            if (Delay != 0)
            {
                // The answer field is cleared before sending, so the poll below only sees a reply
                // to this command.
                FormCommunication.AnswerFrom_9600_Port = "";
                MyLocalPassword = textBoxPassword.Text;
                MyLocalNewPassword = textBoxNewPassword.Text;
                MyLocalString = this.FormTransmitter.BuildWriteNewPasswordCommand_07("00", MyLocalPassword, MyLocalNewPassword, true);

                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(MyLocalString, false);

                // The loop polls up to 20 times with a 100 ms sleep each, so the device has about
                // two seconds plus DoEvents time to answer.
                int counter = 20;
                while ((FormCommunication.AnswerFrom_9600_Port == "" & counter != 0))
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    counter -= 1;
                }

                if (counter == 0)
                {
                    System.Windows.Forms.MessageBox.Show(MineTra.My.Resources.Resources.ErrorCommunication);
                    DisconnectTransmitter();
                    return;
                }
                else
                {
                    string ErrorMessage = "";
                    string LogLevel = "";
                    // CheckAnswer fills ErrorMessage and LogLevel through ref. A false result
                    // shows that message and disconnects without changing the stored password.
                    if (this.FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorMessage, ref LogLevel) == false)
                    {
                        System.Windows.Forms.MessageBox.Show(ErrorMessage);
                        DisconnectTransmitter();
                        return;
                    }
                    // On success the new password replaces the current one in the text box, with
                    // the caret at its end, and Module1.Password gets the same text.
                    textBoxPassword.Text = textBoxNewPassword.Text;
                    textBoxPassword.Focus();
                    textBoxPassword.Select(textBoxPassword.TextLength, 0);
                    textBoxPassword.Update();
                    MineTra.Module1.Password = textBoxPassword.Text;
                    textBoxNewPassword.Text = "";
                    textBoxNewPassword_2.Text = "";
                    // Unchecking change-password runs its handler, which disables the new-password
                    // fields and the save button.
                    checkBoxChangePassword.Checked = false;
                    DisconnectTransmitter();
                }
            }
        }

        /// <summary>
        /// Module1.ReadHistory mirrors this check box.
        /// </summary>
        private void checkBoxReadPrevious_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// Opens DialogTabel on FormTransmitter with the connection combo text, both passed by ref.
        /// On OK, the table left in FormTransmitter.MyCompleteTabel becomes FormTabel and sets
        /// Temperature and the ranges; any other dialog result changes nothing.
        /// </summary>
        private void buttonEditTabel_Click(System.Object sender, System.EventArgs e)
        {
            MineTra._330.CustomTabel MyLocalCustomTabel = null;
            string sensorname = comboBoxConnection.Text;
            DialogTabel s = new DialogTabel(ref this.FormTransmitter, ref sensorname);
            if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MyLocalCustomTabel = this.FormTransmitter.MyCompleteTabel;
                FormTabel = this.FormTransmitter.MyCompleteTabel;

                Temperature = false;
                if (MyLocalCustomTabel.IsTemperature == true) { Temperature = true; }               
                // Table limits use the same scale of 1000 as sensor limits, so a MaxLower of
                // -50000 gives -50. MinSpann is set to 0 for a custom table.
                this.rangeMaxUpper = (decimal)MyLocalCustomTabel.MaxUpper / new decimal(1000);
                this.rangeMinLower = (decimal)MyLocalCustomTabel.MaxLower / new decimal(1000);
                MinSpann = 0;

                // When the table carries a different number than the current sensor, the sensor
                // combo text is set to the ComboBoxName of the sensor built from the table number.
                if (this.FormTransmitter.MyCompleteSensor.SensorNumber != MyLocalCustomTabel.TabelNumber)
                {
                    string MyLocalString = null;
                    MineTra._330.Sensor MyLocalSensor = new MineTra._330.Sensor((byte)(MyLocalCustomTabel.TabelNumber), true);
                    MyLocalString = MyLocalSensor.ComboBoxName;
                    comboBoxSensors.Text = MyLocalString;
                }
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// Redraws the connection chart whenever this radio button changes state.
        /// </summary>
        private void RadioExternal_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Update_ConnectionChart();
        }

        /// <summary>
        /// Redraws the connection chart whenever this radio button changes state.
        /// </summary>
        private void RadioInternal_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Update_ConnectionChart();
        }


        /// <summary>
        /// CheckBoxErrorCorrection is kept as the inverse of RadioButtonSensorErrorCorrectionOff.
        /// </summary>
        private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// TextBoxHART accepts input only while CheckBoxFixedCurrentMode is checked.
        /// </summary>
        private void CheckBoxFixedCurrentMood_CheckedChanged(System.Object sender, System.EventArgs e)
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
        /// Parses the Callendar-Van Dusen R0 value with Convert.ToSingle, which follows the current
        /// culture's number format. If parsing fails, an empty box included, CVD_R0 keeps its
        /// previous value and the box gets the MustBeNumeric error; success clears the error.
        /// </summary>
        private void textBoxCVD_R0_Validated(System.Object sender, System.EventArgs e)
        {
            try
            {
                CVD_R0 = System.Convert.ToSingle(textBox_Dusen_R0.Text);
                ClearError(textBox_Dusen_R0);
            }
            catch (System.Exception ex)
            {
                SetError(textBox_Dusen_R0, MineTra.My.Resources.Resources.MustBeNumeric);
            }
        }

        private void textBox_Dusen_R0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Same parsing and error rule as for R0, storing the value in CVD_A.
        /// </summary>
        private void textBoxCVD_A_Validated(System.Object sender, System.EventArgs e)
        {
            try
            {
                CVD_A = System.Convert.ToSingle(textBox_Dusen_A.Text);
                ClearError(textBox_Dusen_A);
            }
            catch (System.Exception ex)
            {
                SetError(textBox_Dusen_A, MineTra.My.Resources.Resources.MustBeNumeric);
            }
        }

        /// <summary>
        /// Same parsing and error rule as for R0, storing the value in CVD_B.
        /// </summary>
        private void textBoxCVD_B_Validated(System.Object sender, System.EventArgs e)
        {
            try
            {
                CVD_B = System.Convert.ToSingle(textBox_Dusen_B.Text);
                ClearError(textBox_Dusen_B);
            }
            catch (System.Exception ex)
            {
                SetError(textBox_Dusen_B, MineTra.My.Resources.Resources.MustBeNumeric);
            }
        }

        /// <summary>
        /// Same parsing and error rule as for R0, storing the value in CVD_C.
        /// </summary>
        private void textBoxCVD_C_Validated(System.Object sender, System.EventArgs e)
        {
            try
            {
                CVD_C = System.Convert.ToSingle(textBox_Dusen_C.Text);
                ClearError(textBox_Dusen_C);
            }
            catch (System.Exception ex)
            {
                SetError(textBox_Dusen_C, MineTra.My.Resources.Resources.MustBeNumeric);
            }
        }
        /// <summary>
        /// Checking makes TabLinearization the second tab (index 1) and sets CustomSwitch to 1;
        /// removing the page first keeps it from appearing twice. Unchecking removes the page and
        /// sets CustomSwitch to 0. Temperature values are refreshed either way.
        /// </summary>
        private void checkBoxLinearize_CheckedChanged(System.Object sender, System.EventArgs e)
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

        private void TabLinearization_Click(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Prepares the table editor on entry. timerValidate is paused until TabLinearization_Leave
        /// or a row removal starts it again, and the input radios are cleared. SensorType then
        /// picks the raw HART unit, the display HART unit and the input radio, whose handler sets
        /// the first column header.
        /// </summary>
        private void TabLinearization_Enter(System.Object sender, System.EventArgs e)
        {
            timerValidate.Stop();
            string S1 = TabControl.SelectedTab.Name;
            string S2 = TabControl.SelectedTab.Text;
            System.Windows.Forms.TabPage myTabPage = TabControl.SelectedTab;
            System.Windows.Forms.TabPage myTabPage2 = TabControl.TabPages["TabLinearization"];

            RadioButtonResistance.Checked = false;
            RadioButtonVoltage.Checked = false;
            radioButtonPercent.Checked = false;
            // A SensorType with no case here leaves the HART codes as they were and checks no
            // input radio.
            int argindex = (int)SensorType;
            switch (argindex)
            {
                // For these resistance sensor numbers, the raw and display codes both start as 37
                // in class 85. The display pair is then replaced by the engineering unit or the
                // temperature unit below.
                case 2:
                case 3:
                case 4: // ohm
                case 202:
                case 203:
                case 204:
                    {
                        HartRawSensorCode = 37;
                        HartRawSensorClass = 85;
                        HartSensorCode = 37;
                        HartSensorClass = 85;
                        // With engineering units the table is not a temperature table. If a unit
                        // is picked in ComboOtherUnit, its name and Id set FormTabel's unit,
                        // UnitClass gives its class, and the Id and class become the display HART
                        // code and class.
                        if (checkBoxEngineering.Checked) // engineering unit
                        {
                            Temperature = false;
                            Unit P = default(Unit);
                            // Until a unit is picked the Ohm code and class above stay; picking one
                            // sets them (ComboOtherUnit_SelectedIndexChanged).
                            if (ComboOtherUnit.SelectedIndex >= 0)
                            {
                                P = (Unit)ComboOtherUnit.SelectedItem;
                                FormTabel.UnitName = P.Name;
                                FormTabel.UnitNumber = P.Id;
                                FormTabel.UnitClass = ModuleC220Globals.UnitClass(P.Id);
                                HartSensorCode = (byte)P.Id;
                                HartSensorClass = (byte)FormTabel.UnitClass;
                            }
                        }

                        else
                        {
                            // For temperature display the code follows the unit setting: "°F"
                            // gives HartSensorCode 33, FormTabel.UnitNumber 33 and class 64. An
                            // unknown unit string shows an error, and the code stays at the 37 set
                            // above.
                            TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    {
                                        HartSensorCode = 32; //°C
                                        break;
                                    }
                                case "°F":
                                    {
                                        HartSensorCode = 33; //°F
                                        break;
                                    }
                                case "K":
                                    {
                                        HartSensorCode = 35; //K
                                        break;
                                    }
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                                        break;
                                    }
                            }
                            HartSensorClass = 64;
                            FormTabel.UnitName = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                            FormTabel.UnitNumber = HartSensorCode;
                        }
                        RadioButtonResistance.Checked = true;
                        break;
                    }
                // SensorType 83 has raw class 81, code 57. Engineering units report the same pair;
                // otherwise the code is the temperature unit's with class 64, and the table's
                // first column is in percent.
                case 83: // Resistance Two-Wire
                    {
                        HartRawSensorCode = 57;
                        HartRawSensorClass = 81;
                        if (checkBoxEngineering.Checked) // engineering unit
                        {
                            HartSensorClass = 81;
                            HartSensorCode = 57;
                        }
                        else
                        {
                            TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    {
                                        HartSensorCode = 32; //°C
                                        break;
                                    }
                                case "°F":
                                    {
                                        HartSensorCode = 33; //°F
                                        break;
                                    }
                                case "K":
                                    {
                                        HartSensorCode = 35; //K
                                        break;
                                    }
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                                        break;
                                    }
                            }
                            HartSensorClass = 64;
                        }
                        radioButtonPercent.Checked = true;
                        break;
                    }
                // For the 0-1V input, the raw class is 83 and the code 36. The engineering and
                // temperature choice is the same as above, and the first column takes mV.
                case 129: // 0-1V
                    {
                        HartRawSensorCode = 36;
                        HartRawSensorClass = 83;
                        if (checkBoxEngineering.Checked) // engineering unit
                        {
                            HartSensorClass = 83;
                            HartSensorCode = 36;
                        }
                        else
                        {
                            TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    {
                                        HartSensorCode = 32; //°C
                                        break;
                                    }
                                case "°F":
                                    {
                                        HartSensorCode = 33; //°F
                                        break;
                                    }
                                case "K":
                                    {
                                        HartSensorCode = 35; //K
                                        break;
                                    }
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                                        break;
                                    }
                            }
                            HartSensorClass = 64;
                        }
                        RadioButtonVoltage.Checked = true;
                        break;
                    }
                // For the potentiometer, the raw class is 83 and the code 58. The engineering and
                // temperature choice is the same, and the first column takes mV.
                case 130: // Potentiometer
                    {
                        HartRawSensorCode = 58;
                        HartRawSensorClass = 83;
                        if (checkBoxEngineering.Checked) // engineering unit
                        {
                            HartSensorClass = 83;
                            HartSensorCode = 58;
                        }
                        else
                        {
                            TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    {
                                        HartSensorCode = 32; //°C
                                        break;
                                    }
                                case "°F":
                                    {
                                        HartSensorCode = 33; //°F
                                        break;
                                    }
                                case "K":
                                    {
                                        HartSensorCode = 35; //K
                                        break;
                                    }
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                                        break;
                                    }
                            }
                            HartSensorClass = 64;
                        }
                        RadioButtonVoltage.Checked = true;
                        break;
                    }
                // SensorType 208 sets no raw codes here. Engineering units report class 83, code
                // 36; otherwise the temperature unit's code with class 64.
                case 208: // TC
                    {
                        if (checkBoxEngineering.Checked) // engineering unit
                        {
                            HartSensorClass = 83;
                            HartSensorCode = 36;
                        }
                        else
                        {
                            TemperatureUnit MyLocalTempDisplayUnitFormat = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    {
                                        HartSensorCode = 32; //°C
                                        break;
                                    }
                                case "°F":
                                    {
                                        HartSensorCode = 33; //°F
                                        break;
                                    }
                                case "K":
                                    {
                                        HartSensorCode = 35; //K
                                        break;
                                    }
                                default:
                                    {
                                        System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                                        break;
                                    }
                            }
                            HartSensorClass = 64;
                        }
                        RadioButtonTC.Checked = true;
                        break;
                    }     
            }
            // The table is validated once straight away by calling the timer handler directly with
            // null arguments, instead of waiting for timerValidateCustomTabel.
            timerValidateCustomTabel_Tick(null, null);
            // The range unit labels follow the second column header, and the custom range boxes
            // start from the main lower and upper range texts.
            labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
            textBoxCustomLowerRange.Text = TextBoxLowerRange.Text;
            textBoxCustomUpperRange.Text = TextBoxRangeUpper.Text;
        }

        /// <summary>
        /// timerValidateCustomTabel runs only while TabLinearization is selected. Looking the page
        /// up by its Name key gives null once the page has been removed, so the timer is then off.
        /// </summary>
        private void TabControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string S1 = TabControl.SelectedTab.Name;
            string S2 = TabControl.SelectedTab.Text;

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
        /// UpdatingRowNumber is true only while the headers are being renumbered.
        /// </summary>
        private void DataGridView1_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            UpdatingRowNumber = true;
            UpDateRowsNumber();
            UpdatingRowNumber = false;
        }
        /// <summary>
        /// Writes 1-based numbers into the row headers, so the third row shows "3"; N serves as
        /// both the counter and the index into Rows.
        /// </summary>
        private void UpDateRowsNumber()
        {
            int N = 0;
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow tempLoopVar_MyData in DataGridViewCustomTab.Rows)
                {
                    System.Windows.Forms.DataGridViewRow MyData = tempLoopVar_MyData;
                    DataGridViewCustomTab.Rows[N].HeaderCell.Value = (1 + N).ToString();
                    N++;
                }
            }
            catch (System.Exception ex)
            {
            }
        }



        private void DataGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {


        }
        /// <summary>
        /// Handling DataError replaces the grid's own error dialog with this message whenever the
        /// grid reports a data error.
        /// </summary>
        private void DataGridView1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Non-numerical value in the table");
        }

        /// <summary>
        /// Copies the selected cells in the grid's clipboard format; without a selection nothing is
        /// copied.
        /// </summary>
        private void CopyRows()
        {
            if (DataGridViewCustomTab.SelectedCells.Count > 0)
            {
                System.Windows.Forms.DataGridViewCell MyLocalStart = DataGridViewCustomTab.SelectedCells[0];
                System.Windows.Forms.Clipboard.SetDataObject(DataGridViewCustomTab.GetClipboardContent());
            }
        }
        /// <summary>
        /// Pastes tab-separated pairs, one per line, from the clipboard text into InPutTabelData,
        /// up to 50 rows in total.
        /// </summary>
        private void pasterows()
        {
            if (System.Windows.Forms.Clipboard.ContainsText())
            {
                string MyIndata = "";
                string MyNewLineText = "";
                string[] MyData = null;
                string[] MyData_2 = null;
                int C = 0;

                MyIndata = System.Convert.ToString(System.Linq.Enumerable.First(System.Windows.Forms.Clipboard.GetText()));
                MyIndata = System.Windows.Forms.Clipboard.GetText();
                // Lines are split on line feed only; the carriage returns are stripped in a later
                // pass.
                MyData = MyIndata.Split(Microsoft.VisualBasic.Strings.ChrW(10));

                foreach (string MyLine in MyData)
                {
                    MyData[C].GetType();
                    C++;
                }

                // With an empty table, text that splits into two pieces or fewer is refused. A
                // trailing newline adds an empty piece: "1\t10\r\n2\t20\r\n" gives three pieces
                // and passes, while the same text without the final newline gives two and is
                // refused.
                if (MyData.Length <= 2 & InPutTabelData.Rows.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show("There must be at least 2 data pairs");
                    return;
                }

                C = 0;
                // Clean lines from spur characters
                foreach (string MyLine in MyData)
                {
                    if (MyData[C].Contains("\r"))
                    {
                        MyData[C] = System.Convert.ToString(MyData[C].Replace("\r", ""));
                    }
                    C++;
                }
                C = 0;
                // for the detected lines, split each position up in two
                foreach (string MyWord in MyData)
                {
                    try
                    {
                        // Each line splits on tab into the row's values. A line whose first field
                        // is empty, such as the blank piece after a trailing newline, is skipped.
                        MyData_2 = MyData[C].Split(Microsoft.VisualBasic.Strings.ChrW(9));
                        if (MyData_2[0] != "")
                        {
                            try
                            {
                                // The 50-row limit is checked before each add, so a long paste
                                // keeps the rows added before the limit and stops there.
                                if (InPutTabelData.Rows.Count >= 50)
                                {
                                    System.Windows.Forms.MessageBox.Show("Max 50 points");
                                    return;
                                }

                                // The field array is passed as the row's values. If the table
                                // rejects a row, the first field is shown and pasting stops,
                                // keeping the rows added before it.
                                InPutTabelData.Rows.Add(MyData_2);
                            }
                            catch (System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("Invalid indata " + MyData_2[0]);
                                return;
                            }

                        }

                    }
                    catch (System.Exception ex)
                    {
                    }
                    C += 1;
                }

                char MyItem = '\0';
                MyNewLineText = "";

                foreach (char tempLoopVar_MyItem in MyIndata)
                {
                    MyItem = tempLoopVar_MyItem;
                    if (Microsoft.VisualBasic.Strings.Asc(MyItem) < 32)
                    {
                        if (Microsoft.VisualBasic.Strings.Asc(MyItem) == Microsoft.VisualBasic.Strings.Asc("\r"))
                        {
                            MyNewLineText += MyItem.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the 50-row limit on the grid, then inserts a row of "0" and "0" into
        /// InPutTabelData just below the first selected grid row. Without a selection it only shows
        /// a message. Past the limit check, row headers are renumbered and the table is marked
        /// unsaved either way.
        /// </summary>
        private void ButtonInsertRow_Click(System.Object sender, System.EventArgs e)
        {
            System.Data.DataRow MyNewRow = null;
            if (DataGridViewCustomTab.Rows.Count >= 50)
            {
                System.Windows.Forms.MessageBox.Show("Max 50 points");
                return;
            }
            if (DataGridViewCustomTab.SelectedRows.Count > 0)
            {
                MyNewRow = InPutTabelData.NewRow();
                MyNewRow[0] = "0";
                MyNewRow[1] = "0";
                InPutTabelData.Rows.InsertAt(MyNewRow, System.Convert.ToInt32(DataGridViewCustomTab.SelectedRows[0].Index + 1));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No row is selected.");
            }

            int N = 0;
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow tempLoopVar_Row in DataGridViewCustomTab.Rows)
                {
                    System.Windows.Forms.DataGridViewRow Row = tempLoopVar_Row;
                    DataGridViewCustomTab.Rows[N].HeaderCell.Value = (1 + N).ToString();
                    N++;
                }
            }
            catch (System.Exception ex)
            {
            }
            SavedTabel = false;
        }

        private void ButtonCopy_Click(System.Object sender, System.EventArgs e)
        {
            CopyRows();
        }

        /// <summary>
        /// After the paste, every row header is renumbered from 1.
        /// </summary>
        private void ButtonPaste_Click(System.Object sender, System.EventArgs e)
        {
            pasterows();
            int H = 0;
            foreach (System.Windows.Forms.DataGridViewRow MyRow in DataGridViewCustomTab.Rows)
            {
                DataGridViewCustomTab.Rows[H].HeaderCell.Value = (1 + H).ToString();
                H++;
            }
        }

        /// <summary>
        /// Removes every selected row, walking SelectedRows from its last entry down. Each removal
        /// shrinks that collection, so the next lower position is still valid on the next pass.
        /// timerValidate is started again first.
        /// </summary>
        private void ButtonRemoveRow_Click(System.Object sender, System.EventArgs e)
        {
            timerValidate.Start();
            if (DataGridViewCustomTab.SelectedRows.Count > 0)
            {
                for (int row = DataGridViewCustomTab.SelectedRows.Count - 1; row >= 0; row += -1)
                {
                    try
                    {
                        DataGridViewCustomTab.Rows.RemoveAt(DataGridViewCustomTab.SelectedRows[row].Index);
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No rows to remove");
            }
            // The remaining rows are renumbered from 1, and the table is marked unsaved even when
            // nothing was removed.
            int H = 0;
            foreach (System.Windows.Forms.DataGridViewRow MyRow in DataGridViewCustomTab.Rows)
            {
                DataGridViewCustomTab.Rows[H].HeaderCell.Value = (1 + H).ToString();
                H++;
            }
            SavedTabel = false;
        }

        /// <summary>
        /// Restarts timerValidate, which TabLinearization_Enter stopped.
        /// </summary>
        private void TabLinearization_Leave(System.Object sender, System.EventArgs e)
        {
            timerValidate.Start();
        }

        /// <summary>
        /// CheckedChanged also fires for the radio losing its check, so each header is written only
        /// by the radio that became checked.
        /// </summary>
        private void RadioButtonResistance_CheckedChanged(System.Object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// Thermocouple tables use mV in the first column, the same as voltage tables.
        /// </summary>
        private void RadioButtonTC_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (RadioButtonTC.Checked)
            {
                DataGridViewCustomTab.Columns[0].HeaderText = "mV";
            }
        }

        /// <summary>
        /// Tables for SensorType 83 take percent values in the first column.
        /// </summary>
        private void radioButtonPercent_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (radioButtonPercent.Checked)
            {
                DataGridViewCustomTab.Columns[0].HeaderText = "Percent %";
            }
        }

        /// <summary>
        /// Picking an engineering unit names the second column and both range unit labels after it,
        /// sets HartSensorCode to the unit's Id with the class from UnitClass, and marks the table
        /// unsaved. A cleared selection (-1) changes nothing.
        /// </summary>
        private void ComboOtherUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (ComboOtherUnit.SelectedIndex >= 0)
            {
                Unit MyUnit = (Unit)ComboOtherUnit.SelectedItem;
                DataGridViewCustomTab.Columns[1].HeaderText = MyUnit.Name;
                labelCustomLowerUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;
                labelCustomUpperUnit.Text = DataGridViewCustomTab.Columns[1].HeaderText;

                HartSensorClass = (byte)ModuleC220Globals.UnitClass(MyUnit.Id);
                HartSensorCode = (byte)MyUnit.Id;
                SavedTabel = false;
            }
        }



    }
}
