using System;
using System.ComponentModel;
using System.Windows.Forms;
using MineTra._330;
using MineTra.Properties;
using MineTra.Services;
using CommonServiceLocator;
using Microsoft.VisualBasic.CompilerServices;
using MineTra.My.Resources;
using Environment = System.Environment;

namespace MineTra
{
    public partial class Form_1601 : FormTransmitter
    {
        public override TransmitterBase Transmitter
        {
            get
            {
                var transmitter1601 = new Transmitter_1601(Module1.transmitterName);
                transmitter1601.My330.Private_label_distribute_code =
                    FormTransmitter.Private_label_distribute_code;
                if (!IsValidationOk)
                {
                    return transmitter1601;
                }

                // CJC

                if (RadioFixed.Checked)
                {
                    transmitter1601.My330.CJCSelectType = 3;
                    transmitter1601.My330.CJCFixedValue =
                        Convert.ToUInt32(fixedTemperature * new decimal(1000));
                }
                else if (RadioExternal.Checked)
                {
                    transmitter1601.My330.CJCSelectType = 2;
                }
                else
                {
                    transmitter1601.My330.CJCSelectType = 1;
                }

                #region Range

                transmitter1601.RangeLower = (int) rangeLower;
                transmitter1601.My330.SpanLo = (int) (rangeLower * new decimal(1000));

                transmitter1601.RangeUpper = (int) rangeUpper;
                transmitter1601.My330.SpanHi = (int) (rangeUpper * new decimal(1000));

                #endregion

                #region SensorFeatures

                transmitter1601.ComboBoxTransmitterName = comboBoxSensors.Text;
                transmitter1601.My330.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;

                transmitter1601.ComboBoxTransmitterConnection = comboBoxConnection.Text;
                transmitter1601.My330.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;

                int number = comboBoxConnection.SelectedIndex;
                transmitter1601.SensorNumber =
                    FormSensor.SensorNumberFromCombobox_330(comboBoxSensors.SelectedIndex, number, false);
                transmitter1601.My330.SensorType = transmitter1601.SensorNumber;
                if (transmitter1601.My330.SensorType == 130 && transmitter1601.My330.SpanHi <= 100000)
                {
                    transmitter1601.My330.SensorType = 129;
                    transmitter1601.SensorNumber = 129;
                }

                var _330CustomTable = new CustomTabel();
                var sensor = new _330.Sensor(transmitter1601.SensorNumber);
                if (transmitter1601.My330.SensorType > 200)
                {
                    _330CustomTable = FormTransmitter.MyCompleteTabel;
                    sensor.MaxUpper = _330CustomTable.MaxUpper;
                    sensor.MaxLower = _330CustomTable.MaxLower;
                    sensor.Temperature = _330CustomTable.IsTemperature;
                    sensor.Spann = _330CustomTable.MinSpann;

                    Temperature = _330CustomTable.IsTemperature;
                    if (!Temperature)
                    {
                        transmitter1601.My330.Unit = (byte) FormTransmitter.MyCompleteTabel.UnitNumber;
                    }
                }

                transmitter1601.My330.MyCompleteSensor = sensor;

                transmitter1601.My330.PtXResistanceZeroDegreeCelsius = PtxResistance;
                transmitter1601.My330.RTD_2wireLoopResistance =
                    Convert.ToUInt32(CableResistance * new decimal(1000));
                transmitter1601.My330.SensorBreakSwitch = 1;

                if (RadioDownScale.Checked)
                {
                    transmitter1601.SensorBreak = Transmitter_1601.ErrorIndication.DownScale;
                    transmitter1601.My330.SensorBreakValue = 3550;
                }
                else
                {
                    transmitter1601.SensorBreak = Transmitter_1601.ErrorIndication.UpScale;
                    transmitter1601.My330.SensorBreakValue = 22000;
                }

                if (checkBoxSensorShort.Checked)
                {
                    transmitter1601.My330.SensorSCSwitch = 1;
                    if (RadioDownScaleShort.Checked)
                    {
                        transmitter1601.SensorShort = Transmitter_1601.ErrorIndication.DownScale;
                        transmitter1601.My330.SensorSCValue = 3550;
                    }
                    else
                    {
                        transmitter1601.SensorShort = Transmitter_1601.ErrorIndication.UpScale;
                        transmitter1601.My330.SensorSCValue = 22000;
                    }
                }
                else
                {
                    transmitter1601.My330.SensorSCSwitch = 0;
                    if (RadioDownScaleShort.Checked)
                    {
                        transmitter1601.My330.SensorSCValue = 3550;
                    }
                    else
                    {
                        transmitter1601.My330.SensorSCValue = 22000;
                    }
                }

                if (transmitter1601.My330.MyCompleteSensor.Temperature)
                {
                    if (CheckBoxErrorCorrection.Checked)
                    {
                        transmitter1601.ErrorCorrectionSwitch = true;
                        transmitter1601.My330.SensorCorrectionSwitch = 1;
                    }
                    else
                    {
                        transmitter1601.ErrorCorrectionSwitch = false;
                        transmitter1601.My330.SensorCorrectionSwitch = 0;
                    }
                }
                else
                {
                    transmitter1601.ErrorCorrectionSwitch = false;
                    transmitter1601.My330.SensorCorrectionSwitch = 0;
                }

                #endregion

                #region Error Correction

                transmitter1601.My330.SensorCorrectionSwitch = 0;
                if (CheckBoxErrorCorrection.Checked)
                {
                    if (RadioButtonSystemErrorCorrection.Checked)
                    {
                        transmitter1601.My330.SensorCorrectionSwitch = 2;
                    }
                    else
                    {
                        transmitter1601.My330.SensorCorrectionSwitch = 1;
                    }
                }

                transmitter1601.ErrorCorrectionLower = errorCorrectionLower;
                transmitter1601.My330.SensorCorrectionLoMeasuredValue =
                    (int) ((double) errorCorrectionMeasuringLower * 1000.0);
                transmitter1601.My330.SensorCorrectionLoReferenceValue =
                    (int) ((double) errorCorrectionReferenceLower * 1000.0);

                transmitter1601.ErrorCorrectionUpper = errorCorrectionUpper;
                transmitter1601.My330.SensorCorrectionHiMeasuredValue =
                    (int) ((double) errorCorrectionMeasuringUpper * 1000.0);
                transmitter1601.My330.SensorCorrectionHiReferenceValue =
                    (int) ((double) errorCorrectionReferenceUpper * 1000.0);

                #endregion

                #region Milliampere Output

                if (checkBoxInverseOutput.Checked)
                {
                    transmitter1601.My330.CLSpanHi = 4000;
                    transmitter1601.My330.CLSpanLo = 20000;
                }
                else
                {
                    transmitter1601.My330.CLSpanHi = 20000;
                    transmitter1601.My330.CLSpanLo = 4000;
                }

                #endregion

                #region Configuration

                transmitter1601.My330.Tag = TextTag.Text;
                transmitter1601.My330.ConfigUserSign = TextUserSign.Text;
                transmitter1601.My330.ConfigDate = TextConfigDate.Text;
                transmitter1601.My330.Descriptor = textBoxDescriptor.Text;
                transmitter1601.My330.Message = textBoxMessage.Text;

                transmitter1601.FilterLevel = ComboFilterLevel.SelectedIndex;
                transmitter1601.My330.MainFilter = (byte) ComboFilterLevel.SelectedIndex;

                try
                {
                    transmitter1601.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
                    transmitter1601.My330.RuntimeCounter = (uint) Convert.ToInt32(TextHourCounter.Text);
                }
                catch (Exception Ex)
                {
                    if (TextHourCounter.Text == "")
                    {
                        TextHourCounter.Text = "0";
                    }
                }

                try
                {
                    transmitter1601.My330.ConfigurationCounter = (uint) Convert.ToInt32(textConfigurationCounter.Text);
                }
                catch (Exception Ex)
                {
                    if (textConfigurationCounter.Text == "")
                    {
                        textConfigurationCounter.Text = "0";
                    }
                }

                transmitter1601.VoNumber = TextVONumber.Text;
                transmitter1601.My330.PONumber = TextVONumber.Text;

                transmitter1601.ProductId = TextProductId.Text;
                transmitter1601.My330.ProductID = TextProductId.Text;

                if (transmitter1601.ProductId != "")
                {
                    transmitter1601.TransmitterConnected = true;
                }

                transmitter1601.SoftwareVer = TextSoftwareVer.Text;
                transmitter1601.My330.Firmware = TextSoftwareVer.Text;

                transmitter1601.SerialNumber = TextSerialNumber.Text;
                transmitter1601.My330.SNBatch = TextSerialNumber.Text;

                transmitter1601.HW = TextHardwareVersion.Text;
                transmitter1601.My330.HWVersion = TextHardwareVersion.Text;
                transmitter1601.TypeOfTransmitter = transmitter1601.Name;
                transmitter1601.My330.Password = textBoxPassword.Text;

                transmitter1601.My330.UnLockStatus = FormTransmitter.UnLockStatus;
                transmitter1601.My330.CVD_type = FormTransmitter.CVD_type;
                transmitter1601.My330.CVD_R0 = FormTransmitter.CVD_R0;
                transmitter1601.My330.CVD_A = FormTransmitter.CVD_A;
                transmitter1601.My330.CVD_B = FormTransmitter.CVD_B;
                transmitter1601.My330.CVD_C = FormTransmitter.CVD_C;
                transmitter1601.My330.CVD_alpha = FormTransmitter.CVD_alpha;
                transmitter1601.My330.CVD_beta = FormTransmitter.CVD_beta;
                transmitter1601.My330.CVD_delta = FormTransmitter.CVD_delta;
                transmitter1601.My330.MainCustomTabel = FormTransmitter.MainCustomTabel;
                transmitter1601.My330.MyCompleteTabel = FormTransmitter.MyCompleteTabel;

                #endregion

                transmitter1601.TransmitterConnected = false;
                Module1.ReadHistory = false;

                return transmitter1601;
            }

            set
            {
                var my1601 = (Transmitter_1601) value;
                FormTransmitter = my1601.My330;

                if ( my1601.My330.Private_label_distribute_code == "F000" )
                {
                    PeltaDorVersion = true;
                    if ( ServiceLocator.Current.GetInstance<IBrandService>().BrandName == "TTX-Set" )
                    {
                        TTxSet = true;
                    }
                }
                else if ( my1601.Name == "EvominiX" || my1601.Name == "TT" )
                {
                    PeltaDorVersion = true;
                    FormTransmitter.Private_label_distribute_code = "F000";
                    if ( ServiceLocator.Current.GetInstance<IBrandService>().BrandName == "TTX-Set" )
                    {
                        TTxSet = true;
                    }
                }
                else
                {
                    PeltaDorVersion = false;
                    if ( FormTransmitter.Private_label_distribute_code == "" )
                    {
                        var brandService = ServiceLocator.Current.GetInstance<IBrandService>();
                        if ( brandService.BrandName == "Symeza" )
                        {
                            FormTransmitter.Private_label_distribute_code = "005B";
                        }
                        else if ( brandService.BrandName == "Jaldeto" )
                        {
                            FormTransmitter.Private_label_distribute_code = "0045";
                        }
                    }
                }

                // main costumtable
                FormTabel = my1601.My330.MainCustomTabel;

                //complete customtable
                my1601.My330.MyCompleteTabel = FormTabel;

                //complete sensor
                FormSensor = my1601.My330.MyCompleteSensor;

                // CJC
                var cjc = my1601.My330.CJCSelectType;
                switch (cjc)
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
                        fixedTemperature = (decimal) my1601.My330.CJCFixedValue / new decimal(1000);
                        break;
                    }

                    default:
                    {
                        RadioInternal.Checked = true;
                        break;
                    }
                }

