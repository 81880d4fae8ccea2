/*
 * Keeps the configuration form's controls in step with the user's choices and moves values between
 * the form and its stored sim fields. HandleSensorConnection maps the chosen connection text to
 * enabled or greyed-out inputs, and single-channel and two-channel options switch the channel 2
 * block opposite ways. Other handlers open or grey out inputs for output, error indication,
 * isolation, aging and backup choices, and derive alarm and warning limits from the output range.
 * Error-correction values live in sim string fields: opening the panel copies them into text
 * boxes, OK copies edits back and records which measured set is active, and Cancel leaves the
 * fields untouched. The transfer timer fires once, re-enables the form and, after a read with no
 * command status pending, fills the form from the same fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Globalization;


namespace MineTra
{
	public partial class Form220Soft : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Sets which inputs are usable for the text in ComboBoxSensorConnection. Every listed
		/// option enables the channel 1 bias. The "2 x" options, including "2 x 3 wire RTD", also
		/// enable channel 2 bias, measure type, aging, the second error correction and channel 2,
		/// and they disable low isolation monitoring; single-channel options do the reverse.
		/// Enabled labels turn black and disabled ones dim grey. Text that matches no case,
		/// including an empty box, leaves every control as it was.
		/// </summary>
		public void HandleSensorConnection()
		{
			string Sensorconnection = null;
			Sensorconnection = ComboBoxSensorConnection.Text;
			
			// Matching is exact and case-sensitive, so each case string must equal the combo item
			// text character for character, spelling included.
			switch (Sensorconnection) {
				// Wire resistance compensation is enabled only for this option; the 3 and 4 wire
				// RTD cases keep it disabled.
				case "2 wire RTD":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = true;
					LabelWireResistanceComp.ForeColor = Color.Black;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "3 wire RTD":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "4 wire RTD":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				// First of the two-channel options; from here the channel 2 controls are switched
				// on together as one block and isolation monitoring is switched off.
				case "2 x 3 wire RTD":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				// Thermocouple options without an external CJC source keep TextBoxExtCJC disabled,
				// the same as the RTD cases.
				case "1 x TC whithout CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "1 x TC whith internal CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				// The external CJC box opens only here and in the two-channel external CJC case.
				case "1 x TC whith external CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = true;
					LabelExtCJC.ForeColor = Color.Black;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "1 x TC whith remote CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "2 x TC whithout CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				case "2 x TC with internal CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				// Combines the two-channel block with the external CJC box, the only option that
				// enables both.
				case "2 x TC with external CJC":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = true;
					LabelExtCJC.ForeColor = Color.Black;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				// The mV, resistance, voltage and current options follow the same single/dual
				// split as the thermocouple options.
				case "1 x TC mV":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "2 x TC mV":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				case "1 x Resistance ohm":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "2 x Resistance ohm":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				case "1 x Voltage mV":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "2 x Voltage mV":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				case "1 x Current mA":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = false;
					LabelBiasCh2.ForeColor = Color.DimGray;
		
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = false;
					GroupBoxSensorLowIsolationMonitoring.Enabled = true;
					
					GroupBoxSensorAging.Enabled = false;
					GroupBoxErrorCorrection2.Enabled = false;
					GroupBoxChannel2.Enabled = false;
					break;
				case "2 x Current mA":
					TextBoxBiasCh1.Enabled = true;
					LabelBiasCh1.ForeColor = Color.Black;
		
					TextBoxBiasCh2.Enabled = true;
					LabelBiasCh2.ForeColor = Color.Black;
					
					TextBoxWireResistanceCom.Enabled = false;
					LabelWireResistanceComp.ForeColor = Color.DimGray;
					
					TextBoxExtCJC.Enabled = false;
					LabelExtCJC.ForeColor = Color.DimGray;
		
					GroupBoxMeasureType.Enabled = true;
					GroupBoxSensorLowIsolationMonitoring.Enabled = false;
					
					GroupBoxSensorAging.Enabled = true;
					GroupBoxErrorCorrection2.Enabled = true;
					GroupBoxChannel2.Enabled = true;
					break;
				
			}
		}
		
		/// <summary>
		/// Re-applies the control states each time the selection changes, so the form follows the
		/// current connection.
		/// </summary>
		public void ComboBoxSensorConnection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HandleSensorConnection();
		}
		
		/// <summary>
		/// Both output range boxes route to AlarmWarning, so the four limits are recomputed
		/// whenever either end of the range is edited.
		/// </summary>
		public void TextBoxUpperRangeValueOut_TextChanged(object sender, System.EventArgs e)
		{
			AlarmWarning();
		}
		
		public void TextBoxLowerRangeValueOut_TextChanged(object sender, System.EventArgs e)
		{
			AlarmWarning();
		}
		
		/// <summary>
		/// Copies the lower input range into TextBoxNo1_1. It reads TextBoxC220LowerRangeInputValue
		/// directly, whatever control raised the event.
		/// </summary>
		public void TextBox3_TextChanged(object sender, System.EventArgs e)
		{
			TextBoxNo1_1.Text = TextBoxC220LowerRangeInputValue.Text;
		}
		
		/// <summary>
		/// Mirrors the upper input range into TextBoxNo50_1 in the same way.
		/// </summary>
		public void TextBox2_TextChanged(object sender, System.EventArgs e)
		{
			TextBoxNo50_1.Text = TextBoxC220HigerRangeInputValue.Text;
		}
		
		/// <summary>
		/// Mirrors the upper output range into TextBoxNo50_2.
		/// </summary>
		public void TextBoxUpperRangeValueOutput_TextChanged(object sender, System.EventArgs e)
		{
			TextBoxNo50_2.Text = TextBoxC220HigerRangeOutputValue.Text;
		}
		
		/// <summary>
		/// Places the alarm limits 5 % and the warning limits 10 % of the span inside each end of
		/// the output range. Example: upper 20 and lower 4 give a span of 16, USER 0.8 and OP 1.6,
		/// so upper alarm 19.2, upper warning 18.4, lower alarm 4.8 and lower warning 5.6.
		/// Conversion.Val takes only the leading number of the text and yields 0 for empty or
		/// non-numeric text, so blank boxes give limits of 0 rather than an exception.
		/// </summary>
		public void AlarmWarning()
		{
			// Str writes the difference with a period as the decimal separator and a leading space
			// for non-negative values. Parsing with the invariant culture reads that form back
			// whatever the machine's regional settings.
			string Dummy = Conversion.Str(Conversion.Val(TextBoxUpperRangeValueOut.Text) - Conversion.Val(TextBoxLowerRangeValueOut.Text));
			double USER = double.Parse(Dummy, CultureInfo.InvariantCulture) * 0.05;
			double OP = double.Parse(Dummy, CultureInfo.InvariantCulture) * 0.1;

			// If the lower end is above the upper, the span is negative and the limits land
			// outside the range instead of inside it.
			TextBoxUpperAlarmOut.Text = Conversion.Str(Conversion.Val(TextBoxUpperRangeValueOut.Text) - USER);
			TextBoxUpperWarningOut.Text = Conversion.Str(Conversion.Val(TextBoxUpperRangeValueOut.Text) - OP);

			TextBoxLowerAlarmOut.Text = Conversion.Str(Conversion.Val(TextBoxLowerRangeValueOut.Text) + USER);
			TextBoxLowerWarningOut.Text = Conversion.Str(Conversion.Val(TextBoxLowerRangeValueOut.Text) + OP);
		}
		
		/// <summary>
		/// Only the "Other (mA)" item opens the custom min and max mA boxes. Any other text,
		/// including text that matches no item, greys them out.
		/// </summary>
		public void ComboBoxOutput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ComboBoxOutput.Text == "Other (mA)") {
				LabelOutputMinmA.ForeColor = Color.Black;
				LabelOutputMaxmA.ForeColor = Color.Black;
				TextBoxOutputMinmA.Enabled = true;
				TextBoxOutputMaxmA.Enabled = true;
			} else {
				LabelOutputMinmA.ForeColor = Color.DimGray;
				LabelOutputMaxmA.ForeColor = Color.DimGray;
				
				TextBoxOutputMinmA.Enabled = false;
				TextBoxOutputMaxmA.Enabled = false;
			}
		}
		
		/// <summary>
		/// This handler and the Enable handler below each set the limit box from their own radio,
		/// so the box follows whichever radio raised the event last.
		/// </summary>
		public void RadioButtonSensorLowIsolationMonitoringDisabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonSensorLowIsolationMonitoringDisabled.Checked == true) {
				TextBoxIsolationLimit.Enabled = false;
			} else {
				TextBoxIsolationLimit.Enabled = true;
			}
		}
		
		public void RadioButtonSensorLowIsolationMonitoringEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonSensorLowIsolationMonitoringEnable.Checked == true) {
				TextBoxIsolationLimit.Enabled = true;
			} else {
				TextBoxIsolationLimit.Enabled = false;
			}
		}
		
		/// <summary>
		/// Only the "Other" indication opens the sensor break value box.
		/// </summary>
		public void ComboBoxErrorIndication_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ComboBoxErrorIndication.Text == "Other") {
				LabelSensorBreak.ForeColor = Color.Black;
				TextBoxSensorBreak.Enabled = true;
			} else {
				LabelSensorBreak.ForeColor = Color.DimGray;
				TextBoxSensorBreak.Enabled = false;
			}
		}
		
		
		/// <summary>
		/// Works as a one-shot. It re-enables the form through the form's own Enabled property and
		/// stops the timer before anything else, so the body runs once each time the timer is
		/// started. The form is filled only when GlobalCommandStatus is null or empty and
		/// ReadButton is set; otherwise it is only re-enabled.
		/// </summary>
		public void TimerTransfer_Tick(object sender, System.EventArgs e)
		{
			Enabled = true;
			TimerTransfer.Enabled = false;
			
			// The non-short-circuit & evaluates both operands; with two booleans the result is the
			// same as with &&.
			if (string.IsNullOrEmpty(ModuleFormParameter.GlobalCommandStatus) & ReadButton)
			{
				// Transfer 
				ComboBoxUnit.Text = SimUnit;
				TextBoxLowerRangeValue.Text = SimTransferLower;
				TextBoxUpperRangeValue.Text = SimTransferUpper;
				
				ComboBoxType.Text = SimType;
				TextBoxDescription.Text = simDescriptor;
				TextBoxTag.Text = SimTag;
				
				// Assigned after unit, range and type. Setting this text can change the combo's
				// selection and so lead to the connection handling above.
				ComboBoxSensorConnection.Text = SimSensorConnection;
				
				TextBoxCh1MinR.Text = simErrorCh1MinReference;
				TextBoxCh1MaxR.Text = simErrorCh1MaxReference;
				TextBoxCh2MinR.Text = simErrorCh2MinReference;
				TextBoxCh2MaxR.Text = simErrorCh2MaxReference;
				
				// simErrorCorrectionSystem, stored by ButtonOK_Click, selects which measured set
				// is shown and which correction radio is checked. The reference values are shared
				// by both modes.
				if (simErrorCorrectionSystem == true)
				{
					TextBoxCh1MaxM.Text = simErrorCh1MaxMeasure_ma;
					TextBoxCh1MinM.Text = simErrorCh1MinMeasure_ma;
					TextBoxCh2MaxM.Text = simErrorCh2MaxMeasure_ma;
					TextBoxCh2MinM.Text = simErrorCh2MinMeasure_ma;
					RadioButtonSystemErrorCorrection.Checked = true;
				}
				else
				{
					TextBoxCh1MaxM.Text = simErrorCh1MaxMeasured;
					TextBoxCh1MinM.Text = simErrorCh1MinMeasured;
					TextBoxCh2MaxM.Text = simErrorCh2MaxMeasured;
					TextBoxCh2MinM.Text = simErrorCh2MinMeasured;
					
					RadioButtonSensorErrorCorrection.Checked = true;
				}
				// The identification fields receive fixed literal values, not values from the sim
				// fields.
				TextBoxProductID.Text = "C220";
				TextBoxPcNumder.Text = "1";
				TextBoxSerialNumber.Text = "07361003";
				TextBoxCalibrationDate.Text = "070910";
				TextBoxSoftWareVer.Text = "P1.0.03";
				TextBoxFactoryID.Text = "85";
			}
		}
		/// <summary>
		/// Shows the shared default instance of FormErrorCorrection rather than creating a new
		/// form.
		/// </summary>
		private void ButtonErrorCorrection_Click(object sender, System.EventArgs e)
		{
			FormErrorCorrection.Default.Visible = true;
		}
		
		public void TabPage1_Click(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Opens the in-form error correction panel. Group titles take the current unit, and the
		/// text boxes are reloaded from the stored sim fields, so edits abandoned with Cancel are
		/// discarded. The input configuration panel is then hidden. The measured values come from
		/// the set that matches the currently checked correction radio, not from
		/// simErrorCorrectionSystem.
		/// </summary>
		public void ButtonErrorCorrection_Click_1(object sender, System.EventArgs e)
		{
			GroupBoxMaxValueCh1.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh1.Text = "Min Value " + ComboBoxUnit.Text;
			GroupBoxMaxValueCh2.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh2.Text = "Min Value " + ComboBoxUnit.Text;
			TextBoxCh1MaxR.Text = simErrorCh1MaxReference;
			TextBoxCh1MinR.Text = simErrorCh1MinReference;
			TextBoxCh2MaxR.Text = simErrorCh2MaxReference;
			TextBoxCh2MinR.Text = simErrorCh2MinReference;
			if (RadioButtonSystemErrorCorrection.Checked == true)
				{
					TextBoxCh1MaxM.Text = simErrorCh1MaxMeasure_ma;
					TextBoxCh1MinM.Text = simErrorCh1MinMeasure_ma;
					TextBoxCh2MaxM.Text = simErrorCh2MaxMeasure_ma;
					TextBoxCh2MinM.Text = simErrorCh2MinMeasure_ma;
				}
				else
				{
					TextBoxCh1MaxM.Text = simErrorCh1MaxMeasured;
					TextBoxCh1MinM.Text = simErrorCh1MinMeasured;
					TextBoxCh2MaxM.Text = simErrorCh2MaxMeasured;
					TextBoxCh2MinM.Text = simErrorCh2MinMeasured;
				}
			PanelErrorCorrection.Visible = true;
			PanelInputConfiguration.Visible = false;
		}
		
		/// <summary>
		/// Returns to input configuration without storing anything. The sim fields keep their
		/// previous values, and the boxes are reloaded the next time the panel opens.
		/// </summary>
		public void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			PanelErrorCorrection.Visible = false;
			PanelInputConfiguration.Visible = true;
		}
		
		/// <summary>
		/// Stores the edited strings as typed, with no format check. The references are always
		/// saved. Measured values go into the set for the checked radio and leave the other set as
		/// it was, and simErrorCorrectionSystem records the choice for the transfer timer.
		/// </summary>
		public void ButtonOK_Click(object sender, System.EventArgs e)
		{
			simErrorCh1MinReference = TextBoxCh1MinR.Text;
			simErrorCh1MaxReference = TextBoxCh1MaxR.Text;
			simErrorCh2MinReference = TextBoxCh2MinR.Text;
			simErrorCh2MaxReference = TextBoxCh2MaxR.Text;
			if (RadioButtonSystemErrorCorrection.Checked == true)
				{
					simErrorCh1MaxMeasure_ma = TextBoxCh1MaxM.Text;
					simErrorCh1MinMeasure_ma = TextBoxCh1MinM.Text;
					simErrorCh2MaxMeasure_ma = TextBoxCh2MaxM.Text;
					simErrorCh2MinMeasure_ma = TextBoxCh2MinM.Text;
				simErrorCorrectionSystem = true;
				}
				else
				{
					simErrorCh1MaxMeasured = TextBoxCh1MaxM.Text;
					simErrorCh1MinMeasured = TextBoxCh1MinM.Text;
					simErrorCh2MaxMeasured = TextBoxCh2MaxM.Text;
					simErrorCh2MinMeasured = TextBoxCh2MinM.Text;
				simErrorCorrectionSystem = false;
				}
			PanelErrorCorrection.Visible = false;
			PanelInputConfiguration.Visible = true;
		}
		
		public void CalcError()
		{
			string MaxInputRange = Conversion.Str(Conversion.Val(TextBoxUpperRangeValue.Text));
			string MinInputRange = Conversion.Str(Conversion.Val(TextBoxLowerRangeValue.Text));
			double maxRange = double.Parse(MaxInputRange);
			double minRange = double.Parse(MinInputRange);
			
			double x = (double.Parse(MaxInputRange) - double.Parse(Conversion.Str(Conversion.Val(TextBoxCh1MaxR.Text))));
			x = x / double.Parse(MaxInputRange);
			
			
			double y = (double.Parse(Conversion.Str(Conversion.Val(TextBoxCh1MaxM.Text))) - double.Parse(Conversion.Str(Conversion.Val(TextBoxCh1MaxR.Text))));
		}
		
		/// <summary>
		/// Each of the three output radios enables the backup checkbox only while that radio is
		/// itself checked.
		/// </summary>
		public void RadioButtonC1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonC1.Checked == true) {
				CheckBoxBackup.Enabled = true;
			} else {
				CheckBoxBackup.Enabled = false;
			}
		}
		
		public void RadioButtonC2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonC2.Checked == true) {
				CheckBoxBackup.Enabled = true;
			} else {
				CheckBoxBackup.Enabled = false;
			}
		}
		
		public void RadioButtonAOC1aC2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonAOC1aC2.Checked == true) {
				CheckBoxBackup.Enabled = true;
			} else {
				CheckBoxBackup.Enabled = false;
			}
		}
		
		
		/// <summary>
		/// Only disables the limit box; enabling it is left to the Enable handler below.
		/// </summary>
		public void RadioButtonSensorAgingDisabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonSensorAgingDisabled.Checked == true) {
				TextBoxAgingLimit.Enabled = false;
			}
		}
		
		public void RadioButtonSensorAgingEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioButtonSensorAgingEnable.Checked == true) {
				TextBoxAgingLimit.Enabled = true;
			} else {
				TextBoxAgingLimit.Enabled = false;
			}
		}
		
		/// <summary>
		/// The menu entry reuses the button handler, so both open the panel with the same reload.
		/// </summary>
		public void ErrorCorrectionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ButtonErrorCorrection_Click_1(sender, e);
		}
		/// <summary>
		/// Shows the shared default instance of FormView.
		/// </summary>
		public void Button4_Click(object sender, System.EventArgs e)
		{
			FormView.Default.Visible = true;
		}
		
		/// <summary>
		/// Passes the unit selected in ComboBoxUnit2 on before the data pairs are read. It then
		/// hides both other panels, so only the data pair panel is visible.
		/// </summary>
		public void ButtonEnterDatapair_Click(object sender, System.EventArgs e)
		{
			UpdateUnitInDatapair(sender, e, ComboBoxUnit2.Text);
			ReadDataPairFromMemory();
			
			PanelErrorCorrection.Visible = false;
			PanelInputConfiguration.Visible = false;
			PanelEnterDatapair.Visible = true;
		}
	}
}
