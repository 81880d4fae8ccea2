using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace MineTra
{
	/// <summary>
	/// Shared state of the 220 configuration software and the production calibration: the sensor
	/// catalogue shown in Form220Soft and the flags of an automatic production run.
	/// </summary>
	internal sealed class Module220Global
	{
		/// <summary>
		/// One entry of the sensor catalogue. Temperature limits and spans are in kelvin; the other
		/// sensors keep the unit of their PC sensor (mV, Ω or %).
		/// </summary>
		public class PcSensor
		{
			// Index of the entry in SensorArray
			public int Number;
			public string Name = "";
			// Position of the entry in the sensor combo box; 255 is never listed.
			public byte SensorList = 255;
			// 1 resistance, 2 voltage, 3 other (the radio buttons of Form220Soft)
			public short SensorGroup;
			// 1 listed, 0 hidden
			public byte Status;
			// Connection family, see Form220Soft.InitComboConnections
			public short Family;
			// The sensor is entered as data pairs (user linearisation)
			public bool Datapair;
			// The sensor has output values (resistance, voltage) instead of a temperature input
			public bool OutTrue;
			public double MinLimit;
			public double MaxLimit;
			public double MaxRange;
			public double MinMeasurementRange;
		}

		/// <summary>
		/// True while a production station runs the calibration automatically. Errors then go to
		/// StationErrString instead of a message box, so no dialog blocks the station.
		/// </summary>
		public static bool AutoProductionCalibration = false;
		public static string StationErrString = "";
		/// <summary>
		/// Number of the calibration station this program runs on: the CalStation value under
		/// the calibration registry key (the same value written to P0207 and P0419). A missing or
		/// non-numeric value gives 0.
		/// </summary>
		public static int CalibrationStation
		{
			get
			{
				int station;
				try
				{
					int.TryParse(Convert.ToString(Registry.GetValue(DialogCalibration.Default.RegString, "CalStation", "0")), out station);
				}
				catch (Exception)
				{
					station = 0;
				}
				return station;
			}
		}

		public static PcSensor ActivePcSensor;
		/// <summary>
		/// Slots 1 to 125 of the sensor catalogue; slot 0 is not used.
		/// </summary>
		public static PcSensor[] SensorArray = new PcSensor[126];

		// Smallest measuring span of a temperature sensor, in kelvin.
		private const double MIN_SPAN_TEMPERATURE = 10.0;

		/// <summary>
		/// Fills the sensor catalogue from the predefined sensors of the 220. Slots 1 and 2 are
		/// the user linearised sensors (data pairs), slot 3 on the standard sensors in the order
		/// RTD, resistance, thermocouple, voltage; slot 3 is the Pt100 shown on first load.
		/// </summary>
		public static void InitSensors()
		{
			for (int i = 0; i < SensorArray.Length; i++)
			{
				SensorArray[i] = new PcSensor();
				SensorArray[i].Number = i;
			}
			int slot = 0;
			// User linearised RTD and thermocouple (PtX range, widest thermocouple range)
			slot = AddSensor(slot, "RTD ULIN", 1, 1, true, false, 73.15, 1123.15, MIN_SPAN_TEMPERATURE);
			slot = AddSensor(slot, "T/C ULIN", 2, 6, true, false, 23.15, 2588.15, MIN_SPAN_TEMPERATURE);

			List<Sensor> ordered = new List<Sensor>();
			foreach (Sensor sensor in PredefinedSensors220.AllSensors)
			{
				if (sensor is RTDSensor)
				{
					ordered.Add(sensor);
				}
			}
			ordered.Add(PredefinedSensors220.ThePtX_10_1000());
			foreach (Sensor sensor in PredefinedSensors220.AllSensors)
			{
				if (sensor.Output == OutputType.Resistance && !(sensor is RTDSensor))
				{
					ordered.Add(sensor);
				}
			}
			foreach (Sensor sensor in PredefinedSensors220.AllSensors)
			{
				if (sensor is ThermocoupleStandard)
				{
					ordered.Add(sensor);
				}
			}
			foreach (Sensor sensor in PredefinedSensors220.AllSensors)
			{
				if (sensor.Output == OutputType.Voltage && !(sensor is ThermocoupleStandard))
				{
					ordered.Add(sensor);
				}
			}

			foreach (Sensor sensor in ordered)
			{
				if (sensor is RTDSensor)
				{
					RTDSensor rtd = (RTDSensor)sensor;
					short family = rtd.Material == "Ni" ? (short)2 : (rtd.Material == "Cu" ? (short)3 : (short)1);
					slot = AddSensor(slot, sensor.Name, 1, family, false, false, Kelvin(sensor.MinLimit), Kelvin(sensor.MaxLimit), MIN_SPAN_TEMPERATURE);
				}
				else if (sensor is ThermocoupleStandard)
				{
					// Type B needs no cold junction compensation.
					short family = ((ThermocoupleStandard)sensor).TCType == 'B' ? (short)5 : (short)4;
					slot = AddSensor(slot, sensor.Name, 2, family, false, false, Kelvin(sensor.MinLimit), Kelvin(sensor.MaxLimit), MIN_SPAN_TEMPERATURE);
				}
				else if (sensor.Number == SensorNumber220.SENSOR_POT_NO)
				{
					slot = AddSensor(slot, sensor.Name, 3, 8, false, true, (double)sensor.MinLimit[null], (double)sensor.MaxLimit[null], 10.0);
				}
				else if (sensor.Output == OutputType.Resistance)
				{
					// 0 - 4000 Ω with a smallest span of 10 Ω
					slot = AddSensor(slot, sensor.Name, 1, 8, false, true, (double)sensor.MinLimit[null], (double)sensor.MaxLimit[null], 10.0);
				}
				else
				{
					// -10 - 1000 mV with a smallest span of 2 mV
					slot = AddSensor(slot, sensor.Name, 2, 9, false, true, (double)sensor.MinLimit[null], (double)sensor.MaxLimit[null], 2.0);
				}
			}
		}

		private static double Kelvin(PhysicalQuantity Limit)
		{
			return (double)Limit[TemperatureUnit.K];
		}

		/// <summary>
		/// Puts a listed sensor in the next slot; the combo box lists the slots in order.
		/// </summary>
		private static int AddSensor(int Slot, string Name, short Group, short Family, bool Datapair, bool OutTrue, double MinLimit, double MaxLimit, double MinSpan)
		{
			Slot = Slot + 1;
			PcSensor entry = SensorArray[Slot];
			entry.Name = Name;
			entry.SensorList = (byte)(Slot - 1);
			entry.SensorGroup = Group;
			entry.Status = 1;
			entry.Family = Family;
			entry.Datapair = Datapair;
			entry.OutTrue = OutTrue;
			entry.MinLimit = MinLimit;
			entry.MaxLimit = MaxLimit;
			entry.MaxRange = MaxLimit;
			entry.MinMeasurementRange = MinSpan;
			return Slot;
		}
	}
}