                // range
                #region Range

                rangeLower = (decimal) my1601.My330.SpanLo / new decimal(1000);
                rangeUpper = (decimal) my1601.My330.SpanHi / new decimal(1000);
                rangeMinLower = (decimal) my1601.My330.MyCompleteSensor.MaxLower / new decimal(1000);
                rangeMaxUpper = (decimal) my1601.My330.MyCompleteSensor.MaxUpper / new decimal(1000);
                MinSpann = new decimal(20);
                SensorType = my1601.My330.MyCompleteSensor.SensorNumber;

                #endregion

                // sensor features

                #region Sensor Features

                textBoxResistance.Text =
                    ((decimal) my1601.My330.PtXResistanceZeroDegreeCelsius / new decimal(1000)).ToString();
                textBoxCableResistance.Text =
                    ((decimal) my1601.My330.RTD_2wireLoopResistance / new decimal(1000)).ToString();
                PtxResistance = my1601.My330.PtXResistanceZeroDegreeCelsius;
                FeatureSensorLock = 0;
                if (my1601.My330.FeatureSensorLock == 1)
                {
                    FeatureSensorLock = my1601.My330.FeatureSensorLock;
                    rangeMinLower = (decimal) my1601.My330.FeatureLimitSpanLo / new decimal(1000);
                    rangeMaxUpper = (decimal) my1601.My330.FeatureLimitSpanHi / new decimal(1000);
                }

