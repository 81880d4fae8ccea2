/*
 * Maps a Transmitter220 configuration to and from the controls of this form. The Transmitter
 * getter builds a fresh Transmitter220 from the current control states each time it is read. It
 * converts decimal entries into scaled integers: hundredths for temperatures and thousandths for
 * currents, non-temperature ranges and wire resistances. The setter does the reverse, writing
 * decoded values back onto the incoming object and into the controls, then refreshes every tab
 * page. The sensor helpers below read Sensor1, Sensor2 and the output-function combo to decide
 * which parts of the mapping apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	public partial class Form220 : FormTransmitter
	{
		
		/// <summary>
		/// Creates a new Transmitter220 named after Module1.transmitterName and passes it to the
		/// main constructor, so both constructors load the form through the same Transmitter
		/// setter.
		/// </summary>
		public Form220() : this(new Transmitter220(Module1.transmitterName))
		{
		}
		
		/// <summary>
		/// Cold-junction temperature used when the Fixed option is chosen; its hundredths form,
		/// 29315, is what the getter stores. The setter replaces it only when a loaded transmitter
		/// uses Fixed mode; otherwise the previous value stays.
		/// </summary>
		private decimal fixedTemperature = 293.15M;
		private string PasswordNewValue = "";
		/// <summary>
		/// Order matters here: controls exist only after InitializeComponent, the check boxes are
		/// prepared before the Transmitter setter fills them, and the password controls are updated
		/// last from the loaded state.
		/// </summary>
		public Form220(Transmitter220 transmitter) : base()
		{
			
			//This call is required by the designer.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
			
			CheckLowPassFilter.ForeColor = Color.Black;
			CheckSensorBreak.ForeColor = Color.Black;
			CheckSensorShortCircuit.ForeColor = Color.Black;
			CheckSensorLowIsolation.ForeColor = Color.Black;
			CheckSensorDrift.ForeColor = Color.Black;
			
			// The handlers are called directly with a null sender and null arguments so that
			// dependent controls match the initial check states; any handler that dereferenced
			// sender or e would throw here.
			CheckSensorBreak_CheckedChanged(null, null);
			CheckSensorShortCircuit_CheckedChanged(null, null);
			CheckSensorLowIsolation_CheckedChanged(null, null);
			CheckSensorDrift_CheckedChanged(null, null);
			
			// Runs the setter, which loads every control from the given transmitter and refreshes
			// all tab pages.
			Transmitter = transmitter;
			this.labelTransmitterName.Text = Module1.transmitterName;
			
			this.UpdateFormPassword();
		}
		
		/// <summary>
		/// Reading and writing are not symmetric. Each read returns a new instance built from the
		/// controls, so changes made to a returned object do not reach the form; only assigning an
		/// object back updates it.
		/// </summary>
		public override TransmitterBase Transmitter
		{
			get
			{
				// Starts from a fresh object, so any field not assigned below keeps whatever the
				// Transmitter220 constructor gives it.
				Transmitter220 outTransmitter = new Transmitter220(Module1.transmitterName);
				outTransmitter.Channel1 = Sensor1;
				outTransmitter.Channel2 = Sensor2;
				
				// The wire count applies only to resistance sensors. Combo index 0, 1 and 2 map to
				// 2, 3 and 4 wires; any other index leaves Wires untouched.
				if (IsSensorResistance(1)) {
					switch (this.ComboConnection1.SelectedIndex) {
						case 0:
							outTransmitter.ConnectionSensor1.Wires = 2;
							break;
						case 1:
							outTransmitter.ConnectionSensor1.Wires = 3;
							break;
						case 2:
							outTransmitter.ConnectionSensor1.Wires = 4;
							break;
					}
					// Only a 2-wire connection carries a lead resistance. The text is parsed
					// twice: once as ohms, and once scaled to milliohms with truncation, so
					// "1.2345" gives 1234.
					if (outTransmitter.ConnectionSensor1.Wires == 2) {
						//De fakto wordt nooit wiresresistance2 door de gebruiker ingevoerd
						outTransmitter.ConnectionSensor1.WireResistance = decimal.Parse(this.TextWireResistance1.Text);
						outTransmitter.WireResistanceSensor1mOhm = (long)(decimal.Parse(this.TextWireResistance1.Text) * 1000);
					}
				}
				
				// Applies the same wire mapping and lead-resistance handling to the second
				// channel.
				if (IsSensorResistance(2)) {
					switch (this.ComboConnection2.SelectedIndex) {
						case 0:
							outTransmitter.ConnectionSensor2.Wires = 2;
							break;
						case 1:
							outTransmitter.ConnectionSensor2.Wires = 3;
							break;
						case 2:
							outTransmitter.ConnectionSensor2.Wires = 4;
							break;
					}
					if (outTransmitter.ConnectionSensor2.Wires == 2) {
						//De fakto wordt nooit wiresresistance2 door de gebruiker ingevoerd
						outTransmitter.ConnectionSensor2.WireResistance = decimal.Parse(this.TextWireResistance2.Text);
						outTransmitter.WireResistanceSensor2mOhm = (long)(decimal.Parse(this.TextWireResistance2.Text) * 1000);
					}
				}
				
				// Cold-junction settings are written only when at least one channel is a
				// thermocouple; because | is used, both checks always run.
				if (IsSensorTC(1) | IsSensorTC(2)) {
					// Fixed mode stores fixedTemperature together with its hundredths, so 293.15
					// gives 29315.
					if (RadioFixed.Checked) {
						outTransmitter.CJC = Transmitter220.CJCType.Fixed;
						outTransmitter.ColdJunctionTemperature = fixedTemperature;
						outTransmitter.ColdJunctionTemperatureCK = (long)(fixedTemperature * 100);
					} else if (RadioExternal.Checked) {
						// External compensation uses the resistance channel as its reference:
						// channel 1 when it is a resistance sensor, otherwise channel 2.
						if (IsSensorResistance(1)) {
							outTransmitter.CJC = Transmitter220.CJCType.Channel1;
						} else {
							outTransmitter.CJC = Transmitter220.CJCType.Channel2;
						}
					} else {
						// When neither Fixed nor External is checked, the mode falls back to
						// Internal.
						outTransmitter.CJC = Transmitter220.CJCType.Internal;
					}
				}
				
				// Temperatures are stored in hundredths and other quantities in thousandths, and
				// the cast truncates both. A lower range of 0.125 therefore becomes 12 as a
				// temperature but 125 otherwise.
				if (IsTemperature) {
					outTransmitter.RangeLower = this.rangeLower;
					outTransmitter.RangeLowerCK = (long)(this.rangeLower * 100M);
					outTransmitter.RangeUpper = this.rangeUpper;
					outTransmitter.RangeUpperCK = (long)(this.rangeUpper * 100M);
				} else {
					outTransmitter.RangeLower = (decimal)(this.rangeLower);
					outTransmitter.RangeLowerCK = (long)(this.rangeLower * 1000);
					outTransmitter.RangeUpper = (decimal)(this.rangeUpper);
					outTransmitter.RangeUpperCK = (long)(this.rangeUpper * 1000);
				}
				outTransmitter.OutputFunction = this.outputFunction;
				// Output limits are parsed with the current culture, and text that does not parse
				// throws out of the getter. The scaled form uses double arithmetic before
				// truncation, so "20" gives 20000.
				outTransmitter.OutputLower = decimal.Parse(this.TextOutputMin.Text);
				outTransmitter.OutputLowermicroA = (long)((double.Parse(this.TextOutputMin.Text) * 1000));
				outTransmitter.OutputUpper = decimal.Parse(this.TextOutputMax.Text);
				outTransmitter.OutputUppermicroA = (long)((double.Parse(this.TextOutputMax.Text) * 1000));
				
				// Saturation parsing is wrapped so that bad input does not abort the getter. The
				// two texts and the error message are shown, building continues, and any
				// saturation field not yet assigned stays as initialised.
				try {
					outTransmitter.SaturationLower = decimal.Parse(this.TextSaturationOutputMin.Text);
					outTransmitter.SaturationUpper = decimal.Parse(this.TextSaturationOutputMax.Text);
					outTransmitter.SaturationLowermicroA = (long)((double.Parse(this.TextSaturationOutputMin.Text) * 1000));
					outTransmitter.SaturationUppermicroA = (long)((double.Parse(this.TextSaturationOutputMax.Text) * 1000));
				} catch (Exception ex) {
					MessageBox.Show(this.TextSaturationOutputMin.Text);
					MessageBox.Show(this.TextSaturationOutputMax.Text);
					MessageBox.Show(ex.Message);
				}
				
				
				outTransmitter.OutputIsInverted = CheckInvertOutput.Checked;
				outTransmitter.EnableLowPassFilter = CheckLowPassFilter.Checked;
				// Filter levels start at one while the combo index starts at zero; with no
				// selection (index -1), the level becomes 0.
				outTransmitter.LowPassFilterLevel = this.ComboFilterLevel.SelectedIndex + 1;
				
				// The 50 Hz and 60 Hz buttons map directly; any other state, including the
				// combined button, means rejection of both frequencies.
				if ((this.RadioButton50.Checked == true))
				outTransmitter.LineFrequencyRejection = Transmitter220.LineFrequency.Freq50Hz; else if ((this.RadioButton60.Checked == true))
				outTransmitter.LineFrequencyRejection = Transmitter220.LineFrequency.Freq60Hz; else
				outTransmitter.LineFrequencyRejection = Transmitter220.LineFrequency.Freq50And60Hz;
				
				// Each error check follows the same pattern: Enable mirrors the check box, and an
				// indication is chosen only when the box is checked. OtherValue also parses the
				// output text and stores it scaled by 1000, so 3.6 becomes 3600.
				outTransmitter.SensorBreak.Enable = this.CheckSensorBreak.Checked;
				if (this.CheckSensorBreak.Checked) {
					if (RadioSensorBreakDown.Checked) {
						outTransmitter.SensorBreak.Indication = Transmitter220.ErrorIndication.DownScale;
					} else if (RadioSensorBreakUp.Checked) {
						outTransmitter.SensorBreak.Indication = Transmitter220.ErrorIndication.UpScale;
					} else if (RadioSensorBreakOther.Checked) {
						outTransmitter.SensorBreak.Indication = Transmitter220.ErrorIndication.OtherValue;
						outTransmitter.SensorBreak.Value = decimal.Parse(this.TextSensorBreakOutput.Text);
						outTransmitter.SensorBreakOthermicroA = (long)(outTransmitter.SensorBreak.Value * 1000M);
					}
				}
				outTransmitter.SensorShortCircuit.Enable = this.CheckSensorShortCircuit.Checked;
				if (this.CheckSensorShortCircuit.Checked) {
					if (RadioSensorShortCircuitDown.Checked) {
						outTransmitter.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.DownScale;
					} else if (RadioSensorShortCircuitUp.Checked) {
						outTransmitter.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.UpScale;
					} else if (RadioSensorShortCircuitOther.Checked) {
						outTransmitter.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.OtherValue;
						outTransmitter.SensorShortCircuit.Value = decimal.Parse(this.TextSensorShortCircuitOutput.Text);
						outTransmitter.SensorShortCircuitOthermicroA = (long)(outTransmitter.SensorShortCircuit.Value * 1000M);
					}
				}
				outTransmitter.SensorLowIsolation.Enable = this.CheckSensorLowIsolation.Checked;
				if (this.CheckSensorLowIsolation.Checked) {
					// The limit is parsed only while low-isolation detection is on; otherwise
					// neither limit field is touched.
					outTransmitter.IsolationLimit = decimal.Parse(this.TextLimitIsolation.Text);
					// The (long) cast keeps only the whole part of a fractional limit.
					outTransmitter.IsolationLimitkOhm = (long)outTransmitter.IsolationLimit;
					if (RadioSensorLowIsolationDown.Checked) {
						outTransmitter.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.DownScale;
					} else if (RadioSensorLowIsolationUp.Checked) {
						outTransmitter.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.UpScale;
					} else if (RadioSensorLowIsolationOther.Checked) {
						outTransmitter.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.OtherValue;
						outTransmitter.SensorLowIsolation.Value = decimal.Parse(this.TextSensorLowIsolationOutput.Text);
						outTransmitter.SensorLowIsolationOthermicroA = (long)(outTransmitter.SensorLowIsolation.Value * 1000M);
					}
				}
				// Drift detection and backup switchover need two sensors, so with zero or one
				// sensor both are forced off whatever the controls show.
				if (NoOfSensors != 2) {
					outTransmitter.SensorDrift.Enable = false;
					outTransmitter.EnableBackupSwitchover = false;
				} else {
					outTransmitter.SensorDrift.Enable = this.CheckSensorDrift.Checked;
					if (this.CheckSensorDrift.Checked) {
						outTransmitter.MaxDrift = this.sensorDrift;
						// Drift is stored in hundredths with an offset of 27315 added, so 1.5
						// gives 27465; the setter subtracts the same offset.
						outTransmitter.MaxDriftCK = (long)(this.sensorDrift * 100M + 27315);
						if (RadioSensorDriftDown.Checked) {
							outTransmitter.SensorDrift.Indication = Transmitter220.ErrorIndication.DownScale;
						} else if (RadioSensorDriftUp.Checked) {
							outTransmitter.SensorDrift.Indication = Transmitter220.ErrorIndication.UpScale;
						} else if (RadioSensorDriftOther.Checked) {
							outTransmitter.SensorDrift.Indication = Transmitter220.ErrorIndication.OtherValue;
							outTransmitter.SensorDrift.Value = decimal.Parse(this.TextSensorDriftOutput.Text);
							outTransmitter.SensorDriftOthermicroA = (long)(outTransmitter.SensorDrift.Value * 1000M);
						}
					}
					// Switchover follows the radio button here, while the setter mirrors the
					// stored flag into both the radio button and CheckBoxSwitchover.
					outTransmitter.EnableBackupSwitchover = this.RadioSwitchover.Checked;
				}
				// Only Down and Up are mapped; with neither checked, the indication keeps its
				// initial value.
				if (RadioButtonSystemErrorDown.Checked) {
					outTransmitter.SystemError.Indication = Transmitter220.ErrorIndication.DownScale;
				} else if (RadioButtonSystemErrorUp.Checked) {
					outTransmitter.SystemError.Indication = Transmitter220.ErrorIndication.UpScale;
				}
				
				// ERROR CORRECTION Ch1
				outTransmitter.ErrorCorrectionCh1Lower = this.ErrorCorrectionCh1Lower;
				// Correction values are shifted by 273.15 and stored in hundredths.
				// Convert.ToInt64 rounds to the nearest integer (ties to even) instead of
				// truncating, so 0.5 gives 27365.
				outTransmitter.ErrorCorrectionCh1LowerCK = Convert.ToInt64((273.15 + (double)this.ErrorCorrectionCh1Lower) * 100);
				
				outTransmitter.ErrorCorrectionCh1Upper = this.ErrorCorrectionCh1Upper;
				outTransmitter.ErrorCorrectionCh1UpperCK = Convert.ToInt64((273.15 + (double)this.ErrorCorrectionCh1Upper) * 100);
				
				// Extended for Sensor2 ERROR CORRECTION
				
				outTransmitter.ErrorCorrectionCh2Lower = this.ErrorCorrectionCh2Lower;
				// Channel 2 uses the same shifted, rounded hundredths encoding as channel 1.
				outTransmitter.ErrorCorrectionCh2LowerCK = Convert.ToInt64((273.15 + (double)this.ErrorCorrectionCh2Lower) * 100);
				
				outTransmitter.ErrorCorrectionCh2Upper = this.ErrorCorrectionCh2Upper;
				outTransmitter.ErrorCorrectionCh2UpperCK = Convert.ToInt64((273.15 + (double)this.ErrorCorrectionCh2Upper) * 100);
				
				
				// Identification texts are copied unchanged, including JaldetoId, which the setter
				// derives from Id instead of reading it.
				outTransmitter.Tag = this.TextTag.Text;
				outTransmitter.Description = this.TextDescription.Text;
				outTransmitter.Message = this.TextMessage.Text;
				outTransmitter.Id = this.TextId.Text;
				outTransmitter.JaldetoId = this.textBoxIdJaldeto.Text;
				outTransmitter.SerialNumber = this.TextSerialNumber.Text;
				outTransmitter.Version = this.TextVersion.Text;
				outTransmitter.IPMVersion = this.TextIPMVersion.Text;
				outTransmitter.OPMVersion = this.TextOPMVersion.Text;
				outTransmitter.VONumber = this.TextVONumber.Text;
				outTransmitter.HARTSerielNumber = this.TextBoxHARTSerialNumber.Text;
				
				// PasswordChangeTrue is updated only when both new-password boxes agree: equal and
				// non-empty turns it on, and equal and empty turns it off. When the entries
				// differ, the flag keeps its previous value.
				if((TextBoxChangePasswor1.Text == TextBoxChangePassword2.Text))
				{
					if(string.IsNullOrEmpty(TextBoxChangePasswor1.Text))
					{
						PasswordChangeTrue = false;
					}
					else
					{
						PasswordChangeTrue = true;
					}
				}
				
				
				// When a change is confirmed, the new password is written; otherwise the current
				// password box supplies it.
				if(PasswordChangeTrue)
				{
					outTransmitter.Password = this.TextBoxChangePassword2.Text;
				}
				else
				{
					outTransmitter.Password = this.TextBoxPassword.Text;
				}
				
				outTransmitter.HARTid = this.TextBoxHART.Text;
				
				outTransmitter.SIL = this.CheckBoxSILOn.Checked;
				
				outTransmitter.FixedCurrentMood = this.CheckBoxFixedCurrentMood.Checked;
				
				// Calibrator mode is off under SIL. Without SIL it is on only when both
				// sensor-break and short-circuit detection are off.
				if(outTransmitter.SIL)
				{
					outTransmitter.CalibratorMode = false;
				}
				else
				{
					if((!CheckSensorShortCircuit.Checked) && (!CheckSensorBreak.Checked))
					{
						outTransmitter.CalibratorMode = true;
					}
					else
					{
						outTransmitter.CalibratorMode = false;
					}
				}
				
				// The unit comes from application settings, not from a control on this form.
				outTransmitter.SystemUnit = Properties.Settings.Default.CurrentTemperatureUnit;
				
				return outTransmitter;
			}
			set
			{
				// The cast throws InvalidCastException for any TransmitterBase that is not a
				// Transmitter220. The setter also writes the decoded decimal values back onto this
				// incoming object, not only into the controls.
				Transmitter220 inTransmitter = (Transmitter220)value;
				// Sensors are assigned first because IsSensorResistance, IsSensorTC, IsTemperature
				// and the limit properties all read them.
				Sensor1 = inTransmitter.Channel1;
				Sensor2 = inTransmitter.Channel2;
				
				if (IsSensorResistance(1)) {
					// SelectedItem is set to the raw wire count first. For 2, 3 or 4 the switch
					// then sets the matching index, so any other count leaves the combo as
					// SelectedItem left it.
					this.ComboConnection1.SelectedItem = inTransmitter.ConnectionSensor1.Wires;
					switch (inTransmitter.ConnectionSensor1.Wires) {
						case 2:
							this.ComboConnection1.SelectedIndex = 0;
							break;
						case 3:
							this.ComboConnection1.SelectedIndex = 1;
							break;
						case 4:
							this.ComboConnection1.SelectedIndex = 2;
							break;
					}
					//De fakto wordt nooit wiresresistance2 door de gebruiker ingevoerd
					if (inTransmitter.ConnectionSensor1.Wires == 2) {
						// Milliohms are divided as a double and converted to decimal, so 1234
						// gives 1.234.
						inTransmitter.ConnectionSensor1.WireResistance = (decimal)(inTransmitter.WireResistanceSensor1mOhm / 1000.0);
						this.TextWireResistance1.Text = inTransmitter.ConnectionSensor1.WireResistance.ToString();
					}
				}
				
				if (IsSensorResistance(2)) {
					this.ComboConnection2.SelectedItem = inTransmitter.ConnectionSensor2.Wires;
					switch (inTransmitter.ConnectionSensor2.Wires) {
						case 2:
							this.ComboConnection2.SelectedIndex = 0;
							break;
						case 3:
							this.ComboConnection2.SelectedIndex = 1;
							break;
						case 4:
							this.ComboConnection2.SelectedIndex = 2;
							break;
					}
					//De fakto wordt nooit wiresresistance2 door de gebruiker ingevoerd
					if (inTransmitter.ConnectionSensor2.Wires == 2) {
						inTransmitter.ConnectionSensor2.WireResistance = (decimal)(inTransmitter.WireResistanceSensor2mOhm / 1000.0);
						this.TextWireResistance2.Text = inTransmitter.ConnectionSensor2.WireResistance.ToString();
					}
				}
				
				// The radio buttons are set from the stored mode. Both external channel modes
				// share one radio, and the getter works out the channel again from the sensor
				// types.
				if (IsSensorTC(1) | IsSensorTC(2)) {
					switch (inTransmitter.CJC) {
						case Transmitter220.CJCType.Fixed:
							RadioFixed.Checked = true;
							// The Fixed temperature is rebuilt from hundredths, so 29315 gives
							// 293.15, and it is kept in fixedTemperature for the next read.
							inTransmitter.ColdJunctionTemperature = (decimal)(inTransmitter.ColdJunctionTemperatureCK / 100.0);
							fixedTemperature = inTransmitter.ColdJunctionTemperature;
							break;
						case Transmitter220.CJCType.Internal:
							RadioInternal.Checked = true;
							break;
						case Transmitter220.CJCType.Channel1:
						case Transmitter220.CJCType.Channel2:
							RadioExternal.Checked = true;
							break;
					}
				}
				if (IsTemperature) {
					// Temperature ranges are decoded from hundredths, so 29315 gives 293.15.
					inTransmitter.RangeLower = (decimal)(inTransmitter.RangeLowerCK / 100.0);
					this.rangeLower = inTransmitter.RangeLower;
					inTransmitter.RangeUpper = (decimal)(inTransmitter.RangeUpperCK / 100.0);
					this.rangeUpper = inTransmitter.RangeUpper;
				} else {
					int temp = 0;
					// Non-temperature ranges take the first four bytes of the 64-bit value as a
					// signed 32-bit integer (the low 32 bits on a little-endian machine) and then
					// divide by 1000. So 4500 gives 4.5 and -2000 gives -2.
					temp = BitConverter.ToInt32(BitConverter.GetBytes(inTransmitter.RangeLowerCK), 0);
					inTransmitter.RangeLower = (decimal)(temp / 1000.0);
					this.rangeLower = inTransmitter.RangeLower;
					
					temp = BitConverter.ToInt32(BitConverter.GetBytes(inTransmitter.RangeUpperCK), 0);
					inTransmitter.RangeUpper = (decimal)(temp / 1000.0);
					this.rangeUpper = inTransmitter.RangeUpper;
				}
				// Stored saturation currents outside 3700..4000 or 20000..20900 are replaced by
				// 3800 and 20500 before display, so a stored 0 is shown as 3.8.
				if (((inTransmitter.SaturationLowermicroA < 3700) || (inTransmitter.SaturationLowermicroA > 4000)))
					inTransmitter.SaturationLowermicroA = 3800;
				if (((inTransmitter.SaturationUppermicroA < 20000) || (inTransmitter.SaturationUppermicroA > 20900)))
					inTransmitter.SaturationUppermicroA = 20500;
				inTransmitter.SaturationLower = (decimal)((inTransmitter.SaturationLowermicroA / 1000.0));
				inTransmitter.SaturationUpper = (decimal)((inTransmitter.SaturationUppermicroA / 1000.0));
				
				this.TextSaturationOutputMin.Text = inTransmitter.SaturationLower.ToString();
				this.TextSaturationOutputMax.Text = inTransmitter.SaturationUpper.ToString();
				
				this.outputFunction = inTransmitter.OutputFunction;
				// Output limits are decoded from the scaled integers by dividing by 1000, so 4000
				// gives 4 and 20000 gives 20.
				inTransmitter.OutputLower = (decimal)(inTransmitter.OutputLowermicroA / 1000.0);
				this.TextOutputMin.Text = inTransmitter.OutputLower.ToString();
				inTransmitter.OutputUpper = (decimal)(inTransmitter.OutputUppermicroA / 1000.0);
				this.TextOutputMax.Text = inTransmitter.OutputUpper.ToString();
				CheckInvertOutput.Checked = inTransmitter.OutputIsInverted;
				
				CheckLowPassFilter.Checked = inTransmitter.EnableLowPassFilter;
				// The filter level is restored only when the filter is on, so a disabled filter
				// keeps the combo's current selection.
				if (inTransmitter.EnableLowPassFilter) {
					ComboFilterLevel.SelectedIndex = inTransmitter.LowPassFilterLevel - 1;
				}
				
				Transmitter220.LineFrequency lineFrequency = inTransmitter.LineFrequencyRejection;
				// A value outside the three cases leaves every frequency radio as it was.
				switch (lineFrequency) {
					case Transmitter220.LineFrequency.Freq50Hz:
						RadioButton50.Checked = true;
						break;
					case Transmitter220.LineFrequency.Freq60Hz:
						RadioButton60.Checked = true;
						break;
					case Transmitter220.LineFrequency.Freq50And60Hz:
						RadioButton5060.Checked = true;
						break;
				}
				
				// Each error block mirrors the getter: the check box follows Enable, and an
				// OtherValue indication also rebuilds its output by dividing by 1000, so 3600
				// gives 3.6.
				CheckSensorBreak.Checked = inTransmitter.SensorBreak.Enable;
				if (inTransmitter.SensorBreak.Enable) {
					switch (inTransmitter.SensorBreak.Indication) {
						case Transmitter220.ErrorIndication.DownScale:
							RadioSensorBreakDown.Checked = true;
							break;
						case Transmitter220.ErrorIndication.UpScale:
							RadioSensorBreakUp.Checked = true;
							break;
						case Transmitter220.ErrorIndication.OtherValue:
							RadioSensorBreakOther.Checked = true;
							inTransmitter.SensorBreak.Value = (decimal)(inTransmitter.SensorBreakOthermicroA / 1000.0);
							TextSensorBreakOutput.Text = inTransmitter.SensorBreak.Value.ToString();
							break;
					}
				}
				CheckSensorShortCircuit.Checked = inTransmitter.SensorShortCircuit.Enable;
				if (inTransmitter.SensorShortCircuit.Enable) {
					switch (inTransmitter.SensorShortCircuit.Indication) {
						case Transmitter220.ErrorIndication.DownScale:
							RadioSensorShortCircuitDown.Checked = true;
							break;
						case Transmitter220.ErrorIndication.UpScale:
							RadioSensorShortCircuitUp.Checked = true;
							break;
						case Transmitter220.ErrorIndication.OtherValue:
							RadioSensorShortCircuitOther.Checked = true;
							inTransmitter.SensorShortCircuit.Value = (decimal)(inTransmitter.SensorShortCircuitOthermicroA / 1000.0);
							TextSensorShortCircuitOutput.Text = inTransmitter.SensorShortCircuit.Value.ToString();
							break;
					}
				}
				CheckSensorLowIsolation.Checked = inTransmitter.SensorLowIsolation.Enable;
				if (inTransmitter.SensorLowIsolation.Enable) {
					// The limit text is shown from the decimal value, and the whole-number field
					// is recomputed from that value rather than read.
					TextLimitIsolation.Text = inTransmitter.IsolationLimit.ToString();
					inTransmitter.IsolationLimitkOhm = (long) inTransmitter.IsolationLimit;
					
					switch (inTransmitter.SensorLowIsolation.Indication) {
						case Transmitter220.ErrorIndication.DownScale:
							RadioSensorLowIsolationDown.Checked = true;
							break;
						case Transmitter220.ErrorIndication.UpScale:
							RadioSensorLowIsolationUp.Checked = true;
							break;
						case Transmitter220.ErrorIndication.OtherValue:
							RadioSensorLowIsolationOther.Checked = true;
							inTransmitter.SensorLowIsolation.Value = (decimal)(inTransmitter.SensorLowIsolationOthermicroA / 1000.0);
							TextSensorLowIsolationOutput.Text = inTransmitter.SensorLowIsolation.Value.ToString();
							break;
					}
				}
				
				CheckSensorDrift.Checked = inTransmitter.SensorDrift.Enable;
				if (inTransmitter.SensorDrift.Enable) {
					CheckSensorDrift.Checked = true;
					// Removes the 27315 offset that the getter adds, so 27465 gives 1.5.
					inTransmitter.MaxDrift = (decimal)((inTransmitter.MaxDriftCK - 27315) / 100.0);
					this.sensorDrift = inTransmitter.MaxDrift;
					switch (inTransmitter.SensorDrift.Indication) {
						case Transmitter220.ErrorIndication.DownScale:
							RadioSensorDriftDown.Checked = true;
							break;
						case Transmitter220.ErrorIndication.UpScale:
							RadioSensorDriftUp.Checked = true;
							break;
						case Transmitter220.ErrorIndication.OtherValue:
							RadioSensorDriftOther.Checked = true;
							inTransmitter.SensorDrift.Value = (decimal)(inTransmitter.SensorDriftOthermicroA / 1000.0);
							TextSensorDriftOutput.Text = inTransmitter.SensorDrift.Value.ToString();
							break;
					}
				}
				// Both switchover controls mirror the stored flag. CheckBoxSwitchover is then
				// disabled when either break or short-circuit detection is off, and nothing here
				// enables it again.
				RadioSwitchover.Checked = inTransmitter.EnableBackupSwitchover;
				
				CheckBoxSwitchover.Checked = inTransmitter.EnableBackupSwitchover;
				if(!CheckSensorBreak.Checked || !CheckSensorShortCircuit.Checked)
				{
					CheckBoxSwitchover.Enabled = false;
				}
				
				
				// The system error radios are set only when the stored indication is enabled.
				if (inTransmitter.SystemError.Enable) {
					switch (inTransmitter.SystemError.Indication) {
						case Transmitter220.ErrorIndication.DownScale:
							RadioButtonSystemErrorDown.Checked = true;
							break;
						case Transmitter220.ErrorIndication.UpScale:
							RadioButtonSystemErrorUp.Checked = true;
							break;
					}
				}
				// ERROR CORRECTION Ch1
				inTransmitter.ErrorCorrectionCh1Lower = Convert.ToDecimal(((inTransmitter.ErrorCorrectionCh1LowerCK / 100.0) - 273.15));
				this.ErrorCorrectionCh1Lower = inTransmitter.ErrorCorrectionCh1Lower;
				
				inTransmitter.ErrorCorrectionCh1Upper = Convert.ToDecimal(((inTransmitter.ErrorCorrectionCh1UpperCK / 100.0) - 273.15));
				this.ErrorCorrectionCh1Upper = inTransmitter.ErrorCorrectionCh1Upper;
				
				// ERROR CORRECTION Ch2
				inTransmitter.ErrorCorrectionCh2Lower = Convert.ToDecimal(((inTransmitter.ErrorCorrectionCh2LowerCK / 100.0) - 273.15));
				this.ErrorCorrectionCh2Lower = inTransmitter.ErrorCorrectionCh2Lower;
				
				inTransmitter.ErrorCorrectionCh2Upper = Convert.ToDecimal(((inTransmitter.ErrorCorrectionCh2UpperCK / 100.0) - 273.15));
				this.ErrorCorrectionCh2Upper = inTransmitter.ErrorCorrectionCh2Upper;
				
				this.TextBoxSensorErrorLower.Text = inTransmitter.ErrorCorrectionCh1Lower.ToString();
				this.TextBoxSensorErrorUpper.Text = inTransmitter.ErrorCorrectionCh1Upper.ToString();
				
				this.TextBoxSensorErrorLower2.Text = inTransmitter.ErrorCorrectionCh2Lower.ToString();
				this.TextBoxSensorErrorUpper2.Text = inTransmitter.ErrorCorrectionCh2Upper.ToString();
				
				this.TextTag.Text = inTransmitter.Tag;
				this.TextDescription.Text = inTransmitter.Description;
				this.TextMessage.Text = inTransmitter.Message;
				this.TextId.Text = inTransmitter.Id;
				// The Jaldeto id is always derived from Id through Get_4000_number and written
				// back onto the object. Any stored JaldetoId is therefore replaced, and an Id that
				// is not listed yields an empty string.
				this.textBoxIdJaldeto.Text = Get_4000_number(inTransmitter.Id);
				inTransmitter.JaldetoId = this.textBoxIdJaldeto.Text;
				// Update forces the two text boxes to repaint immediately.
				this.TextId.Update();
				this.textBoxIdJaldeto.Update();
				this.TextSerialNumber.Text = inTransmitter.SerialNumber;
				this.TextVersion.Text = inTransmitter.Version;
				this.TextIPMVersion.Text = inTransmitter.IPMVersion;
				this.TextOPMVersion.Text = inTransmitter.OPMVersion;
				this.TextVONumber.Text = inTransmitter.VONumber;
				this.TextBoxHARTSerialNumber.Text = inTransmitter.HARTSerielNumber;
				this.TextBoxHART.Text = inTransmitter.HARTid;
				
				CheckBoxSILOn.Checked = inTransmitter.SIL;
				// SIL forces calibrator mode off on the loaded object, matching the getter's rule.
				if(CheckBoxSILOn.Checked)
				{
					inTransmitter.CalibratorMode = false;
				}
				
				CheckBoxFixedCurrentMood.Checked = inTransmitter.FixedCurrentMood;
				
				// A stored unit switches the temperature service to that unit; a null or empty
				// unit keeps the current selection.
				if(!string.IsNullOrEmpty(inTransmitter.SystemUnit))
				{
					CommonServiceLocator.ServiceLocator
						.Current.GetInstance<Services.ITemperatureService>().
						SelectTemperature(inTransmitter.SystemUnit);
				}
				
				// The caption is the transmitter name, with the file name appended after " - "
				// when one is set.
				this.Text = inTransmitter.Name;
				if (!string.IsNullOrEmpty(this.FileName)) {
					this.Text = this.Text + " - " + this.FileName;
				}
				// The shared default name changes only for a non-empty name, so forms created
				// later with the parameterless constructor start with it.
				if (!string.IsNullOrEmpty(inTransmitter.Name)) {
					Module1.transmitterName = inTransmitter.Name;
				}
				// Runs last so every tab page sees the fully loaded state.
				this.UpdateAllTabPages();
			}
		}
		
		/// <summary>
		/// Looks up a fixed code for an exact, case-sensitive Id string. Any Id not listed,
		/// including null, returns an empty string.
		/// </summary>
		private string Get_4000_number(string IdNumber)
		{
			string RetVal = "";
			switch (IdNumber) {
				case "VTT141U0xxx0xx000":
					RetVal = "4001027201";
					break;
				case "VTT141U2xxx0xx000":
					RetVal = "4001169601";
					break;
				case "VTT141U0xxx1xx000":
					RetVal = "4001169701";
					break;
				case "VTT141U1xxx0xx000":
					RetVal = "4001027202";
					break;
				case "VTT141U1xxx1xx000":
					RetVal = "4001027203";
					break;
				case "VTT142U0xxx0xx000":
					RetVal = "4001027301";
					break;
				case "VTT142U2xxx0xx000":
					RetVal = "4001169801";
					break;
				case "VTT142U0xxx1xx000":
					RetVal = "4001169901";
					break;
				case "VTT142U1xxx0xx000":
					RetVal = "4001027302";
					break;
				case "VTT142U1xxx1xx000":
					RetVal = "4001170001";
					break;
				case "VTT141USxxx0xx000":
					RetVal = "4001027252";
					break;
				case "VTT141USxxx1xx000":
					RetVal = "4001027253";
					break;
				case "VTT142USxxx0xx000":
					RetVal = "4001027352";
					break;
				case "VTT142USxxx1xx000":
					RetVal = "4001027353";
					break;
				case "VTT141UUxxx0xx000":
					RetVal = "4001027243";
					break;
				case "VTT141UUxxx1xx000":
					RetVal = "4001027283";
					break;
				case "VTT142UUxxx0xx000":
					RetVal = "4001027343";
					break;
				case "VTT142UUxxx1xx000":
					RetVal = "4001027383";
					break;
			}
			return RetVal;
		}
		
		/// <summary>
		/// Inverse of Get_4000_number: every code produced there maps back to its Id, and any other
		/// input is returned unchanged. As a result, Replace_4000_number(Get_4000_number(id))
		/// returns id for each listed Id.
		/// </summary>
		private string Replace_4000_number(string IdNumber)
		{
			string RetVal = IdNumber;
			switch (RetVal) {
				case "4001027201":
					RetVal = "VTT141U0xxx0xx000";
					break;
				case "4001169601":
					RetVal = "VTT141U2xxx0xx000";
					break;
				case "4001169701":
					RetVal = "VTT141U0xxx1xx000";
					break;
				case "4001027202":
					RetVal = "VTT141U1xxx0xx000";
					break;
				case "4001027203":
					RetVal = "VTT141U1xxx1xx000";
					break;
				case "4001027301":
					RetVal = "VTT142U0xxx0xx000";
					break;
				case "4001169801":
					RetVal = "VTT142U2xxx0xx000";
					break;
				case "4001169901":
					RetVal = "VTT142U0xxx1xx000";
					break;
				case "4001027302":
					RetVal = "VTT142U1xxx0xx000";
					break;
				case "4001170001":
					RetVal = "VTT142U1xxx1xx000";
					break;
				case "4001027252":
					RetVal = "VTT141USxxx0xx000";
					break;
				case "4001027253":
					RetVal = "VTT141USxxx1xx000";
					break;
				case "4001027352":
					RetVal = "VTT142USxxx0xx000";
					break;
				case "4001027353":
					RetVal = "VTT142USxxx1xx000";
					break;
				case "4001027243":
					RetVal = "VTT141UUxxx0xx000";
					break;
				case "4001027283":
					RetVal = "VTT141UUxxx1xx000";
					break;
				case "4001027343":
					RetVal = "VTT142UUxxx0xx000";
					break;
				case "4001027383":
					RetVal = "VTT142UUxxx1xx000";
					break;
			}
			return RetVal;
		}
		
		/// <summary>
		/// Returns false for a missing sensor; any number other than 1 or 2 throws.
		/// </summary>
		private bool IsSensorResistance(int number)
		{
			switch (number) {
				case 1:
					return Sensor1 != null && Sensor1.Output == OutputType.Resistance;
				case 2:
					return Sensor2 != null && Sensor2.Output == OutputType.Resistance;
				default:
					throw new Exception(My.Resources.Resources.InvalidSensorNumber);
			}
		}
		
		/// <summary>
		/// A channel counts as a thermocouple when it is a ThermocoupleStandard, or a CustomSensor
		/// with temperature input and voltage output. The &amp; evaluates all three tests, but only
		/// after the null check has passed.
		/// </summary>
		private bool IsSensorTC(int number)
		{
			switch (number) {
				case 1:
					return Sensor1 != null && ((Sensor1 is ThermocoupleStandard) || (Sensor1 is CustomSensor & Sensor1.Input == InputType.Temperature & Sensor1.Output == OutputType.Voltage));
				case 2:
					return Sensor2 != null && ((Sensor2 is ThermocoupleStandard) || (Sensor2 is CustomSensor & Sensor2.Input == InputType.Temperature & Sensor2.Output == OutputType.Voltage));
				default:
					throw new Exception(My.Resources.Resources.InvalidSensorNumber);
			}
		}
		
		/// <summary>
		/// Counts the non-null sensors, giving 0, 1 or 2.
		/// </summary>
		private int NoOfSensors
		{
			get
			{
				if (Sensor1 == null & Sensor2 == null) {
					return 0;
				} else if (Sensor1 == null | Sensor2 == null) {
					return 1;
				}
				return 2;
			}
		}
		
		/// <summary>
		/// True only while the cold-junction group is enabled and External is chosen.
		/// </summary>
		private bool IsExternalCJC
		{
			get
			{
				return GroupCJC.Enabled & RadioExternal.Checked;
			}
		}
		
		/// <summary>
		/// Uses the output-function combo to decide which sensor defines the measured quantity; any
		/// selection other than Channel 1 or Channel 2 uses sensor 1. The chosen sensor must be
		/// set, since it is not checked for null.
		/// </summary>
		private bool IsTemperature
		{
			get
			{
				if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1) {
					return Sensor1.Input == InputType.Temperature;
				} else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2) {
					return Sensor2.Input == InputType.Temperature;
				} else {
					return Sensor1.Input == InputType.Temperature;
				}
			}
		}
		
		/// <summary>
		/// Limits are read in kelvin for temperatures; otherwise the indexer receives null. For a
		/// combined output function the larger of the two minimums is returned, so minimums of 3 K
		/// and 73 K give 73 K.
		/// </summary>
		private decimal MinLimit
		{
			get
			{
				object targetUnit = null;
				if (IsTemperature) {
					targetUnit = TemperatureUnit.K;
				} else {
					targetUnit = null;
				}
				if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1) {
					return Sensor1.MinLimit[targetUnit];
				} else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2) {
					return Sensor2.MinLimit[targetUnit];
				} else {
					if (Sensor1.MinLimit < Sensor2.MinLimit) {
						return Sensor2.MinLimit[targetUnit];
					} else {
						return Sensor1.MinLimit[targetUnit];
					}
				}
			}
		}
		
		/// <summary>
		/// For a combined output function the smaller of the two maximums is returned, so together
		/// with MinLimit the allowed range is the overlap of both sensors.
		/// </summary>
		private decimal MaxLimit
		{
			get
			{
				object targetUnit = null;
				if (IsTemperature) {
					targetUnit = TemperatureUnit.K;
				} else {
					targetUnit = null;
				}
				
				if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1) {
					return Sensor1.MaxLimit[targetUnit];
				} else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2) {
					return Sensor2.MaxLimit[targetUnit];
				} else {
					if (Sensor1.MaxLimit < Sensor2.MaxLimit) {
						return Sensor1.MaxLimit[targetUnit];
					} else {
						return Sensor2.MaxLimit[targetUnit];
					}
				}
			}
		}
		
		/// <summary>
		/// Follows the same pattern as MinLimit: with a combined function, the larger of the two
		/// sensors' minimum ranges is returned.
		/// </summary>
		private decimal MinSpan
		{
			get
			{
				object targetUnit = null;
				if (IsTemperature) {
					targetUnit = TemperatureUnit.K;
				} else {
					targetUnit = null;
				}
				if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel1) {
					return Transmitter220.MinRange(Sensor1)[targetUnit];
				} else if ((string)ComboOutputFunction.SelectedItem == My.Resources.Resources.Channel2) {
					return Transmitter220.MinRange(Sensor2)[targetUnit];
				} else {
					if (Transmitter220.MinRange(Sensor1) < Transmitter220.MinRange(Sensor2)) {
						return Transmitter220.MinRange(Sensor2)[targetUnit];
					} else {
						return Transmitter220.MinRange(Sensor1)[targetUnit];
					}
				}
			}
		}
		
		/// <summary>
		/// When validation fails, switches to the tab that holds the first control in
		/// errorControls; that list must then contain at least one control.
		/// </summary>
		public void ShowTabWithError()
		{
			if (!IsValidationOk) {
				TabControl.SelectTab(TabPage.GetTabPageOfComponent(errorControls[0]));
			}
		}
		
		/// <summary>
		/// Reapplies resources by refreshing all tab pages.
		/// </summary>
		public override void ApplyDynamicResources()
		{
			UpdateAllTabPages();
		}
	}
}
