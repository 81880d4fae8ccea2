/*
 * Moves the configuration of a Transmitter_530 between its object form and the controls of a
 * WinForms editor. The Transmitter setter loads a transmitter: it keeps its My530 data as
 * FormTransmitter, takes the table and sensor into FormTabel and FormSensor, and fills the radios,
 * combos, text boxes and decimal fields. Along the way it reverses the scaling used for storage,
 * such as thousandths for integer fields, Kelvin spans for custom tables and the divided span of
 * sensor 130. The getter does the reverse and builds a new Transmitter_530 from the controls. It
 * copies unlock status, tables and the error switch from FormTransmitter and calls FormSensor, so
 * a transmitter must have been loaded through the setter before the getter is read. UpDateUnit
 * maps a sensor number to a unit label.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
    public partial class Form_530 : FormTransmitter
    {
        #region Properties

        /// <summary>
        /// Every read builds a new Transmitter_530 rather than returning the loaded one, so callers
        /// get a snapshot of the current control state. Every write re-populates the whole form
        /// from the given transmitter.
        /// </summary>
        public override TransmitterBase Transmitter
        {
            get
            {
                // The getter returns this object on every path, including the early one below.
                Transmitter_530 TrToSave = new Transmitter_530("C/R530");

                // When validation fails, the object goes back with only what its constructor set.
                // None of the form values are copied, and Module1.ReadHistory is left untouched
                // because the code at the end is skipped.
                if (!IsValidationOk)
                {
                    return TrToSave;
                }

                // The CJC radio buttons map to type 3 (fixed), 2 (external) and 1 (anything else,
                // i.e. internal). The setter maps 1, 2 and 3 back to the same radios.
                if (RadioFixed.Checked == true)
                {
                    TrToSave.My530.CJCSelectType = 3;
                    // The fixed value is stored in thousandths: 23.5 becomes 23500.
                    // Convert.ToUInt32 rounds to the nearest whole number and throws
                    // OverflowException for a negative temperature.
                    TrToSave.My530.CJCFixedValue = Convert.ToUInt32(fixedTemperature * 1000);
                }
                else if (RadioExternal.Checked == true)
                {
                    TrToSave.My530.CJCSelectType = 2;
                }
                else
                {
                    TrToSave.My530.CJCSelectType = 1;
                }

                // These spans are provisional. The custom-table branch, the sensor 130 branch and
                // the 208 case below may overwrite them.
                TrToSave.My530.SpanLoFloat = (float)rangeLower;
                TrToSave.My530.SpanHiFloat = (float)rangeUpper;

                TrToSave.ComboBoxTransmitterName = comboBoxSensors.Text;
                TrToSave.My530.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
                TrToSave.ComboBoxTransmitterConnection = comboBoxConnection.Text;
                TrToSave.My530.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;
                // The connection index is the second input to the combo-to-sensor-number mapping,
                // so the same sensor entry can yield different sensor numbers for different
                // connections.
                int SensorConnection = comboBoxConnection.SelectedIndex;

                // Function for mapping the SelectedIndex of the transmitter to the SensorNumber
                TrToSave.SensorNumber = FormSensor.SensorNumberFromCombobox_530(comboBoxSensors.SelectedIndex, SensorConnection);
                // SensorType starts equal to SensorNumber. Only the sensor 130 branch below
                // changes them, and it changes both together.
                TrToSave.My530.SensorType = TrToSave.SensorNumber;
                TrToSave.My530.HartOutputUnitClass = HartSensorClass;
                TrToSave.My530.HartOutputUnitCode = HartSensorCode;
                TrToSave.My530.HartRawUnitClass = HartRawSensorClass;
                TrToSave.My530.HartRawUnitCode = HartRawSensorCode;
                // With a custom table, the span is converted from the displayed output unit to
                // Kelvin using the HART output unit code. When the setter reloads, it converts
                // back for the sensor numbers it lists. This path skips the sensor 130 handling
                // entirely.
                if (CustomSwitch == 1)
                {
                    TrToSave.My530.CustomTableSwitch = 1;
                    TrToSave.My530.MainCustomTabel = this.FormTabel;
                    TrToSave.My530.MyCompleteTabel.MyCustomTabel = this.FormTabel.MyCustomTabel;
                    TrToSave.My530.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, TrToSave.My530.HartOutputUnitCode);
                    TrToSave.My530.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, TrToSave.My530.HartOutputUnitCode);
                }
                else
                {
                    // Sensor 130 is split by the upper span. A span up to 100 is saved as sensor
                    // 129 with the span unchanged. A span above 100 stays 130 with both ends
                    // divided by 1000, so 500 is stored as 0.5. The two cases get different HART
                    // unit codes.
                    if (TrToSave.My530.SensorType == 130)
                    {
                        // Wenn Sensor aufgrund des Messbereichs zu RTD100 wird muss auch gesetzt werden.
                        if (TrToSave.My530.SpanHiFloat <= 100)
                        {
                            // SensorType and SensorNumber are changed together, so the TempSensor
                            // built below from SensorNumber matches the saved type.
                            TrToSave.My530.SensorType = 129;
                            TrToSave.SensorNumber = 129;
                            TrToSave.My530.HartOutputUnitClass = 83;
                            TrToSave.My530.HartOutputUnitCode = 36;
                            TrToSave.My530.HartRawUnitClass = 83;
                            TrToSave.My530.HartRawUnitCode = 36;

                            TrToSave.My530.SpanLoFloat = TrToSave.My530.SpanLoFloat;
                            TrToSave.My530.SpanHiFloat = TrToSave.My530.SpanHiFloat;
                        }
                        else
                        {
                            // The setter multiplies these back by 1000 for sensor 130, so 0.5
                            // returns to 500 in the form.
                            TrToSave.My530.SpanLoFloat = TrToSave.My530.SpanLoFloat / 1000;
                            TrToSave.My530.SpanHiFloat = TrToSave.My530.SpanHiFloat / 1000;
                            TrToSave.My530.HartOutputUnitClass = 83;
                            TrToSave.My530.HartOutputUnitCode = 58;
                            TrToSave.My530.HartRawUnitClass = 83;
                            TrToSave.My530.HartRawUnitCode = 58;
                        }
                    }
                }
                _330.CustomTabel TableToClone = new _330.CustomTabel();
                // The sensor object is built from the final SensorNumber after the sensor 130
                // adjustment. It is assigned to MyCompleteSensor only after the switch below.
                _330.Sensor TempSensor = new _330.Sensor(TrToSave.SensorNumber, true);
                // Of the sensor numbers above 200, only 205 to 208 get special unit handling here.
                // Other numbers keep the unit codes set from the form earlier.
                if (TrToSave.My530.SensorType > 200)
                {
                    switch (TrToSave.My530.SensorType)
                    {
                        case 205:
                        case 206:
                        case 207:
                        case 208:
                            // The output unit code follows the application's temperature unit
                            // setting: "°C" gives 32, "°F" 33 and "K" 35. Any other string falls
                            // back to 32.
                            switch (Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    TrToSave.My530.HartOutputUnitCode = 32;
                                    break;
                                case "°F":
                                    TrToSave.My530.HartOutputUnitCode = 33;
                                    break;
                                case "K":
                                    TrToSave.My530.HartOutputUnitCode = 35;
                                    break;
                                default:
                                    TrToSave.My530.HartOutputUnitCode = 32;
                                    break;
                            }
                            TrToSave.My530.HartOutputUnitClass = 64;
                            TrToSave.My530.HartRawUnitClass = 83;
                            TrToSave.My530.HartRawUnitCode = 36;
                            // For 208 the span is reset to the raw form values. This replaces any
                            // Kelvin conversion the custom-table branch applied above.
                            if (TrToSave.My530.SensorType == 208)
                            {
                                TrToSave.My530.SpanLoFloat = (float)rangeLower;
                                TrToSave.My530.SpanHiFloat = (float)rangeUpper;
                            }
                            break;
                    }
                }

                // From here on MyCompleteSensor is the freshly built sensor. The Temperature check
                // for error correction below reads this object.
                TrToSave.My530.MyCompleteSensor = TempSensor;

                // The PtX resistance is raised to at least 10 before scaling, so 5 is saved as
                // 10000. The clamp also writes back into the form's own field.
                if (PtxResistance < 10)
                {
                    PtxResistance = 10;
                }

                // The resistance is stored in thousandths: 100 becomes 100000. The setter divides
                // by 1000 to show it again.
                TrToSave.My530.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(PtxResistance * 1000);
                TrToSave.My530.PtXSwitch = PTxSwitch;
                // The loop resistance uses the same thousandths scaling: 1.25 becomes 1250.
                TrToSave.My530.RTD_2wireLoopResistance = Convert.ToUInt32(CableResistance * 1000);

                // Down-scale on sensor break writes switch 1 with value 3550. Any other choice
                // writes switch 2 with value 22000. The short-circuit radios below follow the same
                // pattern.
                if (RadioDownScale.Checked == true)
                {
                    TrToSave.My530.SensorBreakSwitch = 1;
                    TrToSave.SensorBreak = Transmitter_530.ErrorIndication.DownScale;
                    TrToSave.My530.SensorBreakValue = 3550;
                }
                else
                {
                    TrToSave.My530.SensorBreakSwitch = 2;
                    TrToSave.SensorBreak = Transmitter_530.ErrorIndication.UpScale;
                    TrToSave.My530.SensorBreakValue = 22000;
                }

                if (RadioDownScaleShort.Checked == true)
                {
                    TrToSave.My530.SensorSCSwitch = 1;
                    TrToSave.SensorShort = Transmitter_530.ErrorIndication.DownScale;
                    TrToSave.My530.SensorSCValue = 3550;
                }
                else
                {
                    TrToSave.My530.SensorSCSwitch = 2;
                    TrToSave.SensorShort = Transmitter_530.ErrorIndication.UpScale;
                    TrToSave.My530.SensorSCValue = 22000;
                }
                // The error-correction checkbox only counts for sensors whose Temperature flag is
                // set. For all other sensors the correction is forced off, whatever the checkbox
                // shows.
                if (TrToSave.My530.MyCompleteSensor.Temperature == true)
                {
                    if (CheckBoxErrorCorrection.Checked == true)
                    {
                        TrToSave.ErrorCorrectionSwitch = true;
                        TrToSave.My530.SensorCorrectionSwitch = 1;
                    }
                    else
                    {
                        TrToSave.ErrorCorrectionSwitch = false;
                        TrToSave.My530.SensorCorrectionSwitch = 0;
                    }
                }
                else
                {
                    // ist die Temperaturkorrektur zwangsweise disabled
                    TrToSave.ErrorCorrectionSwitch = false;
                    TrToSave.My530.SensorCorrectionSwitch = 0;
                }

                TrToSave.ErrorCorrectionLower = errorCorrectionLower;
                // Each correction point is stored twice: as an int in thousandths, with the
                // fraction cut off by the cast, and as a float. For example, 0.1234 gives 123 and
                // -0.0015 gives -1.
                TrToSave.My530.SensorCorrectionLoMeasuredValue = (int)(Convert.ToDouble(errorCorrectionMeasuringLower) * 1000);
                TrToSave.My530.SensorCorrectionLoMeasuredFloat = (float)errorCorrectionMeasuringLower;
                TrToSave.My530.SensorCorrectionLoReferenceValue = (int)(Convert.ToDouble(errorCorrectionReferenceLower) * 1000);
                TrToSave.My530.SensorCorrectionLoReferenceFloat = (float)errorCorrectionReferenceLower;
                TrToSave.ErrorCorrectionUpper = errorCorrectionUpper;
                TrToSave.My530.SensorCorrectionHiMeasuredValue = (int)(Convert.ToDouble(errorCorrectionMeasuringUpper) * 1000);
                TrToSave.My530.SensorCorrectionHiMeasuredFloat = (float)errorCorrectionMeasuringUpper;
                TrToSave.My530.SensorCorrectionHiReferenceValue = (int)(Convert.ToDouble(errorCorrectionReferenceUpper) * 1000);
                TrToSave.My530.SensorCorrectionHiReferenceFloat = (float)errorCorrectionReferenceUpper;
                // The inverse-output checkbox is stored as 1 or 0. The setter treats any nonzero
                // value as inverted.
                if (checkBoxInverseOutput.Checked == true)
                {
                    TrToSave.My530.OutputInverted = 1;
                }
                else
                {
                    TrToSave.My530.OutputInverted = 0;
                }
                TrToSave.My530.Tag = TextTag.Text;
                TrToSave.My530.ConfigUserSign = TextUserSign.Text;
                TrToSave.My530.ConfigDate = TextConfigDate.Text;
                TrToSave.My530.Descriptor = textBoxDescriptor.Text;
                TrToSave.My530.Message = textBoxMessage.Text;

                TrToSave.My530.HartLongTag = textBoxHartLongTag.Text;
                // This conversion sits outside any try block, so empty or non-numeric text in the
                // assembly number box throws out of the getter.
                TrToSave.My530.HartFinalAssemblyNumber = Convert.ToUInt32(textBoxHartAssemblyNumber.Text);
                TrToSave.FilterLevel = ComboFilterLevel.SelectedIndex;
                TrToSave.My530.MainFilter = (byte)ComboFilterLevel.SelectedIndex;
                // If the hour counter text does not parse, both counter fields keep whatever the
                // new object already held. An empty box is also reset to "0" for the next read.
                try
                {
                    TrToSave.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    TrToSave.My530.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception)
                {
                    if (TextHourCounter.Text == "")
                    {
                        TextHourCounter.Text = "0";
                    }
                }

                try
                {
                    // The configuration counter follows the same rule: a parse failure leaves the
                    // field unset and an empty box is reset to "0".
                    TrToSave.My530.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception)
                {
                    if (textConfigurationCounter.Text == "")
                    {
                        textConfigurationCounter.Text = "0";
                    }
                }

                TrToSave.VoNumber = TextVONumber.Text;
                TrToSave.My530.PONumber = TextVONumber.Text;
                TrToSave.ProductId = TextProductId.Text;
                TrToSave.My530.ProductID = TextProductId.Text;
                if (TrToSave.ProductId != "")
                {
                    TrToSave.TransmitterConnected = true;
                }
                TrToSave.SoftwareVer = TextSoftwareVer.Text;
                TrToSave.My530.Firmware = TextSoftwareVer.Text;
                TrToSave.SerialNumber = TextSerialNumber.Text;
                TrToSave.My530.SNBatch = TextSerialNumber.Text;
                TrToSave.HW = TextHardwareVersion.Text;
                TrToSave.My530.HWVersion = TextHardwareVersion.Text;
                // TypeOfTransmitter copies Name, which the constructor call above supplied.
                TrToSave.TypeOfTransmitter = TrToSave.Name;
                TrToSave.My530.Password = textBoxPassword.Text;
                // The unlock status, the tables and the error switch below come from
                // FormTransmitter, the My530 data stored by the setter, not from any control.
                TrToSave.My530.UnLockStatus = this.FormTransmitter.UnLockStatus;
                TrToSave.My530.CVD_R0 = CVD_R0;
                TrToSave.My530.CVD_A = CVD_A;
                TrToSave.My530.CVD_B = CVD_B;
                TrToSave.My530.CVD_C = CVD_C;
                // A checked fixed-current box means multidrop mode 0 with the bus address read
                // from text. Convert.ToByte throws for text that is not a number from 0 to 255. An
                // unchecked box means mode 1 with address 0.
                if (CheckBoxFixedCurrentMode.Checked == true)
                {
                    TrToSave.My530.HartMultiDropMode = 0;
                    TrToSave.My530.HartBusAddress = Convert.ToByte(TextBoxHART.Text);
                }
                else
                {
                    TrToSave.My530.HartMultiDropMode = 1;
                    TrToSave.My530.HartBusAddress = 0;
                }
                TrToSave.My530.HartLongTag = textBoxHartLongTag.Text;
                // These assignments run after the custom-table branch, so the tables on the
                // returned object are the ones held by FormTransmitter.
                TrToSave.My530.MainCustomTabel = this.FormTransmitter.MainCustomTabel;
                TrToSave.My530.MyCompleteTabel = this.FormTransmitter.MyCompleteTabel;
                TrToSave.My530.TransmitterErrorSwitch = this.FormTransmitter.TransmitterErrorSwitch;

                // This line is reached on every validated path, so the returned object carries
                // TransmitterConnected false whatever the product ID check set above. The shared
                // Module1.ReadHistory flag is cleared as well.
                TrToSave.TransmitterConnected = false;
                Module1.ReadHistory = false;
                return TrToSave;
            }
            set
            {
                // The cast throws InvalidCastException if the value is any TransmitterBase other
                // than Transmitter_530.
                Transmitter_530 TempTransmitter = (Transmitter_530)value;

                // FormTransmitter is set before anything else because the getter reads it later.
                // It is assigned again at the end of the setter.
                this.FormTransmitter = TempTransmitter.My530;
                FormTabel = TempTransmitter.My530.MainCustomTabel;
                // MyCompleteTabel is set from FormTabel, so after loading both hold the main
                // custom table.
                TempTransmitter.My530.MyCompleteTabel = FormTabel;
                FormSensor = TempTransmitter.My530.MyCompleteSensor;

                // Known CJC types set all three radios. An unknown type only checks the internal
                // radio, which matches the getter writing 1 for that choice.
                switch (TempTransmitter.My530.CJCSelectType)
                {
                    case 1:
                        RadioInternal.Checked = true;
                        RadioExternal.Checked = false;
                        RadioFixed.Checked = false;
                        break;

                    case 2:
                        RadioInternal.Checked = false;
                        RadioExternal.Checked = true;
                        RadioFixed.Checked = false;
                        break;

                    case 3:
                        RadioInternal.Checked = false;
                        RadioExternal.Checked = false;
                        RadioFixed.Checked = true;
                        // The value is stored in thousandths: 23500 shows as 23.5.
                        fixedTemperature = Convert.ToDecimal(TempTransmitter.My530.CJCFixedValue) / 1000;
                        break;

                    default:
                        RadioInternal.Checked = true;
                        break;
                }

                // The span is taken raw first. The custom-table, sensor 129/130 and above-200
                // branches below may replace it.
                rangeLower = (decimal)TempTransmitter.My530.SpanLoFloat;
                rangeUpper = (decimal)TempTransmitter.My530.SpanHiFloat;

                if (TempTransmitter.My530.CustomTableSwitch == 1)
                {
                    CustomSwitch = 1;
                    // The default 32 is the code the getter uses for "°C". It stays in effect when
                    // the unit setting is none of the three strings.
                    byte newTemperature = 32;
                    // Only the listed sensor numbers get their stored span converted back from
                    // Kelvin. For any other number the span stays as stored.
                    switch (TempTransmitter.My530.MyCompleteSensor.SensorNumber)
                    {
                        case 2:
                        case 3:
                        case 4:
                        case 83:
                        case 202:
                        case 203:
                        case 204:
                        case 208:
                            switch (Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    newTemperature = 32;
                                    break;
                                case "°F":
                                    newTemperature = 33;
                                    break;
                                case "K":
                                    newTemperature = 35;
                                    break;
                            }

                            // The conversion runs only when the stored output unit is one of the
                            // three temperature codes. Any other unit code leaves the span
                            // unconverted.
                            if (TempTransmitter.My530.HartOutputUnitCode == 32 || TempTransmitter.My530.HartOutputUnitCode == 33 || TempTransmitter.My530.HartOutputUnitCode == 35)
                            {
                                rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, newTemperature);
                                rangeLower = decimal.Round(rangeLower, 2);

                                rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, newTemperature);
                                rangeUpper = decimal.Round(rangeUpper, 2);
                            }
                            break;

                        // This case repeats the conversion above for sensors 129 and 130.
                        case 129:
                        case 130:
                            switch (Properties.Settings.Default.CurrentTemperatureUnit)
                            {
                                case "°C":
                                    newTemperature = 32;
                                    break;
                                case "°F":
                                    newTemperature = 33;
                                    break;
                                case "K":
                                    newTemperature = 35;
                                    break;
                            }
                            if (TempTransmitter.My530.HartOutputUnitCode == 32 || TempTransmitter.My530.HartOutputUnitCode == 33 || TempTransmitter.My530.HartOutputUnitCode == 35)
                            {
                                rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, newTemperature);
                                rangeLower = decimal.Round(rangeLower, 2);

                                rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, newTemperature);
                                rangeUpper = decimal.Round(rangeUpper, 2);
                            }
                            break;
                    }
                }
                else
                {
                    // A sensor 129 with an upper span above 100 is loaded as 130. This mirrors the
                    // getter, which saves 130 as 129 when the span is at most 100. A new sensor
                    // object is built so that its fields match the number.
                    if (TempTransmitter.My530.MyCompleteSensor.SensorNumber == 129)
                    {
                        if (rangeUpper > 100)
                        {
                            TempTransmitter.My530.SensorType = 130;
                            TempTransmitter.My530.MyCompleteSensor.SensorNumber = 130;
                            _330.Sensor MyCompleteSensor = new _330.Sensor(TempTransmitter.My530.MyCompleteSensor.SensorNumber, true);
                            TempTransmitter.My530.MyCompleteSensor = MyCompleteSensor;
                        }
                    }
                    else if (TempTransmitter.My530.MyCompleteSensor.SensorNumber == 130)
                    {
                        // This undoes the getter's division for sensor 130: a stored 0.5 shows as
                        // 500.
                        rangeLower = (decimal)TempTransmitter.My530.SpanLoFloat * 1000;
                        rangeUpper = (decimal)TempTransmitter.My530.SpanHiFloat * 1000;
                    }
                    else
                    {
                        rangeLower = (decimal)TempTransmitter.My530.SpanLoFloat;
                        rangeUpper = (decimal)TempTransmitter.My530.SpanHiFloat;
                    }
                }

                // For sensors above 200, the Temperature flag comes from the complete table's
                // IsTemperature rather than from the sensor object. Case 208 forces it on.
                if (TempTransmitter.My530.MyCompleteSensor.SensorNumber > 200)
                {
                    Temperature = false;
                    if (TempTransmitter.My530.MyCompleteTabel.IsTemperature == true)
                    {
                        Temperature = true;
                    }
                    switch (TempTransmitter.My530.MyCompleteSensor.SensorNumber)
                    {
                        case 205:
                        case 206:
                        case 207:
                            rangeLower = (decimal)TempTransmitter.My530.SpanLoFloat;
                            rangeUpper = (decimal)TempTransmitter.My530.SpanHiFloat;
                            break;

                        case 208:
                            Temperature = true;
                            FormTabel.IsTemperature = true;
                            // For 208 the stored span is taken as being in the HART output unit.
                            // It is converted to Kelvin, written back onto the transmitter being
                            // loaded, and shown in Kelvin.
                            TempTransmitter.My530.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, TempTransmitter.My530.HartOutputUnitCode);
                            TempTransmitter.My530.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, TempTransmitter.My530.HartOutputUnitCode);

                            rangeLower = (decimal)TempTransmitter.My530.SpanLoFloat;
                            rangeUpper = (decimal)TempTransmitter.My530.SpanHiFloat;
                            break;
                    }
                    string temp = TempTransmitter.My530.MyCompleteSensor.ComboBoxName;
                    // Exceptions thrown while selecting the connection or sensor entries are
                    // caught and ignored here, so the combos may keep their earlier selection.
                    // Sensors not above 200 take the same steps below without a catch.
                    try
                    {
                        comboBoxConnection.Text = TempTransmitter.My530.MyCompleteSensor.ConnectionName;
                        comboBoxConnection.SelectedIndex = (int)TempTransmitter.My530.MyCompleteSensor.IndexNumberToConnectionCombobox(TempTransmitter.My530.MyCompleteSensor.Connection);
                        comboBoxSensors.SelectedIndex = (int)TempTransmitter.My530.MyCompleteSensor.IndexNumberToSensorCombobox_530(TempTransmitter.My530.MyCompleteSensor.SensorNumber);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    string temp = TempTransmitter.My530.MyCompleteSensor.ComboBoxName;
                    // Selecting combo entries may raise selection events, so Temperature and the
                    // connection text are set first.
                    Temperature = TempTransmitter.My530.MyCompleteSensor.Temperature;
                    comboBoxConnection.Text = TempTransmitter.My530.MyCompleteSensor.ConnectionName;
                    comboBoxConnection.SelectedIndex = (int)TempTransmitter.My530.MyCompleteSensor.IndexNumberToConnectionCombobox(TempTransmitter.My530.MyCompleteSensor.Connection);
                    comboBoxSensors.SelectedIndex = (int)TempTransmitter.My530.MyCompleteSensor.IndexNumberToSensorCombobox_530(TempTransmitter.My530.MyCompleteSensor.SensorNumber);
                }

                // The resistances are stored in thousandths: 1250 shows as 1.25.
                textBoxResistance.Text = ((decimal)TempTransmitter.My530.PtXResistanceZeroDegreeCelsius / 1000).ToString();
                textBoxCableResistance.Text = ((decimal)TempTransmitter.My530.RTD_2wireLoopResistance / 1000).ToString();

                CVD_R0 = TempTransmitter.My530.CVD_R0;
                textBox_Dusen_R0.Text = CVD_R0.ToString();

                CVD_A = TempTransmitter.My530.CVD_A;
                textBox_Dusen_A.Text = CVD_A.ToString();

                CVD_B = TempTransmitter.My530.CVD_B;
                textBox_Dusen_B.Text = CVD_B.ToString();

                CVD_C = TempTransmitter.My530.CVD_C;
                textBox_Dusen_C.Text = CVD_C.ToString();

                RadioDownScale.Enabled = true;
                RadioUpScale.Enabled = true;

                // Only SwitchSetting.DownScale selects the down-scale radio. None, UpScale and any
                // unknown value all select up-scale. The short-circuit switch below uses the same
                // mapping.
                switch ((Transmitter_530.SwitchSetting)TempTransmitter.My530.SensorBreakSwitch)
                {
                    case Transmitter_530.SwitchSetting.None:
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                    case Transmitter_530.SwitchSetting.DownScale:
                        RadioDownScale.Checked = true;
                        RadioUpScale.Checked = false;
                        break;
                    case Transmitter_530.SwitchSetting.UpScale:
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                    default:
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                        break;
                }
                RadioDownScaleShort.Enabled = true;
                RadioUpScaleShort.Enabled = true;

                switch ((Transmitter_530.SwitchSetting)TempTransmitter.My530.SensorSCSwitch)
                {
                    case Transmitter_530.SwitchSetting.None:
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                    case Transmitter_530.SwitchSetting.DownScale:
                        RadioDownScaleShort.Checked = true;
                        RadioUpScaleShort.Checked = false;
                        break;
                    case Transmitter_530.SwitchSetting.UpScale:
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                    default:
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                        break;
                }

                // Any nonzero correction switch enables correction and its input boxes. The value
                // 2 also checks the system-correction radio. The getter only ever writes 0 or 1.
                if (TempTransmitter.My530.SensorCorrectionSwitch != 0)
                {
                    RadioButtonSensorErrorCorrection.Checked = true;
                    if (TempTransmitter.My530.SensorCorrectionSwitch == 2)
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

                // errorCorrectionLower and errorCorrectionUpper are both loaded from the measured
                // floats, the same values as the measuring fields.
                errorCorrectionLower = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionLoMeasuredFloat);
                errorCorrectionReferenceLower = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionLoReferenceFloat);
                errorCorrectionMeasuringLower = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionLoMeasuredFloat);
                errorCorrectionUpper = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionHiMeasuredFloat);

                errorCorrectionReferenceUpper = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionHiReferenceFloat);
                errorCorrectionMeasuringUpper = Convert.ToDecimal(TempTransmitter.My530.SensorCorrectionHiMeasuredFloat);

                if (TempTransmitter.My530.OutputInverted == 0)
                {
                    checkBoxInverseOutput.Checked = false;
                }
                else
                {
                    checkBoxInverseOutput.Checked = true;
                }

                // An unlock status of 0 shows "0000", unchecks the password box and clears the
                // shared Module1.Password. Any other status shows a mask and leaves
                // Module1.Password as it is.
                if (TempTransmitter.My530.UnLockStatus == 0)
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

                TextTag.Text = TempTransmitter.My530.Tag.Trim();
                TextUserSign.Text = TempTransmitter.My530.ConfigUserSign.Trim();
                TextConfigDate.Text = TempTransmitter.My530.ConfigDate;
                textBoxDescriptor.Text = TempTransmitter.My530.Descriptor.Trim();
                textBoxMessage.Text = TempTransmitter.My530.Message.Trim();

                // The selection is set from FilterLevel first so that a fallback exists. It is
                // then replaced by MainFilter.
                ComboFilterLevel.SelectedIndex = TempTransmitter.FilterLevel;

                // A MainFilter outside the combo's items makes SelectedIndex throw. The catch
                // shows a message and returns to FilterLevel.
                try
                {
                    ComboFilterLevel.SelectedIndex = Convert.ToInt32(TempTransmitter.My530.MainFilter);
                }
                catch (Exception)
                {
                    MessageBox.Show("Check filter");
                    ComboFilterLevel.SelectedIndex = TempTransmitter.FilterLevel;
                }

                TextHourCounter.Text = TempTransmitter.My530.RuntimeCounter.ToString();
                TextVONumber.Text = TempTransmitter.My530.PONumber;
                TextProductId.Text = TempTransmitter.My530.ProductID;
                TextSoftwareVer.Text = TempTransmitter.My530.Firmware;
                TextSerialNumber.Text = TempTransmitter.My530.SNBatch;
                TextHardwareVersion.Text = TempTransmitter.My530.HWVersion;
                textConfigurationCounter.Text = TempTransmitter.My530.ConfigurationCounter.ToString();
                textBoxMaxLoopVoltage.Text = TempTransmitter.My530.MaxVoltageLoop.ToString();

                MaxAmbientTemperature = (decimal)TempTransmitter.My530.AmbientTemperaturMax;
                MinAmbientTemperature = (decimal)TempTransmitter.My530.AmbientTemperaturMin;
                CurrentAmbientTemperature = (decimal)TempTransmitter.My530.DeviceTemperature;

                // The loop voltage is stored in thousandths and shown with one decimal: 12345
                // shows as "12.3". Anything below 1, such as 500, shows as "0".
                decimal TempDec = (decimal)TempTransmitter.My530.LoopVoltage / 1000;
                if (TempDec < 1)
                {
                    TempDec = 0;
                }
                textBoxLoopVoltage.Text = TempDec.ToString("0.#");

                TabControl.SelectedIndex = 0;

                // The log and simulation tab is removed for a transmitter not flagged as
                // connected. The flag is then cleared on the loaded object.
                if (!TempTransmitter.TransmitterConnected)
                {
                    TabControl.TabPages.Remove(TabLogAndSimulation);
                }

                TempTransmitter.TransmitterConnected = false;

                // Multidrop mode 0 checks the fixed-current box. Every other mode unchecks it, the
                // reverse of the getter's mapping.
                if (TempTransmitter.My530.HartMultiDropMode == 0)
                {
                    CheckBoxFixedCurrentMode.Checked = true;
                }
                else
                {
                    CheckBoxFixedCurrentMode.Checked = false;
                }

                try
                {
                    TextBoxHART.Text = TempTransmitter.My530.HartBusAddress.ToString();
                }
                catch (Exception)
                {
                }

                textBoxHartLongTag.Text = TempTransmitter.My530.HartLongTag;
                textBoxHartAssemblyNumber.Text = TempTransmitter.My530.HartFinalAssemblyNumber.ToString();
                textBoxHartSerialNumber.Text = TempTransmitter.My530.HartSerialNumber.ToString();

                this.Text = TempTransmitter.Name;
                // The window title becomes the transmitter name, followed by " - " and the file
                // name when one is set.
                if (FileName != "")
                {
                    this.Text = this.Text + " - " + FileName;
                }
                this.FormTransmitter = TempTransmitter.My530;
                // The temperature values are refreshed last, after every field and the
                // FormTransmitter reference have been loaded.
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// The override is empty, so no simulation values are refreshed for this transmitter form.
        /// </summary>
        protected override void UpdateSimulationCurrentValues()
        {
        }
        #endregion

        #region Update Unit
        /// <summary>
        /// Maps a sensor number to a display unit: 2 to 4 and 201 to 204 give "Ohm", 83 gives "%",
        /// and 129 and 130 give "mV". Any other number, including 205 to 208, returns an empty
        /// string.
        /// </summary>
        public string UpDateUnit(byte Sensor)
        {
            string Unit = "";

            switch (Sensor)
            {
                case 2:
                case 3:
                case 4:
                    Unit = "Ohm";
                    break;

                case 83:
                    Unit = "%";
                    break;

                case 129:
                case 130:
                    Unit = "mV";
                    break;

                case 201:
                case 202:
                case 203:
                case 204:
                    Unit = "Ohm";
                    break;
            }

            return Unit;
        }
        #endregion
    }
}
