using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace MineTra
{
	internal sealed partial class ModuleFormParameter
	{
		/// <summary>
		/// Runs the whole translation in one pass without arguments, reading and writing shared
		/// static state only. The result is true whenever the method reaches its end, because
		/// functionReturnValue is set true before the first step and never changed afterwards.
		/// Exceptions from the casts and conversions below propagate to the caller instead of
		/// making the result false.
		/// </summary>
		public static bool PCParametersToTransmitter()
		{
			bool functionReturnValue = false;

			//
			// PC´s settings, set transmitter´s parameters here.
			//

			object Answer = null;
			functionReturnValue = true;

			// +++++  USER TEXT +++++

			Answer = GetParameter("P0102");
			ModuleUser.PC_P0102.Value = ModuleC220Globals.UserConfigurationReadWrite.HARTid;
			// Writing StringValue to AnswerText after each assignment shows the formatted form of
			// the value just set. Only the last write remains visible when the method returns.
			AnswerText.Text = ModuleUser.PC_P0102.StringValue;

			Answer = GetParameter("P0103");
			ModuleUser.PC_P0103.Value = ModuleC220Globals.UserConfigurationReadWrite.Tag;
			AnswerText.Text = ModuleUser.PC_P0103.StringValue;

			Answer = GetParameter("P0104");
			ModuleUser.PC_P0104.Value = ModuleC220Globals.UserConfigurationReadWrite.Description;
			AnswerText.Text = ModuleUser.PC_P0104.StringValue;

			Answer = GetParameter("P0105");
			ModuleUser.PC_P0105.Value = ModuleC220Globals.UserConfigurationReadWrite.Message;
			AnswerText.Text = ModuleUser.PC_P0105.StringValue;

			// SW_Version
			string sw_verString = null;
			sw_verString = String.Format("Version {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);

			int Len;
			try
			{ // Avoid crash, could be naughty
				Len = sw_verString.Length - 8;
				if (sw_verString.Length > 18)
				{
					sw_verString = sw_verString.Substring(8, 10);
				}
				else
				{
					sw_verString = sw_verString.Substring(8, Len);
				}
			}
			catch (Exception ex)
			{ }

			Answer = GetParameter("P0107");
			ModuleUser.PC_P0107.Value = "VER " + sw_verString;
			AnswerText.Text = ModuleUser.PC_P0107.StringValue;

			Answer = GetParameter("P0108");
			ModuleUser.PC_P0108.Value = ModuleC220Globals.UserConfigurationReadWrite.Password;
			AnswerText.Text = ModuleUser.PC_P0108.StringValue;

			// +++++  COMMON SETTINGS +++++

            Answer = GetParameter("P0305");

            // Maps the line-frequency rejection setting to a numeric P0305 code: 50 Hz gives 50,
            // combined 50 and 60 Hz gives 55, and 60 Hz gives 60. Any other enum value falls back
            // to 50, the same as 50 Hz.
            Transmitter220.LineFrequency linFreq = ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection;

            switch (linFreq)
            {
                case Transmitter220.LineFrequency.Freq50Hz:
                    ModuleUser.PC_P0305.Value = 50;
                    break;
                case Transmitter220.LineFrequency.Freq50And60Hz:
                    ModuleUser.PC_P0305.Value = 55;
                    break;
                case Transmitter220.LineFrequency.Freq60Hz:
                    ModuleUser.PC_P0305.Value = 60;
                    break;
                default:
                    ModuleUser.PC_P0305.Value = 50;
                    break;
            }

            AnswerText.Text = ModuleUser.PC_P0305.StringValue;
            
            Answer = GetParameter("P0307"); //Use SIL or Standard Mode

            // P0307 is 0 when SIL is set and 1 otherwise. The current-settings block below tests
            // this 0 to decide whether P8111 is forced to its SIL value.
            if (ModuleC220Globals.UserConfigurationReadWrite.SIL)
            {
                ModuleUser.PC_P0307.Value = 0;
            }
            else
            {
                ModuleUser.PC_P0307.Value = 1;
                
            }
            AnswerText.Text = ModuleUser.PC_P0307.StringValue;

            // Outside SIL mode, the calibrator flag chooses P0308: true gives 1 and false gives 0.
            // In SIL mode P0308 is always 1, whatever CalibratorMode holds.
            if (!ModuleC220Globals.UserConfigurationReadWrite.SIL)
            {
                Answer = GetParameter("P0308");
                
                if (ModuleC220Globals.UserConfigurationReadWrite.CalibratorMode == true)
                {
                    ModuleUser.PC_P0308.Value = 1;
                }
                else
                {
                    ModuleUser.PC_P0308.Value = 0;
                }
            }
            else
            {
                ModuleUser.PC_P0308.Value = 1;
            }
            AnswerText.Text=ModuleUser.PC_P0308.StringValue;

            // +++++  CURRENT SETTINGS +++++

            Answer = GetParameter("P8111");

            // P8111 has three outcomes. SIL mode (P0307 equal to 0) forces 0. Otherwise, any
            // current value other than 1 becomes 2, and a value already equal to 1 is kept. The
            // same decision is taken again further down from P0527.
            if ((byte)ModuleUser.PC_P0307.Value == 0) // The transmitter IS in SIL mode
            {
                ModuleUser.PC_P8111.Value = 0; //SIL Mode
            }
            else if (Convert.ToInt32(ModuleUser.PC_P8111.Value) != 1) // if P8111 is not loop, ONLY ONE alternative, then this must be Sim_1 mode
            {
                ModuleUser.PC_P8111.Value = 2;// Simulation mode 1
            }
            // Else nothing will happen
            AnswerText.Text = ModuleUser.PC_P8111.StringValue;

            Answer = GetParameter("P0505"); // Output function

            // The output function becomes a code from 0 to 6: Channel1 0, Channel2 1, Average 2,
            // Minimum 3, Maximum 4, Channel1MinusChannel2 5, Channel2MinusChannel1 6. The channel
            // 2 section later tests P0505 equal to 1 to decide whether channel 2's range replaces
            // P0510 to P0513.
            Transmitter220.OutputFunctionType outputFunction = ModuleC220Globals.UserConfigurationReadWrite.OutputFunction;

            switch(outputFunction)
            {
                case Transmitter220.OutputFunctionType.Channel1:
                    ModuleUser.PC_P0505.Value = 0;
                    break;
                case Transmitter220.OutputFunctionType.Channel2:
                    ModuleUser.PC_P0505.Value = 1;
                    break;
                case Transmitter220.OutputFunctionType.Average:
                    ModuleUser.PC_P0505.Value = 2;
                    break;
                case Transmitter220.OutputFunctionType.Minimum:
                    ModuleUser.PC_P0505.Value = 3;
                    break;
                case Transmitter220.OutputFunctionType.Maximum:
                    ModuleUser.PC_P0505.Value = 4;
                    break;
                case Transmitter220.OutputFunctionType.Channel1MinusChannel2:
                    ModuleUser.PC_P0505.Value = 5;
                    break;
                case Transmitter220.OutputFunctionType.Channel2MinusChannel1:
                    ModuleUser.PC_P0505.Value = 6;
                    break;
                default:
                    // An unknown output function is reported as an internal error, and P0505 falls
                    // back to 0 so that the rest of the translation still runs. The
                    // AutoProductionCalibration flag chooses between a blocking dialog and a
                    // StationErrString message. Most error branches in this method use the same
                    // split.
                    if (Module220Global.AutoProductionCalibration == false)
                    {
                        MessageBox.Show("Intenal error Output function is not defined in PCParametersToTransmitter");
                    }
                    else
                    {
                        Module220Global.StationErrString =
                            "Intenal error Output function is not defined in PCParametersToTransmitter";
                    }
                    ModuleUser.PC_P0505.Value = 0;
                    break;
            }
            AnswerText.Text = ModuleUser.PC_P0505.StringValue;

            // UnitCode
            Answer = GetParameter("P0506");
            // SystemUnit is first matched exactly: "°C" gives 32, "K" gives 35 and "°F" gives 33.
            // Otherwise, text containing an upper-case "C" gives 32 and text containing "F" gives
            // 33. Everything else falls back to 32, for example "Kelvin", because only the exact
            // string "K" reaches 35.
            string SystemUnit = ModuleC220Globals.UserConfigurationReadWrite.SystemUnit;
            switch (SystemUnit)
            {
                case "°C":
                    ModuleUser.PC_P0506.Value = 32;
                    break;
                case "K":
                    ModuleUser.PC_P0506.Value = 35;
                    break;
                case "°F":
                    ModuleUser.PC_P0506.Value = 33;
                    break;
                default:
                    // The Contains tests are case-sensitive, so "degC" maps to 32 but "degc" falls
                    // through to the final default, which is also 32.
                    if (ModuleC220Globals.UserConfigurationReadWrite.SystemUnit.Contains("C"))
                     {
                      ModuleUser.PC_P0506.Value = 32;
                    }
                    else if (ModuleC220Globals.UserConfigurationReadWrite.SystemUnit.Contains("F"))
                    {
                        ModuleUser.PC_P0506.Value = 33;
                    }
                    else
                    {
                        ModuleUser.PC_P0506.Value = 32;
                    }
                    break;
            }

            AnswerText.Text = ModuleUser.PC_P0506.StringValue;

            //OutputIsInverted
            Answer = GetParameter("P0507");
            // OutputIsInverted false gives P0507 = 0, true gives 1.
            if (ModuleC220Globals.UserConfigurationReadWrite.OutputIsInverted == false) { ModuleUser.PC_P0507.Value = 0; } else { ModuleUser.PC_P0507.Value = 1; }
            AnswerText.Text = ModuleUser.PC_P0507.StringValue;

            // SaturationLowermicroA
            Answer = GetParameter("P0517");
            // The saturation limits are copied unchanged. P0517 receives the lower limit and P0516
            // the upper limit.
            ModuleUser.PC_P0517.Value = ModuleC220Globals.UserConfigurationReadWrite.SaturationLowermicroA;
            AnswerText.Text = ModuleUser.PC_P0517.StringValue;

            // SaturationUppermicroA
            Answer = GetParameter("P0516");
            ModuleUser.PC_P0516.Value = ModuleC220Globals.UserConfigurationReadWrite.SaturationUppermicroA;
            AnswerText.Text = ModuleUser.PC_P0516.StringValue;

            // OutputUpperLowerA
            Answer = GetParameter("P0508");
            // P0508 takes the upper output value and P0509 the lower, both copied without
            // conversion.
            ModuleUser.PC_P0508.Value = ModuleC220Globals.UserConfigurationReadWrite.OutputUppermicroA;
            AnswerText.Text = ModuleUser.PC_P0508.StringValue;

            Answer = GetParameter("P0509");
            ModuleUser.PC_P0509.Value = ModuleC220Globals.UserConfigurationReadWrite.OutputLowermicroA;
            AnswerText.Text = ModuleUser.PC_P0509.StringValue;

            // RangeUpperAndLower
            Answer = GetParameter("P0510");
            // P0510 keeps only the low 32 bits of RangeUpperCK, so a negative range is stored in
            // its unsigned two's-complement form. For example, -1 & 4294967295 gives 4294967295,
            // while positive values below that mask are unchanged.
            ModuleUser.PC_P0510.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK & 4294967295L;
            AnswerText.Text = ModuleUser.PC_P0510.StringValue;

            Answer = GetParameter("P0511");
            // P0511 reaches the same unsigned 32-bit form by arithmetic. A lower range of -100
            // becomes 4294967295 - 100 + 1 = 4294967196, while zero and positive values pass
            // through. For a custom linearised sensor, both P0510 and P0511 are overwritten later
            // from P1103 and P1104.
            if (ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK < 0) { ModuleUser.PC_P0511.Value = 4294967295L + ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK + 1L; }
            else { ModuleUser.PC_P0511.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK; }
            AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            Answer = GetParameter("P0512");
            // P0512, P0513 and the correction parameters P1103, P1104, P2103 and P2104 start at 0
            // here. These zeros stay unless a custom-sensor branch below replaces them with the
            // sensor's range.
            ModuleUser.PC_P0512.Value = 0;
            AnswerText.Text = ModuleUser.PC_P0512.StringValue;

            Answer = GetParameter("P0513");
            ModuleUser.PC_P0513.Value = 0;
            AnswerText.Text = ModuleUser.PC_P0513.StringValue;

            // CorrectionUpperAndLower
            Answer = GetParameter("P1103");
            ModuleUser.PC_P1103.Value = 0;
            AnswerText.Text = ModuleUser.PC_P1103.StringValue;

            Answer = GetParameter("P1104");
            ModuleUser.PC_P1104.Value = 0;
            AnswerText.Text = ModuleUser.PC_P1104.StringValue;

            Answer = GetParameter("P2103");
            ModuleUser.PC_P2103.Value = 0;
            AnswerText.Text = ModuleUser.PC_P2103.StringValue;

            Answer = GetParameter("P2104");
            ModuleUser.PC_P2104.Value = 0;
            AnswerText.Text = ModuleUser.PC_P2104.StringValue;


            // LowPassFilter
            if (ModuleC220Globals.UserConfigurationReadWrite.EnableLowPassFilter == true)
            {
                // With the filter enabled, P0518 carries the configured level; a disabled filter
                // writes 0 instead. An enabled filter whose level is 0 therefore produces the same
                // P0518 as a disabled one.
                Answer = GetParameter("P0518");
                ModuleUser.PC_P0518.Value = ModuleC220Globals.UserConfigurationReadWrite.LowPassFilterLevel;
                AnswerText.Text = ModuleUser.PC_P0518.StringValue;
            }
            else
            {
                Answer = GetParameter("P0518");
                ModuleUser.PC_P0518.Value = 0;
                AnswerText.Text = ModuleUser.PC_P0518.StringValue;
            }

            // SensorBreak

            if (!ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable) //DISABLED
            {
                // Disabled sensor-break handling writes 0 to P0520.
                Answer = GetParameter("P0520");
                ModuleUser.PC_P0520.Value = 0;
                AnswerText.Text = ModuleUser.PC_P0520.StringValue;
            }
            else // ENABLED
            {
                Answer = GetParameter("P0520");
                // Enabled handling maps the indication: DownScale gives 3550, UpScale gives 22000,
                // and OtherValue gives the configured SensorBreakOthermicroA. An indication
                // matching none of the three leaves P0520 at whatever it held before this call.
                // Short circuit, low isolation and drift repeat this same three-way mapping.
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == (int)Transmitter220.ErrorIndication.DownScale) { ModuleUser.PC_P0520.Value = 3550; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == Transmitter220.ErrorIndication.UpScale) { ModuleUser.PC_P0520.Value = 22000; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication == Transmitter220.ErrorIndication.OtherValue) { ModuleUser.PC_P0520.Value = ModuleC220Globals.UserConfigurationReadWrite.SensorBreakOthermicroA; }
                AnswerText.Text = ModuleUser.PC_P0520.StringValue;
            }

            // SensorShortCircuit
            if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable == false)
            {
                // Disabling short-circuit detection clears P0521 and both channels' limit pairs,
                // P1006/P1007 and P2006/P2007, to 0.
                Answer = GetParameter("P0521");
                ModuleUser.PC_P0521.Value = 0;
                AnswerText.Text = ModuleUser.PC_P0521.StringValue;

                Answer = GetParameter("P1006");
                ModuleUser.PC_P1006.Value = 0;
                AnswerText.Text = ModuleUser.PC_P1006.StringValue;

                Answer = GetParameter("P1007");
                ModuleUser.PC_P1007.Value = 0;
                AnswerText.Text = ModuleUser.PC_P1007.StringValue;

                Answer = GetParameter("P2006");
                ModuleUser.PC_P2006.Value = 0;
                AnswerText.Text = ModuleUser.PC_P2006.StringValue;

                Answer = GetParameter("P2007");
                ModuleUser.PC_P2007.Value = 0;
                AnswerText.Text = ModuleUser.PC_P2007.StringValue;
            }
            else
            {
                Answer = GetParameter("P0521");
                // The indication mapping is the same as for sensor break. The Other value comes
                // from SensorShortCircuitOthermicroA, and an unmatched indication leaves P0521
                // unchanged.
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == (int)Transmitter220.ErrorIndication.DownScale) { ModuleUser.PC_P0521.Value = 3550; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == Transmitter220.ErrorIndication.UpScale) { ModuleUser.PC_P0521.Value = 22000; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication == Transmitter220.ErrorIndication.OtherValue) { ModuleUser.PC_P0521.Value = ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuitOthermicroA; }
                AnswerText.Text = ModuleUser.PC_P0521.StringValue;

                // NOTE Max / Min range
                Answer = GetParameter("P1006");
                // The limits depend only on the transmitter Name. "R520" gets 10000 for P1006 and
                // P2006 and 50000 for P1007 and P2007. "C520" and every other name get 5000 and
                // 25000. Both channels receive the same pair whatever sensors are fitted, because
                // all four switches test the same Name.
                switch(ModuleC220Globals.UserConfigurationReadWrite.Name)
                {
                    case "R520":
                        ModuleUser.PC_P1006.Value = 10000; // NOTE 10 Ohm unit of mOhm
                        break;

                    case "C520":
                        ModuleUser.PC_P1006.Value = 5000;
                        break;

                    default:
                        ModuleUser.PC_P1006.Value = 5000;
                        break;
                }

                AnswerText.Text = ModuleUser.PC_P1006.StringValue;

                Answer = GetParameter("P2006");
                switch (ModuleC220Globals.UserConfigurationReadWrite.Name)
                {
                    case "R520":
                        ModuleUser.PC_P2006.Value = 10000;
                        break;

                    case "C520":
                        ModuleUser.PC_P2006.Value = 5000;
                        break;

                    default:
                        ModuleUser.PC_P2006.Value = 5000;
                        break;
                }
                AnswerText.Text = ModuleUser.PC_P2006.StringValue;

                Answer = GetParameter("P1007");
                switch (ModuleC220Globals.UserConfigurationReadWrite.Name)
                {
                    case "R520":
                        ModuleUser.PC_P1007.Value = 50000;
                        break;

                    case "C520":
                        ModuleUser.PC_P1007.Value = 25000;
                        break;

                    default:
                        ModuleUser.PC_P1007.Value = 25000;
                        break;
                }
                AnswerText.Text = ModuleUser.PC_P1007.StringValue;

                Answer = GetParameter("P2007");
                switch (ModuleC220Globals.UserConfigurationReadWrite.Name)
                {
                    case "R520":
                        ModuleUser.PC_P2007.Value = 50000;
                        break;

                    case "C520":
                        ModuleUser.PC_P2007.Value = 25000;
                        break;
                    default:
                        ModuleUser.PC_P2007.Value = 25000;
                        break;
                }
                AnswerText.Text = ModuleUser.PC_P2007.StringValue;
            }

            // SensorLowIsolation
            if (!ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable)
            {
                // Disabled low-isolation detection clears P0522 and also the isolation limit
                // P0306.
                Answer = GetParameter("P0522");
                ModuleUser.PC_P0522.Value = 0;
                AnswerText.Text = ModuleUser.PC_P0522.StringValue;

                Answer = GetParameter("P0306");
                ModuleUser.PC_P0306.Value = 0;
                AnswerText.Text = ModuleUser.PC_P0306.StringValue;
            }
            else
            {
                Answer = GetParameter("P0522");
                // When enabled, P0522 follows the shared indication mapping. P0306 then takes
                // IsolationLimit unchanged, so the limit is only sent while detection is on.
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == (int)Transmitter220.ErrorIndication.DownScale) { ModuleUser.PC_P0522.Value = 3550; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == Transmitter220.ErrorIndication.UpScale) { ModuleUser.PC_P0522.Value = 22000; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication == Transmitter220.ErrorIndication.OtherValue) { ModuleUser.PC_P0522.Value = ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolationOthermicroA; }
                AnswerText.Text = ModuleUser.PC_P0522.StringValue;


                Answer = GetParameter("P0306");
                ModuleUser.PC_P0306.Value = ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit;
                AnswerText.Text = ModuleUser.PC_P0306.StringValue;
            }


            // SystemError
            Answer = GetParameter("P0523");
            if (!ModuleC220Globals.UserConfigurationReadWrite.SystemError.Enable) //DISABLED
            {
                // Unlike the other error blocks, a disabled system error does not write 0: P0523
                // gets 3550, the same value as DownScale.
                ModuleUser.PC_P0523.Value = 3550;
            }

            else // ENABLED
            {
                Answer = GetParameter("P0523");
                // When system-error reporting is enabled, UpScale gives 22000 and every other
                // indication gives 3550, including OtherValue. This block therefore never uses a
                // configured Other value.
                switch (ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication)
                {
                    case Transmitter220.ErrorIndication.DownScale:
                        ModuleUser.PC_P0523.Value = 3550;
                        break;
                    case Transmitter220.ErrorIndication.UpScale:
                        ModuleUser.PC_P0523.Value = 22000;
                        break;
                    default:
                        ModuleUser.PC_P0523.Value = 3550; // Default
                        break;
                } 
            }
            AnswerText.Text = ModuleUser.PC_P0523.StringValue;
            
            // SENSOR DRIFT
            if (!ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Enable) //DISABLED
            {
                // Disabled drift detection writes the fixed value 28315 to P0524 and 0 to P0525,
                // rather than 0 to both.
                Answer = GetParameter("P0524");
                ModuleUser.PC_P0524.Value = 28315;
                AnswerText.Text = ModuleUser.PC_P0524.StringValue;

                Answer = GetParameter("P0525");
                ModuleUser.PC_P0525.Value = 0; // DISABLED
                AnswerText.Text = ModuleUser.PC_P0525.StringValue;
            }

            else // ENABLED
            {
                Answer = GetParameter("P0524");
                // When drift detection is enabled, MaxDriftCK goes to P0524 unchanged and P0525
                // follows the shared indication mapping. An unmatched indication leaves P0525 as
                // it was.
                ModuleUser.PC_P0524.Value = ModuleC220Globals.UserConfigurationReadWrite.MaxDriftCK;
                AnswerText.Text = ModuleUser.PC_P0524.StringValue;

                Answer = GetParameter("P0525");
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == (int)Transmitter220.ErrorIndication.DownScale) { ModuleUser.PC_P0525.Value = 3550; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == Transmitter220.ErrorIndication.UpScale) { ModuleUser.PC_P0525.Value = 22000; }
                else if (ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication == Transmitter220.ErrorIndication.OtherValue) { ModuleUser.PC_P0525.Value = ModuleC220Globals.UserConfigurationReadWrite.SensorDriftOthermicroA; }
                AnswerText.Text = ModuleUser.PC_P0525.StringValue;

            }

            // BACKUP SENSOR SWITCHOVER
            if (!ModuleC220Globals.UserConfigurationReadWrite.EnableBackupSwitchover) //DISABLED or not avaivable SIL2
            {
                Answer = GetParameter("P0526");
                // Backup switchover is a plain flag: enabled gives 1, anything else gives 0.
                ModuleUser.PC_P0526.Value = 0; // DISABLED
                AnswerText.Text = ModuleUser.PC_P0526.StringValue;
            }

            else // ENABLED 
            {
                Answer = GetParameter("P0526");
                ModuleUser.PC_P0526.Value = 1;
                AnswerText.Text = ModuleUser.PC_P0526.StringValue;
            }

            Answer = GetParameter("P0527");
            // P0527 repeats the SIL test used for P0307: SIL gives 0, otherwise 1.
            if (ModuleC220Globals.UserConfigurationReadWrite.SIL) ModuleUser.PC_P0527.Value = 0; else ModuleUser.PC_P0527.Value = 1;
            AnswerText.Text = ModuleUser.PC_P0527.StringValue;

            // P8111 is decided a second time, now from P0527. P0527 and P0307 come from the same
            // SIL flag, and a first-pass result of 0 or 2 leads to the same result again. The
            // value therefore matches the first pass and is the one left in P8111.
            Answer = GetParameter("P8111");

            if ((byte)ModuleUser.PC_P0527.Value == 0) // The transmitter IS in SIL mode 
            {
                ModuleUser.PC_P8111.Value = 0; //SIL Mode
            }
            else if (Convert.ToInt32(ModuleUser.PC_P8111.Value) != 1) // if P8111 is not loop, ONLY ONE alternative, then this must be Sim_1 mode
            {
                ModuleUser.PC_P8111.Value = 2;// Simulation mode 1
            }
            // Else nothing will happen
            AnswerText.Text = ModuleUser.PC_P8111.StringValue;

            // Register P08116 FXD CUR MODE
            Answer = GetParameter("P8116");
            // FixedCurrentMood true gives P8116 = 1, false gives 0.
            if (ModuleC220Globals.UserConfigurationReadWrite.FixedCurrentMood) ModuleUser.PC_P8116.Value = 1;
            else ModuleUser.PC_P8116.Value = 0;
            AnswerText.Text = ModuleUser.PC_P8116.StringValue;

            // FIXED CURRENT VALUE
            Answer = GetParameter("P1008");
            // P1008 starts at 100000. A custom linearised channel 1 later replaces it with 0, and
            // a PtX sensor with its RZero. Every other case keeps 100000.
            ModuleUser.PC_P1008.Value = 100000;
            AnswerText.Text = ModuleUser.PC_P1008.StringValue;

            // +++++  CHANNEL 1 +++++

            CustomerLinTabel_1 = false;
            // Both table flags and both table checksums are reset once here, before either channel
            // is processed. CustomerLinTabel_1 and CustomerLinTabel_2 become true only if the
            // matching custom table has at least one data point.
            CustomerLinTabel_2 = false;
            Tabel_1_Checksum = 0;
            Tabel_2_Checksum = 0;

            // A missing channel 1 skips all sensor setup. The else branch at the end of this block
            // then just clears P1002 and writes the linearisation bit through Answer.
            if (ModuleC220Globals.UserConfigurationReadWrite.Channel1 != null)
            {

                // Channel1.ChannelMode (Single et all.)
                Answer = GetParameter("P1002");
                // P1002 and P1902 both start from 0 before the sensor helpers below update the
                // parameter that Answer currently refers to.
                ModuleUser.PC_P1002.Value = 0;
                ModuleUser.PC_P1902.Value = 0;

                // TableOwn
                FormParameter.Default.ComboBoxTabel1Answer.Items.Clear();
                FormParameter.Default.ComboBoxTabel1Answer.Items.Add("TableParameters in answer");
                // The combo box is reset to one fixed entry and selected. This method does not
                // read it back.
                FormParameter.Default.ComboBoxTabel1Answer.Text = "TableParameters in answer";

                // Channel1.Sensor
                if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name == "Custom Sensor")
                {
                    CustomSensor TableSensor1 = new CustomSensor();
                    // The cast relies on a Channel1 named "Custom Sensor" being a CustomSensor. A
                    // different type carrying that name makes the cast throw InvalidCastException.
                    TableSensor1 = (CustomSensor)ModuleC220Globals.UserConfigurationReadWrite.Channel1;

                    if (TableSensor1.IsLinear == false)
                    {
                        // NOTE We use custom linearized sensor
                        Answer = GetParameter("P1902");
                        // From here on Answer refers to P1902. The linearisation bit, connection
                        // type, gain and sensor type chosen below are therefore written into
                        // P1902, and P1002 receives a copy afterwards.
                        SetUserLinBit_32(true, (PM_Int32)Answer);

                        // Temperature inputs use the ULIN sensor types: T/C ULIN for voltage
                        // output and RTD ULIN for resistance output. Other inputs use plain
                        // Voltage or Resistance, and current output is handled the same either
                        // way.
                        if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == (int)InputType.Temperature)
                        {
                            switch (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output)
                            {
                                case OutputType.Voltage:
                                    SetConnectionType_32("EMF", (PM_Int32)Answer);
                                    // Sensor output above 100 mV uses G1, otherwise G12
                                    if (TableSensor1.MaxOutput > new PhysicalQuantity(100m, "mV"))
                                    {
                                        SetGain_32("G1", (PM_Int32)Answer);
                                    }
                                    else
                                    {
                                        SetGain_32("G12", (PM_Int32)Answer);
                                    }
                                   
                                    SetSensorType_32("T/C ULIN", (PM_Int32)Answer);
                                    break;
                                case OutputType.Resistance:
                                    // A wire count other than 2, 3 or 4 matches no case and leaves
                                    // the connection type unset. Gain and sensor type are still
                                    // written.
                                    switch (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires)
                                    {
                                        case 2:
                                            SetConnectionType_32("Two Wire", (PM_Int32)Answer);
                                            break;
                                        case 3:
                                            SetConnectionType_32("Three Wire", (PM_Int32)Answer);
                                            break;
                                        case 4:
                                            SetConnectionType_32("Four Wire", (PM_Int32)Answer);
                                            break;
                                    }

                                    SetGain_32("G1", (PM_Int32)Answer);
                                    SetSensorType_32("RTD ULIN", (PM_Int32)Answer);
                                    break;

                                case OutputType.Current:
                                    SetSensorType_32("Current", (PM_Int32)Answer);
                                    break;

                                default:
                                    // An unknown output type only produces the error report. No
                                    // connection type, gain or sensor type is written, so P1902
                                    // carries just the linearisation bit.
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Internale error Output type in channel 1 is not defined in Custom Sensor");
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString =
                                            "Internale error Output type in channel 1 is not defined in Custom Sensor";
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // This branch has the same structure as the temperature branch above,
                            // except that the sensor type names lack the ULIN suffix.
                            switch (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Output)
                            {
                                case OutputType.Voltage:
                                    SetConnectionType_32("EMF", (PM_Int32)Answer);
                                    // Sensor output above 100 mV uses G1, otherwise G12
                                    if (TableSensor1.MaxOutput > new PhysicalQuantity(100m, "mV"))
                                    {
                                        SetGain_32("G1", (PM_Int32)Answer);
                                    }
                                    else
                                    {
                                        SetGain_32("G12", (PM_Int32)Answer);
                                    }
                                    SetSensorType_32("Voltage", (PM_Int32)Answer);
                                    break;
                                case OutputType.Resistance:
                                    switch (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires)
                                    {
                                        case 2:
                                            SetConnectionType_32("Two Wire", (PM_Int32)Answer);
                                            break;
                                        case 3:
                                            SetConnectionType_32("Three Wire", (PM_Int32)Answer);
                                            break;
                                        case 4:
                                            SetConnectionType_32("Four Wire", (PM_Int32)Answer);
                                            break;
                                    }

                                    SetGain_32("G1", (PM_Int32)Answer);
                                    SetSensorType_32("Resistance", (PM_Int32)Answer);
                                    break;
                                case OutputType.Current:
                                    SetSensorType_32("Current", (PM_Int32)Answer);
                                    break;

                                default:
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Internale error Output type in channel 1 is not defined in Custom Sensor");
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString =
                                            "Internale error Output type in channel 1 is not defined in Custom Sensor";
                                    }
                                    break;
                            }
                        }
                        AnswerText.Text = ModuleUser.PC_P1902.StringValue;


                        // Copies the finished P1902 word into P1002, so both parameters carry the
                        // same sensor configuration. This copy happens only on the custom
                        // linearised path.
                        ModuleUser.PC_P1002.Value = ModuleUser.PC_P1902.Value;
                        Answer = GetParameter("P1002");
                        AnswerText.Text = ModuleUser.PC_P1002.StringValue;


                        // LinTabel Data
                        long i = 0;

                        // Count of custum linearized points and its list

                        i = 0;
                        // LinTabelArray_1, its checksum and the grid rows are rebuilt from scratch
                        // on every call. DoEvents lets the cleared grid repaint before the new
                        // rows are added.
                        LinTabelArray_1.Clear();
                        Tabel_1_Checksum = 0;
                        DataGridViewRowCollection rows = FormParameter.Default.DataGridViewParameters_1.Rows;
                        rows.Clear();
                        Application.DoEvents();

                        // Set headertest for columns

                        FormParameter.Default.DataGridViewParameters_1.Columns[0].HeaderText = "Sensor In Ch.1";
                        // Header texts are rewritten on every call. Columns 0 to 4 of the grid
                        // must already exist, or the indexer throws.
                        FormParameter.Default.DataGridViewParameters_1.Columns[1].HeaderText = "Sensor Out Ch.1";
                        FormParameter.Default.DataGridViewParameters_1.Columns[2].HeaderText = "Gain Ch.1";
                        FormParameter.Default.DataGridViewParameters_1.Columns[3].HeaderText = "Slope";
                        FormParameter.Default.DataGridViewParameters_1.Columns[4].HeaderText = "Point ChkSum";

                        int j = 4;
                        string SendCommand = "";
                        // Each data point is a decimal array. Index 1, truncated to int, goes to
                        // column 0 (Sensor In); index 0 goes to column 1 (Sensor Out); index 2
                        // goes to Gain and index 3 to Slope.
                        foreach (decimal[] ds in TableSensor1.DataPoints)
                        {
                            DataGridViewRow Row = new DataGridViewRow();
                            DataGridViewTextBoxCell S = new DataGridViewTextBoxCell();

                            int R = 0;
                            // The (int) cast from decimal truncates toward zero, so 12.7 becomes
                            // 12 and -12.7 becomes -12. The same truncation applies to the values
                            // stored in LinTabelArray_1.
                            R = (int)ds[1];

                            S.Value = R;
                            Row.Cells.Add(S);

                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[0];
                            Row.Cells.Add(S);

                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[2];
                            Row.Cells.Add(S);

                            // Add when using transmitter with gain, with slope will easier when using
                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[3];
                            Row.Cells.Add(S);

                            // Point parameter names start at P1904: j begins at 4 and replaces the
                            // trailing digits of "P1900". So j=4 gives "P1904" and j=12 gives
                            // "P19" + "12" = "P1912". P1900 to P1903 are set separately below.
                            string sTemp = ("P1900").Substring(0, 5 - (j).ToString().Length) + (j).ToString();
                            // The point's gain is cast to ushort, and an explicit
                            // decimal-to-ushort conversion throws OverflowException outside 0 to
                            // 65535. Both coordinates are truncated to int.
                            LinTabelArray_1.Add(new OneTabelPoint(sTemp, (int)ds[0], (int)ds[1], (ushort)ds[2]));
                            UpdateTabel_Point(sTemp, (int)ds[0], (int)ds[1], (ushort)ds[2]);

                            S = new DataGridViewTextBoxCell();
                            // j - 4 is the index of the point just added, so this cell shows that
                            // point's own checksum.
                            S.Value = LinTabelArray_1[j - 4].PointCheckSumString;
                            Row.Cells.Add(S);

                            // Tabel_1_Checksum accumulates the point checksums in table order, and
                            // that sum becomes part of P1900 further down.
                            Tabel_1_Checksum = Tabel_1_Checksum + LinTabelArray_1[j - 4].PointCheckSum;
                            j++;
                            rows.Add(Row);

                            // The flag turns true on the first point. An empty DataPoints list
                            // therefore leaves CustomerLinTabel_1 false and the grid empty.
                            CustomerLinTabel_1 = true;
                        }
                        Application.DoEvents();

                        // Add a checksum for the entire tabel
                        string S1 = null;
                        // The label shows the table checksum in hexadecimal, behind zero padding.
                        // The padding length is taken from Strings.Len of the checksum value.
                        S1 = Conversion.Hex(Tabel_1_Checksum);
                        S1 = "Checksum in tabel 1 = " + "00000000".Substring(0, 8 - Strings.Len(Tabel_1_Checksum)) + S1;

                        FormParameter.Default.LabelChkSum_1.Text = "";
                        FormParameter.Default.LabelChkSum_1.Text = S1;

                        // Set up tabel identification code
                        Answer = GetParameter("P1901");
                        // P1901 is the point count plus 4, which is one past the last point's
                        // suffix. For example, six points occupy P1904 to P1909 and give P1901 =
                        // 10.
                        ModuleUser.PC_P1901.Value = LinTabelArray_1.Count + 4; // LinTabelArray.Count + 4
                        AnswerText.Text = ModuleUser.PC_P1901.StringValue;

                        Answer = GetParameter("P1902");
                        // P1902 is only fetched and echoed here. It already holds the sensor word
                        // built through Answer above.
                        AnswerText.Text = ModuleUser.PC_P1902.StringValue;

                        Answer = GetParameter("P1903");
                        // P1903 takes the Slope column of the second grid row (row index 1), so
                        // the table needs at least two points or the grid indexer throws.
                        // Convert.ToUInt32 rounds the decimal slope to the nearest integer, ties
                        // to even, and throws OverflowException for slopes below -0.5.
                        ModuleUser.PC_P1903.Value = Convert.ToUInt32(FormParameter.Default.DataGridViewParameters_1[3, 1].Value);
                        AnswerText.Text = ModuleUser.PC_P1903.StringValue;

                        // Added for tabel generation
                        Answer = GetParameter("P1900");
                        // The overall table checksum P1900 is the sum of the checksums of P1901,
                        // P1902 and P1903 plus Tabel_1_Checksum. It must therefore be computed
                        // after all three parameters hold their final values.
                        ModuleUser.PC_P1900.Value = ModuleUser.PC_P1901.Checksum + ModuleUser.PC_P1902.Checksum + ModuleUser.PC_P1903.Checksum + Tabel_1_Checksum;
                        AnswerText.Text = ModuleUser.PC_P1900.StringValue;

                        FormParameter.Default.LabelPcCheckSun_1.Text = "PcCheckSum = " + ModuleUser.PC_P1900.StringValue;

                        // TabelCommand_1 is rebuilt in send order: P1901, P1902, P1903, then one
                        // frame per point in table order.
                        TabelCommand_1.Clear();

                        SendCommand = "";
                        UInt32 SendCheck = 0;

                        // Each frame is STX, "2", COMMAND_SEP, "15", DATA_FIELD_SEP, the parameter
                        // name, a space, the value and ETX. The checksum is computed over
                        // everything up to and including ETX and only then appended as hex text,
                        // so it never covers itself.
                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        SendCommand = SendCommand + "P1901 " + ModuleUser.PC_P1901.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);

                        TabelCommand_1.Add(SendCommand);


                        // Setype


                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        // The P1902 frame uses the same framing, so its value text matches the
                        // word copied into P1002.
                        SendCommand = SendCommand + "P1902 " + ModuleUser.PC_P1902.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);

                        TabelCommand_1.Add(SendCommand);


                        // Point CheckSum                  
                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        SendCommand = SendCommand + "P1903 " + ModuleUser.PC_P1903.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);

                        TabelCommand_1.Add(SendCommand);

                        // Set up rest of Tabel
                        i = 0;
                        // i runs from 0 to Count - 1, so one frame is built per stored point. An
                        // empty table yields only the three header frames.
                        for (; i <= LinTabelArray_1.Count - 1; i++)
                        {

                            SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                            // Point frames carry three comma-separated fields after the name and a
                            // space: raw value, adjusted value and gain, each taken from the
                            // string forms kept by OneTabelPoint.
                            SendCommand = SendCommand + LinTabelArray_1[(int)i].List_Name + " ";
                            SendCommand = SendCommand + LinTabelArray_1[(int)i].MW_Raw_string + "," ;
                            SendCommand = SendCommand + LinTabelArray_1[(int)i].MW_Adjust_string + ",";
                            SendCommand = SendCommand + LinTabelArray_1[(int)i].Gain_string + Strings.Chr(ETX).ToString();
                            SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                            SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);

                            TabelCommand_1.Add(SendCommand);

                        }

                        // Setype für channel 1
                        Answer = GetParameter("P1102");

                        // The P1102 unit depends on the input type. For Other, it is the low byte
                        // of the sensor's MeasurementUnit Id: an Id of 0x0124 gives 0x24 = 36.
                        switch (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input)
                        {
                            case InputType.Other:
                                {
                                    object NewUnit = TableSensor1.MeasurementUnit;
                                    Unit Newunit = (Unit)NewUnit;

                                    ModuleUser.PC_P1102.Value = Newunit.Id & 255;
                                    uint Value1_2 = 0;

                                    AnswerText.Text = ModuleUser.PC_P1102.StringValue;
                                    
                                    // In the default unchecked context, the (uint) cast
                                    // reinterprets a negative range as its 32-bit two's-complement
                                    // value, the same result the P0511 arithmetic gives (-100
                                    // becomes 4294967196). P1104 takes the lower range and P1103
                                    // the upper.
                                    Value1_2 = (uint)ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK;
                                    Answer = GetParameter("P1104");

                                    ModuleUser.PC_P1104.Value = Value1_2;
                                    AnswerText.Text = ModuleUser.PC_P1104.StringValue;

                                    Answer = GetParameter("P1103");

                                    Value1_2 = (uint)ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK;
                                    ModuleUser.PC_P1103.Value = Value1_2;
                                    AnswerText.Text = ModuleUser.PC_P1103.StringValue;
                                    break;
                                }
                            case InputType.Temperature:
                                // The display unit setting is reduced to one letter. Text
                                // containing "C" becomes "C", and text containing "F" becomes "F";
                                // the F test runs last, so it wins if both letters appear.
                                object temperatureUnit = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                                string T_sting_1 = temperatureUnit.ToString();
                                if (T_sting_1.Contains("C"))
                                {
                                    temperatureUnit = "C";
                                }
                                if (T_sting_1.Contains("F"))
                                {
                                    temperatureUnit = "F";
                                }

                                // K gives 35, C gives 32, F gives 33 and R gives 3. Any other
                                // string leaves P1102 unchanged: "°C" maps to 32, but "Kelvin"
                                // matches nothing.
                                if ((string)temperatureUnit == "K")
                                { ModuleUser.PC_P1102.Value = 35; }
                                else if ((string)temperatureUnit == "C")
                                { ModuleUser.PC_P1102.Value = 32; }
                                else if ((string)temperatureUnit == "F")
                                { ModuleUser.PC_P1102.Value = 33; }
                                else if ((string)temperatureUnit == "R")
                                { ModuleUser.PC_P1102.Value = 3; } // rankine not exist
                                AnswerText.Text = ModuleUser.PC_P1102.StringValue;

                                Answer = GetParameter("P1104");
                                // Temperature ranges are copied as they are, without the unsigned
                                // conversion used in the Other case.
                                ModuleUser.PC_P1104.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK;
                                AnswerText.Text = ModuleUser.PC_P1104.StringValue;

                                Answer = GetParameter("P1103");
                                ModuleUser.PC_P1103.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK;
                                AnswerText.Text = ModuleUser.PC_P1103.StringValue;
                                break;

                            default:
                                if (Module220Global.AutoProductionCalibration == false)
                                {
                                    MessageBox.Show("Internal Error in PCParametersToTransmitter Case TempUnit");
                                }
                                else
                                {
                                    Module220Global.StationErrString =
                                        "Internal Error in PCParametersToTransmitter Case TempUnit";
                                }
                                break;
                        }

                        Answer = GetParameter("P0510");
                        // A custom channel 1 defines the output range. P0510 and P0511 are
                        // overwritten with P1103 and P1104, and P0512 and P0513 then copy them,
                        // replacing the values and zeros set in the current-settings section.
                        ModuleUser.PC_P0510.Value = ModuleUser.PC_P1103.Value;
                        AnswerText.Text = ModuleUser.PC_P0510.StringValue;

                        Answer = GetParameter("P0511");
                        ModuleUser.PC_P0511.Value = ModuleUser.PC_P1104.Value;
                        AnswerText.Text = ModuleUser.PC_P0511.StringValue;

                        Answer = GetParameter("P0512");
                        ModuleUser.PC_P0512.Value = ModuleUser.PC_P0510.Value;
                        AnswerText.Text = ModuleUser.PC_P0512.StringValue;

                        Answer = GetParameter("P0513");
                        ModuleUser.PC_P0513.Value = ModuleUser.PC_P0511.Value;
                        AnswerText.Text = ModuleUser.PC_P0513.StringValue;

                        Answer = GetParameter("P1008");
                        // With a custom table, P1008 is 0 instead of the 100000 set earlier.
                        ModuleUser.PC_P1008.Value = 0u;
                        AnswerText.Text = ModuleUser.PC_P1008.StringValue;
                    }
                    else
                    {
                        // A linear custom sensor skips the table and sensor-type setup, leaving
                        // P1002 and P1902 at 0. Unlike most other error branches, automatic
                        // production calibration leaves StationErrString untouched here.
                        if (Module220Global.AutoProductionCalibration == false)
                        {
                            MessageBox.Show("Not ready with linear Customsensor 1");
                        }
                    }
                }
                else if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name.Contains("PtX (X="))
                {
                    //Load line depand Rzero
                    PtX TablePtSensor1 = null;

                    // For a PtX sensor, Answer still refers to the P1002 parameter fetched at the
                    // top of this block. Sensor type, gain with the wire connection and a cleared
                    // linearisation bit therefore all go into P1002.
                    TablePtSensor1 = (PtX)ModuleC220Globals.UserConfigurationReadWrite.Channel1;

                    ModuleUser.PC_P1002.Value = 0u;
                    SetSensorType_32(PcNameToParameterName(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name), (PM_Int32)Answer);
                    PcNameToGain(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name, (PM_Int32)Answer,
                        PcConnectionToComboName(ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires));
                    SetUserLinBit_32(false, (PM_Int32)Answer);

                    AnswerText.Text = ModuleUser.PC_P1002.StringValue;

                    Answer = GetParameter("P1008");
                    // RZero from the PtX sensor replaces the preset 100000 in P1008.
                    ModuleUser.PC_P1008.Value = TablePtSensor1.RZero;
                    AnswerText.Text = ModuleUser.PC_P1008.StringValue;
                }
                else
                {
                    // Normal single channel measurement
                    ModuleUser.PC_P1002.Value = 0u;

                    // Every other named sensor follows the PtX path without the RZero step, so
                    // P1008 keeps 100000.
                    SetSensorType_32(PcNameToParameterName(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name), (PM_Int32)Answer);

                    PcNameToGain(ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name, (PM_Int32)Answer,
                        PcConnectionToComboName(ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires));

                    SetUserLinBit_32(false, (PM_Int32)Answer);

                    AnswerText.Text = ModuleUser.PC_P1002.StringValue;
                }

                //'' P1102 Temperature unit

                Answer = GetParameter("P1102");

                // This second unit switch runs for every channel 1 sensor. For a custom sensor it
                // repeats the Temperature mapping done above, and the name test below keeps the
                // Other case from changing it.
                switch (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input)
                {
                    case InputType.Other:
                        {
                            if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name != "Custom Sensor")
                            {
                                OtherStandard StdSensor1 = new OtherStandard();
                                StdSensor1 = (OtherStandard)ModuleC220Globals.UserConfigurationReadWrite.Channel1;

                                string U1 = null;
                                U1 = StdSensor1.Name;

                                // Standard Other sensors are classified by name, and the first
                                // matching word wins, because U1 is replaced by a single letter
                                // that the later tests cannot match. "Volt" gives 36, "Resistance"
                                // 37 and "Pot" 57, so "Voltage Pot" yields 36.
                                if (U1.Contains("Volt")) { U1 = "V"; }
                                if (U1.Contains("Resistance")) { U1 = "R"; }
                                if (U1.Contains("Pot")) { U1 = "P"; }

                                switch (U1)
                                {
                                    case "V":
                                        ModuleUser.PC_P1102.Value = 36;
                                        break;
                                    case "R":
                                        ModuleUser.PC_P1102.Value = 37;
                                        break;
                                    case "P":
                                        ModuleUser.PC_P1102.Value = 57;
                                        break;
                                    default:
                                        // An unmatched name still gets 37 and is then reported as
                                        // an internal error.
                                        ModuleUser.PC_P1102.Value = 37;
                                        if (Module220Global.AutoProductionCalibration == false)
                                        {
                                            MessageBox.Show(
                                                "Internal Error in PCParametersToTransmitter / InputType other case test / P1102");
                                        }
                                        else
                                        {
                                            Module220Global.StationErrString =
                                                "Internal Error in PCParametersToTransmitter / InputType other case test/ P1102";
                                        }
                                        break;
                                }
                                AnswerText.Text = ModuleUser.PC_P1102.StringValue;
                            }
                            AnswerText.Text = ModuleUser.PC_P1102.StringValue;
                        }
                        break;
                    case InputType.Temperature:
                        object temperatureUnit = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                        string T_sting_1 = temperatureUnit.ToString();
                        // This is the same letter reduction and code table as in the custom
                        // branch. An unmatched unit string leaves P1102 at its previous value.
                        if (T_sting_1.Contains("C"))
                        {
                            temperatureUnit = "C";
                        }
                        if (T_sting_1.Contains("F"))
                        {
                            temperatureUnit = "F";
                        }

                        if ((string)temperatureUnit == "K")
                        { ModuleUser.PC_P1102.Value = 35; }
                        else if ((string)temperatureUnit == "C")
                        { ModuleUser.PC_P1102.Value = 32; }
                        else if ((string)temperatureUnit == "F")
                        { ModuleUser.PC_P1102.Value = 33; }
                        else if ((string)temperatureUnit == "R")
                        { ModuleUser.PC_P1102.Value = 3; } // rankine not exist
                        AnswerText.Text = ModuleUser.PC_P1102.StringValue;
                        break;
                    default:
                        // An input type other than Other or Temperature gets P1102 = 1 and an
                        // internal-error report.
                        ModuleUser.PC_P1102.Value = 1;
                        if (Module220Global.AutoProductionCalibration == false)
                        {
                            MessageBox.Show("Internal Error in PCParametersToTransmitter InputType Other/Temperature/else /P1102");
                        }
                        else
                        {
                            Module220Global.StationErrString =
                               "Internal Error in PCParametersToTransmitter InputType Other/Temperature/else/P1102";
                        }
                        break;
                }
            }
            else
            {
                // With no channel 1 sensor, P1002 is cleared and the linearisation bit is written
                // through Answer, which refers to P1002 here.
                Answer = GetParameter("P1002");
                ModuleUser.PC_P1002.Value = 0u;
                SetUserLinBit_32(false, (PM_Int32)Answer);
                AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            }


            Answer = GetParameter("P2008");
            // P2008 is preset to 100000 before channel 2, mirroring P1008. Only a custom table (0)
            // or a PtX sensor (RZero) changes it.
            ModuleUser.PC_P2008.Value = 100000; // P2008 FIXED CURRENT VALUE
            AnswerText.Text = ModuleUser.PC_P2008.StringValue;

            // +++++  CHANNEL 2 +++++
            if (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null)
            {
                // Channel2.ChannelMode (Single et all.)

                Answer = GetParameter("P2002");
                // Zeroes P2002 and P2902, and P1902 as well. When channel 1 was custom, its P1902
                // has already been copied into P1002, framed into TabelCommand_1 and summed into
                // P1900 by this point.
                ModuleUser.PC_P2002.Value = 0;
                ModuleUser.PC_P1902.Value = 0;
                ModuleUser.PC_P2902.Value = 0;
                // TableOwn
                FormParameter.Default.ComboBoxTabel2Answer.Items.Clear();
                FormParameter.Default.ComboBoxTabel2Answer.Items.Add("TableParameters in answer");
                FormParameter.Default.ComboBoxTabel2Answer.Text = "TableParameters in answer";

                // Channel2.Sensor
                if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name == "Custom Sensor")
                {
                    CustomSensor TableSensor2 = new CustomSensor();
                    TableSensor2 = (CustomSensor)ModuleC220Globals.UserConfigurationReadWrite.Channel2;

                    if (TableSensor2.IsLinear == false)
                    {

                        // Channel 2 mirrors channel 1. Answer now refers to P2902, which receives
                        // the linearisation bit, connection type from ConnectionSensor2, gain and
                        // sensor type; P2002 gets a copy afterwards.
                        Answer = GetParameter("P2902");

                        SetUserLinBit_32(true, (PM_Int32)Answer);
                        if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == InputType.Temperature)
                        {
                            switch (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output)
                            {
                                case OutputType.Voltage:
                                    SetConnectionType_32("EMF", (PM_Int32)Answer);
                                    // Sensor output above 100 mV uses G1, otherwise G12
                                    if (TableSensor2.MaxOutput > new PhysicalQuantity(100m, "mV"))
                                    {
                                        SetGain_32("G1", (PM_Int32)Answer);
                                    }
                                    else
                                    {
                                        SetGain_32("G12", (PM_Int32)Answer);
                                    }
                                    SetSensorType_32("T/C ULIN", (PM_Int32)Answer);
                                    break;
                                case OutputType.Resistance:
                                    // As on channel 1, a wire count outside 2 to 4 leaves the
                                    // connection type unset while gain and sensor type are still
                                    // written.
                                    switch (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires)
                                    {
                                        case 2:
                                            SetConnectionType_32("Two Wire", (PM_Int32)Answer);
                                            break;
                                        case 3:
                                            SetConnectionType_32("Three Wire", (PM_Int32)Answer);
                                            break;
                                        case 4:
                                            SetConnectionType_32("Four Wire", (PM_Int32)Answer);
                                            break;

                                    }

                                    SetGain_32("G1", (PM_Int32)Answer);
                                    SetSensorType_32("RTD ULIN", (PM_Int32)Answer);
                                    break;

                                case OutputType.Current:
                                    SetSensorType_32("Current", (PM_Int32)Answer);
                                    break;
                                default:
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Internale error Output type in channel 2 is not defined in Custom Sensor");
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString =
                                            "Internale error Output type in channel 2 is not defined in Custom Sensor";
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Output)
                            {
                                case OutputType.Voltage:
                                    SetConnectionType_32("EMF", (PM_Int32)Answer);
                                    // Sensor output above 100 mV uses G1, otherwise G12
                                    if (TableSensor2.MaxOutput > new PhysicalQuantity(100m, "mV"))
                                    {
                                        SetGain_32("G1", (PM_Int32)Answer);
                                    }
                                    else
                                    {
                                        SetGain_32("G12", (PM_Int32)Answer);
                                    }
                                    SetSensorType_32("Voltage", (PM_Int32)Answer);
                                    break;
                                case OutputType.Resistance:
                                    switch (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires)
                                    {
                                        case 2:
                                            SetConnectionType_32("Two Wire", (PM_Int32)Answer);
                                            break;
                                        case 3:
                                            SetConnectionType_32("Three Wire", (PM_Int32)Answer);
                                            break;
                                        case 4:
                                            SetConnectionType_32("Four Wire", (PM_Int32)Answer);
                                            break;

                                    }
                                    SetGain_32("G1", (PM_Int32)Answer);
                                    SetSensorType_32("Resistance", (PM_Int32)Answer);
                                    break;
                                case OutputType.Current:
                                    SetSensorType_32("Current", (PM_Int32)Answer);
                                    break;
                                default:
                                    if (Module220Global.AutoProductionCalibration == false)
                                    {
                                        MessageBox.Show("Internale error Output type in channel 1 is not defined in Custom Sensor");
                                    }
                                    else
                                    {
                                        Module220Global.StationErrString =
                                            "Internale error Output type in channel 1 is not defined in Custom Sensor";
                                    }
                                    break;
                            }
                        }

                        AnswerText.Text = ModuleUser.PC_P2902.StringValue;


                        // Copies the finished P2902 word into P2002 before echoing it.
                        ModuleUser.PC_P2002.Value = ModuleUser.PC_P2902.Value;
                        Answer = GetParameter("P2002");

                        AnswerText.Text = ModuleUser.PC_P2002.StringValue;

                        // LinTabel Data
                        long i = 0;

                        // LinTabelArray_2 and the grid are rebuilt here. Tabel_2_Checksum relies
                        // on the single reset before channel 1, not on a reset in this block.
                        LinTabelArray_2.Clear();

                        // Count of custum linearized points and its list

                        i = 0;

                        DataGridViewRowCollection rows = FormParameter.Default.DataGridViewParameters_2.Rows;
                        rows.Clear();
                        Application.DoEvents();

                        // Set headertest for columns

                        FormParameter.Default.DataGridViewParameters_2.Columns[0].HeaderText = "Sensor In Ch.2";
                        FormParameter.Default.DataGridViewParameters_2.Columns[1].HeaderText = "Sensor Out Ch.2";
                        FormParameter.Default.DataGridViewParameters_2.Columns[2].HeaderText = "Gain Ch.2";
                        FormParameter.Default.DataGridViewParameters_2.Columns[3].HeaderText = "Slope";
                        FormParameter.Default.DataGridViewParameters_2.Columns[4].HeaderText = "Point ChkSum";

                        int j = 4;
                        string SendCommand = "";
                        // Columns, truncating casts and the ushort gain conversion are handled
                        // exactly as for channel 1.
                        foreach (decimal[] ds in TableSensor2.DataPoints)
                        {
                            DataGridViewRow Row = new DataGridViewRow();
                            DataGridViewTextBoxCell S = new DataGridViewTextBoxCell();

                            int R = 0;
                            R = (int)ds[1];

                            S.Value = R;
                            Row.Cells.Add(S);

                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[0];
                            Row.Cells.Add(S);

                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[2];
                            Row.Cells.Add(S);

                            // Add when using transmitter with gain, with slope will easier when using
                            S = new DataGridViewTextBoxCell();
                            S.Value = ds[3];
                            Row.Cells.Add(S);

                            // Point names run from P2904 upward in the same digit-replacing
                            // scheme, so j=4 gives "P2904" and j=10 gives "P2910".
                            string sTemp = "P2900".Substring(0, 5 - j.ToString().Length) + j.ToString();
                            LinTabelArray_2.Add(new OneTabelPoint(sTemp, (int)ds[0], (int)ds[1], (ushort)ds[2]));
                            UpdateTabel_Point(sTemp, (int)ds[0], (int)ds[1], (ushort)ds[2]);

                            S = new DataGridViewTextBoxCell();
                            S.Value = LinTabelArray_2[j - 4].PointCheckSumString;
                            Row.Cells.Add(S);
                            // The running sum of point checksums becomes Tabel_2_Checksum, which
                            // feeds P2900 below.
                            Tabel_2_Checksum = Tabel_2_Checksum + LinTabelArray_2[j - 4].PointCheckSum;

                            j++;
                            rows.Add(Row);
                            CustomerLinTabel_2 = true;
                        }
                        Application.DoEvents();

                        // Add a checksum for the entire tabel
                        string S1 = null;
                        S1 = Conversion.Hex(Tabel_2_Checksum);
                        S1 = "Checksum in tabel 2 = " + "00000000".Substring(0, 8 - Strings.Len(Tabel_2_Checksum)) + S1;

                        FormParameter.Default.LabelChkSum_2.Text = "";
                        FormParameter.Default.LabelChkSum_2.Text = S1;
                        // Set up tabel identification code

                        Answer = GetParameter("P2901");
                        // P2901 is the point count plus 4.
                        ModuleUser.PC_P2901.Value = LinTabelArray_2.Count + 4; // LinTabelArray.Count + 4
                        AnswerText.Text = ModuleUser.PC_P2901.StringValue;

                        Answer = GetParameter("P2902");
                        AnswerText.Text = ModuleUser.PC_P2902.StringValue;

                        Answer = GetParameter("P2903");
                        // As on channel 1, P2903 is the Slope of the second grid row, so channel 2
                        // likewise needs at least two points.
                        ModuleUser.PC_P2903.Value = Convert.ToUInt32(FormParameter.Default.DataGridViewParameters_2[3, 1].Value);
                        AnswerText.Text = ModuleUser.PC_P2903.StringValue;

                        // Added for tabel generation
                        Answer = GetParameter("P2900");
                        // P2900 sums the checksums of P2901, P2902 and P2903 with
                        // Tabel_2_Checksum, after all three are final.
                        ModuleUser.PC_P2900.Value = ModuleUser.PC_P2901.Checksum + ModuleUser.PC_P2902.Checksum + ModuleUser.PC_P2903.Checksum + Tabel_2_Checksum;
                        AnswerText.Text = ModuleUser.PC_P2900.StringValue;

                        FormParameter.Default.LabelPcCheckSun_2.Text = "PcCheckSum = " + ModuleUser.PC_P2900.StringValue;


                        // TabelCommand_2 holds frames built the same way as TabelCommand_1: P2901,
                        // P2902, P2903, then one frame per point, each with its checksum appended
                        // after ETX.
                        TabelCommand_2.Clear();

                        SendCommand = "";
                        UInt32 SendCheck = 0;

                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        SendCommand = SendCommand + "P2901 " + ModuleUser.PC_P2901.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);

                        TabelCommand_2.Add(SendCommand);


                        // Setype

                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        SendCommand = SendCommand + "P2902 " + ModuleUser.PC_P2902.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);
                        TabelCommand_2.Add(SendCommand);

                        // Point CheckSum                  
                        SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                        SendCommand = SendCommand + "P2903 " + ModuleUser.PC_P2903.StringValue + Strings.Chr(ETX).ToString();
                        SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                        SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);


                        TabelCommand_2.Add(SendCommand);

                        // Set up rest of Tabel
                        i = 0;
                        for (; i <= LinTabelArray_2.Count - 1; i++)
                        {

                            SendCommand = Strings.Chr(STX).ToString() + "2" + Strings.Chr(COMMAND_SEP).ToString() + "15" + Strings.Chr(DATA_FIELD_SEP).ToString();
                            SendCommand = SendCommand + LinTabelArray_2[(int)i].List_Name + " ";
                            SendCommand = SendCommand + LinTabelArray_2[(int)i].MW_Raw_string + ",";
                            SendCommand = SendCommand + LinTabelArray_2[(int)i].MW_Adjust_string + ",";
                            SendCommand = SendCommand + LinTabelArray_2[(int)i].Gain_string + Strings.Chr(ETX).ToString();
                            SendCheck = (uint)(ModuleMCC.ChecksumFromString(SendCommand));
                            SendCommand = SendCommand + AscIIHexString("Byte", SendCheck);
                            TabelCommand_2.Add(SendCommand);
                        }

                        // Setype för channel 2
                        Answer = GetParameter("P2102");

                        // Uses the same low-byte unit code and unsigned range conversion as
                        // channel 1, written to P2102, P2104 and P2103.
                        switch (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input)
                        {
                            case InputType.Other:
                                {
                                    object NewUnit = TableSensor2.MeasurementUnit;
                                    Unit Newunit = (Unit)NewUnit;

                                    ModuleUser.PC_P2102.Value = Newunit.Id & 255;
                                    uint Value1_2 = 0;

                                    AnswerText.Text = ModuleUser.PC_P2102.StringValue;

                                    Value1_2 = (uint)ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK;
                                    Answer = GetParameter("P2104");
                                    ModuleUser.PC_P2104.Value = Value1_2;
                                    AnswerText.Text = ModuleUser.PC_P2104.StringValue;

                                    Answer = GetParameter("P2103");

                                    Value1_2 = (uint)ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK;
                                    ModuleUser.PC_P2103.Value = Value1_2;
                                    AnswerText.Text = ModuleUser.PC_P2103.StringValue;
                                    break;
                                }
                            case InputType.Temperature:
                                // Temperature input on channel 2 uses the same display-unit
                                // reduction. Its ranges go to P2104 and P2103 unchanged.
                                object temperatureUnit = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                                string T_sting_1 = temperatureUnit.ToString();
                                if (T_sting_1.Contains("C"))
                                {
                                    temperatureUnit = "C";
                                }
                                if (T_sting_1.Contains("F"))
                                {
                                    temperatureUnit = "F";
                                }

                                if ((string)temperatureUnit == "K")
                                { ModuleUser.PC_P2102.Value = 35; }
                                else if ((string)temperatureUnit == "C")
                                { ModuleUser.PC_P2102.Value = 32; }
                                else if ((string)temperatureUnit == "F")
                                { ModuleUser.PC_P2102.Value = 33; }
                                else if ((string)temperatureUnit == "R")
                                { ModuleUser.PC_P2102.Value = 3; } // rankine not exist
                                AnswerText.Text = ModuleUser.PC_P2102.StringValue;

                                Answer = GetParameter("P2104");
                                ModuleUser.PC_P2104.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK;
                                AnswerText.Text = ModuleUser.PC_P2104.StringValue;

                                Answer = GetParameter("P2103");
                                ModuleUser.PC_P2103.Value = ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK;
                                AnswerText.Text = ModuleUser.PC_P2103.StringValue;
                                break;

                            default:
                                if (Module220Global.AutoProductionCalibration == false)
                                {
                                    MessageBox.Show("Internal Error in PCParametersToTransmitter Case TempUnit");
                                }
                                else
                                {
                                    Module220Global.StationErrString =
                                        "Internal Error in PCParametersToTransmitter Case TempUnit";
                                }
                                break;
                        }

                        // Channel 2's range replaces P0510 to P0513 only when P0505 is 1, the code
                        // given to Channel2 output. For any other output function, the earlier
                        // values stay.
                        if ((byte)ModuleUser.PC_P0505.Value == 1) // Output function is channel 2
                        {
                            Answer = GetParameter("P0510");
                            ModuleUser.PC_P0510.Value = ModuleUser.PC_P2103.Value;
                            AnswerText.Text = ModuleUser.PC_P0510.StringValue;

                            Answer = GetParameter("P0511");
                            ModuleUser.PC_P0511.Value = ModuleUser.PC_P2104.Value;
                            AnswerText.Text = ModuleUser.PC_P0511.StringValue;

                            Answer = GetParameter("P0512");
                            ModuleUser.PC_P0512.Value = ModuleUser.PC_P0510.Value;
                            AnswerText.Text = ModuleUser.PC_P0512.StringValue;

                            Answer = GetParameter("P0513");
                            ModuleUser.PC_P0513.Value = ModuleUser.PC_P0511.Value;
                            AnswerText.Text = ModuleUser.PC_P0513.StringValue;
                        }

                        Answer = GetParameter("P2008");
                        // P2008 is 0 for a custom channel 2 table.
                        ModuleUser.PC_P2008.Value = 0u;
                        AnswerText.Text = ModuleUser.PC_P2008.StringValue;
                    }
                    else
                    {
                        // A linear custom channel 2 skips table and sensor setup. In automatic
                        // runs nothing is reported.
                        if (Module220Global.AutoProductionCalibration == false)
                        {
                            MessageBox.Show("Not ready with linear Customsensor 2");
                        }
                    }
                }
                else
                {
                    // TablePtSensor2 stays null unless the PtX name test passes, and it is
                    // dereferenced only inside that branch.
                    PtX TablePtSensor2 = null;

                    if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name.Contains("PtX (X="))
                    {
                        //Load line depand Rzero
                        TablePtSensor2 = (PtX)ModuleC220Globals.UserConfigurationReadWrite.Channel2;
                        ModuleUser.PC_P2002.Value = 0u;
                        // Answer still refers to the P2002 parameter fetched at the top of the
                        // channel 2 block, so the helpers write into P2002.
                        SetSensorType_32(PcNameToParameterName(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name), (PM_Int32)Answer);
                        PcNameToGain(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name, (PM_Int32)Answer,
                            PcConnectionToComboName(ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires));
                        SetUserLinBit_32(false, (PM_Int32)Answer);

                        AnswerText.Text = ModuleUser.PC_P2002.StringValue;

                        Answer = GetParameter("P2008");
                        // RZero replaces the preset 100000 in P2008.
                        ModuleUser.PC_P2008.Value = TablePtSensor2.RZero;
                        AnswerText.Text = ModuleUser.PC_P2008.StringValue;
                    }
                    else
                    {
                        // Normal single channel measurement
                        ModuleUser.PC_P2002.Value = 0u;
                        SetSensorType_32(PcNameToParameterName(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name), (PM_Int32)Answer);
                        PcNameToGain(ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name, (PM_Int32)Answer,
                            PcConnectionToComboName(ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires));
                        SetUserLinBit_32(false, (PM_Int32)Answer);

                        AnswerText.Text = ModuleUser.PC_P1002.StringValue;
                    }

                    //'' P2102 Temperature unit
                    Answer = GetParameter("P2102");

                    // Channel 2's second unit switch sits in the non-custom branch, so a custom
                    // channel 2 gets P2102 only from the table block. Other standard sensors map
                    // by name to 36, 37 or 57, temperature uses the display-unit letter, and any
                    // other input gives 1.
                    switch (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input)
                    {
                        case InputType.Other:
                            {
                                if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name != "Custom Sensor")
                                {
                                    OtherStandard StdSensor2 = new OtherStandard();
                                    StdSensor2 = (OtherStandard)ModuleC220Globals.UserConfigurationReadWrite.Channel2;

                                    string U1 = null;
                                    U1 = StdSensor2.Name;

                                    // As on channel 1, the first matching word wins because U1
                                    // becomes a single letter.
                                    if (U1.Contains("Volt")) { U1 = "V"; }
                                    if (U1.Contains("Resistance")) { U1 = "R"; }
                                    if (U1.Contains("Pot")) { U1 = "P"; }

                                    switch (U1)
                                    {
                                        case "V":
                                            ModuleUser.PC_P2102.Value = 36;
                                            break;
                                        case "R":
                                            ModuleUser.PC_P2102.Value = 37;
                                            break;
                                        case "P":
                                            ModuleUser.PC_P2102.Value = 57;
                                            break;
                                        default:
                                            ModuleUser.PC_P2102.Value = 37;
                                            if (Module220Global.AutoProductionCalibration == false)
                                            {
                                                MessageBox.Show(
                                                    "Internal Error in PCParametersToTransmitter / InputType other case test / P2102");
                                            }
                                            else
                                            {
                                                Module220Global.StationErrString =
                                                    "Internal Error in PCParametersToTransmitter / InputType other case test/ P2102";
                                            }
                                            break;
                                    }

                                    AnswerText.Text = ModuleUser.PC_P2102.StringValue;
                                }
                            }
                            break;

                        case InputType.Temperature:
                            object temperatureUnit = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
                            string T_sting_1 = temperatureUnit.ToString();
                            if (T_sting_1.Contains("C"))
                            {
                                temperatureUnit = "C";
                            }
                            if (T_sting_1.Contains("F"))
                            {
                                temperatureUnit = "F";
                            }

                            if ((string)temperatureUnit == "K")
                            { ModuleUser.PC_P2102.Value = 35; }
                            else if ((string)temperatureUnit == "C")
                            { ModuleUser.PC_P2102.Value = 32; }
                            else if ((string)temperatureUnit == "F")
                            { ModuleUser.PC_P2102.Value = 33; }
                            else if ((string)temperatureUnit == "R")
                            { ModuleUser.PC_P2102.Value = 3; } // rankine not exist
                            AnswerText.Text = ModuleUser.PC_P2102.StringValue;

                            break;

                        default:
                            // An unsupported input type on channel 2 gets P2102 = 1 plus an
                            // internal-error report.
                            ModuleUser.PC_P2102.Value = 1;
                            if (Module220Global.AutoProductionCalibration == false)
                            {
                                MessageBox.Show(
                                    "Internal Error in PCParametersToTransmitter Case TempUnit/P2102");
                            }
                            else
                            {
                                Module220Global.StationErrString =
                                    "Internal Error in PCParametersToTransmitter Case TempUnit/P2102";
                            }
                            break;
                    }
                }
            }
            else
            {
                // With no channel 2 sensor, P2002 is cleared and the linearisation bit is written
                // through Answer, which refers to P2002 here.
                Answer = GetParameter("P2002");
                ModuleUser.PC_P2002.Value = 0u;
                SetUserLinBit_32(false, (PM_Int32)Answer);
                AnswerText.Text = ModuleUser.PC_P2002.StringValue;
            }


            // Both channels share one CJC choice. For channel 1 as a temperature input other than
            // TC_B_NO, None gives 0, Internal 1, Channel1 or Channel2 2, and Fixed 3. Only Fixed
            // puts ColdJunctionTemperatureCK into P1005; every other listed case writes 29315.
            Answer = GetParameter("P1004");
            if (ModuleC220Globals.UserConfigurationReadWrite.Channel1 != null)
            {
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel1.Input == (int)InputType.Temperature)
                {
                    if (ModuleC220Globals.UserConfigurationReadWrite.Channel1.Number != SensorNumber220.TC_B_NO)
                    {
                        switch (ModuleC220Globals.UserConfigurationReadWrite.CJC)
                        {
                            // A CJC value that matches none of these cases writes nothing, leaving
                            // P1004 and P1005 unchanged.
                            case Transmitter220.CJCType.None:
                                ModuleUser.PC_P1004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;
                                break;
                            case Transmitter220.CJCType.Internal:
                                ModuleUser.PC_P1004.Value = 1;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;
                                break;
                            // Channel1 and Channel2 compensation also reset channel 2's P2004 to 0
                            // and P2005 to 29315 here. The channel 2 block below may overwrite
                            // both.
                            case Transmitter220.CJCType.Channel1:
                                ModuleUser.PC_P1004.Value = 2;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;
                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;

                                Answer = GetParameter("P2004");
                                ModuleUser.PC_P2004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                                break;

                            case Transmitter220.CJCType.Channel2:
                                ModuleUser.PC_P1004.Value = 2;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;
                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;

                                Answer = GetParameter("P2004");
                                ModuleUser.PC_P2004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;


                                break;

                            case Transmitter220.CJCType.Fixed:
                                ModuleUser.PC_P1004.Value = 3;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                                Answer = GetParameter("P1005");

                                ModuleUser.PC_P1005.Value = ModuleC220Globals.UserConfigurationReadWrite.ColdJunctionTemperatureCK;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;

                                break;

                        }
                    }
                    else
                    {
                        // TC_B_NO gets no compensation: P1004 = 0 and P1005 = 29315.
                        ModuleUser.PC_P1004.Value = 0;
                        AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                        Answer = GetParameter("P1005");
                        ModuleUser.PC_P1005.Value = 29315;
                        AnswerText.Text = ModuleUser.PC_P1005.StringValue;
                    }
                }
                else
                {
                    // Non-temperature inputs and a missing channel 1 get the same 0 and 29315
                    // pair.
                    ModuleUser.PC_P1004.Value = 0;
                    AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                    Answer = GetParameter("P1005");
                    ModuleUser.PC_P1005.Value = 29315;
                    AnswerText.Text = ModuleUser.PC_P1005.StringValue;
                }
            }
            else
            {
                ModuleUser.PC_P1004.Value = 0;
                AnswerText.Text = ModuleUser.PC_P1004.StringValue;

                Answer = GetParameter("P1005");
                ModuleUser.PC_P1005.Value = 29315;
                AnswerText.Text = ModuleUser.PC_P1005.StringValue;
            }

            // This block runs after the channel 1 block and can overwrite it. With both channels
            // as temperature inputs and CJC set to Channel1 or Channel2, channel 1 first gets
            // P1004 = 2 and P2004 = 0. This block then sets P1004 = 0 and P2004 = 2, so channel 2
            // ends with code 2.
            Answer = GetParameter("P2004");
            if (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null)
            {
                if ((int)ModuleC220Globals.UserConfigurationReadWrite.Channel2.Input == (int)InputType.Temperature)
                {
                    if (ModuleC220Globals.UserConfigurationReadWrite.Channel2.Number != SensorNumber220.TC_B_NO)
                    {
                        switch (ModuleC220Globals.UserConfigurationReadWrite.CJC)
                        {
                            // For None and Internal, channel 2 gets 0 or 1 with P2005 = 29315.
                            // Channel 1's P1004 is left as the block above set it.
                            case Transmitter220.CJCType.None:
                                ModuleUser.PC_P2004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                                break;

                            case Transmitter220.CJCType.Internal:
                                ModuleUser.PC_P2004.Value = 1;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                                break;

                            case Transmitter220.CJCType.Channel1:
                                ModuleUser.PC_P1004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;
                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;

                                Answer = GetParameter("P2004");
                                ModuleUser.PC_P2004.Value = 2;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                                break;

                            case Transmitter220.CJCType.Channel2:
                                ModuleUser.PC_P1004.Value = 0;
                                AnswerText.Text = ModuleUser.PC_P1004.StringValue;
                                Answer = GetParameter("P1005");
                                ModuleUser.PC_P1005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P1005.StringValue;

                                Answer = GetParameter("P2004");
                                ModuleUser.PC_P2004.Value = 2;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = 29315;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;

                                break;

                            case Transmitter220.CJCType.Fixed:
                                // Fixed compensation gives channel 2 code 3 and the same
                                // ColdJunctionTemperatureCK used for channel 1.
                                ModuleUser.PC_P2004.Value = 3;
                                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                                Answer = GetParameter("P2005");
                                ModuleUser.PC_P2005.Value = ModuleC220Globals.UserConfigurationReadWrite.ColdJunctionTemperatureCK;
                                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                                break;

                        }
                    }
                    else
                    {
                        // TC_B_NO on channel 2 gets P2004 = 0 and P2005 = 29315.
                        ModuleUser.PC_P2004.Value = 0;
                        AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                        Answer = GetParameter("P2005");
                        ModuleUser.PC_P2005.Value = 29315;
                        AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                    }
                }
                else
                {
                    ModuleUser.PC_P2004.Value = 0;
                    AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                    Answer = GetParameter("P2005");
                    ModuleUser.PC_P2005.Value = 29315;
                    AnswerText.Text = ModuleUser.PC_P2005.StringValue;
                }
            }
            else
            {
                // If channel 2 is missing or not a temperature input, P2004 becomes 0 and P1004
                // keeps whatever the channel 1 block chose.
                ModuleUser.PC_P2004.Value = 0;
                AnswerText.Text = ModuleUser.PC_P2004.StringValue;

                Answer = GetParameter("P2005");
                ModuleUser.PC_P2005.Value = 29315;
                AnswerText.Text = ModuleUser.PC_P2005.StringValue;
            }




            Answer = GetParameter("P1003");
            // Wire resistances are copied unchanged for both channels, whatever sensor types are
            // configured.
            ModuleUser.PC_P1003.Value = ModuleC220Globals.UserConfigurationReadWrite.WireResistanceSensor1mOhm;
            AnswerText.Text = ModuleUser.PC_P1003.StringValue;

            Answer = GetParameter("P2003");
            ModuleUser.PC_P2003.Value = ModuleC220Globals.UserConfigurationReadWrite.WireResistanceSensor2mOhm;
            AnswerText.Text = ModuleUser.PC_P2003.StringValue;


            // Error correction for channel 1
            Answer = GetParameter("P1109");
            // Error-correction values go to P1109 and P1110 unchanged.
            ModuleUser.PC_P1109.Value = ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1UpperCK;
            AnswerText.Text = ModuleUser.PC_P1109.StringValue;

            Answer = GetParameter("P1110");
            ModuleUser.PC_P1110.Value = ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1LowerCK;
            AnswerText.Text = ModuleUser.PC_P1110.StringValue;

            // P8114 becomes 1 if either correction value differs from 27315, otherwise 0. For
            // example, upper 27315 and lower 27415 give 1, while both at 27315 give 0.
            if (Convert.ToInt32(ModuleUser.PC_P1109.Value) != 27315 || Convert.ToInt32(ModuleUser.PC_P1110.Value) != 27315)
            {
                Answer = GetParameter("P8114");
                ModuleUser.PC_P8114.Value = 1;
                AnswerText.Text = ModuleUser.PC_P8114.StringValue;
            }
            else
            {
                Answer = GetParameter("P8114");
                ModuleUser.PC_P8114.Value = 0;
                AnswerText.Text = ModuleUser.PC_P8114.StringValue;
            }


            // Error correction for channel 2
            Answer = GetParameter("P2109");
            // Channel 2 uses the same rule: P2109 and P2110 together decide P8115.
            ModuleUser.PC_P2109.Value = ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2UpperCK;
            AnswerText.Text = ModuleUser.PC_P2109.StringValue;

            Answer = GetParameter("P2110");
            ModuleUser.PC_P2110.Value = ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2LowerCK;
            AnswerText.Text = ModuleUser.PC_P2110.StringValue;

            if (Convert.ToInt32(ModuleUser.PC_P2109.Value) != 27315 || Convert.ToInt32(ModuleUser.PC_P2110.Value) != 27315)
            {
                Answer = GetParameter("P8115");
                ModuleUser.PC_P8115.Value = 1;
                AnswerText.Text = ModuleUser.PC_P8115.StringValue;
            }
            else
            {
                Answer = GetParameter("P8115");
                ModuleUser.PC_P8115.Value = 0;
                AnswerText.Text = ModuleUser.PC_P8115.StringValue;
            }

            // This is always true at this point. Failures are reported through the dialog or
            // StationErrString, not through the return value.
            return functionReturnValue;
        }
    }
}