                #endregion

                #region SensorBreak

                if (my1601.My330.SensorBreakSwitch == 1)
                {
                    if (my1601.My330.SensorBreakValue >= 22000)
                    {
                        RadioUpScale.Checked = true;
                        RadioDownScale.Checked = false;
                    }
                    else
                    {
                        RadioUpScale.Checked = false;
                        RadioDownScale.Checked = true;
                    }

                    RadioDownScale.Enabled = true;
                    RadioUpScale.Enabled = true;
                }
                else
                {
                    if (my1601.My330.SensorBreakValue >= 22000)
                    {
                        RadioDownScale.Checked = false;
                        RadioUpScale.Checked = true;
                    }
                    else
                    {
                        RadioDownScale.Checked = true;
                        RadioUpScale.Checked = false;
                    }

                    RadioDownScale.Enabled = false;
                    RadioUpScale.Enabled = false;
                }

                #endregion

                #region Sensor short

                if (my1601.My330.SensorSCSwitch == 1)
                {
                    checkBoxSensorShort.Checked = true;
                    if (my1601.My330.SensorSCValue >= 22000)
                    {
                        RadioUpScaleShort.Checked = true;
                        RadioDownScaleShort.Checked = false;
                    }
                    else
                    {
                        RadioUpScaleShort.Checked = false;
                        RadioDownScaleShort.Checked = true;
                    }

                    RadioDownScaleShort.Enabled = true;
                    RadioUpScaleShort.Enabled = true;
                }
                else
                {
                    checkBoxSensorShort.Checked = false;
                    if (my1601.My330.SensorSCValue >= 22000)
                    {
                        RadioDownScaleShort.Checked = false;
                        RadioUpScaleShort.Checked = true;
                    }
                    else
                    {
                        RadioDownScaleShort.Checked = true;
                        RadioUpScaleShort.Checked = false;
                    }

                    RadioDownScaleShort.Enabled = false;
                    RadioUpScaleShort.Enabled = false;
                }

