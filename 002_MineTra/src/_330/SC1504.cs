/*
 * Holds a set of configuration, calibration, identification and HART values, each behind a
 * property over a private field that starts with a default. The constructor builds a Checksum
 * helper from the command-string field, then sets the sensor type, span and main filter again.
 * Most setters store the value as given. The Dac setters first mirror the incoming number around
 * their nominal point before storing it. CheckHartAnswerWithResponse is the only parsing step: it
 * trims the frame from a reply string and returns the fields after the fourth through a ref array.
 * Because the class is [Serializable], binary serialization takes every field, including the
 * Checksum, CustomTabel and Sensor instances, so those types must be serializable as well.
 */
using System;
using System.Windows;
using MessageBox = System.Windows.Forms.MessageBox; // the Windows Forms box, as the other SC1504 files use (WPF is not there under Mono)

namespace MineTra._330
{
	[Serializable]
	public partial class SC1504
	{
		/// <summary>
		/// Field initializers run before this body. So _sensorType, _spanHi, _spanLo and
		/// _mainFilter are set first by their declarations and then set again here to the same
		/// values (13, 373150, 273150, 4). To change one of these defaults, edit both places, or
		/// the value set here wins.
		/// </summary>
		public SC1504()
		{
			// The helper receives whatever _newCommandString holds at this point, because nothing
			// earlier in this body assigns it. Strings are immutable, so a later reassignment of
			// the field does not change what was passed here.
			this._Checksum = new Checksum(this._newCommandString);
			// The sensor type is set to DefaultSensor (13), the same value MyCompleteSensor was
			// built with.
			this._sensorType = SC1504.DefaultSensor;
			// 373150 and 273150 match the field defaults, and also match the SensorCorrection Hi
			// and Lo defaults.
			this._spanHi = 373150;
			this._spanLo = 273150;
			this._mainFilter = 4;
		}

		/// <summary>
		/// Exposes _MyTabel, which is a different CustomTabel instance from the public
		/// MyCompleteTabel field. Assigning here replaces only _MyTabel, and null is stored as
		/// given.
		/// </summary>
		public CustomTabel MainCustomTabel
		{
			get
			{
				return this._MyTabel;
			}
			set
			{
				this._MyTabel = value;
			}
		}

		public string ErrorInformation
		{
			get
			{
				return this._ErrorInformation;
			}
		}

		/// <summary>
		/// Read-only view of _newCommandString, the same string the constructor hands to the
		/// Checksum helper.
		/// </summary>
		public string defaultConfigWrite
		{
			get
			{
				return this._newCommandString;
			}
		}

