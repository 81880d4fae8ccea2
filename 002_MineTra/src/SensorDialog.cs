using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Lets the user pick the sensor of a Form220 channel: a predefined sensor, a PtX with its X,
	/// a custom sensor or, when AllowNoneChoice is set, no sensor. After OK, Sensor holds the
	/// choice (null for none).
	/// </summary>
	public partial class SensorDialog : Form
	{
		private const string NoneChoice = "None";

		private Sensor selectedSensor;

		/// <summary>
		/// Offers "None" in the list; set before ShowDialog.
		/// </summary>
		public bool AllowNoneChoice = false;

		public SensorDialog() : this(null)
		{
		}

		public SensorDialog(Sensor CurrentSensor)
		{
			InitializeComponent();
			selectedSensor = CurrentSensor;
		}

		public Sensor Sensor
		{
			get { return selectedSensor; }
		}

		/// <summary>
		/// A PtX and a custom sensor are offered as the channel's own instance when it has one,
		/// otherwise as new ones, so editing them never changes another channel.
		/// </summary>
		public void SensorDialog_Load(object sender, EventArgs e)
		{
			ListBoxSensor.Items.Clear();
			if (AllowNoneChoice)
			{
				ListBoxSensor.Items.Add(NoneChoice);
			}
			foreach (Sensor PredefinedSensor in PredefinedSensors220.AllSensors)
			{
				ListBoxSensor.Items.Add(PredefinedSensor);
			}
			PtX PtXSensor = selectedSensor as PtX;
			if (PtXSensor == null)
			{
				PtXSensor = PredefinedSensors220.ThePtX_10_1000();
			}
			ListBoxSensor.Items.Add(PtXSensor);
			CustomSensor Custom = selectedSensor as CustomSensor;
			if (Custom == null)
			{
				Custom = NewCustomSensor();
			}
			ListBoxSensor.Items.Add(Custom);

			ListBoxSensor.SelectedIndex = IndexOfCurrentSensor();
		}

		private int IndexOfCurrentSensor()
		{
			if (object.ReferenceEquals(selectedSensor, null))
			{
				return AllowNoneChoice ? 0 : -1;
			}
			for (int Index = 0; Index < ListBoxSensor.Items.Count; Index++)
			{
				Sensor Item = ListBoxSensor.Items[Index] as Sensor;
				if (!object.ReferenceEquals(Item, null) && (object.ReferenceEquals(Item, selectedSensor) ||
					(Item.GetType() == selectedSensor.GetType() && Item.Number == selectedSensor.Number && !(Item is CustomSensor))))
				{
					return Index;
				}
			}
			return -1;
		}

		/// <summary>
		/// A new custom sensor starts as a linear Pt100-like resistance sensor.
		/// </summary>
		private static CustomSensor NewCustomSensor()
		{
			CustomSensor Custom = new CustomSensor();
			Custom.Input = InputType.Temperature;
			Custom.Output = OutputType.Resistance;
			Custom.MinLimit = new AbsoluteTemperature(-200, TemperatureUnit.C);
			Custom.MaxLimit = new AbsoluteTemperature(850, TemperatureUnit.C);
			Custom.MinOutput = new PhysicalQuantity(18.52M, "Ω");
			Custom.MaxOutput = new PhysicalQuantity(390.48M, "Ω");
			Custom.DataPoints = null;
			return Custom;
		}

		public void ListBoxSensor_SelectedIndexChanged(object sender, EventArgs e)
		{
			PtX PtXSensor = ListBoxSensor.SelectedItem as PtX;
			NumericUpDownPtX.Enabled = !object.ReferenceEquals(PtXSensor, null);
			if (NumericUpDownPtX.Enabled)
			{
				NumericUpDownPtX.Value = Math.Max(NumericUpDownPtX.Minimum, Math.Min(NumericUpDownPtX.Maximum, PtXSensor.RZero));
			}
		}

		public void ButtonOK_Click(object sender, EventArgs e)
		{
			if (ListBoxSensor.SelectedItem == null)
			{
				return;
			}
			if (ListBoxSensor.SelectedItem is string)
			{
				selectedSensor = null;
			}
			else
			{
				selectedSensor = (Sensor)ListBoxSensor.SelectedItem;
				if (selectedSensor is PtX)
				{
					((PtX)selectedSensor).RZero = NumericUpDownPtX.Value;
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
