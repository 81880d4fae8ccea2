/*
 * Converts between an R310 transmitter configuration model and the controls and decimal fields of
 * a Windows Forms editor. The Transmitter getter builds a new Transmitter_310 from the form. Along
 * the way it rescales spans, switches between sensor 129 and 130, and overrides HART unit codes
 * for particular sensor numbers. The setter takes such a model, stores its My300 part, custom
 * table and sensor in the inherited FormTransmitter, FormTabel and FormSensor members, and fills
 * the controls, reversing the same rescaling. Values the setter loads into the controls, fields
 * and shared members are what the getter later reads back. UpDateUnit maps a sensor number to a
 * display unit string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_310 : FormTransmitter
    {
        /// <summary>
        /// Every read builds a model from scratch, so the result reflects only the current controls
        /// and fields plus the shared members the setter stored earlier.
        /// </summary>
        public override MineTra.TransmitterBase Transmitter
        {
            get
            {
                // A fresh model is created on each get, and nothing is cached between calls.
                Transmitter_310 sensormodel = new Transmitter_310("C/R310");

                // When validation fails, the model is returned with its constructor defaults
                // rather than half-filled from invalid input.
                if (!IsValidationOk)
                {
                    return sensormodel;
                }
                #region CJC

                // CJC selection is encoded as 1 internal, 2 external, 3 fixed, the same numbers
                // the setter's switch decodes. The fixed value is stored in thousandths, for
                // example 23.5 becomes 23500. Convert.ToUInt32 on a decimal rounds, and it throws
                // OverflowException for a negative result.
                if (RadioFixed.Checked)
                {
                    sensormodel.My300.CJCSelectType = 3;
                    sensormodel.My300.CJCFixedValue = Convert.ToUInt32((fixedTemperature * 1000));
                }
                else
                {
                    if (RadioExternal.Checked)
                    {
                        sensormodel.My300.CJCSelectType = 2;
                    }
                    else
                    {
                        sensormodel.My300.CJCSelectType = 1;
                    }
                }
                #endregion

                #region Range
                // These are the raw form values. The custom-table, sensor 130 and sensor 208
                // branches below may replace them, so the final span depends on which branch runs.
                sensormodel.My300.SpanLoFloat = (float)rangeLower;
                sensormodel.My300.SpanHiFloat = (float)rangeUpper;
                #endregion

                sensormodel.ComboBoxTransmitterName = comboBoxSensors.Text;
                sensormodel.My300.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
                sensormodel.ComboBoxTransmitterConnection = comboBoxConnection.Text;
                sensormodel.My300.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;
                int connection = comboBoxConnection.SelectedIndex;

                // The sensor number comes from the selected sensor index together with the
                // connection index. It also becomes the My300 sensor type, which the branches
                // below test and may change.
                sensormodel.SensorNumber = FormSensor.SensorNumberFromCombobox_530(SelectedSensor330Index, connection);
                sensormodel.My300.SensorType = sensormodel.SensorNumber;
                sensormodel.My300.HartOutputUnitClass = HartSensorClass;
                sensormodel.My300.HartOutputUnitCode = HartSensorCode;
                sensormodel.My300.HartRawUnitClass = HartRawSensorClass;
                sensormodel.My300.HartRawUnitCode = HartRawSensorCode;
                // With a custom table, the span is converted from the HART output unit into
                // Kelvin. The setter reverses this with ConvertKelvinToOutputSpann when it loads a
                // custom-table model.
                if (CustomSwitch == 1)
                {
                    sensormodel.My300.CustomTableSwitch = 1;
                    sensormodel.My300.MainCustomTabel = FormTabel;
                    sensormodel.My300.MyCompleteTabel.MyCustomTabel = FormTabel.MyCustomTabel;
                    sensormodel.My300.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, sensormodel.My300.HartOutputUnitCode);
                    sensormodel.My300.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, sensormodel.My300.HartOutputUnitCode);

                }
                else
                {
                    // Sensor 130 with an upper span of at most 100 is stored as sensor 129 and
                    // keeps its span. Any other span is divided by 1000 and given unit code 58.
                    // For example, 0..80 stays 0..80 as sensor 129, while 0..500 becomes 0..0.5 on
                    // sensor 130.
                    if (sensormodel.My300.SensorType == 130)
                    {
                        if (sensormodel.My300.SpanHiFloat <= 100.0)
                        {
                            // This is the PtB130 for which sensor is only linearized up to 100 mV, require less resolution.
                            // Valid for this case: PtB100 with UL = 100 mV UM PtB130 with UL =  100 mV (pretty stupid setting)
                            sensormodel.My300.SensorType = 129;
                            sensormodel.SensorNumber = 129;
                            sensormodel.My300.HartOutputUnitClass = 83;
                            sensormodel.My300.HartOutputUnitCode = 36;
                            sensormodel.My300.HartRawUnitClass = 83;
                            sensormodel.My300.HartRawUnitCode = 36;

                            sensormodel.My300.SpanLoFloat = sensormodel.My300.SpanLoFloat;
                            sensormodel.My300.SpanHiFloat = sensormodel.My300.SpanHiFloat;
                        }
                        else
                        {
                            // Example: a form span of 20..500 is written as 0.02..0.5. The setter
                            // multiplies a sensor 130 span by 1000 to show it again.
                            sensormodel.My300.SpanLoFloat = (sensormodel.My300.SpanLoFloat / 1000);
                            sensormodel.My300.SpanHiFloat = (sensormodel.My300.SpanHiFloat / 1000);
                            sensormodel.My300.HartOutputUnitClass = 83;
                            sensormodel.My300.HartOutputUnitCode = 58;
                            sensormodel.My300.HartRawUnitClass = 83;
                            sensormodel.My300.HartRawUnitCode = 58;
                        }

                    }
                }

                new _330.CustomTabel();

                // The sensor is built from the final sensor number, so a 130 that was switched to
                // 129 above produces a 129 sensor object.
                var sensor = new _330.Sensor(sensormodel.SensorNumber, true);
                if ((sensormodel.My300.SensorType > 200))
                {
                    byte localSensorType = sensormodel.My300.SensorType;

                    // The non-short-circuit | evaluates every comparison, which gives the same
                    // result as ||. For types 205 to 208, the output unit code follows the
                    // application's temperature unit setting, and an unrecognised setting falls
                    // back to 32, the same as °C.
                    if (localSensorType == 205 | localSensorType == 206 | localSensorType == 207 | localSensorType == 208)
                    {
                        switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                        {
                            case "°C":
                                sensormodel.My300.HartOutputUnitCode = 32;
                                break;
                            case "°F":
                                sensormodel.My300.HartOutputUnitCode = 33;
                                break;
                            case "K":
                                sensormodel.My300.HartOutputUnitCode = 35;
                                break;
                            default:
                                sensormodel.My300.HartOutputUnitCode = 32;
                                break;
                        }
                        sensormodel.My300.HartOutputUnitClass = 64;

                        sensormodel.My300.HartRawUnitClass = 83;
                        sensormodel.My300.HartRawUnitCode = 36;

                        // For 208, the span reverts to the unconverted form values, replacing any
                        // Kelvin conversion made in the custom-table branch.
                        if ((sensormodel.My300.SensorType == 208))
                        {
                            sensormodel.My300.SpanLoFloat = (float)rangeLower;
                            sensormodel.My300.SpanHiFloat = (float)rangeUpper;
                        }
                        
                    }
                }

                // The sensor object assigned here replaces the one whose ComboBoxName and
                // ConnectionName were set above.
                sensormodel.My300.MyCompleteSensor = sensor;
                // The minimum is 10, and the clamp is written back into the form field as well.
                // For example, 5 becomes 10 and is stored as 10000.
                if (PtxResistance < 10)
                {
                    PtxResistance = 10;
                }
                // Zero-degree resistance is stored in thousandths, for example 100 gives 100000.
                sensormodel.My300.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32((PtxResistance * 1000));

                sensormodel.My300.PtXSwitch = PTxSwitch;
                // Cable resistance is also stored in thousandths, for example 1.25 gives 1250.
                // Convert.ToUInt32 rejects negative values with an exception.
                sensormodel.My300.RTD_2wireLoopResistance = Convert.ToUInt32((CableResistance * 1000));



                // Sensor break uses switch 1 for downscale and 2 for upscale. The setter also
                // reads 0, and any unknown value, as upscale.
                if (RadioDownScale.Checked)
                {
                    sensormodel.My300.SensorBreakSwitch = 1;
                    sensormodel.SensorBreak = Transmitter_310.ErrorIndication.DownScale;
                    sensormodel.My300.SensorBreakValue = 3550;
                }
                else
                {
                    sensormodel.My300.SensorBreakSwitch = 2;
                    sensormodel.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
                    sensormodel.My300.SensorBreakValue = 22000;
                }
                // Short circuit uses the same 1 and 2 encoding and the same pair of output values
                // as sensor break.
                if (RadioDownScaleShort.Checked)
                {
                    sensormodel.My300.SensorSCSwitch = 1;
                    sensormodel.SensorShort = Transmitter_310.ErrorIndication.DownScale;
                    sensormodel.My300.SensorSCValue = 3550;
                }
                else
                {
                    sensormodel.My300.SensorSCSwitch = 2;
                    sensormodel.SensorShort = Transmitter_310.ErrorIndication.UpScale;
                    sensormodel.My300.SensorSCValue = 22000;
                }

                // Error correction can only be enabled for temperature sensors. Switch 2 means
                // system correction, 1 means sensor correction, and 0 means off. The setter treats
                // any nonzero value as enabled.
                if (sensormodel.My300.MyCompleteSensor.Temperature)
                {
                    if (CheckBoxErrorCorrection.Checked)
                    {
                        sensormodel.ErrorCorrectionSwitch = true;
                        if (RadioButtonSystemErrorCorrection.Checked)
                        {
                            sensormodel.My300.SensorCorrectionSwitch = 2;
                        }
                        else
                        {
                            sensormodel.My300.SensorCorrectionSwitch = 1;
                        }
                    }
                    else
                    {
                        sensormodel.ErrorCorrectionSwitch = false;
                        sensormodel.My300.SensorCorrectionSwitch = 0;
                    }
                }

                else
                {
                    sensormodel.ErrorCorrectionSwitch = false;
                    sensormodel.My300.SensorCorrectionSwitch = 0;
                }

                // Each correction point is stored twice: as an integer in thousandths and as a
                // float. The (int) cast truncates toward zero, for example 1.2345 gives 1234.
                sensormodel.ErrorCorrectionLower = errorCorrectionLower;
                sensormodel.My300.SensorCorrectionLoMeasuredValue = (int)((double)errorCorrectionMeasuringLower * 1000);
                sensormodel.My300.SensorCorrectionLoMeasuredFloat = (float)errorCorrectionMeasuringLower;
                sensormodel.My300.SensorCorrectionLoReferenceValue = (int)((double)errorCorrectionReferenceLower * 1000);
                sensormodel.My300.SensorCorrectionLoReferenceFloat = (float)(float)errorCorrectionReferenceLower;
                sensormodel.ErrorCorrectionUpper = errorCorrectionUpper;
                sensormodel.My300.SensorCorrectionHiMeasuredValue = (int)((double)errorCorrectionMeasuringUpper * 1000);
                sensormodel.My300.SensorCorrectionHiMeasuredFloat = (float)errorCorrectionMeasuringUpper;
                sensormodel.My300.SensorCorrectionHiReferenceValue = (int)((double)errorCorrectionReferenceUpper * 1000);
                sensormodel.My300.SensorCorrectionHiReferenceFloat = (float)(float)errorCorrectionReferenceUpper;

                if (checkBoxInverseOutput.Checked)
                {
                    sensormodel.My300.OutputInverted = 1;
                }
                else
                {
                    sensormodel.My300.OutputInverted = 0;
                }
                sensormodel.My300.Tag = TextTag.Text;
                sensormodel.My300.ConfigUserSign = TextUserSign.Text;
                sensormodel.My300.ConfigDate = TextConfigDate.Text;
                sensormodel.My300.Descriptor = textBoxDescriptor.Text;
                sensormodel.My300.Message = textBoxMessage.Text;

                sensormodel.My300.HartLongTag = textBoxHartLongTag.Text;
                // An empty or non-numeric assembly number makes Convert.ToUInt32 throw, and the
                // exception is not caught here.
                sensormodel.My300.HartFinalAssemblyNumber = Convert.ToUInt32(textBoxHartAssemblyNumber.Text);
                sensormodel.FilterLevel = ComboFilterLevel.SelectedIndex;
                sensormodel.My300.MainFilter = (byte)ComboFilterLevel.SelectedIndex;
                // If parsing fails, the counter keeps its model default. An empty box is reset to
                // "0", while other invalid text is left in place.
                try
                {
                    sensormodel.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    sensormodel.My300.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception)
                {
                    if (TextHourCounter.Text == "")
                    {
                        TextHourCounter.Text = "0";
                    }
                }

                // The configuration counter follows the same rule: if parsing fails, only an empty
                // box is reset to "0".
                try
                {
                    sensormodel.My300.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception)
                {
                    if (textConfigurationCounter.Text == "")
                    {
                        textConfigurationCounter.Text = "0";
                    }
                }

                sensormodel.VoNumber = TextVONumber.Text;
                sensormodel.My300.PONumber = TextVONumber.Text;
                sensormodel.ProductId = TextProductId.Text;
                sensormodel.My300.ProductID = TextProductId.Text;
                if ((sensormodel.ProductId != ""))
                {
                    sensormodel.TransmitterConnected = true;
                }
                sensormodel.SoftwareVer = TextSoftwareVer.Text;
                sensormodel.My300.Firmware = TextSoftwareVer.Text;
                sensormodel.SerialNumber = TextSerialNumber.Text;
                sensormodel.My300.SNBatch = TextSerialNumber.Text;
                sensormodel.HW = TextHardwareVersion.Text;
                sensormodel.My300.HWVersion = TextHardwareVersion.Text;
                sensormodel.TypeOfTransmitter = sensormodel.Name;
                sensormodel.My300.Password = textBoxPassword.Text;
                
                sensormodel.My300.UnLockStatus = FormTransmitter.UnLockStatus;
                sensormodel.My300.CVD_R0 = CVD_R0;
                sensormodel.My300.CVD_A = CVD_A;
                sensormodel.My300.CVD_B = CVD_B;
                sensormodel.My300.CVD_C = CVD_C;
                // Fixed current mode stores multidrop mode 0 with the typed bus address, where
                // Convert.ToByte throws above 255. Otherwise it stores mode 1 with address 0,
                // which the setter maps back to the checkbox.
                if (CheckBoxFixedCurrentMode.Checked)
                {
                    sensormodel.My300.HartMultiDropMode = 0;
                    sensormodel.My300.HartBusAddress = Convert.ToByte(TextBoxHART.Text);
                }
                else
                {
                    sensormodel.My300.HartMultiDropMode = 1;
                    sensormodel.My300.HartBusAddress = 0;
                }
                sensormodel.My300.HartLongTag = textBoxHartLongTag.Text;


                // These come from the My300 that the setter stored in FormTransmitter, so they
                // replace the table assigned in the custom-table branch above.
                sensormodel.My300.MainCustomTabel = FormTransmitter.MainCustomTabel;
                sensormodel.My300.MyCompleteTabel = FormTransmitter.MyCompleteTabel;
                sensormodel.My300.TransmitterErrorSwitch = FormTransmitter.TransmitterErrorSwitch;
                sensormodel.TransmitterConnected = false;
                // Building the model always clears the global ReadHistory flag.
                Module1.ReadHistory = false;
                return sensormodel;
            }

            set
            {
                // The value must be a Transmitter_310, and any other type throws
                // InvalidCastException at this cast.
                var hart1 = (Transmitter_310)value;

                // These shared members are what the getter later reads for the tables, unlock
                // status and error switch, so they must be set before any get.
                FormTransmitter = hart1.My300;

                FormTabel = hart1.My300.MainCustomTabel;
                hart1.My300.MyCompleteTabel = FormTabel;
                FormSensor = hart1.My300.MyCompleteSensor;


                // The default case checks only the internal radio and leaves the others untouched.
                switch (hart1.My300.CJCSelectType)
                {
                    case 1: // Internal
                        RadioInternal.Checked = true;
                        RadioExternal.Checked = false;
                        RadioFixed.Checked = false;
                        break;
                    case 2: // External
                        RadioInternal.Checked = false;
                        RadioExternal.Checked = true;
                        RadioFixed.Checked = false;
                        break;
                    case 3: // Fixed
                        RadioInternal.Checked = false;
                        RadioExternal.Checked = false;
                        RadioFixed.Checked = true;
                        // Thousandths become degrees, for example 23500 gives 23.5.
                        fixedTemperature = hart1.My300.CJCFixedValue / 1000M;
                        break;
                    default:
                        RadioInternal.Checked = true;
                        break;
                }
                #region Range
                rangeLower = (decimal)hart1.My300.SpanLoFloat;
                rangeUpper = (decimal)hart1.My300.SpanHiFloat;
                #endregion

                // For custom tables, spans stored in Kelvin are converted into the unit chosen in
                // the settings and rounded to 2 decimals. This happens only when the stored output
                // code is 32, 33 or 35. tempMeasurement stays 32 if the setting matches no case.
                if (hart1.My300.CustomTableSwitch == 1)
                {
                    CustomSwitch = 1;
                    byte tempMeasurement = 32;

                    // Both groups of sensor numbers run the same conversion. Sensor numbers not
                    // listed keep the raw span read above.
                    switch (hart1.My300.MyCompleteSensor.SensorNumber)
                    {
                        case 2:
                        case 3:
                        case 4:
                        case 83:
                        case 202:
                        case 203:
                        case 204:
                        case 208:
                            {
                                switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                                {
                                    case "°C":
                                        tempMeasurement = 32;
                                        break;
                                    case "°F":
                                        tempMeasurement = 33;
                                        break;
                                    case "K":
                                        tempMeasurement = 35;
                                        break;
                                }
                                if (hart1.My300.HartOutputUnitCode == 32 || hart1.My300.HartOutputUnitCode == 33 || hart1.My300.HartOutputUnitCode == 35)
                                {
                                    rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, tempMeasurement);
                                    rangeLower = Math.Round(rangeLower, 2);
                                    rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, tempMeasurement);
                                    rangeUpper = Math.Round(rangeUpper, 2);
                                }
                            }
                            break;

                        case 129:
                        case 130:
                            {
                                switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit)
                                {
                                    case "°C":
                                        tempMeasurement = 32;
                                        break;
                                    case "°F":
                                        tempMeasurement = 33;
                                        break;
                                    case "K":
                                        tempMeasurement = 35;
                                        break;
                                }
                                if (hart1.My300.HartOutputUnitCode == 32 || hart1.My300.HartOutputUnitCode == 33 || hart1.My300.HartOutputUnitCode == 35)
                                {
                                    rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, tempMeasurement);
                                    rangeLower = Math.Round(rangeLower, 2);
                                    rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, tempMeasurement);
                                    rangeUpper = Math.Round(rangeUpper, 2);
                                }
                            }
                            break;


                    }

                }
                else
                {

                    // A 129 model whose upper span exceeds 100 is promoted to 130, and a new
                    // sensor object is built. This mirrors the getter, which demotes 130 to 129 at
                    // 100 or below.
                    if (hart1.My300.MyCompleteSensor.SensorNumber == 129)
                    {
                        if (rangeUpper > 100)
                        {
                            hart1.My300.SensorType = 130;
                            hart1.My300.MyCompleteSensor.SensorNumber = 130;
                            var sensor = new _330.Sensor(hart1.My300.MyCompleteSensor.SensorNumber, true);
                            hart1.My300.MyCompleteSensor = sensor;

                        }
                    }
                    else if (hart1.My300.MyCompleteSensor.SensorNumber == 130)
                    {
                        // Example: a stored 0.02..0.5 is shown as 20..500, the inverse of the
                        // getter's division by 1000.
                        rangeLower = (decimal)hart1.My300.SpanLoFloat * 1000; // convert from from V in RevC to mV in RevB
                        rangeUpper = (decimal)hart1.My300.SpanHiFloat * 1000;
                    }
                    else
                    {
                        rangeLower = (decimal)hart1.My300.SpanLoFloat;
                        rangeUpper = (decimal)hart1.My300.SpanHiFloat;
                    }
                }


                // Sensors above 200 take their temperature flag from the complete table rather
                // than from the sensor.
                if (hart1.My300.MyCompleteSensor.SensorNumber > 200)
                {

                    Temperature = false;
                    // Is the sensor temperature or other?
                    if (hart1.My300.MyCompleteTabel.IsTemperature)
                    {
                        Temperature = true;
                    }

                    // For 205 to 207, the stored span is shown unchanged, replacing any value
                    // computed in the custom-table branch.
                    if (hart1.My300.MyCompleteSensor.SensorNumber == 205 | hart1.My300.MyCompleteSensor.SensorNumber == 206 | hart1.My300.MyCompleteSensor.SensorNumber == 207)
                    {
                        rangeLower = (decimal)hart1.My300.SpanLoFloat;
                        rangeUpper = (decimal)hart1.My300.SpanHiFloat;
                    }

                    else if (hart1.My300.MyCompleteSensor.SensorNumber == 208)
                    {
                        Temperature = true;
                        FormTabel.IsTemperature = true;
                        // For 208, the displayed range is converted to Kelvin using the stored
                        // output unit code. The result is written into the model's span as well as
                        // into the range fields.
                        hart1.My300.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, hart1.My300.HartOutputUnitCode);
                        hart1.My300.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, hart1.My300.HartOutputUnitCode);
                        rangeLower = (decimal)hart1.My300.SpanLoFloat;
                        rangeUpper = (decimal)hart1.My300.SpanHiFloat;
                    }

                    var name = hart1.My300.MyCompleteSensor.ComboBoxName;
                    // Failures while mapping the connection or sensor to combobox indexes are
                    // swallowed, so loading continues with the earlier selection.
                    try
                    {
                        comboBoxConnection.Text = hart1.My300.MyCompleteSensor.ConnectionName;
                        comboBoxConnection.SelectedIndex = hart1.My300.MyCompleteSensor.IndexNumberToConnectionCombobox(hart1.My300.MyCompleteSensor.Connection);
                        SelectedSensor330Index = hart1.My300.MyCompleteSensor.IndexNumberToSensorCombobox_530(hart1.My300.MyCompleteSensor.SensorNumber);
                    }
                    catch (Exception)
                    {

                    }

                }
                else
                {
                    var name = hart1.My300.MyCompleteSensor.ComboBoxName;
                    // Sensors at 200 or below take the temperature flag from the sensor object,
                    // and their combobox mapping is not protected by a try block.
                    Temperature = hart1.My300.MyCompleteSensor.Temperature;
                    comboBoxConnection.Text = hart1.My300.MyCompleteSensor.ConnectionName;
                    comboBoxConnection.SelectedIndex = hart1.My300.MyCompleteSensor.IndexNumberToConnectionCombobox(hart1.My300.MyCompleteSensor.Connection);
                    SelectedSensor330Index = hart1.My300.MyCompleteSensor.IndexNumberToSensorCombobox_530(hart1.My300.MyCompleteSensor.SensorNumber);

                }
                // Stored thousandths become display values, for example 100000 gives "100".
                textBoxResistance.Text = ((decimal)hart1.My300.PtXResistanceZeroDegreeCelsius / 1000).ToString();
                textBoxCableResistance.Text = ((decimal)hart1.My300.RTD_2wireLoopResistance / 1000).ToString();

                // Each coefficient is kept in a form field for the getter and also shown in its
                // text box.
                CVD_R0 = (float)(hart1.My300.CVD_R0);

                textBox_Dusen_R0.Text = CVD_R0.ToString();
                CVD_A = (float)(hart1.My300.CVD_A);

                textBox_Dusen_A.Text = CVD_A.ToString();
                CVD_B = (float)(hart1.My300.CVD_B);

                textBox_Dusen_B.Text = CVD_B.ToString();
                CVD_C = (float)(hart1.My300.CVD_C);

                textBox_Dusen_C.Text = CVD_C.ToString();
                RadioDownScale.Enabled = true;
                RadioUpScale.Enabled = true;


                // Values 0 and 2 both mean upscale. The getter writes 2 for upscale, so a saved
                // model reloads with the same choice.
                switch (hart1.My300.SensorBreakSwitch)
                {
                    case 0: // Upscale
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                    case 1: // Downscale
                        RadioDownScale.Checked = true;
                        RadioUpScale.Checked = false;
                        break;
                    case 2:
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                    default:
                        // Default Upscale
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                }

                RadioDownScaleShort.Enabled = true;
                RadioUpScaleShort.Enabled = true;

                switch (hart1.My300.SensorSCSwitch)
                {
                    case 0: // Upscale
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                    case 1: // Downscale
                        RadioDownScaleShort.Checked = true;
                        RadioUpScaleShort.Checked = false;
                        break;
                    case 2:
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                    default:
                        // Default Upscale
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                }

                // Any nonzero switch enables correction and its text boxes. Value 2 also selects
                // system correction instead of sensor correction.
                if (hart1.My300.SensorCorrectionSwitch != 0)
                {
                    RadioButtonSensorErrorCorrection.Checked = true;
                    if (hart1.My300.SensorCorrectionSwitch == 2)
                    {
                        RadioButtonSystemErrorCorrection.Checked = true;
                    }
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

                // The float copies are loaded, not the integer thousandths. The lower and upper
                // correction values are taken from the measured floats.
                errorCorrectionLower = (decimal)hart1.My300.SensorCorrectionLoMeasuredFloat;
                errorCorrectionReferenceLower = (decimal)hart1.My300.SensorCorrectionLoReferenceFloat;
                errorCorrectionMeasuringLower = (decimal)hart1.My300.SensorCorrectionLoMeasuredFloat;
                errorCorrectionUpper = (decimal)hart1.My300.SensorCorrectionHiMeasuredFloat;
                errorCorrectionReferenceUpper = (decimal)hart1.My300.SensorCorrectionHiReferenceFloat;
                errorCorrectionMeasuringUpper = (decimal)hart1.My300.SensorCorrectionHiMeasuredFloat;

                if (hart1.My300.OutputInverted == 0)
                {
                    checkBoxInverseOutput.Checked = false;
                }
                else
                {
                    checkBoxInverseOutput.Checked = true;
                }

                // Unlock status 0 shows "0000" and clears the global password. Otherwise the
                // password is masked and the checkbox is set.
                if (hart1.My300.UnLockStatus == 0)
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

                TextTag.Text = hart1.My300.Tag.Trim();
                TextUserSign.Text = hart1.My300.ConfigUserSign.Trim();
                TextConfigDate.Text = hart1.My300.ConfigDate;
                textBoxDescriptor.Text = hart1.My300.Descriptor.Trim();
                textBoxMessage.Text = hart1.My300.Message.Trim();

                // FilterLevel is applied first as a fallback. If MainFilter is out of the combobox
                // range, the setter throws, a message is shown, and FilterLevel is restored.
                ComboFilterLevel.SelectedIndex = hart1.FilterLevel;
                try
                {
                    ComboFilterLevel.SelectedIndex = hart1.My300.MainFilter;
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Check filter");
                    ComboFilterLevel.SelectedIndex = hart1.FilterLevel;
                }
                TextHourCounter.Text = hart1.My300.RuntimeCounter.ToString();
                TextVONumber.Text = hart1.My300.PONumber;
                TextProductId.Text = hart1.My300.ProductID;
                TextSoftwareVer.Text = hart1.My300.Firmware;
                TextSerialNumber.Text = hart1.My300.SNBatch;
                TextHardwareVersion.Text = hart1.My300.HWVersion;
                textConfigurationCounter.Text = hart1.My300.ConfigurationCounter.ToString();
                textBoxMaxLoopVoltage.Text = hart1.My300.MaxVoltageLoop.ToString();
                MaxAmbientTemperature = (decimal)hart1.My300.AmbientTemperaturMax;
                MinAmbientTemperature = (decimal)hart1.My300.AmbientTemperaturMin;
                CurrentAmbientTemperature = (decimal)hart1.My300.DeviceTemperature;

                decimal Tempdecimal;
                // Loop voltage is stored in thousandths, and anything under 1 is shown as 0. For
                // example, 24500 shows "24.5" and 800 shows "0".
                Tempdecimal = hart1.My300.LoopVoltage / 1000M;
                if (Tempdecimal < 1)
                {
                    Tempdecimal = 0;
                }

                textBoxLoopVoltage.Text = Tempdecimal.ToString("0.#");
                TabControl.SelectedIndex = 0;

                // Without a connected transmitter, the log and simulation tab is removed. The flag
                // is then cleared for the next use of the model.
                if (!hart1.TransmitterConnected)
                {
                    TabControl.TabPages.Remove(TabLogAndSimulation);
                }

                hart1.TransmitterConnected = false;

                // Multidrop mode 0 checks fixed current mode, the inverse of the getter's mapping.
                if (hart1.My300.HartMultiDropMode == 0)
                {
                    CheckBoxFixedCurrentMode.Checked = true;
                }
                else
                {
                    CheckBoxFixedCurrentMode.Checked = false;
                }
                try
                {
                    TextBoxHART.Text = hart1.My300.HartBusAddress.ToString();
                }
                catch (Exception)
                {

                }
                textBoxHartLongTag.Text = hart1.My300.HartLongTag;
                textBoxHartAssemblyNumber.Text = hart1.My300.HartFinalAssemblyNumber.ToString();
                textBoxHartSerialNumber.Text = hart1.My300.HartSerialNumber.ToString();
                // The window title is the model name, followed by " - " and the file name when one
                // is set.
                Text = hart1.Name;
                if (FileName != "")
                {
                    Text = Text + " - " + FileName;
                }
                // FormTransmitter is assigned again before the temperature displays are refreshed,
                // so UpdateTemperatureValues sees the loaded model.
                FormTransmitter = hart1.My300;
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// This form shows no live simulation values, so the override does nothing.
        /// </summary>
        protected override void UpdateSimulationCurrentValues()
        {
        }

        /// <summary>
        /// Returns "Ohm" for 2 to 4 and 201 to 204, "%" for 83, and "mV" for 129 and 130. Any other
        /// number, for example 205, gives an empty string.
        /// </summary>
        public string UpDateUnit(byte Sensor)
        {
            string Unit = "";
            switch (Sensor)
            {
                case 2:
                case 3:
                case 4:
                    Unit =("Ohm");
                    break;
                case 83:
                    Unit =("%");
                    break;
                case 129:
                case 130:
                    Unit =("mV");
                    break;
                case 201:
                case 202:
                case 203:
                case 204:
                   Unit =("Ohm");
                    break;
                default:
                    break;
            }
            return Unit;
        }


    }
}
