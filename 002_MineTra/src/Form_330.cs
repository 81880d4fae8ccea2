/*
 * Edits the configuration of a C/R330 transmitter. The Transmitter setter copies a Transmitter_330
 * into decimal fields and controls, and the getter builds a new Transmitter_330 from them, scaling
 * each value by 1000 into the device's integer fields. Temperatures are kept in kelvin, while the
 * text boxes show the user's unit; the Validating and Leave handlers convert between the two and
 * store the result. Three timer-driven state machines talk to the device through
 * FormCommunication: live monitoring, one-shot measurement for error correction, and CSV logging.
 * Blocking waits spin on Application.DoEvents until Module1.ConnectedDeviceText is filled in or
 * timerAnswer counts Delay down to zero.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MineTra.Properties;

namespace MineTra
{
	public partial class Form_330
	{
		/// <summary>
		/// Lower end of the output range, in kelvin when Temperature is true and otherwise in the
		/// sensor's own unit. The getter multiplies it by 1000 into SpanLo.
		/// </summary>
		private decimal rangeLower;
		private decimal rangeUpper;
		/// <summary>
		/// Highest allowed upper range value, taken from the sensor or table limit divided by 1000.
		/// TextRangeUpper_Validating checks against it.
		/// </summary>
		private decimal rangeMaxUpper;
		/// <summary>
		/// Lowest allowed lower range value, also divided by 1000. TextRangeLowerNew_Validating
		/// checks against it.
		/// </summary>
		private decimal rangeMinLower;
		/// <summary>
		/// Smallest allowed difference between upper and lower range. Both range validators compare
		/// the span against it.
		/// </summary>
		private decimal MinSpann;
		/// <summary>
		/// Sensor number derived from the sensor and connection combo indices in
		/// comboBoxSensors_SelectedIndexChanged_1. It picks the unit text through UpDateUnit and
		/// turns on the half-range rule for numbers 2 to 4.
		/// </summary>
		private byte SensorType;
		/// <summary>
		/// Resistance accepted by TextboxResistance_Validating (10 to 1000). The getter sends it as
		/// PtXResistanceZeroDegreeCelsius times 1000.
		/// </summary>
		private decimal PtxResistance;
		/// <summary>
		/// Two-wire cable resistance accepted by TextboxWireResistance_Validating (0 to 40). The
		/// getter sends it times 1000.
		/// </summary>
		private decimal CableResistance;
		/// <summary>
		/// Written only by the setter, from SensorCorrectionLoMeasuredValue / 1000. It feeds the
		/// non-temperature display and the getter's ErrorCorrectionLower.
		/// </summary>
		private decimal errorCorrectionLower;
		private decimal errorCorrectionUpper;
		/// <summary>
		/// Shown in the measured boxes by the non-temperature branch of UpdateTemperatureValues,
		/// rounded to 3 decimals.
		/// </summary>
		private decimal measuredValueLower;
		private decimal measuredValueUpper;
		/// <summary>
		/// Reset by both measure buttons before timerMeasure starts.
		/// </summary>
		private int TimeOutMeasuring;
		/// <summary>
		/// Error correction reference and measured points in kelvin (four fields). They are written
		/// by TextError_Leave and HandleMeasureAnswer and sent by the getter truncated to int after
		/// times 1000.
		/// </summary>
		private decimal errorCorrectionReferenceLower;
		private decimal errorCorrectionReferenceUpper;
		private decimal errorCorrectionMeasuringLower;
		private decimal errorCorrectionMeasuringUpper;
		/// <summary>
		/// Snapshot of the measured-box text taken in the non-temperature branch of
		/// UpdateTemperatureValues, before those boxes are overwritten.
		/// </summary>
		private string DeviceErrorCorrectionLowerString;
		private string DeviceErrorCorrectionUpperString;
		/// <summary>
		/// Ambient temperatures from the device, in kelvin. They are rendered with no decimals in
		/// the user's unit.
		/// </summary>
		private decimal MaxAmbientTemperature;
		private decimal MinAmbientTemperature;
		private decimal CurrentAmbientTemperature;
		/// <summary>
		/// Simulated loop current times 1000, so 12.5 entered becomes 12500. It is zero whenever
		/// the last validation failed.
		/// </summary>
		private uint simulatedcurrent;
		/// <summary>
		/// Current state of the timerLog monitoring state machine.
		/// </summary>
		private LogModeDEf LogMode330;
		/// <summary>
		/// Chooses whether HandleMeasureAnswer fills the upper (true) or the lower measured point.
		/// </summary>
		private bool UpperMeasuring;
		/// <summary>
		/// Current state of the timerMeasure one-shot measuring state machine.
		/// </summary>
		private SystemMeasuringDef SysMode330;
		/// <summary>
		/// Toggles between starting and stopping CSV logging in buttonSave330Samples_Click.
		/// </summary>
		private bool LogToFile;
		/// <summary>
		/// Opened by buttonSave330Samples_Click, written on every TimerLogToFile tick, and closed
		/// when logging is toggled off.
		/// </summary>
		private StreamWriter LogWriterUser;
		private string LineText;
		/// <summary>
		/// Sampling period in milliseconds, parsed from seconds in textBoxSampling.
		/// </summary>
		private double LogTime;
		/// <summary>
		/// True when range and correction values are temperatures stored in kelvin and converted
		/// for display. False means they are shown raw in the sensor's unit.
		/// </summary>
		private bool Temperature;
		/// <summary>
		/// Countdown decremented by timerAnswer_Tick and stopped at zero. Setting it to 15 gives
		/// about 1.5 s at the Timer's default 100 ms interval before the wait loops give up.
		/// </summary>
		private int Delay;

		/// <summary>
		/// Fixed cold junction temperature in kelvin; the default 273.15 K is 0 °C. The getter
		/// sends it times 1000, for example 273150.
		/// </summary>
		private decimal fixedTemperature = 273.15m;
		/// <summary>
		/// Date and time text for the current CSV line, refreshed on every TimerLogToFile tick.
		/// </summary>
		private string MyDate = "";
		private string MyTime = "";
		private _330.Sensor FormSensor = new _330.Sensor(13);
		/// <summary>
		/// Device model of the loaded transmitter. The setter replaces it. The getter copies the
		/// unlock status, CVD coefficients and tables from it, and the sensor change handler stores
		/// the chosen sensor into it. `this.` is written at each use so the field is read rather
		/// than the base type of the same name.
		/// </summary>
		private _330.SC1504 FormTransmitter = new _330.SC1504();
		/// <summary>
		/// Separate instance used only to build log and measure commands and to parse their
		/// answers, so monitoring does not touch the configured model.
		/// </summary>
		private _330.SC1504 LogTransmitter = new _330.SC1504();
		private _330.CustomTabel FormTabel = new _330.CustomTabel();
		/// <summary>
		/// Restarted after each command is sent. The wait states resend once 500 ms have passed
		/// without an answer.
		/// </summary>
		private Stopwatch timeStart = new Stopwatch();

		/// <summary>
		/// Opens the form for an empty-named transmitter, giving default control values.
		/// </summary>
		public Form_330() : this(new Transmitter_330(string.Empty))
		{
		}

		public Form_330(Transmitter_330 transmitter)
		{
			// Must run before the setter, which writes into the controls created here.
			InitializeComponent();
			Transmitter = transmitter;
			labelTransmitterName.Text = Module1.transmitterName;
		}

		public override TransmitterBase Transmitter
		{
			// Builds a fresh Transmitter_330 on every read, so each read reflects the controls at
			// that moment. Callers such as Form330_Load pay for a full rebuild.
			get
			{
				Transmitter_330 transmitter = new Transmitter_330("C/R330");
				// If a validation failed, only the bare "C/R330" object with its defaults is
				// returned, and no form values are copied.
				if (!IsValidationOk)
				{
					return transmitter;
				}
				// CJC codes are 3 for fixed, 2 for external and 1 for internal. The setter maps
				// them back the same way.
				if (RadioFixed.Checked)
				{
					transmitter.My330.CJCSelectType = 3;
					transmitter.My330.CJCFixedValue = Convert.ToUInt32(fixedTemperature * 1000m);
				}
				else if (RadioExternal.Checked)
				{
					transmitter.My330.CJCSelectType = 2;
				}
				else
				{
					transmitter.My330.CJCSelectType = 1;
				}
				transmitter.RangeLower = rangeLower;
				// Truncating cast after scaling; for example 273.15 K becomes 273150.
				transmitter.My330.SpanLo = (int)(rangeLower * 1000m);
				transmitter.RangeUpper = rangeUpper;
				transmitter.My330.SpanHi = (int)(rangeUpper * 1000m);
				transmitter.ComboBoxTransmitterName = comboBoxSensors.Text;
				transmitter.My330.MyCompleteSensor.ComboBoxName = comboBoxSensors.Text;
				transmitter.ComboBoxTransmitterConnection = comboBoxConnection.Text;
				transmitter.My330.MyCompleteSensor.ConnectionName = comboBoxConnection.Text;
				int connectionIndex = comboBoxConnection.SelectedIndex;
				// The device sensor number depends on both the sensor index and the connection
				// index; the final true argument is passed as given.
				transmitter.SensorNumber = FormSensor.SensorNumberFromCombobox_330(comboBoxSensors.SelectedIndex, connectionIndex, true);
				transmitter.My330.SensorType = transmitter.SensorNumber;
				// Sensor 130 with an upper span of at most 100000 (100 in its unit) is sent as
				// 129. The setter turns 129 back into 130, so the form only ever shows 130.
				if (transmitter.My330.SensorType == 130 && transmitter.My330.SpanHi <= 100000)
				{
					transmitter.My330.SensorType = 129;
					transmitter.SensorNumber = 129;
				}
				_330.Sensor sensor = new _330.Sensor(transmitter.SensorNumber);
				// Numbers above 200 are table sensors, whose limits, span and temperature flag
				// come from FormTransmitter's complete table. The unit is copied only for
				// non-temperature tables.
				if (transmitter.My330.SensorType > 200)
				{
					_330.CustomTabel tabel = this.FormTransmitter.MyCompleteTabel;
					sensor.MaxUpper = tabel.MaxUpper;
					sensor.MaxLower = tabel.MaxLower;
					sensor.Temperature = tabel.IsTemperature;
					sensor.Spann = tabel.MinSpann;
					if (!this.Temperature)
					{
						transmitter.My330.Unit = (byte)this.FormTransmitter.MyCompleteTabel.UnitNumber;
					}
				}
				transmitter.My330.MyCompleteSensor = sensor;
				// Resistances are sent times 1000, so 100 Ω becomes 100000.
				transmitter.My330.PtXResistanceZeroDegreeCelsius = Convert.ToUInt32(PtxResistance * 1000m);
				transmitter.My330.RTD_2wireLoopResistance = Convert.ToUInt32(CableResistance * 1000m);
				// Sensor break is always switched on. Only the up or down value varies, and the
				// setter reads a value of 22000 or more as up-scale.
				transmitter.My330.SensorBreakSwitch = 1;
				if (RadioDownScale.Checked)
				{
					transmitter.SensorBreak = Transmitter_330.ErrorIndication.DownScale;
					transmitter.My330.SensorBreakValue = 3550;
				}
				else
				{
					transmitter.SensorBreak = Transmitter_330.ErrorIndication.UpScale;
					transmitter.My330.SensorBreakValue = 22000;
				}
				// The short-circuit value follows the radios even when the switch is off, so the
				// chosen direction survives a save and reload.
				if (checkBoxSensorShort.Checked)
				{
					transmitter.My330.SensorSCSwitch = 1;
					if (RadioDownScaleShort.Checked)
					{
						transmitter.SensorShort = Transmitter_330.ErrorIndication.DownScale;
						transmitter.My330.SensorSCValue = 3550;
					}
					else
					{
						transmitter.SensorShort = Transmitter_330.ErrorIndication.UpScale;
						transmitter.My330.SensorSCValue = 22000;
					}
				}
				else
				{
					transmitter.My330.SensorSCSwitch = 0;
					if (RadioDownScaleShort.Checked)
					{
						transmitter.My330.SensorSCValue = 3550;
					}
					else
					{
						transmitter.My330.SensorSCValue = 22000;
					}
				}
				// The flag is set only for temperature sensors with correction checked. The device
				// switch is 0 when off, 2 for system correction and 1 for sensor correction.
				transmitter.ErrorCorrectionSwitch = transmitter.My330.MyCompleteSensor.Temperature && CheckBoxErrorCorrection.Checked;
				transmitter.My330.SensorCorrectionSwitch = 0;
				if (CheckBoxErrorCorrection.Checked)
				{
					if (RadioButtonSystemErrorCorrection.Checked)
					{
						transmitter.My330.SensorCorrectionSwitch = 2;
					}
					else
					{
						transmitter.My330.SensorCorrectionSwitch = 1;
					}
				}
				transmitter.ErrorCorrectionLower = errorCorrectionLower;
				// The kelvin decimals go through double and truncate to int after times 1000; for
				// example 373.1504 becomes 373150.
				transmitter.My330.SensorCorrectionLoMeasuredValue = (int)((double)errorCorrectionMeasuringLower * 1000d);
				transmitter.My330.SensorCorrectionLoReferenceValue = (int)((double)errorCorrectionReferenceLower * 1000d);
				transmitter.ErrorCorrectionUpper = errorCorrectionUpper;
				transmitter.My330.SensorCorrectionHiMeasuredValue = (int)((double)errorCorrectionMeasuringUpper * 1000d);
				transmitter.My330.SensorCorrectionHiReferenceValue = (int)((double)errorCorrectionReferenceUpper * 1000d);
				// Inverse output swaps the loop span ends. The setter treats CLSpanHi below 20000
				// as inverse.
				if (checkBoxInverseOutput.Checked)
				{
					transmitter.My330.CLSpanHi = 4000;
					transmitter.My330.CLSpanLo = 20000;
				}
				else
				{
					transmitter.My330.CLSpanHi = 20000;
					transmitter.My330.CLSpanLo = 4000;
				}
				transmitter.My330.Tag = TextTag.Text;
				transmitter.My330.ConfigUserSign = TextUserSign.Text;
				transmitter.My330.ConfigDate = TextConfigDate.Text;
				transmitter.My330.Descriptor = textBoxDescriptor.Text;
				transmitter.My330.Message = textBoxMessage.Text;
				transmitter.FilterLevel = ComboFilterLevel.SelectedIndex;
				transmitter.My330.MainFilter = (byte)ComboFilterLevel.SelectedIndex;
				// A non-numeric counter leaves the default in place. An empty box is refilled with
				// "0", which writes to the control from inside the getter.
				try
				{
					transmitter.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
					transmitter.My330.RuntimeCounter = (uint)Convert.ToInt32(TextHourCounter.Text);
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
					transmitter.My330.ConfigurationCounter = (uint)Convert.ToInt32(textConfigurationCounter.Text);
				}
				catch (Exception)
				{
					if (textConfigurationCounter.Text == "")
					{
						textConfigurationCounter.Text = "0";
					}
				}
				transmitter.VoNumber = TextVONumber.Text;
				transmitter.My330.PONumber = TextVONumber.Text;
				transmitter.ProductId = TextProductId.Text;
				transmitter.My330.ProductID = TextProductId.Text;
				if (transmitter.ProductId != "")
				{
					transmitter.TransmitterConnected = true;
				}
				transmitter.SoftwareVer = TextSoftwareVer.Text;
				transmitter.My330.Firmware = TextSoftwareVer.Text;
				transmitter.SerialNumber = TextSerialNumber.Text;
				transmitter.My330.SNBatch = TextSerialNumber.Text;
				transmitter.HW = TextHardwareVersion.Text;
				transmitter.My330.HWVersion = TextHardwareVersion.Text;
				transmitter.TypeOfTransmitter = transmitter.Name;
				// The textbox content is sent as shown; it may be the masked text the setter puts
				// there when the device is locked.
				transmitter.My330.Password = textBoxPassword.Text;
				// These device-only fields have no controls, so they are carried over from the
				// last loaded model.
				transmitter.My330.UnLockStatus = this.FormTransmitter.UnLockStatus;
				transmitter.My330.CVD_type = this.FormTransmitter.CVD_type;
				transmitter.My330.CVD_R0 = this.FormTransmitter.CVD_R0;
				transmitter.My330.CVD_A = this.FormTransmitter.CVD_A;
				transmitter.My330.CVD_B = this.FormTransmitter.CVD_B;
				transmitter.My330.CVD_C = this.FormTransmitter.CVD_C;
				transmitter.My330.CVD_alpha = this.FormTransmitter.CVD_alpha;
				transmitter.My330.CVD_beta = this.FormTransmitter.CVD_beta;
				transmitter.My330.CVD_delta = this.FormTransmitter.CVD_delta;
				transmitter.My330.MainCustomTabel = this.FormTransmitter.MainCustomTabel;
				transmitter.My330.MyCompleteTabel = this.FormTransmitter.MyCompleteTabel;
				transmitter.TransmitterConnected = false;
				// Reading the configuration resets the read-history flag. Only
				// checkBoxReadPrevious sets it again.
				Module1.ReadHistory = false;
				return transmitter;
			}
			set
			{
				// The cast throws InvalidCastException for any other TransmitterBase.
				Transmitter_330 transmitter = (Transmitter_330)value;
				this.FormTransmitter = transmitter.My330;
				// The main table is also set as the complete table, so both names refer to the
				// same table object afterwards.
				FormTabel = transmitter.My330.MainCustomTabel;
				transmitter.My330.MyCompleteTabel = FormTabel;
				FormSensor = transmitter.My330.MyCompleteSensor;
				// Each case clears the other radios explicitly. Unknown codes fall back to
				// internal CJC.
				switch (transmitter.My330.CJCSelectType)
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
						// Only the fixed case reads the stored value; it is divided back from
						// thousandths to kelvin.
						fixedTemperature = transmitter.My330.CJCFixedValue / 1000m;
						break;
					default:
						RadioInternal.Checked = true;
						break;
				}
				// Reverses the getter's 129 mapping, so the combo lookup below only has to know
				// 130.
				if (transmitter.My330.MyCompleteSensor.SensorNumber == 129)
				{
					transmitter.My330.SensorType = 130;
					transmitter.My330.MyCompleteSensor.SensorNumber = 130;
					transmitter.My330.MyCompleteSensor = new _330.Sensor(transmitter.My330.MyCompleteSensor.SensorNumber);
				}
				// Table units 32, 33 and 35 are treated as temperatures. Only those update the
				// range limits here; other tables keep the limits set by the sensor change
				// handler.
				if (transmitter.My330.MyCompleteSensor.SensorNumber > 200)
				{
					_330.CustomTabel tabel = transmitter.My330.MyCompleteTabel;
					int unitNumber = tabel.UnitNumber;
					if (unitNumber == 32 || unitNumber == 33 || unitNumber == 35)
					{
						tabel.IsTemperature = true;
						rangeMaxUpper = tabel.MaxUpper / 1000m;
						rangeMinLower = tabel.MaxLower / 1000m;
					}
					else
					{
						tabel.IsTemperature = false;
					}
					this.Temperature = tabel.IsTemperature;
					string sensorName = transmitter.My330.MyCompleteSensor.ComboBoxName;
					// Setting comboBoxSensors.Text raises the sensor change handler, which reads
					// the connection and recomputes limits. The connection name is written before
					// and after so it holds the stored value.
					comboBoxConnection.Text = transmitter.My330.MyCompleteSensor.ConnectionName;
					comboBoxSensors.Text = sensorName;
					comboBoxConnection.Text = transmitter.My330.MyCompleteSensor.ConnectionName;
					transmitter.My330.Unit = Convert.ToByte(transmitter.MyCustomTabel.UnitNumber);
				}
				else
				{
					// The connection index is set first so that the sensor change handler, raised
					// by the next line, computes SensorType with the right connection.
					comboBoxConnection.SelectedIndex = (int)transmitter.My330.MyCompleteSensor.IndexNumberToConnectionCombobox(transmitter.My330.MyCompleteSensor.Connection);
					comboBoxSensors.SelectedIndex = (int)transmitter.My330.MyCompleteSensor.IndexNumberToSensorCombobox_330(transmitter.My330.MyCompleteSensor.SensorNumber);
				}
				// The range is loaded after the combo handlers, whose UpdateTemperatureValues call
				// would otherwise show stale values. The last line of the setter refreshes the
				// display.
				rangeLower = transmitter.My330.SpanLo / 1000m;
				rangeUpper = transmitter.My330.SpanHi / 1000m;
				textBoxResistance.Text = (transmitter.My330.PtXResistanceZeroDegreeCelsius / 1000m).ToString();
				textBoxCableResistance.Text = (transmitter.My330.RTD_2wireLoopResistance / 1000m).ToString();
				// The radios show the stored direction in both branches. They can only be changed
				// while the device has sensor break switched on.
				if (transmitter.My330.SensorBreakSwitch == 1)
				{
					if (transmitter.My330.SensorBreakValue >= 22000)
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
					if (transmitter.My330.SensorBreakValue >= 22000)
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
				if (transmitter.My330.SensorSCSwitch == 1)
				{
					checkBoxSensorShort.Checked = true;
					if (transmitter.My330.SensorSCValue >= 22000)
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
					if (transmitter.My330.SensorSCValue >= 22000)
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
				// Any non-zero switch first selects sensor correction, then switch 2 selects
				// system correction. Checking the checkbox enables the four correction boxes
				// through its handler as well.
				if (transmitter.My330.SensorCorrectionSwitch != 0)
				{
					RadioButtonSensorErrorCorrection.Checked = true;
					if (transmitter.My330.SensorCorrectionSwitch == 2)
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
				// errorCorrectionLower and errorCorrectionMeasuringLower both come from the
				// measured value. Only the reference fields read the reference values.
				errorCorrectionLower = (decimal)(transmitter.My330.SensorCorrectionLoMeasuredValue / 1000d);
				errorCorrectionReferenceLower = (decimal)(transmitter.My330.SensorCorrectionLoReferenceValue / 1000d);
				errorCorrectionMeasuringLower = (decimal)(transmitter.My330.SensorCorrectionLoMeasuredValue / 1000d);
				errorCorrectionUpper = (decimal)(transmitter.My330.SensorCorrectionHiMeasuredValue / 1000d);
				errorCorrectionReferenceUpper = (decimal)(transmitter.My330.SensorCorrectionHiReferenceValue / 1000d);
				errorCorrectionMeasuringUpper = (decimal)(transmitter.My330.SensorCorrectionHiMeasuredValue / 1000d);
				if (transmitter.My330.CLSpanHi >= 20000)
				{
					checkBoxInverseOutput.Checked = false;
				}
				else
				{
					checkBoxInverseOutput.Checked = true;
				}
				// Unlock status 0 shows the default "0000" and clears the stored session password.
				// Any other status shows a masked placeholder.
				if (transmitter.My330.UnLockStatus == 0)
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
				TextTag.Text = transmitter.My330.Tag;
				TextUserSign.Text = transmitter.My330.ConfigUserSign;
				TextConfigDate.Text = transmitter.My330.ConfigDate;
				textBoxDescriptor.Text = transmitter.My330.Descriptor;
				textBoxMessage.Text = transmitter.My330.Message;
				// An out-of-range MainFilter makes SelectedIndex throw
				// ArgumentOutOfRangeException. The user is warned and FilterLevel is used instead.
				ComboFilterLevel.SelectedIndex = transmitter.FilterLevel;
				try
				{
					ComboFilterLevel.SelectedIndex = (int)transmitter.My330.MainFilter;
				}
				catch (Exception)
				{
					MessageBox.Show("Check filter");
					ComboFilterLevel.SelectedIndex = transmitter.FilterLevel;
				}
				TextHourCounter.Text = transmitter.My330.RuntimeCounter.ToString();
				TextVONumber.Text = transmitter.My330.PONumber;
				TextProductId.Text = transmitter.My330.ProductID;
				TextSoftwareVer.Text = transmitter.My330.Firmware;
				TextSerialNumber.Text = transmitter.My330.SNBatch;
				TextHardwareVersion.Text = transmitter.My330.HWVersion;
				textConfigurationCounter.Text = transmitter.My330.ConfigurationCounter.ToString();
				textBoxMaxLoopVoltage.Text = transmitter.My330.MaxVoltageLoop.ToString();
				MaxAmbientTemperature = (decimal)transmitter.My330.AmbientTemperaturMax;
				MinAmbientTemperature = (decimal)transmitter.My330.AmbientTemperaturMin;
				CurrentAmbientTemperature = (decimal)transmitter.My330.DeviceTemperature;
				decimal loopVoltage = transmitter.My330.LoopVoltage / 1000u;
				// Readings below 1 are shown as 0.
				if (loopVoltage < decimal.One)
				{
					loopVoltage = decimal.Zero;
				}
				textBoxLoopVoltage.Text = loopVoltage.ToString("0.#");
				TabControl.SelectedIndex = 0;
				// Without a live connection, monitoring and simulation cannot work, so their tab
				// is removed.
				if (!transmitter.TransmitterConnected)
				{
					TabControl.TabPages.Remove(TabLogAndSimulation);
				}
				transmitter.TransmitterConnected = false;
				this.Text = transmitter.Name;
				if (FileName != "")
				{
					this.Text = this.Text + " - " + FileName;
				}
				// Set again because the combo handlers above write the chosen sensor into this
				// field.
				this.FormTransmitter = transmitter.My330;
				UpdateTemperatureValues();
			}
		}

		protected override void UpdateSimulationCurrentValues()
		{
		}

		/// <summary>
		/// Unit text for a sensor number. For table numbers 201 to 204 it reads a newly created
		/// CustomTabel, so the name is that object's default and not the configured table's.
		/// Transmitter_330.UnitName reads the configured table.
		/// </summary>
		public string UpDateUnit(byte Sensor)
		{
			string unitName = "";
			switch (Sensor)
			{
				case 2:
				case 3:
				case 4:
					unitName = "Ohm";
					break;
				case 83:
					unitName = "%";
					break;
				case 129:
				case 130:
					unitName = "mV";
					break;
				case 201:
				case 202:
				case 203:
				case 204:
					_330.CustomTabel tabel = new _330.CustomTabel();
					unitName = tabel.UnitName;
					break;
			}
			return unitName;
		}

		/// <summary>
		/// Writes every range, correction and ambient value into its box and sets every unit label.
		/// The temperature branch converts kelvin fields to the user's unit; the other branch shows
		/// raw values with units from UpDateUnit or the table. It always finishes by refreshing the
		/// error limit label.
		/// </summary>
		protected override void UpdateTemperatureValues()
		{
			if (this.Temperature)
			{
				TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
				// Range and correction values get up to two decimals, and ambient values none; for
				// example 373.15 K shows as 100 in °C.
				TextBoxLowerRange.Text = new AbsoluteTemperature(rangeLower, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxRangeUpper.Text = new AbsoluteTemperature(rangeUpper, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxReferenceHigh.Text = new AbsoluteTemperature(errorCorrectionReferenceUpper, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxReferenceLow.Text = new AbsoluteTemperature(errorCorrectionReferenceLower, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxMeasuredHigh.Text = new AbsoluteTemperature(errorCorrectionMeasuringUpper, TemperatureUnit.K).ToString("0.##", unit);
				TextBoxMeasuredLow.Text = new AbsoluteTemperature(errorCorrectionMeasuringLower, TemperatureUnit.K).ToString("0.##", unit);
				try
				{
					textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
				}
				catch (Exception)
				{
					MessageBox.Show("Error in ambient temperature");
				}
				LabelRangeLowerUnit.Text = unit.ToString();
				LabelRangeUpperUnit.Text = unit.ToString();
				LabelErrorLowerUnit.Text = unit.ToString();
				LabelErrorUpperUnit.Text = unit.ToString();
				labelLogTemperature.Text = unit.ToString();
				labelPlintTempUnit.Text = unit.ToString();
				labelUnitMaxAmbient.Text = unit.ToString();
				labelUnitMinAmbient.Text = unit.ToString();
				labelUnitCurrent.Text = unit.ToString();
				LabelErrorCorrectionLowerReferenceUnit.Text = unit.ToString();
				LabelErrorCorrectionUpperReferenceUnit.Text = unit.ToString();
				// A span is a difference, so it is built as a DifferenceTemperature and does not
				// get the 273.15 offset an absolute value would.
				DifferenceTemperature minSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
				AbsoluteTemperature maxUpper = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
				AbsoluteTemperature minLower = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
				// The unit is passed as the format provider, so the resource strings render the
				// limits in the user's unit.
				LabelSensorLimit.Text = string.Format(unit, My.Resources.Resources.UpperSensorMaxValue, maxUpper);
				LabeLowerSensorLimit.Text = string.Format(unit, My.Resources.Resources.LowerSensorLimits, minLower, minSpan);
				TextFixedCJC.Text = new AbsoluteTemperature(fixedTemperature, TemperatureUnit.K).ToString("0.##", unit);
				LabelFixedUnit.Text = unit.ToString();
			}
			else
			{
				TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
				TextBoxLowerRange.Text = Convert.ToString(rangeLower);
				TextBoxRangeUpper.Text = Convert.ToString(rangeUpper);
				// The measured boxes briefly hold the device's correction values, saved into the
				// strings, and are then overwritten with measuredValueLower and
				// measuredValueUpper.
				TextBoxMeasuredLow.Text = Convert.ToString(decimal.Round(errorCorrectionLower, 3));
				TextBoxMeasuredHigh.Text = Convert.ToString(decimal.Round(errorCorrectionUpper, 3));
				DeviceErrorCorrectionLowerString = TextBoxMeasuredLow.Text;
				DeviceErrorCorrectionUpperString = TextBoxMeasuredHigh.Text;
				TextBoxMeasuredLow.Text = Convert.ToString(decimal.Round(measuredValueLower, 3));
				TextBoxMeasuredHigh.Text = Convert.ToString(decimal.Round(measuredValueUpper, 3));
				// Without temperatures, the reference points simply mirror the range ends.
				TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
				TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
				PhysicalQuantity quantity = new PhysicalQuantity(decimal.Zero, UpDateUnit(SensorType));
				// Table sensors take their unit number and name from the complete table rather
				// than from UpDateUnit.
				if (this.FormTransmitter.SensorType >= 200)
				{
					quantity = new PhysicalQuantity(this.FormTransmitter.MyCompleteTabel.UnitNumber, this.FormTransmitter.MyCompleteTabel.UnitName);
				}
				LabelRangeLowerUnit.Text = quantity.Unit.ToString();
				LabelRangeUpperUnit.Text = quantity.Unit.ToString();
				LabelErrorLowerUnit.Text = quantity.Unit.ToString();
				LabelErrorUpperUnit.Text = quantity.Unit.ToString();
				labelLogTemperature.Text = quantity.Unit.ToString();
				labelPlintTempUnit.Text = quantity.Unit.ToString();
				labelUnitMaxAmbient.Text = unit.ToString();
				labelUnitMinAmbient.Text = unit.ToString();
				labelUnitCurrent.Text = unit.ToString();
				LabelErrorCorrectionLowerReferenceUnit.Text = quantity.Unit.ToString();
				LabelErrorCorrectionUpperReferenceUnit.Text = quantity.Unit.ToString();
				try
				{
					textBoxMaxAmbientTemperature.Text = new AbsoluteTemperature(MaxAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxMinAmbientTemperature.Text = new AbsoluteTemperature(MinAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
					textBoxCurrentTemperature.Text = new AbsoluteTemperature(CurrentAmbientTemperature, TemperatureUnit.K).ToString("0.", unit);
				}
				catch (Exception)
				{
					MessageBox.Show("Error in ambient temperature");
				}
				PhysicalQuantity maxUpper = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
				PhysicalQuantity minLower = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
				PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));
				LabelSensorLimit.Text = string.Format(My.Resources.Resources.UpperSensorMaxValue, maxUpper);
				LabeLowerSensorLimit.Text = string.Format(My.Resources.Resources.LowerSensorLimits, minLower, minSpan);
			}
			UpdateErrorLimitLabel();
		}

		public override void ApplyDynamicResources()
		{
			// Re-renders all unit-dependent text, for example after the temperature unit setting
			// has changed.
			UpdateTemperatureValues();
		}

		/// <summary>
		/// The correction limit is 10% of the span. For temperatures it is capped at 5 K: a
		/// 273.15–373.15 K range gives 10, which is capped to 5. Other sensors are not capped, so a
		/// 0–200 range shows 20.
		/// </summary>
		private void UpdateErrorLimitLabel()
		{
			if (this.Temperature)
			{
				TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
				DifferenceTemperature limit = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
				DifferenceTemperature maxLimit = new DifferenceTemperature(5d, TemperatureUnit.K);
				if (limit > maxLimit)
				{
					limit = maxLimit;
				}
				LabelErrorLimit.Text = string.Format(unit, My.Resources.Resources.MaxErrorCorrectionIs, limit);
				return;
			}
			PhysicalQuantity errorLimit = new PhysicalQuantity((decimal)(0.1 * (double)(rangeUpper - rangeLower)), UpDateUnit(SensorType));
			LabelErrorLimit.Text = string.Format(My.Resources.Resources.MaxErrorCorrectionIs, errorLimit);
		}

		/// <summary>
		/// Parses the upper range in the user's unit and converts temperatures to kelvin. For
		/// example, 150 °C becomes 423.15 K, which passes if rangeMaxUpper is 473.15 and 423.15
		/// minus rangeLower is at least MinSpann.
		/// </summary>
		public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
		{
			decimal value;
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			if (!decimal.TryParse(TextBoxRangeUpper.Text, out value))
			{
				SetError(TextBoxRangeUpper, My.Resources.Resources.MustBeNumeric);
				return;
			}
			if (this.Temperature)
			{
				value = new AbsoluteTemperature(value, unit)[TemperatureUnit.K];
			}
			// rangeUpper takes the value before the checks. The checks below only decide which
			// message SetError shows.
			rangeUpper = value;
			if (value > rangeMaxUpper)
			{
				SetError(TextBoxRangeUpper, My.Resources.Resources.OutsideRange);
				return;
			}
			if (value - rangeLower < MinSpann)
			{
				SetError(TextBoxRangeUpper, My.Resources.Resources.SpanTooNarrow);
				return;
			}
			UpdateErrorLimitLabel();
			ClearError(TextBoxRangeUpper);
		}

		/// <summary>
		/// Normalises the text when focus leaves. For temperatures, rangeUpper keeps the exact
		/// kelvin value but the box shows it rounded to a whole number: 99.6 °C is stored as 372.75
		/// K and shown as 100. Other sensors are rounded to 3 decimals. An empty upper reference
		/// box is filled with the range.
		/// </summary>
		public void TextRangeUpper_Leave(object sender, EventArgs e)
		{
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			decimal value;
			if (this.Temperature)
			{
				if (decimal.TryParse(TextBoxRangeUpper.Text, out value))
				{
					decimal kelvin = new AbsoluteTemperature(value, unit)[TemperatureUnit.K];
					rangeUpper = kelvin;
					TextBoxRangeUpper.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(kelvin, TemperatureUnit.K)[unit]));
					if (TextBoxReferenceHigh.Text == "")
					{
						TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
					}
				}
			}
			else if (decimal.TryParse(TextBoxRangeUpper.Text, out value))
			{
				rangeUpper = decimal.Round(value, 3);
				TextBoxRangeUpper.Text = rangeUpper.ToString();
				if (TextBoxReferenceHigh.Text == "")
				{
					TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
				}
			}
		}

		/// <summary>
		/// Checks the lower range against the lower limit and the minimum span, then refreshes the
		/// limit labels. rangeLower itself is stored by TextRangeLowerNew_Leave, not here.
		/// </summary>
		public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
		{
			if (this.Temperature)
			{
				TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
				decimal value;
				if (!decimal.TryParse(TextBoxLowerRange.Text, out value))
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
					return;
				}
				// Converted to kelvin first so that it compares with rangeMinLower and rangeUpper
				// in the same unit.
				value = new AbsoluteTemperature(value, unit)[TemperatureUnit.K];
				if (value < rangeMinLower)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				if (rangeUpper - value < MinSpann)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
					return;
				}
				DifferenceTemperature minSpan = new DifferenceTemperature((double)MinSpann, TemperatureUnit.C);
				AbsoluteTemperature maxUpper = new AbsoluteTemperature(rangeMaxUpper, TemperatureUnit.K);
				AbsoluteTemperature minLower = new AbsoluteTemperature(rangeMinLower, TemperatureUnit.K);
				LabelSensorLimit.Text = string.Format(unit, My.Resources.Resources.UpperSensorMaxValue, maxUpper);
				LabeLowerSensorLimit.Text = string.Format(unit, My.Resources.Resources.LowerSensorLimits, minLower, minSpan);
			}
			else
			{
				decimal value;
				if (!decimal.TryParse(TextBoxLowerRange.Text, out value))
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.MustBeNumeric);
					return;
				}
				if (value < rangeMinLower)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				// For resistance sensors 2 to 4, the lower end may be at most half the upper end;
				// with an upper end of 400 the lower end must not exceed 200.
				if (SensorType >= 2 && SensorType <= 4 && value > rangeUpper / 2m)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.OutsideRange);
					return;
				}
				if (rangeUpper - value < MinSpann)
				{
					SetError(TextBoxLowerRange, My.Resources.Resources.SpanTooNarrow);
					return;
				}
				PhysicalQuantity maxUpper = new PhysicalQuantity(rangeMaxUpper, UpDateUnit(SensorType));
				PhysicalQuantity minLower = new PhysicalQuantity(rangeMinLower, UpDateUnit(SensorType));
				PhysicalQuantity minSpan = new PhysicalQuantity(MinSpann, UpDateUnit(SensorType));
				LabelSensorLimit.Text = string.Format(My.Resources.Resources.UpperSensorMaxValue, maxUpper);
				LabeLowerSensorLimit.Text = string.Format(My.Resources.Resources.LowerSensorLimits, minLower, minSpan);
			}
			UpdateErrorLimitLabel();
			ClearError(TextBoxLowerRange);
		}

		/// <summary>
		/// Stores rangeLower when focus leaves: exact kelvin for temperatures (the box shows a
		/// whole number), 3 decimals otherwise. An empty lower reference box is filled with the
		/// range.
		/// </summary>
		public void TextRangeLowerNew_Leave(object sender, EventArgs e)
		{
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			decimal value;
			if (this.Temperature)
			{
				if (decimal.TryParse(TextBoxLowerRange.Text, out value))
				{
					decimal kelvin = new AbsoluteTemperature(value, unit)[TemperatureUnit.K];
					rangeLower = kelvin;
					TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(kelvin, TemperatureUnit.K)[unit]));
					if (TextBoxReferenceLow.Text == "")
					{
						TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
					}
				}
			}
			else if (decimal.TryParse(TextBoxLowerRange.Text, out value))
			{
				rangeLower = decimal.Round(value, 3);
				TextBoxLowerRange.Text = rangeLower.ToString();
				if (TextBoxReferenceLow.Text == "")
				{
					TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
				}
			}
		}

		/// <summary>
		/// A fixed CJC value is accepted only between 233.15 K and 358.15 K, that is −40 °C to 85
		/// °C.
		/// </summary>
		public void TextFixedCJC_Validating(object sender, CancelEventArgs e)
		{
			decimal value;
			if (!decimal.TryParse(TextFixedCJC.Text, out value))
			{
				SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
				return;
			}
			AbsoluteTemperature temperature = new AbsoluteTemperature(value, new TemperatureUnit(Settings.Default.CurrentTemperatureUnit));
			if (temperature < new AbsoluteTemperature(233.15m, TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
			if (temperature > new AbsoluteTemperature(358.15m, TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			// Going through the "0.##" text and back rounds the stored kelvin to two decimals.
			// This relies on decimal.Parse reading the same culture the text was formatted with.
			fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), unit).ToString("0.##", TemperatureUnit.K));
			ClearError(TextFixedCJC);
		}

		/// <summary>
		/// Rejects only values below absolute zero. The box is redisplayed rounded to two decimals
		/// in the user's unit, so 21.456 becomes 21.46.
		/// </summary>
		public void TextFixedCJC_Leave(object sender, EventArgs e)
		{
			decimal value;
			if (!decimal.TryParse(TextFixedCJC.Text, out value))
			{
				SetError(TextFixedCJC, My.Resources.Resources.MustBeNumeric);
				return;
			}
			if (new AbsoluteTemperature(value, new TemperatureUnit(Settings.Default.CurrentTemperatureUnit)) < new AbsoluteTemperature(decimal.Zero, TemperatureUnit.K))
			{
				SetError(TextFixedCJC, My.Resources.Resources.OutsideRange);
				return;
			}
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			fixedTemperature = decimal.Parse(new AbsoluteTemperature(decimal.Parse(TextFixedCJC.Text), unit).ToString("0.##", TemperatureUnit.K));
			TextFixedCJC.Text = Convert.ToString(Math.Round(value, 2));
			ClearError(TextFixedCJC);
		}

		/// <summary>
		/// Blocks Ctrl+V and Shift+Insert when the clipboard text holds any character outside codes
		/// 32 to 127. The same boxes' KeyPress handlers limit typed characters.
		/// </summary>
		public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
		{
			if (((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift)) && Clipboard.ContainsText())
			{
				string text = Clipboard.GetText();
				foreach (char character in text)
				{
					int code = character;
					if (code < 32 || code > 127)
					{
						e.SuppressKeyPress = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Only printable ASCII 32 to 126 and backspace (8) may be typed into the device
		/// information fields.
		/// </summary>
		public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
		{
			int code = e.KeyChar;
			if ((code > 126 || code < 32) && code != 8)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same as TextDevInfo_KeyPress but starting at 33, so spaces cannot be typed into
		/// passwords.
		/// </summary>
		public void PasswordText_KeyPress(object sender, KeyPressEventArgs e)
		{
			int code = e.KeyChar;
			if ((code > 126 || code < 33) && code != 8)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Validates the four correction boxes, treating every value as a temperature converted to
		/// kelvin. Measured values must lie within the matching reference plus or minus the limit.
		/// References must lie within the matching range end plus or minus the smaller of the limit
		/// and 5.
		/// </summary>
		public void TextError_Validating(object sender, CancelEventArgs e)
		{
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			decimal value;
			decimal reference;
			if (!decimal.TryParse(((TextBox)sender).Text, out value))
			{
				SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				return;
			}
			value = decimal.Round(new AbsoluteTemperature(value, unit)[TemperatureUnit.K], 3);
			// The 10% of span limit is capped at 5 K, the same rule as UpdateErrorLimitLabel.
			decimal maxError = new AbsoluteTemperature((decimal)(0.1 * (double)(rangeUpper - rangeLower)), TemperatureUnit.K)[TemperatureUnit.K];
			decimal maxErrorLimit = new AbsoluteTemperature(5m, TemperatureUnit.K)[TemperatureUnit.K];
			if (maxError > maxErrorLimit)
			{
				maxError = maxErrorLimit;
			}
			// The sender matches exactly one box, so only one of the four blocks runs.
			if (sender.Equals(TextBoxMeasuredHigh))
			{
				if (!decimal.TryParse(TextBoxReferenceHigh.Text, out reference))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				reference = decimal.Round(new AbsoluteTemperature(reference, unit)[TemperatureUnit.K], 3);
				// With a 371.15 K reference and a limit of 5, a measured 104 °C (377.15 K) is
				// above 376.15 and is rejected.
				if (Math.Abs(value) > reference + maxError || Math.Abs(value) < reference - maxError)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxMeasuredHigh);
			}
			if (sender.Equals(TextBoxMeasuredLow))
			{
				if (!decimal.TryParse(TextBoxReferenceLow.Text, out reference))
				{
					SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
					return;
				}
				reference = decimal.Round(new AbsoluteTemperature(reference, unit)[TemperatureUnit.K], 3);
				if (Math.Abs(value) > reference + maxError || Math.Abs(value) < reference - maxError)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxMeasuredLow);
			}
			if (sender.Equals(TextBoxReferenceHigh))
			{
				// The upper reference must stay near rangeUpper. With a 373.15 K upper end and a
				// limit of 5, 98 °C (371.15 K) is accepted.
				if (Math.Abs(value) > maxError + rangeUpper || Math.Abs(value) < rangeUpper - maxError
					|| Math.Abs(value) > rangeUpper + 5m || Math.Abs(value) < rangeUpper - 5m)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxReferenceHigh);
			}
			if (sender.Equals(TextBoxReferenceLow))
			{
				if (Math.Abs(value) > maxError + rangeLower || Math.Abs(value) < rangeLower - maxError
					|| Math.Abs(value) > rangeLower + 5m || Math.Abs(value) < rangeLower - 5m)
				{
					SetError((Control)sender, My.Resources.Resources.OutsideRange);
					return;
				}
				ClearError(TextBoxReferenceLow);
			}
		}

		/// <summary>
		/// Stores the box's value in kelvin, rounded to 3 decimals, into the field that matches the
		/// sender. Unparsable text leaves the field unchanged.
		/// </summary>
		public void TextError_Leave(object sender, EventArgs e)
		{
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			TextBox textBox = (TextBox)sender;
			decimal value;
			if (decimal.TryParse(textBox.Text, out value))
			{
				decimal kelvin = decimal.Round(new AbsoluteTemperature(value, unit)[TemperatureUnit.K], 3);
				if (sender.Equals(TextBoxMeasuredHigh))
				{
					errorCorrectionMeasuringUpper = kelvin;
				}
				else if (sender.Equals(TextBoxMeasuredLow))
				{
					errorCorrectionMeasuringLower = kelvin;
				}
				else if (sender.Equals(TextBoxReferenceHigh))
				{
					errorCorrectionReferenceUpper = kelvin;
				}
				else if (sender.Equals(TextBoxReferenceLow))
				{
					errorCorrectionReferenceLower = kelvin;
				}
			}
		}

		/// <summary>
		/// Checks the cable resistance only while the box is shown, which happens with the first
		/// connection option. A hidden box has its error cleared without being checked.
		/// </summary>
		public void TextboxWireResistance_Validating(object sender, CancelEventArgs e)
		{
			if (textBoxCableResistance.Visible)
			{
				decimal value;
				if (!decimal.TryParse(textBoxCableResistance.Text, out value))
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeNumeric);
					return;
				}
				if (value > 40m)
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeLessThanMax);
					return;
				}
				if (value < decimal.Zero)
				{
					SetError(textBoxCableResistance, My.Resources.Resources.MustBeGreaterThanMin);
					return;
				}
				// The value is stored only after all checks pass, so a rejected entry keeps the
				// previous value.
				CableResistance = value;
			}
			ClearError((Control)sender);
		}

		/// <summary>
		/// The value must be between 10 and 1000, and like the cable check it runs only while the
		/// box is visible.
		/// </summary>
		public void TextboxResistance_Validating(object sender, CancelEventArgs e)
		{
			if (textBoxResistance.Visible)
			{
				decimal value;
				if (!decimal.TryParse(textBoxResistance.Text, out value))
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeNumeric);
					return;
				}
				if (value > 1000m)
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeLessThanMax);
					return;
				}
				if (value < 10m)
				{
					SetError(textBoxResistance, My.Resources.Resources.MustBeGreaterThanMin);
					return;
				}
				PtxResistance = value;
			}
			ClearError((Control)sender);
		}

		/// <summary>
		/// Yes (save) returns true, No (discard) returns false, and Cancel or closing the box
		/// returns null.
		/// </summary>
		public override bool? Close()
		{
			switch (MessageBox.Show(My.Resources.Resources.SaveConfiguration, "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return true;
				case DialogResult.No:
					return false;
				default:
					return null;
			}
		}

		public void Form330_Load(object sender, EventArgs e)
		{
			// With no stored selection, the second connection and first sensor are chosen. This
			// raises both change handlers, which set visibility and limits.
			if (comboBoxConnection.SelectedIndex == -1)
			{
				comboBoxConnection.SelectedIndex = 1;
			}
			if (comboBoxSensors.SelectedIndex == -1)
			{
				comboBoxSensors.SelectedIndex = 0;
			}
			// Reading Transmitter builds a complete new transmitter just to get its name.
			this.Text = Transmitter.Name;
			// The box holding its "Product ID" placeholder text is taken to mean no device data,
			// so system correction stays disabled.
			if (TextProductId.Text != "Product ID")
			{
				SystemErrorCorrectionOn();
			}
			else
			{
				SystemErrorCorrectionOff();
			}
			labelPasswordInfo.Text = My.Resources.Resources.PasswordDefault;
			labelPlintTemp.Text = My.Resources.Resources.TerminalTemp;
		}

		/// <summary>
		/// Refills the filter list with one of two 17-entry tables and reselects the previous
		/// index. Both tables have the same length, so the index stays valid. Any other table
		/// number leaves the list empty.
		/// </summary>
		private void UpdateFilter(byte FilterTabell)
		{
			int selectedIndex = ComboFilterLevel.SelectedIndex;
			ComboFilterLevel.Items.Clear();
			switch (FilterTabell)
			{
				case 0:
					ComboFilterLevel.Items.AddRange(new object[] {
						"0.22", "1.1", "1.5", "2.3", "3.1", "4.6", "6.8", "11", "13",
						"20", "27", "42", "55", "83", "109", "167", "219" });
					break;
				case 1:
					ComboFilterLevel.Items.AddRange(new object[] {
						"0.15", "0.5", "0.6", "0.9", "1.2", "1.9", "2.4", "3.6", "4.8",
						"7.3", "9.5", "14", "18", "29", "40", "58", "76" });
					break;
			}
			ComboFilterLevel.SelectedIndex = selectedIndex;
		}

		private void SystemErrorCorrectionOff()
		{
			RadioButtonSystemErrorCorrection.Enabled = false;
			labelSystemCorrection.Enabled = false;
			labelSystemError.Enabled = false;
			labelSystemCorrectionCorrection.Enabled = false;
			PictureBoxSystemCorrection.Enabled = false;
		}

		private void SystemErrorCorrectionOn()
		{
			RadioButtonSystemErrorCorrection.Enabled = true;
			labelSystemCorrection.Enabled = true;
			labelSystemError.Enabled = true;
			labelSystemCorrectionCorrection.Enabled = true;
		}

		public void CheckBoxErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = CheckBoxErrorCorrection.Checked;
			TextBoxMeasuredHigh.Enabled = enabled;
			TextBoxMeasuredLow.Enabled = enabled;
			TextBoxReferenceHigh.Enabled = enabled;
			TextBoxReferenceLow.Enabled = enabled;
		}

		/// <summary>
		/// The measure buttons are enabled only when correction is on and system correction is
		/// selected, because only then is the device queried.
		/// </summary>
		private void CheckBoxErrorCorrection_CheckedChanged_1(object sender, EventArgs e)
		{
			if (CheckBoxErrorCorrection.Checked)
			{
				TextBoxMeasuredHigh.Enabled = true;
				TextBoxMeasuredLow.Enabled = true;
				TextBoxReferenceHigh.Enabled = true;
				TextBoxReferenceLow.Enabled = true;
				ButtonMeasureLower.Enabled = RadioButtonSystemErrorCorrection.Checked;
				ButtonMeasureUpper.Enabled = RadioButtonSystemErrorCorrection.Checked;
				return;
			}
			TextBoxMeasuredHigh.Enabled = false;
			TextBoxMeasuredLow.Enabled = false;
			TextBoxReferenceHigh.Enabled = false;
			TextBoxReferenceLow.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			ButtonMeasureUpper.Enabled = false;
		}

		/// <summary>
		/// Buttons stay disabled until timerMeasure reaches SysFinishOk, so a second measurement
		/// cannot overlap. The state machine restarts from SysMode330, which SysFinishOk leaves at
		/// SysInit.
		/// </summary>
		private void ButtonMeasureUpper_Click(object sender, EventArgs e)
		{
			TimeOutMeasuring = 0;
			UpperMeasuring = true;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		private void ButtonMeasureLower_Click(object sender, EventArgs e)
		{
			UpperMeasuring = false;
			TimeOutMeasuring = 0;
			ButtonMeasureUpper.Enabled = false;
			ButtonMeasureLower.Enabled = false;
			timerMeasure.Enabled = true;
		}

		public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Accepts 4 to 20 and stores the value times 1000. The start button is enabled only after
		/// a valid value, and the field is reset to 0 first so that a failure leaves no stale
		/// value.
		/// </summary>
		public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
		{
			decimal current;
			TextBox textBox = (TextBox)sender;
			simulatedcurrent = 0u;
			if (!decimal.TryParse(textBox.Text, out current))
			{
				SetError((Control)sender, My.Resources.Resources.MustBeNumeric);
				buttonStartSimulation.Enabled = false;
				return;
			}
			if (current < 4m || current > 20m)
			{
				SetError((Control)sender, My.Resources.Resources.OutsideRange);
				buttonStartSimulation.Enabled = false;
				return;
			}
			buttonStartSimulation.Enabled = true;
			simulatedcurrent = Convert.ToUInt32(current * 1000m);
			ClearError(textBoxSimulationCurrent);
		}

		/// <summary>
		/// Sensor correction shows the sensor value labels and hides the measure labels and
		/// buttons; system correction does the reverse.
		/// </summary>
		private void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSensorErrorCorrection.Checked)
			{
				LabelSensorLowerValue.Visible = true;
				LabelSensorUpperValue.Visible = true;
				LabelMeasureLower.Visible = false;
				LabelMeasureUpper.Visible = false;
				ButtonMeasureLower.Visible = false;
				ButtonMeasureUpper.Visible = false;
			}
		}

		private void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSystemErrorCorrection.Checked)
			{
				LabelSensorLowerValue.Visible = false;
				LabelSensorUpperValue.Visible = false;
				LabelMeasureLower.Visible = true;
				LabelMeasureUpper.Visible = true;
				ButtonMeasureLower.Visible = true;
				ButtonMeasureUpper.Visible = true;
				// The buttons are enabled only if correction is also checked.
				ButtonMeasureLower.Enabled = CheckBoxErrorCorrection.Checked;
				ButtonMeasureUpper.Enabled = CheckBoxErrorCorrection.Checked;
			}
		}

		/// <summary>
		/// Closes the port, disconnects through the communication form and stops its 500 ms timer.
		/// </summary>
		private void DisconnectTransmitter()
		{
			FormCommunication.Default.OpenComport("OFF USB", false);
			FormCommunication.Default.ButtonDisConnect_Click(null, null);
			FormCommunication.Default.Timer_500.Enabled = false;
		}

		/// <summary>
		/// The first press, while Stop is disabled, switches to update mode. It connects only if
		/// monitoring is not running, since a running monitor already holds the connection. Later
		/// presses just send the new current.
		/// </summary>
		private void buttonStartSimulation_Click(object sender, EventArgs e)
		{
			if (!buttonStopSimulation.Enabled)
			{
				buttonStartSimulation.Text = "Update";
				buttonStopSimulation.Enabled = true;
				if (buttonStartMonitor.Enabled)
				{
					Module1.ConnectedDeviceText = "";
					Module1.AskForId = false;
					Delay = 15;
					FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
					timerAnswer.Enabled = true;
					// Waits for the connect answer while pumping messages. When Delay reaches 0
					// after about 15 ticks, the wait gives up, reports the error and stops the
					// simulation.
					while (Module1.ConnectedDeviceText == "")
					{
						Application.DoEvents();
						if (Delay == 0)
						{
							Module1.ConnectedDeviceText = "Error";
							MessageBox.Show(My.Resources.Resources.ErrorCommunication);
							buttonStopSimulation_Click(null, null);
							buttonStopSimulation.Enabled = false;
							return;
						}
					}
					timerAnswer.Enabled = false;
				}
			}
			_330.SC1504 simulator = new _330.SC1504();
			// Start and stop build the same command. The stop command passes "00" where start
			// passes "01".
			string command = simulator.BuildSimulationCommand("00", "01", (int)simulatedcurrent, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(command, false);
		}

		private void buttonStopSimulation_Click(object sender, EventArgs e)
		{
			buttonStartSimulation.Text = "Start";
			buttonStopSimulation.Enabled = false;
			_330.SC1504 simulator = new _330.SC1504();
			string command = simulator.BuildSimulationCommand("00", "00", (int)simulatedcurrent, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(command, false);
			// Gives the stop command time to go out before the port may be closed.
			System.Threading.Thread.Sleep(100);
			// The connection is kept while monitoring is still running.
			if (!buttonStopMonitor.Enabled)
			{
				DisconnectTransmitter();
			}
		}

		/// <summary>
		/// Monitoring starts from LogInit. timerLog runs every 10 ms, so the states below advance
		/// quickly.
		/// </summary>
		private void buttonStartMonitor_Click(object sender, EventArgs e)
		{
			buttonStartMonitor.Enabled = false;
			buttonStopMonitor.Enabled = true;
			buttonSaveSamples.Enabled = true;
			textBoxSampling.Enabled = true;
			progressBarLog.Visible = true;
			LogMode330 = LogModeDEf.LogInit;
			timerLog.Enabled = true;
		}

		private void buttonStopMonitor_Click(object sender, EventArgs e)
		{
			buttonStartMonitor.Enabled = true;
			buttonStopMonitor.Enabled = false;
			buttonSaveSamples.Enabled = false;
			textBoxSampling.Enabled = false;
			progressBarLog.Visible = false;
			textBoxMonitorTemperature.Text = "";
			textBoxMonitorSensorStatus.Text = "";
			textBoxMonitorCurrentLoop.Text = "";
			// A visible file progress bar means CSV logging is active. Calling the save handler
			// toggles it off and closes the file.
			if (progressBarLogToFile.Visible)
			{
				buttonSave330Samples_Click(sender, e);
			}
			LogMode330 = LogModeDEf.LogInit;
			timerLog.Enabled = false;
			// The connection stays open while a simulation still needs it.
			if (!buttonStopSimulation.Enabled)
			{
				DisconnectTransmitter();
			}
		}

		/// <summary>
		/// Monitoring state machine. It goes Init, Connect, WaitConnect, Writing, then alternates
		/// Writing and WaitingAnswer until stopped. If a simulation already holds the connection,
		/// Init jumps straight to Writing. A connect failure goes to ErrorConnect, then
		/// FinishLogging, which stops the monitor.
		/// </summary>
		private void timerLog_Tick(object sender, EventArgs e)
		{
			switch (LogMode330)
			{
				case LogModeDEf.LogInit:
					LogMode330 = LogModeDEf.LogConnect;
					Delay = 15;
					if (buttonStopSimulation.Enabled)
					{
						LogMode330 = LogModeDEf.LogWriting;
					}
					break;
				case LogModeDEf.LogConnect:
					Module1.ConnectedDeviceText = "";
					Module1.AskForId = false;
					FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
					LogMode330 = LogModeDEf.LogWaitConnect;
					break;
				case LogModeDEf.LogWaitConnect:
					timerAnswer.Enabled = true;
					// timerLog is paused during the blocking wait so that DoEvents cannot re-enter
					// this handler. It resumes only if the monitor is still on.
					timerLog.Enabled = false;
					while (Module1.ConnectedDeviceText == "")
					{
						Application.DoEvents();
						if (Delay == 0)
						{
							// Setting Delay to -1 keeps the timeout from firing again. Writing
							// "Error" ends the wait loop.
							Delay = -1;
							Module1.ConnectedDeviceText = "Error";
							LogMode330 = LogModeDEf.LogErrorConnect;
						}
					}
					timerAnswer.Enabled = false;
					timerLog.Enabled = buttonStopMonitor.Enabled;
					if (Module1.ConnectedDeviceText != "Error")
					{
						LogMode330 = LogModeDEf.LogWriting;
					}
					break;
				case LogModeDEf.LogWriting:
					LogMode330 = LogModeDEf.LogWaitingAnswer;
					FormCommunication.AnswerFrom_9600_Port = "";
					// The answer field is cleared before sending, so only a new reply ends
					// WaitingAnswer.
					string command = LogTransmitter.BuildExtendedLogCommand("00", "0", true);
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(command, false);
					timeStart.Restart();
					break;
				case LogModeDEf.LogWaitingAnswer:
					if (FormCommunication.AnswerFrom_9600_Port != "")
					{
						string answer = FormCommunication.AnswerFrom_9600_Port;
						FormCommunication.AnswerFrom_9600_Port = "";
						ShowLogAnswer(answer);
						LogMode330 = LogModeDEf.LogWriting;
					}
					else if (timeStart.ElapsedMilliseconds > 500L)
					{
						LogMode330 = LogModeDEf.LogWriting;
					}
					break;
				case LogModeDEf.LogErrorConnect:
					Module1.ConnectedDeviceText = "Error";
					// The timer is paused while the modal message box runs its own message loop,
					// then FinishLogging stops the monitor.
					timerLog.Enabled = false;
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					LogMode330 = LogModeDEf.LogFinishLogging;
					timerLog.Enabled = true;
					break;
				case LogModeDEf.LogFinishLogging:
					buttonStopMonitor_Click(null, null);
					LogMode330 = LogModeDEf.LogInit;
					timerLog.Enabled = false;
					break;
				case LogModeDEf.LogSortedANswerr:
				case LogModeDEf.LogError:
				case LogModeDEf.LogFinishOk:
				case LogModeDEf.LogEndErrorMessage:
					break;
				default:
					LogMode330 = LogModeDEf.LogInit;
					break;
			}
		}

		/// <summary>
		/// Shows one monitoring reply. Answers that fail the check or cannot be split into loop,
		/// sensor, extra and terminal blocks are ignored. The loop value is divided by 1000 with
		/// three decimals, so 12345 shows as 12.345.
		/// </summary>
		private void ShowLogAnswer(string answer)
		{
			string errorText = "";
			string status = "";
			if (!LogTransmitter.CheckAnswer(answer, ref errorText, ref status))
			{
				return;
			}
			textBoxMonitorSensorStatus.Text = status;
			string sortStatus = "";
			string sortText = "";
			_330.SC1504.LogDataBlock loopBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock sensorBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock extraBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock terminalBlock = default(_330.SC1504.LogDataBlock);
			if (!LogTransmitter.SortLogAnswer(answer, ref sortStatus, ref sortText, ref loopBlock, ref sensorBlock, ref extraBlock, ref terminalBlock))
			{
				return;
			}
			textBoxMonitorCurrentLoop.Text = ((decimal)loopBlock.MessuredValue / 1000m).ToString("0.000");
			decimal value;
			// A zero terminal reading is not shown. Otherwise it is taken as kelvin times 1000 and
			// converted to the user's unit.
			if (terminalBlock.MessuredValue != 0)
			{
				TemperatureUnit terminalUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
				value = decimal.Round((decimal)(terminalBlock.MessuredValue / 1000d), 2);
				textBoxPlintTemp.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[terminalUnit]);
			}
			switch (sensorBlock.Number)
			{
				case 2:
				case 3:
				case 4:
				case 83:
				case 129:
				case 130:
					// For non-temperature sensors, a short shows the sensor's lower limit and an
					// open sensor shows its upper limit. Normal readings show 3 decimals in the
					// sensor's unit.
					if (status == "Sensor short")
					{
						value = (decimal)this.FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
					}
					else if (status == "Sensor open")
					{
						value = (decimal)this.FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
					}
					else
					{
						value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 3);
					}
					textBoxMonitorTemperature.Text = value.ToString();
					break;
				case 200:
				case 201:
				case 202:
				case 203:
				case 204:
					TemperatureUnit tabelUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
					// A table reading is converted from kelvin only if the table is a temperature
					// table.
					if (status == "Ok")
					{
						if (this.FormTransmitter.MainCustomTabel.IsTemperature)
						{
							value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 2);
							textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[tabelUnit]);
						}
						else
						{
							value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 3);
							textBoxMonitorTemperature.Text = value.ToString();
						}
						break;
					}
					if (status == "Sensor short")
					{
						value = (decimal)this.FormTransmitter.MainCustomTabel.MaxLower / 1000m;
					}
					else if (status == "Sensor open")
					{
						value = (decimal)this.FormTransmitter.MainCustomTabel.MaxUpper / 1000m;
					}
					else if (this.FormTransmitter.MainCustomTabel.IsTemperature)
					{
						value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 2);
					}
					else
					{
						value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 3);
					}
					textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[tabelUnit]);
					break;
				// Other sensor numbers are temperature sensors. Their kelvin readings, or limits
				// on short or open, are converted to the user's unit.
				default:
					TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
					if (status == "Ok")
					{
						value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 2);
					}
					else if (status == "Sensor short")
					{
						value = (decimal)this.FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
					}
					else if (status == "Sensor open")
					{
						value = (decimal)this.FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
					}
					else
					{
						value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 3);
					}
					textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[unit]);
					break;
			}
		}

		private void buttonDefaultSystemValue_Click(object sender, EventArgs e)
		{
			// Copies the range into the reference boxes and the references into the measured
			// boxes. UpdateTemperatureValues then rewrites these boxes from the stored fields.
			TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
			TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
			TextBoxMeasuredLow.Text = TextBoxReferenceLow.Text;
			TextBoxMeasuredHigh.Text = TextBoxReferenceHigh.Text;
			UpdateTemperatureValues();
		}

		/// <summary>
		/// One-shot measuring state machine, ticking every 500 ms. It connects, sends a plain log
		/// command, and on a usable answer goes to SysFinishOk. That state disconnects, re-enables
		/// the measure buttons and resets to SysInit. A failed connect or check goes through
		/// ErrorConnect to FinishOk.
		/// </summary>
		private void timerMeasure_Tick_1(object sender, EventArgs e)
		{
			switch (SysMode330)
			{
				case SystemMeasuringDef.SysInit:
					SysMode330 = SystemMeasuringDef.SysConnect;
					Delay = 15;
					break;
				case SystemMeasuringDef.SysConnect:
					Module1.ConnectedDeviceText = "";
					FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
					SysMode330 = SystemMeasuringDef.SysWaitConnect;
					break;
				case SystemMeasuringDef.SysWaitConnect:
					timerAnswer.Enabled = true;
					while (Module1.ConnectedDeviceText == "")
					{
						Application.DoEvents();
						// There is no Delay = -1 here, so after the message timerMeasure is turned
						// off and on again so the state machine continues.
						if (Delay == 0)
						{
							Module1.ConnectedDeviceText = "Error";
							SysMode330 = SystemMeasuringDef.SysErrorConnect;
						}
					}
					timerAnswer.Enabled = false;
					if (Module1.ConnectedDeviceText != "Error")
					{
						SysMode330 = SystemMeasuringDef.SysWriting;
					}
					break;
				case SystemMeasuringDef.SysWriting:
					SysMode330 = SystemMeasuringDef.SysWaitingAnswer;
					FormCommunication.AnswerFrom_9600_Port = "";
					string command = LogTransmitter.BuildLogCommand("00", "0000", true);
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(command, false);
					timeStart.Restart();
					break;
				case SystemMeasuringDef.SysWaitingAnswer:
					// HandleMeasureAnswer sets the next state. A reply it cannot sort leaves the
					// state at WaitingAnswer, so the command is resent after 500 ms.
					if (FormCommunication.AnswerFrom_9600_Port != "")
					{
						string answer = FormCommunication.AnswerFrom_9600_Port;
						FormCommunication.AnswerFrom_9600_Port = "";
						HandleMeasureAnswer(answer);
					}
					else if (timeStart.ElapsedMilliseconds > 500L)
					{
						SysMode330 = SystemMeasuringDef.SysWriting;
					}
					break;
				case SystemMeasuringDef.SysFinishOk:
					timerMeasure.Enabled = false;
					DisconnectTransmitter();
					ButtonMeasureLower.Enabled = true;
					ButtonMeasureUpper.Enabled = true;
					SysMode330 = SystemMeasuringDef.SysInit;
					break;
				case SystemMeasuringDef.SysEndErrorMessage:
					SysMode330 = SystemMeasuringDef.SysErrorConnect;
					break;
				case SystemMeasuringDef.SysErrorConnect:
					Module1.ConnectedDeviceText = "Error";
					// Paused around the modal message box so ticks do not re-enter, then resumed
					// to run FinishOk.
					timerMeasure.Enabled = false;
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					SysMode330 = SystemMeasuringDef.SysFinishOk;
					timerMeasure.Enabled = true;
					break;
				case SystemMeasuringDef.SysFinishMeasuring:
					SysMode330 = SystemMeasuringDef.SysInit;
					break;
				case SystemMeasuringDef.SysSortedANswerr:
				case SystemMeasuringDef.SysError:
					break;
				default:
					SysMode330 = SystemMeasuringDef.SysInit;
					break;
			}
		}

		/// <summary>
		/// Turns a measurement reply into a correction point. A failed check goes to the error
		/// path.
		/// </summary>
		private void HandleMeasureAnswer(string answer)
		{
			string errorText = "";
			string status = "";
			if (!LogTransmitter.CheckAnswer(answer, ref errorText, ref status))
			{
				SysMode330 = SystemMeasuringDef.SysEndErrorMessage;
				return;
			}
			textBoxMonitorSensorStatus.Text = status;
			string sortStatus = "";
			string sortText = "";
			_330.SC1504.LogDataBlock loopBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock sensorBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock extraBlock = default(_330.SC1504.LogDataBlock);
			_330.SC1504.LogDataBlock terminalBlock = default(_330.SC1504.LogDataBlock);
			if (!LogTransmitter.SortLogAnswer(answer, ref sortStatus, ref sortText, ref loopBlock, ref sensorBlock, ref extraBlock, ref terminalBlock))
			{
				return;
			}
			decimal value;
			// Sensors that are not temperature sensors only display the reading. They do not set a
			// correction point, but they still finish the measurement.
			switch (sensorBlock.Number)
			{
				case 2:
				case 3:
				case 4:
				case 83:
				case 129:
				case 130:
				case 200:
				case 201:
				case 202:
				case 203:
				case 204:
					value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 3);
					textBoxMonitorTemperature.Text = value.ToString();
					SysMode330 = SystemMeasuringDef.SysFinishOk;
					break;
				default:
					TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
					value = decimal.Round((decimal)(sensorBlock.MessuredValue / 1000d), 2);
					// The stored point keeps full precision while the box shows two decimals in
					// the user's unit; for example 373152 becomes 373.152 K stored and shows as
					// 100 in °C.
					if (UpperMeasuring)
					{
						errorCorrectionMeasuringUpper = (decimal)sensorBlock.MessuredValue / 1000m;
						TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[unit]);
					}
					else
					{
						errorCorrectionMeasuringLower = (decimal)sensorBlock.MessuredValue / 1000m;
						TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(value, TemperatureUnit.K)[unit]);
					}
					SysMode330 = SystemMeasuringDef.SysFinishOk;
					break;
			}
		}

		/// <summary>
		/// Toggles CSV logging. The sampling box is in seconds, so "2.5" gives a 2500 ms interval;
		/// unparsable text falls back to 1 second. On start, a file is chosen and a device header
		/// line and a column header line are written before the timer runs. On stop, the timer is
		/// halted and the file closed.
		/// </summary>
		private void buttonSave330Samples_Click(object sender, EventArgs e)
		{
			try
			{
				LogTime = double.Parse(textBoxSampling.Text) * 1000d;
			}
			catch
			{
				LogTime = 1000d;
				textBoxSampling.Text = "1";
			}
			if (!LogToFile)
			{
				// The flag is set before the dialog, so the next press takes the stop branch even
				// if the dialog was cancelled.
				LogToFile = true;
				SaveFileDialog.DefaultExt = "csv";
				SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
				SaveFileDialog.FileName = "*.csv";
				if (SaveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = SaveFileDialog.FileName;
					try
					{
						progressBarLogToFile.Visible = true;
						string header = "Id: " + TextProductId.Text;
						header = header + ";PO number: " + TextVONumber.Text;
						header = header + ";SN:" + TextSerialNumber.Text;
						header = header + ";Operational hour: " + TextHourCounter.Text;
						header = header + ";Hardware Version: " + TextHardwareVersion.Text;
						header = header + ";Firmware Version: " + TextSoftwareVer.Text;
						header += " \r\n";
						LogWriterUser = new StreamWriter(fileName);
						LogWriterUser.WriteLine(header);
						header = "Date";
						header += ";Time";
						header += ";Temperature;";
						header += ";CurrentLoop;";
						header += ";Sensor status";
						LogWriterUser.Write(header + "\r\n");
						TimerLogToFile.Interval = Convert.ToInt32(LogTime);
						TimerLogToFile.Enabled = true;
						buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
					}
					catch (Exception ex)
					{
						progressBarLogToFile.Visible = false;
						LogToFile = false;
						TimerLogToFile.Enabled = false;
						buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
						MessageBox.Show(ex.ToString());
					}
				}
			}
			else
			{
				progressBarLogToFile.Visible = false;
				LogToFile = false;
				TimerLogToFile.Enabled = false;
				buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
				try
				{
					// Close errors are ignored because logging is already marked as stopped.
					LogWriterUser.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Appends one semicolon-separated line with date, time, monitored value, unit name, loop
		/// current with "mA" and sensor status. It copies whatever the monitoring boxes show at
		/// that moment.
		/// </summary>
		private void TimerLogToFile_Tick(object sender, EventArgs e)
		{
			MyDate = DateTime.Now.ToString("yyyy-MM-dd");
			MyTime = DateTime.Now.ToString("HH:mm:ss");
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			LineText = MyDate + ";" + MyTime;
			string unitName = unit.ToString();
			// Unit symbols are written out as words in the CSV; units that match none are kept as
			// they are.
			if (unitName.StartsWith("°C"))
			{
				unitName = "Celsius";
			}
			else if (unitName.StartsWith("°F"))
			{
				unitName = "Fahreheit";
			}
			else if (unitName == "K")
			{
				unitName = "Kelvin";
			}
			LineText = LineText + ";" + textBoxMonitorTemperature.Text + ";" + unitName;
			LineText = LineText + ";" + textBoxMonitorCurrentLoop.Text + ";mA";
			LineText = LineText + ";" + textBoxMonitorSensorStatus.Text;
			LogWriterUser.Write(LineText + "\r\n");
		}

		/// <summary>
		/// Stopping monitoring also handles the disconnect unless a simulation is running, so only
		/// the first active activity is stopped. With neither running, the link is closed directly.
		/// </summary>
		private void Form_330_Leave(object sender, EventArgs e)
		{
			if (buttonStopMonitor.Enabled)
			{
				buttonStopMonitor_Click(null, null);
				return;
			}
			if (buttonStopSimulation.Enabled)
			{
				buttonStopSimulation_Click(null, null);
				return;
			}
			FormCommunication.Default.ButtonDisConnect_Click(null, null);
			FormCommunication.Default.Timer_500.Enabled = false;
		}

		private void TabPageConfiguration_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Picks the wiring picture for the sensor and connection indices. The filter list is reset
		/// to table 0 first and switched to table 1 only for two- and three-wire RTD and resistance
		/// connections. Thermocouple pictures depend on whether external CJC is selected.
		/// </summary>
		private void Update_ConnectionChart()
		{
			int connectionIndex = comboBoxConnection.SelectedIndex;
			int sensorIndex = comboBoxSensors.SelectedIndex;
			UpdateFilter(0);
			switch (sensorIndex)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 23:
					switch (connectionIndex)
					{
						case 0:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_2W;
							UpdateFilter(1);
							break;
						case 1:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_3W;
							UpdateFilter(1);
							break;
						case 2:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_4W;
							break;
					}
					break;
				case 7:
				case 21:
					switch (connectionIndex)
					{
						case 0:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
							UpdateFilter(1);
							break;
						case 1:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
							UpdateFilter(1);
							break;
						case 2:
							pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
							break;
					}
					break;
				case 8:
					pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_POT;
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
				case 22:
					if (RadioExternal.Checked)
					{
						pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
					}
					else
					{
						pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
					}
					break;
				case 19:
				case 20:
					pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_mV;
					break;
			}
		}

		/// <summary>
		/// Only the first connection option shows the cable resistance input.
		/// </summary>
		private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			if (combo.SelectedIndex == 0)
			{
				labelCableResistance.Visible = true;
				textBoxCableResistance.Visible = true;
			}
			else
			{
				labelCableResistance.Visible = false;
				textBoxCableResistance.Visible = false;
			}
			Update_ConnectionChart();
		}

		/// <summary>
		/// Adjusts the sensor tab to the chosen sensor index by showing or hiding connection,
		/// resistance, CJC, terminal temperature and table editing. It then derives SensorType, the
		/// range limits and the minimum span, stores the sensor in FormTransmitter and refreshes
		/// the chart and all values.
		/// </summary>
		private void comboBoxSensors_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// These four controls are hidden first; only the cases that need them show them again.
			buttonEditTabel.Visible = false;
			labelMinimumLoadPot.Visible = false;
			labelPtXZeroRes.Visible = false;
			labelPtXZero.Visible = false;
			ComboBox combo = (ComboBox)sender;
			int sensorIndex = combo.SelectedIndex;
			switch (sensorIndex)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					checkBoxSensorShort.Visible = false;
					groupBoxSensorShort.Visible = true;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					if (comboBoxConnection.SelectedIndex == 0)
					{
						labelCableResistance.Visible = true;
						textBoxCableResistance.Visible = true;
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
					if (sensorIndex == 5)
					{
						labelResistance.Visible = true;
						textBoxResistance.Visible = true;
						TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
						labelPtXZero.Text = string.Format(unit, My.Resources.Resources.ResistanceAtZero, new AbsoluteTemperature(decimal.Zero, TemperatureUnit.C));
						labelPtXZero.Visible = true;
						labelPtXZeroRes.Visible = true;
					}
					else
					{
						labelResistance.Visible = false;
						textBoxResistance.Visible = false;
					}
					GroupCJC.Visible = false;
					// Error correction is disabled for index 7 but stays available for the other
					// indices in this group.
					GroupBoxErrorCorrectionType.Enabled = sensorIndex != 7;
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
				case 19:
					checkBoxSensorShort.Visible = false;
					groupBoxSensorShort.Visible = false;
					GroupBoxErrorCorrectionType.Enabled = true;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = true;
					labelPlintTemp.Visible = true;
					labelPlintTempUnit.Visible = true;
					textBoxPlintTemp.Visible = true;
					// Index 19 shares the thermocouple layout but has no cold junction or terminal
					// temperature.
					if (sensorIndex == 19)
					{
						GroupCJC.Visible = false;
						labelPlintTemp.Visible = false;
						labelPlintTempUnit.Visible = false;
						textBoxPlintTemp.Visible = false;
					}
					break;
				case 20:
					checkBoxSensorShort.Visible = false;
					groupBoxSensorShort.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					GroupCJC.Visible = false;
					GroupBoxErrorCorrectionType.Enabled = false;
					buttonEditTabel.Visible = true;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					break;
				case 8:
					checkBoxSensorShort.Visible = false;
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
					break;
				case 21:
				case 23:
					if (comboBoxConnection.SelectedIndex == 0)
					{
						labelCableResistance.Visible = true;
						textBoxCableResistance.Visible = true;
					}
					else
					{
						labelCableResistance.Visible = false;
						textBoxCableResistance.Visible = false;
					}
					groupBoxSensorShort.Visible = true;
					labelConnection.Visible = true;
					comboBoxConnection.Visible = true;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					buttonEditTabel.Visible = true;
					GroupCJC.Visible = false;
					GroupBoxErrorCorrectionType.Enabled = false;
					labelPlintTemp.Visible = false;
					labelPlintTempUnit.Visible = false;
					textBoxPlintTemp.Visible = false;
					break;
				case 22:
					groupBoxSensorShort.Visible = false;
					labelCableResistance.Visible = false;
					textBoxCableResistance.Visible = false;
					labelConnection.Visible = false;
					comboBoxConnection.Visible = false;
					labelResistance.Visible = false;
					textBoxResistance.Visible = false;
					buttonEditTabel.Visible = true;
					GroupCJC.Visible = true;
					GroupBoxErrorCorrectionType.Enabled = false;
					labelPlintTemp.Visible = true;
					labelPlintTempUnit.Visible = true;
					textBoxPlintTemp.Visible = true;
					break;
				default:
					MessageBox.Show("Error in comboBoxSensors_SelectedIndexChanged");
					break;
			}
			_330.Sensor sensor = new _330.Sensor();
			SensorType = sensor.SensorNumberFromCombobox_330(sensorIndex, comboBoxConnection.SelectedIndex, true);
			sensor = new _330.Sensor(SensorType);
			// Table sensors take their limits and temperature flag from the configured complete
			// table. Built-in sensors use their own data. Limits and span are divided by 1000 in
			// both cases, for example 850000 becomes 850.
			if (SensorType > 200)
			{
				_330.CustomTabel tabel = this.FormTransmitter.MyCompleteTabel;
				this.Temperature = tabel.IsTemperature;
				rangeMaxUpper = tabel.MaxUpper / 1000m;
				rangeMinLower = tabel.MaxLower / 1000m;
				MinSpann = sensor.Spann / 1000m;
			}
			else
			{
				rangeMaxUpper = sensor.MaxUpper / 1000m;
				rangeMinLower = sensor.MaxLower / 1000m;
				MinSpann = sensor.Spann / 1000m;
				this.Temperature = sensor.Temperature;
			}
			this.FormTransmitter.MyCompleteSensor = sensor;
			Update_ConnectionChart();
			UpdateTemperatureValues();
		}

		private void checkBoxSensorShort_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void checkBoxSensorBreak_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void RadioFixed_CheckedChanged(object sender, EventArgs e)
		{
			// The fixed CJC value can only be typed while the fixed option is selected.
			TextFixedCJC.Enabled = RadioFixed.Checked;
		}

		/// <summary>
		/// Counts Delay down by one per tick and stops at zero. The wait loops in this form watch
		/// for that zero.
		/// </summary>
		private void timerAnswer_Tick(object sender, EventArgs e)
		{
			if (Delay > 0)
			{
				Delay--;
			}
		}

		private void tabPageSensors_Click(object sender, EventArgs e)
		{
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Unlock status 1 or 2 keeps the password checkbox checked: unchecking it checks it again
		/// and cancels a pending password change. Otherwise the checkbox enables the password box,
		/// and with the default "0000" it also toggles the change-password option.
		/// </summary>
		private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
		{
			if (this.FormTransmitter.UnLockStatus == 1 || this.FormTransmitter.UnLockStatus == 2)
			{
				if (checkBoxPassword.Checked)
				{
					textBoxPassword.Enabled = true;
					return;
				}
				textBoxPassword.Enabled = true;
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
			else if (checkBoxPassword.Checked)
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

		/// <summary>
		/// Enables the new-password inputs and the save button while checked. Unchecking under
		/// unlock status 1 also unchecks the password box.
		/// </summary>
		private void checkBoxChangePassword_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxChangePassword.Checked)
			{
				textBoxNewPassword.Enabled = true;
				textBoxNewPassword_2.Enabled = true;
				textBoxPassword.Enabled = true;
				buttonSaveNewPassword.Enabled = true;
				return;
			}
			textBoxNewPassword.Enabled = false;
			textBoxNewPassword_2.Enabled = false;
			buttonSaveNewPassword.Enabled = false;
			if (this.FormTransmitter.UnLockStatus == 1)
			{
				checkBoxPassword.Checked = false;
			}
		}

		/// <summary>
		/// Changes the device password. It checks that both new entries match, connects within the
		/// Delay timeout, sends the change command and waits up to 20 × 100 ms for a reply. On
		/// success the new password becomes the current one and Module1.Password. Every exit after
		/// the connect disconnects again.
		/// </summary>
		private void buttonSaveNewPassword_Click(object sender, EventArgs e)
		{
			if (textBoxNewPassword.Text != textBoxNewPassword_2.Text)
			{
				MessageBox.Show("Passwords do not match");
				return;
			}
			Delay = 15;
			FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
			timerAnswer.Enabled = true;
			while (Module1.ConnectedDeviceText == "")
			{
				Application.DoEvents();
				if (Delay == 0)
				{
					Module1.ConnectedDeviceText = "Error";
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					DisconnectTransmitter();
				}
			}
			timerAnswer.Enabled = false;
			// Delay is zero only when the connect wait timed out, and that path has already
			// disconnected.
			if (Delay == 0)
			{
				return;
			}
			FormCommunication.AnswerFrom_9600_Port = "";
			string oldPassword = textBoxPassword.Text;
			string newPassword = textBoxNewPassword.Text;
			string command = this.FormTransmitter.BuildWriteNewPasswordCommand_07("00", oldPassword, newPassword, true);
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(command, false);
			int retries = 20;
			while (FormCommunication.AnswerFrom_9600_Port == "" && retries != 0)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				retries--;
			}
			// retries reaches 0 only when no reply came within the 2 s window.
			if (retries == 0)
			{
				MessageBox.Show(My.Resources.Resources.ErrorCommunication);
				DisconnectTransmitter();
				return;
			}
			string errorText = "";
			string status = "";
			if (!this.FormTransmitter.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorText, ref status))
			{
				MessageBox.Show(errorText);
				DisconnectTransmitter();
				return;
			}
			textBoxPassword.Text = textBoxNewPassword.Text;
			textBoxPassword.Focus();
			textBoxPassword.Select(textBoxPassword.TextLength, 0);
			textBoxPassword.Update();
			Module1.Password = textBoxPassword.Text;
			textBoxNewPassword.Text = "";
			textBoxNewPassword_2.Text = "";
			checkBoxChangePassword.Checked = false;
			DisconnectTransmitter();
		}

		private void checkBoxReadPrevious_CheckedChanged(object sender, EventArgs e)
		{
			// Read by code outside this form; the Transmitter getter resets it to false.
			Module1.ReadHistory = checkBoxReadPrevious.Checked;
		}

		/// <summary>
		/// The dialog receives FormTransmitter by reference and may replace it. After OK the
		/// table's limits and temperature flag are applied and MinSpann is set to 0. If the table
		/// number differs from the current sensor, the matching combo entry is selected, which runs
		/// the sensor handler and recomputes the limits and span.
		/// </summary>
		private void buttonEditTabel_Click(object sender, EventArgs e)
		{
			string connectionText = comboBoxConnection.Text;
			DialogTabel dialog = new DialogTabel(ref this.FormTransmitter, ref connectionText);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				_330.CustomTabel tabel = this.FormTransmitter.MyCompleteTabel;
				FormTabel = this.FormTransmitter.MyCompleteTabel;
				this.Temperature = tabel.IsTemperature;
				rangeMaxUpper = tabel.MaxUpper / 1000m;
				rangeMinLower = tabel.MaxLower / 1000m;
				MinSpann = decimal.Zero;
				if (this.FormTransmitter.MyCompleteSensor.SensorNumber != tabel.TabelNumber)
				{
					_330.Sensor sensor = new _330.Sensor((byte)tabel.TabelNumber);
					comboBoxSensors.Text = sensor.ComboBoxName;
				}
				// FormTabel ends up as the main table, even though the complete table was assigned
				// a few lines above.
				FormTabel = this.FormTransmitter.MainCustomTabel;
				UpdateTemperatureValues();
			}
		}

		private void RadioExternal_CheckedChanged(object sender, EventArgs e)
		{
			// The thermocouple picture depends on the CJC choice, so the chart is redrawn whenever
			// it changes.
			Update_ConnectionChart();
		}

		private void RadioInternal_CheckedChanged(object sender, EventArgs e)
		{
			Update_ConnectionChart();
		}

		private void RadioButtonSensorErrorCorrectionOff_CheckedChanged(object sender, EventArgs e)
		{
			// Setting the checkbox raises CheckBoxErrorCorrection_CheckedChanged_1, which enables
			// or disables the correction inputs.
			CheckBoxErrorCorrection.Checked = !RadioButtonSensorErrorCorrectionOff.Checked;
		}
	}
}
