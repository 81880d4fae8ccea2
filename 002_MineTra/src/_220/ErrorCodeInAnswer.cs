/*
 * Classifies a device answer string by the error code it carries and keeps the outcome between
 * calls. FatalError first looks for a reset marker. It then checks for a Z as the third trimmed
 * character, then looks up the code in the fourth and fifth characters. It stores a description in
 * ErrorType and whether the answer counts as fatal in Status. Counter tracks consecutive fatal
 * answers up to 1000 and drops to 0 on a non-fatal one. An IPM RESET result is sticky: FatalError
 * keeps returning true until ClearIPMResetError is called.
 */
using System;
using Microsoft.VisualBasic;


namespace MineTra._220
{
	public class ErrorCodeInAnswer
	{
		/// <summary>
		/// These only hold whatever callers assign; FatalError neither reads nor writes them.
		/// </summary>
		private string _ipmError;
		private string _opmError;
		/// <summary>
		/// Starts as null, so ErrorType reads null until FatalError or ClearIPMResetError has run.
		/// </summary>
		private string _errorType;

		/// <summary>
		/// Set straight to 1000 when the reset marker is found, otherwise stepped up by one per
		/// fatal answer.
		/// </summary>
		private int _counter;
		private bool _status;

		public string IpmError {
			get {
				return _ipmError;
			}
			set {
				_ipmError = value;
			}
		}

		public string OpmError {
			get {
				return _opmError;
			}
			set {
				_opmError = value;
			}
		}

		public string ErrorType {
			get { return _errorType; }

		}

		/// <summary>
		/// True after the last FatalError call returned true, false after a non-fatal answer or
		/// ClearIPMResetError.
		/// </summary>
		public bool Status {
			get { return _status; }

		}

		/// <summary>
		/// Writable from outside, so callers can preset the count; FatalError only increments it
		/// while it is below 1000.
		/// </summary>
		public int Counter {
			get { return _counter; }
			set { _counter = value; }

		}

		/// <summary>
		/// The only way out of the sticky IPM RESET state, since FatalError returns early while
		/// ErrorType holds that text. Always returns true.
		/// </summary>
		public bool ClearIPMResetError()
		{
			_counter = 0;
			_errorType = "No error";
			_status = false;
			return true;

		}

