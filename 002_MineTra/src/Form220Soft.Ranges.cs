/*
 * Handles the sensor and measuring-range inputs of a configuration form. It fills the sensor type
 * list from the shared Module220Global.SensorArray and offers connection choices by the active
 * sensor's Family. It also checks the lower and upper range against that sensor's limits. Range
 * values are held internally as Kelvin strings (LowerRangeValueK, UpperRangeValueK):
 * ChangeUnitInput converts them out to the selected unit for display, while LoweRangeText and
 * UpperRangeText convert typed text back in. HandleRangeValue then enables the transfer button and
 * menu item only when both bounds pass and ReadFromDeviceTrue is set. The transfer and read
 * handlers copy inputs into Sim fields, start TimerTransfer, disable the form and call into
 * FormMCC.Default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace MineTra
{
	public partial class Form220Soft : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clears the panel parameters every time the form becomes the active window, not only on
		/// first load.
		/// </summary>
		public void Form220Soft_Activated(Object sender, System.EventArgs e)
		{
			Module220UpdateFormVariables.Clear_PanelParameters();

		}

		public void Form220Soft_Load(Object sender, System.EventArgs e)
		{
			PanelErrorCorrection.Visible = false;
			PanelEnterDatapair.Visible = false;
			PanelInputConfiguration.Visible = true;
			this.Width = 700;
			Module220UpdateFormVariables.Clear_PanelParameters();
			// Order matters here: InitSensors must fill SensorArray before the type list is built,
			// and ActivePcSensor must be set before InitComboConnections reads its Family.
			Module220Global.InitSensors();
			InitSensorListsSensor();
			// Element 3 is the default sensor, and its Name is shown in the type box below.
			Module220Global.ActivePcSensor = Module220Global.SensorArray[3];
			InitComboConnections(this);
			ComboBoxType.Text = Module220Global.ActivePcSensor.Name;
			ComboBoxUnit.Text = "°C";
			TextBoxLowerRangeValue.Text = "0";
			TextBoxUpperRangeValue.Text = "100";
			UnitText = "°C";
			// These Kelvin strings match the 0 and 100 °C shown above (0 + 273.15, 100 + 273.15).
			// Later unit conversions start from these strings, not from the text boxes.
			LowerRangeValueK = "273.15";
			UpperRangeValueK = "373.15";
			LabelSensorBreak.ForeColor = Color.DimGray;
			TextBoxSensorBreak.Enabled = false;
			// Both side panels are placed at the same spot, 70 pixels down, so whichever one is
			// made visible covers the same area.
			PanelEnterDatapair.Left = 0;
			PanelEnterDatapair.Top = 70;
			PanelErrorCorrection.Left = 0;
			PanelErrorCorrection.Top = 70;
		}

		public void Form220Soft_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Hide();
			// Clears the flag on FormConfiSoft that records this form as shown; the exit menu item
			// does the same.
			FormConfiSoft.Default.MyForm220SoftStatus = false;
		}

		/// <summary>
		/// Rebuilds ComboBoxType in SensorList order. For each list number 0, 1, 2 … it scans
		/// SensorArray[1..125] for the first sensor with that number, adds it if its group equals
		/// MySensorGroup and Status is 1, then restarts the scan with the next number. The loop
		/// ends when a full pass finds no sensor with the current number, so list numbers must run
		/// from 0 without gaps. Example: if sensors 5 and 2 carry list numbers 0 and 1 and both are
		/// in the group, the box shows sensor 5 and then sensor 2.
		/// </summary>
		public void InitSensorListsSensor()
		{
			object index = null;
			object i = null;
			ComboBoxType.Items.Clear();
			object NoDone = false;
			short m_xPos = 0;
		    index = 0;
			for (i = 1; (int)i <= 125; i = (int)i + 1) {
				if (Module220Global.SensorArray[System.Convert.ToInt32(i)].SensorList == System.Convert.ToByte(index)) {
					if (Module220Global.SensorArray[System.Convert.ToInt32(i)].SensorGroup == MySensorGroup & Module220Global.SensorArray[System.Convert.ToInt32(i)].Status == 1) {
						// m_xPos always equals the current item count, so Insert appends.
						ComboBoxType.Items.Insert(m_xPos, Module220Global.SensorArray[System.Convert.ToInt32(i)].Name);
						// NoList maps each combo position to the sensor's Number, which
						// ComboBoxType_SelectedIndexChanged later uses as the SensorArray index.
						NoList[m_xPos] = Module220Global.SensorArray[System.Convert.ToInt32(i)].Number;
						if (m_xPos == 0) {
							ComboBoxType.Text = Module220Global.SensorArray[System.Convert.ToInt32(i)].Name;
						}
						m_xPos++;
					}
					// Set whether or not the sensor was added, so a list number whose first sensor
					// is filtered out still moves the search on.
					NoDone = true;
				}
				if (System.Convert.ToBoolean(NoDone)) {
					// i becomes 0 and the loop increment makes it 1, so the next list number is
					// searched from the start of the array.
					i = 0;
					NoDone = false;
					index = System.Convert.ToInt32(index) + 1;
				}
			}
		}

		/// <summary>
		/// Switches the type list to group 1 and sets the output labels, limit hints and a default
		/// output range of 0 to 4000 for Ohm.
		/// </summary>
		public void RadioButtonResistance_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			MySensorGroup = 1;
			InitSensorListsSensor();

			LabelLowerRangeValueOutPut.Text = "Lower range value (Ohm)";
			LabelUpperRangeValueOutPut.Text = "Upper range value (Ohm)";
			LabelMinMaxLowerRangeValueOutput.Text = "Min: 0,00 - Max: 3990,00";
			LabelMinMaxUpperRangeValueOutput.Text = "Min: 10,00 - Max: 4000,00";
			TextBoxC220HigerRangeOutputValue.Text = "4000.00";
			TextBoxC220LowerRangeOutputValue.Text = "0.00";

			// The data pair unit labels take whatever unit ComboBoxUnit2 shows at this moment.
			LabelPanelDataPairUnitColumn1.Text = ComboBoxUnit2.Text;
			LabelPanelDataPairUnitColumn2.Text = ComboBoxUnit2.Text;
			LabelPanelDataPairUnitColumn3.Text = ComboBoxUnit2.Text;
			LabelPanelDataPairUnitColumn4.Text = ComboBoxUnit2.Text;
			LabelPanelDataPairUnitColumn5.Text = ComboBoxUnit2.Text;

			LabelSecondList1.Text = "Ohm";
			LabelSecondList2.Text = "Ohm";
			LabelSecondList3.Text = "Ohm";
			LabelSecondList4.Text = "Ohm";
			LabelSecondList5.Text = "Ohm";
		}

		/// <summary>
		/// Same steps as the resistance case for group 2, with a default output range of 0 to 1000
		/// mV.
		/// </summary>
		public void RadioButtonVoltage_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			MySensorGroup = 2;
			InitSensorListsSensor();
			LabelLowerRangeValueOutPut.Text = "Lower range value (mV)";
			LabelUpperRangeValueOutPut.Text = "Upper range value (mV)";
			LabelMinMaxLowerRangeValueOutput.Text = "Min: -10,00 - Max: 998,00";
			LabelMinMaxUpperRangeValueOutput.Text = "Min: -8,00 - Max: 1000,00";
			TextBoxC220HigerRangeOutputValue.Text = "1000.00";
			TextBoxC220LowerRangeOutputValue.Text = "0.00";
			LabelSecondList1.Text = "mV";
			LabelSecondList2.Text = "mV";
			LabelSecondList3.Text = "mV";
			LabelSecondList4.Text = "mV";
			LabelSecondList5.Text = "mV";
		}

		/// <summary>
		/// Group 3 only rebuilds the type list; the output labels keep the text set by the last
		/// group handler that ran.
		/// </summary>
		public void RadioButtonOther_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			MySensorGroup = 3;

			InitSensorListsSensor();
		}

		/// <summary>
		/// Fills the connection box by the active sensor's Family and preselects the first entry of
		/// each set. Families 1 to 3 share texts 1 to 4, Family 4 gets texts 5 to 11, and Family 5
		/// gets texts 5 and 9. A Family outside 1 to 10 leaves the box with no entries.
		/// </summary>
		public void InitComboConnections(object Form)
		{
			ComboBoxSensorConnection.Items.Clear();
			if (Module220Global.ActivePcSensor.Family == 1 | Module220Global.ActivePcSensor.Family == 2 | Module220Global.ActivePcSensor.Family == 3) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(1));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(1);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(2));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(3));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(4));

			} else if (Module220Global.ActivePcSensor.Family == 5) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(5));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(5);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(9));

			} else if (Module220Global.ActivePcSensor.Family == 4) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(5));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(5);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(6));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(7));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(8));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(9));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(10));
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(11));

			} else if (Module220Global.ActivePcSensor.Family == 6 | Module220Global.ActivePcSensor.Family == 7) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(12));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(12);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(13));

			} else if (Module220Global.ActivePcSensor.Family == 8) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(14));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(14);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(15));

			} else if (Module220Global.ActivePcSensor.Family == 9) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(16));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(16);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(17));

			} else if (Module220Global.ActivePcSensor.Family == 10) {
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(18));
				ComboBoxSensorConnection.Text = Module220Text.InputConnectionText(18);
				ComboBoxSensorConnection.Items.Add(Module220Text.InputConnectionText(19));

			}
		}

		/// <summary>
		/// The new sensor must be active before the connections, unit hints and checks read it.
		/// NoList turns the chosen position into the sensor's SensorArray index. The Kelvin range
		/// values carry over unchanged, so only their display and their check follow the new
		/// sensor's limits.
		/// </summary>
		public void ComboBoxType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Module220Global.ActivePcSensor = Module220Global.SensorArray[Convert.ToInt32(NoList[ComboBoxType.SelectedIndex])];
			InitComboConnections(this);
			ChangeUnitInput();
			UpdateForm();
			HandleRangeValue();
		}

		/// <summary>
		/// Datapair sensors get data pair entry and lose error correction, and other sensors get
		/// the reverse. OutTrue swaps the output group box in for the input group box.
		/// </summary>
		public void UpdateForm()
		{
			if (Module220Global.ActivePcSensor.Datapair) {
				ButtonEnterDatapair.Enabled = true;
				ButtonErrorCorrection.Enabled = false;
				GroupBoxErrorCorrection.Enabled = false;
			} else {
				ButtonEnterDatapair.Enabled = false;
				ButtonErrorCorrection.Enabled = true;
				GroupBoxErrorCorrection.Enabled = true;
			}

			if (Module220Global.ActivePcSensor.OutTrue) {
				//display Output Values
				GroupBoxOutputValue.Enabled = true;
				GroupBoxMR2.Visible = true;
				GroupBoxInput.Visible = false;
			} else {
				//no Output Values
				GroupBoxOutputValue.Enabled = false;
				GroupBoxMR2.Visible = false;
				GroupBoxInput.Visible = true;
			}

		}

		#region UpdateMinMaxRange

		/// <summary>
		/// Shows the stored Kelvin range in the unit chosen in ComboBoxUnit, rounded to two
		/// decimals. It also rebuilds the lower-value hint from the sensor's MinLimit and from
		/// MaxLimit less MinMeasurementRange. UnitText records the last temperature unit applied,
		/// and HandleRangeValue reads it for the upper hint.
		/// </summary>
		public void ChangeUnitInput()
		{
			if (ComboBoxUnit.Text == "°C") {
				// Convert from °K to °C
				double MyD = double.Parse(LowerRangeValueK) - 273.15;
				// The string round trip in effect just rounds to two decimals; the same pattern
				// recurs below.
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				TextBoxLowerRangeValue.Text = MyD.ToString();
				MyD = double.Parse(UpperRangeValueK) - 273.15;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				TextBoxUpperRangeValue.Text = MyD.ToString();
				//Convert Limits
				MinLimitText = Conversion.Str(Conversion.Val(Module220Global.ActivePcSensor.MinLimit.ToString()) - 273.15);
				// The top of the lower-value hint is MaxLimit less the minimum span. Example:
				// MaxLimit 373.15 K with a span of 10 gives 100 − 10 = 90 °C. Conversion.Str puts
				// a leading space before non-negative numbers.
				MinLimitMaxText = Conversion.Str(Conversion.Val(Module220Global.ActivePcSensor.MaxLimit.ToString()) - 273.15 - Conversion.Val(Module220Global.ActivePcSensor.MinMeasurementRange.ToString()));

				LabelLowerRangeValue.Text = "Lower range value (°C)";
				LabelUpperRangeValue.Text = "Upper range value (°C)";
				LabelMinMaxLowerRangeValue.Text = "Min: " + MinLimitText?.ToString() + " - Max: " + MinLimitMaxText?.ToString();
				LabelSensorErrorLowerValue.Text = "Sensor error lower value (±°C)";
				LabelSensorErrorUpperValue.Text = "Sensor error upper value (±°C)";

				LabelBiasCh1.Text = "Bias, Ch1 (°C)";
				LabelBiasCh2.Text = "Bias, Ch2 (°C)";
				LabelExtCJC.Text = "Ext. CJC (°C)";

				UnitText = "°C";
			}

			if (ComboBoxUnit.Text == "°F") {
				// Convert from °K to °F
				//---°F = (°K × 9/5) - 459.67
				double MyD = double.Parse(LowerRangeValueK) * 9.0 / 5.0 - 459.67;
				MyD = Convert.ToDouble(Math.Round(Convert.ToDouble(MyD), 2));
				TextBoxLowerRangeValue.Text = MyD.ToString();
				MyD = double.Parse(UpperRangeValueK) * 9.0 / 5.0 - 459.67;
				MyD = Math.Round(MyD, 2);
				TextBoxUpperRangeValue.Text = MyD.ToString();
				//Convert Limits
				//---°F = (°K × 9/5) - 459.67
				MinLimitText = Module220Global.ActivePcSensor.MinLimit * 9.0 / 5.0 - 459.67;
				MinLimitMaxText = Module220Global.ActivePcSensor.MaxLimit * 9.0 / 5.0 - 459.67;

				//Span
				double MyD1 = Module220Global.ActivePcSensor.MinMeasurementRange * 9.0 / 5.0;
				MinLimitMaxText = Convert.ToDouble(MinLimitMaxText) - MyD1;
				MinLimitMaxText = Convert.ToDouble(Math.Round(Convert.ToDouble(MinLimitMaxText), 2));

				LabelLowerRangeValue.Text = "Lower range value (°F)";
				LabelUpperRangeValue.Text = "Upper range value (°F)";
				LabelMinMaxLowerRangeValue.Text = "Min: " + MinLimitText?.ToString() + " - Max: " + MinLimitMaxText?.ToString();
				LabelSensorErrorLowerValue.Text = "Sensor error lower value (±°F)";
				LabelSensorErrorUpperValue.Text = "Sensor error upper value (±°F)";

				LabelBiasCh1.Text = "Bias, Ch1 (°F)";
				LabelBiasCh2.Text = "Bias, Ch2 (°F)";
				LabelExtCJC.Text = "Ext. CJC (°F)";

				UnitText = "°F";
			}

			if (ComboBoxUnit.Text == "K") {
				double MyD = double.Parse(LowerRangeValueK) * 1.0;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				TextBoxLowerRangeValue.Text = MyD.ToString();
				MyD = double.Parse(UpperRangeValueK) * 1.0;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				TextBoxUpperRangeValue.Text = MyD.ToString();
				MinLimitText = Conversion.Str(Conversion.Val(Module220Global.ActivePcSensor.MinLimit.ToString()));
				MinLimitMaxText = Conversion.Str(Conversion.Val(Module220Global.ActivePcSensor.MaxLimit.ToString()) - Conversion.Val(Module220Global.ActivePcSensor.MinMeasurementRange.ToString()));

				LabelLowerRangeValue.Text = "Lower range value (K)";
				LabelUpperRangeValue.Text = "Upper range value (K)";
				LabelMinMaxLowerRangeValue.Text = "Min: " + MinLimitText?.ToString() + " - Max: " + MinLimitMaxText?.ToString();
				LabelSensorErrorLowerValue.Text = "Sensor error lower value (±K)";
				LabelSensorErrorUpperValue.Text = "Sensor error upper value (±K)";

				LabelBiasCh1.Text = "Bias, Ch1 (K)";
				LabelBiasCh2.Text = "Bias, Ch2 (K)";
				LabelExtCJC.Text = "Ext. CJC (K)";

				UnitText = "K";
			}

			// The Ohm case only relabels, and its hints are fixed at 0 and 400. The range boxes,
			// the Kelvin values and UnitText keep their previous content.
			if (ComboBoxUnit.Text == "Ohm") {
				LabelLowerRangeValue.Text = "Lower range value (Ohm)";
				LabelUpperRangeValue.Text = "Upper range value (Ohm)";
				LabelMinMaxLowerRangeValue.Text = "Min: 0";
				LabelMinMaxUpperRangeValue.Text = "Max: 400";
				LabelSensorErrorLowerValue.Text = "Sensor error lower value (±Ohm)";
				LabelSensorErrorUpperValue.Text = "Sensor error upper value (±Ohm)";

				LabelBiasCh1.Text = "Bias, Ch1 (Ohm)";
				LabelBiasCh2.Text = "Bias, Ch2 (Ohm)";
				LabelExtCJC.Text = "Ext. CJC (Ohm)";
			}
		}
		#endregion

		#region Lists
		/// <summary>
		/// Reads the lower range text, keeps the last valid entry in LowerRangeValue, and converts
		/// it into LowerRangeValueK for the current unit. An empty box or a lone minus sign counts
		/// as 0 and leaves the box as it is, so a negative number can be typed. Any other text that
		/// does not parse is replaced by the last valid value. With Ohm or any other unit text, no
		/// branch runs and LowerRangeValueK stays unchanged.
		/// </summary>
		public void LoweRangeText()
		{
			bool MyBool = double.TryParse(TextBoxLowerRangeValue.Text, out double _);
            if (string.IsNullOrEmpty(TextBoxLowerRangeValue.Text)) {
				LowerRangeValue = "0";
			} else if (TextBoxLowerRangeValue.Text == "-") {
				LowerRangeValue = "0";
			} else if (!MyBool) {
				TextBoxLowerRangeValue.Text = LowerRangeValue;
			} else {
				LowerRangeValue = TextBoxLowerRangeValue.Text;
			}


			if (ComboBoxUnit.Text == "°C") {
				double MyD = 0.0;
				// Convert from °C to °K
				MyD = double.Parse(LowerRangeValue) + 273.15;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				LowerRangeValueK = MyD.ToString();
			}

			if (ComboBoxUnit.Text == "°F") {
				double MyD = 0.0;
				// Convert from °F to °K
				MyD = (double.Parse(LowerRangeValue) + 459.67) * 5.0 / 9.0;
				MyD = Math.Round(Convert.ToDouble(MyD), 2);
				LowerRangeValueK = Convert.ToString(MyD);
			}

			if (ComboBoxUnit.Text == "K") {
				double MyD = 0.0;
				// Convert from K to K
				MyD = double.Parse(LowerRangeValue) * 1.0;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				LowerRangeValueK = MyD.ToString();
			}
		}

		/// <summary>
		/// Mirror of LoweRangeText for the upper bound, writing UpperRangeValue and
		/// UpperRangeValueK.
		/// </summary>
		public void UpperRangeText()
		{
			bool MyBool = double.TryParse(TextBoxUpperRangeValue.Text, out double _);
            if (string.IsNullOrEmpty(TextBoxUpperRangeValue.Text)) {
				UpperRangeValue = "0";
			} else if (TextBoxUpperRangeValue.Text == "-") {
				UpperRangeValue = "0";
			} else if (!MyBool) {
				TextBoxUpperRangeValue.Text = UpperRangeValue;
			} else {
				UpperRangeValue = TextBoxUpperRangeValue.Text;
			}


			if (ComboBoxUnit.Text == "°C") {
				double MyD = 0.0;
				// Convert from °C to °K
				MyD = double.Parse(UpperRangeValue) + 273.15;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				UpperRangeValueK = MyD.ToString();
			}

			if (ComboBoxUnit.Text == "°F") {
				double MyD = 0.0;
				// Convert from °F to °K
				MyD = (double.Parse(UpperRangeValue) + 459.67) * 5.0 / 9.0;
				MyD = Math.Round(MyD, 2);
				UpperRangeValueK = MyD.ToString();
			}

			if (ComboBoxUnit.Text == "K") {
				double MyD = 0.0;
				// Convert from K to K
				MyD = double.Parse(UpperRangeValue) * 1.0;
				MyD = double.Parse(Convert.ToString(Math.Round(double.Parse(MyD.ToString()), 2)));
				UpperRangeValueK = MyD.ToString();
			}
		}

		/// <summary>
		/// Checks the Kelvin range against the active sensor. The lower value must lie in
		/// [MinLimit, MaxLimit − MinMeasurementRange], and the upper value in [lower +
		/// MinMeasurementRange, MaxLimit]. A failing bound turns its box red, shows its warning
		/// label and disables transfer; a passing bound re-enables transfer only when
		/// ReadFromDeviceTrue is set. Example: with MinLimit 73.15, MaxLimit 873.15 and span 10, a
		/// lower value of 273.15 passes, and the upper value must then be 283.15 to 873.15.
		/// </summary>
		public void HandleRangeValue()
		{
			string CheckValueL = LowerRangeValueK;
			// Multiplying by 1.0 and converting back leaves the number as parsed from
			// LowerRangeValueK.
			CheckValueL = Convert.ToString(double.Parse(CheckValueL) * 1.0);
			// The lower value may rise to MaxLimit less the minimum span, so a valid upper value
			// can still fit above it.
			double MinMaxSpan = Module220Global.ActivePcSensor.MaxLimit - Module220Global.ActivePcSensor.MinMeasurementRange;

			if (double.Parse(CheckValueL) < Module220Global.ActivePcSensor.MinLimit) {
				LabelValidOutsideValidRange.Visible = true;
				TextBoxLowerRangeValue.BackColor = Color.Red;
				ButtonTransferToTransmitter.Enabled = false;
				TransferToTransmitterToolStripMenuItem.Enabled = false;
			} else if (double.Parse(CheckValueL) >= Module220Global.ActivePcSensor.MinLimit && double.Parse(CheckValueL) <= MinMaxSpan) {
				LabelValidOutsideValidRange.Visible = false;
				TextBoxLowerRangeValue.BackColor = Color.White;
				if (ReadFromDeviceTrue) {
					ButtonTransferToTransmitter.Enabled = true;
					TransferToTransmitterToolStripMenuItem.Enabled = true;
				}
			} else if (double.Parse(CheckValueL) > MinMaxSpan) {
				LabelValidOutsideValidRange.Visible = true;
				TextBoxLowerRangeValue.BackColor = Color.Red;
				ButtonTransferToTransmitter.Enabled = false;
				TransferToTransmitterToolStripMenuItem.Enabled = false;
			}

			// The smallest valid upper value depends on the current lower value, so the upper
			// check must come after the lower one.
			UpperRangeValueKMin = Convert.ToString(double.Parse(LowerRangeValueK) + Module220Global.ActivePcSensor.MinMeasurementRange);

			string CheckValueU = UpperRangeValueK;
			CheckValueU = Convert.ToString(double.Parse(CheckValueU) * 1.0);
			if (double.Parse(CheckValueU) < double.Parse(UpperRangeValueKMin)) {
				LabelValidOutsideValidRange2.Visible = true;
				TextBoxUpperRangeValue.BackColor = Color.Red;
				ButtonTransferToTransmitter.Enabled = false;
				TransferToTransmitterToolStripMenuItem.Enabled = false;
			} else if (double.Parse(CheckValueU) >= double.Parse(UpperRangeValueKMin) && double.Parse(CheckValueU) <= Module220Global.ActivePcSensor.MaxLimit) {
				LabelValidOutsideValidRange2.Visible = false;
				TextBoxUpperRangeValue.BackColor = Color.White;
				if (ReadFromDeviceTrue) {
					ButtonTransferToTransmitter.Enabled = true;
					TransferToTransmitterToolStripMenuItem.Enabled = true;
				}
			} else if (double.Parse(CheckValueU) > Module220Global.ActivePcSensor.MaxLimit) {
				LabelValidOutsideValidRange2.Visible = true;
				TextBoxUpperRangeValue.BackColor = Color.Red;
				ButtonTransferToTransmitter.Enabled = false;
				TransferToTransmitterToolStripMenuItem.Enabled = false;
			}

			// The upper hint runs from the lowest valid upper value to MaxLimit, in UnitText's
			// unit. Example: 283.15 K and 873.15 K show as Min: 10 - Max: 600 in °C.
			if (UnitText == "°C") {
				double MinL = Module220Global.ActivePcSensor.MaxLimit - 273.15;
				double MinU = double.Parse(UpperRangeValueKMin) - 273.15;
				MinU = double.Parse(Convert.ToString(Math.Round(double.Parse(MinU.ToString()), 2)));
				LabelMinMaxUpperRangeValue.Text = "Min: " + MinU.ToString() + " - Max: " + MinL.ToString();
			}

			if (UnitText == "°F") {
				double MinL = Module220Global.ActivePcSensor.MaxLimit * 9.0 / 5.0 - 459.67;
				double MinU = double.Parse(UpperRangeValueKMin) * 9.0 / 5.0 - 459.67;
				MinU = Math.Round(Convert.ToDouble(MinU), 2);
				LabelMinMaxUpperRangeValue.Text = "Min: " + MinU.ToString() + " - Max: " + MinL.ToString();
			}

			if (UnitText == "K") {
				double MinL = Module220Global.ActivePcSensor.MaxLimit;
				double MinU = double.Parse(UpperRangeValueKMin) * 1.0;
				MinU = double.Parse(Convert.ToString(Math.Round(double.Parse(MinU.ToString()), 2)));
				LabelMinMaxUpperRangeValue.Text = "Min: " + MinU.ToString() + " - Max: " + MinL.ToString();
			}

			// The upper check alone can re-enable transfer even when the lower value failed, so a
			// visible lower warning forces transfer off again as the last step.
			if (LabelValidOutsideValidRange.Visible) {
				TextBoxLowerRangeValue.BackColor = Color.Red;
				ButtonTransferToTransmitter.Enabled = false;
				TransferToTransmitterToolStripMenuItem.Enabled = false;
			}
		}

		#endregion

		public void ComboBoxUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			ChangeUnitInput();
			HandleRangeValue();
		}

		/// <summary>
		/// Copies the type, unit, connection, range, description, tag and error correction inputs
		/// into the Sim fields, starts TimerTransfer, and then calls FormMCC's write routine.
		/// ReadButton false marks this run as a write; the read handler sets it true and uses the
		/// same timer.
		/// </summary>
		public void ButtonTransferToTransmitter_Click(System.Object sender, System.EventArgs e)
		{
			ReadButton = false;

			SimType = ComboBoxType.Text;
			SimUnit = ComboBoxUnit.Text;
			SimSensorConnection = ComboBoxSensorConnection.Text;
			SimTransferLower = TextBoxLowerRangeValue.Text;
			SimTransferUpper = TextBoxUpperRangeValue.Text;
			TimerTransfer.Enabled = true;

			//simulating system variables
			simDescriptor = TextBoxDescription.Text;
			SimTag = TextBoxTag.Text;
			simErrorCh1MinReference = TextBoxCh1MinR.Text;
			simErrorCh1MaxReference = TextBoxCh1MaxR.Text;
			simErrorCh2MinReference = TextBoxCh2MinR.Text;
			simErrorCh2MaxReference = TextBoxCh2MaxR.Text;

			// Measured values go into the _ma fields for system error correction and into the
			// Measured fields otherwise. simErrorCorrectionSystem tells which set holds them.
			if (RadioButtonSystemErrorCorrection.Checked == true) {
				//System Error Correction
				simErrorCh1MaxMeasure_ma = TextBoxCh1MaxM.Text;
				simErrorCh1MinMeasure_ma = TextBoxCh1MinM.Text;
				simErrorCh2MaxMeasure_ma = TextBoxCh2MaxM.Text;
				simErrorCh2MinMeasure_ma = TextBoxCh2MinM.Text;
				simErrorCorrectionSystem = true;
			} else {
				//Sensor error Correction
				simErrorCh1MaxMeasured = TextBoxCh1MaxM.Text;
				simErrorCh1MinMeasured = TextBoxCh1MinM.Text;
				simErrorCh2MaxMeasured = TextBoxCh2MaxM.Text;
				simErrorCh2MinMeasured = TextBoxCh2MinM.Text;
				simErrorCorrectionSystem = false;
			}
			// Disabling the form blocks input to all its controls until Enabled is set true again.
			Enabled = false;

			FormMCC.Default.ButtonWriteField_Click(sender, e);
		}

		/// <summary>
		/// Same hand-off as the transfer, but it only sets ReadButton, starts TimerTransfer and
		/// calls FormMCC's read routine; no Sim fields are written.
		/// </summary>
		public void ButtonReadFromTransmitter_Click(System.Object sender, System.EventArgs e)
		{
			ReadButton = true;
			TimerTransfer.Enabled = true;

			Enabled = false;
			FormMCC.Default.ButtonReadFieldParameters_Click(sender, e);
		}

		/// <summary>
		/// Menu items reuse the button handlers, and HandleRangeValue keeps this item's enabled
		/// state equal to the button's.
		/// </summary>
		public void TransferToTransmitterToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			//transfer to transmitter
			ButtonTransferToTransmitter_Click(sender, e);
		}

		public void ReadFromTransmitterToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			//read from transmitter
			ButtonReadFromTransmitter_Click(sender, e);
        }

		/// <summary>
		/// Hides rather than closes, and clears the same FormConfiSoft flag as the FormClosed
		/// handler.
		/// </summary>
		public void ExitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			Hide();
			FormConfiSoft.Default.MyForm220SoftStatus = false;
		}

		/// <summary>
		/// LoweRangeText must run first so that HandleRangeValue sees the new Kelvin value. The Out
		/// box then mirrors the text as typed, or as restored when it did not parse.
		/// </summary>
		public void TextBoxLowerRangeValue_TextChanged(System.Object sender, System.EventArgs e)
		{
			LoweRangeText();
			HandleRangeValue();
			TextBoxLowerRangeValueOut.Text = TextBoxLowerRangeValue.Text;
		}

		/// <summary>
		/// Same sequence for the upper bound: convert, check, then mirror into the Out box.
		/// </summary>
		public void TextBoxUpperRangeValue_TextChanged(System.Object sender, System.EventArgs e)
		{
			UpperRangeText();
			HandleRangeValue();
			TextBoxUpperRangeValueOut.Text = TextBoxUpperRangeValue.Text;
		}
	}
}
