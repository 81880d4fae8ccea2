using System;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using log4net;
namespace MineTra
{
    public partial class Form220 : MineTra.FormTransmitter
    {

        public void ButtonSensor1Change_Click(object sender, System.EventArgs e)
        {
            SensorDialog oSensorDialog = new SensorDialog(Sensor1);
            // Offers "none" only when there is no sensor 1 yet or NoOfSensors is 3. Sensor 2 tests
            // for 2 instead.
            oSensorDialog.AllowNoneChoice = (Sensor1 == null || this.NoOfSensors == 3);

            // Do not change the sensors yet, because of the complex interrelationship between
            // the two sensors, function and some properties. We must first change all the
            // data to consistent values, then refresh all views, then check all properties.

            if (oSensorDialog.ShowDialog() == DialogResult.OK)
            {
                // The previous sensor is kept to compare its input type and unit with the new
                // choice.
                Sensor oldSensor = Sensor1;
                Sensor1 = oSensorDialog.Sensor;

                // The range follows sensor 1 only while the output function is Channel1. If sensor
                // 1 is set to none, the range is kept as it was.
                if (Sensor1 != null && (ComboOutputFunction.SelectedItem.ToString() == My.Resources.Resources.Channel1))
                {
                    // improvement - check is based on sensor type because 520 has limits also in resistance
                    if ((Sensor1.Input == InputType.Temperature && oldSensor.Input != InputType.Temperature) ||
                        (Sensor1.Input != InputType.Temperature && oldSensor.Input == InputType.Temperature) ||
                        (Sensor1 is CustomSensor && oldSensor is CustomSensor && ((CustomSensor)Sensor1).MeasurementUnit != ((CustomSensor)oldSensor).MeasurementUnit)
                        )
                    {
                        rangeLower = MinLimit;
                        rangeUpper = MaxLimit;
                    }
                }
                // The refresh comes after all the data has changed, and it runs on every OK, also
                // when the range was kept.
                UpdateAllTabPages();
            }
        }

        public void ButtonSensor2Change_Click(object sender, System.EventArgs e)
        {
            SensorDialog oSensorDialog = new SensorDialog(Sensor2);

            // Offers "none" only when there is no sensor 2 yet or NoOfSensors is 2. Sensor 1 tests
            // for 3.
            oSensorDialog.AllowNoneChoice = (Sensor2 == null || this.NoOfSensors == 2);



            // Do not change the sensors yet, because of the complex interrelationship between
            // the two sensors, function and some properties. We must first change all the
            // data to consistent values, then refresh all views, then check all properties.

            if (oSensorDialog.ShowDialog() == DialogResult.OK)
            {
                // The previous sensor is kept for the range check below.
                Sensor oldSensor = Sensor2;
                Sensor2 = oSensorDialog.Sensor;

                // The range follows sensor 2 only while the output function is Channel2.
                if (Sensor2 != null && (string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2)
                {
                    if ((Sensor2.Input == InputType.Temperature && oldSensor.Input != InputType.Temperature) ||
                        (Sensor2.Input != InputType.Temperature && oldSensor.Input == InputType.Temperature) ||
                        (Sensor2 is CustomSensor && oldSensor is CustomSensor && ((CustomSensor)Sensor2).MeasurementUnit != ((CustomSensor)oldSensor).MeasurementUnit)
                        )
                    {
                        // Falls back to MinLimit and MaxLimit when the quantity or the custom unit
                        // changed, as for sensor 1.
                        rangeLower = MinLimit;
                        rangeUpper = MaxLimit;
                    }
                }
                // Runs on every OK, also when the range was kept.
                UpdateAllTabPages();
            }
        }

        public void ComboConnection1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When sensor 2 is a resistance, both channels share one connection type. Setting the
            // other combo to a different index raises its own handler, so the tab updates can run
            // more than once for one change.
            if (this.IsSensorResistance(2))
                ComboConnection2.SelectedIndex = ComboConnection1.SelectedIndex;
            UpdateSensorTab();
            UpdateErrorMonitoringTab();
        }

        public void ComboConnection2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mirrors channel 2 into channel 1 when sensor 1 is a resistance. Like the handler
            // above, it can raise the other handler.
            if (this.IsSensorResistance(1))
                ComboConnection1.SelectedIndex = ComboConnection2.SelectedIndex;
            UpdateSensorTab();
            UpdateErrorMonitoringTab();
        }

