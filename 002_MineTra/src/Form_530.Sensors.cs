/*
 * Drives the sensor, password and custom-table parts of the transmitter configuration form, mostly
 * as WinForms event handlers. Picking a sensor shows or hides the inputs that sensor needs, works
 * out its sensor number and HART unit code and class, and stores the resulting sensor on
 * FormTransmitter before the chart and temperature values are refreshed. Changing the password
 * connects, sends a write command over the 9600 serial port and polls for the reply, with
 * timerAnswer counting down the connection timeout. The linearization tab edits InPutTabelData
 * through DataGridViewCustomTab, with copy, paste, insert and remove capped at 50 points and row
 * headers renumbered after each change.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra {
// 530
public partial class Form_530 : MineTra.FormTransmitter {
#region Event Handlers

private void comboBoxSensors_SelectedIndexChanged_1(System.Object sender, System.EventArgs e)
{
    // Handles a change of sensor type. It first resets the controls shared by every type, then a
    // switch on the combo index shows or hides the inputs that type uses, and finally it derives
    // SensorType, the HART codes and the range limits from the selected index.
    int comboIndex = 0;
    // Any sensor change marks the custom table as unsaved, and the edit-table button and the other
    // controls below are hidden until a branch shows them again.
    SavedTabel = false;
    //Bugfix. If save Tabell has been done, but not the configuration. Then RechangeDownload doesnt work
    this.buttonEditTabel.Visible = false;
    this.labelMinimumLoadPot.Visible = false;
    this.labelPtXZeroRes.Visible = false;
    this.labelPtXZero.Visible = false;
    this.groupBoxVanDusen.Visible = false;
    this.checkBoxEngineering.Visible = true;
    // PTxSwitch goes back to 0 on every change and is set to 1 only in the index 5 branch below.
    PTxSwitch = 0;
    ComboBox c = (ComboBox)sender;
    comboIndex = c.SelectedIndex;
    // Caculat the sensortype
    switch (comboIndex) {
    // Type 20 has two types of resistance thermometer both 2 and 4 wire
    // Type 0-7
    case 0:
    case 1:
    case 2:
    case 3:
    case 4:
    case 5:
    case 6:
    case 7:
    case 20:
        // Show/enable
        this.checkBoxSensorShort.Visible = false;
        this.checkBoxLinearize.Visible = false;
        this.checkBoxLinearize.Enabled = true;
        this.checkBoxLinearize.Checked = false;
        this.groupBoxSensorShort.Visible = true;
        this.labelPlintTemp.Visible = false;
        this.labelPlintTempUnit.Visible = false;
        this.textBoxPlintTemp.Visible = false;
        // Show figure
        if (this.comboBoxConnection.SelectedIndex == 0) {
            this.labelCableResistance.Visible = true;
            this.textBoxCableResistance.Visible = true;
        } else if (this.comboBoxConnection.SelectedIndex == 1) {
            this.labelCableResistance.Visible = false;
            this.textBoxCableResistance.Visible = false;
        } else if (this.comboBoxConnection.SelectedIndex == 2) {
            this.labelCableResistance.Visible = false;
            this.textBoxCableResistance.Visible = false;
        } else if (this.comboBoxConnection.SelectedIndex == -1) {
            this.labelCableResistance.Visible = false;
            this.textBoxCableResistance.Visible = false;
            this.comboBoxConnection.SelectedIndex = 1;
            // 3 wire
        } else {
            this.labelCableResistance.Visible = false;
            this.textBoxCableResistance.Visible = false;
        }
        this.labelConnection.Visible = true;
        // Figure 3 wire
        this.comboBoxConnection.Visible = true;
        // ComboBox
        if (comboIndex == 5) {
            this.labelResistance.Visible = true;
            this.textBoxResistance.Visible = true;
            //resistance at zero
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            // The label text is built with the temperature unit from settings as the format
            // provider, so the 0 °C point is shown in whichever unit the user has chosen.
            this.labelPtXZero.Text = this.labelPtXZero.Text = string.Format(temperatureUnit, My.Resources.Resources.ResistanceAtZero, new AbsoluteTemperature(0, TemperatureUnit.C));
            this.labelPtXZero.Visible = true;
            this.labelPtXZeroRes.Visible = true;

            PTxSwitch = 1;
        } else {
            this.labelResistance.Visible = false;
            this.textBoxResistance.Visible = false;
        }
        // Show/enable
        this.GroupCJC.Visible = false;
        //Show only for check purpose, should not be changed
        // Type 7
        if (comboIndex == 7) {
            this.checkBoxLinearize.Visible = true;
            //Enable custom tabel
            this.GroupBoxErrorCorrectionType.Enabled = false;
            this.groupBoxSensorShort.Visible = false;
        } else {
            this.GroupBoxErrorCorrectionType.Enabled = true;
        }
        if (comboIndex == 20) {
            this.checkBoxLinearize.Visible = true;
            //Enable custom tabel
            this.GroupBoxErrorCorrectionType.Enabled = false;
            this.groupBoxSensorShort.Visible = false;
        }
        break;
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
        // 510-520-TC 531-TC Type 9-18
        // Show/enable
        this.checkBoxSensorShort.Visible = false;
        this.checkBoxLinearize.Visible = false;
        this.checkBoxLinearize.Checked = false;
        this.groupBoxSensorShort.Visible = false;
        this.GroupBoxErrorCorrectionType.Enabled = true;
        this.labelCableResistance.Visible = false;
        this.textBoxCableResistance.Visible = false;
        this.labelConnection.Visible = false;
        this.comboBoxConnection.Visible = false;
        this.labelResistance.Visible = false;
        this.textBoxResistance.Visible = false;
        // Show/enable
        this.GroupCJC.Visible = true;
        // TYPE 9 TC
        this.GroupCJC.BringToFront();
        this.labelPlintTemp.Visible = true;
        this.labelPlintTempUnit.Visible = true;
        this.textBoxPlintTemp.Visible = true;
        // Type 19 Voltage
        if (comboIndex == 19) {
            this.GroupCJC.Visible = false;
            this.labelPlintTemp.Visible = false;
            this.labelPlintTempUnit.Visible = false;
            this.textBoxPlintTemp.Visible = false;
        }
        break;
    case 19:
        // 510-520 type 19  Voltage
        // Show/enable
        this.checkBoxSensorShort.Visible = false;
        this.checkBoxLinearize.Visible = true;
        this.checkBoxLinearize.Enabled = true;
        this.groupBoxSensorShort.Visible = false;
        this.labelCableResistance.Visible = false;
        this.textBoxCableResistance.Visible = false;
        this.labelConnection.Visible = false;
        this.comboBoxConnection.Visible = false;
        this.labelResistance.Visible = false;
        this.textBoxResistance.Visible = false;
        this.GroupCJC.Visible = false;
        this.GroupBoxErrorCorrectionType.Enabled = false;
        this.labelPlintTemp.Visible = false;
        this.labelPlintTempUnit.Visible = false;
        this.textBoxPlintTemp.Visible = false;
        break;
    case 8:
        // 510-520-Voltage 531-Current Type 21 Voltage
        // Show/enable
        this.checkBoxSensorShort.Visible = false;
        this.checkBoxLinearize.Visible = true;
        this.checkBoxLinearize.Enabled = true;
        this.groupBoxSensorShort.Visible = false;
        this.labelCableResistance.Visible = false;
        this.textBoxCableResistance.Visible = false;
        this.labelConnection.Visible = false;
        this.comboBoxConnection.Visible = false;
        this.labelResistance.Visible = false;
        this.textBoxResistance.Visible = false;
        this.GroupCJC.Visible = false;
        this.GroupBoxErrorCorrectionType.Enabled = false;
        this.labelMinimumLoadPot.Visible = true;
        this.labelPlintTemp.Visible = false;
        this.labelPlintTempUnit.Visible = false;
        this.textBoxPlintTemp.Visible = false;
        //In case of Current sensor on 531 it is handled directly in comboboxconnect
        this.HartSensorClass = 81;
        this.HartSensorCode = 57;
        break;
    case 22:
        // 531-530-Hartraw Type 22 Current
        // Show/enable
        if (this.comboBoxConnection.SelectedIndex == 0) {
            this.labelCableResistance.Visible = true;
            this.textBoxCableResistance.Visible = true;
        } else {
            this.labelCableResistance.Visible = false;
            this.textBoxCableResistance.Visible = false;
        }
        this.groupBoxVanDusen.Visible = true;
        this.groupBoxVanDusen.BringToFront();
        this.groupBoxSensorShort.Visible = true;
        this.checkBoxLinearize.Visible = false;
        this.checkBoxLinearize.Checked = false;
        this.labelConnection.Visible = true;
        this.comboBoxConnection.Visible = true;
        this.labelResistance.Visible = false;
        this.textBoxResistance.Visible = false;
        this.GroupCJC.Visible = false;
        this.GroupBoxErrorCorrectionType.Enabled = false;
        this.labelPlintTemp.Visible = false;
        this.labelPlintTempUnit.Visible = false;
        this.textBoxPlintTemp.Visible = false;
        this.HartSensorClass = 83;
        this.HartSensorCode = 36;
        //Always get 6A however when sensor is changed to engineering unit this HartCodes has to be changed to engineering
        //When the box is uncheched,then hartcode has to be set back to 6A again
        this.HartRawSensorClass = 83;
        this.HartRawSensorCode = 36;
        break;
    case 21:
        // 531 Type Drop/résistorslinjärisering (hart RAW)
        // Show/enable
        this.groupBoxSensorShort.Visible = false;
        // Index 21 forces linearization on and locks the box, and it hides and clears the
        // engineering-unit option, so this type always uses the custom table in temperature.
        this.checkBoxLinearize.Visible = true;
        this.checkBoxLinearize.Checked = true;
        this.checkBoxLinearize.Enabled = false;
        this.checkBoxEngineering.Visible = false;
        this.checkBoxEngineering.Checked = false;
        this.ComboOtherUnit.Visible = false;
        this.labelCableResistance.Visible = false;
        this.textBoxCableResistance.Visible = false;
        this.labelConnection.Visible = false;
        this.comboBoxConnection.Visible = false;
        this.labelResistance.Visible = false;
        
        this.textBoxResistance.Visible = false;
        this.GroupCJC.Visible = true;
        // Have to be in this Order. For some reason labelPlintxxx is not shown
        this.GroupCJC.BringToFront();
        this.GroupBoxErrorCorrectionType.Enabled = false;
        this.labelPlintTemp.Visible = true;
        this.labelPlintTempUnit.Visible = true;
        this.textBoxPlintTemp.Visible = true;
        this.HartSensorClass = 83;
        this.HartSensorCode = 36;
        //Always get 6A
        this.HartRawSensorClass = 83;
        this.HartRawSensorCode = 36;

        break;
    case 23:
        // 530-531 Type 23 Hart Multi drop
        // Show/enable
        this.checkBoxLinearize.Visible = false;
        this.checkBoxLinearize.Checked = false;
        this.groupBoxSensorShort.Visible = false;
        this.labelCableResistance.Visible = false;
        this.textBoxCableResistance.Visible = false;
        this.labelConnection.Visible = false;
        this.comboBoxConnection.Visible = false;
        this.labelResistance.Visible = false;
        this.textBoxResistance.Visible = false;
        this.buttonEditTabel.Visible = false;
        this.GroupCJC.Visible = false;
        this.GroupBoxErrorCorrectionType.Enabled = false;
        this.labelPlintTemp.Visible = true;
        this.labelPlintTempUnit.Visible = true;
        this.textBoxPlintTemp.Visible = true;
        break;
    // Not applicable
    default:
        // Any index not listed, such as -1 when the selection is cleared, gets only this message.
        // The code after the switch still runs with that index.
        System.Windows.Forms.MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
        break;
    }
    // Get the selected text in the list box
    string s = c.Text;
    c = comboBoxConnection;
    string f = c.Text;
    // Calc the sensortype
    var sensor = new MineTra._330.Sensor();
    // The sensor number depends on both the sensor index and the connection index, so a 2-, 3- or
    // 4-wire choice can give a different SensorType for the same sensor.
    SensorType = sensor.SensorNumberFromCombobox_530(comboIndex, comboBoxConnection.SelectedIndex);
    // Get the HART code and class
    this.HartSensorCode = (byte)ModuleC220Globals.UnitCode(this.SensorType, (string)MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
    this.HartSensorClass = (byte)ModuleC220Globals.UnitClass(this.HartSensorCode);
    this.FormTransmitter.SensorType = SensorType;
    // A second Sensor is built from the computed number, and that one supplies the range limits
    // and is stored as the transmitter's current sensor.
    sensor = new MineTra._330.Sensor(SensorType, true);
    // The sensor limits are divided by 1000 to get the form's range values. For example, a
    // MaxUpper of 850000 gives a rangeMaxUpper of 850.
    this.rangeMaxUpper = Conversions.ToDecimal(sensor.MaxUpper) / 1000m;
    this.rangeMinLower = Conversions.ToDecimal(sensor.MaxLower) / 1000m;
    this.MinSpann = Conversions.ToDecimal(sensor.Spann) / 1000m;
    this.Temperature = sensor.Temperature;
    this.FormTransmitter.MyCompleteSensor = sensor;

    // Both refreshes run only after SensorType and MyCompleteSensor have been stored on
    // FormTransmitter.
    this.Update_ConnectionChart();
    this.UpdateTemperatureValues();
}
//comboBoxSensors_SelectedIndexChanged_1

private void checkBoxSensorShort_CheckedChanged(System.Object sender, System.EventArgs e)
{
}
// checkBoxSensorShort_CheckedChanged

private void checkBoxSensorBreak_CheckedChanged(System.Object sender, System.EventArgs e)
{
}
// checkBoxSensorBreak_CheckedChanged

private void RadioFixed_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // The fixed cold-junction value can be edited only while the fixed option is selected.
    if (this.RadioFixed.Checked) {
        this.TextFixedCJC.Enabled = true;
    } else {
        this.TextFixedCJC.Enabled = false;
    }
}
//RadioFixed_CheckedChanged

private void timerAnswer_Tick(System.Object sender, System.EventArgs e)
{
    // Delay counts down by one per tick and stops at 0. buttonSaveNewPassword_Click uses it as its
    // connection timeout, and it only advances while that loop pumps messages with DoEvents.
    if (Delay > 0) {
        Delay -= 1;
    }
}
//timerAnswer_Tick

private void tabPageSensors_Click(System.Object sender, System.EventArgs e)
{
}
//tabPageSensors_Click

private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
{
}
//checkBox1_CheckedChanged

private void checkBoxPassword_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // With UnLockStatus 1 or 2, the password box cannot be unchecked: clearing it sets it back to
    // checked. If a password change was in progress, that change is cancelled and its inputs are
    // disabled.
    if (this.FormTransmitter.UnLockStatus == 1 || this.FormTransmitter.UnLockStatus == 2) {
        if (this.checkBoxPassword.Checked) {
            this.textBoxPassword.Enabled = true;
        } else {
            this.textBoxPassword.Enabled = true;
            this.checkBoxPassword.Checked = true;
            if (this.checkBoxChangePassword.Checked) {
                this.checkBoxChangePassword.Checked = false;
                this.textBoxNewPassword.Enabled = false;
                this.textBoxNewPassword_2.Enabled = false;
                this.textBoxPassword.Enabled = false;
                this.buttonSaveNewPassword.Enabled = false;
            }
        }
    } else if (this.checkBoxPassword.Checked) {
        this.textBoxPassword.Enabled = true;
        if (this.textBoxPassword.Text == "0000") {
            this.checkBoxChangePassword.Checked = true;
        }
    } else {
        this.textBoxPassword.Enabled = false;
        if (this.textBoxPassword.Text == "0000") {
            this.checkBoxChangePassword.Checked = false;
        }
    }
}
//checkBoxPassword_CheckedChanged

private void checkBoxChangePassword_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // Checking enables the new-password inputs and the save button. Unchecking disables them
    // again, but leaves textBoxPassword as it is.
    if (this.checkBoxChangePassword.Checked) {
        this.textBoxNewPassword.Enabled = true;
        this.textBoxNewPassword_2.Enabled = true;
        this.textBoxPassword.Enabled = true;
        this.buttonSaveNewPassword.Enabled = true;
    } else {
        this.textBoxNewPassword.Enabled = false;
        this.textBoxNewPassword_2.Enabled = false;
        this.buttonSaveNewPassword.Enabled = false;
        //After password change, write protect
        if (this.FormTransmitter.UnLockStatus == 1) {
            this.checkBoxPassword.Checked = false;
        }
    }
}
//checkBoxChangePassword_CheckedChanged

private void buttonSaveNewPassword_Click(System.Object sender, System.EventArgs e)
{
    // The two new-password entries must match before anything is sent, and a mismatch only shows a
    // message.
    if (this.textBoxNewPassword.Text != this.textBoxNewPassword_2.Text) {
        System.Windows.Forms.MessageBox.Show("Passwords do not match");
    } else {
        // some one may have enterad and incorrect password and after this gone to load new password.
        Delay = 15;
        FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
        timerAnswer.Enabled = true;
        while (Module1.ConnectedDeviceText == "") {
            System.Windows.Forms.Application.DoEvents();
            if (Delay == 0) {
                Module1.ConnectedDeviceText = "Error";
                System.Windows.Forms.MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                this.DisconnectTransmitter();
            }
        }

        timerAnswer.Enabled = false;
        // Delay is still above 0 only if the device answered before the countdown finished, and
        // only then is the command sent.
        if (!(Delay == 0)) {
            // Write configuration to transmitter
            FormCommunication.AnswerFrom_9600_Port = "";

            string old = this.textBoxPassword.Text;
            string neew = this.textBoxNewPassword.Text;
            string bytesToSend = "";
            // The command holds both the old and the new password, so the device can check the old
            // one before accepting the change.
            bytesToSend = this.FormTransmitter.BuildWriteNewPasswordCommand_07("00", old, neew, true);
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(bytesToSend, false);

            // Wait for answer
            int tries = 20;
            while (FormCommunication.AnswerFrom_9600_Port == "" && tries != 0) {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                tries -= 1;
            }

            if (tries == 0) {
                System.Windows.Forms.MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                this.DisconnectTransmitter();
                return;
            } else {
                // Check if there are any errors
                string extraInformation = "";
                string cmdRes = "";

                // CheckAnswer fills extraInformation with the reason when the reply is not
                // accepted, and that reason is shown to the user before disconnecting.
                if (!this.FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref extraInformation, ref cmdRes)) {
                    System.Windows.Forms.MessageBox.Show(extraInformation);
                    this.DisconnectTransmitter();
                    return;
                }
                // On success the new password becomes the current one, both on the form and in
                // Module1.Password, so later commands use it.
                this.textBoxPassword.Text = this.textBoxNewPassword.Text;
                this.textBoxPassword.Focus();
                this.textBoxPassword.Select(this.textBoxPassword.TextLength, 0);
                this.textBoxPassword.Update();
                Module1.Password = this.textBoxPassword.Text;
                this.textBoxNewPassword.Text = "";
                this.textBoxNewPassword_2.Text = "";
                // Unchecking change-password runs its handler, which disables the new-password
                // inputs and the save button again.
                this.checkBoxChangePassword.Checked = false;
                this.DisconnectTransmitter();
            }
        }
    }
}
//buttonSaveNewPassword_Click

private void checkBoxReadPrevious_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // The checkbox is copied straight into the global Module1.ReadHistory flag.
    if (this.checkBoxReadPrevious.Checked) {
        Module1.ReadHistory = true;
    } else {
        Module1.ReadHistory = false;
    }
}
//checkBoxReadPrevious_CheckedChanged

private void buttonEditTabel_Click(System.Object sender, System.EventArgs e)
{
    // The dialog gets FormTransmitter by reference, together with the connection combo text used
    // as its caption.
    string sensorIndexStrForDialog = comboBoxConnection.Text;
    // Display the selected sensors name
    var frmTab = new DialogTabel(ref FormTransmitter, ref sensorIndexStrForDialog);
    var dr = frmTab.ShowDialog();
    if (dr == DialogResult.OK) {
        MineTra._330.CustomTabel CustTab = this.FormTransmitter.MyCompleteTabel;
        // Just to be able to send tabel when this dialog has been opened but not saved.
        this.FormTabel = this.FormTransmitter.MyCompleteTabel;
        this.Temperature = false;
        if (CustTab.IsTemperature) {
            this.Temperature = true;
        }
        // The range comes from the table limits, divided by 1000 as for sensors, and MinSpann is
        // set to 0 so it sets no minimum span.
        this.rangeMaxUpper = Conversions.ToDecimal(CustTab.MaxUpper) / 1000m;
        this.rangeMinLower = Conversions.ToDecimal(CustTab.MaxLower) / 1000m;
        this.MinSpann = 0;

        // If the table belongs to a different sensor number, the sensor combo is moved to that
        // sensor's name so the form matches the table.
        if (this.FormTransmitter.MyCompleteSensor.SensorNumber != CustTab.TabelNumber) {
            MineTra._330.Sensor sensor = new MineTra._330.Sensor(Conversions.ToByte(CustTab.TabelNumber), true);
            this.comboBoxSensors.Text = sensor.ComboBoxName;
        }
        this.UpdateTemperatureValues();
    }
}
//buttonEditTabel_Click

private void RadioExternal_CheckedChanged(System.Object sender, System.EventArgs e)
{
    this.Update_ConnectionChart();
}

private void RadioInternal_CheckedChanged(System.Object sender, System.EventArgs e)
{
    this.Update_ConnectionChart();
}

/// <summary>
/// CheckBoxErrorCorrection is kept as the inverse of the "off" radio button.
/// </summary>
private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(System.Object sender, System.EventArgs e)
{
    //If Fix current regardless off error, the checkErrorCorrectionCurrentMode has to be check
    if (this.RadioButtonSensorErrorCorrectionOff.Checked) {
        this.CheckBoxErrorCorrection.Checked = false;
    } else {
        this.CheckBoxErrorCorrection.Checked = true;
    }
}

private void CheckBoxFixedCurrentMood_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // The HART text box can be edited only while fixed-current mode is checked.
    if (this.CheckBoxFixedCurrentMode.Checked) {
        this.TextBoxHART.Enabled = true;
    } else {
        this.TextBoxHART.Enabled = false;
    }
}
//530 downscale
private void RadioDownScale_CheckedChanged(System.Object sender, System.EventArgs e)
{
}
//530 upscale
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
/// Each coefficient is parsed in the current culture. On parse failure the error mark is set and
/// CVD_R0 keeps its previous value.
/// </summary>
private void textBoxCVD_R0_Validated(System.Object sender, System.EventArgs e)
{
    try {
        // Save CVD_R0
        CVD_R0 = float.Parse(this.textBox_Dusen_R0.Text);
        ClearError(textBox_Dusen_R0);
    } catch (Exception) {
        SetError(textBox_Dusen_R0, My.Resources.Resources.MustBeNumeric);
    }
}

private void textBox_Dusen_R0_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
{
}

/// <summary>
/// This works like the R0 handler: CVD_A changes only when the text parses.
/// </summary>
private void textBoxCVD_A_Validated(System.Object sender, System.EventArgs e)
{
    try {
        // Save CVD_A
        CVD_A = float.Parse(this.textBox_Dusen_A.Text);
        ClearError(textBox_Dusen_A);
    } catch (Exception) {
        SetError(textBox_Dusen_A, My.Resources.Resources.MustBeNumeric);
    }
}

/// <summary>
/// CVD_B changes only when the text parses, otherwise the error mark is set.
/// </summary>
private void textBoxCVD_B_Validated(System.Object sender, System.EventArgs e)
{
    try {
        // Save CVD_B
        CVD_B = float.Parse(this.textBox_Dusen_B.Text);
        ClearError(textBox_Dusen_B);
    } catch (Exception) {
        SetError(textBox_Dusen_B, My.Resources.Resources.MustBeNumeric);
    }
}

/// <summary>
/// CVD_C changes only when the text parses, otherwise the error mark is set.
/// </summary>
private void textBoxCVD_C_Validated(System.Object sender, System.EventArgs e)
{
    try {
        // Save CVD_C
        CVD_C = float.Parse(this.textBox_Dusen_C.Text);
        ClearError(textBox_Dusen_C);
    } catch (Exception) {
        SetError(textBox_Dusen_C, My.Resources.Resources.MustBeNumeric);
    }
}

private void checkBoxLinearize_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // The linearization tab is removed before it is inserted, so it never appears twice. It always
    // goes in second position, at index 1. CustomSwitch mirrors the box as 1 or 0.
    if (this.checkBoxLinearize.Checked) {
        this.TabControl.TabPages.Remove(this.TabLinearization);
        this.TabControl.TabPages.Insert(1, this.TabLinearization);
        CustomSwitch = 1;
    } else {
        this.TabControl.TabPages.Remove(this.TabLinearization);
        CustomSwitch = 0;
    }
    this.UpdateTemperatureValues();
}

private void TabLinearization_Click(System.Object sender, System.EventArgs e)
{
}
private void TabLinearization_Enter(System.Object sender, System.EventArgs e)
{
    // timerValidate is paused while this tab is active and restarted by TabLinearization_Leave.
    this.timerValidate.Stop();
    string T = this.TabControl.SelectedTab.Name;
    T = this.TabControl.SelectedTab.Text;
    TabPage MyTabPage = this.TabControl.SelectedTab;
    MyTabPage = this.TabControl.TabPages["TabLinearization"];

    // Just to be sure that RaioButton isnt filled in when leaving old tabel
    this.RadioButtonResistance.Checked = false;
    this.RadioButtonVoltage.Checked = false;
    this.radioButtonPercent.Checked = false;

    // Each case sets the raw HART pair for the table input and then the display pair. With
    // engineering checked, the display pair takes an engineering unit. Otherwise it takes the
    // temperature code for the current unit, with class 64.
    switch (this.SensorType) {
    case 2:
    case 3:
    case 4:
    case 202:
    case 203:
    case 204:
        // Resistance
        this.HartRawSensorCode = 37;
        this.HartRawSensorClass = 85;
        this.HartSensorCode = 37;
        this.HartSensorClass = 85;
        // In the resistance cases the table's unit fields are filled as well: from the selected
        // engineering unit, or from the temperature unit.
        if (this.checkBoxEngineering.Checked) {
            // use the engineering unit
            this.Temperature = false;
            Unit selectedUnit = default(Unit);
            // Until a unit is picked the Ohm code and class above stay; picking one sets them
            // (ComboOtherUnit_SelectedIndexChanged), saving the table sets its unit.
            if (this.ComboOtherUnit.SelectedIndex >= 0) {
                selectedUnit = (Unit)this.ComboOtherUnit.SelectedItem;
                this.FormTabel.UnitName = selectedUnit.Name;
                this.FormTabel.UnitNumber = selectedUnit.Id;
                this.FormTabel.UnitClass = ModuleC220Globals.UnitClass(selectedUnit.Id);
                this.HartSensorCode = (byte)selectedUnit.Id;
                this.HartSensorClass = (byte)this.FormTabel.UnitClass;
            }
        } else {
            // use temperature
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            // Only "°C", "°F" and "K" map to a code. Any other setting shows a message and leaves
            // HartSensorCode unchanged, while the class is still set to 64.
            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
            case "°C":
                this.HartSensorCode = 32;
                break;
            case "°F":
                this.HartSensorCode = 33;
                break;
            case "K":
                this.HartSensorCode = 35;
                break;
            default:
                System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                break;
            }
            this.HartSensorClass = 64;
            this.FormTabel.UnitName = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
            this.FormTabel.UnitNumber = this.HartSensorCode;
        }
        this.RadioButtonResistance.Checked = true;
        break;
    // For 83 the engineering choice uses the same pair as the raw values.
    case 83:
        // Voltage drop / Voltage
        this.HartRawSensorCode = 57;
        this.HartRawSensorClass = 81;
        // No relevant for this
        if (this.checkBoxEngineering.Checked) {
            this.HartSensorClass = Conversions.ToByte("81");
            this.HartSensorCode = Conversions.ToByte("57");

        } else {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
            case "°C":
                this.HartSensorCode = 32;
                break;
            case "°F":
                this.HartSensorCode = 33;
                break;
            case "K":
                this.HartSensorCode = 35;
                break;
            default:
                System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                break;
            }
            this.HartSensorClass = 64;
        }
        //Percent
        this.radioButtonPercent.Checked = true;
        break;
    // For 129 the engineering choice copies the raw pair, and the Voltage radio sets the input
    // column header.
    case 129:
        // Voltage
        this.HartRawSensorCode = 36;
        this.HartRawSensorClass = 83;
        // No relevant for this
        if (this.checkBoxEngineering.Checked) {
            this.HartSensorClass = Conversions.ToByte("83");
            this.HartSensorCode = Conversions.ToByte("36");

        } else {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
            case "°C":
                this.HartSensorCode = 32;
                break;
            case "°F":
                this.HartSensorCode = 33;
                break;
            case "K":
                this.HartSensorCode = 35;
                break;
            default:
                System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                break;
            }
            this.HartSensorClass = 64;
        }
        //Voltage
        this.RadioButtonVoltage.Checked = true;
        break;
    // For 130 the engineering choice copies the raw pair, and the Voltage radio sets the input
    // column header.
    case 130:
        // Voltage
        this.HartRawSensorCode = 58;
        this.HartRawSensorClass = 83;
        // No relevant for this
        if (this.checkBoxEngineering.Checked) {
            this.HartSensorClass = Conversions.ToByte("83");
            this.HartSensorCode = Conversions.ToByte("58");
        } else {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
            case "°C":
                this.HartSensorCode = 32;
                break;
            case "°F":
                this.HartSensorCode = 33;
                break;
            case "K":
                this.HartSensorCode = 35;
                break;
            default:
                System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                break;
            }
            this.HartSensorClass = 64;
        }
        //Voltage
        this.RadioButtonVoltage.Checked = true;
        break;
    case 208:
        // Therocouple
        // No relevant for this
        if (this.checkBoxEngineering.Checked) {
            // Thermocouple input is in mV, so the displayed unit is the mV unit.
            this.HartSensorClass = Conversions.ToByte("83");
            this.HartSensorCode = Conversions.ToByte("36");
        } else {
            TemperatureUnit temperatureUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
            case "°C":
                this.HartSensorCode = 32;
                break;
            case "°F":
                this.HartSensorCode = 33;
                break;
            case "K":
                this.HartSensorCode = 35;
                break;
            default:
                System.Windows.Forms.MessageBox.Show("Internal Error Not defined temperature");
                break;
            }
            this.HartSensorClass = 64;
        }
        this.RadioButtonTC.Checked = true;
        break;
    }

    // The table validation tick is run once straight away, so its result is known without waiting
    // for the timer.
    this.timerValidateCustomTabel_Tick(null, null);

    //After this,GUI should look like tab1
    this.labelCustomLowerUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
    this.labelCustomUpperUnit.Text = this.DataGridViewCustomTab.Columns[1].HeaderText;
    this.textBoxCustomLowerRange.Text = this.TextBoxLowerRange.Text;
    this.textBoxCustomUpperRange.Text = this.TextBoxRangeUpper.Text;
}
//TabLinearization_Enter
private void TabControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
    string T = this.TabControl.SelectedTab.Name;
    T = this.TabControl.SelectedTab.Text;

    // The custom-table validation timer runs only while the linearization tab is selected.
    // TabPages with a string looks the page up by its Name key.
    if ((this.TabControl.SelectedTab == this.TabControl.TabPages["TabLinearization"])) {
        this.timerValidateCustomTabel.Enabled = true;
    } else {
        this.timerValidateCustomTabel.Enabled = false;
    }
}

private void DataGridView1_RowsAdded(System.Object sender, DataGridViewRowsAddedEventArgs e)
{
    // UpdatingRowNumber stays raised while the headers are renumbered and is lowered afterwards.
    this.UpdatingRowNumber = true;
    this.UpDateRowsNumber();
    this.UpdatingRowNumber = false;
}
private void UpDateRowsNumber()
{
    // Row headers are numbered from 1: the grid row at index 0 shows "1". Any exception during
    // renumbering is ignored.
    int i = 0;
    try {
        foreach (DataGridViewRow r in this.DataGridViewCustomTab.Rows) {
            this.DataGridViewCustomTab.Rows[i].HeaderCell.Value = (i + 1).ToString();
            i++;
        }
    } catch (Exception) {
    }
}
private void DataGridView1_KeyDown(System.Object sender, KeyEventArgs e)
{
    // Ctrl+C and Ctrl+V go to this form's own copy and paste. Setting Handled keeps the grid from
    // running its default handling as well.
    if (e.Control) {
        if (e.KeyCode == Keys.C) {
            this.CopyRows();
            e.Handled = true;
        }

        if (e.KeyCode == Keys.V) {
            this.pasterows();
            e.Handled = true;
        }
    }
}
private void DataGridView1_DataError(System.Object sender, DataGridViewDataErrorEventArgs e)
{
    // Every grid data error shows the same message, for example text typed into a cell bound to a
    // numeric column.
    System.Windows.Forms.MessageBox.Show("Non-numerical value in the table");
}

#endregion
#region Subs
private void CopyRows()
{
    // GetClipboardContent puts the selected cells on the clipboard, including a tab-separated text
    // form that pasterows can read back.
    if (DataGridViewCustomTab.SelectedCells.Count > 0) {
        Clipboard.SetDataObject(DataGridViewCustomTab.GetClipboardContent());
    }
}
//CopyRows
// copy all the rows in the clipboard to the cells
private void pasterows()
{
    if (Clipboard.ContainsText()) {
        string tmpstring1 = "";
        string[] Rows = null;
        string[] Tabel = null;
        int i = 0;

        tmpstring1 = Conversions.ToString(Strings.ChrW(Strings.AscW(Clipboard.GetText().First())));
        tmpstring1 = Clipboard.GetText();
        // The clipboard text is split on newlines; carriage returns are removed in the loop below.
        Rows = tmpstring1.Split('\n');

        // Need to remove empty strings
        if (Rows.Length <= 2 & InPutTabelData.Rows.Count < 1) {
            System.Windows.Forms.MessageBox.Show("There must be at least 2 data pairs");
            // If there are no rows in the table 1 is minumum when copying, Abort the copy
            return;
        }

        //Remove /r in linux
        i = 0;
        // Removes \r left over from Windows line ends.
        foreach (var s in Rows) {
            if (Rows[i].Contains("\r")) {
                Rows[i] = Conversions.ToString(Rows[i].Replace("\r", ""));
            }
            i += 1;
        }

        i = 0;
        foreach (var dt in Rows) {
            try {
                // Each line is split on tabs into the values of one row, in column order.
                Tabel = Rows[i].Split(Strings.ChrW(9));

                // only add if not empty
                if (Tabel[0] != "") {
                    try {
                        //dont allow more than 50 points
                        if (InPutTabelData.Rows.Count >= 50) {
                            System.Windows.Forms.MessageBox.Show("Max 50 points");
                            return;
                        }
                        // Rows.Add converts each field to its column type. A value that does not
                        // convert, or too many fields, ends the paste with a message, and rows
                        // already added stay.
                        InPutTabelData.Rows.Add(Tabel);
                    } catch (Exception) {
                        System.Windows.Forms.MessageBox.Show("Invalid indata " + Tabel[0]);
                        return;
                    }
                }
            } catch (Exception) {
            }
            i += 1;


        }
    }
}
//pasterows
private void ButtonInsertRow_Click(System.Object sender, EventArgs e)
{
    DataRow myrow = null;
    // dont allow more than 50 points
    if (DataGridViewCustomTab.Rows.Count >= 50) {
        System.Windows.Forms.MessageBox.Show("Max 50 points");
        return;
    }

    // A new row of zeros goes into InPutTabelData just after the first selected grid row. Without
    // a selection nothing is inserted, but the headers are still renumbered.
    if (DataGridViewCustomTab.SelectedRows.Count > 0) {
        myrow = InPutTabelData.NewRow();
        myrow[0] = "0";
        myrow[1] = "0";

        InPutTabelData.Rows.InsertAt(myrow, Conversions.ToInteger((DataGridViewCustomTab.SelectedRows[0].Index + 1).ToString()));
    } else {
        System.Windows.Forms.MessageBox.Show("No row is selected.");
    }

    int i = 0;
    try {
        foreach (DataGridViewRow r in this.DataGridViewCustomTab.Rows) {
            this.DataGridViewCustomTab.Rows[i].HeaderCell.Value = (i + 1).ToString();
            i++;
        }
    } catch (Exception) {
    }
    // Any edit to the table marks it as unsaved.
    SavedTabel = false;
}

private void ButtonCopy_Click(System.Object sender, System.EventArgs e)
{
    this.CopyRows();
}

private void ButtonPaste_Click(System.Object sender, System.EventArgs e)
{
    // Rows are added through InPutTabelData, so the headers are renumbered afterwards to cover the
    // new rows.
    this.pasterows();
    int i = 0;
    foreach (DataGridViewRow r in this.DataGridViewCustomTab.Rows) {
        this.DataGridViewCustomTab.Rows[i].HeaderCell.Value = (i + 1).ToString();
        i++;
    }
}

private void ButtonRemoveRow_Click(System.Object sender, System.EventArgs e)
{
    // Validation restarts before rows are removed, so the shortened table is checked again.
    this.timerValidate.Start();

    if (DataGridViewCustomTab.SelectedRows.Count > 0) {
        // Selected rows are removed from the last to the first. A row that cannot be removed, such
        // as the grid's uncommitted new row, is skipped by the empty catch.
        for (int index = DataGridViewCustomTab.SelectedRows.Count - 1; index >= 0; index -= 1) {
            try {
                DataGridViewCustomTab.Rows.RemoveAt(DataGridViewCustomTab.SelectedRows[index].Index);
            } catch (Exception) {
            }
        }
    } else {
        System.Windows.Forms.MessageBox.Show("No rows to remove");
    }

    int i = 0;
    foreach (DataGridViewRow r in this.DataGridViewCustomTab.Rows) {
        this.DataGridViewCustomTab.Rows[i].HeaderCell.Value = (i + 1).ToString();
        i++;
    }
    // Removing rows marks the table as unsaved, like inserting does.
    SavedTabel = false;
}

private void TabLinearization_Leave(System.Object sender, System.EventArgs e)
{
    // This restarts the validation timer that TabLinearization_Enter stopped.
    this.timerValidate.Start();
}
#endregion

private void RadioButtonResistance_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // CheckedChanged also fires on the button being cleared, so the header is set only by the
    // button that becomes checked.
    if (RadioButtonResistance.Checked) {
        DataGridViewCustomTab.Columns[0].HeaderText = "Resistance (ohm)";
    }
}

private void RadioButtonVoltage_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // Voltage input shows its first column in mV.
    if (RadioButtonVoltage.Checked) {
        DataGridViewCustomTab.Columns[0].HeaderText = "mV";
    }
}

private void RadioButtonTC_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // Thermocouple input also shows its first column in mV.
    if (RadioButtonTC.Checked) {
        DataGridViewCustomTab.Columns[0].HeaderText = "mV";
    }
}

private void radioButtonPercent_CheckedChanged(System.Object sender, System.EventArgs e)
{
    // Percent input shows its first column as a percentage.
    if (radioButtonPercent.Checked) {
        DataGridViewCustomTab.Columns[0].HeaderText = "Percent %";
    }
}
}
}
