/*
 * Reads, writes and prints the configuration of one transmitter model over a 9600-baud serial
 * link. It keeps a device image (an SC1504 held in My530) and public fields that mirror it for the
 * rest of the program. Each exchange follows one pattern: clear the shared
 * FormCommunication.AnswerFrom_9600_Port string, send a frame that My530 builds, poll that string
 * for about two seconds while pumping UI messages, then check it with CheckAnswer and split it
 * with CheckHartAnswerWithResponse. Reading starts with InitReadFromTransmitter and ends in
 * TryReadFromTransmitter, which replaces My530 with the parsed reply and then fetches the custom
 * table and the device status. Writing sends the unlock, user configuration, optional custom table
 * and identity in that order. OnPrintProtocolPage draws a protocol page from the current image,
 * with a nine-point 4 to 20 mA check table.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using MineTra._330;


namespace MineTra
{
    using Resources = My.Resources.Resources;

    /// <summary>
    /// Serializable holder of the UI-facing configuration plus the My530 device image.
    /// TryReadFromTransmitter and the ReadMore pair return Wait until their reply is there, so the
    /// caller has to call them again until they return Done or ErrorState.
    /// </summary>
    [Serializable]
    public class Transmitter_530 : TransmitterBase
    {
        /// <summary>
        /// Range limits in engineering units. The defaults come straight from SpanLoFloat and
        /// SpanHiFloat, while a device read divides the integer SpanLo and SpanHi by 1000, so
        /// SpanHi 150000 gives 150. The printout uses these fields for standard sensors that do not
        /// measure temperature.
        /// </summary>
        public decimal RangeLower = 0;
        public decimal RangeUpper = 0;
        /// <summary>
        /// Class-side direction for a sensor break and a short. Device code 0 (output off) is
        /// mapped to UpScale, so only DownScale and UpScale appear here; the initializer value, 0,
        /// reads as DownScale until SetDefaultValues runs.
        /// </summary>
        public ErrorIndication SensorBreak = new ErrorIndication();
        public ErrorIndication SensorShort = new ErrorIndication();
        /// <summary>
        /// Mirrors whether My530.SensorCorrectionSwitch is non-zero. After a device read, the two
        /// bounds below hold the measured correction points divided by 1000.
        /// </summary>
        public bool ErrorCorrectionSwitch = false;
        public decimal ErrorCorrectionLower = 0;
        public decimal ErrorCorrectionUpper = 0;
        public string Tag;
        public string UserSign;
        /// <summary>
        /// Eight digits, year then month then day, taken from DateTime.Now in SetDefaultValues and
        /// before every write; a device read replaces it with the device's own value.
        /// </summary>
        public string ConfigDate;
        /// <summary>
        /// Copied from My530.MainFilter on read. InitWriteToTransmitter casts it back to a byte, so
        /// a value above 255 wraps around.
        /// </summary>
        public int FilterLevel = 0;
        /// <summary>
        /// Filled from My530.RuntimeCounter by a plain Int32 cast on each successful read.
        /// </summary>
        public int Hour24Counter = 0;

        public string FactoryId;
        public string PCNumber;
        public string CalibrationNumber;
        public string CalibrationDate;
        public string CPUno;
        public string TypeOfTransmitter;


        #region pilha R150
        //identy
        public string ProductId;
        public string HW;
        public string SerialNumber;
        public string VoNumber;
        public string SoftwareVer;

        /// <summary>
        /// Sensor code taken from My530.SensorType on read. It selects which _330.Sensor
        /// description is built, and it drives the custom-table and print branches through
        /// My530.SensorType.
        /// </summary>
        public Byte SensorNumber = 0;
        public string ComboBoxTransmitterName;
        public string ComboBoxTransmitterConnection;

        /// <summary>
        /// Kept apart from My530.MainCustomTabel; the latter is the table that a read fills and a
        /// write sends.
        /// </summary>
        public CustomTabel MyCustomTabel = new CustomTabel();
        public _330.Sensor MyCompleteSensor = new _330.Sensor(13);

        public bool CustomTabel = false;
        #endregion  

        /// <summary>
        /// Set false by SetDefaultValues and set true as soon as the command 41 reply parses. Later
        /// failures in the same read do not reset it.
        /// </summary>
        public bool TransmitterConnected = false;

        /// <summary>
        /// Device image holding the raw device values. TryReadFromTransmitter swaps in a whole new
        /// object on a valid reply, so a reference held to the old instance keeps the old values.
        /// </summary>
        public SC1504 My530 = new SC1504();


        /// <summary>
        /// Fills the public fields from a fresh SC1504, so a new object shows device defaults
        /// before any read.
        /// </summary>
        public Transmitter_530(string name)
            : base(name)
        {
            this.SetDefaultValues();
        }


        /// <summary>
        /// Derives the public fields from the default My530 image, forces both error switches to up
        /// scale and stamps today's date into both the field and My530.
        /// </summary>
        private void SetDefaultValues()
        {

            RangeLower = (decimal)My530.SpanLoFloat;
            RangeUpper = (decimal)My530.SpanHiFloat;
           
            SensorNumber = My530.MyCompleteSensor.SensorNumber;
            ComboBoxTransmitterName = My530.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My530.MyCompleteSensor.ConnectionName;

            // Because the switch is forced to 2 just here, the switch below takes the up-scale
            // case; the other cases matter only if this assignment changes.
            My530.SensorBreakSwitch = 2;                   //up scale

            switch (My530.SensorBreakSwitch)
            {
                case 0:  //output off
                    SensorBreak = ErrorIndication.UpScale;
                    break;
                case 1:  //down scale
                    SensorBreak = ErrorIndication.DownScale;
                    break;
                case 2:  //up scale
                    SensorBreak = ErrorIndication.UpScale;
                    break;
                default:
                    SensorBreak = ErrorIndication.UpScale;
                    break;
            }

            My530.SensorSCSwitch = 2;                  //up scale

            switch (My530.SensorSCSwitch)
            {
                case 0:  //output off
                    SensorShort = ErrorIndication.UpScale;
                    break;
                case 1:  //down scale
                    SensorShort = ErrorIndication.DownScale;
                    break;
                case 2:  //up scale
                    SensorShort = ErrorIndication.UpScale;
                    break;
                default:
                    SensorShort = ErrorIndication.UpScale;
                    break;
            }

            // Any non-zero correction switch counts as on. Unlike the read path, these default
            // values are taken without dividing by 1000.
            if (My530.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
                ErrorCorrectionLower = (decimal)My530.SensorCorrectionLoMeasuredValue;
                ErrorCorrectionUpper = (decimal)My530.SensorCorrectionHiMeasuredValue;
            }
            else
            {
                ErrorCorrectionSwitch = false;
                ErrorCorrectionLower = 0m;
                ErrorCorrectionUpper = 0m;
            }

           

            FilterLevel = My530.MainFilter;

            // The date goes into the device image as well as the field, since every frame is built
            // from My530.
            DateTime DataTime = DateTime.Now;
            ConfigDate = DataTime.ToString("yyyyMMdd");
            My530.ConfigDate = ConfigDate;

            TransmitterConnected = false;

            
            
        }

        /// <summary>
        /// Starts a read. The shared answer string is cleared first, so TryReadFromTransmitter only
        /// sees the reply to this command. Both branches build command 41 with the same arguments,
        /// so ReadHistory does not change the frame.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            FormCommunication.AnswerFrom_9600_Port = "";
            string Message = My530.BuildReadDeviceCommand_41("00", "00", true);

            if (Module1.ReadHistory)
            {
                Message = My530.BuildReadDeviceCommand_41("00", "00", true);
            }
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
        }

        /// <summary>
        /// Returns Wait until the command 41 reply is there; after that it runs to the end in one
        /// call and blocks for the table and status exchanges. Any failure shows a message and
        /// returns ErrorState, but fields already copied keep their new values.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            CultureInfo US = new CultureInfo("en-US");

            if (FormCommunication.AnswerFrom_9600_Port == "")
                return CommunicationStatus.Wait;

            // Parses into a scratch object, so My530 is replaced only when the reply is valid.
            SC1504 TempTrans = new SC1504();
            if ( SC1504.UpDateFromCommand_41_V2_530( FormCommunication.AnswerFrom_9600_Port, TempTrans) == false)
            {
                // On a parse failure the parser's error text is shown and My530 keeps its previous
                // contents.
                MessageBox.Show(TempTrans.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }
            // From here on TempTrans and My530 are the same object, so the status parse at the end
            // writes into My530 through TempTrans.
            My530 = TempTrans;
            TransmitterConnected = true;

            // Any other API version only triggers a warning; the read continues with the parsed
            // values.
            if (My530.APIVersion != "01.01.00")
            {
                MessageBox.Show( "Please update MineTra3(API=01.01.00) / The transmitter has a newer API interface " + My530.APIVersion);
            }

            // New method for assigning Sensor type and connections Type 
            SensorNumber = My530.SensorType;
            // Rebuilds the sensor description from the type byte, replacing the one that came with
            // the parsed reply; the combo box names are then taken from it.
            _330.Sensor SensorTemp = new _330.Sensor(SensorNumber);
            My530.MyCompleteSensor = SensorTemp;

            ComboBoxTransmitterName = My530.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My530.MyCompleteSensor.ConnectionName;

            // Device spans are integers scaled by 1000, so SpanLo -50000 gives a RangeLower of
            // -50.
            RangeUpper = (decimal)My530.SpanHi / 1000;
            RangeLower = (decimal)My530.SpanLo / 1000;
            Tag  = My530.Tag;
            UserSign = My530.ConfigUserSign;
            ConfigDate = My530.ConfigDate;
            FilterLevel = My530.MainFilter ;

            // The runtime counter is narrowed to Int32 with a plain cast.
            Hour24Counter = (Int32)My530.RuntimeCounter  ;
                  
            // Identity fields mirrored from the device image; TryReadMoreFromTransmitter can
            // overwrite them later with factory data.
            ProductId = My530.ProductID ;
            HW = My530.HWVersion ;
            SerialNumber = My530.SNBatch ;
            VoNumber = My530.PONumber ;
            SoftwareVer = My530.Firmware  ;

            if (My530.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
            }
            else 
            {
                ErrorCorrectionSwitch = false ;
            }

            // Scaled in the same way whatever the switch says, so the values are still copied when
            // correction is off.
            ErrorCorrectionLower = (decimal)(My530.SensorCorrectionLoMeasuredValue / 1000d);
            ErrorCorrectionUpper = (decimal)(My530.SensorCorrectionHiMeasuredValue / 1000d);

            // Device code 0 (output off) and any unknown code are rewritten to 2 in My530, so the
            // next write sends up-scale mode. The break value is set to one fixed number for up
            // scale and another for down scale, to match the direction chosen.
            switch (My530.SensorBreakSwitch)
            {
                case 0:  //output off
                    SensorBreak = ErrorIndication.UpScale;  //start only in upscale
                    My530.SensorBreakSwitch = 2;
                    My530.SensorBreakValue = 22000;
                    break;
                case 1:  //down scale
                    SensorBreak = ErrorIndication.DownScale;
                    My530.SensorBreakValue = 3550;
                    break;
                case 2:  //up scale
                    SensorBreak = ErrorIndication.UpScale;
                    My530.SensorBreakValue = 22000;
                    break;
                default:  //up scale
                    SensorBreak = ErrorIndication.UpScale;
                    My530.SensorBreakSwitch = 2;
                    My530.SensorBreakValue = 22000;
                    break;
            }

            // Same mapping for the short-circuit switch and its value.
            switch (My530.SensorSCSwitch)
            {
                case 0:  //output off
                    SensorShort = ErrorIndication.UpScale;  //start only in upscale
                    My530.SensorSCSwitch = 2;
                    My530.SensorSCValue = 22000;
                    break;
                case 1:  //down scale
                    SensorShort = ErrorIndication.DownScale;
                    My530.SensorSCValue = 3550;
                    break;
                case 2:  //up scale
                    SensorShort = ErrorIndication.UpScale;
                    My530.SensorSCValue = 22000;
                    break;
                default:  //up scale
                    SensorShort = ErrorIndication.UpScale;
                    My530.SensorSCSwitch = 2;
                    My530.SensorSCValue = 22000;
                    break;
            }

            string ErrorInformation = "";
            string ErrorLocation = "";
            string Message = "";

            // Each wait loop polls 20 times at 100 ms, so a reply has about two seconds to arrive.
            // Application.DoEvents keeps the UI message loop running while the thread sleeps.
            Int16 LoopDelay = 20;  
       
            // Read Custom Table
            if ( My530.SensorType == 2 || My530.SensorType == 3|| My530.SensorType == 4 || My530.SensorType == 129 ||
                 My530.SensorType == 130 || My530.SensorType == 208 || My530.SensorType == 240 || My530.SensorType == 244 || My530.SensorType == 245 )
            { 
                // The table is fetched only for the sensor types listed above and only when the
                // device reports the switch as non-zero. For other types the else branch forces
                // the switch to 0.
                if (My530.CustomTableSwitch != 0) //1 = means enable otherwise it will be non customer table
                {
                    byte  TableLenght = 0;
                    FormCommunication.AnswerFrom_9600_Port = "";
                    Message = "";

                    // Command 50 reads the table info first; its reply gives the unit bytes and
                    // the row count that plans the block reads.
                    if (My530.BuildHartReadInfo_50(ref Message, true) == true)
                    {
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                        LoopDelay = 20;
                        while (FormCommunication.AnswerFrom_9600_Port == "" & LoopDelay != 0)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                            LoopDelay -= 1;
                        }
                        // On timeout the read aborts; the custom table in My530 is left as it was.
                        if (LoopDelay == 0)
                            return (CommunicationStatus.ErrorState);

                        ErrorInformation = "";
                        ErrorLocation = "";
                        if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                        {
                            MessageBox.Show(ErrorInformation + " / " + ErrorLocation);
                            return CommunicationStatus.ErrorState;
                        }

                        string[] AnswerData = null;
                        My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);
                        // Field 2 is parsed as decimal and must be 1; the fields after it are hex
                        // bytes. If it is not 1, the table is skipped and the read goes on to the
                        // status step.
                        if (Convert.ToUInt16(AnswerData[2]) == 1)
                        {
                            My530.HartRawUnitClass = Convert.ToByte(AnswerData[3], 16);
                            My530.HartRawUnitCode = Convert.ToByte(AnswerData[4], 16);

                            My530.HartOutputUnitClass = Convert.ToByte(AnswerData[5], 16);
                            My530.HartOutputUnitCode = Convert.ToByte(AnswerData[6], 16);
                            // Row count. At most 25 rows come back per request, so a longer table
                            // takes two requests.
                            TableLenght = Convert.ToByte(AnswerData[7], 16);

                            // DoneTable ends the loop; OnlyTwo is true while the first of two
                            // blocks is still to be read.
                            Boolean DoneTable = false;
                      
                            Boolean OnlyTwo = true;

                            Int16 Differens = 0;

                            Int16 Read = 0;

                            // Collects rows from both blocks as two string columns, In and Out,
                            // before the table is handed to MainCustomTabel.
                            System.Data.DataTable dTable = new System.Data.DataTable();
                            dTable.Clear();

                            string ColumnText = "In";

                            dTable.Columns.Add(ColumnText, typeof(string));
                            ColumnText = "Out";
                            dTable.Columns.Add(ColumnText, typeof(string));


                            do
                            {
                                FormCommunication.AnswerFrom_9600_Port = "";
                                Message = "";
                                CustomTabel Table_tmp = new CustomTabel();

                                // Block plan, traced for 40 rows: the first pass reads 25 from
                                // offset 0 and the second reads 40 - 25 = 15 from offset 25. For
                                // 10 rows OnlyTwo is cleared at once, and one read of 10 from
                                // offset 0 ends the loop. A count of 0 sends one request for zero
                                // entries and stores an empty table.
                                if (TableLenght > 25)  //this is maximum table values we can read at one time 
                                {
                                    if (OnlyTwo == true)
                                    {
                                        Read = 25;
                                        Differens = 0;
                                    }
                                    else
                                    {
                                        Read = (byte)(TableLenght - 25);
                                        Differens = 25;
                                    }
                                }
                                else
                                {
                                    Read = TableLenght;
                                    Differens = 0;
                                    OnlyTwo = false;
                                }


                                // Command 52 asks for Read entries starting at Differens; a false
                                // from the builder aborts the whole read.
                                if (My530.BuildHartReadTabel_52(ref Message, true, ref Table_tmp, (byte)Read, (byte)Differens) == true)
                                {

                                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                                    LoopDelay = 20;
                                    while (FormCommunication.AnswerFrom_9600_Port == "" & LoopDelay != 0)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                        LoopDelay -= 1;
                                    }

                                    if (LoopDelay == 0)
                                        return CommunicationStatus.ErrorState;

                                    ErrorInformation = "";
                                    ErrorLocation = "";

                                    if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                                    {
                                        MessageBox.Show(ErrorInformation + " / " + ErrorLocation);
                                        return CommunicationStatus.ErrorState;
                                    }

                                    String[] TableValue = new string[2];
                                    My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);


                                    // Entry pairs start at field 8. Fields 4 to 7 of this reply
                                    // carry the unit bytes, which are taken after the last block.
                                    UInt64 Start = 8;
                                   
                                    UInt64 TableEntries = 0;
                                    TableEntries = Convert.ToByte(AnswerData[2], 16);

                                    // Field 3 gives how many entries this reply holds. Each entry
                                    // takes two fields, In then Out, so Start moves on by 2 per
                                    // row: 8 and 9, then 10 and 11, and so on.
                                    for (Int32 i = Convert.ToByte(AnswerData[3], 16); i > 0; i--)
                                    {
                                        
                                            decimal TempIn = (decimal)SC1504.MyStringToSingel(AnswerData[Start]);
                                     
                                            decimal TempOut = (decimal)SC1504.MyStringToSingel(AnswerData[Start + 1]);

                                        

                                            if (My530.HartRawUnitCode == 58) //58 = Resistance Ω the transmitter send in kΩ so we must convert to  Ω
                                            {
                                                // For example, 1.2 as sent becomes 1200.
                                                TempIn = TempIn * 1000;
                                            }

                                            try
                                            {
                                                // Up to four decimals with trailing zeros dropped:
                                                // 12.34567 gives 12.3457 and 5.0 gives 5.
                                                TableValue[0] = TempIn.ToString("0.####");
                                                TableValue[1] = TempOut.ToString("0.####");
                                            }
                                            catch (Exception)
                                            {
                                                MessageBox.Show("Error building table");
                                            }

                                            // TableValue is one array reused for every row; each
                                            // Rows.Add call builds a new row from its current
                                            // contents.
                                            dTable.Rows.Add(TableValue);
                                            Start++;
                                            Start++;
                                        
                                    }

                                    // After the first of two blocks only the flag flips and the
                                    // loop asks for the second block. After the final block the
                                    // table and the units are stored.
                                    if (OnlyTwo == true)
                                    {
                                        OnlyTwo = false;
                                    }
                                    else
                                    {
                                        // The unit bytes from the last table reply overwrite those
                                        // from the info reply, and they are copied into
                                        // MainCustomTabel along with the rows.
                                        My530.MainCustomTabel.MyCustomTabel = dTable;

                                        My530.HartOutputUnitClass = Convert.ToByte(AnswerData[6], 16);
                                        My530.HartOutputUnitCode = Convert.ToByte(AnswerData[7], 16);

                                        My530.HartRawUnitClass = Convert.ToByte(AnswerData[4], 16);
                                        My530.HartRawUnitCode = Convert.ToByte(AnswerData[5], 16);

                                        My530.MainCustomTabel.UnitClass = My530.HartOutputUnitClass;
                                        My530.MainCustomTabel.UnitNumber = My530.HartOutputUnitCode; 

                                        My530.MainCustomTabel.UnitRawClass = My530.HartRawUnitClass;
                                        My530.MainCustomTabel.UnitRawCode =  My530.HartRawUnitCode;

                                        DoneTable = true;
                                    }
                                }
                                else
                                {
                                    return CommunicationStatus.ErrorState;
                                }
                            }
                            while (DoneTable == false);
                        }
                    }
                }
            }
            else
            {
                // Sensor types outside the list get the switch forced off, which also keeps
                // InitWriteToTransmitter from sending any table commands.
                My530.CustomTableSwitch = 0;
            }

            // Read device statu
            FormCommunication.AnswerFrom_9600_Port = "";           
            Message = "";
            // BuildReadDeviceStatus signals failure with the text "false" rather than a bool.
            if ((Message = My530.BuildReadDeviceStatus("00", true)) != "false")
            { FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false); }
            else
            { return CommunicationStatus.ErrorState; }
            LoopDelay = 20;
            while (FormCommunication.AnswerFrom_9600_Port == "" & LoopDelay != 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                LoopDelay -= 1;
            }
            if (LoopDelay == 0)
            {
                return CommunicationStatus.ErrorState;
            }

            // The status reply is parsed into TempTrans, which is My530. It supplies the loop
            // voltage, the device temperature and the unlock status that InitWriteToTransmitter
            // checks later.
            if (SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, TempTrans) == false)
            {
                MessageBox.Show(TempTrans.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }

            My530.LoopVoltage = TempTrans.LoopVoltage;
            My530.DeviceTemperature = TempTrans.DeviceTemperature;
            My530.UnLockStatus = TempTrans.UnLockStatus;  

            return CommunicationStatus.Done;
        }


        /// <summary>
        /// Writes the configuration in a fixed order, and each step waits for and checks its own
        /// answer before the next one starts. The order is: the unlock when needed, the user
        /// configuration, then the table clear, block writes, info check and info write when the
        /// custom table is on, and the identity last. The first failure returns ErrorState and
        /// leaves the device with the steps done so far. It relies on My530.UnLockStatus from an
        /// earlier read.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            
            // Resets the shared Module202 status, the same flag that the ReadMore pair polls.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
            CultureInfo US = new CultureInfo("en-US");
            Int16 LoopDelay = 20;

            // Every write stamps today's date and the current filter level into the device image
            // before any frame is built.
            DateTime DataTime = DateTime.Now;
            ConfigDate = DataTime.ToString("yyyyMMdd");
            My530.ConfigDate = ConfigDate;
            My530.MainFilter = (byte)FilterLevel;


            FormCommunication.AnswerFrom_9600_Port = "";
            string Message;
            Int16  ir;
            string ErrorInformation = "";
            string ErrorLocation = "";
            string PasswordTemp = "";
            Byte UnLockStatus = My530.UnLockStatus;


            // Only status 1 or 2 needs the unlock command; any other value goes straight to the
            // configuration write.
            if (UnLockStatus == 1 || UnLockStatus == 2)
            {


            // A device password that differs from the stored Module1.Password is sent, unless it
            // is the eight-asterisk mask; in that case, or when the two are equal, the stored
            // password is sent.
            if (My530.Password != Module1.Password)
                {
                    if (My530.Password != "********")
                    {
                        PasswordTemp = My530.Password;
                    }
                    else
                    {
                        PasswordTemp = Module1.Password;
                    }
                }
                else
                {
                    PasswordTemp = Module1.Password;
                }

                // An empty password is sent as one space, so the unlock command carries a
                // non-empty password field.
                if (PasswordTemp == "")
                    PasswordTemp = " ";

                Message = My530.BuildWriteUnLockCommand_08("00", PasswordTemp, true);

                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                // Wait for answer  
                ir = (Int16)LoopDelay;
                while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    ir -= 1;
                }

                if (ir == 0)
                {
                    return CommunicationStatus.ErrorState;
                }

                ErrorInformation = "";
                ErrorLocation = "";

                if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                {
                    MessageBox.Show(ErrorInformation);
                    // A rejected unlock clears Module1.Password; a successful one stores the
                    // password that worked.
                    Module1.Password = "";

                    return CommunicationStatus.ErrorState;
                }

               Module1.Password = PasswordTemp;
            }


            FormCommunication.AnswerFrom_9600_Port = "";
            Message = "";


            // BuilWriteUserConfig_330_G2 packs the configuration from My530; a false result stops
            // the write before anything else is sent.
            if ( My530.BuilWriteUserConfig_330_G2( ref Message, true) == true)
            {
                
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                // Wait for answer  
                ir = (Int16)LoopDelay;
                while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    ir -= 1;
                }

                if (ir == 0)
                { 
                    return CommunicationStatus.ErrorState; 
                }

                ErrorInformation = "";
                ErrorLocation = "";

                if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                {
                    MessageBox.Show(ErrorInformation);
                     return CommunicationStatus.ErrorState;
                }
            }
            else
            {
               return CommunicationStatus.ErrorState;
            }

            // Only switch value 1 starts the table sequence; the read path clears the switch for
            // sensor types that do not use a table.
            if (My530.CustomTableSwitch == 1)
            {
                FormCommunication.AnswerFrom_9600_Port = "";
                Message = "";
                // Command 54 clears the stored table first. If the builder returns false, nothing
                // is sent and the block writes still follow.
                if (My530.BuildHartClearTabel_54(ref Message, true) == true)
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                    // Wait for answer  
                    ir = (Int16)LoopDelay;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        ir -= 1;
                    }

                    if (ir == 0)
                        return CommunicationStatus.ErrorState;

                    ErrorInformation = "";
                    ErrorLocation = "";

                    if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                    {
                        MessageBox.Show(ErrorInformation + " / " + ErrorLocation);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] AnswerData = null;
                    My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);
                    UInt16 Temp;
                    try
                    {
                        Temp = Convert.ToUInt16(AnswerData[3], 16);
                    }
                    catch (Exception)
                    {
                    }
                }


                //Table clear Done

                Boolean DoneTable = false;
                // Here OnlyTwo means the second block has already been queued, so it starts false,
                // unlike in the read loop.
                Boolean OnlyTwo = false;

                FormCommunication.AnswerFrom_9600_Port = "";
                Message = "";


                // The first block is at most 25 rows from offset 0. The byte cast wraps row counts
                // above 255, so 300 rows becomes 44.
                Byte TableLenght = (byte)My530.MainCustomTabel.MyCustomTabel.Rows.Count;
                Byte Offset = 0;
                if (TableLenght > 25)
                    TableLenght = 25;
                do
                {
                    FormCommunication.AnswerFrom_9600_Port = "";
                    Message = "";


                    // Command 53 carries TableLenght rows from Offset, taken from My530. A false
                    // from the builder skips the send, and the loop still moves on.
                    if (My530.BuildHartWriteTabel_53(ref Message, true, My530, Offset, TableLenght) == true)
                    {

                                               

                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                        // Wait for answer  
                        ir = (Int16)LoopDelay;
                        while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                            ir -= 1;
                        }

                        if (ir == 0)
                            return CommunicationStatus.ErrorState;

                        ErrorInformation = "";
                        ErrorLocation = "";

                        if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                        {
                            MessageBox.Show("Error in table " + ErrorInformation + " / DeviceStatus = " + ErrorLocation);
                            return CommunicationStatus.ErrorState;
                        }

                        string[] AnswerData = null;
                        My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);
                    }

                    // Plan for the next block, traced for 40 rows: after 25 rows are written at
                    // offset 0, the count gives 40 - 25 = 15 rows at offset 25 and OnlyTwo is set.
                    // After that block the same test sets DoneTable. For 25 rows or fewer, one
                    // write ends the loop.
                    TableLenght = (byte)My530.MainCustomTabel.MyCustomTabel.Rows.Count;
                    if (TableLenght > 25 )
                    {
                        TableLenght -= 25;
                        Offset = 25;
                        if (OnlyTwo == false)
                        {
                            OnlyTwo = true;
                        }
                        else
                        {
                            DoneTable = true;
                        }
                    }
                    else
                    {
                        DoneTable = true;
                    }
                }

                    
                while (DoneTable == false);







                // Read transmitter for information

                FormCommunication.AnswerFrom_9600_Port = "";
                Message = "";
                // Reads the table info back with command 50. Field 9 must be 1 for the table to
                // count as accepted; a missing or unparsable field also returns ErrorState.
                if (My530.BuildHartReadInfo_50(ref Message, true) == true)
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                    // Wait for answer  
                    ir = (Int16)LoopDelay;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        ir -= 1;
                    }

                    if (ir == 0)
                        return CommunicationStatus.ErrorState;

                    ErrorInformation = "";
                    ErrorLocation = "";

                    if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                    {
                        MessageBox.Show(ErrorInformation + " / " + ErrorLocation);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] AnswerData = null;
                    My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);
                    try
                    {
                        if (Convert.ToUInt16(AnswerData[9]) != 1)
                        {
                            MessageBox.Show("Table not Ok / " + ErrorLocation);
                            return CommunicationStatus.ErrorState;
                        }
                    }
                    catch (Exception)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                }


                //Write info 
                FormCommunication.AnswerFrom_9600_Port = "";
                Message = "";
                // Command 51 writes the table header with the full row count, byte cast as above;
                // field 2 of its reply must be 1.
                TableLenght = (byte)My530.MainCustomTabel.MyCustomTabel.Rows.Count;
                if (My530.BuildHartWriteInfo_51(ref Message, TableLenght, true) == true)
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
                    // Wait for answer  
                    ir = (Int16)LoopDelay;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        ir -= 1;
                    }

                    if (ir == 0)
                        return  CommunicationStatus.ErrorState ;

                    ErrorInformation = "";
                    ErrorLocation = "";

                    if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
                    {
                        MessageBox.Show(ErrorInformation + " / " + ErrorLocation);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] AnswerData = null;
                    My530.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref AnswerData);
                    try
                    {
                        if (Convert.ToUInt16(AnswerData[2]) != 1)
                        {
                            MessageBox.Show("Table not Ok");
                            return  CommunicationStatus.ErrorState ;
                        }
                    }
                    catch (Exception)
                    {
                        return  CommunicationStatus.ErrorState ;
                    }
                }
            }

            FormCommunication.AnswerFrom_9600_Port = "";
            Message = "";
            // The identity is written last, whether or not a table was sent; its reply is checked
            // but not parsed any further.
            if(My530.BuildNewWriteIdentity(ref Message,  true)==true)
            {
                
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Message, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }

            //Write identity done
            // Wait for answer  
            ir = (Int16)LoopDelay;
            while (FormCommunication.AnswerFrom_9600_Port == "" & ir != 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                ir -= 1;
            }

            if (ir == 0)
            {
                return CommunicationStatus.ErrorState; 
            }

            ErrorInformation = "";
            ErrorLocation = "";

            if (My530.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref ErrorInformation, ref ErrorLocation) == false)
            {
                MessageBox.Show(ErrorInformation);
                return CommunicationStatus.ErrorState;
            }

            return CommunicationStatus.Done ;
        }

        /// <summary>
        /// Starts the identity read by calling the Form202Control read-button handler directly,
        /// then maps Module202.ComStatus202: ComReady gives Done, ComError gives ErrorState and
        /// anything else gives Wait.
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef ComStat202 = Module202.CommunicationStatusDef.ComInit ;

            // Read ID
            Form202Control.Default.ButtonReadID_Click(null, null);
            ComStat202 = Module202.ComStatus202;
            if (ComStat202 == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            else if (ComStat202 == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Polled after InitReadMoreFromTransmitter. On ComReady it copies the factory identity
        /// from Module202.ReadDevice202Factory into the identity fields, replacing the values taken
        /// from My530 during the main read.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {
            CultureInfo US = new CultureInfo("en-US");
            Module202.CommunicationStatusDef ComStat202 = Module202.CommunicationStatusDef.ComInit;

            ComStat202 = Module202.ComStatus202;
            if (ComStat202 == Module202.CommunicationStatusDef.ComReady)
            {
                ProductId = Module202.ReadDevice202Factory.Id;
                HW = Module202.ReadDevice202Factory.HWVersion;
                SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                VoNumber = Module202.ReadDevice202Factory.VoNumber;
                SoftwareVer = Module202.ReadDevice202Factory.FirmWare;



                return CommunicationStatus.Done;
            }
            else if (ComStat202 == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
        }

        /// <summary>
        /// Reports completion at once, because InitWriteToTransmitter has already waited for and
        /// checked every reply before it returns Done.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            return CommunicationStatus.Done;
        }

        /// <summary>
        /// Draws the protocol page from My530: a label column at the left margin and a bold value
        /// column 400 units to the right, whose lines follow the same order. Below them come a
        /// nine-point test table and a date and signature footer. Units follow the temperature unit
        /// setting for temperature sensors, and otherwise the sensor's physical unit or the table
        /// unit.
        /// </summary>
        protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
        {
            // A 20 pt bold heading, a 10 pt body, and a bold copy of the body for the value
            // column.
            Font H1Font = new Font("Arial", 20, FontStyle.Bold);
            Font MainFont = new Font("Arial", 10, FontStyle.Regular);
            Font BoldFont = new Font(MainFont, FontStyle.Bold);
            string Text = "";
            System.Drawing.StringFormat centerF = new System.Drawing.StringFormat();
            System.Drawing.StringFormat farF = new System.Drawing.StringFormat();

            float leftMargin = e.MarginBounds.Left;
            float TopMargin = e.MarginBounds.Top;

            //Centreer tekst for overskrifter ( protokol)  formatet tager 2 parametre 
            //nemlig en streng-variabel og en "wheft" variabel 
            centerF.Alignment = StringAlignment.Center;    //gør at vi kan aligne tekst efter det vi har defineret 
            farF.Alignment = StringAlignment.Far;          //Gør at vi har ligne tekst efter det vi har defineret 

            //Deklarer den første tekststring til overskrifts delen
            e.Graphics.DrawString(Resources.Protocol, H1Font, Brushes.Black, e.MarginBounds, centerF);

            //Deklarer den anden tekststring til hovedag delen
            Text = Resources.ProductId + "\n" +
                   Resources.Transmitter + "\n" +
                   Resources.Tag + "\n" +
                   Resources.Sensors + "\n" +
                   Resources.LowerRangeValue + "\n" +
                   Resources.SensorErrorLowerValue + "\n" +
                   Resources.SensorErrorMeasuredLowerrValue + "\n" +
                   Resources.UpperRangeValue + "\n" +
                   Resources.SensorErrorUpperValue + "\n" +
                   Resources.SensorErrorMeasuredUpperValue + "\n" +
                   Resources.SensorBreak + "\n" +
                   Resources.SensorShort + "\n" +
                   Resources.SerialNumber + "\n" +
                   Resources.PONumber + "\n" +
                   Resources.Signature + "\n";


            // Label column: Text1 holds the identity, range and connection lines, plus one extra
            // line for the wire resistance or the cold junction, depending on the connection.
            // Text3 adds the error handling, serial and order numbers, counters, signature and
            // date.
            string Text1 = Resources.ProductId + "\n" +
                   Resources.Transmitter + "\n" +
                   Resources.Tag + "\n" +
                   Resources.Description + "\n" +
                   Resources.Message + "\n" +
                   Resources.Sensors + "\n" +
                   Resources.LowerRangeValue + "\n" +
                   Resources.UpperRangeValue + "\n" +
                   Resources.Connection + "\n" ;
            
            switch (My530.MyCompleteSensor.Connection )
            {
                case MineTra._330.ConnectionType.TwoWire:
                    Text1 = Text1 + Resources.WireResistance + "\n";
                    break;
                case  MineTra._330.ConnectionType.Tc :
                    Text1 = Text1 + Resources.ColdJunctionTemperature  + "\n";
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
                    Text1 = Text1 + "N/A\n";
                    break;
            }



            // Correction labels, shown after a blank line only when SensorCorrectionSwitch is 1;
            // they match Text2 in the value column.
            string Text2 = Resources.SensorErrorLowerValue + "\n" +
                   Resources.SensorErrorMeasuredLowerrValue + "\n" +
                   Resources.SensorErrorUpperValue + "\n" +
                   Resources.SensorErrorMeasuredUpperValue + "\n";
            
            string Text3 = Resources.SensorBreak + "\n" +
                   Resources.SensorShort + "\n" +
                   Resources.SerialNumber + "\n" +
                   Resources.PONumber + "\n" +
                   Resources.ConfigurationCounter + "\n" +
                   Resources.OperationalHours + "\n" +
                   Resources.Signature + "\n" +
                   Resources.DateString + "\n";
            
            


            // The correction lines appear only when the switch is exactly 1, while the read path
            // treats any non-zero value as on.
            if (My530.SensorCorrectionSwitch == 1)
            {
                Text = Text1 + Text3 + "\n" + Text2;
            }
            else
            {
                Text = Text1 + Text3;
            }

            // Drawn 50 units below the top margin, so it clears the centred heading.
            e.Graphics.DrawString(Text, MainFont, Brushes.Black, leftMargin, TopMargin + 50);

            // right cloume

            TemperatureUnit Unit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

            // The spans are passed as stored, while the correction values are integers scaled by
            // 1000 and are divided first. Each value is read out in the display unit through the
            // Unit indexer.
            AbsoluteTemperature tempLower = new AbsoluteTemperature((decimal)My530.SpanLoFloat, TemperatureUnit.K);
            AbsoluteTemperature tempErrLower = new AbsoluteTemperature((decimal)My530.SensorCorrectionLoReferenceValue / 1000, TemperatureUnit.K);
            AbsoluteTemperature tempMeaLower = new AbsoluteTemperature((decimal)My530.SensorCorrectionLoMeasuredValue / 1000, TemperatureUnit.K);
            AbsoluteTemperature tempUpper = new AbsoluteTemperature((decimal)My530.SpanHiFloat, TemperatureUnit.K);
            AbsoluteTemperature tempErrUpper = new AbsoluteTemperature((decimal)My530.SensorCorrectionHiReferenceValue / 1000, TemperatureUnit.K);
            AbsoluteTemperature tempMeaUpper = new AbsoluteTemperature((decimal)My530.SensorCorrectionHiMeasuredValue / 1000, TemperatureUnit.K);

            // PressLowerUnitText starts as the temperature unit setting. It is replaced for
            // standard sensors that do not measure temperature and for tables that are not
            // temperature based.
            PhysicalQuantity PressLower = new PhysicalQuantity(RangeLower, My530.MyCompleteSensor.PhysicallyName );
            string PressLowerUnitText = Properties.Settings.Default.CurrentTemperatureUnit;

            double Lo = 0;
            double Hi = 0;
            double ErrLo = 0;
            double MeaLo = 0;
            double ErrHi = 0;
            double MeaHi = 0;
            
            
            // Range source, case by case: standard sensors below type 200 without a table use
            // converted temperatures or the Range fields. Type 207 and temperature tables use
            // converted temperatures. Anything else prints the raw float spans. Range ends are
            // rounded to whole units and correction values to two decimals.
            if (My530.SensorType < 200 & My530.CustomTableSwitch == 0)
            {
                if (My530.MyCompleteSensor.Temperature)
                {
                    Lo = Convert.ToDouble(Math.Round(tempLower[Unit], 0));
                    Hi = Convert.ToDouble(Math.Round(tempUpper[Unit], 0));
                    ErrLo = Convert.ToDouble(Math.Round(tempErrLower[Unit], 2));
                    MeaLo = Convert.ToDouble(Math.Round(tempMeaLower[Unit], 2));
                    ErrHi = Convert.ToDouble(Math.Round(tempErrUpper[Unit], 2));
                    MeaHi = Convert.ToDouble(Math.Round(tempMeaUpper[Unit], 2));
                }
                else
                {                   
                    // Standard sensors that do not measure temperature print the Range fields
                    // rounded to whole numbers, and their correction values stay 0.
                    Lo = Convert.ToDouble(Math.Round(RangeLower , 0));
                    Hi = Convert.ToDouble(Math.Round(RangeUpper, 0));

                    PressLowerUnitText = PressLower.Unit.ToString();

                    
                }
                
            }
            else if (My530.SensorType == 207)
            {
                // Type 207 is converted like a temperature sensor, although it fails the below-200
                // test of the first branch.
                Lo = Convert.ToDouble(Math.Round(tempLower[Unit], 0));
                Hi = Convert.ToDouble(Math.Round(tempUpper[Unit], 0));

                ErrLo = Convert.ToDouble(Math.Round(tempErrLower[Unit], 2));
                MeaLo = Convert.ToDouble(Math.Round(tempMeaLower[Unit], 2));
                ErrHi = Convert.ToDouble(Math.Round(tempErrUpper[Unit], 2));
                MeaHi = Convert.ToDouble(Math.Round(tempMeaUpper[Unit], 2));
            }
            else if (My530.MainCustomTabel.IsTemperature == true)
            {
                // A table whose IsTemperature flag is set is converted in the same way.
                Lo = Convert.ToDouble(Math.Round(tempLower[Unit], 0));
                Hi = Convert.ToDouble(Math.Round(tempUpper[Unit], 0));

                ErrLo = Convert.ToDouble(Math.Round(tempErrLower[Unit], 2));
                MeaLo = Convert.ToDouble(Math.Round(tempMeaLower[Unit], 2));
                ErrHi = Convert.ToDouble(Math.Round(tempErrUpper[Unit], 2));
                MeaHi = Convert.ToDouble(Math.Round(tempMeaUpper[Unit], 2));

            }
            else
            {
                // Raw float spans are printed as they are, with the unit text taken from
                // MyCompleteTabel.
                Lo = My530.SpanLoFloat;
                Hi = My530.SpanHiFloat;
                PressLowerUnitText = My530.MyCompleteTabel.UnitName  ; 
            }

            string SensorBreak;
            string SensorShort;

            // Unlike the SensorBreak field, the printout shows code 0 as output off.
            if (My530.SensorBreakSwitch == 2)
                SensorBreak = Resources.UpScale;
            else if (My530.SensorBreakSwitch == 1)
            {
                SensorBreak = Resources.DownScale;
            }
            else
            {
                SensorBreak = Resources.SetToOff;
            }

            if (My530.SensorSCSwitch == 2)
                SensorShort = Resources.UpScale;
            else if (My530.SensorSCSwitch == 1)
            {
                SensorShort = Resources.DownScale;
            }
            else
            {
                SensorShort = Resources.SetToOff;
            }

            string ProductID;
            string PONumber;

            ProductID = My530.ProductID ;
            PONumber = My530.PONumber  ;

            // The printed model line puts one of two fixed product prefixes before the transmitter
            // name, chosen by whether the name contains TT.
            string WhitchHart = Module1.transmitterName;
            if (WhitchHart.Contains("TT"))
            {
                WhitchHart = "Jaldeto OPTITEMP " + WhitchHart;
            }
            else
            {
                WhitchHart = "Symeza IPAQ " + WhitchHart;
            }

            string MySensor = My530.MyCompleteSensor.CompleteName ;

            Text = ProductID + "\n" +
                   WhitchHart + "\n" +
                   Tag + "\n" +
                   MySensor + "\n" +
                   Convert.ToString(Lo) + " " + PressLowerUnitText + "\n"+
                   Convert.ToString(tempErrLower) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(tempMeaLower) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(ErrorCorrectionLower) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(Hi) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(ErrorCorrectionUpper) + " " + PressLowerUnitText + "\n" +
                   SensorBreak + "\n" +
                   SensorShort + "\n" +
                   SerialNumber + "\n" +
                   PONumber + "\n" +
                   UserSign + "\n\n\n";



            // Value column, matching the labels in Text1 line for line.
            Text1 = ProductID + "\n" +
                   WhitchHart + "\n" +
                   My530.Tag + "\n" +
                   My530.Descriptor + "\n" +
                   My530.Message + "\n" +
                   My530.MyCompleteSensor.ComboBoxName + "\n" +
                   Convert.ToString(Lo) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(Hi) + " " + PressLowerUnitText + "\n";

            // The two-wire loop resistance is stored scaled by 1000 and printed with the ohm sign,
            // char 937; 12500 prints as 12.5.
            decimal Ohm = (decimal)My530.RTD_2wireLoopResistance / 1000;

            switch (My530.MyCompleteSensor.Connection)
            {
                case MineTra._330.ConnectionType.TwoWire:
                    Text1 = Text1 + Resources.TwoWire + "\n" + Ohm.ToString() + " " + Convert.ToChar(937) + "\n";
                    break;
                case MineTra._330.ConnectionType.ThreeWire:
                    Text1 = Text1 + Resources.ThreeWire + "\n";
                    break;
                case MineTra._330.ConnectionType.ForuWire:
                    Text1 = Text1 + Resources.FourWire + "\n";
                    break;
                case MineTra._330.ConnectionType.Tc:
                    Text1 = Text1 + Resources.TwoWire + "\n";

                    string Cjc = ""; 
                    // Cold junction mode: 1 prints internal, 2 external, and 3 fixed with its
                    // value converted from kelvin times 1000 to the display unit with up to two
                    // decimals. Any other code prints N/A.
                    switch (My530.CJCSelectType)
                    {
                        case 1:
                            Cjc = Resources.CJCInternal;
                        break;
                    
                        case 2:
                            Cjc = Resources.CJCExternal;
                            break;

                        case 3:
                            Cjc = Resources.CJCFixed + " ";

                            TemperatureUnit Unit2 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                            AbsoluteTemperature temp = new AbsoluteTemperature((decimal)My530.CJCFixedValue / 1000, TemperatureUnit.K);


                            string Cjc1 = temp.ToString("0.##", Unit2);
                            Cjc = Cjc + Cjc1 + " " + Unit2 ;
                            
                            break;
                    
                        default:
                            Cjc = "N/A";
                            break;
                    }
                    Text1 = Text1 + Cjc + "\n";
                    break;
                case MineTra._330.ConnectionType.Pot:
                    Text1 = Text1 + "Potentiometer \n";
                    break;
                case MineTra._330.ConnectionType.Vcc:
                    Text1 = Text1 + "Volt \n";
                    break;
                default:
                    Text1 = Text1 + "N/A\n";
                    break;
            }

            Text2 = Convert.ToString(ErrLo) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(MeaLo) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(ErrHi) + " " + PressLowerUnitText + "\n" +
                   Convert.ToString(MeaHi) + " " + PressLowerUnitText + "\n";

            // Status lines in the same order as the Text3 labels.
            Text3 = SensorBreak + "\n" +
                   SensorShort + "\n" +
                   My530.SNBatch + "\n" +
                   My530.PONumber + "\n" +
                   My530.ConfigurationCounter.ToString()  + "\n" + 
                   My530.RuntimeCounter.ToString()  + "\n" +
                   My530.ConfigUserSign  + "\n" +
                   My530.ConfigDate  + "\n";



            if (My530.SensorCorrectionSwitch == 1)
            {
                Text = Text1 + Text3 + "\n" + Text2;
            }
            else
            {
                Text = Text1 + Text3;
            }

            e.Graphics.DrawString(Text, BoldFont, Brushes.Black, leftMargin + 400, TopMargin + 50);

            //second paper print

            int SecondStart = 400;
            // When the four correction lines and a blank line are added above, the test table
            // starts 50 units lower.
            if (My530.SensorCorrectionSwitch == 1)
            {
                SecondStart = 450;
            }

            // Horizontal rule that separates the summary from the test table.
            e.Graphics.DrawString("_______________________________________________________________________" , MainFont, Brushes.Black, leftMargin, TopMargin + SecondStart);
            e.Graphics.DrawString(Resources.Input + " (" + PressLowerUnitText + ")", MainFont, Brushes.Black, new RectangleF(leftMargin, TopMargin + SecondStart + 25 , 100, 200), farF);


            // Input column with nine evenly spaced points from Lo to Hi. The format is 0.## when
            // Span/8 is whole and 0.00 otherwise, so Lo 0 and Hi 80 gives 0, 10 up to 80, while Hi
            // 100 gives 0.00, 12.50 up to 100.00.
            for (int i = 0; i <= 8; i++)
            {
                double tempHi = Hi ;
                double tempLo = Lo ;

                decimal Span = (decimal)(tempHi - tempLo);

                string Format ="";
                if( decimal.Truncate(Span / 8) == Span / 8)
                { Format = "0.##"; }
                else
                {Format = "0.00";}

                decimal Theo2 = (decimal)tempLo + (Span * i) / 8;

                Text = Theo2.ToString ( Format , Unit);

                // Rows are 30 units apart, starting 85 below SecondStart, so the ninth row sits
                // 325 below it.
                e.Graphics.DrawString(Text, MainFont, Brushes.Black, new RectangleF(leftMargin, TopMargin + SecondStart + 85 + i * 30, 100, 200), farF);
            }

            e.Graphics.DrawString(Resources.TheoreticalOut + " (mA)", MainFont, Brushes.Black, new RectangleF(leftMargin + 150, TopMargin + SecondStart + 25, 110, 200), farF);

            decimal ma = 0;     
            for (int i = 0; i <= 8; i++)
            {
                // Theoretical output is 4 + 2·i mA, matching the nine input points: 4, 6 and so on
                // up to 20.
                ma = Convert.ToDecimal(16 / 8.00) * i;
                Text = (Convert.ToDecimal(4 + ma)).ToString("0.##");
                e.Graphics.DrawString( Text, MainFont, Brushes.Black, new RectangleF(leftMargin + 120, TopMargin + SecondStart + 85 + (i * 30), 100, 200), farF);
            }

            e.Graphics.DrawString(Resources.MeasuredOut + " (mA)", MainFont, Brushes.Black, new RectangleF(leftMargin + 300, TopMargin + SecondStart + 25, 110, 200), farF);
            // The measured and difference columns are printed as blank lines.
            for (int i = 0; i <= 8; i++)
            {
                e.Graphics.DrawString("_________" , MainFont, Brushes.Black, new RectangleF(leftMargin + 300, TopMargin + SecondStart + 85 + i * 30, 100, 200), farF);
            }

            e.Graphics.DrawString(Resources.Diff + " (%)", MainFont, Brushes.Black, new RectangleF(leftMargin + 450, TopMargin + SecondStart + 25, 100, 200), farF);
            for (int i = 0; i <= 8; i++)
            {
                e.Graphics.DrawString("_________", MainFont, Brushes.Black, new RectangleF(leftMargin + 450, TopMargin + SecondStart + 85 + i * 30, 100, 200), farF);
            }

            // Text for bottom page 

            DateTime DateNow = DateTime.Now;

            // The footer sits 475 units below SecondStart: the labels at the left, and at +300 the
            // print time and a signature line.
            Text = Resources.DateString + "\n\n" +
                   Resources.Signature;
            e.Graphics.DrawString(Text, MainFont, Brushes.Black, leftMargin, TopMargin + SecondStart + 475);

            Text = DateNow.ToString() + "\n\n" + "_________________________________";
            e.Graphics.DrawString(Text, BoldFont, Brushes.Black, leftMargin + 300, TopMargin + SecondStart + 475);
        }

        /// <summary>
        /// Class-side values rather than the device codes: DownScale is 0 and UpScale is 1, while
        /// the device uses 1 and 2 (see SwitchSetting). The switches in SetDefaultValues and
        /// TryReadFromTransmitter translate between the two.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale = 0,
            UpScale = 1,
        }

        /// <summary>
        /// The device switch codes of SensorBreakSwitch and SensorSCSwitch: 0 is output off,
        /// 1 is down scale and 2 is up scale.
        /// </summary>
        public enum SwitchSetting : byte
        {
            None = 0,
            DownScale = 1,
            UpScale = 2
        }
    }
}
