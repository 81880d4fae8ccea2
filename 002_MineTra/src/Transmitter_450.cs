/*
 * Configures one transmitter model over a 9600-baud serial link, mirroring the device model held
 * in My330_G2 (an SC1504) into public fields, moving it to and from the device, and printing a
 * one-page protocol. Reading is split: InitReadFromTransmitter clears the shared answer buffer
 * FormCommunication.AnswerFrom_9600_Port and sends the main read command, and
 * TryReadFromTransmitter is then polled, returning Wait until that buffer is filled. It then
 * parses the answer, may pull a custom table in blocks of at most 25 points, and reads device
 * status. InitWriteToTransmitter performs a whole write in sequence: optional unlock, user
 * configuration, optional custom table, then identity. Every command inside these two methods
 * clears the shared buffer first and then polls it up to 20 times at 100 ms. The "more" methods
 * only map the status kept in Module202.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using MineTra._330;

namespace MineTra
{
    /// <summary>
    /// Public fields below are copies of values in My330_G2. The read path fills them from the
    /// device answer, and the print path uses both these copies and My330_G2 directly.
    /// </summary>
    [Serializable()]
    public class Transmitter_450 : TransmitterBase
    {
        #region Fields
        /// <summary>
        /// Range limits as decimals. SetDefaultValues takes them from SpanLoFloat/SpanHiFloat
        /// unchanged, while TryReadFromTransmitter divides SpanLo/SpanHi by 1000; for example,
        /// SpanHi 850000 gives RangeUpper 850.
        /// </summary>
        public decimal RangeLower;
        public decimal RangeUpper;
        /// <summary>
        /// Derived from SensorBreakSwitch and SensorSCSwitch: switch value 1 gives DownScale, and
        /// every other value gives UpScale.
        /// </summary>
        public ErrorIndication SensorBreak;
        public ErrorIndication SensorShort;
        /// <summary>
        /// True whenever SensorCorrectionSwitch is non-zero. The two limits come from the measured
        /// correction values, divided by 1000 on the read path but copied unscaled in
        /// SetDefaultValues.
        /// </summary>
        public bool ErrorCorrectionSwitch;
        public decimal ErrorCorrectionLower;
        public decimal ErrorCorrectionUpper;
        /// <summary>
        /// Tag and UserSign come from the device on read. ConfigDate holds an eight-digit
        /// year-month-day text stamped from the local clock on construction and on each write.
        /// </summary>
        public string Tag;
        public string UserSign;
        public string ConfigDate;
        /// <summary>
        /// Copied into My330_G2.MainFilter through a byte cast on write, so only values 0 to 255
        /// pass through unchanged.
        /// </summary>
        public int FilterLevel;
        /// <summary>
        /// Taken from My330_G2.RuntimeCounter through an int cast on read.
        /// </summary>
        public int Hour24Counter;
        public string FactoryId;
        public string PCNumber;
        public string CalibrationNumber;
        public string CalibrationDate;
        public string CPUno;
        public string TypeOfTransmitter;
        /// <summary>
        /// ProductId, HW, SerialNumber, VoNumber and SoftwareVer have two writers:
        /// TryReadFromTransmitter copies them from the parsed answer, and
        /// TryReadMoreFromTransmitter overwrites them with Module202 factory data. Whichever runs
        /// last decides the values.
        /// </summary>
        public string ProductId;
        public string HW;
        public string SerialNumber;
        public string VoNumber;
        public string SoftwareVer;
        /// <summary>
        /// Set from the device's SensorType on read and used to build the _330.Sensor that supplies
        /// the two combo box texts below.
        /// </summary>
        public byte SensorNumber;
        public string ComboBoxTransmitterName;
        public string ComboBoxTransmitterConnection;
        /// <summary>
        /// The live device model. TryReadFromTransmitter replaces this reference with a freshly
        /// parsed SC1504, so any reference to the old object taken before a read no longer follows
        /// the model.
        /// </summary>
        public SC1504 My330_G2 = new SC1504();
        public _330.Sensor MyCompleteSensor = new _330.Sensor(13);

        public CustomTabel MyCustomTabel = new CustomTabel();
        public bool CustomTabel;

        /// <summary>
        /// False after construction. It becomes true only after the main read answer has parsed
        /// successfully.
        /// </summary>
        public bool TransmitterConnected;

        /// <summary>
        /// The direction reported for sensor break and short circuit. The device switch value 1
        /// maps to DownScale; 0, 2 and unknown values map to UpScale.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale,
            UpScale
        }
        #endregion Fields

        /// <summary>
        /// The base constructor receives the name first, and SetDefaultValues then fills every
        /// mirrored field from the new, not yet read SC1504, so the fields are consistent before
        /// any device contact.
        /// </summary>
        public Transmitter_450(string name)
            : base(name)
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Mirrors a default SC1504 into the fields and stamps the configuration date into the
        /// model, so a write made without a prior read still carries today's date.
        /// </summary>
        private void SetDefaultValues()
        {
            RangeLower = (decimal)My330_G2.SpanLoFloat;
            RangeUpper = (decimal)My330_G2.SpanHiFloat;

            SensorNumber = My330_G2.MyCompleteSensor.SensorNumber;
            ComboBoxTransmitterName = My330_G2.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My330_G2.MyCompleteSensor.ConnectionName;
            
            // The switch is forced to 2 before the switch statement, so case 2 (UpScale) is the
            // one taken here.
            My330_G2.SensorBreakSwitch = 2;
            switch (My330_G2.SensorBreakSwitch)
            {
                case 0:
                    SensorBreak = ErrorIndication.UpScale;
                    break;
                case 1:
                    SensorBreak = ErrorIndication.DownScale;
                    break;
                case 2:
                    SensorBreak = ErrorIndication.UpScale;
                    break;
                default:
                    SensorBreak = ErrorIndication.UpScale;
                    break;
            }

            // Same forcing as for sensor break: the short-circuit switch becomes 2, so SensorShort
            // ends up UpScale.
            My330_G2.SensorSCSwitch = 2;
            switch (My330_G2.SensorSCSwitch)
            {
                case 0:
                    SensorShort = ErrorIndication.UpScale;
                    break;
                case 1:
                    SensorShort = ErrorIndication.DownScale;
                    break;
                case 2:
                    SensorShort = ErrorIndication.UpScale;
                    break;
                default:
                    SensorShort = ErrorIndication.UpScale;
                    break;
            }

            // Unlike TryReadFromTransmitter, the measured correction values are copied here
            // without division by 1000. When correction is off, both limits are zeroed.
            if (My330_G2.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
                ErrorCorrectionLower = (decimal)My330_G2.SensorCorrectionLoMeasuredValue;
                ErrorCorrectionUpper = (decimal)My330_G2.SensorCorrectionHiMeasuredValue;
            }
            else
            {
                ErrorCorrectionSwitch = false;
                ErrorCorrectionLower = 0;
                ErrorCorrectionUpper = 0;
            }

            FilterLevel = My330_G2.MainFilter;

            // The date uses the current local time in yyyyMMdd form. It is written both to the
            // field and to the model, since the write command is built from the model.
            DateTime date1 = DateTime.Now;
            ConfigDate = date1.ToString("yyyyMMdd");
            My330_G2.ConfigDate = ConfigDate;

            // Reset so that only a successful read marks the transmitter as connected.
            TransmitterConnected = false;
        }

        /// <summary>
        /// Starts a read without waiting. The buffer must be emptied first, because
        /// TryReadFromTransmitter treats an empty buffer as "no answer yet"; a stale answer would
        /// otherwise be parsed as the new one.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            FormCommunication.AnswerFrom_9600_Port = "";

            string message1 = My330_G2.BuildReadDeviceCommand_41("00", "00", true);

            if (Module1.ReadHistory)
            {
                message1 = My330_G2.BuildReadDeviceCommand_41("00", "00", true);
            }
            
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(message1, false);

        }

        /// <summary>
        /// Called repeatedly after InitReadFromTransmitter. It returns Wait until the main answer
        /// is in the buffer. After that it blocks while it runs further synchronous exchanges
        /// (custom table and device status), each with its own 2-second wait, and then returns Done
        /// or ErrorState.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            CultureInfo EnglishCulture = new CultureInfo("en-US");
            if (FormCommunication.AnswerFrom_9600_Port == "")
            {
                return CommunicationStatus.Wait;
            }

            // The answer is parsed into a new object, so a failed parse leaves My330_G2 untouched.
            // Only on success does the new object replace the model.
            SC1504 MySC1504 = new SC1504();

            if (!SC1504.UpDateFromCommand_41_V2_530(FormCommunication.AnswerFrom_9600_Port, MySC1504))
            {
                MessageBox.Show(MySC1504.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }
            // From here on, My330_G2 and MySC1504 refer to the same object, which also receives
            // the status answer parsed further down.
            My330_G2 = MySC1504;
            
            TransmitterConnected = true;
            // Any version text other than exactly "01.02.00" only shows a message; the read still
            // continues and can return Done.
            if (My330_G2.APIVersion != "01.02.00")
            {
                MessageBox.Show("Please update MineTra3(API=01.01.00) / The transmitter has a newer API interface " + My330_G2.APIVersion);
            }

            // A new sensor description is built from the device's sensor type and attached to the
            // model, so the combo box name and connection texts follow the device rather than the
            // default sensor.
            SensorNumber = My330_G2.SensorType;
            _330.Sensor MyCompleteSensor = new _330.Sensor(SensorNumber);
            My330_G2.MyCompleteSensor = MyCompleteSensor;
            ComboBoxTransmitterName = My330_G2.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My330_G2.MyCompleteSensor.ConnectionName;

            // The cast to decimal comes before the division, so fractions are kept: SpanLo 12345
            // gives RangeLower 12.345.
            RangeUpper = (decimal)(My330_G2.SpanHi) / 1000;
            RangeLower = (decimal)(My330_G2.SpanLo) / 1000;
            Tag = My330_G2.Tag;
            UserSign = My330_G2.ConfigUserSign;
            ConfigDate = My330_G2.ConfigDate;

            FilterLevel = My330_G2.MainFilter;
            Hour24Counter = (int)My330_G2.RuntimeCounter;

            ProductId = My330_G2.ProductID;
            HW = My330_G2.HWVersion;
            SerialNumber = My330_G2.SNBatch;
            VoNumber = My330_G2.PONumber;
            SoftwareVer = My330_G2.Firmware;

            // Only zero counts as off; any non-zero switch value sets the flag.
            if (My330_G2.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
            }
            else
            {
                ErrorCorrectionSwitch = false;
            }
            // These limits are scaled whether or not correction is on, dividing in double before
            // converting to decimal; for example, 273150 gives 273.15.
            ErrorCorrectionLower = (decimal)(My330_G2.SensorCorrectionLoMeasuredValue / 1000d);
            ErrorCorrectionUpper = (decimal)(My330_G2.SensorCorrectionHiMeasuredValue / 1000d);
            // Normalises the break setting and writes it back into the model, so a later write
            // sends it. 0 and unknown values become switch 2 with value 22000, 1 keeps DownScale
            // with 3550, and 2 keeps 22000. After a read, the switch therefore holds only 1 or 2.
            switch (My330_G2.SensorBreakSwitch)
            {
                case 0:
                    SensorBreak = ErrorIndication.UpScale;
                    My330_G2.SensorBreakSwitch = 2;
                    My330_G2.SensorBreakValue = 22000;
                    break;
                case 1:
                    SensorBreak = ErrorIndication.DownScale;
                    My330_G2.SensorBreakValue = 3550;
                    break;
                case 2:
                    SensorBreak = ErrorIndication.UpScale;
                    My330_G2.SensorBreakValue = 22000;
                    break;
                default:
                    SensorBreak = ErrorIndication.UpScale;
                    My330_G2.SensorBreakSwitch = 2;
                    My330_G2.SensorBreakValue = 22000;
                    break;
            }

            // The short-circuit setting is normalised the same way as sensor break: 0 and unknown
            // values become 2/22000, 1 gets 3550, and 2 gets 22000.
            switch (My330_G2.SensorSCSwitch)
            {
                case 0:
                    SensorShort = ErrorIndication.UpScale;
                    My330_G2.SensorSCSwitch = 2;
                    My330_G2.SensorSCValue = 22000;
                    break;
                case 1:
                    SensorShort = ErrorIndication.DownScale;
                    My330_G2.SensorSCValue = 3550;
                    break;
                case 2:
                    SensorShort = ErrorIndication.UpScale;
                    My330_G2.SensorSCValue = 22000;
                    break;
                default:
                    SensorShort = ErrorIndication.UpScale;
                    My330_G2.SensorSCSwitch = 2;
                    My330_G2.SensorSCValue = 22000;
                    break;
            }


            string AnswerString = "";
            string AnswerCommand = "";
            string CommandToSend;

            // Number of 100 ms polling passes per answer, giving a wait budget of roughly 2
            // seconds.
            int SendCount = 20;

            // The custom table is read for any non-zero switch value; the write path uses it only
            // when the switch is exactly 1.
            if (My330_G2.CustomTableSwitch != 0)
            {
                byte CustomTablePoints = 0;
                // Cleared before sending because the wait loop below uses an empty buffer as
                // "still waiting".
                FormCommunication.AnswerFrom_9600_Port = "";


                CommandToSend = "";
                // If the info command cannot be built, the table block is skipped without error
                // and the read goes on to the device status.
                if (My330_G2.BuildHartReadInfo_50(ref CommandToSend, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                    SendCount = 20;
                    // DoEvents keeps the UI message loop running between sleeps. The loop ends
                    // when the buffer is non-empty or after 20 passes.
                    while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        SendCount = SendCount - 1;
                    }
                    
                    // SendCount reaches zero only when all 20 passes ran without the buffer
                    // filling, so this is the timeout result.
                    if (SendCount == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                    AnswerString = "";
                    AnswerCommand = "";
                    // On a rejected answer, CheckAnswer fills AnswerString and AnswerCommand,
                    // which are shown joined by " / " before the read fails.
                    if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                    {
                        MessageBox.Show(AnswerString + " / " + AnswerCommand);
                        return CommunicationStatus.ErrorState;
                    }

                    // CheckHartAnswerWithResponse splits the answer into text fields that are
                    // addressed by index below.
                    string[] HartResponse = null;
                    My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponse);
                    
                    // Field 2 is parsed as decimal and must equal 1; otherwise no table is read
                    // and the method continues with the status read. The unit and count fields
                    // that follow are hexadecimal, so "1A" becomes 26.
                    if (System.Convert.ToUInt16(HartResponse[2]) == 1)
                    {
                        My330_G2.HartRawUnitClass = System.Convert.ToByte(HartResponse[3], 16);
                        My330_G2.HartRawUnitCode = System.Convert.ToByte(HartResponse[4], 16);
                        My330_G2.HartOutputUnitClass = System.Convert.ToByte(HartResponse[5], 16);
                        My330_G2.HartOutputUnitCode = System.Convert.ToByte(HartResponse[6], 16);
                        // Total number of table points reported by the device; for example, "1E"
                        // gives 30.
                        CustomTablePoints = System.Convert.ToByte(HartResponse[7], 16);
                        
                        // Done ends the block loop. DoneTwice starts true and marks that the
                        // current pass is the first of two blocks.
                        bool Done = false;
                        bool DoneTwice = true;
                        int NumberOfPoints;
                        int NumberOfPreviousPoints = 0;
                        // The table accumulates rows from all blocks in two string columns, In and
                        // Out, before it is handed to the model.
                        DataTable MyDataTable = new DataTable();
                        MyDataTable.Clear();
                        
                        string ColumnName = "In";
                        MyDataTable.Columns.Add(ColumnName, typeof(string));
                        ColumnName = "Out";
                        MyDataTable.Columns.Add(ColumnName, typeof(string));
                        
                        do
                        {
                            
                            FormCommunication.AnswerFrom_9600_Port = "";
                            CommandToSend = "";

                            CustomTabel MyCustomTable = new CustomTabel();

                            // The device returns at most 25 points per request. With 30 points,
                            // the first pass asks for 25 starting at 0 and the second asks for 5
                            // starting at 25. With 10 points, a single pass asks for 10 starting
                            // at 0, and DoneTwice is cleared so that pass also finishes the loop.
                            if (CustomTablePoints > 25)
                            {
                                if (DoneTwice)
                                {
                                    NumberOfPoints = 25;
                                    NumberOfPreviousPoints = 0;
                                }
                                else
                                {
                                    NumberOfPoints = CustomTablePoints - 25;
                                    NumberOfPreviousPoints = 25;
                                }


                                
                            }
                            else
                            {
                                NumberOfPoints = CustomTablePoints;
                                NumberOfPreviousPoints = 0;
                                    DoneTwice = false;
                            }
                            
                            // If the command cannot be built, the read ends with ErrorState.
                            if (My330_G2.BuildHartReadTabel_52(ref CommandToSend, true, ref MyCustomTable, (byte)NumberOfPoints, (byte)NumberOfPreviousPoints))
                            {
                                // Same send, wait, check and parse sequence as for the info
                                // command, applied to one table block.
                                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                                SendCount = 20;
                                while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                    SendCount = SendCount - 1;
                                }

                                if (SendCount == 0)
                                {
                                    return CommunicationStatus.ErrorState;
                                }

                                AnswerString = "";
                                AnswerCommand = "";
                                if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                                {
                                    MessageBox.Show(AnswerString + " / " + AnswerCommand);
                                    return CommunicationStatus.ErrorState;
                                }

                                // This two-slot array is refilled for every point. Rows.Add copies
                                // the values into a new row, so reusing the array does not alter
                                // rows already added.
                                string[] HartResponseTabel = new string[2];
                                My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponse);
                                // Point pairs start at field 8 and each takes two fields, so point
                                // k uses fields 8+2k (input) and 9+2k (output).
                                int SendLength = 8;
                                System.Convert.ToByte(HartResponse[2], 16);
                                // Number of point pairs actually present in this answer, parsed as
                                // hexadecimal; it bounds the loop below.
                                byte NumberOfFillUps = System.Convert.ToByte(HartResponse[3], 16);

                                for (int i = 0; i < NumberOfFillUps; i++)
                                {
                                    // Each field is converted by SC1504.MyStringToSingel and then
                                    // to decimal.
                                    decimal input = (decimal)SC1504.MyStringToSingel(HartResponse[SendLength]);
                                    decimal output = (decimal)SC1504.MyStringToSingel(HartResponse[SendLength + 1]);
                                    // When the raw unit code read from the info answer is 58,
                                    // inputs are multiplied by 1000, so 0.25 becomes 250.
                                    if (My330_G2.HartRawUnitCode == 58)
                                    {
                                        input = input * 1000;
                                    }
                                    
                                    try
                                    {
                                        // "0.####" keeps at most four decimals and drops trailing
                                        // zeros, so 12.50000 becomes "12.5" and 0.123456 becomes
                                        // "0.1235". The current culture's decimal separator is
                                        // used.
                                        HartResponseTabel[0] = input.ToString("0.####");
                                        HartResponseTabel[1] = output.ToString("0.####");
                                        
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Error building table");
                                    }

                                    MyDataTable.Rows.Add(HartResponseTabel[0], HartResponseTabel[1]);
                                    // Moves to the next pair of fields.
                                    SendLength = SendLength + 2;
                                }

                                // After the first of two blocks only the flag is cleared, so the
                                // loop runs once more for the remaining points. Otherwise the
                                // accumulated table is stored and the loop ends.
                                if (DoneTwice)
                                {
                                    DoneTwice = false;
                                }
                                else
                                {
                                    // The model receives the complete table only after the last
                                    // block, so a failure in a later block leaves its previous
                                    // table in place.
                                    My330_G2.MainCustomTabel.MyCustomTabel = MyDataTable;
                                    // Units are taken again from the table answer, whose layout
                                    // differs from the info answer: output class and code are
                                    // fields 6 and 7, and raw class and code are fields 4 and 5.
                                    // The table object gets the same four values.
                                    My330_G2.HartOutputUnitClass = System.Convert.ToByte(HartResponse[6], 16);
                                    My330_G2.HartOutputUnitCode = System.Convert.ToByte(HartResponse[7], 16);
                                    My330_G2.HartRawUnitClass = System.Convert.ToByte(HartResponse[4], 16);
                                    My330_G2.HartRawUnitCode = System.Convert.ToByte(HartResponse[5], 16);
                                    My330_G2.MainCustomTabel.UnitClass = My330_G2.HartOutputUnitClass;
                                    My330_G2.MainCustomTabel.UnitNumber = My330_G2.HartOutputUnitCode;
                                    My330_G2.MainCustomTabel.UnitRawClass = My330_G2.HartRawUnitClass;
                                    My330_G2.MainCustomTabel.UnitRawCode = My330_G2.HartRawUnitCode;

                                    Done = true;
                                }
                            }
                            else
                            {
                                return CommunicationStatus.ErrorState;
                            }

                        } while (!Done);
                    }

                }
            }



            // The status read runs whether or not a custom table was read.
            FormCommunication.AnswerFrom_9600_Port = "";

            CommandToSend = "";

            // BuildReadDeviceStatus returns the command text, or the literal "false" when it
            // cannot build one, which ends the read with ErrorState.
            if ((CommandToSend = My330_G2.BuildReadDeviceStatus("00", true)) != "false")
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }

            SendCount = 20;
            while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                SendCount = SendCount - 1;
            }

            if (SendCount == 0)
            {
                return CommunicationStatus.ErrorState;
            }

            // The status answer is parsed into the same object that holds the just-read
            // configuration.
            if (!SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, MySC1504))
            {
                MessageBox.Show(MySC1504.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }

            // UnLockStatus set here is what InitWriteToTransmitter checks to decide whether to
            // unlock, so a read before a write determines whether unlocking happens.
            My330_G2.LoopVoltage = MySC1504.LoopVoltage;
            My330_G2.DeviceTemperature = MySC1504.DeviceTemperature;
            My330_G2.UnLockStatus = MySC1504.UnLockStatus;

            return CommunicationStatus.Done;
        }



        /// <summary>
        /// Despite its name, this method runs the whole write synchronously and returns Done or
        /// ErrorState. The steps are unlock (if needed), user configuration, custom table (if the
        /// switch is 1), then identity. The first timeout or rejected answer returns ErrorState,
        /// and steps already acknowledged are not undone.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            // The shared Module202 status is put back to ComInit at the start of each write.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
            CultureInfo EnglishCulture = new CultureInfo("en-US");

            // The date is stamped again and the filter level is pushed into the model, because the
            // configuration command is built from My330_G2 rather than from these fields.
            DateTime date1 = DateTime.Now;
            ConfigDate = date1.ToString("yyyyMMdd");
            My330_G2.ConfigDate = ConfigDate;
            My330_G2.MainFilter = (byte)FilterLevel;


            FormCommunication.AnswerFrom_9600_Port = "";
            int SendCount;

            string CommandToSend;
            string AnswerString = "";
            string AnswerCommand = "";
            string localPassword;
            // Only unlock status 1 or 2 triggers the unlock command; any other value goes straight
            // to the configuration write.
            byte Locked = My330_G2.UnLockStatus;
           
            if (Locked == 1 | Locked == 2)
            {
                // Password choice: if the model's password differs from Module1.Password and is
                // not the literal "********", the model's password is used. Otherwise the cached
                // Module1.Password is used.
                if (My330_G2.Password != Module1.Password)
                {
                    if (My330_G2.Password != "********")
                    {
                        localPassword = My330_G2.Password;
                    }
                    else
                    {
                        localPassword = Module1.Password;
                    }
                }
                else
                {
                    localPassword = Module1.Password;
                }

                // An empty password is sent as a single space, so the unlock command always
                // carries at least one character.
                if (localPassword == "")
                {
                    localPassword = " ";
                }

                CommandToSend = My330_G2.BuildWriteUnLockCommand_08("00", localPassword, true);
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                SendCount = 20;
                while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    SendCount = SendCount - 1;
                }

                if (SendCount == 0)
                {
                    return CommunicationStatus.ErrorState;
                }
                AnswerString = "";
                AnswerCommand = "";
                // A rejected unlock clears the cached password, so the next attempt no longer
                // falls back to it. A successful unlock caches the password that worked.
                if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                {
                    MessageBox.Show(AnswerString);
                    Module1.Password = "";
                    return CommunicationStatus.ErrorState;
                }
                else
                {
                    Module1.Password = localPassword;
                }
            }

            FormCommunication.AnswerFrom_9600_Port = "";
            CommandToSend = "";
            // User configuration write. A failed build or a rejected answer ends the write before
            // any table or identity step.
            if (My330_G2.BuilWriteUserConfig_330_G2(ref CommandToSend, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);
               
                SendCount = 20;
                while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    SendCount = SendCount - 1;
                }

                if (SendCount == 0)
                {
                    return CommunicationStatus.ErrorState;
                }

                AnswerString = "";
                AnswerCommand = "";
                if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                {
                    MessageBox.Show(AnswerString);
                    return CommunicationStatus.ErrorState;
                }
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }

           
            // The table is replaced in a fixed order: clear, write blocks, read back the info to
            // confirm the table, then write the point count.
            if (My330_G2.CustomTableSwitch == 1)
            {
                FormCommunication.AnswerFrom_9600_Port = "";
                CommandToSend = "";
                // If the clear command cannot be built, the clear is skipped and the block writes
                // below still run.
                if (My330_G2.BuildHartClearTabel_54(ref CommandToSend, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                     SendCount = 20;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        SendCount = SendCount - 1;
                    }

                    if (SendCount == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                    AnswerString = "";
                    AnswerCommand = "";
                    if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                    {
                        MessageBox.Show(AnswerString + " / " + AnswerCommand);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] HartResponseTabel = null;
                    My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponseTabel);
                    try
                    {
                        Convert.ToUInt16(HartResponseTabel[3], 16);

                    }
                    catch (Exception)
                    {
                    }

                    
                }

                // Done marks that a first block of 25 has been sent. DoneAll ends the loop.
                bool Done=false;
                bool DoneAll = false;

                FormCommunication.AnswerFrom_9600_Port = "";
                CommandToSend = "";

                byte HartOutCode = My330_G2.HartOutputUnitCode;
                byte HartOutClass = My330_G2.HartOutputUnitClass;

                // The first block is capped at 25 rows, matching the per-request limit used when
                // reading.
                int NumberOfLinesToSend = (byte)My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count;
                byte NumberForPrevious = 0;

                if (NumberOfLinesToSend > 25)
                {
                    NumberOfLinesToSend = 25;
                }
                
                do
                {
                    FormCommunication.AnswerFrom_9600_Port = "";
                    CommandToSend = "";

                    // If a block command cannot be built, nothing is sent for that pass and the
                    // loop moves on to its recount.
                    if (My330_G2.BuildHartWriteTabel_53(ref CommandToSend, true, My330_G2, NumberForPrevious, (byte)NumberOfLinesToSend))
                    {
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                        SendCount = 20;
                        while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                            SendCount = SendCount - 1;
                        }

                        if (SendCount == 0)
                        {
                           return CommunicationStatus.ErrorState;
                        }

                        AnswerString = "";
                        AnswerCommand = "";
                        if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                        {
                            MessageBox.Show("Error in table " + AnswerString + " / DeviceStatus = " + AnswerCommand);
                           return CommunicationStatus.ErrorState;
                        }

                        string[] HartResponseTabel = null;
                        My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponseTabel);
                    }

                    // The count is recomputed from the full table after each pass. With 30 rows,
                    // pass one sends 25 from 0; then 5 remain, the offset becomes 25 and Done is
                    // set; pass two sends 5 from 25; the recount again finds more than 25, and
                    // because Done is already true, DoneAll ends the loop. With 10 rows, one pass
                    // sends 10 and DoneAll is set at once.
                    NumberOfLinesToSend = (byte)My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count;

                    if (NumberOfLinesToSend > 25)
                    {
                        NumberOfLinesToSend = NumberOfLinesToSend - 25;

                        NumberForPrevious = 25;
                        if (!Done)
                        {
                            Done = true;
                        }
                        else
                        {
                            DoneAll = true;
                        }
                    }
                    else
                    {
                        DoneAll = true;
                    }

                } while (!DoneAll);


                // Reads back the table info to confirm the upload. Field 9 must parse as 1, and an
                // unparsable or missing field also ends the write with ErrorState.
                FormCommunication.AnswerFrom_9600_Port = "";
                CommandToSend = "";
                if (My330_G2.BuildHartReadInfo_50(ref CommandToSend, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                    SendCount = 20;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        SendCount = SendCount - 1;
                    }

                    if (SendCount == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                    AnswerString = "";
                    AnswerCommand = "";
                    if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                    {
                        MessageBox.Show(AnswerString + " / " + AnswerCommand);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] HartResponseTable = null;
                    My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponseTable);
                    try
                    {
                        if (Convert.ToUInt16(HartResponseTable[9]) != 1)
                        {
                            MessageBox.Show("Table not Ok / " + AnswerCommand);
                            return CommunicationStatus.ErrorState;
                        }

                    }
                    catch (Exception)
                    {
                        return CommunicationStatus.ErrorState;
                    }
                }

                

                FormCommunication.AnswerFrom_9600_Port = "";
                CommandToSend = "";
                // The point count sent here is the full row count, not capped at 25, cast to byte.
                // The answer's field 2 must equal 1.
                NumberOfLinesToSend = My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count;
                if (My330_G2.BuildHartWriteInfo_51(ref CommandToSend, (byte)NumberOfLinesToSend, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);

                    SendCount = 20;
                    while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                        SendCount = SendCount - 1;
                    }

                    if (SendCount == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }

                    AnswerString = "";
                    AnswerCommand = "";
                    if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
                    {
                        MessageBox.Show(AnswerString + " / " + AnswerCommand);
                        return CommunicationStatus.ErrorState;
                    }

                    string[] HartResponseTable = null;
                    My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref HartResponseTable);
                    try
                    {
                        if (Convert.ToUInt16(HartResponseTable[2]) != 1)
                        {
                            MessageBox.Show("Table not Ok");
                            return CommunicationStatus.ErrorState;

                        }

                    }
                    catch (Exception)
                    {
                        return CommunicationStatus.ErrorState;
                    }
                }
            }



            FormCommunication.AnswerFrom_9600_Port = "";
            CommandToSend = "";
            // The identity write is the last step. A failed build, timeout or rejected answer
            // returns ErrorState even though the configuration was already accepted.
            if (My330_G2.BuildNewWriteIdentity(ref CommandToSend, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(CommandToSend, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }

            SendCount = 20;
            while (FormCommunication.AnswerFrom_9600_Port == "" & SendCount != 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                SendCount = SendCount - 1;
            }

            if (SendCount == 0)
            {
                return CommunicationStatus.ErrorState;
            }

            AnswerString = "";
            AnswerCommand = "";
            if (!My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref AnswerString, ref AnswerCommand))
            {
                MessageBox.Show(AnswerString);
                return CommunicationStatus.ErrorState;
            }

            return CommunicationStatus.Done;
        }
        
        /// <summary>
        /// Starts the factory identity read by invoking Form202Control's read-ID button handler
        /// with null arguments. It then maps Module202.ComStatus202 at once: ComReady gives Done,
        /// ComError gives ErrorState, and anything else gives Wait.
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef CommunicationStatus202 = Module202.CommunicationStatusDef.ComInit;

            Form202Control.Default.ButtonReadID_Click(null, null);//Read ProductId && HW versjon

            CommunicationStatus202 = Module202.ComStatus202;

            if (CommunicationStatus202 == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            else if (CommunicationStatus202 == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }
            
        }
        /// <summary>
        /// Polled after InitReadMoreFromTransmitter. Only on ComReady are the factory identity
        /// fields copied from Module202.ReadDevice202Factory.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {
            CultureInfo EnglishCulture = new CultureInfo("en-US");

            Module202.CommunicationStatusDef CommunicationStatus202 = Module202.CommunicationStatusDef.ComInit;
            CommunicationStatus202 = Module202.ComStatus202;

            if (CommunicationStatus202 == Module202.CommunicationStatusDef.ComReady)
            {
                // Overwrites the identity values taken from the main read answer.
                ProductId = Module202.ReadDevice202Factory.Id;
                HW = Module202.ReadDevice202Factory.HWVersion;
                SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                VoNumber = Module202.ReadDevice202Factory.VoNumber;
                SoftwareVer = Module202.ReadDevice202Factory.FirmWare;

                return CommunicationStatus.Done;
            }
            else if (CommunicationStatus202 == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            else
            {
                return CommunicationStatus.Wait;
            }

        }
        /// <summary>
        /// Returns Done at once; InitWriteToTransmitter has already waited for every answer before
        /// returning.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            return CommunicationStatus.Done;
            
        }

        /// <summary>
        /// Draws a single protocol page. It shows a title, a label column at the left margin, a
        /// bold value column 400 units to the right, a separator, a nine-row calibration table
        /// (input, theoretical 4–20 mA output, blank measured and difference cells), and a date and
        /// signature footer. Values come mostly from My330_G2 rather than the mirrored fields.
        /// </summary>
        protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
        {
            // The using blocks dispose the three fonts when drawing ends.
            using (Font fOTitle = new Font("Arial", 20, FontStyle.Bold))
            using (Font fSmall = new Font("Arial", 10, FontStyle.Regular))
            using (Font fBold = new Font(fSmall, FontStyle.Bold))
            {
                string Text = "";
                StringFormat centeralign = new StringFormat();
                StringFormat rightalign = new StringFormat();

                //Render text
                float linesPerPage = 0;
                float yPos = 0;
                int count = 0;
                float leftMargin = e.MarginBounds.Left;
                float topMargin = e.MarginBounds.Top;
                string line = null;

                centeralign.Alignment = StringAlignment.Center;
                rightalign.Alignment = StringAlignment.Far;

                e.Graphics.DrawString(My.Resources.Resources.Protocol, fOTitle, Brushes.Black, e.MarginBounds, centeralign);//center

                Text = My.Resources.Resources.ProductId + "\n" +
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

                // The label and value columns are drawn as two separate multi-line strings, so
                // each label line pairs with the value line at the same position. Adding or
                // removing a label needs a matching change in the value text built further down.
                string FirstLoadText = My.Resources.Resources.ProductId + "\n" +
                                        My.Resources.Resources.Transmitter + "\n" +
                                        My.Resources.Resources.Tag + "\n" +
                                        My.Resources.Resources.Description + "\n" +
                                        My.Resources.Resources.Message + "\n" +
                                        My.Resources.Resources.Sensors + "\n" +
                                        My.Resources.Resources.LowerRangeValue + "\n" +
                                        My.Resources.Resources.UpperRangeValue + "\n" +
                                        My.Resources.Resources.Connection + "\n";
                string Temp;
                // TwoWire and Tc each get an extra label line because their value text adds a
                // second line: the loop resistance for TwoWire and the cold-junction setting for
                // Tc.
                switch (My330_G2.MyCompleteSensor.Connection)
                {
                    case ConnectionType.TwoWire:
                        FirstLoadText = FirstLoadText + My.Resources.Resources.WireResistance + "\n";
                        break;

                    case ConnectionType.Tc:
                        FirstLoadText = FirstLoadText + My.Resources.Resources.ColdJunctionTemperature + "\n";
                        break;
                    case ConnectionType.ThreeWire:
                        break;
                    case ConnectionType.ForuWire:
                        break;
                    case ConnectionType.Vcc:
                        break;
                    case ConnectionType.Pot:
                        break;
                    default:
                        FirstLoadText += "N/A" + "\n";
                        break;
                }
                // Labels for the correction block; they are printed only when
                // SensorCorrectionSwitch is 1.
                string SecondLoadText = My.Resources.Resources.SensorErrorLowerValue + "\n" +
                                        My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" +
                                        My.Resources.Resources.SensorErrorUpperValue + "\n" +
                                        My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
                // Eight labels that pair with the eight lines of Temp2 below, from break direction
                // down to configuration date.
                string ThirdLoadText = My.Resources.Resources.SensorBreak + "\n" +
                                        My.Resources.Resources.SensorShort + "\n" +
                                        My.Resources.Resources.SerialNumber + "\n" +
                                        My.Resources.Resources.PONumber + "\n" +
                                        My.Resources.Resources.ConfigurationCounter + "\n" +
                                        My.Resources.Resources.OperationalHours + "\n" +
                                        My.Resources.Resources.Signature + "\n" +
                                        My.Resources.Resources.DateString + "\n";

                // With correction on, the correction labels follow after one blank line; the value
                // side does the same, so both columns stay aligned.
                if (My330_G2.SensorCorrectionSwitch == 1)
                {
                    Text = FirstLoadText + ThirdLoadText + "\n" + SecondLoadText;
                }
                else
                {
                    Text = FirstLoadText + ThirdLoadText;
                }
                e.Graphics.DrawString(Text, fSmall, Brushes.Black, leftMargin, topMargin + 50);

                // The display unit comes from the stored user setting. The temperatures below are
                // created in kelvin and read in that unit through the indexer.
                TemperatureUnit TsU = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);

                // Span values are used as stored, while correction reference and measured values
                // are divided by 1000 first; for example, 273150 becomes 273.15 K.
                AbsoluteTemperature SensorLower = new AbsoluteTemperature((decimal)My330_G2.SpanLoFloat, TemperatureUnit.K);
                AbsoluteTemperature SensorCalLower = new AbsoluteTemperature((decimal)My330_G2.SensorCorrectionLoReferenceValue / 1000, TemperatureUnit.K);
                AbsoluteTemperature MeasuredLower = new AbsoluteTemperature((decimal)My330_G2.SensorCorrectionLoMeasuredValue / 1000, TemperatureUnit.K);
                AbsoluteTemperature SensorUpper = new AbsoluteTemperature((decimal)My330_G2.SpanHiFloat, TemperatureUnit.K);
                AbsoluteTemperature SensorCalUpper = new AbsoluteTemperature((decimal)My330_G2.SensorCorrectionHiReferenceValue / 1000, TemperatureUnit.K);
                AbsoluteTemperature MeasureUpper = new AbsoluteTemperature((decimal)My330_G2.SensorCorrectionHiMeasuredValue / 1000, TemperatureUnit.K);
                // Used only for its unit name when a standard non-temperature sensor is printed.
                PhysicalQuantity temp = new PhysicalQuantity(RangeLower, My330_G2.MyCompleteSensor.PhysicallyName);


                string TsUText = Properties.Settings.Default.CurrentTemperatureUnit;
                double TData0;
                double TData0Ref;
                double TData0Measured;
                double TData8;
                double TData8Ref;
                double TData8Measured;

                // Values not set by the branch chosen below print as 0; for example, the
                // correction references of a non-temperature standard sensor.
                TData0 = 0;
                TData0Ref = 0;
                TData0Measured = 0;
                TData8 = 0;
                TData8Ref = 0;
                TData8Measured = 0;

                // Branch choice by example: SensorType 150 without a custom table uses the first
                // branch; 207 uses the second; 150 with a custom table goes to the table's
                // IsTemperature test. The temperature branches convert and round spans to whole
                // numbers and corrections to two decimals. The last branch prints raw float spans
                // with the table's unit name.
                if (My330_G2.SensorType < 200 & My330_G2.CustomTableSwitch == 0)
                {
                    if (My330_G2.MyCompleteSensor.Temperature)
                    {
                        // Math.Round on decimal rounds midpoints to even by default, so 2.5 prints
                        // as 2 and 3.5 as 4.
                        TData0 = (double)Math.Round(SensorLower[TsU], 0);
                        TData8 = (double)Math.Round(SensorUpper[TsU], 0);
                        TData0Ref = (double)Math.Round(SensorCalLower[TsU], 2);
                        TData0Measured = (double)Math.Round(MeasuredLower[TsU], 2);
                        TData8Ref = (double)Math.Round(SensorCalUpper[TsU], 2);
                        TData8Measured = (double)Math.Round(MeasureUpper[TsU], 2);
                    }
                    else
                    {
                        // Non-temperature sensors show the mirrored range and take their unit text
                        // from the PhysicalQuantity instead of the temperature setting.
                        TData0 = (double)Math.Round(RangeLower, 0);
                        TData8 = (double)Math.Round(RangeUpper, 0);
                        TsUText = temp.Unit.ToString();
                    }
                }
                else if (My330_G2.SensorType == 207)//Potentiometer
                {
                    TData0 = (double)Math.Round(SensorLower[TsU], 0);
                    TData8 = (double)Math.Round(SensorUpper[TsU], 0);
                    TData0Ref = (double)Math.Round(SensorCalLower[TsU], 2);
                    TData0Measured = (double)Math.Round(MeasuredLower[TsU], 2);
                    TData8Ref = (double)Math.Round(SensorCalUpper[TsU], 2);
                    TData8Measured = (double)Math.Round(MeasureUpper[TsU], 2);
                }
                else if (My330_G2.MainCustomTabel.IsTemperature)
                {
                    TData0 = (double)Math.Round(SensorLower[TsU], 0);
                    TData8 = (double)Math.Round(SensorUpper[TsU], 0);
                    TData0Ref = (double)Math.Round(SensorCalLower[TsU], 2);
                    TData0Measured = (double)Math.Round(MeasuredLower[TsU], 2);
                    TData8Ref = (double)Math.Round(SensorCalUpper[TsU], 2);
                    TData8Measured = (double)Math.Round(MeasureUpper[TsU], 2);
                }
                else
                {
                    // Non-temperature custom tables print the raw span floats without rounding and
                    // use the table's unit name.
                    TData0 = (double)My330_G2.SpanLoFloat;
                    TData8 = (double)My330_G2.SpanHiFloat;
                    TsUText = My330_G2.MyCompleteTabel.UnitName;
                }

                string SensorBreakLoadText = "";
                // Switch 2 prints UpScale, 1 prints DownScale and anything else prints the off
                // text. After a read, only 1 or 2 are present.
                if (My330_G2.SensorBreakSwitch == 2)
                {
                    SensorBreakLoadText = My.Resources.Resources.UpScale;
                }
                else if (My330_G2.SensorBreakSwitch == 1)
                {
                    SensorBreakLoadText = My.Resources.Resources.DownScale;
                }
                else
                {
                    SensorBreakLoadText = My.Resources.Resources.SetToOff;
                }

                string SensorShortLoadText = "";
                // The short-circuit text follows the same mapping as sensor break.
                if (My330_G2.SensorSCSwitch == 2)
                {
                    SensorShortLoadText = My.Resources.Resources.UpScale;
                }
                else if (My330_G2.SensorSCSwitch == 1)
                {
                    SensorShortLoadText = My.Resources.Resources.DownScale;
                }
                else
                {
                    SensorShortLoadText = My.Resources.Resources.SetToOff;
                }


                //Transmitter
                string ProductID = My330_G2.ProductID;
                string PONumber = My330_G2.PONumber;
                string i;

                // The display name gets one of two fixed prefixes, chosen by a case-sensitive test
                // for "TT" in Module1.transmitterName.
                i = Module1.transmitterName;
                if (i.Contains("TT")) { i = "Jaldeto OPTITEMP " + i; } else { i = "Symeza IPAQ " + i; }

                // The full sensor name is used only in a text that is replaced before drawing; the
                // printed value column uses ComboBoxName.
                string SensorLoadText = My330_G2.MyCompleteSensor.CompleteName;

                Text = ProductID + "\n" +
                                i + "\n" +
                                Tag + "\n" +
                                SensorLoadText + "\n" +
                                Convert.ToString(TData0) + " " + TsUText + "\n" +
                                Convert.ToString(SensorCalLower) + " " + TsUText + "\n" +
                                Convert.ToString(MeasuredLower) + " " + TsUText + "\n" +
                                Convert.ToString(ErrorCorrectionLower) + " " + TsUText + "\n" +
                                Convert.ToString(TData8) + " " + TsUText + "\n" +
                                Convert.ToString(ErrorCorrectionUpper) + " " + TsUText + "\n" +
                                SensorBreakLoadText + "\n" +
                                SensorShortLoadText + "\n" +
                                SerialNumber + "\n" +
                                PONumber + "\n" +
                                UserSign + "\n" +
                                "\n" +
                                "\n";

                // From here, i holds the value column. Its first eight lines pair with the first
                // eight labels of FirstLoadText.
                i = My330_G2.ProductID + "\n" +
                                        i + "\n" +
                                        My330_G2.Tag + "\n" +
                                        My330_G2.Descriptor + "\n" +
                                        My330_G2.Message + "\n" +
                                        My330_G2.MyCompleteSensor.ComboBoxName + "\n" +
                                        Convert.ToString(TData0) + " " + TsUText + "\n" +
                                        Convert.ToString(TData8) + " " + TsUText + "\n";
                decimal r;
                // Adds the connection line or lines, matching the labels added by the earlier
                // switch on the same connection.
                switch (My330_G2.MyCompleteSensor.Connection)
                {
                    case ConnectionType.TwoWire:
                        // Loop resistance is divided by 1000 for display, so 1500 prints as "1.5
                        // Ω".
                        r = (decimal)My330_G2.RTD_2wireLoopResistance / 1000;
                        i = i + My.Resources.Resources.TwoWire + "\n" + r.ToString() + " Ω" + "\n";
                        break;

                    case ConnectionType.ThreeWire:
                        i = i + My.Resources.Resources.ThreeWire + "\n";
                        break;
                    case ConnectionType.ForuWire:
                        i = i + My.Resources.Resources.FourWire + "\n";
                        break;
                    case ConnectionType.Tc:
                        i = i + My.Resources.Resources.TwoWire + "\n";
                        string Text2 = "";
                        switch (My330_G2.CJCSelectType)
                        {
                            case 1://1	CJCselect_Internal_G3
                                Text2 = My.Resources.Resources.CJCInternal;
                                break;
                            case 2://2	CJCselect_External_G3
                                Text2 = My.Resources.Resources.CJCExternal;
                                break;
                            case 3://3	CJCselect_Fixed_G3
                                Text2 = My.Resources.Resources.CJCFixed + " ";
                                TemperatureUnit TsU1 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
                                // The fixed cold-junction value is divided by 1000, taken as
                                // kelvin, and printed in the user's unit with up to two decimals.
                                AbsoluteTemperature tempAT = new AbsoluteTemperature((decimal)My330_G2.CJCFixedValue / 1000, TemperatureUnit.K);
                                string tempString1 = tempAT.ToString("0.##", TsU1);
                                Text2 = Text2 + tempString1 + " " + TsU1;
                                break;
                            default:
                                Text2 = "N/A";
                                break;
                        }
                        i = i + Text2 + "\n";
                        break;
                    case ConnectionType.Pot:
                        i += "Potentiometer \n";
                        break;
                    case ConnectionType.Vcc:
                        i += "Volt \n";
                        break;
                    default:
                        i += "N/A" + "\n";
                        break;
                }

                // Four correction values, in the same order as SecondLoadText's labels.
                Temp = Convert.ToString(TData0Ref) + " " + TsUText + "\n" +
                       Convert.ToString(TData0Measured) + " " + TsUText + "\n" +
                       Convert.ToString(TData8Ref) + " " + TsUText + "\n" +
                       Convert.ToString(TData8Measured) + " " + TsUText + "\n";

                // Configuration counter and runtime counter pair with the ConfigurationCounter and
                // OperationalHours labels; the device's user sign and date pair with Signature and
                // DateString.
                string Temp2 = SensorBreakLoadText + "\n" +
                    SensorShortLoadText + "\n" +
                    My330_G2.SNBatch + "\n" +
                    My330_G2.PONumber + "\n" +
                    My330_G2.ConfigurationCounter.ToString() + "\n" +
                    My330_G2.RuntimeCounter.ToString() + "\n" +
                    My330_G2.ConfigUserSign + "\n" +
                    My330_G2.ConfigDate + "\n";

                // Correction values are appended only when the switch is exactly 1, matching the
                // label side.
                if (My330_G2.SensorCorrectionSwitch == 1)
                {
                    Text = i + Temp2 + "\n" + Temp;
                }
                else
                {
                    Text = i + Temp2;
                }
                // Drawn 400 units right of the labels, at the same top offset, so lines pair by
                // position.
                e.Graphics.DrawString(Text, fBold, Brushes.Black, leftMargin + 400, topMargin + 50);
               
                //Lower line
                int linestodraw = 400;
                // The correction block adds five lines, so everything below moves down 50 units to
                // clear it.
                if (My330_G2.SensorCorrectionSwitch == 1)
                {
                    linestodraw = 450;
                }

                e.Graphics.DrawString("_______________________________________________________________________", fSmall, Brushes.Black,
                    leftMargin, topMargin + linestodraw);

                //Draw Left column
                e.Graphics.DrawString(My.Resources.Resources.Input + " (" + TsUText + ")", fSmall, Brushes.Black,
                    new RectangleF(leftMargin, topMargin + linestodraw + 25, 100, 200), rightalign);//right

                // Input column: nine rows at eighth steps from TData0 to TData8. The span c is
                // converted from double to decimal for exact stepping.
                double d = TData8;
                double d4 = TData0;
                decimal c = (decimal)(d - d4);
                string AS = "";
                // The format depends on whether one eighth of the span is a whole number. A 0 to
                // 400 span gives steps of 50 and "0.##" (0, 50 … 400). A 0 to 100 span gives 12.5
                // and "0.00" (0.00, 12.50 … 100.00).
                if (Decimal.Truncate(c / 8) == c / 8)//No decimals
                {
                    AS = "0.##";
                }
                else
                {
                    AS = "0.00";
                }

                // Rows sit at linestodraw + 85 plus 30 per step. With linestodraw 400, they run
                // from 485 to 725 below the top margin.
                for (int i2 = 0; i2 <= 8; i2++)
                {
                    decimal ValueTheortical = RangeLower + c * i2 / 8;
                    decimal ValueWrote = (decimal)(d4) + (c * i2 / 8);
                    Temp = ValueWrote.ToString(AS, TsU);
                    e.Graphics.DrawString(Temp, fSmall, Brushes.Black,
new RectangleF(leftMargin, topMargin + linestodraw + 85 + (i2 * 30), 100, 200), rightalign);//right
                }

                //TheoTestOut
                e.Graphics.DrawString(My.Resources.Resources.TheoreticalOut + " (mA)", fSmall, Brushes.Black,
                    new RectangleF(leftMargin + 150, topMargin + linestodraw + 25, 110, 200), rightalign);//right
                // The span is reused as the 16 mA width of the 4–20 mA output.
                c = 16;
                for (int i3 = 0; i3 <= 8; i3++)
                {
                    // Row i3 shows 4 + 16·i3/8 mA, so the nine rows read 4, 6, 8 … 20.
                    Text = (4 + (c * i3 / 8)).ToString("0.##");
                    e.Graphics.DrawString(Text, fSmall, Brushes.Black,
new RectangleF(leftMargin + 120, topMargin + linestodraw + 85 + (i3 * 30), 100, 200), rightalign);//right
                }

                //MeasOut
                e.Graphics.DrawString(My.Resources.Resources.MeasuredOut + " (mA)", fSmall, Brushes.Black,
                    new RectangleF(leftMargin + 300, topMargin + linestodraw + 25, 110, 200), rightalign);//right
                // Measured-output and difference cells are underscore blanks for entry by hand.
                for (int i3 = 0; i3 <= 8; i3++)
                {
                    e.Graphics.DrawString("_________", fSmall, Brushes.Black,
new RectangleF(leftMargin + 300, topMargin + linestodraw + 85 + (i3 * 30), 100, 200), rightalign);//right
                }

                //Diff
                e.Graphics.DrawString(My.Resources.Resources.Diff + " (%)", fSmall, Brushes.Black,
                    new RectangleF(leftMargin + 450, topMargin + linestodraw + 25, 100, 200), rightalign);//right
                for (int i3 = 0; i3 <= 8; i3++)
                {
                    e.Graphics.DrawString("_________", fSmall, Brushes.Black,
new RectangleF(leftMargin + 450, topMargin + linestodraw + 85 + (i3 * 30), 100, 200), rightalign);//right
                }
               
                // The footer date is the time of printing, not the configuration date, formatted
                // by the current culture.
                DateTime date1 = DateTime.Now;

                Text = My.Resources.Resources.DateString + "\n" +
                                        "\n" +
                                        My.Resources.Resources.Signature;

                e.Graphics.DrawString(Text, fSmall, Brushes.Black, leftMargin, topMargin + linestodraw + 475);

                Text = date1.ToString() + "\n" + "\n" + "_________________________________";

                // The bold value column (date, blank line, signature line) is placed 300 units
                // right of its labels, level with them.
                e.Graphics.DrawString(Text, fBold, Brushes.Black, leftMargin + 300, topMargin + linestodraw + 475);
            }
        }
    }
}