        public void ButtonDetails1_Click(object sender, System.EventArgs e)
        {
            // Both values are taken before the dialog opens. Sensor1 is read again after OK
            // without being reassigned, so the dialog must edit this same object. Sensor1 must be
            // a CustomSensor, or the casts throw.
            bool inputWasTemp = (Sensor1.Input == InputType.Temperature);
            object mUnit = ((CustomSensor)Sensor1).MeasurementUnit;
            CustomSensorDialog oCustomSensorDialog = new CustomSensorDialog((CustomSensor)Sensor1);
            // On Cancel nothing is reset or refreshed.
            if (oCustomSensorDialog.ShowDialog() == DialogResult.OK)
            {
                // The range is reset only when the output follows channel 1, because only then
                // does it depend on this sensor.
                if (((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1))
                {
                    if ((Sensor1.Input == InputType.Temperature && !inputWasTemp) ||
                        (Sensor1.Input != InputType.Temperature && inputWasTemp) ||
                        ((CustomSensor)Sensor1).MeasurementUnit != mUnit)
                    {
                        rangeLower = MinLimit;
                        rangeUpper = MaxLimit;
                    }
                }
                UpdateAllTabPages();
            }
        }

        public void ButtonDetails2_Click(object sender, System.EventArgs e)
        {
            // Both values are taken before the dialog, which edits Sensor2 in place. Sensor2 must
            // be a CustomSensor, or the casts throw.
            bool inputWasTemp = (Sensor2.Input == InputType.Temperature);
            object mUnit = ((CustomSensor)Sensor2).MeasurementUnit;
            CustomSensorDialog oCustomSensorDialog = new CustomSensorDialog((CustomSensor)Sensor2);
            if (oCustomSensorDialog.ShowDialog() == DialogResult.OK)
            {
                // The range is reset only when the output follows channel 2.
                if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2)
                {
                    if ((Sensor2.Input == InputType.Temperature && !inputWasTemp) ||
                        (Sensor2.Input != InputType.Temperature && inputWasTemp) ||
                        ((CustomSensor)Sensor2).MeasurementUnit != mUnit)
                    {
                        rangeLower = MinLimit;
                        rangeUpper = MaxLimit;
                    }
                }
                UpdateAllTabPages();
            }
        }

        public void RadioFixed_CheckedChanged(object sender, System.EventArgs e)
        {
            TextFixedCJC.Enabled = RadioFixed.Checked;
            LabelFixedUnit.Enabled = RadioFixed.Checked;
            // When the box is disabled, its error mark is cleared, so no error stays on a field
            // the user cannot edit.
            if (!RadioFixed.Checked)
                ClearError(TextFixedCJC);
        }

