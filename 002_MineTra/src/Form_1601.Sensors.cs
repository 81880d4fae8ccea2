using System;
using System.ComponentModel;
using System.Windows.Forms;
using MineTra.Views;
using MineTra._330;

namespace MineTra
{
    public partial class Form_1601 : MineTra.FormTransmitter
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The components and the log writer are released only when disposing.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                if (disposing && LogWriterUser != null)
                {
                    LogWriterUser.Close();
                }
            }
            finally
            {
                // Placed in finally so the base form is disposed even if closing the log writer
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Picks the wiring picture from the sensor index j and the connection index i. For i, 0, 1
        /// and 2 pick the 2-, 3- and 4-wire images. Any other index, including -1, matches no case
        /// and leaves the previous image in place.
        /// </summary>
        private void Update_ConnectionChart()
        {
            int i = 0;
            int j = 0;

            i = comboBoxConnection.SelectedIndex;
            j = comboBoxSensors.SelectedIndex;

            // The filter is reset to 0 first. Only branches that call UpdateFilter(1) raise it, so
            // the potentiometer, thermocouple and mV sensors, and four-wire in most branches, end
            // at 0.
            UpdateFilter(0);

            // Sensor indices 0-6 and 23 share the RTD layout. 7 and 21 share the resistance
            // layout, 9-18 and 22 are thermocouples, and 19 and 20 use the same image.
            switch (j)
            {
                case 0:
              case 1:
               case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 23:
                    {
                        // RTD
                        {
                            // The distributor-code comparisons are exact and case-sensitive. A
                            // code that matches none of the branches with a body leaves the
                            // picture unchanged, and only the filter reset above takes effect.
                            if (FormTransmitter.Private_label_distribute_code == "F000")
                            {
                                switch (i)
                                {
                                    case 0:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._2W_IC;
                                        // The connector label coordinates are fitted to each image
                                        // and must change together with it.
                                        label_M12_Female_Connector.Location = new System.Drawing.Point(250, 125);
                                        label_M12_Female_Connector.Visible = true;
                                        labelTwoWireInformation_1.Visible = true;
                                        labelTwoWireInformation_2.Visible = true;
                                        UpdateFilter((1));
                                        break;
                                    case 1:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._3W_IC;
                                        label_M12_Female_Connector.Location = new System.Drawing.Point(230, 100);
                                        label_M12_Female_Connector.Visible = true;
                                        labelTwoWireInformation_1.Visible = false;
                                        labelTwoWireInformation_2.Visible = false;
                                        UpdateFilter((1));
                                        break;
                                    case 2:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._4W_IC;
                                        label_M12_Female_Connector.Location = new System.Drawing.Point(270, 105);
                                        label_M12_Female_Connector.Visible = true;
                                        labelTwoWireInformation_1.Visible = false;
                                        labelTwoWireInformation_2.Visible = false;
                                        UpdateFilter((1));
                                        break;
                                }

                                // The image is still set before the group is hidden, so it is
                                // already correct if the group is shown again.
                                if (FormTransmitter.FeatureSensorLock == 1)
                                {
                                    GroupConnectionChart.Visible = false;
                                }
                            }
                            else if (FormTransmitter.Private_label_distribute_code == "005B" | FormTransmitter.Private_label_distribute_code == "0045")
                            {
                                // This enlarged layout is duplicated in the brand branch below,
                                // and the two must be kept in step. This method only ever makes
                                // these picture boxes visible; it never hides them.
                                GroupConnectionChart.Width = 675;
                                pictureBoxConnectionChart.Width = 200;
                                groupBoxInverseOutPut.Location = new System.Drawing.Point(250, 149);
                                groupBoxConnectionOutput.Location = new System.Drawing.Point(23, 210);
                                groupBoxConnectionOutput.Width = 750;
                                groupBoxConnectionOutput.Height = 261;
                                pictureBoxConnection_R.Location = new System.Drawing.Point(190, 90);
                                pictureBoxConnection_R.Width = 150;
                                pictureBoxConnection_R.Height = 125;
                                pictureBoxConnection_R.Visible = true;
                                pictureBoxConnection_T.Location = new System.Drawing.Point(350, 7);
                                pictureBoxConnection_T.Width = 400;
                                pictureBoxConnection_T.Height = 130;
                                pictureBoxConnection_T.Visible = true;
                                pictureBoxConnection_L.Location = new System.Drawing.Point(350, 140);
                                pictureBoxConnection_L.Width = 400;
                                pictureBoxConnection_L.Height = 130;
                                pictureBoxConnection_L.Visible = true;
                                pictureBoxLoopConnection_R.Location = new System.Drawing.Point(205, 90);
                                pictureBoxLoopConnection_R.Width = 150;
                                pictureBoxLoopConnection_R.Height = 125;
                                pictureBoxLoopConnection_R.Visible = true;
                                pictureBoxLoopConnection_T.Location = new System.Drawing.Point(350, 7);
                                pictureBoxLoopConnection_T.Width = 400;
                                pictureBoxLoopConnection_T.Height = 130;
                                pictureBoxLoopConnection_T.Visible = true;
                                pictureBoxLoopConnection_L.Location = new System.Drawing.Point(350, 140);
                                pictureBoxLoopConnection_L.Width = 400;
                                pictureBoxLoopConnection_L.Height = 130;
                                pictureBoxLoopConnection_L.Visible = true;

                                // The same images go to both the connection and loop picture sets.
                                // Four-wire does not call UpdateFilter(1), so its filter stays 0.
                                switch (i)
                                {
                                    case 0:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_2_1601;
                                        pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_2W;
                                        pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_2W;
                                        pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_2W;
                                        pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_2W;
                                        pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_2W;
                                        pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_2W;
                                        UpdateFilter((1));
                                        break;
                                    case 1:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_3_1601;
                                        pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_3W;
                                        pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_3W;
                                        pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_3W;
                                        pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_3W;
                                        pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_3W;
                                        pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_3W;
                                        UpdateFilter((1));
                                        break;
                                    case 2:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_4_1601;
                                        pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_4W;
                                        pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_4W;
                                        pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_4W;
                                        pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_4W;
                                        pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_4W;
                                        pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_4W;
                                        break;
                                }
                            }
                            else if (FormTransmitter.Private_label_distribute_code == "XXXX")
                            {
                            }

                            else if (FormTransmitter.Private_label_distribute_code == "")
                            {
                                // Else
                                var brandService = CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IBrandService>();
                                // The brand is looked up only when the distributor code is empty.
                                // The first brand pair gets the same images and label positions as
                                // the first distributor branch.
                                if (brandService.BrandName == "Peltador" || brandService.BrandName == "NORRIDOR-Set")
                                {
                                    switch (i)
                                    {
                                        case 0:
                                    pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._2W_IC;
                                            label_M12_Female_Connector.Location = new System.Drawing.Point(250, 125);
                                            label_M12_Female_Connector.Visible = true;
                                            labelTwoWireInformation_1.Visible = true;
                                            labelTwoWireInformation_2.Visible = true;
                                            UpdateFilter((1));
                                            break;
                                        case 1:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._3W_IC;
                                            label_M12_Female_Connector.Location = new System.Drawing.Point(230, 100);
                                            label_M12_Female_Connector.Visible = true;
                                            labelTwoWireInformation_1.Visible = false;
                                            labelTwoWireInformation_2.Visible = false;
                                            UpdateFilter((1));
                                            break;
                                        case 2:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources._4W_IC;
                                            label_M12_Female_Connector.Location = new System.Drawing.Point(270, 105);
                                            label_M12_Female_Connector.Visible = true;
                                            labelTwoWireInformation_1.Visible = false;
                                            labelTwoWireInformation_2.Visible = false;
                                            UpdateFilter((1));
                                            break;
                                    }
                                    // The early return skips the second brand check and the
                                    // fallback images below.
                                    return;
                                }

                                // The non-short-circuit | evaluates both comparisons; the result
                                // is the same as with ||.
                                if (brandService.BrandName == "Jaldeto" | brandService.BrandName == "Symeza")
                                {
                                    // make more visible for OEM202
                                    GroupConnectionChart.Width = 675;
                                    pictureBoxConnectionChart.Width = 200;
                                    groupBoxInverseOutPut.Location = new System.Drawing.Point(250, 149);
                                    groupBoxConnectionOutput.Location = new System.Drawing.Point(23, 210);
                                    groupBoxConnectionOutput.Width = 750;
                                    groupBoxConnectionOutput.Height = 261;
                                    pictureBoxConnection_R.Location = new System.Drawing.Point(190, 90);
                                    pictureBoxConnection_R.Width = 150;
                                    pictureBoxConnection_R.Height = 125;
                                    pictureBoxConnection_R.Visible = true;
                                    pictureBoxConnection_T.Location = new System.Drawing.Point(350, 7);
                                    pictureBoxConnection_T.Width = 400;
                                    pictureBoxConnection_T.Height = 130;
                                    pictureBoxConnection_T.Visible = true;
                                    pictureBoxConnection_L.Location = new System.Drawing.Point(350, 140);
                                    pictureBoxConnection_L.Width = 400;
                                    pictureBoxConnection_L.Height = 130;
                                    pictureBoxConnection_L.Visible = true;
                                    pictureBoxLoopConnection_R.Location = new System.Drawing.Point(205, 90);
                                    pictureBoxLoopConnection_R.Width = 150;
                                    pictureBoxLoopConnection_R.Height = 125;
                                    pictureBoxLoopConnection_R.Visible = true;
                                    pictureBoxLoopConnection_T.Location = new System.Drawing.Point(350, 7);
                                    pictureBoxLoopConnection_T.Width = 400;
                                    pictureBoxLoopConnection_T.Height = 130;
                                    pictureBoxLoopConnection_T.Visible = true;
                                    pictureBoxLoopConnection_L.Location = new System.Drawing.Point(350, 140);
                                    pictureBoxLoopConnection_L.Width = 400;
                                    pictureBoxLoopConnection_L.Height = 130;
                                    pictureBoxLoopConnection_L.Visible = true;

                                    switch (i)
                                    {
                                        case 0:
                                    pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_2_1601;
                                            pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_2W;
                                            pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_2W;
                                            pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_2W;
                                            pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_2W;
                                            pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_2W;
                                            pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_2W;
                                            UpdateFilter((1));
                                            break;
                                        case 1:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_3_1601;
                                            pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_3W;
                                            pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_3W;
                                            pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_3W;
                                            pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_3W;
                                            pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_3W;
                                            pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_3W;
                                            UpdateFilter((1));
                                            break;
                                        case 2:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.RTD_4_1601;
                                            pictureBoxConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_4W;
                                            pictureBoxConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_4W;
                                            pictureBoxConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_4W;
                                            pictureBoxLoopConnection_R.Image = global::MineTra.My.Resources.Resources.OEM202R_4W;
                                            pictureBoxLoopConnection_T.Image = global::MineTra.My.Resources.Resources.OEM202W_4W;
                                            pictureBoxLoopConnection_L.Image = global::MineTra.My.Resources.Resources.OEM202P_4W;
                                            break;
                                    }
                                    return;
                                }

                                // This is the fallback for any other brand when the distributor
                                // code is empty.
                                switch (i)
                                {
                                    case 0:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RTD_2W;
                                        UpdateFilter((1));
                                        break;
                                    case 1:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RTD_3W;
                                        UpdateFilter((1));
                                        break;
                                    case 2:
                                pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RTD_4W;
                                        break;
                                }
                            }
                        }

                        break;
                    }
                // This is the same resistance layout as sensor index 21.
                case 7:
                    {
                        // Ohmic
                        switch (i)
                        {
                            case 0:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_2W;
                                UpdateFilter((1));
                                break;
                            case 1:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_3W;
                                UpdateFilter((1));
                                break;
                            case 2:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_4W;
                                break;
                        }

                        break;
                    }
                case 8:
                    {
                        // POT
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_POT;
                        break;
                    }
                // The picture follows the CJC radio buttons, whose handlers call this method.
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
                case 22:
                    {
                        // TC
                        if (RadioExternal.Checked == true)
                        {
                            pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_TC_Ext_CJC;
                        }
                        // CJC connection
                        else
                            pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_TC;
                        break;
                    }
                case 19:
                    {
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_mV;
                        break;
                    }
                case 20:
                    {
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_mV;
                        break;
                    }
                case 21:
                    {
                        // Ohmic
                        switch (i)
                        {
                            case 0:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_2W;
                                UpdateFilter((1));
                                break;
                            case 1:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_3W;
                                UpdateFilter((1));
                                break;
                            case 2:
                        pictureBoxConnectionChart.Image = global::MineTra.My.Resources.Resources.CR330_RES_4W;
                                break;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Only connection index 0 shows the cable resistance fields. Every other index, including
        /// -1, hides them before the chart is redrawn.
        /// </summary>
        private void comboBoxConnection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox Combo = (System.Windows.Forms.ComboBox)sender;
            string nameCombo = Combo.Text;
            if (Combo.SelectedIndex == 0)
            {
                labelCableResistance.Visible = true;
                labelMaxTwoWireResistance.Visible = true;
                textBoxCableResistance.Visible = true;
            }
            else
            {
                labelCableResistance.Visible = false;
                labelMaxTwoWireResistance.Visible = false;
                textBoxCableResistance.Visible = false;
            }
            Update_ConnectionChart();
            return;
        }

        /// <summary>
        /// Only sensor indices 0 and 1 have a case here. Any other index shows the message box,
        /// then still goes on to rebuild the sensor and redraw the chart.
        /// </summary>
        private void comboBoxSensors_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            int Connection = 0;

            // Sensor-specific controls are hidden first, and the case below shows the ones that
            // apply to the selected sensor.
            buttonEditTabel.Visible = false;
            labelMinimumLoadPot.Visible = false;
            labelPtXZero.Visible = false;
            labelPtXZeroRes.Visible = false;

            textBoxResistance.Visible = true;

            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)sender;

            Connection = combo.SelectedIndex;
            MineTra._330.Sensor tempSensor = default(MineTra._330.Sensor);

            switch (Connection)
            {
                case 0:
              case 1:
                    {
                        // RTD
                        {
                            checkBoxSensorShort.Visible = false;
                            groupBoxSensorShort.Visible = true;

                            labelPlintTemp.Visible = false;
                            labelPlintTempUnit.Visible = false;
                            textBoxPlintTemp.Visible = false;

                            // The cable resistance entry is shown only for connection index 0.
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
                                // With no connection selected, the three-wire index is forced.
                                // Setting SelectedIndex raises
                                // comboBoxConnection_SelectedIndexChanged, which redraws the chart
                                // before this handler goes on. The chart is drawn again at the end
                                // of this handler.
                                comboBoxConnection.SelectedIndex = 1;
                            }
                            else
                            {
                                labelCableResistance.Visible = false;
                                textBoxCableResistance.Visible = false;
                            }

                            labelConnection.Visible = true;
                            comboBoxConnection.Visible = true;

                            if (Connection == 0)
                            {
                                // Pt100
                                labelResistance.Visible = true;
                                textBoxResistance.Visible = true;
                                var selectedUnit = new MineTra.TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                                // The selected unit is passed as the format provider, so 0 °C in
                                // ResistanceAtZero is shown in the user's current temperature
                                // unit.
                                labelPtXZero.Text = labelPtXZero.Text = string.Format(selectedUnit, global::MineTra.My.Resources.Resources.ResistanceAtZero, new MineTra.AbsoluteTemperature(0, MineTra.TemperatureUnit.C));
                                labelPtXZero.Visible = true;
                                labelPtXZeroRes.Text = "(99 Ω - 101 Ω)";
                                labelPtXZeroRes.Visible = true;
                                // The stored resistance is in thousandths of an ohm. For example,
                                // 100000 is shown as 100, and 100050 as 100.05, with the current
                                // culture's decimal separator.
                                PtxResistance = Pt100Resistance;
                                var PtxResistanceDec = (decimal)PtxResistance;
                                PtxResistanceDec = PtxResistanceDec / 1000M;
                                textBoxResistance.Text = PtxResistanceDec.ToString();

                            }
                            else if (Connection == 1)
                            {
                                // Pt1000
                                labelResistance.Visible = true;
                                textBoxResistance.Visible = true;
                                var selectedUnit = new MineTra.TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
                                labelPtXZero.Text = labelPtXZero.Text = string.Format(selectedUnit, global::MineTra.My.Resources.Resources.ResistanceAtZero, new MineTra.AbsoluteTemperature(0, MineTra.TemperatureUnit.C));
                                labelPtXZero.Visible = true;
                                labelPtXZeroRes.Text = "(990 Ω - 1010 Ω)";
                                labelPtXZeroRes.Visible = true;
                                PtxResistance = Pt1000Resistance;
                                var PtxResistanceDec = (decimal)PtxResistance;
                                PtxResistanceDec = PtxResistanceDec / 1000M;
                                textBoxResistance.Text = PtxResistanceDec.ToString();
                            }

                            // RTD sensors have no cold-junction setting, so the CJC group is
                            // hidden and error correction is enabled.
                            GroupCJC.Visible = false;
                            GroupBoxErrorCorrectionType.Enabled = true;
                        }
                        break;
                    }

                default:
                    {
                        // Something is wrong here, let the user
                        // know something is up.
                        MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
                        break;
                    }
            }
            string connectionText = combo.Text;

            combo = comboBoxConnection;
            connectionText = combo.Text;

            combo = comboBoxConnection;
            connectionText = combo.Text;

            // The parameterless Sensor is only used to map the sensor and connection indices to a
            // sensor number. The sensor is then rebuilt from that number, narrowed to a byte, and
            // published as MyCompleteSensor.
            tempSensor = new MineTra._330.Sensor();

            SensorType = (byte)tempSensor.SensorNumberFromCombobox_330(Connection, comboBoxConnection.SelectedIndex, false);
            tempSensor = new MineTra._330.Sensor((byte)SensorType);
            FormTransmitter.MyCompleteSensor = tempSensor;

            // The chart is redrawn before the temperature values so both reflect the sensor just
            // published.
            Update_ConnectionChart();
            UpdateTemperatureValues();
            return;
        }

        private void checkBoxSensorShort_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxSensorBreak_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void RadioFixed_CheckedChanged(object sender, EventArgs e)
        {
            // The fixed CJC value can be edited only while the fixed option is selected.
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
        /// Counts Delay down to 0 and never below. buttonSaveNewPassword uses it as its timeout.
        /// </summary>
        private void timerAnswer_Tick(object sender, EventArgs e)
        {
            if (Delay > 0)
                Delay = Delay - 1;
        }

        private void tabPageSensors_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The password box behaves differently when UnLockStatus is 1 or 2 than otherwise. Only
        /// outside those states can it be unchecked, and only then does it follow textBoxPassword's
        /// enabled state.
        /// </summary>
        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (FormTransmitter.UnLockStatus == 1 | FormTransmitter.UnLockStatus == 2)
            {
                if (checkBoxPassword.Checked == true)
                {
                    textBoxPassword.Enabled = true;
                }
                else
                {
                    textBoxPassword.Enabled = true;
                    // Under unlock status 1 or 2 this box cannot stay unchecked. Setting it back
                    // raises this handler again, and that nested call takes the checked branch.
                    checkBoxPassword.Checked = true;
                    if (checkBoxChangePassword.Checked)
                    {
                        // Clearing the change-password box raises its handler. Under unlock status
                        // 1 that handler unchecks this box, which re-enters this handler once
                        // more. The lines that follow then disable the password fields.
                        checkBoxChangePassword.Checked = false;
                        textBoxNewPassword.Enabled = false;
                        textBoxNewPassword_2.Enabled = false;
                        textBoxPassword.Enabled = false;
                        buttonSaveNewPassword.Enabled = false;
                    }
                }
            }
            else if (checkBoxPassword.Checked == true)
            {
                textBoxPassword.Enabled = true;
                // This is the only text for which this box drives the change-password box; both
                // branches compare against it.
                if (textBoxPassword.Text == "0000")
                    checkBoxChangePassword.Checked = true;
            }
            else
            {
                textBoxPassword.Enabled = false;
                if (textBoxPassword.Text == "0000")
                    checkBoxChangePassword.Checked = false;
            }
        }

        /// <summary>
        /// When checked, the new-password fields and the current password box are enabled, and the
        /// handler returns at once. When unchecked, textBoxPassword keeps its state. Under unlock
        /// status 1 the password box is also unchecked, which raises its handler.
        /// </summary>
        private void checkBoxChangePassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxChangePassword.Checked == true)
            {
                textBoxNewPassword.Enabled = true;
                textBoxNewPassword_2.Enabled = true;
                textBoxPassword.Enabled = true;
                buttonSaveNewPassword.Enabled = true;
                return;
            }
            else
            {
                textBoxNewPassword.Enabled = false;
                textBoxNewPassword_2.Enabled = false;
                buttonSaveNewPassword.Enabled = false;
            }
            if (FormTransmitter.UnLockStatus == 1)
                checkBoxPassword.Checked = false;
        }

        private void buttonSaveNewPassword_Click(object sender, EventArgs e)
        {
            // The two entries must match exactly; the comparison is ordinal and case-sensitive.
            if (textBoxNewPassword.Text != textBoxNewPassword_2.Text)
            {
                MessageBox.Show("Passwords do not match");
            }
            else
            {
                // Delay is counted down by one per timerAnswer tick, so this sets the connect
                // timeout to 15 ticks.
                Delay = 15;
                FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
                timerAnswer.Enabled = true;
                // The loop ends only when ConnectedDeviceText is non-empty. On timeout it is set
                // to "Error", which ends the loop on the next check, and Delay is left at 0, so
                // the send below is skipped.
                while ((Module1.ConnectedDeviceText == ""))
                {
                    // DoEvents lets timerAnswer tick and the connect reply arrive while this
                    // handler waits. It also processes any other input on the form during the
                    // wait.
                    System.Windows.Forms.Application.DoEvents();
                    if (Delay == 0)
                    {
                        Module1.ConnectedDeviceText = "Error";
                        MessageBox.Show(global::MineTra.My.Resources.Resources.ErrorCommunication);
                        DisconnectTransmitter();
                    }
                }
                timerAnswer.Enabled = false;
                // Delay is 0 here only after the connect wait timed out, and that path has already
                // disconnected.
                if (Delay != 0)
                {
                    // Both answer buffers are cleared before sending, so a reply left from an
                    // earlier command is not taken as the answer to this one.
                    FormCommunication.AnswerFrom_9600_Port = "";
                    FormCommunication.AnswerFrom_RS485_Port = "";
                    string OldPassword = textBoxPassword.Text;
                    string NewPassword = textBoxNewPassword.Text;
                    string command = FormTransmitter.BuildWriteNewPasswordCommand_07("00", OldPassword, NewPassword, true);
                    FormCommunication.Default.OpenAndSendTo_485_Comport(command);
                    // The reply is polled at most 20 times with a 100 ms sleep between polls, so
                    // the wait is about 2 seconds plus DoEvents time. The UI does not respond
                    // during each sleep.
                    int i = 20;
                    while ((FormCommunication.AnswerFrom_RS485_Port == "") & ( i != 0))
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        i = i - 1;
                    }

                    // i reaching 0 means no RS485 answer arrived within the polls.
                    if ((i == 0))
                    {
                        MessageBox.Show(global::MineTra.My.Resources.Resources.ErrorCommunication);
                        DisconnectTransmitter();
                    }
                    else
                    {
                        string ErrorCommunication = "";
                        string DcodeMessage = "";
                        // CheckAnswer fills ErrorCommunication with the text shown when the answer
                        // is rejected.
                        if ((FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref ErrorCommunication, ref DcodeMessage) == false))
                        {
                            MessageBox.Show(ErrorCommunication);
                            DisconnectTransmitter();
                        }
                        else
                        {
                            // On success the new password becomes the current one, both in the
                            // text box and in Module1.Password. The caret is placed after the last
                            // character.
                            textBoxPassword.Text = textBoxNewPassword.Text;
                            textBoxPassword.Focus();

                            textBoxPassword.Select(textBoxPassword.TextLength, 0);
                            textBoxPassword.Update();
                            Module1.Password = textBoxPassword.Text;
                            textBoxNewPassword.Text = "";
                            textBoxNewPassword_2.Text = "";
                            // Clearing this box raises its handler, which disables the
                            // new-password fields and the save button.
                            checkBoxChangePassword.Checked = false;
                            // Every path after the connect attempt ends in DisconnectTransmitter,
                            // whether it timed out, the answer was rejected, or the change
                            // succeeded.
                            DisconnectTransmitter();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Module1.ReadHistory always mirrors the checkbox.
        /// </summary>
        private void checkBoxReadPrevious_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReadPrevious.Checked == true)
            {
                Module1.ReadHistory = true;
            }
            else
            {
                Module1.ReadHistory = false;
            }
        }

        /// <summary>
        /// The dialog gets the connection combo text. Nothing changes unless it returns OK.
        /// </summary>
        private void buttonEditTabel_Click(object sender, EventArgs e)
        {
            string name = comboBoxConnection.Text;
            DialogTabel formTabel = new DialogTabel(ref FormTransmitter, ref name);
            if (formTabel.ShowDialog() == DialogResult.OK)
            {
                var formTempCustomTabel = FormTransmitter.MyCompleteTabel;
                FormTabel = FormTransmitter.MyCompleteTabel;

                Temperature = false;
                if (formTempCustomTabel.IsTemperature)
                {
                    Temperature = true;
                }

                // Table limits are stored in thousandths. For example, 850000 becomes 850.
                rangeMaxUpper = (decimal)formTempCustomTabel.MaxUpper / 1000M;
                rangeMinLower = (decimal)formTempCustomTabel.MaxLower / 1000M;
                // The minimum span is cleared for custom tables.
                MinSpann = 0M;

                // When the table belongs to another sensor, the sensor combo is set by name. If
                // that selects a different item, the sensor handler runs, rebuilding
                // MyCompleteSensor and the chart.
                if ((FormTransmitter.MyCompleteSensor.SensorNumber != formTempCustomTabel.TabelNumber))
                {
                    MineTra._330.Sensor SensorToConvertPointer = new MineTra._330.Sensor((byte)formTempCustomTabel.TabelNumber);
                    comboBoxSensors.Text = SensorToConvertPointer.ComboBoxName;
                }

                // FormTabel ends as MainCustomTabel rather than the dialog's table, and
                // UpdateTemperatureValues sees that value.
                FormTabel = FormTransmitter.MainCustomTabel;
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// Switching between the two CJC radios raises both handlers, so the chart is redrawn
        /// twice.
        /// </summary>
        private void RadioExternal_CheckedChanged(object sender, EventArgs e)
        {
            Update_ConnectionChart();
        }

        private void RadioInternal_CheckedChanged(object sender, EventArgs e)
        {
            Update_ConnectionChart();
        }

        /// <summary>
        /// Both states of the radio set the checkbox, so it always matches the radio.
        /// </summary>
        private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonSensorErrorCorrectionOff.Checked == true)
            {
                CheckBoxErrorCorrection.Checked = false;
            }
            else
            {
                CheckBoxErrorCorrection.Checked = true;
            }
        }

        private void timerValidate_Tick(object sender, EventArgs e)
        {
        }

        private void GroupConnectionChart_Enter(object sender, EventArgs e)
        {

        }

        private void ComboFilterLevel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A non-empty log entry only marks the box with an error. Validation is not cancelled, so
        /// focus can still leave.
        /// </summary>
        private void textBoxLogOn_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxLogOn.Text != "")
            {
                SetError(textBoxLogOn, "Log is on");
            }
            else
            {
                ClearError(textBoxLogOn);
            }
        }

        private void TableIndeControl(object sender, EventArgs e)
        {
        }

        private void GroupErrorCorrection_Enter(object sender, EventArgs e)
        {

        }

        private void pictureBoxConnectionChart_Click(object sender, EventArgs e)
        {

        }

        private void TabControl_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }
    }
}