                #endregion

                #region Errorcorrection

                if (my1601.My330.SensorCorrectionSwitch != 0)
                {
                    RadioButtonSensorErrorCorrection.Checked = true;
                    if (my1601.My330.SensorCorrectionSwitch == 2)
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

                errorCorrectionLower = (decimal) (my1601.My330.SensorCorrectionLoMeasuredValue / 1000.0);
                errorCorrectionReferenceLower =
                    (decimal) (my1601.My330.SensorCorrectionLoReferenceValue / 1000.0);
                errorCorrectionMeasuringLower =
                    (decimal) (my1601.My330.SensorCorrectionLoMeasuredValue / 1000.0);

                errorCorrectionUpper = (decimal) (my1601.My330.SensorCorrectionHiMeasuredValue / 1000.0);
                errorCorrectionReferenceUpper =
                    (decimal) (my1601.My330.SensorCorrectionHiReferenceValue / 1000.0);
                errorCorrectionMeasuringUpper =
                    (decimal) (my1601.My330.SensorCorrectionHiMeasuredValue / 1000.0);

                #endregion
                #region Milliampere Output

                if (my1601.My330.CLSpanHi >= 20000)
                {
                    checkBoxInverseOutput.Checked = false;
                }
                else
                {
                    checkBoxInverseOutput.Checked = true;
                }

                #endregion

                #region Configuration

                // lock
                if (my1601.My330.UnLockStatus == 0)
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

                TextTag.Text = my1601.Tag;
                TextTag.Text = my1601.My330.Tag;
                TextUserSign.Text = my1601.My330.ConfigUserSign;
                TextConfigDate.Text = my1601.My330.ConfigDate;
                textBoxDescriptor.Text = my1601.My330.Descriptor;
                textBoxMessage.Text = my1601.My330.Message;

                ComboFilterLevel.SelectedIndex = my1601.FilterLevel;
                try
                {
                    ComboFilterLevel.SelectedIndex = my1601.My330.MainFilter;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Check filter");
                    ComboFilterLevel.SelectedIndex = my1601.FilterLevel;
                }

                TextHourCounter.Text = my1601.My330.RuntimeCounter.ToString();

                TextVONumber.Text = my1601.My330.PONumber;
                TextProductId.Text = my1601.My330.ProductID;
                TextSoftwareVer.Text = my1601.My330.Firmware;
                TextSerialNumber.Text = my1601.My330.SNBatch;
                TextHardwareVersion.Text = my1601.HW;
                TextHardwareVersion.Text = my1601.My330.HWVersion;

                textConfigurationCounter.Text = my1601.My330.ConfigurationCounter.ToString();

                #endregion

                #region Journal/Simulation

                textBoxMaxLoopVoltage.Text = my1601.My330.MaxVoltageLoop.ToString();
                MaxAmbientTemperature = (decimal) my1601.My330.AmbientTemperaturMax;
                MinAmbientTemperature = (decimal) my1601.My330.AmbientTemperaturMin;
                CurrentAmbientTemperature = (decimal) my1601.My330.DeviceTemperature;

                var loopVoltage = (decimal) (my1601.My330.LoopVoltage / 1000);
                if (loopVoltage < 1)
                {
                    loopVoltage = 0;
                }

                textBoxLoopVoltage.Text = loopVoltage.ToString("0.#");

                #endregion

                TabControl.SelectedIndex = 0;

                TabControl.TabPages.Remove(TabLogAndSimulation);

                my1601.TransmitterConnected = false;

                Text = my1601.Name;
                if (FileName != "")
                {
                    Text += " - " + FileName;
                }

                FormTransmitter = my1601.My330;
                UpdateTemperatureValues();
            }
        }