        public void RadioExternal_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changing the CJC source can affect every tab, so all of them are refreshed.
            UpdateAllTabPages();
        }

        /// <summary>
        /// Picks the wiring picture from the sensor count, the sensor kinds, the connection index
        /// and the transmitter name. "C520" and "TT 51 C" share pictures, as do "R520" and "TT 51
        /// R". Connection index 0, 1 and 2 draw the _2W, _3W and _4W pictures. Every drawing lands
        /// at the same point (10, 50), so anything drawn later in this method paints over what was
        /// drawn earlier.
        /// </summary>
        public void GroupConnectionChart_Paint(object sender, PaintEventArgs e)
        {
            int xPos = 10;
            int yPos = 50;
            if ((NoOfSensors == 1) && (Sensor1 != null))
            {
                if (this.IsSensorResistance(1) && Sensor1.Input == InputType.Temperature)
                {
                    switch (ComboConnection1.SelectedIndex)
                    {
                        case 0:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_RTD_2W, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_RTD_2W, xPos, yPos);
                                }
                                break;
                            }

                        case 1:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_RTD_3W, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_RTD_3W, xPos, yPos);
                                }
                                break;
                            }

                        case 2:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_RTD_4W, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_RTD_4W, xPos, yPos);
                                }
                                break;
                            }
                    }
                }
                else if (IsSensorTC(1))
                {
                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.C520_TC, xPos, yPos);
                    }
                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.R520_TC, xPos, yPos);
                    }
                }
                else if (Sensor1.Input == InputType.Other && Sensor1.Output == OutputType.Voltage)
                {
                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.C520_V, xPos, yPos);
                    }
                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.R520_V, xPos, yPos);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                }
            }
            else if ((NoOfSensors == 1) && (Sensor2 != null))
            {
                e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);

            }
            else
            {
                if (this.IsSensorResistance(1) && Sensor1.Input == InputType.Temperature && this.IsSensorResistance(2) && Sensor2.Input == InputType.Temperature)
                {
                    switch (ComboConnection1.SelectedIndex)
                    {
                        case 0:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_2xRTD_2W, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_2xRTD_2W, xPos, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                }
                                break;
                            }

                        case 1:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_2xRTD_3W, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_2xRTD_3W, xPos, yPos);
                                }
                                break;
                            }

                        case 2:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_2xRTD_4W, xPos, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                }
                                break;
                            }
                    }
                }
                else if (this.IsSensorResistance(1) && Sensor1.Input == InputType.Temperature && IsSensorTC(2))
                {
                    switch (ComboConnection1.SelectedIndex)
                    {
                        // An RTD on channel 1 with a thermocouple on channel 2 is shown as invalid
                        // for 2-wire. Only 3-wire and 4-wire have pictures.
                        case 0:
                            {
                                e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                break;
                            }


                        case 1:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.C520_TC_3W_RTD, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_TC_3W_RTD, xPos, yPos);
                                }
                                break;
                            }

                        case 2:
                            {
                                if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                {
                                    e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                }
                                else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                {
                                    e.Graphics.DrawImage(My.Resources.Resources.R520_TC_4W_RTD, xPos, yPos);
                                }
                                else
                                {
                                    e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                }
                                break;
                            }
                    }
                }
                else if (IsSensorTC(1) && IsSensorTC(2))
                {
                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.C520_2xTC, xPos, yPos);
                    }
                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                    {
                        e.Graphics.DrawImage(My.Resources.Resources.R520_2TC, xPos, yPos);
                    }
                }
                else if (IsSensorTC(1) && this.IsSensorResistance(2))
                {
                    e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                }
            }

            // This second pass runs whatever the first block drew, and at the same point. Its
            // picture therefore covers the first one. It selects by sensor number rather than by
            // sensor count, so it also covers potentiometer, resistance and voltage sensors.
            if (Sensor1 != null)
            {
                // Sensor2 being null is checked here, not NoOfSensors.
                if (Sensor2 == null)
                {
                    if (Sensor1.Number == SensorNumber220.SENSOR_POT_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.C520_POT, xPos, yPos);
                        }
                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.R520_POT, xPos, yPos);
                        }
                    }
                    else if (Sensor1.Number == SensorNumber220.SENSOR_RES_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        switch (ComboConnection1.SelectedIndex)
                        {
                            case 0:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_2W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_2W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 1:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_3W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_3W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_4W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_4W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }
                        }
                    }
                    else if (Sensor1.Number == SensorNumber220.SENSOR_VOLT_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        if ((Module1.transmitterName == "C520")||(Module1.transmitterName == "TT 51 C"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.C520_V, xPos, yPos);
                        }
                        else if ((Module1.transmitterName == "R520")||(Module1.transmitterName == "TT 51 R"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.R520_V, xPos, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                        }
                    }
                    else if (Sensor1.Number == SensorNumber220.SENSOR_VOLT_HI_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        if ((Module1.transmitterName == "C520")||(Module1.transmitterName == "TT 51 C"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.C520_V, xPos, yPos);
                        }
                        else if ((Module1.transmitterName == "R520")||(Module1.transmitterName == "TT 51 R"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.R520_V, xPos, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                        }
                    }
                    else if (Sensor1.Input == InputType.Other && Sensor1.Output == OutputType.Resistance)
                    {
                        switch (ComboConnection1.SelectedIndex)
                        {
                            case 0:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_2W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_2W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 1:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_3W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_3W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.C520_R_4W, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_R_4W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }
                        }
                    }
                }
                if (Sensor2 != null)
                {
                    if (Sensor2.Number == SensorNumber220.SENSOR_VOLT_NO && Sensor1.Number == SensorNumber220.SENSOR_VOLT_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.C520_2xV, xPos, yPos);
                        }
                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.R520_2V, xPos, yPos);
                        }
                        else
                        {
                            e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                        }
                    }
                    else if (Sensor2.Number == SensorNumber220.SENSOR_RES_NO && Sensor1.Number == SensorNumber220.SENSOR_RES_NO)
                    {
                        e.Graphics.DrawString("", this.Font, Brushes.Black, xPos, yPos);
                        switch (ComboConnection1.SelectedIndex)
                        {
                            // With two resistance sensors, the C520 names show invalid at every
                            // wire count. Only the R520 names have pictures.
                            case 0:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_2W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 1:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_3W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                    {
                                        e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                    }
                                    else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                    {
                                        e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_4W, xPos, yPos);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString("No image...", this.Font, Brushes.Black, xPos, yPos);
                                    }
                                    break;
                                }
                        }
                    }
                    else if (Sensor1.Input == InputType.Other && Sensor1.Output == OutputType.Resistance && Sensor2.Input == InputType.Other && Sensor2.Output == OutputType.Resistance && (Sensor2.MaxLimit.Unit.ToString() == Sensor1.MaxLimit.Unit.ToString()))
                    {
                        // Two potentiometers are invalid even though their outputs and units
                        // match.
                        if ((Sensor1.Number == SensorNumber220.SENSOR_POT_NO && Sensor2.Number == SensorNumber220.SENSOR_POT_NO))
                        {
                            e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                        }
                        else
                        {
                            switch (ComboConnection1.SelectedIndex)
                            {
                                case 0:
                                    {
                                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                        {
                                            e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                        }
                                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                        {
                                            e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_2W, xPos, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                        }
                                        break;
                                    }

                                case 1:
                                    {
                                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                        {
                                            e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                        }
                                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                        {
                                            e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_3W, xPos, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                        }
                                        break;
                                    }

                                case 2:
                                    {
                                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                                        {
                                            e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                                        }
                                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                                        {
                                            e.Graphics.DrawImage(My.Resources.Resources.R520_2xR_4W, xPos, yPos);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("No image yet...", this.Font, Brushes.Black, xPos, yPos);
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    else if (Sensor1.Input == InputType.Other && Sensor1.Output == OutputType.Voltage && Sensor2.Input == InputType.Other && Sensor2.Output == OutputType.Voltage && (Sensor2.MaxLimit.Unit.ToString() == Sensor1.MaxLimit.Unit.ToString()))
                    {
                        if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.C520_2xV, xPos, yPos);
                        }
                        else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
                        {
                            e.Graphics.DrawImage(My.Resources.Resources.R520_2V, xPos, yPos);
                        }
                        else
                        {
                            // Only this branch draws a generic picture for an unknown transmitter
                            // name. The other branches draw a text or nothing.
                            e.Graphics.DrawImage(My.Resources.Resources.Voltage, xPos, yPos);
                        }
                    }
                    else if (Sensor1.Number == SensorNumber220.SENSOR_POT_NO && Sensor2.Number == SensorNumber220.SENSOR_POT_NO)
                    {
                        e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                    }
                    else if (!(Sensor1.Input == InputType.Temperature && Sensor2.Input == InputType.Temperature))
                    {
                        e.Graphics.DrawString("Configuration invalid", this.Font, Brushes.Red, xPos, yPos);
                    }

                }
            }
        }

        /// <summary>
        /// Maps the chosen text to OutputFunctionType by comparing it with the resource strings.
        /// The combo items must be exactly those strings. A null or unknown item leaves
        /// outputFunction as it was, but the tabs are refreshed anyway.
        /// </summary>
        public void ComboOutputFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Channel1 is tested first. The other choices are tested in order inside the else.
            if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1)
            {
                outputFunction = Transmitter220.OutputFunctionType.Channel1;
            }
            else
            {
                if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Channel2;
                }
                else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Ch1MinusCh2)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Channel1MinusChannel2;
                }
                else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Ch2MinusCh1)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Channel2MinusChannel1;
                }
                else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Minimum)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Minimum;
                }
                else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Maximum)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Maximum;
                }
                else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Average)
                {
                    outputFunction = Transmitter220.OutputFunctionType.Average;
                }
            }

            UpdateFunctionTab();
            UpdateErrorMonitoringTab();
        }

        /// <summary>
        /// Shows the same output picture for both members of each name pair, at (5, 20). Any other
        /// name gets no picture.
        /// </summary>
        public void GroupOutputConnection_Paint(object sender, PaintEventArgs e)
        {
            if ((Module1.transmitterName == "C520") || (Module1.transmitterName == "TT 51 C"))
            {
                e.Graphics.DrawImage(My.Resources.Resources.C520_Output, 5, 20);
            }
            else if ((Module1.transmitterName == "R520") || (Module1.transmitterName == "TT 51 R"))
            {
                e.Graphics.DrawImage(My.Resources.Resources.R520_Output, 5, 20);
            }
            else
            {
                e.Graphics.DrawString("", this.Font, Brushes.Black, 5, 20);
            }
        }

        public void CheckLowPassFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            // The filter level only applies while the low pass filter is on.
            bool isEnabled = CheckLowPassFilter.Checked;
            LabelFilterLevel.Enabled = isEnabled;
            ComboFilterLevel.Enabled = isEnabled;
        }

        public void ComboOutputFunction_DropDown(object sender, EventArgs e)
        {
            // No validation tick runs while the list is open. Every DropDown must be followed by
            // DropDownClosed, or validation stays off.
            this.timerValidate.Stop();
        }

        public void ComboOutputFunction_DropDownClosed(object sender, EventArgs e)
        {
            // Start runs unconditionally, so a timer that was off before the list opened is
            // running afterwards.
            this.timerValidate.Start();
        }
    }
}
