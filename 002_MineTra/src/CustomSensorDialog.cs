/*
 * Load copies the sensor into the controls and converts stored points to display units. The change
 * handlers keep the unit labels and the grid's enabled state in step with the radio buttons, the
 * unit list and the linear check box. ButtonOK_Click parses and checks every entry first and only
 * then writes all of them back to the sensor with the reverse conversions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Edits a custom sensor in place: input kind and unit, output kind, the measuring range with
	/// the sensor output at its ends, and the linearisation points. Temperatures are entered in
	/// °C. A point keeps the output in thousandths of mV or Ω (column 0) and the value in
	/// hundredths of K or of the unit (column 1). The sensor changes only on OK.
	/// </summary>
	public partial class CustomSensorDialog : Form
	{
		/// <summary>
		/// Subtracted on load and added on OK, so a stored value of 29815 (hundredths of K) shows
		/// as 298.15 − 273.15 = 25 °C.
		/// </summary>
		private const decimal KelvinOffset = 273.15M;

		private readonly CustomSensor customSensor;

		/// <summary>
		/// Units offered for a non-temperature input (codes of ModuleC220Globals.UnitName).
		/// </summary>
		private static readonly int[] OtherUnitCodes = { 21, 120, 6, 7, 8, 11, 12, 14, 237, 15, 16, 19, 22, 26, 28, 131, 40, 41, 43, 112, 113, 236, 240, 241, 44, 45, 47, 48, 49, 242, 60, 61, 63, 125, 73, 74, 80, 81, 82, 92, 119, 127, 243, 244, 57, 59, 36, 58, 39, 245, 37, 163, 56, 66, 67, 246, 247, 248, 249 };

		/// <summary>
		/// Load reads the sensor's members, so a null sensor fails there.
		/// </summary>
		public CustomSensorDialog(CustomSensor Sensor)
		{
			InitializeComponent();
			customSensor = Sensor;
		}

		public void CustomSensorDialog_Load(object sender, EventArgs e)
		{
			// Clearing first keeps the list at one item per code if Load runs again.
			ComboBoxUnit.Items.Clear();
			foreach (int Code in OtherUnitCodes)
			{
				ComboBoxUnit.Items.Add(new Unit(Code, ModuleC220Globals.UnitName(Code)));
			}

			bool IsTemperature = customSensor.Input == InputType.Temperature;
			RadioButtonTemperature.Checked = IsTemperature;
			RadioButtonOther.Checked = !IsTemperature;
			// A unit is selected only when a list item compares equal to the sensor's unit;
			// otherwise the list stays empty and OK asks for a unit.
			if (!IsTemperature && customSensor.MeasurementUnit is Unit)
			{
				Unit SensorUnit = (Unit)customSensor.MeasurementUnit;
				foreach (Unit Item in ComboBoxUnit.Items)
				{
					if (Item == SensorUnit)
					{
						ComboBoxUnit.SelectedItem = Item;
					}
				}
			}
			// Any output other than Voltage is shown as resistance.
			RadioButtonResistance.Checked = customSensor.Output != OutputType.Voltage;
			RadioButtonVoltage.Checked = customSensor.Output == OutputType.Voltage;

			TextBoxMinLimit.Text = LimitText(customSensor.MinLimit, IsTemperature);
			TextBoxMaxLimit.Text = LimitText(customSensor.MaxLimit, IsTemperature);
			TextBoxMinOutput.Text = customSensor.MinOutput == null ? "" : customSensor.MinOutput[null].ToString(CultureInfo.InvariantCulture);
			TextBoxMaxOutput.Text = customSensor.MaxOutput == null ? "" : customSensor.MaxOutput[null].ToString(CultureInfo.InvariantCulture);

			DataGridViewPoints.Rows.Clear();
			// A linear sensor shows an empty grid; a stored point [100000, 29815] on a temperature
			// sensor shows as output 100 and value 25.
			if (!customSensor.IsLinear)
			{
				foreach (decimal[] Point in customSensor.DataPoints)
				{
					decimal Value = Point[1] / 100;
					if (IsTemperature)
					{
						Value -= KelvinOffset;
					}
					DataGridViewPoints.Rows.Add((Point[0] / 1000).ToString(CultureInfo.InvariantCulture), Value.ToString(CultureInfo.InvariantCulture));
				}
			}
			CheckBoxLinear.Checked = customSensor.IsLinear;
			DataGridViewPoints.Enabled = !CheckBoxLinear.Checked;
			// Runs after every radio button is set, so the labels match the loaded state.
			ShowUnits();
		}

		private static string LimitText(PhysicalQuantity Limit, bool IsTemperature)
		{
			if (Limit == null)
			{
				return "";
			}
			// Only an AbsoluteTemperature on a temperature sensor is converted to °C.
			decimal Value = IsTemperature && Limit is AbsoluteTemperature ? Limit[TemperatureUnit.C] : Limit[null];
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		private void ShowUnits()
		{
			ComboBoxUnit.Enabled = RadioButtonOther.Checked;
			// The limit unit label is empty while no unit is chosen.
			LabelLimitUnit.Text = RadioButtonTemperature.Checked ? "°C" : (ComboBoxUnit.SelectedItem == null ? "" : ComboBoxUnit.SelectedItem.ToString());
			LabelOutputUnit.Text = RadioButtonVoltage.Checked ? "mV" : "Ω";
		}

		/// <summary>
		/// Shared by both input radio buttons, the unit list and the voltage button; checking
		/// resistance unchecks voltage, which raises this too.
		/// </summary>
		public void RadioButtonTemperature_CheckedChanged(object sender, EventArgs e)
		{
			ShowUnits();
		}

		public void CheckBoxLinear_CheckedChanged(object sender, EventArgs e)
		{
			DataGridViewPoints.Enabled = !CheckBoxLinear.Checked;
		}

		public void ButtonOK_Click(object sender, EventArgs e)
		{
			// Checks run in order (unit, the four numbers, each grid row); any failure shows a
			// message and returns before the sensor is touched, leaving the dialog open.
			bool IsTemperature = RadioButtonTemperature.Checked;
			if (!IsTemperature && ComboBoxUnit.SelectedItem == null)
			{
				MessageBox.Show("Select the unit of the input");
				return;
			}
			decimal MinLimit, MaxLimit, MinOutput, MaxOutput;
			if (!TryParse(TextBoxMinLimit.Text, out MinLimit) || !TryParse(TextBoxMaxLimit.Text, out MaxLimit) ||
				!TryParse(TextBoxMinOutput.Text, out MinOutput) || !TryParse(TextBoxMaxOutput.Text, out MaxOutput))
			{
				MessageBox.Show("The range and output values must be numbers");
				return;
			}

			List<decimal[]> Points = null;
			if (!CheckBoxLinear.Checked)
			{
				Points = new List<decimal[]>();
				foreach (DataGridViewRow Row in DataGridViewPoints.Rows)
				{
					// The empty row for new entries is skipped.
					if (Row.IsNewRow)
					{
						continue;
					}
					decimal Output, Value;
					// An empty cell gives an empty string, which fails to parse; rows are counted
					// from 1 in the message.
					if (!TryParse(Convert.ToString(Row.Cells[0].Value), out Output) || !TryParse(Convert.ToString(Row.Cells[1].Value), out Value))
					{
						MessageBox.Show("Point " + (Row.Index + 1).ToString() + " is not valid");
						return;
					}
					if (IsTemperature)
					{
						Value += KelvinOffset;
					}
					// Math.Round rounds halves to even, so an output of 0.0125 gives 12.5, stored
					// as 12.
					Points.Add(new decimal[] { Math.Round(Output * 1000), Math.Round(Value * 100) });
				}
			}

			string OutputUnit = RadioButtonVoltage.Checked ? "mV" : "Ω";
			customSensor.Input = IsTemperature ? InputType.Temperature : InputType.Other;
			customSensor.Output = RadioButtonVoltage.Checked ? OutputType.Voltage : OutputType.Resistance;
			if (IsTemperature)
			{
				customSensor.MinLimit = new AbsoluteTemperature(MinLimit, TemperatureUnit.C);
				customSensor.MaxLimit = new AbsoluteTemperature(MaxLimit, TemperatureUnit.C);
			}
			else
			{
				customSensor.MeasurementUnit = ComboBoxUnit.SelectedItem;
				customSensor.MinLimit = new PhysicalQuantity(MinLimit, ComboBoxUnit.SelectedItem);
				customSensor.MaxLimit = new PhysicalQuantity(MaxLimit, ComboBoxUnit.SelectedItem);
			}
			customSensor.MinOutput = new PhysicalQuantity(MinOutput, OutputUnit);
			customSensor.MaxOutput = new PhysicalQuantity(MaxOutput, OutputUnit);
			// Stays null when linear is checked.
			customSensor.DataPoints = Points;
			// Setting DialogResult closes the modal dialog; the OK button has none of its own, so
			// the early returns keep it open.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The invariant culture is tried first; the current culture is used only when that fails.
		/// </summary>
		private static bool TryParse(string Text, out decimal Value)
		{
			return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out Value) ||
				decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out Value);
		}
	}
}