        protected override void UpdateSimulationCurrentValues()
        {
        }

        public string UpDateUnit(byte Sensor)
        {
            string tempString = "";
            switch (Sensor)
            {
                case 2:
                case 3:
                case 4: // RTD
                    tempString = "Ohm";
                    break;
                case 83: //Potentiometer
                    tempString = "%";
                    break;
                case 129: // mV
                case 130:
                    tempString = "mV";
                    break;
                case 201:
                case 202:
                case 203:
                case 204:
                {
                    var customTable = new CustomTabel();
                    tempString = customTable.UnitName;
                    break;
                }
            }

            return tempString;
        }

        protected override void UpdateTemperatureValues()
        {
            Temperature = FormTransmitter.MyCompleteSensor.SensorNumber > 200
                ? FormTransmitter.MyCompleteTabel.IsTemperature
                : FormTransmitter.MyCompleteSensor.Temperature;
            if (Temperature)
            {
                var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);

                TextBoxLowerRange.Text =
                    new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", _temperatureUnit);
                TextBoxRangeUpper.Text =
                    new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", _temperatureUnit);

                TextBoxReferenceHigh.Text = new AbsoluteTemperature(errorCorrectionReferenceUpper, TemperatureUnit.K)
                    .ToString("0.##", _temperatureUnit);
                TextBoxReferenceLow.Text = new AbsoluteTemperature(errorCorrectionReferenceLower, TemperatureUnit.K)
                    .ToString("0.##", _temperatureUnit);

                TextBoxMeasuredHigh.Text = new AbsoluteTemperature(errorCorrectionMeasuringUpper, TemperatureUnit.K)
                    .ToString("0.##", _temperatureUnit);
                TextBoxMeasuredLow.Text = new AbsoluteTemperature(errorCorrectionMeasuringLower, TemperatureUnit.K)
                    .ToString("0.##", _temperatureUnit);
                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }

                LabelRangeLowerUnit.Text = _temperatureUnit.ToString();
                LabelRangeUpperUnit.Text = _temperatureUnit.ToString();

                LabelErrorLowerUnit.Text = _temperatureUnit.ToString();
                LabelErrorUpperUnit.Text = _temperatureUnit.ToString();

                labelLogTemperature.Text = _temperatureUnit.ToString();

                labelPlintTempUnit.Text = _temperatureUnit.ToString();

                labelUnitMaxAmbient.Text = _temperatureUnit.ToString();
                labelUnitMinAmbient.Text = _temperatureUnit.ToString();
                labelUnitCurrent.Text = _temperatureUnit.ToString();


                LabelErrorCorrectionLowerReferenceUnit.Text = _temperatureUnit.ToString();
                LabelErrorCorrectionUpperReferenceUnit.Text = _temperatureUnit.ToString();


                var minSpanTemperatureUnit =
                    new DifferenceTemperature((double) MinSpann, TemperatureUnit.C);

                var spanTempertaureUnit =
                    new AbsoluteTemperature(MinSpann, TemperatureUnit.C);

                var rangeMaxUpperTemperatureUnit =
                    new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);

                var rangeMinLowerTemperatureUnit =
                    new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);

                LabelSensorLimit.Text = String.Format(_temperatureUnit, Resources.UpperSensorMaxValue,
                    rangeMaxUpperTemperatureUnit);
                LabeLowerSensorLimit.Text = String.Format(_temperatureUnit, Resources.LowerSensorLimits,
                    rangeMinLowerTemperatureUnit, minSpanTemperatureUnit);

                TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", _temperatureUnit);
                LabelFixedUnit.Text = _temperatureUnit.ToString();
            }
            else
            {
                var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                TextBoxLowerRange.Text = Convert.ToString(rangeLower);
                TextBoxRangeUpper.Text = Convert.ToString(rangeUpper);


                TextBoxMeasuredLow.Text = Convert.ToString(Math.Round(errorCorrectionLower, 3));
                TextBoxMeasuredHigh.Text = Convert.ToString(Math.Round(errorCorrectionUpper, 3));
                DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
                DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;

                TextBoxMeasuredLow.Text = Convert.ToString(Math.Round(measuredValueLower, 3));
                TextBoxMeasuredHigh.Text = Convert.ToString(Math.Round(measuredValueUpper, 3));

                TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                TextBoxReferenceLow.Text = TextBoxLowerRange.Text;

                var pqTemp = new PhysicalQuantity(decimal.Zero, UpDateUnit(SensorType));

                if ( FormTransmitter.SensorType >= 200 )
                {
                    pqTemp = new PhysicalQuantity(FormTransmitter.MyCompleteTabel.UnitNumber,
                        FormTransmitter.MyCompleteTabel.UnitName);
                }

                var sensorUnit = pqTemp.Unit.ToString();

                LabelRangeLowerUnit.Text = pqTemp.Unit.ToString();
                LabelRangeUpperUnit.Text = pqTemp.Unit.ToString();

                LabelErrorLowerUnit.Text = pqTemp.Unit.ToString();
                LabelErrorUpperUnit.Text = pqTemp.Unit.ToString();

                labelLogTemperature.Text = pqTemp.Unit.ToString();

                labelPlintTempUnit.Text = pqTemp.Unit.ToString();

                labelUnitMaxAmbient.Text = _temperatureUnit.ToString();
                labelUnitMinAmbient.Text = _temperatureUnit.ToString();
                labelUnitCurrent.Text = _temperatureUnit.ToString();

                LabelErrorCorrectionLowerReferenceUnit.Text = pqTemp.Unit.ToString();
                LabelErrorCorrectionUpperReferenceUnit.Text = pqTemp.Unit.ToString();

                try
                {
                    textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                    textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                    textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K)
                        .ToString("0.", _temperatureUnit);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error in ambient temperature");
                }

                var rangeMaxLowerPq = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
                var rangeMinLowerPq = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
                var minSpanPq = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));

                LabelSensorLimit.Text = String.Format(Resources.UpperSensorMaxValue, rangeMaxLowerPq);
                LabeLowerSensorLimit.Text = String.Format(Resources.LowerSensorLimits, rangeMinLowerPq, minSpanPq);
            }

            UpdateErrorLimitLabel();
        }

        public override void ApplyDynamicResources()
        {
            UpdateTemperatureValues();
        }

        private void UpdateErrorLimitLabel()
        {
            if (Temperature)
            {
                var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                var errorSupportedTempDiff =
                    new DifferenceTemperature(0.1 * (double) (rangeUpper - rangeLower), TemperatureUnit.K);
                var errorMaxTempDiff =
                    new DifferenceTemperature(5, TemperatureUnit.K);

                if (errorSupportedTempDiff > errorMaxTempDiff)
                {
                    //check if supported corrected is more than 5, if so use 5
                    errorSupportedTempDiff = errorMaxTempDiff;
                }

                LabelErrorLimit.Text = String.Format(_temperatureUnit, Resources.MaxErrorCorrectionIs,
                    errorSupportedTempDiff);
            }
            else
            {
                var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                var errorSupportedTempDiff =
                    new DifferenceTemperature(0.1 * (double) (rangeUpper - rangeLower), TemperatureUnit.K);

                var errorMaxTempDiff =
                    new DifferenceTemperature(0.1 * (double) (rangeUpper - rangeLower), TemperatureUnit.K);

                var minSpanPqUnit = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));
                minSpanPqUnit.Unit.ToString();
                var errorSupportedPq = new PhysicalQuantity((decimal) (0.1 * (double) (rangeUpper - rangeLower)),
                    UpDateUnit(SensorType));

                LabelErrorLimit.Text = String.Format(Resources.MaxErrorCorrectionIs, errorSupportedPq);
            }
        }

        public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
        {
            decimal testValue = 0;
            var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out testValue) == false)
                {
                    SetError(TextBoxRangeUpper, Resources.MustBeNumeric);
                }
                else
                {
                    var tempK = new AbsoluteTemperature(testValue, _temperatureUnit)[TemperatureUnit.K];
                    testValue = Math.Round(tempK, 3);
                    testValue = tempK;
                    rangeUpper = testValue;
                    if (testValue > rangeMaxUpper)
                    {
                        SetError(TextBoxRangeUpper, Resources.OutsideRange);
                    }
                    else if (testValue - rangeLower < MinSpann)
                    {
                        SetError(TextBoxRangeUpper, Resources.SpanTooNarrow);
                    }
                    else
                    {
                        UpdateErrorLimitLabel();
                        ClearError(TextBoxRangeUpper);
                    }
                }
            }
            else
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out testValue) == false)
                {
                    SetError(TextBoxRangeUpper, Resources.MustBeNumeric);
                }
                else
                {
                    rangeUpper = testValue;
                    if (testValue > rangeMaxUpper)
                    {
                        SetError(TextBoxRangeUpper, Resources.OutsideRange);
                    }
                    else if (testValue - rangeLower < MinSpann)
                    {
                        SetError(TextBoxRangeUpper, Resources.SpanTooNarrow);
                    }
                    else
                    {
                        UpdateErrorLimitLabel();
                        ClearError(TextBoxRangeUpper);
                    }
                }
            }
        }

        public void TextRangeUpper_Leave(object sender, EventArgs e)
        {
            var _temperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            decimal testValue = 0;
            if (Temperature)
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out testValue))
                {
                    var tempK = new AbsoluteTemperature(testValue, _temperatureUnit)[TemperatureUnit.K];
                    rangeUpper = tempK;
                    TextBoxRangeUpper.Text =
                        Convert.ToString(Math.Round(new AbsoluteTemperature(tempK, TemperatureUnit.K)[_temperatureUnit]));
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
            else
            {
                if (decimal.TryParse(TextBoxRangeUpper.Text, out testValue))
                {
                    var rangeTest = Math.Round(testValue, 3);
                    rangeUpper = rangeTest;
                    TextBoxRangeUpper.Text = rangeUpper.ToString();
                    if (TextBoxReferenceHigh.Text == "")
                    {
                        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
                    }
                }
            }
        }
    }
}
