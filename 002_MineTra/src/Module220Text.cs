/*
 * Turns numeric configuration codes into display text. ConvertValueToText picks a helper from a
 * category code, and the helper maps the value code to a string. InputConnectionText,
 * OutputConnectionText and ErrorMessageText start from a "Text is missing" fallback and return it
 * for any value they do not list. TempUnitText lets the sensor type override the value code.
 */
namespace MineTra
{
	
	sealed class Module220Text
	{
		
		
		public const short INPUT_CONNECT_TYPE = 1;
		
		public const short TEMP_UNIT = 2;
		
		public const short INPUT_SENSOR_TYPES = 3;
		
		public const short OUTPUT_TYPES = 4;
		
		public const short ERROR_TEXT = 5;
		
		/// <summary>
		/// These error codes are values passed as ConvertValue under the ERROR_TEXT category and
		/// match the cases in ErrorMessageText. They reuse the numbers 1–5 of the category
		/// constants, so a number's meaning depends on which argument it is in.
		/// </summary>
		public const short ERROR_MAX_RANGE = 1;
		
		public const short ERROR_MIN_RANGE = 2;
		
		public const short ERROR_MAX_MIN_RANGE = 3;
		
		public const short ERROR_NOT_NUMERIC = 4;
		
		public const short MIN_MEASURING_RANGE = 5;
		
		
		/// <summary>
		/// Dispatches on ConvertType. A category with no case here, such as INPUT_SENSOR_TYPES,
		/// returns this method's own fallback text. SensorType is read only for TEMP_UNIT. Neither
		/// ref argument is written here, but callers must still pass variables. Example: category
		/// TEMP_UNIT, value 2 and sensor type 0 give "°F".
		/// </summary>
		public static string ConvertValueToText(short ConvertType, ref short ConvertValue, ref byte SensorType)
		{
			string returnValue = null;
			returnValue = "Text is missing in ConvertValueToText";
			switch (ConvertType)
			{
				case INPUT_CONNECT_TYPE:
					returnValue = InputConnectionText(ConvertValue);
					break;
				case TEMP_UNIT:
					returnValue = TempUnitText(ConvertValue, SensorType);
					break;
				case OUTPUT_TYPES:
					returnValue = OutputConnectionText(ConvertValue);
					break;
				case ERROR_TEXT:
					returnValue = ErrorMessageText(ConvertValue);
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Codes 1–4 are RTD wirings, 5–11 thermocouple setups by cold-junction handling, and 12–19
		/// raw mV, ohm or mA inputs in single or dual form. Any other code, including 0 or a
		/// negative, gets the fallback.
		/// </summary>
		public static string InputConnectionText(short ConvertValue)
		{
			string returnValue = null;
			returnValue = "Text is missing in InputConnectionText";
			switch (ConvertValue)
			{
				case 1:
					returnValue = "2 wire RTD";
					break;
				case 2:
					returnValue = "3 wire RTD";
					break;
				case 3:
					returnValue = "4 wire RTD";
					break;
				case 4:
					returnValue = "2 x 3 wire RTD";
					break;
				case 5:
					returnValue = "1 x TC without CJC";
					break;
				case 6:
					returnValue = "1 x TC with internal CJC";
					break;
				case 7:
					returnValue = "1 x TC with external CJC";
					break;
				case 8:
					returnValue = "1 x TC with remote CJC";
					break;
				case 9:
					returnValue = "2 x TC without CJC";
					break;
				case 10:
					returnValue = "2 x TC with internal CJC";
					break;
				case 11:
					returnValue = "2 x TC with external CJC";
					break;
				case 12:
					returnValue = "1 x TC mV";
					break;
				case 13:
					returnValue = "2 x TC mV";
					break;
				case 14:
					returnValue = "1 x Resistance ohm";
					break;
				case 15:
					returnValue = "2 x Resistance ohm";
					break;
				case 16:
					returnValue = "1 x Voltage mV";
					break;
				case 17:
					returnValue = "2 x Voltage mV";
					break;
				case 18:
					returnValue = "1 x Current mA";
					break;
				case 19:
					returnValue = "2 x Current mA";
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Codes 1 and 2 give the two direct ranges and 3 gives "Other mA". Anything else returns
		/// the fallback.
		/// </summary>
		public static string OutputConnectionText(short ConvertValue)
		{
			string returnValue = null;
			returnValue = "Text is missing in OutputConnectionText";
			switch (ConvertValue)
			{
				case 1:
					returnValue = "4 to 20 mA";
					break;
				case 2:
					returnValue = "20 to 4 mA";
					break;
				case 3:
					returnValue = "Other mA";
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// The case order has no effect on the result. Codes 1–5 line up with the ERROR_* and
		/// MIN_MEASURING_RANGE constants above.
		/// </summary>
		public static string ErrorMessageText(short ConvertValue)
		{
			string returnValue = null;
			returnValue = "Text is missing in ErrorMessageText";
			switch (ConvertValue)
			{
				case 3:
					returnValue = "MinRange is higer or equal MaxRange";
					break;
				case 1:
					returnValue = "MaxRange is outside limits";
					break;
				case 2:
					returnValue = "MinRange is outside limits";
					break;
				case 4:
					returnValue = "Value is not numeric";
					break;
				case 5:
					returnValue = "Min measuring range is to smal";
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// The sensor type is checked first: 8 gives "Ohm", 9 "mV" and 10 "mA", whatever
		/// ConvertValue is. Otherwise value 1–3 picks °C, °F or K, and any other value falls to
		/// "Unit". Every path reassigns the result, so the "missing" text is never returned.
		/// Example: sensor type 9 with value 1 gives "mV".
		/// </summary>
		public static string TempUnitText(short ConvertValue, byte SensorType)
		{
			string returnValue = null;
			returnValue = "Text is missing in TempUnitText";
			if (SensorType == 8)
			{
				returnValue = "Ohm";
			}
			else if (SensorType == 10)
			{
				returnValue = "mA";
			}
			else if (SensorType == 9)
			{
				returnValue = "mV";
			}
			else
			{
				switch (ConvertValue)
				{
					case 1:
						returnValue = "°C";
						break;
					case 2:
						returnValue = "°F";
						break;
					case 3:
						returnValue = "K";
						break;
					default:
						returnValue = "Unit";
						break;
				}
			}
			return returnValue;
		}
	}
	
}
