/*
 * Converts between this configuration form's controls and a Transmitter_330_G2 object, in both
 * directions. The Transmitter setter loads a transmitter's My330_G2 record into radio buttons,
 * combo boxes, text boxes and decimal fields, converting stored spans into the units shown. It
 * keeps the record, its main table and its sensor in FormTransmitter, FormTabel and FormSensor.
 * The getter builds a fresh transmitter from those same controls and fields and reverses the unit
 * conversions. It also reads the objects the setter stored, so a setter call is expected before
 * the getter is used. UpDateUnit maps a sensor number to the unit label shown for that sensor
 * class.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    public partial class Form_330_G2 : FormTransmitter
    {
        /// <summary>
        /// Each get builds and returns a new Transmitter_330_G2, so two gets give two separate
        /// objects and later edits to a returned object never flow back into the form.
        /// </summary>
        public override TransmitterBase Transmitter
        {
            get
            {
                Transmitter_330_G2 _330_G = new Transmitter_330_G2("C/R330_G2");
                // When validation fails, the object is returned with only what its constructor
                // set, so no control value below reaches it.
                if (!IsValidationOk)
                {
                    return _330_G;
                }
                // The three cold-junction radio buttons map to CJCSelectType 3 for fixed and 2 for
                // external; internal gives 1 and is also the fallback when neither of the others
                // is checked. The setter reads the same codes back.
                if (RadioFixed.Checked)
                {
                    _330_G.My330_G2.CJCSelectType = 3;
                    // The fixed temperature is stored in thousandths, e.g. 25.5 becomes 25500;
                    // Convert.ToUInt32 rounds to a whole number and throws OverflowException when
                    // the product is negative.
                    _330_G.My330_G2.CJCFixedValue = Convert.ToUInt32(fixedTemperature * 1000);
                }
                else if (RadioExternal.Checked)
                {
                    _330_G.My330_G2.CJCSelectType = 2;
                }
                else
                {
                    _330_G.My330_G2.CJCSelectType = 1;
                }
                // These raw spans are only the starting point; the custom-table branch, the sensor
                // 130 rework and the sensor 208 case below can replace them.
                _330_G.My330_G2.SpanLoFloat = Convert.ToSingle(rangeLower);
                _330_G.My330_G2.SpanHiFloat = Convert.ToSingle(rangeUpper);
                _330_G.ComboBoxTransmitterName = comboBoxSensors.Text;
                _330_G.My330_G2.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
                _330_G.ComboBoxTransmitterConnection = comboBoxConnection.Text;
                _330_G.My330_G2.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;
                var lConnection = comboBoxConnection.SelectedIndex;
                // The sensor number is derived from both combo box indexes through FormSensor,
                // which the setter assigns. It is then copied to SensorType so the branches below
                // can test and change it.
                _330_G.SensorNumber = FormSensor.SensorNumberFromCombobox_530(comboBoxSensors.SelectedIndex, lConnection);
                _330_G.My330_G2.SensorType = _330_G.SensorNumber;
                // HART unit class and code start from the form fields, and the sensor 130 and 205
                // to 208 branches below overwrite them.
                _330_G.My330_G2.HartOutputUnitClass = HartSensorClass;
                _330_G.My330_G2.HartOutputUnitCode = HartSensorCode;
                _330_G.My330_G2.HartRawUnitClass = HartRawSensorClass;
                _330_G.My330_G2.HartRawUnitCode = HartRawSensorCode;
                // With a custom table, both spans are converted from the selected HART output unit
                // into Kelvin, and the 129/130 rework in the else-if is not applied.
                if (CustomSwitch == 1)
                {
                    _330_G.My330_G2.CustomTableSwitch = 1;
                    _330_G.My330_G2.MainCustomTabel = FormTabel;
                    _330_G.My330_G2.MyCompleteTabel.MyCustomTabel = FormTabel.MyCustomTabel;
                    // The conversion uses the HartOutputUnitCode assigned above from
                    // HartSensorCode, so that assignment has to come first.
                    _330_G.My330_G2.SpanLoFloat = ConvertHartOutputSpannToKelvin(Convert.ToSingle(rangeLower), _330_G.My330_G2.HartOutputUnitCode);
                    _330_G.My330_G2.SpanHiFloat = ConvertHartOutputSpannToKelvin(Convert.ToSingle(rangeUpper), _330_G.My330_G2.HartOutputUnitCode);
                    if (_330_G.My330_G2.SensorType == 130)
                    {
                    }
                }
                else if (_330_G.My330_G2.SensorType == 130)
                {
                    // Sensor 130 with an upper span of at most 100 is stored as sensor 129 with
                    // its spans unchanged. Above 100 it stays 130 and both spans are divided by
                    // 1000. Example: 0 to 500 becomes 0 to 0.5, while 0 to 80 becomes sensor 129
                    // with 0 to 80, and exactly 100 also goes to 129. The setter reverses this: it
                    // multiplies sensor 130 spans by 1000 and turns a 129 with an upper range
                    // above 100 into 130.
                    if (_330_G.My330_G2.SpanHiFloat <= 100)
                    {
                        _330_G.My330_G2.SensorType = 129;
                        _330_G.SensorNumber = 129;
                        _330_G.My330_G2.HartOutputUnitClass = 0x53;
                        _330_G.My330_G2.HartOutputUnitCode = 0x24;
                        _330_G.My330_G2.HartRawUnitClass = 0x53;
                        _330_G.My330_G2.HartRawUnitCode = 0x24;
                        _330_G.My330_G2.SpanLoFloat = _330_G.My330_G2.SpanLoFloat;
                        _330_G.My330_G2.SpanHiFloat = _330_G.My330_G2.SpanHiFloat;
                    }
                    else
                    {
                        _330_G.My330_G2.SpanLoFloat = _330_G.My330_G2.SpanLoFloat / 1000;
                        _330_G.My330_G2.SpanHiFloat = _330_G.My330_G2.SpanHiFloat / 1000;
                        _330_G.My330_G2.HartOutputUnitClass = 0x53;
                        _330_G.My330_G2.HartOutputUnitCode = 0x3a;
                        _330_G.My330_G2.HartRawUnitClass = 0x53;
                        _330_G.My330_G2.HartRawUnitCode = 0x3a;
                    }
                }
                var lCustomTable = new MineTra._330.CustomTabel();
                // initialize a new complete sensor
                var lSensor = new MineTra._330.Sensor(_330_G.SensorNumber, true);
                // Sensor types 205 to 208 take their output unit code from the application's
                // temperature unit setting. "°C" gives 32, "°F" gives 33 and "K" gives 35, and any
                // other text falls back to 32. The unit classes and the raw unit code are fixed.
                // Other types above 200 keep the values assigned earlier.
                if (_330_G.My330_G2.SensorType > 200)
                {
                    switch (_330_G.My330_G2.SensorType)
                    {
                        case 205:
                        case 206:
                        case 207:
                        case 208:
                            {
                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                {
                                    case "°C":
                                        {
                                            _330_G.My330_G2.HartOutputUnitCode = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            _330_G.My330_G2.HartOutputUnitCode = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            _330_G.My330_G2.HartOutputUnitCode = 35;
                                            break;
                                        }
                                    default:
                                        {
                                            _330_G.My330_G2.HartOutputUnitCode = 32;
                                            break;
                                        }
                                }

                                _330_G.My330_G2.HartOutputUnitClass = 0x40;
                                _330_G.My330_G2.HartRawUnitClass = 0x53;
                                _330_G.My330_G2.HartRawUnitCode = 36;
                                // For 208 the spans return to the form's raw range values,
                                // replacing any Kelvin conversion made in the custom-table branch.
                                if (_330_G.My330_G2.SensorType == 208)
                                {
                                    _330_G.My330_G2.SpanLoFloat = Convert.ToSingle(rangeLower);
                                    _330_G.My330_G2.SpanHiFloat = Convert.ToSingle(rangeUpper);
                                }

                                break;
                            }
                    }
                }

                // this sensor will pushed to the calculation parameters
                _330_G.My330_G2.MyCompleteSensor = lSensor;
                // transmitter settings
                //default 10 Ohm
                if (PtxResistance < 10)
                    PtxResistance = 10;
                // PtxResistance has just been raised to at least 10, and that value is also
                // written back to the field; it is then stored in thousandths. So 100 becomes
                // 100000, and 5 becomes 10 and then 10000. Cable resistance is scaled the same way
                // but without a lower limit.
                _330_G.My330_G2.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(PtxResistance * 1000);
                _330_G.My330_G2.PtXSwitch = PTxSwitch;
                _330_G.My330_G2.RTD_2wireLoopResistance = Convert.ToUInt32(CableResistance * 1000);
                // 2 wire correction
                if (RadioDownScale.Checked)
                {
                    // A checked down-scale button sets switch 1 with value 3550, and up scale sets
                    // switch 2 with value 22000. The setter shows switch 1 as down scale and every
                    // other switch value as up scale.
                    _330_G.My330_G2.SensorBreakSwitch = 1;
                    _330_G.SensorBreak = Transmitter_330_G2.ErrorIndication.DownScale;
                    _330_G.My330_G2.SensorBreakValue = 3550;
                }
                else
                {
                    _330_G.My330_G2.SensorBreakSwitch = 2;
                    _330_G.SensorBreak = MineTra.Transmitter_330_G2.ErrorIndication.UpScale;
                    _330_G.My330_G2.SensorBreakValue = 22000;
                }

                if (RadioDownScaleShort.Checked)
                {
                    // Short-circuit handling repeats the sensor-break codes and values, with its
                    // own radio button and fields.
                    _330_G.My330_G2.SensorSCSwitch = 1;
                    _330_G.SensorShort = MineTra.Transmitter_330_G2.ErrorIndication.DownScale;
                    _330_G.My330_G2.SensorSCValue = 3550;
                }
                else
                {
                    _330_G.My330_G2.SensorSCSwitch = 2;
                    _330_G.SensorShort = MineTra.Transmitter_330_G2.ErrorIndication.UpScale;
                    _330_G.My330_G2.SensorSCValue = 22000;
                }
                // under "Advanced" apear also for Linear sensors ErrorCorrection
                // therefore consider the setting
                if (_330_G.My330_G2.MyCompleteSensor.Temperature == true)
                {
                    // Error correction can only be switched on when the newly attached sensor
                    // reports Temperature. The switch is 1 for sensor correction and is raised to
                    // 2 when system correction is selected.
                    if (CheckBoxErrorCorrection.Checked == true)
                    {
                        _330_G.ErrorCorrectionSwitch = true;
                        _330_G.My330_G2.SensorCorrectionSwitch = 1;
                        if (RadioButtonSystemErrorCorrection.Checked)
                            _330_G.My330_G2.SensorCorrectionSwitch = 2;
                    }
                    else
                    {
                        _330_G.ErrorCorrectionSwitch = false;
                        _330_G.My330_G2.SensorCorrectionSwitch = 0;
                    }
                }
                else
                {
                    // Non-temperature sensors always get switch 0 and no correction, whatever the
                    // checkbox shows.
                    _330_G.ErrorCorrectionSwitch = false;
                    _330_G.My330_G2.SensorCorrectionSwitch = 0;
                }
                // usually for temperature sensors or sensors, which have also
                // error correction value apearing..
                _330_G.ErrorCorrectionLower = errorCorrectionLower;
                // Each correction point is stored twice: once as an int in thousandths, truncated
                // toward zero, and once as a float. For example, 100.2505 gives 100250 and
                // 100.2505f. All four points are written even when correction is off.
                _330_G.My330_G2.SensorCorrectionLoMeasuredValue = (int)((double)errorCorrectionMeasuringLower * 1000.0d);
                _330_G.My330_G2.SensorCorrectionLoMeasuredFloat = Convert.ToSingle(errorCorrectionMeasuringLower);
                _330_G.My330_G2.SensorCorrectionLoReferenceValue = (int)((double)errorCorrectionReferenceLower * 1000.0d);
                _330_G.My330_G2.SensorCorrectionLoReferenceFloat = Convert.ToSingle(errorCorrectionReferenceLower);
                _330_G.ErrorCorrectionUpper = errorCorrectionUpper;
                _330_G.My330_G2.SensorCorrectionHiMeasuredValue = (int)((double)errorCorrectionMeasuringUpper * 1000.0d);
                _330_G.My330_G2.SensorCorrectionHiMeasuredFloat = Convert.ToSingle(errorCorrectionMeasuringUpper);
                _330_G.My330_G2.SensorCorrectionHiReferenceValue = (int)((double)errorCorrectionReferenceUpper * 1000.0d);
                _330_G.My330_G2.SensorCorrectionHiReferenceFloat = Convert.ToSingle(errorCorrectionReferenceUpper);
                // some functional aspects of the transmitter
                // 0 = output is nonrelated
                // 1 = output returns negativ value (increases, when sensor resistance decreases)
                if (checkBoxInverseOutput.Checked == true)
                    _330_G.My330_G2.OutputInverted = 1;
                else
                    _330_G.My330_G2.OutputInverted = 0;
                // Parameter, which transmitter can store
                _330_G.My330_G2.Tag = TextTag.Text;
                // The configuration texts are copied exactly as typed. When loading, the setter
                // trims the tag, user sign, descriptor and message, but not the config date.
                _330_G.My330_G2.ConfigUserSign = TextUserSign.Text;
                _330_G.My330_G2.ConfigDate = TextConfigDate.Text;
                _330_G.My330_G2.Descriptor = textBoxDescriptor.Text;
                _330_G.My330_G2.Message = textBoxMessage.Text;
                _330_G.My330_G2.HartLongTag = textBoxHartLongTag.Text;
                // The text has to parse as a UInt32. Unlike the counters below, no exception is
                // caught here, so an empty or non-numeric box makes the getter throw.
                _330_G.My330_G2.HartFinalAssemblyNumber = Convert.ToUInt32(textBoxHartAssemblyNumber.Text);
                // more general appended properties = product info
                _330_G.FilterLevel = ComboFilterLevel.SelectedIndex;
                // FilterLevel on the wrapper and MainFilter on the record both take the same combo
                // box index.
                _330_G.My330_G2.MainFilter = (byte)ComboFilterLevel.SelectedIndex;
                try
                {
                    // If the hour counter text does not parse, neither runtime field is assigned.
                    // An empty box is reset to "0" so the next read parses; other bad text is left
                    // in place.
                    _330_G.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    _330_G.My330_G2.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception)
                {
                    if (TextHourCounter.Text == "")
                        TextHourCounter.Text = "0";
                }

                try
                {
                    // The configuration counter is handled the same way: a parse failure leaves
                    // the field as constructed, and only an empty box is reset to "0".
                    _330_G.My330_G2.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception)
                {
                    if (textConfigurationCounter.Text == "")
                        textConfigurationCounter.Text = "0";
                }

                // Identification strings are written to both the wrapper and My330_G2, so each of
                // them reports the same values.
                _330_G.VoNumber = TextVONumber.Text;
                _330_G.My330_G2.PONumber = TextVONumber.Text;
                _330_G.ProductId = TextProductId.Text;
                _330_G.My330_G2.ProductID = TextProductId.Text;
                if (_330_G.ProductId != "")
                    _330_G.TransmitterConnected = true;
                _330_G.SoftwareVer = TextSoftwareVer.Text;
                _330_G.My330_G2.Firmware = TextSoftwareVer.Text;
                _330_G.SerialNumber = TextSerialNumber.Text;
                _330_G.My330_G2.SNBatch = TextSerialNumber.Text;
                _330_G.HW = TextHardwareVersion.Text;
                _330_G.My330_G2.HWVersion = TextHardwareVersion.Text;
                // TypeOfTransmitter takes the wrapper's own Name.
                _330_G.TypeOfTransmitter = _330_G.Name;
                // if password is ok transmitter will be unlocked
                _330_G.My330_G2.Password = textBoxPassword.Text;
                // UnLockStatus, and further down the table objects and error switch, are not taken
                // from controls. They come from the FormTransmitter record that the setter stored.
                _330_G.My330_G2.UnLockStatus = this.FormTransmitter.UnLockStatus;
                // The CVD coefficients pass through from the form fields as floats, with no
                // scaling.
                _330_G.My330_G2.CVD_R0 = Convert.ToSingle(CVD_R0);
                _330_G.My330_G2.CVD_A = Convert.ToSingle(CVD_A);
                _330_G.My330_G2.CVD_B = Convert.ToSingle(CVD_B);
                _330_G.My330_G2.CVD_C = Convert.ToSingle(CVD_C);
                // When fixed current mode is checked, multidrop mode is 0 and the bus address is
                // parsed from its text box; Convert.ToByte accepts only 0 to 255 and throws
                // otherwise. When it is unchecked, the mode is 1 and the address is 0.
                if (CheckBoxFixedCurrentMode.Checked == true)
                {
                    _330_G.My330_G2.HartMultiDropMode = 0;
                    _330_G.My330_G2.HartBusAddress = Convert.ToByte(TextBoxHART.Text);
                }
                else
                {
                    _330_G.My330_G2.HartMultiDropMode = 1;
                    _330_G.My330_G2.HartBusAddress = 0;
                }

                // append HART stuff
                _330_G.My330_G2.HartLongTag = textBoxHartLongTag.Text;
                // append with same instance, which is the slave one
                _330_G.My330_G2.MainCustomTabel = this.FormTransmitter.MainCustomTabel;
                _330_G.My330_G2.MyCompleteTabel = this.FormTransmitter.MyCompleteTabel;
                _330_G.My330_G2.TransmitterErrorSwitch = this.FormTransmitter.TransmitterErrorSwitch;

                // Whatever the ProductId check set, the returned object leaves with
                // TransmitterConnected false, and the shared ReadHistory flag is cleared on every
                // full build.
                _330_G.TransmitterConnected = false;
                Module1.ReadHistory = false;
                return _330_G;
            }
            set
            {
                // The value has to be a Transmitter_330_G2, otherwise the cast throws
                // InvalidCastException. FormTransmitter, FormTabel and FormSensor are set first
                // because the rest of the setter, and later the getter, read them.
                var lTransmitter = (Transmitter_330_G2)value;
                FormTransmitter = lTransmitter.My330_G2;
                FormTabel = lTransmitter.My330_G2.MainCustomTabel;
                // MyCompleteTabel is pointed at the main table just stored in FormTabel, so the
                // IsTemperature check further down reads that table.
                lTransmitter.My330_G2.MyCompleteTabel = FormTabel;
                FormSensor = lTransmitter.My330_G2.MyCompleteSensor;
                // CJC codes 1, 2 and 3 select the internal, external and fixed buttons, and any
                // other code falls back to internal. The fixed value is converted back from
                // thousandths, e.g. 25500 gives 25.5.
                switch (lTransmitter.My330_G2.CJCSelectType)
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
                            fixedTemperature = (decimal)(lTransmitter.My330_G2.CJCFixedValue / 1000m);
                            break;
                        }

                    default:
                        {
                            RadioInternal.Checked = true;
                            break;
                        }
                }

                // The spans start as the stored floats; the branches below may convert or rescale
                // them before they are shown.
                rangeLower = Convert.ToDecimal(lTransmitter.My330_G2.SpanLoFloat);
                rangeUpper = Convert.ToDecimal(lTransmitter.My330_G2.SpanHiFloat);
                // For a custom table, this group of sensors gets its spans converted from Kelvin
                // into the unit chosen by the temperature setting: 32 for "°C", 33 for "°F", 35
                // for "K", and 32 otherwise. The results are rounded to 0.01, e.g. 23.456 becomes
                // 23.46. This only happens when the stored output unit code is already 32, 33 or
                // 35; any other code leaves the raw spans.
                if (lTransmitter.My330_G2.CustomTableSwitch == 1)
                {
                    CustomSwitch = 1;
                    byte lUnitCode = 32;
                    switch (lTransmitter.My330_G2.MyCompleteSensor.SensorNumber)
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
                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                {
                                    case "°C":
                                        {
                                            lUnitCode = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            lUnitCode = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            lUnitCode = 35;
                                            break;
                                        }
                                }

                                if ((lTransmitter.My330_G2.HartOutputUnitCode == 32) | (lTransmitter.My330_G2.HartOutputUnitCode == 33) | (lTransmitter.My330_G2.HartOutputUnitCode == 35))
                                {
                                    rangeLower = Convert.ToDecimal(ConvertKelvinToOutputSpann(Convert.ToSingle(rangeLower), lUnitCode));
                                    rangeLower = decimal.Round(rangeLower, 2);
                                    // 0.01 precise
                                    rangeUpper = Convert.ToDecimal(ConvertKelvinToOutputSpann(Convert.ToSingle(rangeUpper), lUnitCode));
                                    rangeUpper = decimal.Round(rangeUpper, 2);
                                    // 0.01 precise
                                }

                                break;
                            }

                        // Sensors 129 and 130 with a custom table use the same unit choice and
                        // conversion as the group above.
                        case 129:
                        case 130:
                            {
                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                {
                                    case "°C":
                                        {
                                            lUnitCode = 32;
                                            break;
                                        }
                                    case "°F":
                                        {
                                            lUnitCode = 33;
                                            break;
                                        }
                                    case "K":
                                        {
                                            lUnitCode = 35;
                                            break;
                                        }
                                }

                                if ((lTransmitter.My330_G2.HartOutputUnitCode == 32) | (lTransmitter.My330_G2.HartOutputUnitCode == 33) | (lTransmitter.My330_G2.HartOutputUnitCode == 35))
                                {
                                    rangeLower = Convert.ToDecimal(ConvertKelvinToOutputSpann(Convert.ToSingle(rangeLower), lUnitCode));
                                    rangeLower = decimal.Round(rangeLower, 2);
                                    // 0.01 precise
                                    rangeUpper = Convert.ToDecimal(ConvertKelvinToOutputSpann(Convert.ToSingle(rangeUpper), lUnitCode));
                                    rangeUpper = decimal.Round(rangeUpper, 2);
                                    // 0.01 precise
                                }

                                break;
                            }
                    }
                }
                else if (lTransmitter.My330_G2.MyCompleteSensor.SensorNumber == 129)
                {
                    // Sensor 129 with a shown upper range above 100 is changed to 130 and given a
                    // fresh Sensor object. The range itself is left unscaled, and at 100 or below
                    // nothing changes.
                    if (rangeUpper > 100)
                    {
                        lTransmitter.My330_G2.SensorType = 130;
                        lTransmitter.My330_G2.MyCompleteSensor.SensorNumber = 130;
                        var lSensor = new MineTra._330.Sensor(lTransmitter.My330_G2.MyCompleteSensor.SensorNumber, true);
                        lTransmitter.My330_G2.MyCompleteSensor = lSensor;
                    }
                    else
                    {
                        rangeLower = rangeLower;
                        // transmitter is in mV
                        rangeUpper = rangeUpper;
                    }
                }
                else if (lTransmitter.My330_G2.MyCompleteSensor.SensorNumber == 130)
                {
                    // Sensor 130 spans are stored divided by 1000, so they are shown multiplied by
                    // 1000, e.g. 0.5 becomes 500. This mirrors the division in the getter.
                    rangeLower = Convert.ToDecimal(lTransmitter.My330_G2.SpanLoFloat) * 1000;
                    rangeUpper = Convert.ToDecimal(lTransmitter.My330_G2.SpanHiFloat) * 1000;
                }
                else
                {
                    rangeLower = Convert.ToDecimal(lTransmitter.My330_G2.SpanLoFloat);
                    rangeUpper = Convert.ToDecimal(lTransmitter.My330_G2.SpanHiFloat);
                }

                // For sensor numbers above 200, Temperature follows the table's IsTemperature flag
                // and is forced true for 208. Sensors 205 to 207 show their raw stored spans,
                // overriding any custom-table conversion made above.
                if (lTransmitter.My330_G2.MyCompleteSensor.SensorNumber > 200)
                {
                    Temperature = false;
                    if (lTransmitter.My330_G2.MyCompleteTabel.IsTemperature)
                        Temperature = true;
                    switch (lTransmitter.My330_G2.MyCompleteSensor.SensorNumber)
                    {
                        case 205:
                        case 206:
                        case 207:
                            {
                                rangeLower = Convert.ToDecimal(lTransmitter.My330_G2.SpanLoFloat);
                                rangeUpper = Convert.ToDecimal(lTransmitter.My330_G2.SpanHiFloat);
                                break;
                            }
                        case 208:
                            {
                                Temperature = true;
                                FormTabel.IsTemperature = true;
                                // For 208 the range shown so far is turned into Kelvin using the
                                // record's output unit code. The result is written into the
                                // record's spans, and those Kelvin values are then what the form
                                // shows.
                                lTransmitter.My330_G2.SpanLoFloat = ConvertHartOutputSpannToKelvin(Convert.ToSingle(rangeLower), lTransmitter.My330_G2.HartOutputUnitCode);
                                lTransmitter.My330_G2.SpanHiFloat = ConvertHartOutputSpannToKelvin(Convert.ToSingle(rangeUpper), lTransmitter.My330_G2.HartOutputUnitCode);
                                rangeLower = Convert.ToDecimal(lTransmitter.My330_G2.SpanLoFloat);
                                rangeUpper = Convert.ToDecimal(lTransmitter.My330_G2.SpanHiFloat);
                                break;
                            }
                    }

                    // For sensors above 200, a failure while selecting the connection or sensor
                    // entry is swallowed and the combo boxes keep their previous selection.
                    var lName = lTransmitter.My330_G2.MyCompleteSensor.ComboBoxName;
                    try
                    {
                        comboBoxConnection.Text = lTransmitter.My330_G2.MyCompleteSensor.ConnectionName;
                        comboBoxConnection.SelectedIndex = Convert.ToInt32(lTransmitter.My330_G2.MyCompleteSensor.IndexNumberToConnectionCombobox(lTransmitter.My330_G2.MyCompleteSensor.Connection));
                        comboBoxSensors.SelectedIndex = Convert.ToInt32(lTransmitter.My330_G2.MyCompleteSensor.IndexNumberToSensorCombobox_530(lTransmitter.My330_G2.MyCompleteSensor.SensorNumber));
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    var lName = lTransmitter.My330_G2.MyCompleteSensor.ComboBoxName;
                    // Below 200, Temperature comes from the sensor rather than the table. The same
                    // selection calls are not guarded, so an exception here leaves the setter.
                    Temperature = lTransmitter.My330_G2.MyCompleteSensor.Temperature;
                    comboBoxConnection.Text = lTransmitter.My330_G2.MyCompleteSensor.ConnectionName;
                    comboBoxConnection.SelectedIndex = Convert.ToInt32(lTransmitter.My330_G2.MyCompleteSensor.IndexNumberToConnectionCombobox(lTransmitter.My330_G2.MyCompleteSensor.Connection));
                    comboBoxSensors.SelectedIndex = Convert.ToInt32(lTransmitter.My330_G2.MyCompleteSensor.IndexNumberToSensorCombobox_530(lTransmitter.My330_G2.MyCompleteSensor.SensorNumber));
                }

                // transmitter setup
                textBoxResistance.Text = (lTransmitter.My330_G2.PtXResistanceZeroDegreeCelsius / 1000m).ToString();
                // Both resistances are stored in thousandths and divided by 1000m for display, so
                // 100000 shows as "100". The CVD values are kept in fields and mirrored into their
                // text boxes.
                textBoxCableResistance.Text = (lTransmitter.My330_G2.RTD_2wireLoopResistance / 1000m).ToString();
                CVD_R0 = lTransmitter.My330_G2.CVD_R0;
                textBox_Dusen_R0.Text = CVD_R0.ToString();
                CVD_A = lTransmitter.My330_G2.CVD_A;
                textBox_Dusen_A.Text = CVD_A.ToString();
                CVD_B = lTransmitter.My330_G2.CVD_B;
                textBox_Dusen_B.Text = CVD_B.ToString();
                CVD_C = lTransmitter.My330_G2.CVD_C;
                textBox_Dusen_C.Text = CVD_C.ToString();
                RadioDownScale.Enabled = true;
                RadioUpScale.Enabled = true;
                // Break code 1 checks down scale; 0, 2 and any other value check up scale.
                switch (lTransmitter.My330_G2.SensorBreakSwitch)
                {
                    case 0:
                        {
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }

                    case 1:
                        {
                            RadioDownScale.Checked = true;
                            RadioUpScale.Checked = false;
                            break;
                        }

                    case 2:
                        {
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }
                    // default is UpScale = 2
                    default:
                        {
                            RadioUpScale.Checked = true;
                            RadioDownScale.Checked = false;
                            break;
                        }
                }

                RadioDownScaleShort.Enabled = true;
                RadioUpScaleShort.Enabled = true;
                // The short-circuit switch uses the same mapping as sensor break.
                switch (lTransmitter.My330_G2.SensorSCSwitch)
                {
                    case 0:
                        {
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }

                    case 1:
                        {
                            RadioDownScaleShort.Checked = true;
                            RadioUpScaleShort.Checked = false;
                            break;
                        }

                    case 2:
                        {
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }
                    // default is UpScale = 2
                    default:
                        {
                            RadioUpScaleShort.Checked = true;
                            RadioDownScaleShort.Checked = false;
                            break;
                        }
                }
                // advanced settings -> displayed for temperature
                // and Linear sensors
                if (lTransmitter.My330_G2.SensorCorrectionSwitch != 0)
                {
                    // Any non-zero correction switch checks the box and enables the four value
                    // boxes, and 2 then moves the choice from sensor correction to system
                    // correction.
                    RadioButtonSensorErrorCorrection.Checked = true;
                    if (lTransmitter.My330_G2.SensorCorrectionSwitch == 2)
                        RadioButtonSystemErrorCorrection.Checked = true;
                    CheckBoxErrorCorrection.Checked = true;
                    TextBoxReferenceLow.Enabled = true;
                    TextBoxReferenceHigh.Enabled = true;
                    TextBoxMeasuredLow.Enabled = true;
                    TextBoxMeasuredHigh.Enabled = true;
                }
                else
                {
                    // Switch 0 unchecks the box and disables the four value boxes, matching the
                    // getter, which stores 0 when the box is off.
                    CheckBoxErrorCorrection.Checked = false;
                    TextBoxReferenceLow.Enabled = false;
                    TextBoxReferenceHigh.Enabled = false;
                    TextBoxMeasuredLow.Enabled = false;
                    TextBoxMeasuredHigh.Enabled = false;
                }

                // two scaling values (one for lower, one for upper)
                // error correction values are in ohm
                errorCorrectionLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoMeasuredValue / 1000d);
                // The fields end up holding the float copies. errorCorrectionLower and
                // errorCorrectionMeasuringLower both receive the low measured value, and the upper
                // pair both receive the high measured value.
                errorCorrectionLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoMeasuredFloat);
                errorCorrectionReferenceLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoReferenceValue / 1000d);
                errorCorrectionReferenceLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoReferenceFloat);
                errorCorrectionMeasuringLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoMeasuredValue / 1000d);
                errorCorrectionMeasuringLower = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionLoMeasuredFloat);
                errorCorrectionUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiMeasuredValue / 1000d);
                errorCorrectionUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiMeasuredFloat);
                errorCorrectionReferenceUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiReferenceValue / 1000d);
                errorCorrectionReferenceUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiReferenceFloat);
                errorCorrectionMeasuringUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiMeasuredValue / 1000d);
                errorCorrectionMeasuringUpper = Convert.ToDecimal(lTransmitter.My330_G2.SensorCorrectionHiMeasuredFloat);
                // output device specific settings
                if (lTransmitter.My330_G2.OutputInverted == 0)
                    checkBoxInverseOutput.Checked = false;
                else
                    checkBoxInverseOutput.Checked = true;
                // Status 0 shows "0000", unchecks the password box and clears the shared
                // Module1.Password. Any other status shows a masked text instead of a stored
                // password.
                if (lTransmitter.My330_G2.UnLockStatus == 0)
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

                // Trim removes padding around the stored texts; the config date is shown without
                // trimming.
                TextTag.Text = lTransmitter.My330_G2.Tag.Trim();
                TextUserSign.Text = lTransmitter.My330_G2.ConfigUserSign.Trim();
                TextConfigDate.Text = lTransmitter.My330_G2.ConfigDate;
                textBoxDescriptor.Text = lTransmitter.My330_G2.Descriptor.Trim();
                textBoxMessage.Text = lTransmitter.My330_G2.Message.Trim();
                // sensor and transmitter identification settings
                ComboFilterLevel.SelectedIndex = lTransmitter.FilterLevel;
                // MainFilter replaces the FilterLevel index set just before. If it is outside the
                // combo box's items, the assignment throws, a "Check filter" message appears and
                // FilterLevel is used again.
                try
                {
                    ComboFilterLevel.SelectedIndex = Convert.ToInt16(lTransmitter.My330_G2.MainFilter);
                }
                catch (Exception)
                {
                    MessageBox.Show("Check filter");
                    ComboFilterLevel.SelectedIndex = lTransmitter.FilterLevel;
                }

                TextHourCounter.Text = lTransmitter.My330_G2.RuntimeCounter.ToString();
                TextVONumber.Text = lTransmitter.My330_G2.PONumber;
                TextProductId.Text = lTransmitter.My330_G2.ProductID;
                TextSoftwareVer.Text = lTransmitter.My330_G2.Firmware;
                TextSerialNumber.Text = lTransmitter.My330_G2.SNBatch;
                TextHardwareVersion.Text = lTransmitter.My330_G2.HWVersion;
                textConfigurationCounter.Text = lTransmitter.My330_G2.ConfigurationCounter.ToString();
                textBoxMaxLoopVoltage.Text = lTransmitter.My330_G2.MaxVoltageLoop.ToString();
                // The ambient and device temperatures are cast straight to decimal without
                // scaling, unlike the loop voltage below.
                MaxAmbientTemperature = (decimal)lTransmitter.My330_G2.AmbientTemperaturMax;
                MinAmbientTemperature = (decimal)lTransmitter.My330_G2.AmbientTemperaturMin;
                CurrentAmbientTemperature = (decimal)lTransmitter.My330_G2.DeviceTemperature;
                decimal lLoopvoltage = lTransmitter.My330_G2.LoopVoltage / 1000m;  // LoopVoltage stored in milivolts. Divide by 1000 to show in Volts.
                if (lLoopvoltage < 1.0m) lLoopvoltage = 0.0m;                     // Do not show anything if voltage could not be read out by the device.
				// The format "0.#" keeps at most one decimal, so 24560 mV shows as "24.6", and
				// anything under 1 V shows as "0".
				textBoxLoopVoltage.Text = lLoopvoltage.ToString("0.#");
                // handle the tabcontrol
                TabControl.SelectedIndex = 0;
                // hide the tabcontrol for maintenance
                if (!lTransmitter.TransmitterConnected)
                {
                    // When the connection flag is not set, the log and simulation tab is removed;
                    // the flag is then cleared on the passed object.
                    TabControl.TabPages.Remove(TabLogAndSimulation);
                }

                lTransmitter.TransmitterConnected = false;
                // Multidrop mode 0 checks fixed current mode, matching how the getter writes the
                // mode.
                if (lTransmitter.My330_G2.HartMultiDropMode == 0)
                    CheckBoxFixedCurrentMode.Checked = true;
                else
                    CheckBoxFixedCurrentMode.Checked = false;
                try
                {
                    TextBoxHART.Text = lTransmitter.My330_G2.HartBusAddress.ToString();
                }
                catch (Exception)
                {
                }

                textBoxHartLongTag.Text = lTransmitter.My330_G2.HartLongTag;
                textBoxHartAssemblyNumber.Text = lTransmitter.My330_G2.HartFinalAssemblyNumber.ToString();
                textBoxHartSerialNumber.Text = lTransmitter.My330_G2.HartSerialNumber.ToString();
                // The window title is the transmitter name, followed by " - " and FileName when
                // FileName is not empty.
                Text = lTransmitter.Name;
                if (FileName != "")
                    Text = Text + " - " + FileName;

                // FormTransmitter is assigned again so it still refers to this record when
                // UpdateTemperatureValues runs last.
                this.FormTransmitter = lTransmitter.My330_G2;
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// Empty override: this form updates no simulation current values.
        /// </summary>
        protected override void UpdateSimulationCurrentValues()
        {
        }

        /// <summary>
        /// Returns "Ohm" for 2, 3, 4 and 201 to 204, "%" for 83, and "mV" for 129 and 130. Every
        /// other number, including 205 to 208, gives an empty string.
        /// </summary>
        public string UpDateUnit(byte Sensor)
        {
            switch (Sensor)
            {
                case 2:
                case 3:
                case 4:
                    {
                        return "Ohm";
                    }

                case 83:
                    {
                        return "%";
                    }

                case 129:
                case 130:
                    {
                        return "mV";
                    }

                // Sensorklassen
                case 201:
                case 202:
                case 203:
                case 204:
                    {
                        return "Ohm";
                    }
            }

            return "";
        }
    }
}
