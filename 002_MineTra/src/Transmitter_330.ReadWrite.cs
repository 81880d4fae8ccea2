/*
 * Connects one transmitter model to the shared transmitter workflow. It fills public fields from
 * device defaults, reads the configuration over the 9600 baud serial port, writes it back, and
 * prints a protocol page. A read is split into an Init step that only sends the first command and
 * a Try step that is polled until FormCommunication.AnswerFrom_9600_Port is non-empty; the later
 * commands inside the Try step, and every command of a write, are sent and awaited in place. That
 * answer string is the one buffer every exchange shares, so each send is preceded by clearing it.
 * The SC1504 object in My330 is the device image that commands are built from and parsed answers
 * land in; the public fields mirror parts of it, and the printed page reads both.
 */
using System;
using System.Globalization;
using log4net;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace MineTra
{
	/// <summary>
	/// Beschreibung für Transmitter_330.
	/// </summary>
	[Serializable]
	public partial class Transmitter_330:TransmitterBase
	{
        /// <summary>
        /// A custom table object created with the transmitter; in this file the read path stores
        /// the tables it reads in My330.MainCustomTabel and My330.MyCompleteTabel, not here.
        /// </summary>
        public MineTra._330.CustomTabel MyCustomTabel = new MineTra._330.CustomTabel();
		
		// Allgemeines
        public byte SensorNumber;
        /// <summary>
        /// Display name and connection name of the selected sensor, copied from
        /// My330.MyCompleteSensor both at construction and after each successful read.
        /// </summary>
        public string ComboBoxTransmitterName;
        public string ComboBoxTransmitterConnection;
        /// <summary>
        /// Set false by the defaults and true only after a read answer has been parsed
        /// successfully; nothing in this file sets it back to false.
        /// </summary>
        public bool TransmitterConnected;
        /// <summary>
        /// Two-value setting for the sensor break and short fields, with its numeric values fixed
        /// explicitly so that DownScale is the zero value.
        /// </summary>
        public enum ErrorIndication : int
        { 
            DownScale = 0,
            UpScale = 1
        }
		
		// Eigenschaften
        public MineTra._330.Sensor MyCompleteSensor = new MineTra._330.Sensor(14);
        /// <summary>
        /// Measuring range as decimals, obtained by dividing the device span values by 1000, so a
        /// SpanHi of 150000 becomes 150.
        /// </summary>
        public decimal RangeLower;
        public decimal RangeUpper;
        /// <summary>
        /// Left at DownScale, the zero value of the enum, unless the matching device switch is on
        /// and the value rule of the method that fills it picks UpScale.
        /// </summary>
        public Transmitter_330.ErrorIndication SensorBreak;
        public Transmitter_330.ErrorIndication SensorShort;

        /// <summary>
        /// Mirrors whether My330.SensorCorrectionSwitch is non-zero; in the defaults both limits
        /// are zero when it is off.
        /// </summary>
        public bool ErrorCorrectionSwitch;
        public decimal ErrorCorrectionLower;
        public decimal ErrorCorrectionUpper;

        /// <summary>
        /// Copied from the device image after a read; ConfigDate is also set to today before every
        /// write and stored into My330 so the written config carries it.
        /// </summary>
        public string Tag;
        public string UserSign;
        public string ConfigDate;
		

		// Erweiterte Eigenschaften
        public int FilterLevel;
        /// <summary>
        /// Filled by casting My330.RuntimeCounter to int after a read.
        /// </summary>
        public int Hour24Counter;
		
		// Spezifische Transmitter-Eigenschaften
        public MineTra._330.SC1504 My330 = new MineTra._330.SC1504();
        public string FactoryId;
        public string PCNumber; //?? undokumentiert
        public string CalibrationNumber;//?? undokumentiert
        public string CalibrationDate;//?? undokumentiert
        public string CPUno;//?? undokumentiert


        public string TypeOfTransmitter;
        /// <summary>
        /// Identity strings overwritten by both read paths: TryReadFromTransmitter takes them from
        /// My330, TryReadMoreFromTransmitter from Module202.ReadDevice202Factory, so the later call
        /// wins.
        /// </summary>
        public string ProductId;
        public string HW;
        public string SerialNumber;
        public string VoNumber;
        public string SoftwareVer;
		
	
		
		
		#region Konstruktoren


		/// <summary>
		/// Passes the name to the base class, then derives the public fields from the freshly
		/// constructed SC1504, so a new object shows device defaults before any read.
		/// </summary>
		public Transmitter_330(string name):base(name)
		{
            SetDefaultValues();
        }


		/// <summary>
		/// Copies range, sensor, error indication, correction and filter values out of My330 into
		/// the public fields and stamps today's date into both ConfigDate copies.
		/// </summary>
		private void SetDefaultValues()
		{
            // A SpanLo of 50000 in My330 becomes a RangeLower of 50.
            RangeLower = My330.SpanLo / 1000M;
            RangeUpper = My330.SpanHi / 1000M;
            SensorNumber = My330.MyCompleteSensor.SensorNumber;
            ComboBoxTransmitterName = My330.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My330.MyCompleteSensor.ConnectionName;
            
            // Break and short are only assigned when their switch is non-zero; a value above 20500
            // gives UpScale, and 20500 or below gives DownScale. With the switch off the field
            // keeps its zero value, DownScale.
            if (My330.SensorBreakSwitch != 0)
            {
                if (My330.SensorBreakValue > 20500) SensorBreak = Transmitter_330.ErrorIndication.UpScale;
                else SensorBreak = Transmitter_330.ErrorIndication.DownScale;
            }
            
            if (My330.SensorSCSwitch != 0)
            {
                if (My330.SensorSCValue > 20500) SensorShort = Transmitter_330.ErrorIndication.UpScale;
                else SensorShort = Transmitter_330.ErrorIndication.DownScale;
            }

            // The measured correction values are taken over here without scaling.
            if (My330.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
                ErrorCorrectionLower = (decimal)My330.SensorCorrectionLoMeasuredValue;
                ErrorCorrectionUpper = (decimal)My330.SensorCorrectionHiMeasuredValue;
            }
            else
            {
                ErrorCorrectionSwitch = false;
                ErrorCorrectionLower = 0;
                ErrorCorrectionUpper = 0;
            }
    
            // FilterLevel is held as int here and is cast back to byte into My330.MainFilter
            // before each write.
            FilterLevel = My330.MainFilter;
            DateTime zeitpunkt = DateTime.Now;
            // The format gives eight digits, year then month then day; the same string is pushed
            // into My330 so a later write carries it.
            ConfigDate = zeitpunkt.ToString("yyyyMMdd");

            My330.ConfigDate = ConfigDate;

            TransmitterConnected = false;
        }

		
		
		
		#endregion Konstruktoren

		#region Transmitter Schnittstellenmethoden



        /// <summary>
        /// Starts a read by clearing the shared answer buffer and sending read command 41 without
        /// waiting; TryReadFromTransmitter then polls the buffer. When Module1.ReadHistory is true
        /// the command is rebuilt with "01" in place of the second "00".
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            // Clearing first matters because TryReadFromTransmitter treats any non-empty buffer as
            // the answer, so a leftover reply would be parsed as this one.
            FormCommunication.AnswerFrom_9600_Port = "";
            string sendetelegramm = My330.BuildReadDeviceCommand_41("00", "00", true);
            if (Module1.ReadHistory == true)
            {
                sendetelegramm = My330.BuildReadDeviceCommand_41("00", "01", true);
            }
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm, false);
        }


        /// <summary>
        /// Polled after InitReadFromTransmitter. Returns Wait while the buffer is empty; once
        /// filled it parses the answer, refreshes the public fields, then reads the custom table in
        /// place when SensorType is above 200 and finally the device status, returning ErrorState
        /// at the first failed step and Done after the status reply is parsed.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            CultureInfo ci = new CultureInfo("en-US");

            // Only emptiness is tested here, not completeness, so a reply is parsed as soon as any
            // text has arrived.
            if (FormCommunication.AnswerFrom_9600_Port == "")
            {
                return CommunicationStatus.Wait;
            }
            
            // Parsing into a fresh object means a failed parse leaves the previous My330 as it
            // was; only a good answer replaces it.
            MineTra._330.SC1504 tempSC1504 = new MineTra._330.SC1504();

            if (!MineTra._330.SC1504.UpDateFromReadUserCommand_41_330(FormCommunication.AnswerFrom_9600_Port, tempSC1504))
            {
                MessageBox.Show(tempSC1504.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }
            // From here on My330 is the parsed object, and the connected flag is raised before the
            // table and status reads, so it stays true even if those later fail.
            My330 = tempSC1504;
            TransmitterConnected = true;

            // A different API version only raises a warning box; the read continues with the
            // parsed data.
            if (My330.APIVersion != "1.0.0")
            {
                MessageBox.Show("Please update MineTra3(API=1.0.0) / The transmitter has a newer API interface "+My330.APIVersion);
            }

            // The sensor description is rebuilt from the type number in the answer, and the
            // display names are then taken from that new sensor.
            SensorNumber = My330.SensorType;
            MineTra._330.Sensor newSensor = new MineTra._330.Sensor(SensorNumber);
            My330.MyCompleteSensor = newSensor;

            ComboBoxTransmitterName = My330.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My330.MyCompleteSensor.ConnectionName;

            // Same division by 1000 as in the defaults, so a SpanHi of 150000 becomes 150.
            RangeUpper = My330.SpanHi / 1000M;
            RangeLower = My330.SpanLo / 1000M;
            Tag = My330.Tag;
            UserSign = My330.ConfigUserSign;
            ConfigDate = My330.ConfigDate;
            FilterLevel = My330.MainFilter;
            Hour24Counter = (int)My330.RuntimeCounter;
            ProductId = My330.ProductID;
            HW = My330.HWVersion;
            SerialNumber = My330.SNBatch;
            VoNumber = My330.PONumber;
            SoftwareVer = My330.Firmware;

            if (My330.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
            }
            else
            {
                ErrorCorrectionSwitch = false;
            }

            // Here the measured correction values are divided by 1000, so 2500 becomes 2.5.
            ErrorCorrectionLower = (decimal)(My330.SensorCorrectionLoMeasuredValue / (1000.0));
            ErrorCorrectionUpper = (decimal)(My330.SensorCorrectionHiMeasuredValue / (1000.0));

            // Break is derived from the break value and short from the short-circuit value. Only
            // values up to 3550 yield DownScale and other values yield UpScale. When a switch is
            // off, the enum is set to DownScale, as in the defaults.
            if (My330.SensorBreakSwitch != 0)
            {
                if (My330.SensorBreakValue <= 3550)
                {
                    SensorBreak = Transmitter_330.ErrorIndication.DownScale;
                }
                else if (My330.SensorBreakValue >= 22000)
                {
                    SensorBreak = Transmitter_330.ErrorIndication.UpScale;
                }
                else
                {
                    SensorBreak = Transmitter_330.ErrorIndication.UpScale;
                }
            }
            else
            {
                SensorBreak = Transmitter_330.ErrorIndication.DownScale;
            }

            if (My330.SensorSCSwitch != 0)
            {
                if (My330.SensorSCValue <= 3550)
                {
                    SensorShort = Transmitter_330.ErrorIndication.DownScale;
                }
                else
                {
                    SensorShort = Transmitter_330.ErrorIndication.UpScale;
                }
            }
            else
            {
                SensorShort = Transmitter_330.ErrorIndication.DownScale;
            }

            //### Start lesen der CUSTOM Tabelle #################
            //Einlesen der ersten 25 Daten der CUSTOM Tablle
            string telegramm="";
            // Each wait below allows 20 rounds of 100 ms, about two seconds, calling
            // Application.DoEvents every round so pending window messages keep being processed;
            // when the count reaches zero the read ends as ErrorState.
            int counter = 20;
            // Only sensor types above 200 carry a custom table in this code; other types go
            // straight to the status read.
            if (My330.SensorType > 200)
            {
                FormCommunication.AnswerFrom_9600_Port = "";
                telegramm = "";
                // The table and status builders signal failure by returning the literal string
                // "false" instead of a telegram.
                if ((telegramm = My330.BuildReadTabelCommand("00", "00", true)) != "false")
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(telegramm, false);
                }
                else
                {
                    return CommunicationStatus.ErrorState;
                }
                counter = 20;
                while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0)) 
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    counter--;
                }
                if (counter == 0)
                {
                    return CommunicationStatus.ErrorState;
                }
                MineTra._330.CustomTabel tempTable = new MineTra._330.CustomTabel();
                // counter_r receives the number of table points reported by the first block; with
                // 25 points or fewer one block is enough, above 25 a second block is requested
                // with "01".
                int counter_r = 0;
                if (!MineTra._330.SC1504.UpDateFromReadTabel_44(FormCommunication.AnswerFrom_9600_Port, ref tempTable, ref counter_r, My330.Unit))
                {
                    MessageBox.Show(tempSC1504.ErrorInformation);
                    return CommunicationStatus.ErrorState;
                }

                // Wenn ein Punkt mehr als 25 ist:  Einlesen der zweiten 25 Daten der CUSTOM Tablle
                if (counter_r > 25)
                {
                    FormCommunication.AnswerFrom_9600_Port = "";
                    telegramm = "";
                    if ((telegramm = My330.BuildReadTabelCommand("00", "01", true)) != "false")
                    {
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(telegramm, false);
                    }
                    else
                    {
                        return CommunicationStatus.ErrorState;
                    }
                    // The counter is reset so the second block gets its own full wait of about two
                    // seconds.
                    counter = 20;
                    while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        counter--;
                    }
                    if (counter == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }
                    counter_r = 0;
                    // The same tempTable is passed by ref again, so both blocks are parsed into
                    // one table object before it is stored.
                    if (!MineTra._330.SC1504.UpDateFromReadTabel_44(FormCommunication.AnswerFrom_9600_Port, ref tempTable, ref counter_r, My330.Unit))
                    {
                        MessageBox.Show(tempSC1504.ErrorInformation);
                        return CommunicationStatus.ErrorState;
                    }
                    // In both branches the table is marked complete, takes its temperature flag
                    // from the sensor, and one object is stored as both MainCustomTabel and
                    // MyCompleteTabel.
                    My330.MainCustomTabel = tempTable;
                    My330.MainCustomTabel.TabelComplete = true;
                    My330.MainCustomTabel.IsTemperature = My330.MyCompleteSensor.Temperature;
                    My330.MyCompleteTabel = My330.MainCustomTabel;

                }
                else
                {
                    My330.MainCustomTabel = tempTable;
                    My330.MainCustomTabel.TabelComplete = true;
                    My330.MainCustomTabel.IsTemperature = My330.MyCompleteSensor.Temperature;
                    My330.MyCompleteTabel = My330.MainCustomTabel;
                }
            }
            //### Ende lesen der CUSTOM Tabelle #####################

            //### Start lesen Generics 01 für aktuellen Messwerde  ##########
            FormCommunication.AnswerFrom_9600_Port = "";
            telegramm = "";
            // The status command supplies loop voltage, device temperature and unlock status;
            // InitWriteToTransmitter later checks that unlock status to decide whether an unlock
            // must be sent first.
            if ((telegramm = My330.BuildReadDeviceStatus("00", true)) != "false")
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(telegramm, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            counter = 20;
            while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                counter--;
            }
            if (counter == 0)
            {
                return CommunicationStatus.ErrorState;
            }
            
            if (!MineTra._330.SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, tempSC1504))
            {
                MessageBox.Show(tempSC1504.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }

            // Only these three status values are taken over, after the status answer has been
            // parsed.
            My330.LoopVoltage = tempSC1504.LoopVoltage;
            My330.DeviceTemperature = tempSC1504.DeviceTemperature;
            My330.UnLockStatus = tempSC1504.UnLockStatus;

            //### Ende lesen Generics 01 für aktuellen Messwert #################

            return CommunicationStatus.Done;
        }


        /// <summary>
        /// Writes in a fixed order: unlock when needed, custom table for sensor types above 200,
        /// user config, then identity. Each step clears the answer buffer, sends, waits up to about
        /// two seconds and checks the reply with CheckAnswer; the first failure ends the write with
        /// ErrorState, so later steps are not sent. Done is returned only after the identity reply
        /// passes.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            // Resets the Module202 status that the read-more methods poll.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
            CultureInfo ci = new CultureInfo("en-US");

            // Config date and filter level are copied into My330 first so that the config telegram
            // built from My330 further down carries them.
            DateTime zeitpunkt = DateTime.Now;
            ConfigDate = zeitpunkt.ToString("yyyyMMdd");
            My330.ConfigDate = ConfigDate;

            My330.MainFilter = (byte)FilterLevel;

            FormCommunication.AnswerFrom_9600_Port = "";

            string sendetelegramm="";
            int counter;
            string errorMessage = "";
            string Message = "";
            string newPWD = "";

            // Unlock is sent only when the last status read reported unlock status 1 or 2. The
            // password used is the one in My330 when it differs from Module1.Password and is not
            // the eight-asterisk text; in every other case Module1.Password is used.
            if (My330.UnLockStatus == 1 || My330.UnLockStatus == 2)
            {
                if (My330.Password != Module1.Password)
                {
                    if (My330.Password != "********")
                    {
                        newPWD = My330.Password;
                    }
                    else
                    {
                        newPWD = Module1.Password;
                    } 
                }
                else
                {
                    newPWD = Module1.Password;
                }
                // The buffer was already cleared above, so the wait loop after this send reacts
                // only to the unlock reply.
                sendetelegramm = My330.BuildWriteUnLockCommand_08("00", newPWD, true);

                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm, false);
                counter = 20;
                while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    counter--;
                }
                if (counter == 0)
                {
                    return CommunicationStatus.ErrorState;
                }
                errorMessage = "";
                Message = "";
                // A rejected unlock clears Module1.Password; an accepted one stores the password
                // just sent, so the next write compares against it.
                if (!My330.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorMessage, ref Message))
                {
                    MessageBox.Show(errorMessage);
                    Module1.Password = "";
                    return CommunicationStatus.ErrorState;
                }
                Module1.Password = newPWD;
            }
            //### Ende send UNLOCK Command ##########################
            
            // writing the sensor custom tabel
            if (My330.SensorType > 200)
            {
                FormCommunication.AnswerFrom_9600_Port = "";
                sendetelegramm = "";

                string sendetelegramm2 = "";

                // The table may need two telegrams. The second is empty when everything fits into
                // one. If building fails, the write ends as an error before the config is written.
                if (My330.BuilNewWriteUserTabel(My330.MainCustomTabel, ref sendetelegramm, ref sendetelegramm2, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm, false);
                    counter = 20;
                    while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        counter--;
                    }
                    if (counter == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                    errorMessage = "";
                    Message = "";
                    if (!My330.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorMessage, ref Message))
                    {
                        MessageBox.Show(errorMessage);
                        return CommunicationStatus.ErrorState;
                    }

                    // The answer buffer is cleared before the second send, so the wait loop ends
                    // only on the second block's reply.
                    if (sendetelegramm2 != "")
                    {
                        FormCommunication.AnswerFrom_9600_Port = "";
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm2, false);
                        counter = 20;
                        while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            counter--;
                        }
                        if (counter == 0)
                        {
                            return CommunicationStatus.ErrorState;
                        }

                        errorMessage = "";
                        Message = "";
                        if (!My330.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorMessage, ref Message))
                        {
                            MessageBox.Show(errorMessage);
                            return CommunicationStatus.ErrorState;
                        }
                    }

                    
                }
                else
                {
                    return CommunicationStatus.ErrorState;
                }
            }

            // writing the config
            FormCommunication.AnswerFrom_9600_Port = "";
            sendetelegramm = "";
            // The config is written whether or not a table was written; a false return from the
            // builder ends the write before anything is sent for this step.
            if (My330.BuilWriteUserConfig_330(ref sendetelegramm, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm, false);
                counter = 20;
                while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    counter--;
                }
                if (counter == 0)
                {
                    return CommunicationStatus.ErrorState;
                }

                errorMessage = "";
                Message = "";
                if (!My330.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorMessage, ref Message))
                {
                    MessageBox.Show(errorMessage);
                    return CommunicationStatus.ErrorState;
                }
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            //### Ende schreiben Selection UserConfig ####################

            //### Start schreiben Identity ########################
            FormCommunication.AnswerFrom_9600_Port = "";
            sendetelegramm = "";
            // The identity step repeats the same clear, send, wait and check sequence with its own
            // message variables.
            if (My330.BuildNewWriteIdentity(ref sendetelegramm, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(sendetelegramm, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            counter = 20;
            while ((FormCommunication.AnswerFrom_9600_Port == "") && (counter != 0))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                counter--;
            }
            if (counter == 0)
            {
                return CommunicationStatus.ErrorState;
            }

            string errorMessage2 = "";
            string Message2 = "";
            if (!My330.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref errorMessage2, ref Message2))
            {
                MessageBox.Show(errorMessage2);
                return CommunicationStatus.ErrorState;
            }


            //#########################################################################
            return CommunicationStatus.Done;
        }

        /// <summary>
        /// Starts the extra identity read by calling the Form202Control read button handler
        /// directly with null arguments, then maps the Module202 status at that moment: ComReady to
        /// Done, ComError to ErrorState, anything else to Wait.
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef tempStatus = Module202.CommunicationStatusDef.ComInit;
            Form202Control.Default.ButtonReadID_Click(null, null);

            tempStatus = Module202.ComStatus202;
            if (tempStatus == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            else if (tempStatus == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Polled while the status is neither ComReady nor ComError; on ComReady it copies
        /// ProductId, HW, SerialNumber, VoNumber and SoftwareVer from
        /// Module202.ReadDevice202Factory over the values set by TryReadFromTransmitter.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {

            CultureInfo ci = new CultureInfo("en-US");

            Module202.CommunicationStatusDef tempStatus = Module202.CommunicationStatusDef.ComInit;
            tempStatus = Module202.ComStatus202;
            if (tempStatus == Module202.CommunicationStatusDef.ComReady)
            {
                ProductId = Module202.ReadDevice202Factory.Id;

                HW = Module202.ReadDevice202Factory.HWVersion;
                SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                VoNumber = Module202.ReadDevice202Factory.VoNumber;
                SoftwareVer = Module202.ReadDevice202Factory.FirmWare;


                
                return CommunicationStatus.Done;
            }
            else if (tempStatus == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Done right away because InitWriteToTransmitter already waits for and checks each reply
        /// before it returns.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            return CommunicationStatus.Done;
        }

		/// <summary>
		/// Draws one protocol page: a centred heading, a label column at the left margin and a
		/// value column 400 units to its right, a nine-row input and output table, and a date and
		/// signature footer. Values come from My330 and the public fields, converted to the
		/// temperature unit from the application settings when the sensor or custom table measures
		/// temperature.
		/// </summary>
		protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
		{
			
			Font headFont = new Font("Arial", 20, FontStyle.Bold);
            Font tableFont = new Font("Arial", 10, FontStyle.Regular);
            // A bold copy of the table font, used for the value column and the printed time.
            Font tableFontKursiv = new Font(tableFont,FontStyle.Bold);
			string Inhalt = "";
			
			StringFormat strFormat = new StringFormat();
			StringFormat strFormat2 = new StringFormat();
			
			float x = e.MarginBounds.Left;
			float y = e.MarginBounds.Top;
			
			strFormat.Alignment = StringAlignment.Center;
			strFormat2.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(
                My.Resources.Resources.Protocol,
				headFont, Brushes.Black, e.MarginBounds, strFormat);
			
            Inhalt = My.Resources.Resources.ProductId + "\n" +
                My.Resources.Resources.Transmitter + "\n" +
                My.Resources.Resources.Tag + "\n" +
                My.Resources.Resources.Sensors + "\n" +
                My.Resources.Resources.LowerRangeValue + "\n" +
                My.Resources.Resources.SensorErrorLowerValue + "\n" +
                My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" +
                My.Resources.Resources.UpperRangeValue + "\n" +
                My.Resources.Resources.SensorErrorUpperValue + "\n" +
                My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n" +
                My.Resources.Resources.SensorBreak + "\n" +
                My.Resources.Resources.SensorShort + "\n" +
                My.Resources.Resources.SerialNumber + "\n" +
                My.Resources.Resources.PONumber + "\n" +
                My.Resources.Resources.Signature + "\n";

			// These labels pair line by line with the values built later in Inhalt2 and
			// InhaltSub2, so adding a line on one side needs the matching line on the other.
			string Inhalt2 =
                My.Resources.Resources.ProductId + "\n" +
                My.Resources.Resources.Transmitter + "\n" +
                My.Resources.Resources.Tag + "\n" +
                My.Resources.Resources.Description + "\n" +
                My.Resources.Resources.Message + "\n" +
                My.Resources.Resources.Sensors + "\n" +
                My.Resources.Resources.LowerRangeValue + "\n" +
                My.Resources.Resources.UpperRangeValue + "\n" +
                My.Resources.Resources.Connection + "\n" ;

			// Two-wire and thermocouple connections get one extra label line, matching the two
			// value lines written for them further down; the other listed types get none.
			switch (My330.MyCompleteSensor.Connection)
			{
				case MineTra._330.ConnectionType.TwoWire:
					Inhalt2 += My.Resources.Resources.WireResistance + "\n";
					break;
				case MineTra._330.ConnectionType.Tc:
					Inhalt2 += My.Resources.Resources.ColdJunctionTemperature + "\n";
					break;
				case MineTra._330.ConnectionType.ThreeWire:
					break;
				case MineTra._330.ConnectionType.ForuWire:
					break;
				case MineTra._330.ConnectionType.Vcc:
					break;
				case MineTra._330.ConnectionType.Pot:
					break;
				default:
					Inhalt2 = Inhalt2 + "N/A"+"\n";
					break;
			}
			
			string InhaltSub1 = My.Resources.Resources.SensorErrorLowerValue + "\n" +
								My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" +
								My.Resources.Resources.SensorErrorUpperValue + "\n" +
								My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
			
			string InhaltSub2 = My.Resources.Resources.SensorBreak + "\n" +
                My.Resources.Resources.SensorShort + "\n" +
                My.Resources.Resources.SerialNumber + "\n" +
                My.Resources.Resources.PONumber + "\n" +
                My.Resources.Resources.ConfigurationCounter + "\n" +
                My.Resources.Resources.OperationalHours + "\n" +
                My.Resources.Resources.Signature + "\n" +
                My.Resources.Resources.DateString + "\n";
                

			// The four correction lines are appended after a blank line only when the correction
			// switch equals 1.
			if (My330.SensorCorrectionSwitch == 1)
			{
				Inhalt = Inhalt2 + InhaltSub2 + "\n" + InhaltSub1;
			}
			else
			{
				Inhalt = Inhalt2 + InhaltSub2;
			}
			
			e.Graphics.DrawString(Inhalt, tableFont, Brushes.Black , x, y+50);
			
            // Range and correction values are wrapped as absolute temperatures in K so that
            // indexing them with currentUnit converts them to the unit chosen in settings.
            TemperatureUnit currentUnit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

			AbsoluteTemperature LowerRangeValue = new AbsoluteTemperature(My330.SpanLo / 1000M, TemperatureUnit.K);
			AbsoluteTemperature SensorErrorLowerValue = new AbsoluteTemperature(My330.SensorCorrectionLoReferenceValue / 1000M, TemperatureUnit.K);
			AbsoluteTemperature SensorErrorMeasuredLowerrValue = new AbsoluteTemperature(My330.SensorCorrectionLoMeasuredValue / 1000M, TemperatureUnit.K);
			AbsoluteTemperature UpperRangeValue = new AbsoluteTemperature(this.RangeUpper, TemperatureUnit.K);
			AbsoluteTemperature SensorErrorUpperValue = new AbsoluteTemperature(My330.SensorCorrectionHiReferenceValue / 1000M, TemperatureUnit.K);
			AbsoluteTemperature SensorErrorMeasuredUpperValue = new AbsoluteTemperature(My330.SensorCorrectionHiMeasuredValue / 1000M, TemperatureUnit.K);
			PhysicalQuantity pq1 = new PhysicalQuantity(this.RangeLower, My330.MyCompleteSensor.PhysicallyName);
			

			string unit = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
			double unitLowerRangeValue = 0;
			double unitUpperRangeValue = 0;
			double unitSensorErrorLowerValue = 0;
			double unitSensorErrorMeasuredLowerrValue = 0;
			double unitSensorErrorUpperValue = 0;
			double unitSensorErrorMeasuredUpperValue = 0;
            

			// Sensor types below 200 take the temperature flag from the sensor, all others from
			// the custom table. Temperature ranges are rounded to whole units and correction
			// values to two decimals; other ranges are printed unconverted with the unit of the
			// physical quantity or the table, and the correction values stay 0.
			if (My330.SensorType < 200)
			{
				if (My330.MyCompleteSensor.Temperature == true)
				{
					unitLowerRangeValue = (double)Math.Round(LowerRangeValue[currentUnit], 0);
					unitUpperRangeValue = (double)Math.Round(UpperRangeValue[currentUnit], 0);
					unitSensorErrorLowerValue = (double)Math.Round(SensorErrorLowerValue[currentUnit], 2);
					unitSensorErrorMeasuredLowerrValue = (double)Math.Round(SensorErrorMeasuredLowerrValue[currentUnit], 2);
					unitSensorErrorUpperValue = (double)Math.Round(SensorErrorUpperValue[currentUnit], 2);
					unitSensorErrorMeasuredUpperValue = (double)Math.Round(SensorErrorMeasuredUpperValue[currentUnit], 2);
				}
				else
				{
					unitLowerRangeValue = (double)Math.Round(this.RangeLower, 0);
					unitUpperRangeValue = (double)Math.Round(this.RangeUpper, 0);
					unit = pq1.Unit.ToString();
				}
			}
			else
			{
                if (My330.MainCustomTabel.IsTemperature == true)
				{
					unitLowerRangeValue = (double)Math.Round(LowerRangeValue[currentUnit], 0);
					unitUpperRangeValue = (double)Math.Round(UpperRangeValue[currentUnit], 0);
					unitSensorErrorLowerValue = (double)Math.Round(SensorErrorLowerValue[currentUnit], 2);
					unitSensorErrorMeasuredLowerrValue = (double)Math.Round(SensorErrorMeasuredLowerrValue[currentUnit], 2);
					unitSensorErrorUpperValue = (double)Math.Round(SensorErrorUpperValue[currentUnit], 2);
					unitSensorErrorMeasuredUpperValue = (double)Math.Round(SensorErrorMeasuredUpperValue[currentUnit], 2);
				}
				else
				{
					unitLowerRangeValue = (double)Math.Round(this.RangeLower, 0);
					unitUpperRangeValue = (double)Math.Round(this.RangeUpper, 0);
                    unit = My330.MyCompleteTabel.UnitName;
				}
			}
			
			string SensorBreak2 = "";
			// Break and short text follow one rule: a value of 21000 or more prints UpScale,
			// anything lower prints DownScale, and a switch value other than 1 prints the off
			// text.
			if (My330.SensorBreakSwitch == 1)
			{
				if (My330.SensorBreakValue >= 21000)
				{
                    SensorBreak2 = My.Resources.Resources.UpScale;
				}
				else
				{
                    SensorBreak2 = My.Resources.Resources.DownScale;
				}
			}
			else
			{
                SensorBreak2 = My.Resources.Resources.SetToOff;
			}
			
			string SensorShort2 = "";
			if (My330.SensorSCSwitch == 1)
			{
				if (My330.SensorSCValue >= 21000)
				{
					SensorShort2 = My.Resources.Resources.UpScale;
				}
				else
				{
					SensorShort2 =  My.Resources.Resources.DownScale;
				}
			}
			else
			{
				SensorShort2 = My.Resources.Resources.SetToOff;
			}


            string ProductId2 = My330.ProductID;
            string PONumber2 = My330.PONumber;
            // Prefixes the transmitter name with one of two fixed product names, chosen by whether
            // the name contains "TT".
            string Transmitter2 = Module1.transmitterName;
            if (Transmitter2.Contains("TT"))
            {
                Transmitter2 = "Jaldeto OPTITEMP " + Transmitter2;
            }
            else
            {
                Transmitter2 = "Symeza IPAQ " + Transmitter2;
            }

			string Sensors2 = My330.MyCompleteSensor.CompleteName;


			Inhalt = ProductId2 + "\n" +
                     Transmitter2 + "\n" +
                     Tag + "\n" +
                     Sensors2 + "\n" +
                     Convert.ToString(unitLowerRangeValue) + " " + unit + "\n" +
                     Convert.ToString(SensorErrorLowerValue) + " " + unit + "\n" +
                     Convert.ToString(SensorErrorMeasuredLowerrValue) + " " + unit + "\n" +
                     Convert.ToString(ErrorCorrectionLower) + " " + unit + "\n" +
                     Convert.ToString(unitUpperRangeValue) + " " + unit + "\n" +
                     Convert.ToString(ErrorCorrectionUpper) + " " + unit + "\n" +
                     SensorBreak2 + "\n" +
                     SensorShort2 + "\n" +
                     SerialNumber + "\n" +
                     PONumber2 + "\n" +
                     UserSign + "\n\n\n";

			// Value lines in the same order as the labels in Inhalt2, ending with the range lines
			// before the connection lines are added.
			Inhalt2 = ProductId2 + "\n" +
                      Transmitter2 + "\n" +
                      My330.Tag + "\n" +
                      My330.Descriptor + "\n" +
                      My330.Message + "\n" +
                      My330.MyCompleteSensor.ComboBoxName + "\n" +
                      Convert.ToString(unitLowerRangeValue) + " " + unit + "\n" +
                      Convert.ToString(unitUpperRangeValue) + " " + unit + "\n";

			// Loop resistance divided by 1000 and printed with an ohm sign, so 1500 prints as 1.5
			// Ω.
			decimal WireResistance = My330.RTD_2wireLoopResistance / 1000M;
			
			switch (My330.MyCompleteSensor.Connection)
			{
				case MineTra._330.ConnectionType.TwoWire:
                    Inhalt2 = Inhalt2 + My.Resources.Resources.TwoWire + "\n" + WireResistance.ToString() + " Ω\n";
					break;
				case MineTra._330.ConnectionType.ThreeWire:
                    Inhalt2 = Inhalt2 + My.Resources.Resources.ThreeWire + "\n";
					break;
				case MineTra._330.ConnectionType.ForuWire:
                    Inhalt2 = Inhalt2 + My.Resources.Resources.FourWire + "\n";
					break;
				case MineTra._330.ConnectionType.Tc:
                    Inhalt2 = Inhalt2 + My.Resources.Resources.TwoWire +"\n";
					string CJCType = "";
					// CJC selection 1 prints internal and 2 external; 3 also prints the fixed
					// value converted from K to the settings unit with up to two decimals; any
					// other value prints N/A.
					switch (My330.CJCSelectType)
					{
						case 1:
							CJCType = My.Resources.Resources.CJCInternal;
							break;
						case 2:
							CJCType = My.Resources.Resources.CJCExternal;
							break;
						case 3:
							CJCType = My.Resources.Resources.CJCFixed + " ";
							TemperatureUnit currentUnit2 = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
							string CJCFixedValue =  (new AbsoluteTemperature((decimal)My330.CJCFixedValue / 1000M,TemperatureUnit.K)).ToString("0.##", currentUnit2);
							CJCType = CJCType + CJCFixedValue + " " + currentUnit2.ToString();
							break;
						default:
							CJCType = "N/A";
							break;
					}
					Inhalt2 = Inhalt2 + CJCType +"\n";
					break;
				case MineTra._330.ConnectionType.Pot:
					Inhalt2 = Inhalt2 +"Potentiometer \n";
					break;
				case MineTra._330.ConnectionType.Vcc:
					Inhalt2 = Inhalt2 +"Volt \n";
					break;
				default:
					Inhalt2 = Inhalt2 + "N/A"+"\n";
					break;
			}


			InhaltSub1 = Convert.ToString(unitSensorErrorLowerValue) + " " + unit + "\n" +
                         Convert.ToString(unitSensorErrorMeasuredLowerrValue) + " " + unit + "\n" +
                         Convert.ToString(unitSensorErrorUpperValue) + " " + unit + "\n" +
                         Convert.ToString(unitSensorErrorMeasuredUpperValue) + " " + unit + "\n";

			// Operational hours print RuntimeCounter as stored, and the date line is the device's
			// ConfigDate string, not the time of printing.
			InhaltSub2 = SensorBreak2 + "\n" + SensorShort2 + "\n" +
                         My330.SNBatch + "\n" +
                         My330.PONumber + "\n" +
                         My330.ConfigurationCounter.ToString() + "\n" +
                         My330.RuntimeCounter.ToString() + "\n" +
                         My330.ConfigUserSign + "\n" +
                         My330.ConfigDate + "\n";
			
			if (My330.SensorCorrectionSwitch == 1)
			{
				Inhalt = Inhalt2 + InhaltSub2 + "\n" + InhaltSub1;
			}
			else
			{
				Inhalt = Inhalt2 + InhaltSub2;
			}
			
			e.Graphics.DrawString(Inhalt, tableFontKursiv, Brushes.Black ,
			                      x+400, y+50);
			
			//! ############ schreiben der Simulations oder Messwerttabelle ####################
			// positionieren der Tabelle

			int MeasuredValuePosY = 400;
			// The table starts 400 below the top margin, or 450 when the correction block adds
			// five more lines above it.
			if (My330.SensorCorrectionSwitch == 1)
			{
				MeasuredValuePosY = 450;
			}
			e.Graphics.DrawString("_______________________________________________________________________", tableFont, Brushes.Black,
			                      x, y+MeasuredValuePosY);
			
			e.Graphics.DrawString(
                My.Resources.Resources.Input + " (" + unit + ")",
				tableFont, Brushes.Black , new RectangleF(x, y+MeasuredValuePosY+25, 100, 200),strFormat2);
			
			double InputMax = unitUpperRangeValue;
			double InputMin = unitLowerRangeValue;
			// The input column splits the rounded range into eight equal steps.
			decimal InpuSpan = (decimal)(InputMax-InputMin);
			string formatString = "";
			// Whole-number steps print with optional decimals, others always with two. Example: 0
			// to 400 gives steps of 50 and rows 0, 50 ... 400; 0 to 100 gives 12.5 per step and
			// rows 0.00, 12.50 ... 100.00.
			if (decimal.Truncate(InpuSpan/8) == InpuSpan/8)
			{
				formatString = "0.##";
			}
			else
			{
				formatString = "0.00";
			}
			
			// Nine rows, i from 0 to 8, spaced 30 units apart and starting 85 below the header
			// line, so the last row sits 325 below it.
			for (int i = 0; i <= 8; i++)
			{
				decimal measureValue = (decimal)InputMin + InpuSpan*i/8;
				Inhalt = "" + measureValue.ToString(formatString,currentUnit);
				e.Graphics.DrawString(Inhalt, tableFont, Brushes.Black , new RectangleF(x , y+MeasuredValuePosY+85+i*30, 100, 200),strFormat2);
			}
			
			e.Graphics.DrawString(
                My.Resources.Resources.TheoreticalOut + " (mA)", 
				tableFont, Brushes.Black , new RectangleF(x+150, y+MeasuredValuePosY+25, 110, 200),strFormat2);
			
			// The theoretical output runs linearly over 4 to 20 mA in 2 mA steps, 4, 6 ... 20, one
			// per input row.
			decimal OutputSpan = 20-4;
			for (int i = 0; i <= 8; i++)
			{
				Inhalt = (4 + OutputSpan*i/8).ToString("0.##");
				e.Graphics.DrawString(Inhalt, tableFont, Brushes.Black , new RectangleF(x+150-30 , y+MeasuredValuePosY+85+i*30, 100, 200),strFormat2);
			}
			
			e.Graphics.DrawString(
                My.Resources.Resources.MeasuredOut + " (mA)",
				tableFont, Brushes.Black , new RectangleF(x+150+150, y+MeasuredValuePosY+25, 110, 200),strFormat2);
			
			// Measured output and difference columns are printed as blank lines, one per row.
			for (int i = 0; i <= 8; i++)
			{
				e.Graphics.DrawString("_________", tableFont, Brushes.Black , new RectangleF(x+150+150, y+MeasuredValuePosY+85+i*30, 100, 200),strFormat2);
			}
			
			e.Graphics.DrawString(
                My.Resources.Resources.Diff + " (%)", 
				tableFont, Brushes.Black , new RectangleF(x+150+150+150, y+MeasuredValuePosY+25, 100, 200),strFormat2);
			
			for (int i = 0; i <= 8; i++)
			{
				e.Graphics.DrawString("_________", tableFont, Brushes.Black , new RectangleF(x+150+150+150, y+MeasuredValuePosY+85+i*30, 100, 200),strFormat2);
			}
			
			
			
			
			// ####### Ende Tabelle ###################

            System.DateTime zeitpunkt = DateTime.Now;
            // The footer sits 475 below the table start, below the last row at 325; the right side
            // shows the time of printing and a line for the signature.
            Inhalt = My.Resources.Resources.DateString + "\n\n" +
                     My.Resources.Resources.Signature;

            e.Graphics.DrawString(Inhalt, tableFont, Brushes.Black,
			                      x, y+MeasuredValuePosY+475);
			
            Inhalt = zeitpunkt.ToString() + "\n\n" +
                     "_________________________________";
			e.Graphics.DrawString(Inhalt, tableFontKursiv, Brushes.Black,
			                      x+300, y+MeasuredValuePosY+475);
			
		}
	
	#endregion Transmitter Schnittstellenmethoden

		
	}
}