		/// <summary>
		/// Like most setters in this class, this one stores the value unchanged, with no range or
		/// format check, so any limit has to be enforced by the caller.
		/// </summary>
		public uint ConfigurationCounter
		{
			get
			{
				return this._configurationCounter;
			}
			set
			{
				try
				{
					this._configurationCounter = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string Tag
		{
			get
			{
				return this._tag;
			}
			set
			{
				try
				{
					this._tag = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string LongTag
		{
			get
			{
				return this._longtag;
			}
			set
			{
				try
				{
					this._longtag = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string Message
		{
			get
			{
				return this._message;
			}
			set
			{
				this._message = value;
			}
		}

		public string Descriptor
		{
			get
			{
				return this._descriptor;
			}
			set
			{
				try
				{
					this._descriptor = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string ConfigUserSign
		{
			get
			{
				return this._configUserSign;
			}
			set
			{
				this._configUserSign = value;
			}
		}

		public string ConfigDate
		{
			get
			{
				return this._configDate;
			}
			set
			{
				try
				{
					this._configDate = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte Unit
		{
			get
			{
				return this._unit;
			}
			set
			{
				try
				{
					this._unit = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte UnitClass
		{
			get
			{
				return this._unit_class;
			}
			set
			{
				try
				{
					this._unit_class = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Starts at 13 from both the field initializer and the constructor. Setting it later does
		/// not rebuild MyCompleteSensor, which was constructed from DefaultSensor during field
		/// initialization.
		/// </summary>
		public byte SensorType
		{
			get
			{
				return this._sensorType;
			}
			set
			{
				try
				{
					this._sensorType = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte SensorType_ch2
		{
			get
			{
				return this._sensorType_ch2;
			}
			set
			{
				try
				{
					this._sensorType_ch2 = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The int default 373150 sits beside the float default 373.15f of SpanHiFloat, which is
		/// the same number scaled by 1000. The two are separate fields, and neither setter updates
		/// the other, so callers that use both must set both.
		/// </summary>
		public int SpanHi
		{
			get
			{
				return this._spanHi;
			}
			set
			{
				try
				{
					this._spanHi = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SpanHiFloat
		{
			get
			{
				return this._spanHiFloat;
			}
			set
			{
				try
				{
					this._spanHiFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Same pairing as SpanHi: 273150 here and 273.15f in SpanLoFloat, kept in step only by the
		/// caller.
		/// </summary>
		public int SpanLo
		{
			get
			{
				return this._spanLo;
			}
			set
			{
				try
				{
					this._spanLo = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SpanLoFloat
		{
			get
			{
				return this._spanLoFloat;
			}
			set
			{
				try
				{
					this._spanLoFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Convert.ToUInt16 of a ushort returns the same number and cannot overflow, so this setter
		/// acts like the plain store in CLSpanLo. The defaults 20000 and 4000 equal the _dac_20mA
		/// and _dac_4mA defaults.
		/// </summary>
		public ushort CLSpanHi
		{
			get
			{
				return this._CLSpanHi;
			}
			set
			{
				try
				{
					this._CLSpanHi = Convert.ToUInt16(value);
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort CLSpanLo
		{
			get
			{
				return this._CLSpanLo;
			}
			set
			{
				try
				{
					this._CLSpanLo = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte SensorCorrectionSwitch
		{
			get
			{
				return this._sensorCorrectionSwitch;
			}
			set
			{
				try
				{
					this._sensorCorrectionSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The reference and measured values of the high correction point both default to 373150,
		/// equal to the SpanHi default. The int and float forms are stored separately.
		/// </summary>
		public int SensorCorrectionHiReferenceValue
		{
			get
			{
				return this._sensorCorrectionHiReferenceValue;
			}
			set
			{
				try
				{
					this._sensorCorrectionHiReferenceValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SensorCorrectionHiReferenceFloat
		{
			get
			{
				return this._sensorCorrectionHiReferenceFloat;
			}
			set
			{
				try
				{
					this._sensorCorrectionHiReferenceFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public int SensorCorrectionHiMeasuredValue
		{
			get
			{
				return this._sensorCorrectionHiMeasuredValue;
			}
			set
			{
				try
				{
					this._sensorCorrectionHiMeasuredValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SensorCorrectionHiMeasuredFloat
		{
			get
			{
				return this._sensorCorrectionHiMeasuredFloat;
			}
			set
			{
				try
				{
					this._sensorCorrectionHiMeasuredFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Each of these cases has a switch byte and a ushort value. The defaults set the SensorSC,
		/// SensorBreak and TransmitterError switches to 1 and the SensorLowIsolation switch to 0,
		/// and all four values start at 22000.
		/// </summary>
		public byte SensorSCSwitch
		{
			get
			{
				return this._sensorSCSwitch;
			}
			set
			{
				try
				{
					this._sensorSCSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort SensorSCValue
		{
			get
			{
				return this._sensorSCValue;
			}
			set
			{
				try
				{
					this._sensorSCValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte SensorBreakSwitch
		{
			get
			{
				return this._sensorBreakSwitch;
			}
			set
			{
				try
				{
					this._sensorBreakSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort SensorBreakValue
		{
			get
			{
				return this._sensorBreakValue;
			}
			set
			{
				try
				{
					this._sensorBreakValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte TransmitterErrorSwitch
		{
			get
			{
				return this._transmitterErrorSwitch;
			}
			set
			{
				try
				{
					this._transmitterErrorSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort TransmitterErrorValue
		{
			get
			{
				return this._transmitterErrorValue;
			}
			set
			{
				try
				{
					this._transmitterErrorValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte SensorLowIsolationSwitch
		{
			get
			{
				return this._sensorLowIsolationSwitch;
			}
			set
			{
				try
				{
					this._sensorLowIsolationSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort SensorLowIsolationValue
		{
			get
			{
				return this._sensorLowIsolationValue;
			}
			set
			{
				try
				{
					this._sensorLowIsolationValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte OutputInverted
		{
			get
			{
				return this._OutputInverted;
			}
			set
			{
				try
				{
					this._OutputInverted = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte MainFilter
		{
			get
			{
				return this._mainFilter;
			}
			set
			{
				try
				{
					this._mainFilter = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Defaults to switch 1 with value 2000. As elsewhere, the switch and the value are
		/// independent fields, so turning the switch off leaves the value in place.
		/// </summary>
		public byte SpikeFilterSwitch
		{
			get
			{
				return this._spikeFilterSwitch;
			}
			set
			{
				try
				{
					this._spikeFilterSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort SpikeFilterValue
		{
			get
			{
				return this._spikeFilterValue;
			}
			set
			{
				try
				{
					this._spikeFilterValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint RTD_2wireLoopResistance
		{
			get
			{
				return this._RTD_2wireLoopResistance;
			}
			set
			{
				try
				{
					this._RTD_2wireLoopResistance = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CJCSelectType
		{
			get
			{
				return this._CJCSelectType;
			}
			set
			{
				try
				{
					this._CJCSelectType = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Defaults to 273150, the same scale as the SpanLo default. CJCUnitCode defaults to 32,
		/// like Unit.
		/// </summary>
		public uint CJCFixedValue
		{
			get
			{
				return this._CJCFixedValue;
			}
			set
			{
				try
				{
					this._CJCFixedValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort CJCOffsetValue
		{
			get
			{
				return this._CJCOffsetValue;
			}
			set
			{
				try
				{
					this._CJCOffsetValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CJCUnitCode
		{
			get
			{
				return this._CJCUnitCode;
			}
			set
			{
				try
				{
					this._CJCUnitCode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The low correction point mirrors the high one: reference and measured both default to
		/// 273150 (float 273.15f), equal to the SpanLo default.
		/// </summary>
		public int SensorCorrectionLoReferenceValue
		{
			get
			{
				return this._sensorCorrectionLoReferenceValue;
			}
			set
			{
				try
				{
					this._sensorCorrectionLoReferenceValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SensorCorrectionLoReferenceFloat
		{
			get
			{
				return this._sensorCorrectionLoReferenceFloat;
			}
			set
			{
				try
				{
					this._sensorCorrectionLoReferenceFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public int SensorCorrectionLoMeasuredValue
		{
			get
			{
				return this._sensorCorrectionLoMeasuredValue;
			}
			set
			{
				try
				{
					this._sensorCorrectionLoMeasuredValue = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float SensorCorrectionLoMeasuredFloat
		{
			get
			{
				return this._sensorCorrectionLoMeasuredFloat;
			}
			set
			{
				try
				{
					this._sensorCorrectionLoMeasuredFloat = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CustomTableSwitch
		{
			get
			{
				return this._customTableSwitch;
			}
			set
			{
				try
				{
					this._customTableSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte PtXSwitch
		{
			get
			{
				return this._PtXSwitch;
			}
			set
			{
				try
				{
					this._PtXSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint PtXResistanceZeroDegreeCelsius
		{
			get
			{
				return this._PtXResistanceZeroDegreeCelsius;
			}
			set
			{
				try
				{
					this._PtXResistanceZeroDegreeCelsius = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte EngineeringUnit
		{
			get
			{
				return this._engineeringUnit;
			}
			set
			{
				try
				{
					this._engineeringUnit = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte LedMode
		{
			get
			{
				return this._led_mode;
			}
			set
			{
				try
				{
					this._led_mode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte HighNoiceEnviroment
		{
			get
			{
				return this._HighNoiceEnviroment;
			}
			set
			{
				try
				{
					this._HighNoiceEnviroment = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CustomAlarmSwitch
		{
			get
			{
				return this._CustomAlarmSwitch;
			}
			set
			{
				try
				{
					this._CustomAlarmSwitch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public int CustomAlarmHigh
		{
			get
			{
				return this._CustomAlarmHigh;
			}
			set
			{
				try
				{
					this._CustomAlarmHigh = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public int CustomAlarmLow
		{
			get
			{
				return this._CustomAlarmLow;
			}
			set
			{
				try
				{
					this._CustomAlarmLow = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CVD_type
		{
			get
			{
				return this._CVD_type;
			}
			set
			{
				try
				{
					this._CVD_type = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The A, B, C set and the alpha, beta, delta set, plus R0, are stored as independent
		/// fields. Setting one coefficient never recomputes any other.
		/// </summary>
		public float CVD_A
		{
			get
			{
				return this._CVD_A;
			}
			set
			{
				try
				{
					this._CVD_A = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_B
		{
			get
			{
				return this._CVD_B;
			}
			set
			{
				try
				{
					this._CVD_B = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_C
		{
			get
			{
				return this._CVD_C;
			}
			set
			{
				try
				{
					this._CVD_C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_R0
		{
			get
			{
				return this._CVD_R0;
			}
			set
			{
				try
				{
					this._CVD_R0 = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_alpha
		{
			get
			{
				return this._CVD_alpha;
			}
			set
			{
				try
				{
					this._CVD_alpha = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_beta
		{
			get
			{
				return this._CVD_beta;
			}
			set
			{
				try
				{
					this._CVD_beta = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public float CVD_delta
		{
			get
			{
				return this._CVD_delta;
			}
			set
			{
				try
				{
					this._CVD_delta = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string Password
		{
			get
			{
				return this._password;
			}
			set
			{
				try
				{
					this._password = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte FactoryCalibrationStatus
		{
			get
			{
				return this._factoryCalibrationStatus;
			}
			set
			{
				try
				{
					this._factoryCalibrationStatus = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string FacttoryCalibrationDate
		{
			get
			{
				return this._facttoryCalibrationDate;
			}
			set
			{
				try
				{
					this._facttoryCalibrationDate = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte CalibrationStation
		{
			get
			{
				return this._calibrationStation;
			}
			set
			{
				try
				{
					this._calibrationStation = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint R_400
		{
			get
			{
				return this._r_400;
			}
			set
			{
				try
				{
					this._r_400 = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint R_4k
		{
			get
			{
				return this._r_4k;
			}
			set
			{
				try
				{
					this._r_4k = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint R_10k
		{
			get
			{
				return this._r_10k;
			}
			set
			{
				try
				{
					this._r_10k = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref100mV_85C
		{
			get
			{
				return this._vref100mV_85C;
			}
			set
			{
				try
				{
					this._vref100mV_85C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref100mV_25C
		{
			get
			{
				return this._vref100mV_25C;
			}
			set
			{
				try
				{
					this._vref100mV_25C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref100mV_0C
		{
			get
			{
				return this._vref100mV_0C;
			}
			set
			{
				try
				{
					this._vref100mV_0C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref100mV_n40C
		{
			get
			{
				return this._vref100mV_n40C;
			}
			set
			{
				try
				{
					this._vref100mV_n40C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref1V_85C
		{
			get
			{
				return this._vref1V_85C;
			}
			set
			{
				try
				{
					this._vref1V_85C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref1V_25C
		{
			get
			{
				return this._vref1V_25C;
			}
			set
			{
				try
				{
					this._vref1V_25C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref1V_0C
		{
			get
			{
				return this._vref1V_0C;
			}
			set
			{
				try
				{
					this._vref1V_0C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint Vref1V_n40C
		{
			get
			{
				return this._vref1V_n40C;
			}
			set
			{
				try
				{
					this._vref1V_n40C = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The getter returns the stored mirror, not the number last written. Writing 4100 stores
		/// 4000 + (4000 - 4100) = 3900. Writing the 3900 that was read back restores 4100.
		/// </summary>
		public ushort Dac_4mA
		{
			get
			{
				return this._dac_4mA;
			}
			set
			{
				int value2 = (int)value;
				// Mirrors the input around 4000. Above 8000 the result is negative. In the default
				// unchecked context the (ushort) cast wraps it, so 9000 gives -1000, which is
				// stored as 64536. Convert.ToUInt16 of a ushort cannot throw, so the catch block
				// is not reached.
				value2 = Convert.ToInt32(4000 + (4000 - (int)value));
				try
				{
					this._dac_4mA = Convert.ToUInt16((ushort)value2);
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Dac_8mA
		{
			get
			{
				return this._dac_8mA;
			}
			set
			{
				int value2 = (int)value;
				// Same mirroring around 8000: 8250 becomes 7750. Inputs above 16000 go negative
				// and wrap as in Dac_4mA.
				value2 = Convert.ToInt32(8000 + (8000 - (int)value));
				try
				{
					this._dac_8mA = Convert.ToUInt16((ushort)value2);
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Dac_12mA
		{
			get
			{
				return this._dac_12mA;
			}
			set
			{
				int value2 = (int)value;
				// Mirrors around 12000: 12500 becomes 11500. Inputs above 24000 wrap.
				value2 = Convert.ToInt32(12000 + (12000 - (int)value));
				try
				{
					this._dac_12mA = Convert.ToUInt16((ushort)value2);
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Dac_16mA
		{
			get
			{
				return this._dac_16mA;
			}
			set
			{
				int value2 = (int)value;
				// Mirrors around 16000: 15800 becomes 16200. Inputs above 32000 wrap.
				value2 = Convert.ToInt32(16000 + (16000 - (int)value));
				try
				{
					this._dac_16mA = Convert.ToUInt16((ushort)value2);
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Dac_20mA
		{
			get
			{
				return this._dac_20mA;
			}
			set
			{
				int value2 = (int)value;
				// Mirrors around 20000, so inputs 0 to 40000 map to 40000 down to 0. Above 40000
				// the value wraps; 45000 gives -5000, stored as 60536.
				value2 = Convert.ToInt32(20000 + (20000 - (int)value));
				try
				{
					this._dac_20mA = Convert.ToUInt16((ushort)value2);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Unlike the Dac setters, the Adc values are stored as given. Their defaults are the
		/// milliampere figure times 1000, and Adc_loop_voltage_40V defaults to 40000.
		/// </summary>
		public ushort Adc_4mA
		{
			get
			{
				return this._adc_4mA;
			}
			set
			{
				try
				{
					this._adc_4mA = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Adc_8mA
		{
			get
			{
				return this._adc_8mA;
			}
			set
			{
				try
				{
					this._adc_8mA = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Adc_12mA
		{
			get
			{
				return this._adc_12mA;
			}
			set
			{
				try
				{
					this._adc_12mA = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Adc_16mA
		{
			get
			{
				return this._adc_16mA;
			}
			set
			{
				try
				{
					this._adc_16mA = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Adc_20mA
		{
			get
			{
				return this._adc_20mA;
			}
			set
			{
				try
				{
					this._adc_20mA = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort Adc_loop_voltage_40V
		{
			get
			{
				return this._adc_loop_voltage_40V;
			}
			set
			{
				try
				{
					this._adc_loop_voltage_40V = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string ProductID
		{
			get
			{
				return this._productID;
			}
			set
			{
				try
				{
					this._productID = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string HWVersion
		{
			get
			{
				return this._HWVersion;
			}
			set
			{
				try
				{
					this._HWVersion = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string SNBatch
		{
			get
			{
				return this._SNBatch;
			}
			set
			{
				try
				{
					this._SNBatch = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string PONumber
		{
			get
			{
				return this._pONumber;
			}
			set
			{
				try
				{
					this._pONumber = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string Firmware
		{
			get
			{
				return this._Firmware;
			}
			set
			{
				try
				{
					this._Firmware = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string APIVersion
		{
			get
			{
				return this._APIVersion;
			}
			set
			{
				try
				{
					this._APIVersion = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string PCBAssemblyNumber
		{
			get
			{
				return this._PCB_AssemblyNumber;
			}
			set
			{
				try
				{
					this._PCB_AssemblyNumber = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint RuntimeCounter
		{
			get
			{
				return this._RuntimeCounter;
			}
			set
			{
				try
				{
					this._RuntimeCounter = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The defaults of 273 here and in DeviceTemperature are on a different scale from the
		/// 273150-style span values, so values cannot be copied between the two groups unchanged.
		/// </summary>
		public uint AmbientTemperaturMax
		{
			get
			{
				return this._AmbientTemperaturMax;
			}
			set
			{
				try
				{
					this._AmbientTemperaturMax = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint AmbientTemperaturMin
		{
			get
			{
				return this._AmbientTemperaturMin;
			}
			set
			{
				try
				{
					this._AmbientTemperaturMin = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte MaxVoltageLoop
		{
			get
			{
				return this._maxVoltageLoop;
			}
			set
			{
				try
				{
					this._maxVoltageLoop = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte FeatureSensorLock
		{
			get
			{
				return this._sensor_lock;
			}
			set
			{
				try
				{
					this._sensor_lock = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte Spare_1601
		{
			get
			{
				return this._spare_1601;
			}
			set
			{
				try
				{
					this._spare_1601 = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string Private_label_distribute_code
		{
			get
			{
				return this._private_label_distribute_code;
			}
			set
			{
				try
				{
					this._private_label_distribute_code = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The defaults 1123150 and 73150 use the same scale as SpanHi and SpanLo. The span setters
		/// in this class do not compare against them.
		/// </summary>
		public uint FeatureLimitSpanHi
		{
			get
			{
				return this._feature_limit_span_hi;
			}
			set
			{
				try
				{
					this._feature_limit_span_hi = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint FeatureLimitSpanLo
		{
			get
			{
				return this._feature_limit_span_lo;
			}
			set
			{
				try
				{
					this._feature_limit_span_lo = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint LoopVoltage
		{
			get
			{
				return this._loopVoltage;
			}
			set
			{
				try
				{
					this._loopVoltage = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public int DeviceTemperature
		{
			get
			{
				return this._deviceTemperature;
			}
			set
			{
				try
				{
					this._deviceTemperature = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte UnLockStatus
		{
			get
			{
				return this._UnlockStatus;
			}
			set
			{
				try
				{
					this._UnlockStatus = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint HartSerialNumber
		{
			get
			{
				return this._HartSerialNumber;
			}
			set
			{
				try
				{
					this._HartSerialNumber = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public uint HartFinalAssemblyNumber
		{
			get
			{
				return this._HartFinalAssemblyNumber;
			}
			set
			{
				try
				{
					this._HartFinalAssemblyNumber = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Separate from LongTag even though both default to the same text. Setting one does not
		/// change the other.
		/// </summary>
		public string HartLongTag
		{
			get
			{
				return this._HartLongTag;
			}
			set
			{
				try
				{
					this._HartLongTag = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public string HartDate
		{
			get
			{
				return this._HartDate;
			}
			set
			{
				try
				{
					this._HartDate = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte HartRawUnitCode
		{
			get
			{
				return this._HartRawUnitCode;
			}
			set
			{
				try
				{
					this._HartRawUnitCode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte HartRawUnitClass
		{
			get
			{
				return this._HartRawUnitClass;
			}
			set
			{
				try
				{
					this._HartRawUnitClass = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The output unit code and class default to 32 and 64, the same as Unit and UnitClass,
		/// while the raw pair defaults to 37 and 85. All four are independent of Unit and
		/// UnitClass.
		/// </summary>
		public byte HartOutputUnitCode
		{
			get
			{
				return this._HartOutputUnitCode;
			}
			set
			{
				try
				{
					this._HartOutputUnitCode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte HartOutputUnitClass
		{
			get
			{
				return this._HartOutputUnitClass;
			}
			set
			{
				try
				{
					this._HartOutputUnitClass = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public byte HartMultiDropMode
		{
			get
			{
				return this._HartMultidropmode;
			}
			set
			{
				try
				{
					this._HartMultidropmode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public ushort HartBusAddress
		{
			get
			{
				return this._HartBusAddress;
			}
			set
			{
				try
				{
					this._HartBusAddress = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Checks that a reply starts with the start character, trims its framing, and hands back
		/// the fields that follow the first four through Response.
		/// </summary>
		public bool CheckHartAnswerWithResponse(string Answer, ref string[] Response)
		{
			bool flag = false;
			// A null or empty answer, or one whose first character is not Checksum.STX, is
			// rejected at once. This is the only path that returns false, because flag is never
			// changed and the end returns !flag.
			if (string.IsNullOrEmpty(Answer) || (int)Answer[0] != (int)Checksum.STX)
			{
				return false;
			}
			try
			{
				// Drops the leading STX and the last four characters, which are not checked here.
				// For answers of one to four characters the length argument is negative and
				// Substring throws. A five-character answer leaves an empty string.
				Answer = Answer.Substring(1, Answer.Length - 5);
			}
			catch (Exception)
			{
				// Shows a modal box with the full answer. When it is closed, parsing goes on with
				// the untrimmed string, so STX and the trailing characters end up in the fields
				// and the method still returns true.
				MessageBox.Show("Error convert answer " + Answer);
			}
			string[] array = Answer.Split(new char[]
			{
				Checksum.NewcharSeparators
			});
			string text = "";
			int num = 0;
			// num counts fields, so fields 0 to 3 are skipped and each later field is appended
			// followed by one separator. Example: STX, fields a to f joined by the separator, then
			// four trailing characters. Trimming leaves the six fields, and text becomes e,
			// separator, f, separator.
			foreach (string text2 in array)
			{
				if (num > 3)
				{
					text = text + text2 + Checksum.NewcharSeparators;
				}
				num++;
			}
			// Each kept field is followed by a separator, so this split always ends with one empty
			// element. The example yields ["e", "f", ""], and an answer with four or fewer fields
			// yields a single empty string. Empty fields inside the reply are kept, since no
			// removal option is passed.
			array = text.Split(new char[]
			{
				Checksum.NewcharSeparators
			});
			// The caller's reference is replaced rather than filled in place, so the array object
			// passed in is left unchanged.
			Response = array;
			return !flag;
		}

		/// <summary>
		/// A public field, separate from the _MyTabel instance behind MainCustomTabel. Both start
		/// as newly constructed CustomTabel objects.
		/// </summary>
		public CustomTabel MyCompleteTabel = new CustomTabel();

		/// <summary>
		/// Built once from DefaultSensor while fields are initialized, before the constructor body
		/// runs. Later changes to SensorType or SensorType_ch2 do not reach it.
		/// </summary>
		public Sensor MyCompleteSensor = new Sensor(SC1504.DefaultSensor);

		/// <summary>
		/// An instance helper set in the constructor. CheckHartAnswerWithResponse does not use it;
		/// it reads only the static Checksum.STX and Checksum.NewcharSeparators.
		/// </summary>
		private Checksum _Checksum;

		private string _ErrorInformation;

		private string _newCommandString;

		private uint _configurationCounter;

		private string _tag = "Tag";

		private string _longtag = "Long Tag";

		private string _message = "Message";

		private string _descriptor = "Descriptor";

		/// <summary>
		/// These are placeholder texts. The config date placeholder has eight characters, while the
		/// factory calibration date placeholder further down has six.
		/// </summary>
		private string _configUserSign = "uSGN";

		private string _configDate = "YYYYMMDD";

		private byte _unit = 32;

		private byte _unit_class = 64;

		private byte _sensorType = 13;

		private byte _sensorType_ch2 = 251;

		/// <summary>
		/// Keep this initializer equal to the constructor's assignment, since the constructor value
		/// overrides it.
		/// </summary>
		private int _spanHi = 373150;

		private float _spanHiFloat = 373.15f;

		private int _spanLo = 273150;

		private float _spanLoFloat = 273.15f;

		private ushort _CLSpanHi = Convert.ToUInt16(20000);

		private ushort _CLSpanLo = Convert.ToUInt16(4000);

		private byte _sensorCorrectionSwitch;

		/// <summary>
		/// The Hi and Lo correction defaults repeat the span defaults, so a changed span default
		/// does not move them along.
		/// </summary>
		private int _sensorCorrectionHiReferenceValue = 373150;

		private int _sensorCorrectionHiMeasuredValue = 373150;

		private float _sensorCorrectionHiReferenceFloat = 373.15f;

		private float _sensorCorrectionHiMeasuredFloat = 373.15f;

		private byte _sensorSCSwitch = 1;

		private ushort _sensorSCValue = Convert.ToUInt16(22000);

		private byte _sensorBreakSwitch = 1;

		private ushort _sensorBreakValue = Convert.ToUInt16(22000);

		private byte _transmitterErrorSwitch = 1;

		private ushort _transmitterErrorValue = Convert.ToUInt16(22000);

		private byte _sensorLowIsolationSwitch;

		private ushort _sensorLowIsolationValue = Convert.ToUInt16(22000);

		private byte _OutputInverted;

		private byte _mainFilter = 4;

		private byte _spikeFilterSwitch = 1;

		private ushort _spikeFilterValue = Convert.ToUInt16(2000);

		private uint _RTD_2wireLoopResistance;

		private byte _CJCSelectType = 1;

		private uint _CJCFixedValue = 273150u;

		private ushort _CJCOffsetValue = Convert.ToUInt16(0);

		private byte _CJCUnitCode = 32;

		private int _sensorCorrectionLoReferenceValue = 273150;

		private int _sensorCorrectionLoMeasuredValue = 273150;

		private float _sensorCorrectionLoReferenceFloat = 273.15f;

		private float _sensorCorrectionLoMeasuredFloat = 273.15f;

		private byte _customTableSwitch;

		private byte _PtXSwitch;

		private uint _PtXResistanceZeroDegreeCelsius = 10000u;

		private byte _engineeringUnit;

		private byte _led_mode;

		private byte _HighNoiceEnviroment;

		private byte _CustomAlarmSwitch;

		private int _CustomAlarmHigh;

		private int _CustomAlarmLow;

		private CustomTabel _MyTabel = new CustomTabel();

		private byte _CVD_type;

		/// <summary>
		/// HART identity defaults are independent of the general tag and date fields above.
		/// </summary>
		private string _HartLongTag = "Long Tag";

		private string _HartDate = "19000101";

		private byte _HartOutputUnitCode = 32;

		private byte _HartOutputUnitClass = 64;

		private byte _HartRawUnitCode = 37;

		private byte _HartRawUnitClass = 85;

		private byte _HartMultidropmode = 1;

		private ushort _HartBusAddress;

		private uint _HartSerialNumber;

		private uint _HartFinalAssemblyNumber;

		private float _CVD_A = 0.0039083f;

		private float _CVD_B = -5.775E-07f;

		private float _CVD_C = -4.1835E-12f;

		private float _CVD_R0 = 100f;

		private float _CVD_alpha = 0.00385f;

		private float _CVD_beta = 0.10863f;

		private float _CVD_delta = 1.4999f;

		private string _password = "0000";

		private byte _factoryCalibrationStatus = 1;

		private string _facttoryCalibrationDate = "YYMMDD";

		private byte _calibrationStation = 99;

		private uint _r_400;

		private uint _r_4k;

		private uint _r_10k;

		private uint _vref100mV_85C;

		private uint _vref100mV_25C;

		private uint _vref100mV_0C;

		private uint _vref100mV_n40C;

		private uint _vref1V_85C;

		private uint _vref1V_25C;

		private uint _vref1V_0C;

		private uint _vref1V_n40C;

		/// <summary>
		/// The nominal Dac defaults are fixed points of the mirroring setter. For example, 4000
		/// mirrored around 4000 is still 4000, so a fresh object reads the same as one whose
		/// nominal values were written through the setters.
		/// </summary>
		private ushort _dac_4mA = Convert.ToUInt16(4000);

		private ushort _dac_8mA = Convert.ToUInt16(8000);

		private ushort _dac_12mA = Convert.ToUInt16(12000);

		private ushort _dac_16mA = Convert.ToUInt16(16000);

		private ushort _dac_20mA = Convert.ToUInt16(20000);

		private ushort _adc_4mA = Convert.ToUInt16(4000);

		private ushort _adc_8mA = Convert.ToUInt16(8000);

		private ushort _adc_12mA = Convert.ToUInt16(12000);

		private ushort _adc_16mA = Convert.ToUInt16(16000);

		private ushort _adc_20mA = Convert.ToUInt16(20000);

		/// <summary>
		/// 40000 still fits in a ushort, whose range ends at 65535.
		/// </summary>
		private ushort _adc_loop_voltage_40V = Convert.ToUInt16(40000);

		private string _productID = "Product ID";

		private string _HWVersion = "HWV";

		private string _SNBatch = "Sn & Batch";

		private string _pONumber = "PONumber";

		private string _Firmware = "Firmware";

		private string _APIVersion = "API version";

		private string _PCB_AssemblyNumber = "PCB Number";

		private uint _RuntimeCounter;

		private uint _AmbientTemperaturMax = 273u;

		private uint _AmbientTemperaturMin = 273u;

		private byte _maxVoltageLoop;

		private byte _sensor_lock;

		private byte _spare_1601;

		private string _private_label_distribute_code = "";

		/// <summary>
		/// Same scale as _spanHi and _spanLo, i.e. 1123.15 and 73.15 scaled by 1000.
		/// </summary>
		private uint _feature_limit_span_hi = 1123150u;

		private uint _feature_limit_span_lo = 73150u;

		private uint _loopVoltage;

		private int _deviceTemperature = 273;

		private byte _UnlockStatus;

	}
}
