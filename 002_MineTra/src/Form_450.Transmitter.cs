/*
 * Maps a C/R450 transmitter's configuration between this edit form and a Transmitter_450 object,
 * in both directions. Reading Transmitter builds a new object from the form's controls and fields,
 * rewriting sensor type, HART unit codes and span for custom tables and for the sensor types 129
 * and 130. Assigning Transmitter does the reverse: it converts the stored span back into display
 * units and fills the controls. Both halves share form state: FormTransmitter, FormTabel,
 * FormSensor, the range and error-correction fields and the CVD coefficients. The getter uses
 * FormSensor and FormTabel, so a transmitter must have been assigned before it is read. UpDateUnit
 * gives the unit label for a sensor number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MineTra {
    public partial class Form_450 : MineTra.FormTransmitter {

        /// <summary>
        /// Each read builds a new Transmitter_450 from the current form state rather than returning
        /// a stored instance, so edits made between two reads show up in the second result.
        /// </summary>
        public override TransmitterBase Transmitter
        {
            // Device values are written twice: to the Transmitter_450 wrapper fields and to the
            // My330_G2 record. Values the device stores as whole numbers are scaled by 1000 before
            // conversion.
            get
            {
                // The object is built first so that a failed validation can still return a
                // transmitter.
                Transmitter_450 DTransmitter = new Transmitter_450("C/R450");
                // now we test, if the string is ok, if not return an empty transmitter
                if (!IsValidationOk) {
                    // An invalid form returns the freshly constructed transmitter with none of the
                    // form values copied in.
                    return (Transmitter_450)DTransmitter;
                }
                // CJC selection
                if ((RadioFixed.Checked)) {
                    ((Transmitter_450)DTransmitter).My330_G2.CJCSelectType = 3;
                    ((Transmitter_450)DTransmitter).My330_G2.CJCFixedValue = Convert.ToUInt32(fixedTemperature * 1000);
                }
                else if ((RadioExternal.Checked)) {
                    ((Transmitter_450)DTransmitter).My330_G2.CJCSelectType = 2;
                }
                else {
                    ((Transmitter_450)DTransmitter).My330_G2.CJCSelectType = 1;
                }
                ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat = (float)rangeLower;
                ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat = (float)rangeUpper;

                //common sensor names and parameters
                ((Transmitter_450)DTransmitter).ComboBoxTransmitterName = comboBoxSensors.Text;
                ((Transmitter_450)DTransmitter).My330_G2.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
                ((Transmitter_450)DTransmitter).ComboBoxTransmitterConnection = comboBoxConnection.Text;
                ((Transmitter_450)DTransmitter).My330_G2.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;

                // The sensor number comes from both the sensor and the connection combo indices.
                // SensorType is set to the same value so the later branches can test and rewrite
                // it.
                int conection = comboBoxConnection.SelectedIndex;
                ((Transmitter_450)DTransmitter).SensorNumber = FormSensor.SensorNumberFromCombobox_530(comboBoxSensors.SelectedIndex, conection);
                ((Transmitter_450)DTransmitter).My330_G2.SensorType = ((Transmitter_450)DTransmitter).SensorNumber;

                //HART - characters
                ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitClass = HartSensorClass;
                ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = HartSensorCode;
                ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitClass = HartRawSensorClass;
                ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitCode = HartRawSensorCode;

                //Custom Table - settings
                if ((CustomSwitch == 1)) {
                    ((Transmitter_450)DTransmitter).My330_G2.CustomTableSwitch = 1;
                    ((Transmitter_450)DTransmitter).My330_G2.MainCustomTabel = FormTabel;
                    ((Transmitter_450)DTransmitter).My330_G2.MyCompleteTabel.MyCustomTabel = FormTabel.MyCustomTabel;
                    ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode);
                    ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode);
                }
                else if ((((Transmitter_450)DTransmitter).My330_G2.SensorType == System.Convert.ToByte(130))) {
                    // we have to convert °C or Kelvin to mV, if this sensor type is selected and a custom table is not test
                    // test for °C, if the range high is greater as 100 it must be Kelvin
                    if ((((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat <= 100)) {
                        ((Transmitter_450)DTransmitter).My330_G2.SensorType = System.Convert.ToByte(129);
                        ((Transmitter_450)DTransmitter).SensorNumber = System.Convert.ToByte(129);
                        // sensor class
                        ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitClass = System.Convert.ToByte(83);
                        ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(36);
                        // hard coded for mV
                        ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitClass = System.Convert.ToByte(83);
                        ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitCode = System.Convert.ToByte(36);
                        // hard coded for mV
                        ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat = (float)((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat;
                        ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat = (float)((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat;
                    }
                    else {
                        ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat = ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat / 1000;
                        ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat = ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat / 1000;
                        ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitClass = System.Convert.ToByte(83);
                        ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(58);
                        // hard coded for V
                        ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitClass = System.Convert.ToByte(83);
                        ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitCode = System.Convert.ToByte(58);
                        // hard coded for V

                    }
                }

                // Built from SensorNumber after the 130 to 129 rewrite above, so it describes the
                // final sensor. The error-correction check further down reads Temperature from
                // this object, which is why it is assigned before that check.
                MineTra._330.Sensor My_comp_sensor = new MineTra._330.Sensor(((Transmitter_450)DTransmitter).SensorNumber, true);
                //if custom table -> choose correct HART table at equal user unit
                if ((((Transmitter_450)DTransmitter).My330_G2.SensorType > 200)) {
                    // Only table-based types 205 to 208 get special handling; other numbers above
                    // 200 keep the unit codes set earlier.
                    switch (((Transmitter_450)DTransmitter).My330_G2.SensorType) {
                        case 205:
                        case 206:
                        case 207:
                        case 208:
                            // The output unit code follows the user's temperature setting, as the
                            // cases below show: 32 for °C, 33 for °F, 35 for K. Any other setting
                            // falls back to 32, like °C.
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
                                case "°C":
                                    ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(32);
                                    break;
                                case "°F":
                                    ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(33);
                                    break;
                                case "K":
                                    ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(35);
                                    break;
                                default:
                                    ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitCode = System.Convert.ToByte(32);
                                    break;
                            }
                            ((Transmitter_450)DTransmitter).My330_G2.HartOutputUnitClass = System.Convert.ToByte(64);
                            ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitClass = System.Convert.ToByte(83);
                            ((Transmitter_450)DTransmitter).My330_G2.HartRawUnitCode = System.Convert.ToByte(36);
                            // KELVIN is the result
                            if (((Transmitter_450)DTransmitter).My330_G2.SensorType == 208) {
                                ((Transmitter_450)DTransmitter).My330_G2.SpanLoFloat = (float)rangeLower;
                                ((Transmitter_450)DTransmitter).My330_G2.SpanHiFloat = (float)rangeUpper;
                            }
                            // For 208 the span goes back to the raw form range, which replaces the
                            // Kelvin values written in the custom-table branch.
                            break;
                    }
                }

                ((Transmitter_450)DTransmitter).My330_G2.MyCompleteSensor = My_comp_sensor;

                // Values below 10 are clamped to 10, and the clamp is written back to the form
                // field. The device then receives 10 * 1000 = 10000.
                if (PtxResistance < 10) {
                    PtxResistance = (decimal)10;
                }
                ((Transmitter_450)DTransmitter).My330_G2.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(PtxResistance * 1000);

                //'Line RTD
                ((Transmitter_450)DTransmitter).My330_G2.PtXSwitch = System.Convert.ToByte(PTxSwitch);
                ((Transmitter_450)DTransmitter).My330_G2.RTD_2wireLoopResistance = Convert.ToUInt32(CableResistance * 1000);

                //Sensor Break
                if ((RadioDownScale.Checked == true)) {
                    ((Transmitter_450)DTransmitter).My330_G2.SensorBreakSwitch = System.Convert.ToByte(1);
                    ((Transmitter_450)DTransmitter).SensorBreak = Transmitter_450.ErrorIndication.DownScale;
                    ((Transmitter_450)DTransmitter).My330_G2.SensorBreakValue = Convert.ToUInt16(3.55 * 1000);
                }
                else {
                    ((Transmitter_450)DTransmitter).My330_G2.SensorBreakSwitch = System.Convert.ToByte(2);
                    ((Transmitter_450)DTransmitter).SensorBreak = Transmitter_450.ErrorIndication.UpScale;
                    ((Transmitter_450)DTransmitter).My330_G2.SensorBreakValue = Convert.ToUInt16(22 * 1000);
                }

                //Sensor short circuit
                if ((RadioDownScaleShort.Checked == true)) {
                    ((Transmitter_450)DTransmitter).My330_G2.SensorSCSwitch = System.Convert.ToByte(1);
                    ((Transmitter_450)DTransmitter).SensorShort = Transmitter_450.ErrorIndication.DownScale;
                    ((Transmitter_450)DTransmitter).My330_G2.SensorSCValue = Convert.ToUInt16(3.55 * 1000);
                }
                else {
                    ((Transmitter_450)DTransmitter).My330_G2.SensorSCSwitch = System.Convert.ToByte(2);
                    ((Transmitter_450)DTransmitter).SensorShort = Transmitter_450.ErrorIndication.UpScale;
                    ((Transmitter_450)DTransmitter).My330_G2.SensorSCValue = Convert.ToUInt16(22 * 1000);
                }

                //Error correction only if sensor type is a temperature sensor
                if ((((Transmitter_450)DTransmitter).My330_G2.MyCompleteSensor.Temperature == true)) {
                    // The checkbox only counts for temperature sensors. For any other sensor the
                    // switch is forced off, but the correction values below are still copied
                    // unchanged.
                    if ((CheckBoxErrorCorrection.Checked == true)) {
                        ((Transmitter_450)DTransmitter).ErrorCorrectionSwitch = true;
                        ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionSwitch = 1;
                    }
                    else {
                        ((Transmitter_450)DTransmitter).ErrorCorrectionSwitch = false;
                        ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionSwitch = 0;
                    }
                }
                else {
                    ((Transmitter_450)DTransmitter).ErrorCorrectionSwitch = false;
                    ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionSwitch = 0;
                }
                //Lower Error Correction Value
                ((Transmitter_450)DTransmitter).ErrorCorrectionLower = errorCorrectionLower;
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionLoMeasuredValue = (int)((double)errorCorrectionMeasuringLower * 1000);
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionLoMeasuredFloat = (float)errorCorrectionMeasuringLower;

                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionLoReferenceValue = (int)((double)errorCorrectionReferenceLower * 1000);
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionLoReferenceFloat = (float)errorCorrectionReferenceLower;

                //OutUpper Error Correction Value
                ((Transmitter_450)DTransmitter).ErrorCorrectionUpper = errorCorrectionUpper;
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionHiMeasuredValue = (int)((double)errorCorrectionMeasuringUpper * 1000);
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionHiMeasuredFloat = (float)errorCorrectionMeasuringUpper;

                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionHiReferenceValue = (int)((double)errorCorrectionReferenceUpper * 1000);
                ((Transmitter_450)DTransmitter).My330_G2.SensorCorrectionHiReferenceFloat = (float)errorCorrectionReferenceUpper;

                //Inverted Output
                if ((checkBoxInverseOutput.Checked == true)) {
                    ((Transmitter_450)DTransmitter).My330_G2.OutputInverted = System.Convert.ToByte(1);
                }
                else {
                    ((Transmitter_450)DTransmitter).My330_G2.OutputInverted = System.Convert.ToByte(0);
                }

                //Tag Userinput
                ((Transmitter_450)DTransmitter).My330_G2.Tag = TextTag.Text;
                ((Transmitter_450)DTransmitter).My330_G2.ConfigUserSign = TextUserSign.Text;
                ((Transmitter_450)DTransmitter).My330_G2.ConfigDate = TextConfigDate.Text;
                ((Transmitter_450)DTransmitter).My330_G2.Descriptor = textBoxDescriptor.Text;
                ((Transmitter_450)DTransmitter).My330_G2.Message = textBoxMessage.Text;

                //HART Sensitive values
                ((Transmitter_450)DTransmitter).My330_G2.HartLongTag = textBoxHartLongTag.Text;
                ((Transmitter_450)DTransmitter).My330_G2.HartFinalAssemblyNumber = Convert.ToUInt32(textBoxHartAssemblyNumber.Text);

                // filter parameters
                ((Transmitter_450)DTransmitter).FilterLevel = ComboFilterLevel.SelectedIndex;
                ((Transmitter_450)DTransmitter).My330_G2.MainFilter = (byte)ComboFilterLevel.SelectedIndex;

                // runtime counter                
                try {
                    ((Transmitter_450)DTransmitter).Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    ((Transmitter_450)DTransmitter).My330_G2.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception e) {
                    // A text that does not parse leaves the runtime counter at its default. Only
                    // an empty box is reset to "0" on the form; any other bad text stays as typed.
                    if ((TextHourCounter.Text == string.Empty)) {
                        TextHourCounter.Text = "0";
                    }
                }

                // configuration counter 
                try {
                    ((Transmitter_450)DTransmitter).My330_G2.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception ex) {
                    // Same rule as the runtime counter: a failed parse keeps the default, and only
                    // an empty box is reset to "0".
                    if ((textConfigurationCounter.Text == string.Empty)) {
                        textConfigurationCounter.Text = "0";
                    }
                }

                ((Transmitter_450)DTransmitter).VoNumber = TextVONumber.Text;
                ((Transmitter_450)DTransmitter).My330_G2.PONumber = TextVONumber.Text;

                ((Transmitter_450)DTransmitter).ProductId = TextProductId.Text;
                ((Transmitter_450)DTransmitter).My330_G2.ProductID = TextProductId.Text;
                if ((((Transmitter_450)DTransmitter).ProductId != string.Empty)) {
                    ((Transmitter_450)DTransmitter).TransmitterConnected = true;
                }

                ((Transmitter_450)DTransmitter).SoftwareVer = TextSoftwareVer.Text;
                ((Transmitter_450)DTransmitter).My330_G2.Firmware = TextSoftwareVer.Text;

                ((Transmitter_450)DTransmitter).SerialNumber = TextSerialNumber.Text;
                ((Transmitter_450)DTransmitter).My330_G2.SNBatch = TextSerialNumber.Text;

                ((Transmitter_450)DTransmitter).HW = TextHardwareVersion.Text;
                ((Transmitter_450)DTransmitter).My330_G2.HWVersion = TextHardwareVersion.Text;

                ((Transmitter_450)DTransmitter).TypeOfTransmitter = DTransmitter.Name;

                // password
                ((Transmitter_450)DTransmitter).My330_G2.Password = textBoxPassword.Text;
                ((Transmitter_450)DTransmitter).My330_G2.UnLockStatus = FormTransmitter.UnLockStatus;

                // Calibration_dusen_HART
                ((Transmitter_450)DTransmitter).My330_G2.CVD_R0 = CVD_R0;
                ((Transmitter_450)DTransmitter).My330_G2.CVD_A = CVD_A;
                ((Transmitter_450)DTransmitter).My330_G2.CVD_B = CVD_B;
                ((Transmitter_450)DTransmitter).My330_G2.CVD_C = CVD_C;

                // Fixed-current mode is stored as multidrop mode 0 with the address typed in the
                // HART box, which must parse as a byte (0 to 255). Otherwise the mode is 1 and the
                // address is 0.
                if ((CheckBoxFixedCurrentMode.Checked)) {
                    ((Transmitter_450)DTransmitter).My330_G2.HartMultiDropMode = 0;
                    ((Transmitter_450)DTransmitter).My330_G2.HartBusAddress = Convert.ToByte(TextBoxHART.Text);
                } else {
                    ((Transmitter_450)DTransmitter).My330_G2.HartMultiDropMode = 1;
                    ((Transmitter_450)DTransmitter).My330_G2.HartBusAddress = 0;
                }
                ((Transmitter_450)DTransmitter).My330_G2.HartLongTag = textBoxHartLongTag.Text;

                ((Transmitter_450)DTransmitter).My330_G2.MainCustomTabel = FormTransmitter.MainCustomTabel;
                ((Transmitter_450)DTransmitter).My330_G2.MyCompleteTabel = FormTransmitter.MyCompleteTabel;

                // error switch
                ((Transmitter_450)DTransmitter).My330_G2.TransmitterErrorSwitch = FormTransmitter.TransmitterErrorSwitch;

                ((Transmitter_450)DTransmitter).TransmitterConnected = false;
                // reset the flag if the transmitter has been analysed is finished!
                Module1.ReadHistory = false;
                // The values set just above are the last ones written, so they win over anything
                // earlier in this getter, for example the connected flag and the custom table.
                return (Transmitter_450)DTransmitter;
            }
            // The incoming value must be a Transmitter_450, or the cast fails. Form fields are set
            // before controls that depend on them, and UpdateTemperatureValues runs last so it
            // sees everything written above.
            set {
                // The cast gives typed access to My330_G2 and to the wrapper fields used
                // throughout this setter.
                Transmitter_450 value_transmitter = (Transmitter_450)value;
                // FormTransmitter, FormTabel and FormSensor are the shared state the getter reads
                // later, so they are set before anything else.
                FormTransmitter = value_transmitter.My330_G2;
                // The table object is taken from the record and then linked back as its complete
                // table, so both references point to the same table.
                FormTabel = value_transmitter.My330_G2.MainCustomTabel;
                value_transmitter.My330_G2.MyCompleteTabel = FormTabel;
                // FormSensor later supplies SensorNumberFromCombobox_530 to the getter, so it must
                // match the loaded transmitter.
                FormSensor = value_transmitter.My330_G2.MyCompleteSensor;

                //CJC – settings / correction
                switch (value_transmitter.My330_G2.CJCSelectType) {
                    // CJC type 1 is the internal reference, 2 the external one, and 3 a fixed
                    // value. The getter writes the same mapping back.
                    case 1:
                        // The radios are set explicitly in every case so that no earlier choice
                        // stays checked.
                        RadioInternal.Checked = true;
                        // Clears the external choice left over from a previously loaded
                        // transmitter.
                        RadioExternal.Checked = false;
                        // Clears the fixed choice left over from a previously loaded transmitter.
                        RadioFixed.Checked = false;
                        // Internal needs no extra value.
                        break;
                    // External reference selected.
                    case 2:
                        // Clears the internal choice.
                        RadioInternal.Checked = false;
                        // Marks the external reference as chosen.
                        RadioExternal.Checked = true;
                        // Clears the fixed choice.
                        RadioFixed.Checked = false;
                        // External needs no extra value.
                        break;
                    // Fixed reference: the stored value also has to be brought back into the form.
                    case 3:
                        // Clears the internal choice.
                        RadioInternal.Checked = false;
                        // Clears the external choice.
                        RadioExternal.Checked = false;
                        // Marks the fixed reference as chosen.
                        RadioFixed.Checked = true;
                        // The device stores thousandths, so 23500 becomes 23.5. This is the
                        // inverse of the getter's * 1000.
                        fixedTemperature = (decimal)value_transmitter.My330_G2.CJCFixedValue / 1000;
                        // Fixed value restored.
                        break;
                    // An unknown type falls back to internal.
                    default:
                        // Only the internal radio is set here; the other two radios are not
                        // touched.
                        RadioInternal.Checked = true;
                        // Unknown CJC type handled.
                        break;
                }

                //Custom Table - settings
                rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                // The raw span is the starting point. The branches below convert or replace it
                // depending on the sensor type and on the custom-table switch.
                rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                // With a custom table the stored span is in Kelvin, because the getter converted
                // it with ConvertHartOutputSpannToKelvin. It is converted back for display.
                if ((value_transmitter.My330_G2.CustomTableSwitch == 1)) {
                    // Restores the form's custom flag, which the getter tests to decide whether
                    // the span goes back to Kelvin.
                    CustomSwitch = 1;
                    // Defaults to 32 (°C) when the temperature setting matches none of the cases
                    // below.
                    byte target_unit = System.Convert.ToByte(32);
                    // These sensor numbers share one rule: the Kelvin span is converted to the
                    // user's temperature unit.
                    switch (value_transmitter.My330_G2.MyCompleteSensor.SensorNumber) {
                        // Sensor 2.
                        case 2:
                        // Sensor 3.
                        case 3:
                        // Sensor 4.
                        case 4:
                        // Sensor 83.
                        case 83:
                        // Sensor 202.
                        case 202:
                        // Sensor 203.
                        case 203:
                        // Sensor 204.
                        case 204:
                        // Sensor 208.
                        case 208:
                            // Same setting-to-code mapping as in the getter: °C to 32, °F to 33, K
                            // to 35.
                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
                                // Celsius.
                                case "°C":
                                    // Code 32 is the value the getter uses for °C.
                                    target_unit = System.Convert.ToByte(32);
                                    // Celsius chosen.
                                    break;
                                // Fahrenheit.
                                case "°F":
                                    // Code 33 is the value the getter uses for °F.
                                    target_unit = System.Convert.ToByte(33);
                                    // Fahrenheit chosen.
                                    break;
                                // Kelvin.
                                case "K":
                                    // Code 35 is the value the getter uses for K.
                                    target_unit = System.Convert.ToByte(35);
                                    // Kelvin chosen.
                                    break;
                            }
                            // The span is converted only when the stored output unit is one of the
                            // three temperature codes. With any other code the raw span stays as
                            // loaded.
                            if ((value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(32) | value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(33) | value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(35))) {
                                // The span is converted from Kelvin into the target unit through
                                // float, then held as decimal.
                                rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, target_unit);
                                // Decimal.Round uses banker's rounding: 12.345 gives 12.34 and
                                // 12.355 gives 12.36.
                                rangeLower = Decimal.Round(rangeLower, 2);

                                // Same conversion for the upper end of the span.
                                rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, target_unit);
                                // Rounded to two places like the lower value.
                                rangeUpper = Decimal.Round(rangeUpper, 2);
                            }
                            // End of the temperature-sensor custom-table case.
                            break;
                        // Sensors 129 and 130, labelled "mV" by UpDateUnit, follow the same
                        // conversion rule as above.
                        case 129:
                        // Sensor 130.
                        case 130:
                            // measured values from transmitter are in mV
                            // we need eventually convert from mV to a user unit
                            // and it must be displayed
                            // if it is in °C or F or K

                            switch (MineTra.Properties.Settings.Default.CurrentTemperatureUnit) {
                                // Celsius.
                                case "°C":
                                    // Code 32 for °C.
                                    target_unit = System.Convert.ToByte(32);
                                    // Celsius chosen.
                                    break;
                                // Fahrenheit.
                                case "°F":
                                    // Code 33 for °F.
                                    target_unit = System.Convert.ToByte(33);
                                    // Fahrenheit chosen.
                                    break;
                                // Kelvin.
                                case "K":
                                    // Code 35 for K.
                                    target_unit = System.Convert.ToByte(35);
                                    // Kelvin chosen.
                                    break;
                            }
                            // As above, the span is converted only when the stored output unit is
                            // a temperature code.
                            if ((value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(32) | value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(33) | value_transmitter.My330_G2.HartOutputUnitCode == System.Convert.ToByte(35))) {
                                // Converts the lower end of the Kelvin span to the display unit.
                                rangeLower = (decimal)ConvertKelvinToOutputSpann((float)rangeLower, target_unit);
                                // Rounds the lower value to two decimals.
                                rangeLower = Decimal.Round(rangeLower, 2);

                                // Converts the upper end of the Kelvin span to the display unit.
                                rangeUpper = (decimal)ConvertKelvinToOutputSpann((float)rangeUpper, target_unit);
                                // Rounds the upper value to two decimals.
                                rangeUpper = Decimal.Round(rangeUpper, 2);
                            }
                            // End of the mV-sensor custom-table case.
                            break;
                    }
                }
                else {
                    // Without a custom table, sensors 129 and 130 need their span rescaled or
                    // their type swapped, mirroring the getter.
                    if ((value_transmitter.My330_G2.MyCompleteSensor.SensorNumber == System.Convert.ToByte(129))) {
                        // An upper span above 100 makes the 129 record behave as sensor 130, the
                        // reverse of the getter turning 130 into 129 when the upper span is 100 or
                        // less.
                        if ((rangeUpper > 100)) {
                            // The record's sensor type and the sensor object are both moved to 130
                            // so they agree.
                            value_transmitter.My330_G2.SensorType = System.Convert.ToByte(130);
                            // The sensor number is changed too, so later lookups use 130.
                            value_transmitter.My330_G2.MyCompleteSensor.SensorNumber = System.Convert.ToByte(130);
                            // A new sensor object is built for 130 so that its Temperature,
                            // connection and combo lookups below match the new number.
                            MineTra._330.Sensor my_sensor = new MineTra._330.Sensor(value_transmitter.My330_G2.MyCompleteSensor.SensorNumber, true);
                            // Replaces the 129 sensor object on the record.
                            value_transmitter.My330_G2.MyCompleteSensor = my_sensor;
                            //re-incarnation of a generic KELVIN sensor
                            rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                            // Here the span is taken as stored, with no * 1000 scaling.
                            rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                        }
                        else {
                            // A 129 span is used as stored.
                            rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                            // Upper value of a 129 span, as stored.
                            rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                        }
                    }
                    else if ((value_transmitter.My330_G2.MyCompleteSensor.SensorNumber == System.Convert.ToByte(130))) {
                        // The getter divided a 130 span by 1000, so it is scaled back here: a
                        // stored 0.5 shows as 500.
                        rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat * 1000;
                        // Same scaling for the upper value.
                        rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat * 1000;
                    }
                    else {
                        // All other sensor types use the stored span unchanged.
                        rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                        // Upper value for all other sensor types, unchanged.
                        rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                    }
                }


                // Sensor numbers above 200 are table-based. The temperature flag comes from the
                // table, and combo box errors are ignored only on this path.
                if ((value_transmitter.My330_G2.MyCompleteSensor.SensorNumber > 200)) {
                    //range values are already here!
                    Temperature = false;
                    // The flag is reset to false just above, so a table without IsTemperature
                    // shows as a non-temperature sensor.
                    if ((value_transmitter.My330_G2.MyCompleteTabel.IsTemperature == true)) {
                        // The table marks itself as temperature.
                        Temperature = true;
                    }
                    // Types 205 to 207 and 208 override the span that was worked out above.
                    switch (value_transmitter.My330_G2.MyCompleteSensor.SensorNumber) {
                        // Sensor 205.
                        case 205:
                        // Sensor 206.
                        case 206:
                        // Sensor 207.
                        case 207:
                            // For 205 to 207 the raw stored span replaces any custom-table
                            // conversion done above.
                            rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                            // Upper value of the raw span for 205 to 207.
                            rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                            // Span set for 205 to 207.
                            break;
                        // Sensor 208 is always treated as a temperature table.
                        case 208:
                            // Forces the temperature flag whatever the table says.
                            Temperature = true;
                            // The shared table is marked as temperature as well, so later reads
                            // see it.
                            FormTabel.IsTemperature = true;
                            // The displayed range is converted to Kelvin and written back into the
                            // transmitter's span. The form fields then take the Kelvin values.
                            value_transmitter.My330_G2.SpanLoFloat = ConvertHartOutputSpannToKelvin((float)rangeLower, value_transmitter.My330_G2.HartOutputUnitCode);
                            // Same conversion for the upper value.
                            value_transmitter.My330_G2.SpanHiFloat = ConvertHartOutputSpannToKelvin((float)rangeUpper, value_transmitter.My330_G2.HartOutputUnitCode);
                            // The form's lower range takes the Kelvin value.
                            rangeLower = (decimal)value_transmitter.My330_G2.SpanLoFloat;
                            // The form's upper range takes the Kelvin value.
                            rangeUpper = (decimal)value_transmitter.My330_G2.SpanHiFloat;
                            // Span set for 208.
                            break;
                    }
                    // An exception from these combo assignments is caught and dropped. The
                    // controls keep whatever state they had reached.
                    try {
                        // The connection name is set as text first; the index set next also
                        // selects the matching item.
                        comboBoxConnection.Text = value_transmitter.My330_G2.MyCompleteSensor.ConnectionName;
                        // The connection combo index comes from the sensor's own Connection value.
                        comboBoxConnection.SelectedIndex = value_transmitter.My330_G2.MyCompleteSensor.IndexNumberToConnectionCombobox(value_transmitter.My330_G2.MyCompleteSensor.Connection);
                        // The sensor combo index comes from the sensor number.
                        comboBoxSensors.SelectedIndex = value_transmitter.My330_G2.MyCompleteSensor.IndexNumberToSensorCombobox_530(value_transmitter.My330_G2.MyCompleteSensor.SensorNumber);
                    }
                    catch (Exception e) {
                    }
                }
                else {
                    // For built-in sensors the temperature flag comes straight from the sensor
                    // object, and combo errors are not caught.
                    Temperature = value_transmitter.My330_G2.MyCompleteSensor.Temperature;
                    // Shows the sensor's connection name as the combo text.
                    comboBoxConnection.Text = value_transmitter.My330_G2.MyCompleteSensor.ConnectionName;
                    // Selects the connection matching the sensor's Connection value.
                    comboBoxConnection.SelectedIndex = value_transmitter.My330_G2.MyCompleteSensor.IndexNumberToConnectionCombobox(value_transmitter.My330_G2.MyCompleteSensor.Connection);
                    // Selects the sensor matching the sensor number.
                    comboBoxSensors.SelectedIndex = value_transmitter.My330_G2.MyCompleteSensor.IndexNumberToSensorCombobox_530(value_transmitter.My330_G2.MyCompleteSensor.SensorNumber);
                }
                // Thousandths to ohms: 100000 shows as "100".
                textBoxResistance.Text = ((decimal)value_transmitter.My330_G2.PtXResistanceZeroDegreeCelsius / 1000).ToString();

                // Cable resistance is also stored in thousandths: 2500 shows as "2.5".
                textBoxCableResistance.Text = ((decimal)value_transmitter.My330_G2.RTD_2wireLoopResistance / 1000).ToString();

                //Dusen - Parameters
                CVD_R0 = value_transmitter.My330_G2.CVD_R0;
                // Each coefficient is kept in its form field for the getter and also shown in its
                // text box.
                textBox_Dusen_R0.Text = CVD_R0.ToString();
                // Coefficient A.
                CVD_A = value_transmitter.My330_G2.CVD_A;
                // Shows A.
                textBox_Dusen_A.Text = CVD_A.ToString();
                // Coefficient B.
                CVD_B = value_transmitter.My330_G2.CVD_B;
                // Shows B.
                textBox_Dusen_B.Text = CVD_B.ToString();
                // Coefficient C.
                CVD_C = value_transmitter.My330_G2.CVD_C;
                // Shows C.
                textBox_Dusen_C.Text = CVD_C.ToString();

                //Select Break
                RadioDownScale.Enabled = true;
                // Both radios are enabled before one is checked.
                RadioUpScale.Enabled = true;
                // Only 1 selects down-scale. 0, 2 and any other value select up-scale. The getter
                // writes 1 or 2.
                switch (value_transmitter.My330_G2.SensorBreakSwitch) {
                    // Switch value 0.
                    case 0:
                        // 0 shows as up-scale.
                        RadioUpScale.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScale.Checked = false;
                        // Done for 0.
                        break;
                    // Switch value 1.
                    case 1:
                        // 1 is the only value shown as down-scale.
                        RadioDownScale.Checked = true;
                        // Unchecks up-scale.
                        RadioUpScale.Checked = false;
                        // Done for 1.
                        break;
                    // Switch value 2.
                    case 2:
                        // 2 is the up-scale value the getter writes.
                        RadioUpScale.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScale.Checked = false;
                        // Done for 2.
                        break;
                    // Any other value.
                    default:
                        // Unknown values fall back to up-scale.
                        RadioUpScale.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScale.Checked = false;
                        // Done for unknown values.
                        break;
                }

                //Select Short
                RadioDownScaleShort.Enabled = true;
                // Short-circuit handling uses the same switch mapping as sensor break.
                RadioUpScaleShort.Enabled = true;
                // As with break: only 1 is down-scale.
                switch (value_transmitter.My330_G2.SensorSCSwitch) {
                    // Switch value 0.
                    case 0:
                        // 0 shows as up-scale.
                        RadioUpScaleShort.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScaleShort.Checked = false;
                        // Done for 0.
                        break;
                    // Switch value 1.
                    case 1:
                        // Down-scale.
                        RadioDownScaleShort.Checked = true;
                        // Unchecks up-scale.
                        RadioUpScaleShort.Checked = false;
                        // Done for 1.
                        break;
                    // Switch value 2.
                    case 2:
                        // Up-scale.
                        RadioUpScaleShort.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScaleShort.Checked = false;
                        // Done for 2.
                        break;
                    // Any other value.
                    default:
                        // Unknown values fall back to up-scale.
                        RadioUpScaleShort.Checked = true;
                        // Unchecks down-scale.
                        RadioDownScaleShort.Checked = false;
                        // Done for unknown values.
                        break;
                }

                //Error Correction - Settings
                if ((value_transmitter.My330_G2.SensorCorrectionSwitch != 0)) {
                    // Any non-zero switch checks the sensor-correction radio first.
                    RadioButtonSensorErrorCorrection.Checked = true;
                    // Value 2 also checks the system-correction radio.
                    if ((value_transmitter.My330_G2.SensorCorrectionSwitch == 2)) {
                        // Set after the sensor radio, so for value 2 this choice comes last.
                        RadioButtonSystemErrorCorrection.Checked = true;
                    }
                    // The getter writes only 0 or 1 from this checkbox.
                    CheckBoxErrorCorrection.Checked = true;
                    // The four reference and measured boxes are enabled together with the
                    // checkbox.
                    TextBoxReferenceLow.Enabled = true;
                    // Reference high box enabled.
                    TextBoxReferenceHigh.Enabled = true;
                    // Measured low box enabled.
                    TextBoxMeasuredLow.Enabled = true;
                    // Measured high box enabled.
                    TextBoxMeasuredHigh.Enabled = true;
                }
                else {
                    // A switch of 0 unchecks the box and disables all four value boxes.
                    CheckBoxErrorCorrection.Checked = false;
                    // Reference low box disabled.
                    TextBoxReferenceLow.Enabled = false;
                    // Reference high box disabled.
                    TextBoxReferenceHigh.Enabled = false;
                    // Measured low box disabled.
                    TextBoxMeasuredLow.Enabled = false;
                    // Measured high box disabled.
                    TextBoxMeasuredHigh.Enabled = false;
                }
                //Lower
                errorCorrectionLower = (decimal)value_transmitter.My330_G2.SensorCorrectionLoMeasuredFloat;

                // The reference values come from their own floats; the integer copies the getter
                // writes are not read back.
                errorCorrectionReferenceLower = (decimal)value_transmitter.My330_G2.SensorCorrectionLoReferenceFloat;

                // Holds the same value as errorCorrectionLower just above.
                errorCorrectionMeasuringLower = (decimal)value_transmitter.My330_G2.SensorCorrectionLoMeasuredFloat;

                //Upper
                errorCorrectionUpper = (decimal)value_transmitter.My330_G2.SensorCorrectionHiMeasuredFloat;

                // Upper reference value, from its float.
                errorCorrectionReferenceUpper = (decimal)value_transmitter.My330_G2.SensorCorrectionHiReferenceFloat;

                // Holds the same value as errorCorrectionUpper just above.
                errorCorrectionMeasuringUpper = (decimal)value_transmitter.My330_G2.SensorCorrectionHiMeasuredFloat;


                //Inverted Output
                if ((value_transmitter.My330_G2.OutputInverted == 0)) {
                    // 0 means not inverted; any other value checks the box.
                    checkBoxInverseOutput.Checked = false;
                }
                else {
                    // Any non-zero value counts as inverted.
                    checkBoxInverseOutput.Checked = true;
                }

                //Password Userinput
                if ((value_transmitter.My330_G2.UnLockStatus == 0)) {
                    // Unlock status 0 shows "0000", unchecks the box and clears the stored
                    // password in Module1.
                    textBoxPassword.Text = "0000";
                    // Unchecks the password box.
                    checkBoxPassword.Checked = false;
                    // The shared password is emptied.
                    Module1.Password = string.Empty;
                }
                else {
                    // Any other status shows a mask and does not load the real password into the
                    // box.
                    textBoxPassword.Text = "********";
                    // Checks the password box.
                    checkBoxPassword.Checked = true;
                }

                // Stored text fields are trimmed of surrounding blanks for display. The
                // configuration date is shown as stored.
                TextTag.Text = value_transmitter.My330_G2.Tag.Trim();
                // User sign, trimmed.
                TextUserSign.Text = value_transmitter.My330_G2.ConfigUserSign.Trim();
                // The date is the one text field that is not trimmed.
                TextConfigDate.Text = value_transmitter.My330_G2.ConfigDate;
                // Descriptor, trimmed.
                textBoxDescriptor.Text = value_transmitter.My330_G2.Descriptor.Trim();
                // Message, trimmed.
                textBoxMessage.Text = value_transmitter.My330_G2.Message.Trim();


                // The wrapper's filter level is selected first, then replaced by the device's
                // MainFilter when that index exists.
                ComboFilterLevel.SelectedIndex = value_transmitter.FilterLevel;
                // An index outside the combo's items throws; the catch below handles it.
                try {
                    // The device's own filter value is preferred.
                    ComboFilterLevel.SelectedIndex = value_transmitter.My330_G2.MainFilter;
                }
                catch (Exception ex) {
                    // Shown when MainFilter is not a valid combo index; the form then keeps the
                    // wrapper's level.
                    MessageBox.Show("Check filter");
                    // Falls back to the wrapper's filter level.
                    ComboFilterLevel.SelectedIndex = value_transmitter.FilterLevel;
                }


                // Shows the runtime counter as a number.
                TextHourCounter.Text = value_transmitter.My330_G2.RuntimeCounter.ToString();

                // PONumber fills the box that the getter reads into both VoNumber and PONumber.
                TextVONumber.Text = value_transmitter.My330_G2.PONumber;
                // Product ID.
                TextProductId.Text = value_transmitter.My330_G2.ProductID;
                // Firmware version.
                TextSoftwareVer.Text = value_transmitter.My330_G2.Firmware;
                // Serial or batch number.
                TextSerialNumber.Text = value_transmitter.My330_G2.SNBatch;
                // Hardware version.
                TextHardwareVersion.Text = value_transmitter.My330_G2.HWVersion;
                // Configuration counter as a number.
                textConfigurationCounter.Text = value_transmitter.My330_G2.ConfigurationCounter.ToString();
                // Maximum loop voltage.
                textBoxMaxLoopVoltage.Text = value_transmitter.My330_G2.MaxVoltageLoop.ToString();

                // The ambient readings are copied into decimal form fields.
                MaxAmbientTemperature = (decimal)value_transmitter.My330_G2.AmbientTemperaturMax;
                // Minimum ambient temperature.
                MinAmbientTemperature = (decimal)value_transmitter.My330_G2.AmbientTemperaturMin;
                // Current device temperature.
                CurrentAmbientTemperature = (decimal)value_transmitter.My330_G2.DeviceTemperature;
                // Holds the loop voltage in display units.
                decimal varLoopVoltage;
                // Stored in thousandths: 12300 becomes 12.3.
                varLoopVoltage = (decimal)value_transmitter.My330_G2.LoopVoltage / 1000;
                // Anything under 1 shows as 0, for example a stored 500.
                if ((varLoopVoltage < 1)) {
                    // Low readings show as zero.
                    varLoopVoltage = 0;
                }
                // One decimal place at most: 12.3 shows "12.3" and 0 shows "0".
                textBoxLoopVoltage.Text = varLoopVoltage.ToString("0.#");

                // TabController
                TabControl.SelectedIndex = 0;
                // remove old log/sim elements from tab, if no transmitter is connected
                if ((!value_transmitter.TransmitterConnected)) {
                    // The log and simulation tab is only kept for a connected transmitter.
                    TabControl.TabPages.Remove(TabLogAndSimulation);
                }

                // The connected flag is cleared after the tab decision, so it only affects this
                // one load.
                value_transmitter.TransmitterConnected = false;

                // Multidrop mode 0 checks the fixed-current box, the inverse of the getter's
                // mapping.
                if ((value_transmitter.My330_G2.HartMultiDropMode == 0))
                    CheckBoxFixedCurrentMode.Checked = true;
                else
                    CheckBoxFixedCurrentMode.Checked = false;

                // An exception while showing the address is caught and dropped.
                try {
                    // Shows the HART bus address.
                    TextBoxHART.Text = value_transmitter.My330_G2.HartBusAddress.ToString();
                }
                catch (Exception e) {
                }

                // HART long tag.
                textBoxHartLongTag.Text = value_transmitter.My330_G2.HartLongTag;
                // HART final assembly number.
                textBoxHartAssemblyNumber.Text = value_transmitter.My330_G2.HartFinalAssemblyNumber.ToString();
                // The HART serial number is only displayed; the getter does not read it back.
                textBoxHartSerialNumber.Text = value_transmitter.My330_G2.HartSerialNumber.ToString();

                //set title caption
                Text = value_transmitter.Name;
                // A non-empty file name is appended to the title after " - ".
                if ((FileName != string.Empty)) {
                    // Appends the file name to the title.
                    this.Text = this.Text + " - " + FileName;
                }

                // Set again at the end so UpdateTemperatureValues works from the record as
                // modified above, including any 129 to 130 or 208 span changes.
                FormTransmitter = value_transmitter.My330_G2;
                // Runs last so it sees all the fields set above.
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// This override is empty.
        /// </summary>
        override protected void UpdateSimulationCurrentValues()
        {
        }
        #region "Sonstiges"
        /// <summary>
        /// Returns the unit label for a sensor number. Numbers not listed, such as 205 to 208, give
        /// an empty string.
        /// </summary>
        public string UpDateUnit(byte Sensor)
        {
            // Empty result for unlisted sensors.
            string result = "";
            // Maps sensor numbers to labels.
            switch (Sensor) {
                // Sensor 2.
                case 2:
                // Sensor 3.
                case 3:
                // Sensor 4.
                case 4:
                    // Sensors 2 to 4 measure resistance.
                    result = "Ohm";
                    // Done for resistance sensors.
                    break;
                // Sensor 83.
                case 83:
                    // Sensor 83 is a percentage.
                    result = "%";
                    // Done for 83.
                    break;
                // Sensor 129.
                case 129:
                // Sensor 130.
                case 130:
                    // Both 129 and 130 are labelled mV, even though the getter stores a 130 span
                    // divided by 1000 with the V code.
                    result = "mV";
                    // Done for 129 and 130.
                    break;
                // Sensor 201.
                case 201:
                // Sensor 202.
                case 202:
                // Sensor 203.
                case 203:
                // Sensor 204.
                case 204:
                    // Table types 201 to 204 are also labelled Ohm.
                    result = "Ohm";
                    // Done for 201 to 204.
                    break;
            }
            // Empty string when no case matched.
            return result;
        }
        #endregion
    }
}
