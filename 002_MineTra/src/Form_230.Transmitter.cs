using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_230 : FormTransmitter
    {
        /// <summary>
        /// The getter builds a new Transmitter_230 from the form's controls and fields. The setter
        /// does the reverse and fills the controls from a Transmitter_230. Span, CJC, resistance
        /// and correction values are scaled in the getter and unscaled in the setter, so any change
        /// to one direction needs the matching change in the other.
        /// </summary>
        public override MineTra.TransmitterBase Transmitter
        {
            get
            {
                var aTransmitter = new MineTra.Transmitter_230("C/R230");
                // When validation fails, the caller gets an object that carries only its name,
                // with every other setting at its default. Callers must not treat it as a full
                // configuration.
                if (!IsValidationOk)
                    return aTransmitter;
                // The CJC codes are 3 for fixed, 2 for external and 1 for internal. The setter
                // maps the same codes back to the radio buttons, so keep both sides in step.
                if (RadioFixed.Checked == true)
                {
                    aTransmitter.My230.CJCSelectType = 3;
                    // The fixed CJC temperature is stored in thousandths, so 23.5 becomes 23500.
                    // Convert.ToUInt32 rounds rather than truncates, and it throws
                    // OverflowException for a negative temperature.
                    aTransmitter.My230.CJCFixedValue = Convert.ToUInt32(fixedTemperature * 1000);
                }
                else if (RadioExternal.Checked == true)
                {
                    aTransmitter.My230.CJCSelectType = 2;
                }
                else
                {
                    aTransmitter.My230.CJCSelectType = 1;
                }

                aTransmitter.My230.SpanLoFloat = (float)rangeLower;
                aTransmitter.My230.SpanHiFloat = (float)rangeUpper;
                aTransmitter.ComboBoxTransmitterName = comboBoxSensors.Text;
                aTransmitter.My230.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
                aTransmitter.ComboBoxTransmitterConnection = comboBoxConnection.Text;
                aTransmitter.My230.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;
                int aS330Index;
                aS330Index = comboBoxConnection.SelectedIndex;
                // The sensor number comes from both the sensor index and the connection index.
                // Both combos must already hold a selection when this runs.
                aTransmitter.SensorNumber = FormSensor.SensorNumberFromCombobox_530(SelectedSensor330Index, aS330Index);
                aTransmitter.My230.SensorType = aTransmitter.SensorNumber;
                aTransmitter.My230.HartOutputUnitClass = HartSensorClass;
                aTransmitter.My230.HartOutputUnitCode = HartSensorCode;
                aTransmitter.My230.HartRawUnitClass = HartRawSensorClass;
                aTransmitter.My230.HartRawUnitCode = HartRawSensorCode;
                if (CustomSwitch == 1)
                {
                    aTransmitter.My230.CustomTableSwitch = 1;
                    aTransmitter.My230.MainCustomTabel = FormTabel;
                    aTransmitter.My230.MyCompleteTabel.MyCustomTabel = FormTabel.MyCustomTabel;
                    // With a custom table, the span is converted from the chosen HART output unit
                    // into Kelvin before it is stored. The setter converts it back with
                    // ConvertKelvinToOutputSpann, but only for the sensor numbers listed there.
                    aTransmitter.My230.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, aTransmitter.My230.HartOutputUnitCode);
                    aTransmitter.My230.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, aTransmitter.My230.HartOutputUnitCode);
                }
                else if (aTransmitter.My230.SensorType == 130)
                {
                    // Sensor 130 is split by range. With an upper span of 100 or less it is stored
                    // as sensor 129 with unit code 36 and an unchanged span. Otherwise the span is
                    // divided by 1000 and unit code 58 is used. For example, 0..500 is stored as
                    // 0..0.5, and the setter's sensor-130 branch multiplies it back to 0..500.
                    if (aTransmitter.My230.SpanHiFloat <= 100f)
                    {
                        aTransmitter.My230.SensorType = 129;
                        aTransmitter.SensorNumber = 129;
                        aTransmitter.My230.HartOutputUnitClass = 83;
                        aTransmitter.My230.HartOutputUnitCode = 36;
                        aTransmitter.My230.HartRawUnitClass = 83;
                        aTransmitter.My230.HartRawUnitCode = 36;
                        aTransmitter.My230.SpanLoFloat = aTransmitter.My230.SpanLoFloat;
                        aTransmitter.My230.SpanHiFloat = aTransmitter.My230.SpanHiFloat;
                    }
                    else
                    {
                        aTransmitter.My230.SpanLoFloat = aTransmitter.My230.SpanLoFloat / 1000f;
                        aTransmitter.My230.SpanHiFloat = aTransmitter.My230.SpanHiFloat / 1000f;
                        aTransmitter.My230.HartOutputUnitClass = 83;
                        aTransmitter.My230.HartOutputUnitCode = 58;
                        aTransmitter.My230.HartRawUnitClass = 83;
                        aTransmitter.My230.HartRawUnitCode = 58;
                    }
                }

                var aS = new MineTra._330.CustomTabel();
                // The sensor object is built only after the 130-to-129 remapping, so it reflects
                // the final sensor number. Moving this line earlier would attach the wrong sensor.
                var aSensor = new MineTra._330.Sensor(aTransmitter.SensorNumber, true);
                if (aTransmitter.My230.SensorType > 200)
                {
                    switch (aTransmitter.My230.SensorType)
                    {
                        case 205:
                        case 206:
                        case 207:
                        case 208:
                            {
                                // For sensors 205 to 208, the output unit code follows the
                                // application's temperature unit setting: °C gives 32, °F gives 33
                                // and K gives 35. A null or unrecognised setting falls back to 32.
                                switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                {
                                    case "°C":
                                        {
                                            aTransmitter.My230.HartOutputUnitCode = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            aTransmitter.My230.HartOutputUnitCode = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            aTransmitter.My230.HartOutputUnitCode = 35;
                                            break;
                                        }

                                    default:
                                        {
                                            aTransmitter.My230.HartOutputUnitCode = 32;
                                            break;
                                        }
                                }

                                aTransmitter.My230.HartOutputUnitClass = 64;
                                aTransmitter.My230.HartRawUnitClass = 83;
                                aTransmitter.My230.HartRawUnitCode = 36;
                                // For sensor 208, the span is reset to the values as entered. This
                                // replaces any Kelvin conversion made in the custom-table branch
                                // above.
                                if (aTransmitter.My230.SensorType == 208)
                                {
                                    aTransmitter.My230.SpanLoFloat = (float)rangeLower;
                                    aTransmitter.My230.SpanHiFloat = (float)rangeUpper;
                                }

                                break;
                            }

                        case 209:
                            {
                                break;
                            }
                    }
                }

                aTransmitter.My230.MyCompleteSensor = aSensor;
                // The PtX resistance is clamped to at least 10, and the clamp is written back to
                // the field. It is then stored in thousandths, so 100 becomes 100000.
                if (PtxResistance < 10)
                    PtxResistance = 10;
                aTransmitter.My230.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(PtxResistance * 1000);
                aTransmitter.My230.PtXSwitch = PTxSwitch;
                aTransmitter.My230.RTD_2wireLoopResistance = Convert.ToUInt32(CableResistance * 1000);
                if (RadioDownScale.Checked)
                {
                    aTransmitter.My230.SensorBreakSwitch = 1;
                    aTransmitter.SensorBreak = Transmitter_230.ErrorIndication.DownScale;
                    // Each break switch value comes paired with a fixed indication value: 3550 for
                    // downscale and 22000 for upscale. The setter reads only the switch back, not
                    // this value.
                    aTransmitter.My230.SensorBreakValue = 3550;
                }
                else
                {
                    aTransmitter.My230.SensorBreakSwitch = 2;
                    aTransmitter.SensorBreak = Transmitter_230.ErrorIndication.UpScale;
                    aTransmitter.My230.SensorBreakValue = 22000;
                }

                if (RadioDownScaleShort.Checked == true)
                {
                    aTransmitter.My230.SensorSCSwitch = 1;
                    aTransmitter.SensorShort = Transmitter_230.ErrorIndication.DownScale;
                    aTransmitter.My230.SensorSCValue = 3550;
                }
                else
                {
                    aTransmitter.My230.SensorSCSwitch = 2;
                    aTransmitter.SensorShort = Transmitter_230.ErrorIndication.UpScale;
                    aTransmitter.My230.SensorSCValue = 22000;
                }

                // Error correction is kept only for temperature sensors. Any other sensor always
                // gets switch 0, whatever the checkbox shows. Switch 1 selects sensor correction
                // and 2 selects system correction.
                if (aTransmitter.My230.MyCompleteSensor.Temperature)
                {
                    if (CheckBoxErrorCorrection.Checked)
                    {
                        aTransmitter.ErrorCorrectionSwitch = true;
                        aTransmitter.My230.SensorCorrectionSwitch = 1;
                        if (RadioButtonSystemErrorCorrection.Checked)
                            aTransmitter.My230.SensorCorrectionSwitch = 2;
                    }
                    else
                    {
                        aTransmitter.ErrorCorrectionSwitch = false;
                        aTransmitter.My230.SensorCorrectionSwitch = 0;
                    }
                }
                else
                {
                    aTransmitter.ErrorCorrectionSwitch = false;
                    aTransmitter.My230.SensorCorrectionSwitch = 0;
                }

                aTransmitter.ErrorCorrectionLower = errorCorrectionLower;
                // Each correction point is written twice: as an integer in thousandths, truncated
                // by the cast, and as a float. For example, 1.2345 becomes 1234 and 1.2345f. The
                // setter ends up using the float.
                aTransmitter.My230.SensorCorrectionLoMeasuredValue = (int)((double)errorCorrectionMeasuringLower * 1000d);
                aTransmitter.My230.SensorCorrectionLoMeasuredFloat = (float)errorCorrectionMeasuringLower;
                aTransmitter.My230.SensorCorrectionLoReferenceValue = (int)((double)errorCorrectionReferenceLower * 1000d);
                aTransmitter.My230.SensorCorrectionLoReferenceFloat = (float)errorCorrectionReferenceLower;
                aTransmitter.ErrorCorrectionUpper = errorCorrectionUpper;
                aTransmitter.My230.SensorCorrectionHiMeasuredValue = (int)((double)errorCorrectionMeasuringUpper * 1000d);
                aTransmitter.My230.SensorCorrectionHiMeasuredFloat = (float)errorCorrectionMeasuringUpper;
                aTransmitter.My230.SensorCorrectionHiReferenceValue = (int)((double)errorCorrectionReferenceUpper * 1000d);
                aTransmitter.My230.SensorCorrectionHiReferenceFloat = (float)errorCorrectionReferenceUpper;
                if (checkBoxInverseOutput.Checked)
                {
                    aTransmitter.My230.OutputInverted = 1;
                }
                else
                {
                    aTransmitter.My230.OutputInverted = 0;
                }

                aTransmitter.My230.Tag = TextTag.Text;
                aTransmitter.My230.ConfigUserSign = TextUserSign.Text;
                aTransmitter.My230.ConfigDate = TextConfigDate.Text;
                aTransmitter.My230.Descriptor = textBoxDescriptor.Text;
                aTransmitter.My230.Message = textBoxMessage.Text;
                aTransmitter.My230.HartLongTag = textBoxHartLongTag.Text;
                // This field must hold a non-negative integer. Empty or non-numeric text throws
                // FormatException out of the getter, because this call is not inside a try block.
                aTransmitter.My230.HartFinalAssemblyNumber = Convert.ToUInt32(textBoxHartAssemblyNumber.Text);
                aTransmitter.FilterLevel = ComboFilterLevel.SelectedIndex;
                aTransmitter.My230.MainFilter = (byte)ComboFilterLevel.SelectedIndex;

                try
                {
                    aTransmitter.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    // Casting a negative parsed value to uint wraps it, so -1 becomes 4294967295.
                    aTransmitter.My230.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception)
                {
                    // If parsing fails, the counter keeps its default for this call. Only empty
                    // text is replaced with "0", so that later reads parse.
                    if (TextHourCounter.Text == "")
                    {
                        TextHourCounter.Text = "0";
                    }
                }

                try
                {
                    aTransmitter.My230.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception)
                {
                    if (textConfigurationCounter.Text == "")
                    {
                        textConfigurationCounter.Text = "0";
                    }
                }

                aTransmitter.VoNumber = TextVONumber.Text;
                aTransmitter.My230.PONumber = TextVONumber.Text;
                aTransmitter.ProductId = TextProductId.Text;
                aTransmitter.My230.ProductID = TextProductId.Text;
                if (aTransmitter.ProductId != "")
                    aTransmitter.TransmitterConnected = true;
                aTransmitter.SoftwareVer = TextSoftwareVer.Text;
                aTransmitter.My230.Firmware = TextSoftwareVer.Text;
                aTransmitter.SerialNumber = TextSerialNumber.Text;
                aTransmitter.My230.SNBatch = TextSerialNumber.Text;
                aTransmitter.HW = TextHardwareVersion.Text;
                aTransmitter.My230.HWVersion = TextHardwareVersion.Text;
                aTransmitter.TypeOfTransmitter = aTransmitter.Name;
                aTransmitter.My230.Password = textBoxPassword.Text;
                aTransmitter.My230.UnLockStatus = this.FormTransmitter.UnLockStatus;
                aTransmitter.My230.CVD_R0 = CVD_R0;
                aTransmitter.My230.CVD_A = CVD_A;
                aTransmitter.My230.CVD_B = CVD_B;
                aTransmitter.My230.CVD_C = CVD_C;
                if (CheckBoxFixedCurrentMode.Checked == true)
                {
                    aTransmitter.My230.HartMultiDropMode = 0;
                    // In fixed current mode, multidrop is 0 and the bus address is read from the
                    // text box. Convert.ToByte throws for text outside 0 to 255. Otherwise the
                    // address is forced to 0.
                    aTransmitter.My230.HartBusAddress = Convert.ToByte(TextBoxHART.Text);
                }
                else
                {
                    aTransmitter.My230.HartMultiDropMode = 1;
                    aTransmitter.My230.HartBusAddress = 0;
                }

                aTransmitter.My230.HartLongTag = textBoxHartLongTag.Text;
                // These assignments come after the custom-table branch, so the tables held by
                // FormTransmitter replace the one set there.
                aTransmitter.My230.MainCustomTabel = this.FormTransmitter.MainCustomTabel;
                aTransmitter.My230.MyCompleteTabel = this.FormTransmitter.MyCompleteTabel;
                aTransmitter.My230.TransmitterErrorSwitch = this.FormTransmitter.TransmitterErrorSwitch;
                aTransmitter.TransmitterConnected = false;
                Module1.ReadHistory = false;
                return aTransmitter;
            }

            set
            {
                var aTransmitter = (MineTra.Transmitter_230)value;
                // FormTransmitter and FormTabel are set first because later steps read and modify
                // the same table and sensor objects. The form then shares these references with
                // the transmitter passed in.
                this.FormTransmitter = aTransmitter.My230;
                FormTabel = aTransmitter.My230.MainCustomTabel;
                aTransmitter.My230.MyCompleteTabel = FormTabel;
                FormSensor = aTransmitter.My230.MyCompleteSensor;
                decimal aDecimal;
                switch (aTransmitter.My230.CJCSelectType)
                {
                    case 1:
                        {
                            RadioInternal.Checked = true;
                            RadioExternal.Checked = false;
                            RadioFixed.Checked = false;
                            break;
                        }

                    case 2:
                        {
                            RadioInternal.Checked = false;
                            RadioExternal.Checked = true;
                            RadioFixed.Checked = false;
                            break;
                        }

                    case 3:
                        {
                            RadioInternal.Checked = false;
                            RadioExternal.Checked = false;
                            RadioFixed.Checked = true;
                            fixedTemperature = (decimal)aTransmitter.My230.CJCFixedValue / 1000;
                            break;
                        }

                    // An unknown CJC code checks only the internal radio button. The other two
                    // buttons keep whatever state they had.
                    default:
                        {
                            RadioInternal.Checked = true;
                            break;
                        }
                }

                rangeLower = (decimal)aTransmitter.My230.SpanLoFloat;
                rangeUpper = (decimal)aTransmitter.My230.SpanHiFloat;
                // With a custom table, the stored span is in Kelvin. It is converted into the unit
                // from the settings, not into the stored output unit code, and rounded to two
                // decimals. For example, 273.15 K shown in °C would give about 0.00.
                if (aTransmitter.My230.CustomTableSwitch == 1)
                {
                    CustomSwitch = 1;
                    byte aTemperatureUnit = 32;
                    switch (aTransmitter.My230.MyCompleteSensor.SensorNumber)
                    {
                        case 2:
                        case 202:
                        case 3:
                        case 203:
                        case 4:
                        case 204:
                        case 83:
                        case 208:
                            {
                                switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                {
                                    case "°C":
                                        {
                                            aTemperatureUnit = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            aTemperatureUnit = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            aTemperatureUnit = 35;
                                            break;
                                        }
                                }

                                // The conversion runs only when the stored output unit code is one
                                // of the temperature codes 32, 33 or 35. For any other code, the
                                // Kelvin span is shown unchanged.
                                if (aTransmitter.My230.HartOutputUnitCode == 32 || aTransmitter.My230.HartOutputUnitCode == 33 || aTransmitter.My230.HartOutputUnitCode == 35)
                                {
                                    rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, aTemperatureUnit);
                                    rangeLower = decimal.Round(rangeLower, 2);
                                    rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, aTemperatureUnit);
                                    rangeUpper = decimal.Round(rangeUpper, 2);
                                }

                                break;
                            }

                        case 129:
                        case 130:
                            {
                                switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit ?? "")
                                {
                                    case "°C":
                                        {
                                            aTemperatureUnit = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            aTemperatureUnit = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            aTemperatureUnit = 35;
                                            break;
                                        }
                                }

                                if (aTransmitter.My230.HartOutputUnitCode == 32 || aTransmitter.My230.HartOutputUnitCode == 33 || aTransmitter.My230.HartOutputUnitCode == 35)
                                {
                                    rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, aTemperatureUnit);
                                    rangeLower = decimal.Round(rangeLower, 2);
                                    rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, aTemperatureUnit);
                                    rangeUpper = decimal.Round(rangeUpper, 2);
                                }

                                break;
                            }
                    }
                }
                else if (aTransmitter.My230.MyCompleteSensor.SensorNumber == 129)
                {
                    // A stored 129 with an upper span above 100 is promoted to sensor 130 with a
                    // freshly built sensor. The range stays as it was read and is not multiplied
                    // by 1000.
                    if (rangeUpper > 100)
                    {
                        aTransmitter.My230.SensorType = 130;
                        aTransmitter.My230.MyCompleteSensor.SensorNumber = 130;
                        var aSensor = new MineTra._330.Sensor(aTransmitter.My230.MyCompleteSensor.SensorNumber, true);
                        aTransmitter.My230.MyCompleteSensor = aSensor;
                    }
                }
                else if (aTransmitter.My230.MyCompleteSensor.SensorNumber == 130)
                {
                    // Sensor 130 spans are stored divided by 1000, so they are multiplied back
                    // here. For example, 0.5 becomes 500.
                    rangeLower = (decimal)aTransmitter.My230.SpanLoFloat * 1000;
                    rangeUpper = (decimal)aTransmitter.My230.SpanHiFloat * 1000;
                }
                else
                {
                    rangeLower = (decimal)aTransmitter.My230.SpanLoFloat;
                    rangeUpper = (decimal)aTransmitter.My230.SpanHiFloat;
                }

                if (aTransmitter.My230.MyCompleteSensor.SensorNumber > 200)
                {
                    Temperature = false;
                    // For sensors above 200, the temperature flag comes from the table. Sensor 208
                    // always forces it to true and marks the form's table as temperature too.
                    if (aTransmitter.My230.MyCompleteTabel.IsTemperature)
                        Temperature = true;
                    switch (aTransmitter.My230.MyCompleteSensor.SensorNumber)
                    {
                        case 205:
                        case 206:
                        case 207:
                            {
                                rangeLower = (decimal)aTransmitter.My230.SpanLoFloat;
                                rangeUpper = (decimal)aTransmitter.My230.SpanHiFloat;
                                break;
                            }

                        case 208:
                            {
                                Temperature = true;
                                FormTabel.IsTemperature = true;
                                // For sensor 208, the shown range is converted to Kelvin and
                                // written back into the transmitter's span. The displayed range
                                // then holds Kelvin values.
                                aTransmitter.My230.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, aTransmitter.My230.HartOutputUnitCode);
                                aTransmitter.My230.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, aTransmitter.My230.HartOutputUnitCode);
                                rangeLower = (decimal)aTransmitter.My230.SpanLoFloat;
                                rangeUpper = (decimal)aTransmitter.My230.SpanHiFloat;
                                break;
                            }
                    }

                    string aString = aTransmitter.My230.MyCompleteSensor.ComboBoxName;
                    // For sensors above 200, a failed combo lookup is ignored and the previous
                    // selections stay. The branch below for other sensors does not catch, so the
                    // same failure would escape the setter there.
                    try
                    {
                        comboBoxConnection.Text = aTransmitter.My230.MyCompleteSensor.ConnectionName;
                        comboBoxConnection.SelectedIndex = (int)aTransmitter.My230.MyCompleteSensor.IndexNumberToConnectionCombobox(aTransmitter.My230.MyCompleteSensor.Connection);
                        SelectedSensor330Index = aTransmitter.My230.MyCompleteSensor.IndexNumberToSensorCombobox_530(aTransmitter.My230.MyCompleteSensor.SensorNumber);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    string aString = aTransmitter.My230.MyCompleteSensor.ComboBoxName;
                    Temperature = aTransmitter.My230.MyCompleteSensor.Temperature;
                    comboBoxConnection.Text = aTransmitter.My230.MyCompleteSensor.ConnectionName;
                    comboBoxConnection.SelectedIndex = (int)aTransmitter.My230.MyCompleteSensor.IndexNumberToConnectionCombobox(aTransmitter.My230.MyCompleteSensor.Connection);
                    SelectedSensor330Index = aTransmitter.My230.MyCompleteSensor.IndexNumberToSensorCombobox_530(aTransmitter.My230.MyCompleteSensor.SensorNumber);
                }
                // The resistances are stored in thousandths and are shown here in whole units. For
                // example, 100000 is shown as 100.
                textBoxResistance.Text = ((decimal)aTransmitter.My230.PtXResistanceZeroDegreeCelsius / 1000).ToString();
                textBoxCableResistance.Text = ((decimal)aTransmitter.My230.RTD_2wireLoopResistance / 1000).ToString();
                CVD_R0 = aTransmitter.My230.CVD_R0;
                textBox_Dusen_R0.Text = CVD_R0.ToString();
                CVD_A = aTransmitter.My230.CVD_A;
                textBox_Dusen_A.Text = CVD_A.ToString();
                CVD_B = aTransmitter.My230.CVD_B;
                textBox_Dusen_B.Text = CVD_B.ToString();
                CVD_C = aTransmitter.My230.CVD_C;
                textBox_Dusen_C.Text = CVD_C.ToString();
                RadioDownScale.Enabled = true;
                RadioUpScale.Enabled = true;
                // Switch values 0, 2 and any unknown value all show upscale. Only 1 shows
                // downscale.
                switch (aTransmitter.My230.SensorBreakSwitch)
                {
                    case 0:
                        {
                            // none
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }

                    case 1:
                        {
                            // downscale
                            RadioDownScale.Checked = true;
                            RadioUpScale.Checked = false;
                            break;
                        }

                    case 2:
                        {
                            // upscale
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }

                    default:
                        {
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }
                }

                RadioDownScaleShort.Enabled = true;
                RadioUpScaleShort.Enabled = true;
                switch (aTransmitter.My230.SensorSCSwitch)
                {
                    case 0:
                        {
                            // none
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }

                    case 1:
                        {
                            // downscale
                            RadioDownScaleShort.Checked = true;
                            RadioUpScaleShort.Checked = false;
                            break;
                        }

                    case 2:
                        {
                            // upscale
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }

                    default:
                        {
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }
                }

                // Any non-zero switch enables correction. A value of 2 also selects system
                // correction, and every other non-zero value leaves sensor correction selected.
                if (aTransmitter.My230.SensorCorrectionSwitch != 0)
                {
                    RadioButtonSensorErrorCorrection.Checked = true;
                    if (aTransmitter.My230.SensorCorrectionSwitch == 2)
                        RadioButtonSystemErrorCorrection.Checked = true;
                    CheckBoxErrorCorrection.Checked = true;
                    TextBoxReferenceLow.Enabled = true;
                    TextBoxReferenceHigh.Enabled = true;
                    TextBoxMeasuredLow.Enabled = true;
                    TextBoxMeasuredHigh.Enabled = true;
                }
                else
                {
                    CheckBoxErrorCorrection.Checked = false;
                    TextBoxReferenceLow.Enabled = false;
                    TextBoxReferenceHigh.Enabled = false;
                    TextBoxMeasuredLow.Enabled = false;
                    TextBoxMeasuredHigh.Enabled = false;
                }

                // Each pair of lines first sets the value from the integer in thousandths, then
                // overwrites it with the float. Only the float value remains.
                errorCorrectionLower = (decimal)(aTransmitter.My230.SensorCorrectionLoMeasuredValue / 1000d);
                errorCorrectionLower = (decimal)aTransmitter.My230.SensorCorrectionLoMeasuredFloat;
                errorCorrectionReferenceLower = (decimal)(aTransmitter.My230.SensorCorrectionLoReferenceValue / 1000d);
                errorCorrectionReferenceLower = (decimal)aTransmitter.My230.SensorCorrectionLoReferenceFloat;
                errorCorrectionMeasuringLower = (decimal)(aTransmitter.My230.SensorCorrectionLoMeasuredValue / 1000d);
                errorCorrectionMeasuringLower = (decimal)aTransmitter.My230.SensorCorrectionLoMeasuredFloat;
                errorCorrectionUpper = (decimal)(aTransmitter.My230.SensorCorrectionHiMeasuredValue / 1000d);
                errorCorrectionUpper = (decimal)aTransmitter.My230.SensorCorrectionHiMeasuredFloat;
                errorCorrectionReferenceUpper = (decimal)(aTransmitter.My230.SensorCorrectionHiReferenceValue / 1000d);
                errorCorrectionReferenceUpper = (decimal)aTransmitter.My230.SensorCorrectionHiReferenceFloat;
                errorCorrectionMeasuringUpper = (decimal)(aTransmitter.My230.SensorCorrectionHiMeasuredValue / 1000d);
                errorCorrectionMeasuringUpper = (decimal)aTransmitter.My230.SensorCorrectionHiMeasuredFloat;
                if (aTransmitter.My230.OutputInverted == 0)
                {
                    checkBoxInverseOutput.Checked = false;
                }
                else
                {
                    checkBoxInverseOutput.Checked = true;
                }

                // When the device is unlocked, the form shows "0000" and the global password is
                // cleared. Otherwise only a mask is shown, and the global password is left
                // unchanged.
                if (aTransmitter.My230.UnLockStatus == 0)
                {
                    textBoxPassword.Text = "0000";
                    checkBoxPassword.Checked = false;
                    Module1.Password = "";
                }
                else
                {
                    textBoxPassword.Text = "********";
                    checkBoxPassword.Checked = true;
                }

                TextTag.Text = aTransmitter.My230.Tag.Trim();
                TextUserSign.Text = aTransmitter.My230.ConfigUserSign.Trim();
                TextConfigDate.Text = aTransmitter.My230.ConfigDate;
                textBoxDescriptor.Text = aTransmitter.My230.Descriptor.Trim();
                textBoxMessage.Text = aTransmitter.My230.Message.Trim();
                // FilterLevel is applied first so that it remains if MainFilter is not a valid
                // combo index. SelectedIndex throws ArgumentOutOfRangeException in that case,
                // which is caught here.
                ComboFilterLevel.SelectedIndex = aTransmitter.FilterLevel;
                try
                {
                    ComboFilterLevel.SelectedIndex = (int)aTransmitter.My230.MainFilter;
                }
                catch (Exception)
                {
                    MessageBox.Show("Check filter");
                    ComboFilterLevel.SelectedIndex = aTransmitter.FilterLevel;
                }

                TextHourCounter.Text = aTransmitter.My230.RuntimeCounter.ToString();
                TextVONumber.Text = aTransmitter.My230.PONumber;
                TextProductId.Text = aTransmitter.My230.ProductID;
                TextSoftwareVer.Text = aTransmitter.My230.Firmware;
                TextSerialNumber.Text = aTransmitter.My230.SNBatch;
                TextHardwareVersion.Text = aTransmitter.My230.HWVersion;
                textConfigurationCounter.Text = aTransmitter.My230.ConfigurationCounter.ToString();
                textBoxMaxLoopVoltage.Text = aTransmitter.My230.MaxVoltageLoop.ToString();
                MaxAmbientTemperature = (decimal)aTransmitter.My230.AmbientTemperaturMax;
                MinAmbientTemperature = (decimal)aTransmitter.My230.AmbientTemperaturMin;
                CurrentAmbientTemperature = (decimal)aTransmitter.My230.DeviceTemperature;
                // The loop voltage is stored in thousandths. Anything below 1 is shown as 0, so
                // 24500 is shown as "24.5" and 800 as "0".
                aDecimal = (decimal)aTransmitter.My230.LoopVoltage / 1000;
                if (aDecimal < new decimal(1))
                    aDecimal = 0;
                textBoxLoopVoltage.Text = aDecimal.ToString("0.#");
                TabControl.SelectedIndex = 0;
                // The log and simulation tab is removed whenever the transmitter is not marked as
                // connected. The flag is then cleared, so the same object counts as disconnected
                // the next time it is assigned.
                if (!aTransmitter.TransmitterConnected)
                {
                    TabControl.TabPages.Remove(TabLogAndSimulation);
                }

                aTransmitter.TransmitterConnected = false;
                if (aTransmitter.My230.HartMultiDropMode == 0)
                {
                    CheckBoxFixedCurrentMode.Checked = true;
                }
                else
                {
                    CheckBoxFixedCurrentMode.Checked = false;
                }

                try
                {
                    TextBoxHART.Text = aTransmitter.My230.HartBusAddress.ToString();
                }
                catch (Exception)
                {
                }

                textBoxHartLongTag.Text = aTransmitter.My230.HartLongTag;
                textBoxHartAssemblyNumber.Text = aTransmitter.My230.HartFinalAssemblyNumber.ToString();
                textBoxHartSerialNumber.Text = aTransmitter.My230.HartSerialNumber.ToString();
                this.Text = aTransmitter.Name;
                // The file name is appended to the window title only when FileName is not empty.
                if (FileName != "")
                {
                    this.Text += " - " + FileName;
                }

                // FormTransmitter is reassigned at the end after the changes above.
                // UpdateTemperatureValues then runs with every field already filled.
                this.FormTransmitter = aTransmitter.My230;
                UpdateTemperatureValues();
            }

        }

        protected override void UpdateSimulationCurrentValues()
        {
        }

        /// <summary>
        /// This returns the display unit for a sensor number. Numbers not listed, including 205 to
        /// 209, return an empty string.
        /// </summary>
        public string UpDateUnit(byte Sensor)
        {
            string aUnit = "";
            switch (Sensor)
            {
                case 2:
                case 3:
                case 4:
                    {
                        aUnit = "Ohm";
                        break;
                    }

                case 83:
                    {
                        aUnit = "%";
                        break;
                    }

                case 129:
                case 130:
                    {
                        aUnit = "mV";
                        break;
                    }

                case 201:
                case 202:
                case 203:
                case 204:
                    {
                        aUnit = "Ohm";
                        break;
                    }
            }

            return aUnit;
        }
    }
}
