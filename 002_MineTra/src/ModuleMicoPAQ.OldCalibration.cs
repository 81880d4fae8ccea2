/*
 * Builds the calibration parameter string for the MicoPAQ transmitter from the values in
 * PcMeasureArray, and clears the separate MeasureArray. The builder first makes a header pair from
 * CalculateNewDefaultRange. It then appends every range, gain and span entry, then the
 * linearization entry at 6,1,1, a trailing zero and a byte-sum checksum. While appending it counts
 * zero values and sets ParameterError from that count.
 */
#pragma warning disable 162
#pragma warning disable 429
#pragma warning disable 436
#pragma warning disable 439
using System;
using System.Windows.Forms;
namespace MineTra
{
	internal sealed partial class ModuleMicoPAQ
	{
		// ***************************************************************************************************
		//
		// Function for the MicoPAQ transmitter. Same as the pressure transmitter (15PC)
		//
		// ***************************************************************************************************

		// ************************************************************************************
		// ************************************************************************************

		public static string SetupCalibrationParameterStringFromOldValue()
		{
			string functionReturnValue = null;

			int i = 0;
			int j = 0;
			int k = 0;
			long CheckSum = 0;
			long HexNumber = 0;
			string FirstHexValue = null;
			string SecondHexValue = null;
			int ZeroCounter = 0;
			// These hold the indexes of the last zero value met in loop order, for the error
			// message; later zeros overwrite earlier ones.
			int lastI = 0;
			int lastJ = 0;
			int lastK = 0;


			// ---------------------------------------------------------------------------------------------
			// 0x00 Who am I
			// ---------------------------------------------------------------------------------------------
			LoadDefault();

			functionReturnValue = "";

			// LoadDefault has already run, so the 6,1,1 currents passed here are read after it;
			// FinalWriting is true only while CalculateNewDefaultRange runs.
			Module1.FinalWriting = true;
			FirstHexValue = CalculateNewDefaultRange("373.15", "273.15", Convert.ToInt32(PcMeasureArray[6, 1, 1].LowCurrent), Convert.ToInt32(PcMeasureArray[6, 1, 1].HighCurrent), Convert.ToInt32(PcMeasureArray[6, 1, 1].HighCurrent_2));
			Module1.FinalWriting = false;

			// The second block repeats the first with its first four characters replaced, so
			// 0D001234 would become 55AA1234; Substring(4) throws if the first block is shorter
			// than four characters.
			SecondHexValue = "55AA" + FirstHexValue.Substring(4);
			functionReturnValue = FirstHexValue + SecondHexValue;

			// ---------------------------------------------------------------------------------------------
			// 0x0D Calibration Data
			// ---------------------------------------------------------------------------------------------
			//  The first four bytes are the low and the hi value for the default range.
			//  The last four bytes are the low and the hi value for the 6 ranges times six combinations times 2 integer.
			//  Linearization
			//  Default range
			//  TRIPLE calibration points for each range


			// Calculate the check sum
			// --------------------------------------------
			ZeroCounter = 0;
			CheckSum = 0;
			// This walks 5 ranges times 6 gains times 2 spans and emits three currents per cell,
			// 180 values in all; the loop order fixes each value's position in the string.
			for (i = 1; i <= 5; i++)
			{
				for (j = 1; j <= 6; j++)
				{
					for (k = 1; k <= 2; k++)
					{
						functionReturnValue += OneIntegerToAscii(PcMeasureArray[i, j, k].LowCurrent);
						// Each value adds its two low bytes separately, so 0x1234 adds 0x34 + 0x12
						// = 0x46; bits above 15 never reach the checksum.
						CheckSum += (PcMeasureArray[i, j, k].LowCurrent & 0xff);
						CheckSum = (int) (CheckSum + ((PcMeasureArray[i, j, k].LowCurrent & 0xff00) >> 8));
						// Every zero counts as a missing value, whichever of the three currents it
						// is.
						if (PcMeasureArray[i, j, k].LowCurrent == 0)
						{
							ZeroCounter++;
							lastI = i;
							lastJ = j;
							lastK = k;
						}

						functionReturnValue += OneIntegerToAscii(Convert.ToInt64(PcMeasureArray[i, j, k].HighCurrent));
						CheckSum += (PcMeasureArray[i, j, k].HighCurrent & 0xff);
						CheckSum = (int) (CheckSum + ((PcMeasureArray[i, j, k].HighCurrent & 0xff00) >> 8));
						if (PcMeasureArray[i, j, k].HighCurrent == 0)
						{
							ZeroCounter++;
							lastI = i;
							lastJ = j;
							lastK = k;
						}


						functionReturnValue += OneIntegerToAscii(PcMeasureArray[i, j, k].HighCurrent_2);
						CheckSum += (PcMeasureArray[i, j, k].HighCurrent_2 & 0xff);
						CheckSum = (int) (CheckSum + ((PcMeasureArray[i, j, k].HighCurrent_2 & 0xff00) >> 8));
						if (PcMeasureArray[i, j, k].HighCurrent_2 == 0)
						{
							lastI = i;
							lastJ = j;
							lastK = k;
							ZeroCounter++;
						}
					}
				}
			}

			// Linearization part ----------------------------------
			functionReturnValue += OneIntegerToAscii(PcMeasureArray[6, 1, 1].LowCurrent);
			// The linearization entry feeds the checksum but is not checked for zeros, so a zero
			// here does not set ParameterError.
			CheckSum += (PcMeasureArray[6, 1, 1].LowCurrent & 0xff);
			CheckSum = (int) (CheckSum + ((PcMeasureArray[6, 1, 1].LowCurrent & 0xff00) >> 8));
			functionReturnValue += OneIntegerToAscii(PcMeasureArray[6, 1, 1].HighCurrent);
			CheckSum += (PcMeasureArray[6, 1, 1].HighCurrent & 0xff);
			CheckSum = (int) (CheckSum + ((PcMeasureArray[6, 1, 1].HighCurrent & 0xff00) >> 8));
			functionReturnValue += OneIntegerToAscii(Convert.ToInt64(PcMeasureArray[6, 1, 1].HighCurrent_2));
			CheckSum += (PcMeasureArray[6, 1, 1].HighCurrent_2 & 0xff);
			CheckSum = (int) (CheckSum + ((PcMeasureArray[6, 1, 1].HighCurrent_2 & 0xff00) >> 8));
			// --------------
			// Last  Byte = 0x00 (Read only)
			k = 0;
			// The zero appended after the data is not added to the checksum.
			functionReturnValue += OneIntegerToAscii(k);
			// Check The 2 bytes Of check sum ----------------
			HexNumber = (CheckSum & 0xffff0000) >> 16;
			functionReturnValue += OneIntegerToAscii(HexNumber);
			HexNumber = (CheckSum & 0xffff);
			functionReturnValue += OneIntegerToAscii(HexNumber);

			// ---------------------------------------------------------------------------------------------
			// Anything to do with the result from the loops.
			// ---------------------------------------------------------------------------------------------
			if (ZeroCounter != 0)
			{
				// ParameterError is set whether or not the message appears; the box shows only
				// when the checkbox on FormCalibrationControl is ticked.
				ParameterError = true;
				if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
				{
					MessageBox.Show("Error in calibration." + "Missing value(s) " + "Counter = " + Convert.ToString(ZeroCounter) + " " + "Range = " + "" + Convert.ToString(lastI) + "" + " " + "Gain = " + "" + Convert.ToString(lastJ) + "" + " " + "Spann = " + "" + Convert.ToString(lastK) + "");
				}
			}
			else
			{
				ParameterError = false;
			}


			return functionReturnValue;
		}


		/// <summary>
		/// This zeroes all three currents in MeasureArray, not PcMeasureArray, for ranges 1 to 5,
		/// gains 1 to 6 and spans 1 to 2. Index 6 and any zero indexes keep their values.
		/// </summary>
		public static void ClearLastTransmitter()
		{
			int i = 0;
			int j = 0;
			int k = 0;
			for (i = 1; i <= 5; i++)
			{
				for (j = 1; j <= 6; j++)
				{
					for (k = 1; k <= 2; k++)
					{
						MeasureArray[i, j, k].LowCurrent = 0;
						MeasureArray[i, j, k].HighCurrent = 0;
						MeasureArray[i, j, k].HighCurrent_2 = 0;
					}
				}
			}
		} // end of ClearLastTransmitter
	}
}
#pragma warning restore 429
#pragma warning restore 162
#pragma warning restore 436
#pragma warning restore 439