		/// <summary>
		/// Returns true, with Status also true, for a fatal answer, and false for a clean or
		/// non-fatal one. A null Answer throws at Contains unless the sticky reset check returns
		/// first.
		/// </summary>
		public bool FatalError(string Answer)
		{
			string x;
			string y;

			_status = false;

			x = Answer;
			// Sticky reset: the new answer is ignored and Counter is left unchanged.
			if (_errorType == "IPM RESET") {
				_status = true;
				return true;
			}

			// Reset before parsing, so a code that matches no case leaves "No error", or the
			// missing-code text set below.
			_errorType = "No error";

			// This is a case-sensitive search of the raw, untrimmed answer, and it wins over any
			// code that follows.
			if (x.Contains("IPM_SW")) {
				_errorType = "IPM RESET";
				_status = true;
				_counter = 1000;
				return true;
			}

			x = Answer;
			// Strings.Mid is 1-based, so this takes the third character after trimming. An answer
			// shorter than three characters yields an empty string, which also counts as a missing
			// code.
			y = Strings.Trim(Answer);
			y = Strings.Mid(y, 3, 1);
			// A missing Z marks the answer fatal, but parsing goes on. A matching code can still
			// overwrite the description while Status stays true.
			if (y != "Z") {
				_errorType = "Errorcode is missing";
				_status = true;
			}

			y = Strings.Trim(Answer);
			// Takes the fourth and fifth trimmed characters, e.g. "01Z2A" gives "2A".
			y = Strings.Mid(y, 4, 2);

			// Matching is exact and case-sensitive, so "2a" finds no case. Several codes share one
			// description, so ErrorType alone cannot tell them apart.
			switch (y) {
				// The 22–29 and 42–49 codes and E4 set only a description. Status stays false for
				// them unless the Z check already failed.
				case "22":
					_errorType = "R_LEAD CH1";
					break;
				case "23":
					_errorType = "R_LOOP CH1";
					break;
				case "24":
					_errorType = "U_RANGE CH1";
					break;
				case "25":
					_errorType = "O_RANGE CH1";
					break;
				case "26":
					_errorType = "MV_U_RANGE LinTab CH1";
					break;
				case "27":
					_errorType = "MV_O_RANGE LinTab CH1";
					break;
				case "28":
					_errorType = "SENC_SC_CH1";
					break;
				case "29":
					_errorType = "SENS_BRK CH1";
					break;
				case "2A":
					_errorType = "MV_PAR CH1";
					_status = true;
					break;
				case "2B":
					_errorType = "PAR_ERR in PM:s CH1";
					_status = true;
					break;
				case "2C":
					_errorType = "ADC_U_RANGE CH1";
					_status = true;
					break;
				case "2D":
					_errorType = "ADC_O_RANGE CH1";
					_status = true;
					break;
				case "2E":
					_errorType = "Channel 1&2 Lin Table not defined CH1";
					_status = true;
					break;
				case "2F":
					_errorType = "NOT_DEF CH1";
					_status = true;
					break;

				case "42":
					_errorType = "R_LEAD CH2";
					break;
				case "43":
					_errorType = "R_LOOP CH2";
					break;
				case "44":
					_errorType = "U_RANGE CH2";
					break;
				case "45":
					_errorType = "O_RANGE CH2";
					break;
				case "46":
					_errorType = "MV_U_RANGE LinTab CH2";
					break;
				case "47":
					_errorType = "MV_O_RANGE LinTab CH2";
					break;
				case "48":
					_errorType = "SENC_SC_CH2";
					break;
				case "49":
					_errorType = "SENS_BRK CH2";
					break;
				case "4A":
					_errorType = "MV_PAR CH2";
					_status = true;
					break;
				case "4B":
					_errorType = "PAR_ERR in PM:s CH2";
					_status = true;
					break;
				case "4C":
					_errorType = "ADC_U_RANGE CH2";
					_status = true;
					break;
				case "4D":
					_errorType = "ADC_O_RANGE CH2";
					_status = true;
					break;
				case "4E":
					_errorType = "Channel 1&2 Lin Table not defined CH2";
					_status = true;
					break;
				case "4F":
					_errorType = "NOT_DEF CH2";
					_status = true;
					break;

				case "81":
					_errorType = "R_ISOL Ch1 & Ch2";
					_status = true;
					break;
				case "82":
					_errorType = "CJC_O_RANGE IPM";
					_status = true;
					break;
				case "83":
					_errorType = "CJC_U_RANGE IPM";
					_status = true;
					break;
				case "84":
					_errorType = "Vs_LOW IPM";
					_status = true;
					break;
				case "85":
					_errorType = "Vs_HI IPM";
					_status = true;
					break;
				case "86":
					_errorType = "Vs_LOW IPM";
					_status = true;
					break;
				case "87":
					_errorType = "Vs_HI IPM";
					_status = true;
					break;
				case "88":
					_errorType = "PAR_ERR in IPM-PM";
					_status = true;
					break;
				case "89":
					_errorType = "SPI COM IPM";
					_status = true;
					break;
				case "8A":
					_errorType = "I2C COM IPM";
					_status = true;
					break;
				case "8B":
					_errorType = "IMC COM IPM";
					_status = true;
					break;
				case "8C":
					_errorType = "ADC_REF IPM";
					_status = true;
					break;
				case "8D":
					_errorType = "8D IPM";
					_status = true;
					break;
				case "8E":
					_errorType = "ADC_REF IPM";
					_status = true;
					break;
				case "8F":
					_errorType = "PMA CS IPM";
					_status = true;
					break;
				case "90":
					_errorType = "PMB_PAR IPM";
					_status = true;
					break;
				case "91":
					_errorType = "PMB_CS IPM";
					_status = true;
					break;
				case "92":
					_errorType = "PMB_CS IPM";
					_status = true;
					break;
				case "93":
					_errorType = "PMB_CS IPM";
					_status = true;
					break;
				case "94":
					_errorType = "HW_CJC IPM";
					_status = true;
					break;
				case "95":
					_errorType = "HW_ADC IPM";
					_status = true;
					break;
				case "96":
					_errorType = "HW_SPI IPM";
					_status = true;
					break;
				case "97":
					_errorType = "HW_I2C IPM";
					_status = true;
					break;
				case "98":
					_errorType = "HW_IMC in IPM-PM";
					_status = true;
					break;
				case "99":
					_errorType = "CODE_CS COM IPM";
					_status = true;
					break;
				case "9A":
					_errorType = "EXT_MEM IPM";
					_status = true;
					break;
				case "9B":
					_errorType = "HW_RAM IPM";
					_status = true;
					break;
				case "9C":
					_errorType = "9C";
					_status = true;
					break;
				case "9D":
					_errorType = "CODE_CS IPM";
					_status = true;
					break;
				case "9E":
					_errorType = "HW_FLASH IPM";
					_status = true;
					break;
				case "9F":
					_errorType = "HW_MCU CS IPM";
					_status = true;
					break;

				case "E1":
					_errorType = "IMC_ERR OPM";
					_status = true;
					break;
				case "E2":
					_errorType = "SENSOR DRIF OPM";
					_status = true;
					break;
				case "E3":
					_errorType = "MISSING VALUE CH1/CH2 OPM";
					_status = true;
					break;
				case "E4":
					_errorType = "Vs_LOW OPM";
					break;
				case "E5":
					_errorType = "Vs_HI OPM";
					_status = true;
					break;
				case "E6":
					_errorType = "DAC_RANGE OPM";
					_status = true;
					break;
				case "E7":
					_errorType = "6V_RANGE OPM";
					_status = true;
					break;
				case "E8":
					_errorType = "3V3_RANGE OPM";
					_status = true;
					break;
				case "E9":
					_errorType = "3V_REF_RANGE OPM";
					_status = true;
					break;
				case "EA":
					_errorType = "ILOOP_RANGE OPM";
					_status = true;
					break;
				case "EB":
					_errorType = "EB";
					_status = true;
					break;
				case "EC":
					_errorType = "EC";
					_status = true;
					break;
				case "ED":
					_errorType = "ED";
					_status = true;
					break;
				case "EE":
					_errorType = "PMx_PAR OPM";
					_status = true;
					break;
				case "EF":
					_errorType = "PMA CS OPM";
					_status = true;
					break;
				case "F0":
					_errorType = "PMB_PA OPM";
					_status = true;
					break;
				case "F1":
					_errorType = "PMB_CS OPM";
					_status = true;
					break;
				case "F2":
					_errorType = "PMC_PAR OPM";
					_status = true;
					break;
				case "F3":
					_errorType = "PMC_CS OPM";
					_status = true;
					break;
				case "F4":
					_errorType = "F4";
					_status = true;
					break;
				case "F5":
					_errorType = "F5";
					_status = true;
					break;
				case "F6":
					_errorType = "HW_ADC OPM";
					_status = true;
					break;
				case "F7":
					_errorType = "HW_IMC OPM";
					_status = true;
					break;
				case "F8":
					_errorType = "HW_CJC OPM";
					_status = true;
					break;
				case "F9":
					_errorType = "HW_RAM OPM";
					_status = true;
					break;
				case "FA":
					_errorType = "FA";
					_status = true;
					break;
				case "FB":
					_errorType = "FB";
					_status = true;
					break;
				case "FC":
					_errorType = "FC";
					_status = true;
					break;
				case "FD":
					_errorType = "CODE_CS OPM";
					_status = true;
					break;
				case "FE":
					_errorType = "HW_FLASH OPM";
					_status = true;
					break;
				case "FF":
					_errorType = "HW_MCU OPM";
					_status = true;
					break;

			}

			// Trace: "01Z2A" sets Status, so Counter goes from, say, 3 to 4 and true is returned.
			// "01Z22" leaves Status false, so Counter drops to 0 and false is returned, even
			// though ErrorType reads R_LEAD CH1.
			if (_status) {
				if (_counter < 1000)
					_counter += 1;
				return true;
			} else {
				_counter = 0;
				return false;
			}

		}


	}

}
