using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MineTra;
using MineTra._330;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	public partial class Form_310 : global::MineTra.FormTransmitter
	{
        private void timerLog_Tick(System.Object sender, System.EventArgs e)
		{
			string Request;
            switch (LogMode300)
            {
                case LogModeDEf.LogInit:
                    LogMode300 = LogModeDEf.LogConnect;
                    textBoxLogOn.Text = "On";
                    CountOffLine = 0;
                    Delay = 15;
                    // While a simulation runs, the connect steps are skipped and polling starts at
                    // once.
                    if (buttonStopSimulation.Enabled == true)
                        LogMode300 = LogModeDEf.LogWriting;
                    break;
                case LogModeDEf.LogConnect:
                    // Cleared so that a non-empty value can only come from this connect attempt.
                    // LogWaitConnect waits on it.
                    Module1.ConnectedDeviceText = "";
                    Module1.AskForId = false;
                    FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
                    LogMode300 = LogModeDEf.LogWaitConnect;
                    break;
                case LogModeDEf.LogWaitConnect:
                    timerAnswer.Enabled = true;
                    // The tick timer is stopped while the loop below pumps messages with DoEvents,
                    // so this handler cannot run again inside itself. The loop ends only on an
                    // answer text or when Delay reaches zero. On timeout Delay becomes -1 and the
                    // text becomes "Error", so the check fires once and the wait ends.
                    timerLog.Enabled = false;
                    while (Module1.ConnectedDeviceText == "")
                    {
                        Application.DoEvents();
                        if (Delay == 0) { Delay = -1; Module1.ConnectedDeviceText = "Error"; LogMode300 = LogModeDEf.LogErrorConnect; }
                    }
                    timerAnswer.Enabled = false;
                    // Ticking resumes only if logging is still in progress.
                    timerLog.Enabled = Module1.LoggingInProgress;
                    // On "Error" the state is left as it was set above, so a timeout goes on to
                    // LogErrorConnect at the next tick.
                    if (Module1.ConnectedDeviceText != "Error")
                    {
                        LogMode300 = LogModeDEf.LogWriting;
                    }
                    break;
                case LogModeDEf.LogWriting:
                    //Envoi REquest...
                    LogMode300 = LogModeDEf.LogWaitingAnswer;

                    // The answer slot is cleared before sending so that a late reply to an earlier
                    // request is not taken as this one's answer.
                    FormCommunication.AnswerFrom_9600_Port = "";
                    Request=LogTransmitter.BuildExtendedLogCommand( "00", "0", true );
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Request, false);
                    // Starts the 500 ms answer timeout checked in LogWaitingAnswer.
                    timeStart.Restart();
                    break;
                case LogModeDEf.LogWaitingAnswer:
                    //Attente Rep
                    if (FormCommunication.AnswerFrom_9600_Port != "")
                    {
                        string Adress = "";
                        string Type = "";
                        string AnswerFromPort = FormCommunication.AnswerFrom_9600_Port;
                        // The answer is copied and the slot cleared at once, so a later tick
                        // cannot process the same answer twice.
                        FormCommunication.AnswerFrom_9600_Port = "";
                        //Serial port cleared here
                        CountOffLine = 0;
                        // Type from CheckAnswer is shown as the sensor status. It also decides
                        // between the measured value and the range limits below.
                        if (LogTransmitter.CheckAnswer(AnswerFromPort, ref Adress, ref Type) == true)
                        {
                            //Gestion error
                            textBoxMonitorSensorStatus.Text = Type;
                            string Decode = "";
                            string Command = "";

                            // LogDataBlockFloat locals are declared without new, so every field
                            // must be assigned before the block can be passed by ref. The same
                            // applies to the three blocks below.
                            SC1504.LogDataBlockFloat LinearizedValue;
                            LinearizedValue.Unit = 0;
                            LinearizedValue.Number = 0;
                            LinearizedValue.MessuredValue = 0;
                            LinearizedValue.MessuredValueFloat = 0f;

                            SC1504.LogDataBlockFloat Input1;
                            Input1.Unit = 0;
                            Input1.Number = 0;
                            Input1.MessuredValue = 0;
                            Input1.MessuredValueFloat = 0f;

                            SC1504.LogDataBlockFloat Input2;
                            Input2.Unit = 0;
                            Input2.Number = 0;
                            Input2.MessuredValue = 0;
                            Input2.MessuredValueFloat = 0f;

                            SC1504.LogDataBlockFloat PlintTemp;
                            PlintTemp.Unit = 0;
                            PlintTemp.Number = 0;
                            PlintTemp.MessuredValue = 0;
                            PlintTemp.MessuredValueFloat = 0f;


                            if (LogTransmitter.SortLogAnswer_530(AnswerFromPort, ref Decode, ref Command, ref LinearizedValue, ref Input1, ref Input2, ref PlintTemp) == true)
                            {
                            // MessuredValue is in thousandths: 12345 shows as "12.345". The log
                            // file labels this column mA.
                            textBoxMonitorCurrentLoop.Text = ((decimal)LinearizedValue.MessuredValue / 1000m).ToString("0.000");

                            decimal Temperature = default;
                            // The terminal temperature is shown only when the block carries a
                            // non-zero value. MessuredValue is in thousandths of a kelvin, so
                            // 296150 becomes 296.15 K before conversion to the selected unit. If
                            // the conversion throws, the previous text stays.
                            if (PlintTemp.MessuredValueFloat != 0f)
                            {
                                try
                                {
                                    TemperatureUnit ReturnUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                    Temperature = Math.Round((decimal)(PlintTemp.MessuredValue / 1000d), 2);

                                    textBoxPlintTemp.Text = Convert.ToString(new AbsoluteTemperature(Temperature, TemperatureUnit.K)[ReturnUnit]);
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            // The sensor numbers listed here are displayed without kelvin
                            // conversion. 200/201 use the custom table, and all others are treated
                            // as kelvin and converted in the default section.
                            switch (Input1.Number)
							{
                                case 2:
								case 3:
								case 4:
								case 83:
                                case 129:
								case 130:
								case 202:
								case 203:
								case 204:
                                case 208:
                                    if (Type == "Ok")
                                    {
                                        if (Input1.Number == 130)
                                        {
                                            // Engineering takes precedence over linearize when
                                            // both are checked.
                                            if (checkBoxEngineering.Checked == true)
                                            {
                                                Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                            }
                                            else if (checkBoxLinearize.Checked == true)
                                            {
                                                // The device's unit code is used unless the selected
                                                // display unit is °C, °F or K. Those map to codes
                                                // 32, 33 and 35 for ConvertKelvinToOutputSpann.
                                                byte TempUnit = ((byte)Input1.Unit);

                                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                                {
                                                    case "°C":
                                                        TempUnit = 32;
                                                        break;
                                                    case "°F":
                                                        TempUnit = 33;
                                                        break;
                                                    case "K":
                                                        TempUnit = 35;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                Temperature = (decimal)ConvertKelvinToOutputSpann((float)Input1.MessuredValueFloat, TempUnit);
                                                Temperature = Math.Round(Temperature, 2);
                                            }
                                            else
                                            {
                                                // For sensor 130 the raw value is scaled by 1000, so
                                                // 0.0125 shows as 12.5.
                                                Temperature = Math.Round((decimal)(Input1.MessuredValueFloat * 1000d), 2);
                                            }
                                        }
                                        else
                                        {
                                            if (checkBoxEngineering.Checked == true)
                                            {
                                                Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                            }
                                            else if (checkBoxLinearize.Checked == true)
                                            {
                                                byte TempUnit = ((byte)Input1.Unit);

                                                switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                                {
                                                    case "°C":
                                                        TempUnit = 32;
                                                        break;
                                                    case "°F":
                                                        TempUnit = 33;
                                                        break;
                                                    case "K":
                                                        TempUnit = 35;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                Temperature = (decimal)ConvertKelvinToOutputSpann((float)Input1.MessuredValueFloat, TempUnit);
                                                Temperature = Math.Round(Temperature, 2);
                                            }
                                            else
                                            {
                                                Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With a short or open sensor the display is pinned to the
                                        // sensor's range limit, which is stored in thousandths. A
                                        // MaxLower of -200000 shows -200.
                                        switch (Type)
                                        {
                                            case "Sensor short":
                                                Temperature = (decimal)FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
                                                break;
                                            case "Sensor open":
                                                Temperature = (decimal)FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
                                                break;
                                            default:
                                                if (checkBoxEngineering.Checked == true)
                                                {
                                                    Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                                    break;
                                                }
                                                else if (checkBoxLinearize.Checked == true)
                                                {
                                                    byte TempUnit = ((byte)Input1.Unit);

                                                    switch (Properties.Settings.Default.CurrentTemperatureUnit)
                                                    {
                                                        case "°C":
                                                            TempUnit = 32;
                                                            break;
                                                        case "°F":
                                                            TempUnit = 33;
                                                            break;
                                                        case "K":
                                                            TempUnit = 35;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    Temperature = (decimal)ConvertKelvinToOutputSpann((float)Input1.MessuredValueFloat, TempUnit);
                                                    Temperature = Math.Round(Temperature, 2);

                                                    break;
                                                }
                                                else if (Input1.Number == 130)
                                                {
                                                    Temperature = Math.Round((decimal)(Input1.MessuredValueFloat*1000d), 2);
                                                    break;
                                                }
                                                else
                                                {
                                                    Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                                    break;
                                                }
                                        }


                                    }
                                    textBoxMonitorTemperature.Text = Temperature.ToString();
                                    break;

                                case 200:
                                case 201:
                                    //Custom curve
                                    TemperatureUnit ReturnUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                    if (Type == "Ok")
                                    { 
                                        // Temperature curves round to 2 decimals, other custom
                                        // curves to 3.
                                        if(FormTransmitter.MainCustomTabel.IsTemperature == true)
                                        { Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                            textBoxMonitorTemperature.Text = Temperature.ToString();
                                        }
                                        else
                                        {
                                            Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 3);
                                            textBoxMonitorTemperature.Text = Temperature.ToString();
                                        }
                                    }
                                    else
                                    {
                                        switch(Type)
                                        {
                                            case "Sensor short":
                                                Temperature = (decimal)FormTransmitter.MainCustomTabel.MaxLower / 1000;
                                                break;
                                            case "Sensor open":
                                                Temperature = (decimal)FormTransmitter.MainCustomTabel.MaxUpper / 1000;
                                                break;
                                            default:
                                                if(FormTransmitter.MainCustomTabel.IsTemperature == true)
                                                    {
                                                        Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                                        textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(Temperature, TemperatureUnit.K)[ReturnUnit]);
                                                        break;
                                                    }
                                                
                                                Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                                textBoxMonitorTemperature.Text = Temperature.ToString();
                                                break;
                                        }
                                    }

                                    break;

                                default:
                                    // ReturnUnit is declared in the 200/201 section, but a switch
                                    // block is one scope, so this section has to assign it before
                                    // use.
                                    ReturnUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                    if (Type == "Ok")
                                    {
                                        Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                    }
                                    else
                                    {
                                        switch(Type)
                                        {
                                            case "Sensor short":
                                                Temperature = (decimal)FormTransmitter.MyCompleteSensor.MaxLower / 1000m;
                                                break;
                                            case "Sensor open":
                                                Temperature = (decimal)FormTransmitter.MyCompleteSensor.MaxUpper / 1000m;
                                                break;
                                            default:
                                                Temperature = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                                break;
                                        }

                                           
                                    }
                                    // Values here are treated as kelvin and converted to the unit
                                    // chosen in settings. The short and open limits above go
                                    // through the same conversion.
                                    textBoxMonitorTemperature.Text = Convert.ToString(new AbsoluteTemperature(Temperature, TemperatureUnit.K)[ReturnUnit]);
									break;
                            } //End select
                            }
						}
                        // After any answer the next tick sends a new request, so polling continues
                        // at the timer rate.
                        LogMode300 = LogModeDEf.LogWriting;

					}
					else
					{
                        // The request is resent only after 500 ms without an answer. CountOffLine
                        // is compared before it is incremented and any answer resets it. Values 0
                        // to 10 pass, so the error state is entered on the twelfth consecutive
                        // timeout.
                        if (timeStart.ElapsedMilliseconds > 500)
                        {
                            LogMode300 = LogModeDEf.LogWriting;
                            //need to refresh if communication fail for some reason
                            if ((CountOffLine++) > 10)
                                LogMode300 = LogModeDEf.LogErrorConnect;
                        }
                    }
                    break;
				case LogModeDEf.LogErrorConnect:
                    Module1.ConnectedDeviceText = "Error";
					// The timer is stopped around the modal MessageBox, whose message loop would
					// otherwise keep delivering ticks. It is restarted so the next tick runs
					// LogFinishLogging.
					timerLog.Enabled = false;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					LogMode300 = LogModeDEf.LogFinishLogging;
					timerLog.Enabled = true;
					break;
				case LogModeDEf.LogFinishLogging:
					// Runs the monitor's stop handler. The state then returns to LogInit with the
					// timer off, ready for the next start.
					buttonStopMonitor_Click(null, null);
                    LogMode300 = LogModeDEf.LogInit;
					timerLog.Enabled = false;
                    break;
				case LogModeDEf.LogSortedANswerr:
					break;
				case LogModeDEf.LogError:
					break;
				case LogModeDEf.LogFinishOk:
					break;
				case LogModeDEf.LogEndErrorMessage:
					break;
				default:
                    // An unknown state restarts the sequence and clears the logging indicator.
                    LogMode300 = LogModeDEf.LogInit;
                    textBoxLogOn.Text = "";
					break;
			}

		}
        
        private void buttonDefaultSystemValue_Click(System.Object sender, System.EventArgs e)
		{
            // Reference limits are reset to the range and the measured limits then copy them, so
            // the correction starts with no offset. The order matters because the measured boxes
            // read the freshly set reference boxes.
            TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
            TextBoxReferenceLow.Text = TextBoxLowerRange.Text; ;
			TextBoxMeasuredLow.Text = TextBoxReferenceLow.Text;
			TextBoxMeasuredHigh.Text = TextBoxReferenceHigh.Text;
			UpdateTemperatureValues();
		}

        /// <summary>
        /// Calibration state machine: it connects, takes one reading for the upper or lower point,
        /// then disconnects. Unlike the log loop, the connect wait polls once per tick instead of
        /// blocking.
        /// </summary>
        private void timerMeasure_Tick_1(System.Object sender, System.EventArgs e)
        {
            switch (SysMode300)
            {
                case SystemMeasuringDef.SysInit:
                    SysMode300 = SystemMeasuringDef.SysConnect;
                    // Connect timeout counter. SysWaitConnect gives up when it reaches zero.
                    Delay = 20;
                    break;
                case SystemMeasuringDef.SysConnect:
                    Module1.ConnectedDeviceText = "";
                    // Init Transmitter...
                    FormCommunication.Default.ButtonConnect_Click(this, System.EventArgs.Empty);
                    SysMode300 = SystemMeasuringDef.SysWaitConnect;
                    timerAnswer.Enabled = true;
                    break;
                case SystemMeasuringDef.SysWaitConnect:
                    if (Module1.ConnectedDeviceText != "")
                    {
                        timerAnswer.Enabled = false;
                        SysMode300 = SystemMeasuringDef.SysWriting;
                    }
                    else if (Delay == 0)
                        SysMode300 = SystemMeasuringDef.SysErrorConnect;
                    break;
                case SystemMeasuringDef.SysWriting:
                    SysMode300 = SystemMeasuringDef.SysWaitingAnswer;

                    FormCommunication.AnswerFrom_9600_Port = "";
                    // Uses the short log command, not the extended one used for monitoring.
                    string Request = LogTransmitter.BuildLogCommand("00", "0000", true);

                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Request, false);

                    timeStart.Restart();
                    break;
                case SystemMeasuringDef.SysWaitingAnswer:
                    //Attente Rep
                    if (FormCommunication.AnswerFrom_9600_Port != "")
                    {
                        string Adress = "";
                        string Type = "";
                        string AnswerFromPort = FormCommunication.AnswerFrom_9600_Port;
                        FormCommunication.AnswerFrom_9600_Port = "";

                        if (LogTransmitter.CheckAnswer(AnswerFromPort, ref Adress, ref Type) == true)
                        {
                            //Gestion error
                            textBoxMonitorSensorStatus.Text = Type;
                            string Decode = "";
                            string Command = "";

                            SC1504.LogDataBlockFloat LinearizedValue;
                            LinearizedValue.Unit = 0;
                            LinearizedValue.Number = 0;
                            LinearizedValue.MessuredValue = 0;
                            LinearizedValue.MessuredValueFloat = 0f;

                            SC1504.LogDataBlockFloat Input1;
                            Input1.Unit = 0;
                            Input1.Number = 0;
                            Input1.MessuredValue = 0;
                            Input1.MessuredValueFloat = 0f;

                            SC1504.LogDataBlockFloat Input2;
                            Input2.Unit = 0;
                            Input2.Number = 0;
                            Input2.MessuredValue = 0;
                            Input2.MessuredValueFloat = 0f;


                            SC1504.LogDataBlockFloat PlintTemp;
                            PlintTemp.Unit = 0;
                            PlintTemp.Number = 0;
                            PlintTemp.MessuredValue = 0;
                            PlintTemp.MessuredValueFloat = 0f;



                            if (LogTransmitter.SortLogAnswer_530(AnswerFromPort, ref Decode, ref Command, ref LinearizedValue, ref Input1, ref Input2, ref PlintTemp) == false)
                            {
                                // This break leaves the outer switch with the state still
                                // SysWaitingAnswer and the answer slot already cleared. The
                                // request is therefore resent once 500 ms have passed since it was
                                // sent.
                                break;
                            }
                            decimal Temper;
                            Temper = default;
                            switch (Input1.Number)
                            {
                                case 2:
                                case 3:
                                case 4:
                                case 83:
                                case 129:
                                case 130:
                                case 200:
                                case 201:
                                case 202:
                                case 203:
                                case 204:
                                    // For these sensors the reading is kept in the device's own
                                    // unit, rounded to 3 decimals. It is stored as the upper or
                                    // lower measured point according to UpperMeasuring.
                                    Temper = Math.Round((decimal)Input1.MessuredValueFloat, 3);
                                    textBoxMonitorTemperature.Text = Temper.ToString();
                                    if (UpperMeasuring == true)
                                    {
                                        errorCorrectionMeasuringUpper = Temper;
                                        TextBoxMeasuredHigh.Text = Temper.ToString();
                                    }
                                    else
                                    {
                                        errorCorrectionMeasuringLower = Temper;
                                        TextBoxMeasuredLow.Text = Temper.ToString();
                                    }
                                    SysMode300 = SystemMeasuringDef.SysFinishOk;
                                    break;

                                default:
                                    TemperatureUnit ReturnUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                    Temper = Math.Round((decimal)(double)Input1.MessuredValueFloat, 2);
                                    if (UpperMeasuring == true)
                                    {
                                        // The correction keeps the unrounded kelvin value. Only
                                        // the display is rounded to 2 decimals and converted to
                                        // the selected unit.
                                        errorCorrectionMeasuringUpper = (decimal)Input1.MessuredValueFloat;
                                        TextBoxMeasuredHigh.Text = Convert.ToString(new AbsoluteTemperature(Temper, TemperatureUnit.K)[ReturnUnit]);
                                    }
                                    else
                                    {
                                        errorCorrectionMeasuringLower = (decimal)Input1.MessuredValueFloat;
                                        TextBoxMeasuredLow.Text = Convert.ToString(new AbsoluteTemperature(Temper, TemperatureUnit.K)[ReturnUnit]);
                                    }
                                    SysMode300 = SystemMeasuringDef.SysFinishOk;
                                    break;
                            }
                            // Leaves with the state SysFinishOk set above.
                            break;
                        }

                        // An answer that fails CheckAnswer ends in the communication error message
                        // over the following ticks.
                        SysMode300 = SystemMeasuringDef.SysEndErrorMessage;
                        break;
                    }


                    else if (timeStart.ElapsedMilliseconds > 500L)
                        SysMode300 = SystemMeasuringDef.SysWriting;
                    break;

                case SystemMeasuringDef.SysFinishOk:
                    // Finishing disconnects and re-enables both measure buttons. Returning to
                    // SysInit makes the next measurement reconnect.
                    timerMeasure.Enabled = false;
                    DisconnectTransmitter();
                    ButtonMeasureLower.Enabled = true;
                    ButtonMeasureUpper.Enabled = true;
                    SysMode300 = SystemMeasuringDef.SysInit;
                    break;

                case SystemMeasuringDef.SysEndErrorMessage:
                    SysMode300 = SystemMeasuringDef.SysErrorConnect;
                    break;

                case SystemMeasuringDef.SysErrorConnect:
                    Module1.ConnectedDeviceText = "Error";
                    // The timer is off while the modal MessageBox is shown. The next tick then
                    // runs SysFinishOk, which disconnects and re-enables the measure buttons.
                    timerMeasure.Enabled = false;
                    SysMode300 = SystemMeasuringDef.SysFinishOk;
                    MessageBox.Show(My.Resources.Resources.ErrorCommunication);
                    SysMode300 = SystemMeasuringDef.SysFinishOk;
                    timerMeasure.Enabled = true;
                    break;
                case SystemMeasuringDef.SysFinishMeasuring:
                    SysMode300 = SystemMeasuringDef.SysInit;
                    break;
                case SystemMeasuringDef.SysSortedANswerr:
                    break;
                case SystemMeasuringDef.SysError:
                    break;
                default:
                    SysMode300 = SystemMeasuringDef.SysInit;
                    break;
            }
        }


		private void buttonSave330Samples_Click(object sender, EventArgs e)
		{
			try
			{
				// Sampling is entered in seconds and kept in milliseconds: "2.5" becomes 2500.
				// double.Parse follows the current culture's decimal separator. Unparseable input
				// falls back to 1 s.
				LogTime = double.Parse(textBoxSampling.Text) * 1000.0;
			}
			catch
            {
                LogTime = 1000.0;
                textBoxSampling.Text = "1";
            }

            if (LogToFile == false)
            {
                // The flag is set before the dialog and cleared again on cancel, so the button
                // toggles between start and stop.
                LogToFile = true;
                SaveFileDialog.DefaultExt = "csv";
                SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
                SaveFileDialog.FileName = "*.csv";
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string Name;
                    Name = SaveFileDialog.FileName;

                    try
                    {
                        progressBarLogToFile.Visible = true;

                        string Heading;
                        Heading = " ";

                        Heading = "Id: " + TextProductId.Text;
                        Heading = Heading + ";PO number: " + TextVONumber.Text;
                        Heading = Heading + ";SN:" + TextSerialNumber.Text;
                        Heading = Heading + ";Operational hour: " + TextHourCounter.Text;
                        Heading = Heading + ";Hardware Version: " + TextHardwareVersion.Text;
                        Heading = Heading + ";Firmware Version: " + TextSoftwareVer.Text;
                        Heading = Heading + " \r\n";

                        // A StreamWriter opened with a path overwrites an existing file. WriteLine
                        // after the trailing "\r\n" leaves a blank line between the identity
                        // header and the column header.
                        LogWriterUser = new System.IO.StreamWriter(Name);
                        LogWriterUser.WriteLine(Heading);

                        // The header cells line up with each data row:
                        // Date;Time;value;unit;CurrentLoop;mA;status. The empty cells stand above
                        // the unit columns.
                        Heading = "Date";
                        Heading = Heading + ";Time";
                            Heading = Heading + ";" + labelInputLog.Text + ";";

                        Heading = Heading + ";CurrentLoop;";
                        Heading = Heading + ";Sensor status";
                        LogWriterUser.Write(Heading + "\r\n");

                        // Convert.ToInt32 rounds the millisecond interval to a whole number.
                        TimerLogToFile.Interval = Convert.ToInt32(LogTime);
                        TimerLogToFile.Enabled = true;
                        buttonSaveSamples.Text = My.Resources.Resources.StopLogToFile;
                    }
                    catch (Exception ex)
                    {
                        // Any failure while opening or writing the file restores the idle state
                        // and shows the exception text.
                        progressBarLogToFile.Visible = false;
                        LogToFile = false;
                        TimerLogToFile.Enabled = false;
                        buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                        MessageBox.Show(ex.ToString()); // problem to open the file, it may beopen
                    }
                }
                else { LogToFile = false; }
            }
            else
            {
                // Stopping closes the writer. Errors on close are ignored.
                progressBarLogToFile.Visible = false;
                LogToFile = false;
                TimerLogToFile.Enabled = false;
                buttonSaveSamples.Text = My.Resources.Resources.StartLogToFile;
                try
                {

                    LogWriterUser.Close();
                }
                catch (Exception ex)
                {
                }
            }

        }

        /// <summary>
        /// Writes one row from whatever the monitor text boxes show at that moment. Rows therefore
        /// follow the sampling interval, not the polling rate, and a slow poll repeats the last
        /// value.
        /// </summary>
        private void TimerLogToFile_Tick(System.Object sender, System.EventArgs e)
		{
            MyDate = Strings.Format(System.DateTime.Now, "yyyy-MM-dd");
			MyTime = Strings.Format(System.DateTime.Now, "HH:mm:ss");
            TemperatureUnit ReturnUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
           
            LineText = MyDate + ";" + MyTime;

			string Temp_Degree = "";
            Temp_Degree = ReturnUnit.ToString();
            // Unit symbols are written as words in the file. Any other unit text is written as it
            // is.
            if(Temp_Degree.StartsWith ("°C" ))
            {
                Temp_Degree = "Celsius";
            }
            else if (Temp_Degree.StartsWith ("°F" ))
            {
                Temp_Degree = "Fahreheit";
            }
            else if (Temp_Degree == "K")
            {
                Temp_Degree = "Kelvin";
            }
            ;
			// For a custom curve whose label has no degree sign, the label text is written as the
			// unit.
			if (CustomSwitch == 1 && (!labelLogTemperature.Text.Contains("°")))
				Temp_Degree = labelLogTemperature.Text;
			LineText = LineText + ";" + textBoxMonitorTemperature.Text + ";" + Temp_Degree;
            LineText = LineText + ";" + textBoxMonitorCurrentLoop.Text + ";mA";

			LineText = LineText + ";" + textBoxMonitorSensorStatus.Text + "";


			LogWriterUser.Write(LineText + "\r\n");

		}

        /// <summary>
        /// Leaving the page stops a running monitor, or else a running simulation. If neither is
        /// running, the transmitter is disconnected and the 500 ms timer stopped.
        /// </summary>
        private void Form_530_Leave(object sender, EventArgs e)
        {

            {
                if (buttonStopMonitor.Enabled == true | buttonStopSimulation.Enabled == true)
                {
                    if (buttonStopMonitor.Enabled == true)
                    { buttonStopMonitor_Click(null, null); }
                    else
                        buttonStopSimulation_Click(null, null);
                }
                else
                {
                    FormCommunication.Default.ButtonDisConnect_Click(null, null);
                    FormCommunication.Default.Timer_500.Enabled = false;
                }
            }

        }

        private void TabPageConfiguration_Click(object sender, EventArgs e)
        {
        }

        private void Update_ConnectionChart()
        {
            var IndexCombo = comboBoxConnection.SelectedIndex;
           

            var IndexSensor = SelectedSensor330Index;
            // Filter 0 is the default. 2- and 3-wire resistive connections raise it to 1, and
            // sensor indexes 9 to 18 raise it to 2.
            UpdateFilter(0);
            switch (IndexSensor)

            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 22:

                    // Combo index 0, 1 and 2 select the 2W, 3W and 4W charts. Any other index
                    // leaves the previous image.
                    switch (IndexCombo)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RTD_4W;
                            break;
                        default:
                            break;
                    }
                    break;
                case 7:
                    switch (IndexCombo)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                            break;
                        default:
                            break;
                    }
                    break;
                case 8:
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_POT;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    if (RadioExternal.Checked == true)
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }

                    UpdateFilter(2);
                    break;
                case 19:
                    pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_mV;

                    break;
                // Index 21 shows a thermocouple chart but keeps filter 0.
                case 21:
                    if (RadioExternal.Checked == true)
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC_Ext_CJC;
                    }
                    else
                    {
                        pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_TC;
                    }
                    break;
                case 20:
                    switch (IndexCombo)
                    {
                        case 0:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_2W;
                            UpdateFilter(1);
                            break;
                        case 1:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_3W;
                            UpdateFilter(1);
                            break;
                        case 2:
                            pictureBoxConnectionChart.Image = My.Resources.Resources.CR330_RES_4W;
                            break;
                        default:
                            break;
                    }
                    break;

                default:
                    pictureBoxConnectionChart.Image = null;
                    break;
            }

        }

        private void comboBoxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboRs232Port = ((System.Windows.Forms.ComboBox)sender);

            // The cable resistance field is shown only for combo index 0.
            if (comboRs232Port.SelectedIndex == 0)
            {
                labelCableResistance.Visible = true;
                textBoxCableResistance.Visible = true;
            }
            else
            {
                labelCableResistance.Visible = false;
                textBoxCableResistance.Visible = false;
            }


            // -1 means nothing is selected. Both selections must be set before sensor limits can
            // be read.
            if (SelectedSensor330Index != -1 && comboBoxConnection.SelectedIndex != -1)
            {
                _330.Sensor Sensor = new _330.Sensor();
                // A default Sensor only maps the two combo indexes to a sensor number. It is then
                // rebuilt for that number to read its limits.
                SensorType = (byte)Sensor.SensorNumberFromCombobox_530(SelectedSensor330Index, comboBoxConnection.SelectedIndex);
                Sensor = new _330.Sensor(SensorType, true);
                // Limits are stored in thousandths: 850000 gives 850.
                rangeMaxUpper = (decimal)Sensor.MaxUpper/ 1000;
                rangeMinLower = (decimal)Sensor.MaxLower / 1000;


                MinSpann = Sensor.Spann / 1000m;
                Temperature = Sensor.Temperature;
            }
            // The chart and temperature fields are refreshed after the new limits are stored,
            // since they depend on them.
            Update_ConnectionChart();
            UpdateTemperatureValues();
        }
    }
}
