/*
 * Reads, writes and prints the configuration of one transmitter model over a 9600-baud serial
 * link, keeping a device model object (My330_G2) and a flat set of public fields in step with it.
 * Each exchange clears the shared FormCommunication.AnswerFrom_9600_Port string, sends a command
 * built by the device model, then polls that string for up to about two seconds while pumping
 * Windows messages. A read starts with InitReadFromTransmitter; TryReadFromTransmitter then parses
 * the reply, reads an optional custom table in chunks and reads the device status.
 * InitWriteToTransmitter unlocks, writes the user configuration, optional table and identity.
 * OnPrintProtocolPage renders a calibration protocol page from the current model.
 */
namespace MineTra
{
    using MineTra._330;
    using MineTra.Properties;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Transmitter adapter: public fields hold display values in engineering units, while My330_G2
    /// holds the device model that commands are built from and replies are parsed into. Each read
    /// replaces My330_G2 with a newly parsed object, so other references to the old model stop
    /// tracking the device.
    /// </summary>
    [Serializable]
    public class Transmitter_330_G2 : TransmitterBase
    {
        /// <summary>
        /// Mirrors of the device's sensor break and short switches. The enum has two values, while
        /// the device switch has codes 0, 1, 2 and others, so the mapping loses information (code 1
        /// is DownScale, every other code is UpScale).
        /// </summary>
        public ErrorIndication SensorBreak;
        public ErrorIndication SensorShort;
        /// <summary>
        /// On the read path these are the device span integers divided by 1000, e.g. SpanHi 150000
        /// gives 150; SetDefaultValues instead copies the float spans without that division.
        /// </summary>
        public decimal RangeLower;
        public decimal RangeUpper;
        public byte SensorNumber;
        /// <summary>
        /// Sensor error correction: the switch is true whenever the device correction switch is
        /// non-zero. On the read path the bounds are the measured correction values divided by
        /// 1000; when defaults are set with the switch off, they are zero.
        /// </summary>
        public bool ErrorCorrectionSwitch;
        public decimal ErrorCorrectionLower;
        public decimal ErrorCorrectionUpper;
        public string Tag;
        public string UserSign;
        /// <summary>
        /// Configuration date as an eight-digit year-month-day string; it is reset to today both at
        /// construction and at the start of every write.
        /// </summary>
        public string ConfigDate;
        /// <summary>
        /// Filter level; InitWriteToTransmitter casts it to a byte and copies it into MainFilter,
        /// so values above 255 wrap.
        /// </summary>
        public int FilterLevel;
        /// <summary>
        /// Taken from the device runtime counter by an int cast when a read succeeds.
        /// </summary>
        public int Hour24Counter;
        public string FactoryId;
        public string PCNumber;
        public string CalibrationNumber;
        public string CalibrationDate;
        public string CPUno;
        public string TypeOfTransmitter;
        /// <summary>
        /// Identity strings filled from the device model by TryReadFromTransmitter, and overwritten
        /// with factory data by TryReadMoreFromTransmitter when that exchange completes.
        /// </summary>
        public string ProductId;
        public string HW;
        public string SerialNumber;
        public string VoNumber;
        public string SoftwareVer;
        public CustomTabel MyCustomTabel;
        public _330.Sensor MyCompleteSensor;
        /// <summary>
        /// Device model that builds every command string and receives parsed replies;
        /// TryReadFromTransmitter replaces it with a new instance on each successful parse.
        /// </summary>
        public SC1504 My330_G2;
        public string ComboBoxTransmitterName;
        public string ComboBoxTransmitterConnection;
        public bool CustomTabel;
        /// <summary>
        /// Set to true only after a read reply parses successfully; defaults and construction leave
        /// it false.
        /// </summary>
        public bool TransmitterConnected;

        /// <summary>
        /// Creates the table, a sensor description and a fresh device model, then fills the public
        /// fields from that model's defaults, so every field starts consistent with My330_G2.
        /// </summary>
        public Transmitter_330_G2(string name) : base(name)
        {
            this.MyCustomTabel = new CustomTabel();
            this.MyCompleteSensor = new _330.Sensor((byte)13);
            this.My330_G2 = new SC1504();
            this.SetDefaultValues();
        }

        /// <summary>
        /// Copies defaults from the device model into the public fields and forces the break and
        /// short switches to code 2, so both indications start as UpScale. It also stamps today's
        /// date into the model so an unchanged write still carries a current date.
        /// </summary>
        private void SetDefaultValues()
        {
            this.RangeLower = (decimal)this.My330_G2.SpanLoFloat;
            this.RangeUpper = (decimal)this.My330_G2.SpanHiFloat;
            this.SensorNumber = this.My330_G2.MyCompleteSensor.SensorNumber;
            this.ComboBoxTransmitterName = this.My330_G2.MyCompleteSensor.ComboBoxName;
            this.ComboBoxTransmitterConnection = this.My330_G2.MyCompleteSensor.ConnectionName;
            // The switch is set to 2 just before being tested, so only the case 2 branch runs
            // here; the other branches keep the mapping in the same form as the read path.
            this.My330_G2.SensorBreakSwitch = 2;
            switch (this.My330_G2.SensorBreakSwitch)
            {
                case 0:
                    this.SensorBreak = ErrorIndication.UpScale;
                    break;

                case 1:
                    this.SensorBreak = ErrorIndication.DownScale;
                    break;

                case 2:
                    this.SensorBreak = ErrorIndication.UpScale;
                    break;

                default:
                    this.SensorBreak = ErrorIndication.UpScale;
                    break;
            }
            this.My330_G2.SensorSCSwitch = 2;
            switch (this.My330_G2.SensorSCSwitch)
            {
                case 0:
                    this.SensorShort = ErrorIndication.UpScale;
                    break;

                case 1:
                    this.SensorShort = ErrorIndication.DownScale;
                    break;

                case 2:
                    this.SensorShort = ErrorIndication.UpScale;
                    break;

                default:
                    this.SensorShort = ErrorIndication.UpScale;
                    break;
            }
            // Correction bounds are copied unscaled here, unlike the read path, which divides the
            // measured values by 1000.
            if (this.My330_G2.SensorCorrectionSwitch != 0)
            {
                this.ErrorCorrectionSwitch = true;
                this.ErrorCorrectionLower = (decimal)this.My330_G2.SensorCorrectionLoMeasuredValue;
                this.ErrorCorrectionUpper = (decimal)this.My330_G2.SensorCorrectionHiMeasuredValue;
            }
            else
            {
                this.ErrorCorrectionSwitch = false;
                this.ErrorCorrectionLower = new decimal();
                this.ErrorCorrectionUpper = new decimal();
            }
            this.FilterLevel = this.My330_G2.MainFilter;
            // Formatted as yyyyMMdd and written to both this object and the model, so the field
            // and the model hold the same string.
            DateTime now = DateTime.Now;
            this.ConfigDate = now.ToString("yyyyMMdd");
            this.My330_G2.ConfigDate = this.ConfigDate;
            this.TransmitterConnected = false;
        }

        /// <summary>
        /// Polled after InitReadFromTransmitter: returns Wait while no reply has arrived. It then
        /// parses the command 41 reply into a new model, maps its values to the public fields, and
        /// normalizes the break and short switches. If the device reports a custom table, it reads
        /// the table in up to two chunks. It finishes by requesting device status. Every failed
        /// exchange returns ErrorState straight away, so a partial read can leave My330_G2 replaced
        /// while later fields are not yet updated.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            // An empty answer string means no reply yet; the caller is expected to call again, so
            // this method never blocks on the first reply.
            if (FormCommunication.AnswerFrom_9600_Port == "")
            {
                return CommunicationStatus.Wait;
            }
            // Parsing into a new object keeps the current model untouched when parsing fails; it
            // is swapped in only after success.
            SC1504 sc = new SC1504();
            if (!SC1504.UpDateFromCommand_41_V2_530(FormCommunication.AnswerFrom_9600_Port, sc))
            {
                MessageBox.Show(sc.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }
            this.My330_G2 = sc;
            this.TransmitterConnected = true;
            // Any API version string other than the one compared here only shows a message box;
            // reading carries on with the parsed data.
            if (Operators.CompareString(this.My330_G2.APIVersion, "01.02.00", false) != 0)
            {
                MessageBox.Show("Please update MineTra3(API=01.01.00) / The transmitter has a newer API interface " + this.My330_G2.APIVersion);
            }
            this.SensorNumber = this.My330_G2.SensorType;
            // The sensor description is rebuilt from the sensor type the device reported, so the
            // combo box name and connection name follow the device, not the previous selection.
            _330.Sensor sensor = new _330.Sensor(this.SensorNumber);
            this.My330_G2.MyCompleteSensor = sensor;
            this.ComboBoxTransmitterName = this.My330_G2.MyCompleteSensor.ComboBoxName;
            this.ComboBoxTransmitterConnection = this.My330_G2.MyCompleteSensor.ConnectionName;
            // Spans arrive as integers scaled by 1000 and are divided as decimals, e.g. SpanLo
            // -50000 gives -50.
            this.RangeUpper = ((decimal)this.My330_G2.SpanHi) / new decimal(1000);
            this.RangeLower = ((decimal)this.My330_G2.SpanLo) / new decimal(1000);
            this.Tag = this.My330_G2.Tag;
            this.UserSign = this.My330_G2.ConfigUserSign;
            this.ConfigDate = this.My330_G2.ConfigDate;
            this.FilterLevel = this.My330_G2.MainFilter;
            this.Hour24Counter = (int)this.My330_G2.RuntimeCounter;
            this.ProductId = this.My330_G2.ProductID;
            this.HW = this.My330_G2.HWVersion;
            this.SerialNumber = this.My330_G2.SNBatch;
            this.VoNumber = this.My330_G2.PONumber;
            this.SoftwareVer = this.My330_G2.Firmware;
            if (this.My330_G2.SensorCorrectionSwitch != 0)
            {
                this.ErrorCorrectionSwitch = true;
            }
            else
            {
                this.ErrorCorrectionSwitch = false;
            }
            // Division by 1000.0 happens in floating point before the decimal cast, e.g. a
            // measured value of 12345 gives 12.345.
            this.ErrorCorrectionLower = (decimal)(this.My330_G2.SensorCorrectionLoMeasuredValue / 1000.0);
            this.ErrorCorrectionUpper = (decimal)(this.My330_G2.SensorCorrectionHiMeasuredValue / 1000.0);
            // Normalizes the break switch and its output value: code 1 stays DownScale with its
            // own value, while 0, 2 and any unknown code all become code 2 (UpScale) with the
            // upscale value, so a later write sends only these two codes.
            switch (this.My330_G2.SensorBreakSwitch)
            {
                case 0:
                    this.SensorBreak = ErrorIndication.UpScale;
                    this.My330_G2.SensorBreakSwitch = 2;
                    this.My330_G2.SensorBreakValue = 0x55f0;
                    break;

                case 1:
                    this.SensorBreak = ErrorIndication.DownScale;
                    this.My330_G2.SensorBreakValue = 0xdde;
                    break;

                case 2:
                    this.SensorBreak = ErrorIndication.UpScale;
                    this.My330_G2.SensorBreakValue = 0x55f0;
                    break;

                default:
                    this.SensorBreak = ErrorIndication.UpScale;
                    this.My330_G2.SensorBreakSwitch = 2;
                    this.My330_G2.SensorBreakValue = 0x55f0;
                    break;
            }
            // Same normalization as the break switch, applied to the short-circuit switch and its
            // value.
            switch (this.My330_G2.SensorSCSwitch)
            {
                case 0:
                    this.SensorShort = ErrorIndication.UpScale;
                    this.My330_G2.SensorSCSwitch = 2;
                    this.My330_G2.SensorSCValue = 0x55f0;
                    break;

                case 1:
                    this.SensorShort = ErrorIndication.DownScale;
                    this.My330_G2.SensorSCValue = 0xdde;
                    break;

                case 2:
                    this.SensorShort = ErrorIndication.UpScale;
                    this.My330_G2.SensorSCValue = 0x55f0;
                    break;

                default:
                    this.SensorShort = ErrorIndication.UpScale;
                    this.My330_G2.SensorSCSwitch = 2;
                    this.My330_G2.SensorSCValue = 0x55f0;
                    break;
            }
            string messageBoxPrompt = "";
            string messageBoxTitle = "";
            string answer = "";
            // Poll budget: 20 tries of 100 ms, about two seconds per reply, reused by every
            // exchange below.
            int num3 = 20;
            // Any non-zero table switch triggers the table read; the write path only writes a
            // table when the switch is exactly 1.
            if (this.My330_G2.CustomTableSwitch != 0)
            {
                byte num9 = 0;
                // The shared answer string is cleared before each send so the poll loop cannot
                // mistake the previous reply for the new one.
                FormCommunication.AnswerFrom_9600_Port = "";
                answer = "";
                if (this.My330_G2.BuildHartReadInfo_50(ref answer, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                    // Waits for a reply while Application.DoEvents keeps the UI responsive; the
                    // loop ends when the answer is non-empty or the counter reaches zero, and zero
                    // means timeout.
                    for (num3 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num3 != 0); num3--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (num3 == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }
                    messageBoxPrompt = "";
                    messageBoxTitle = "";
                    if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                    {
                        MessageBox.Show(messageBoxPrompt + " / " + messageBoxTitle);
                        return CommunicationStatus.ErrorState;
                    }
                    string[] messageArray = null;
                    this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                    // Element 2 of the info reply gates the table read: only a value of 1 reads
                    // the table, otherwise the table is skipped without error.
                    if (Convert.ToUInt16(messageArray[2]) == 1)
                    {
                        this.My330_G2.HartRawUnitClass = Conversions.ToByte("&H" + messageArray[3]);
                        this.My330_G2.HartRawUnitCode = Conversions.ToByte("&H" + messageArray[4]);
                        this.My330_G2.HartOutputUnitClass = Conversions.ToByte("&H" + messageArray[5]);
                        this.My330_G2.HartOutputUnitCode = Conversions.ToByte("&H" + messageArray[6]);
                        // Total number of table rows, parsed from a hex string by prefixing "&H".
                        num9 = Conversions.ToByte("&H" + messageArray[7]);
                        bool flag = false;
                        bool flag2 = true;
                        byte num11 = 0;
                        byte num10 = 0;
                        // One two-column string table (In, Out) is created before the chunk loop,
                        // so rows from both chunks accumulate in it.
                        DataTable table = new DataTable();
                        table.Clear();
                        DataColumn column = new DataColumn("In", typeof(string));
                        table.Columns.Add(column);
                        column = new DataColumn("Out", typeof(string));
                        table.Columns.Add(column);
                        // Reads the table in at most two requests of at most 25 (0x19) rows.
                        // Example with 30 rows: first pass asks for 25 rows at index 0, second
                        // asks for 5 rows at index 25 and then stores the table. With 10 rows a
                        // single pass asks for 10 rows at index 0 and stores at once.
                        do
                        {
                            FormCommunication.AnswerFrom_9600_Port = "";
                            answer = "";
                            CustomTabel customTable = new CustomTabel();
                            // flag2 marks the first of two chunks; for totals of 25 or fewer it is
                            // cleared here so the single pass also stores the result.
                            if (num9 > 0x19)
                            {
                                if (flag2)
                                {
                                    num11 = 0x19;
                                    num10 = 0;
                                }
                                else
                                {
                                    num11 = Conversions.ToByte((int)(num9 - 0x19));
                                    num10 = 0x19;
                                }
                            }
                            else
                            {
                                num11 = num9;
                                num10 = 0;
                                flag2 = false;
                            }
                            // A false return from the table command builder ends the read with
                            // ErrorState.
                            if (this.My330_G2.BuildHartReadTabel_52(ref answer, true, ref customTable, num11, num10))
                            {
                                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                                for (num3 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num3 != 0); num3--)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                                if (num3 == 0)
                                {
                                    return CommunicationStatus.ErrorState;
                                }
                                messageBoxPrompt = "";
                                messageBoxTitle = "";
                                if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                                {
                                    MessageBox.Show(messageBoxPrompt + " / " + messageBoxTitle);
                                    return CommunicationStatus.ErrorState;
                                }
                                string[] inp = new string[2];
                                this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                                // Row values start at element 8 of the parsed reply and come in
                                // In/Out pairs, so the index advances by 2 per row.
                                int num13 = 8;
                                Conversions.ToByte("&H" + messageArray[2]);
                                // Element 3 gives the number of rows in this chunk as a hex byte;
                                // element 2 is parsed and its result discarded.
                                int num12 = Conversions.ToByte("&H" + messageArray[3]);
                                for (int i = 0; i < num12; i++)
                                {
                                    // Each element is converted by SC1504.MyStringToSingel to a
                                    // float, then to decimal for formatting.
                                    decimal num7 = (decimal)SC1504.MyStringToSingel(messageArray[num13]);
                                    decimal num8 = (decimal)SC1504.MyStringToSingel(messageArray[num13 + 1]);
                                    // When the raw unit code equals 0x3a, the input value is
                                    // multiplied by 1000 before display, e.g. 0.25 becomes 250.
                                    if (this.My330_G2.HartRawUnitCode == 0x3a)
                                    {
                                        num7 *= 1000M;
                                    }
                                    // Values are formatted with up to four decimals and no
                                    // trailing zeros, e.g. 12.50000 gives "12.5".
                                    try
                                    {
                                        inp[0] = num7.ToString("0.####");
                                        inp[1] = num8.ToString("0.####");
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Error building table");
                                    }
                                    // The same two-element array is reused for every row;
                                    // DataRowCollection.Add copies the values into the new row, so
                                    // reuse does not alias rows.
                                    table.Rows.Add(inp);
                                    num13 += 2;
                                }
                                // After the first of two chunks the flag is cleared so the next
                                // pass reads the remainder; otherwise the table and its units are
                                // stored and the loop ends.
                                if (flag2)
                                {
                                    flag2 = false;
                                }
                                else
                                {
                                    // Units are re-read from elements 4 to 7 of the last chunk's
                                    // reply and copied into both the model's Hart unit fields and
                                    // the table object.
                                    this.My330_G2.MainCustomTabel.MyCustomTabel = table;
                                    this.My330_G2.HartOutputUnitClass = Conversions.ToByte("&H" + messageArray[6]);
                                    this.My330_G2.HartOutputUnitCode = Conversions.ToByte("&H" + messageArray[7]);
                                    this.My330_G2.HartRawUnitClass = Conversions.ToByte("&H" + messageArray[4]);
                                    this.My330_G2.HartRawUnitCode = Conversions.ToByte("&H" + messageArray[5]);
                                    this.My330_G2.MainCustomTabel.UnitClass = this.My330_G2.HartOutputUnitClass;
                                    this.My330_G2.MainCustomTabel.UnitNumber = this.My330_G2.HartOutputUnitCode;
                                    this.My330_G2.MainCustomTabel.UnitRawClass = this.My330_G2.HartRawUnitClass;
                                    this.My330_G2.MainCustomTabel.UnitRawCode = this.My330_G2.HartRawUnitCode;
                                    flag = true;
                                }
                            }
                            else
                            {
                                return CommunicationStatus.ErrorState;
                            }
                        }
                        while (!flag);
                    }
                }
            }
            // After the optional table read, requests device status for address "00"; the builder
            // returns the literal string "false" to signal it could not build the command.
            FormCommunication.AnswerFrom_9600_Port = "";
            answer = "";
            if (Operators.CompareString(answer = this.My330_G2.BuildReadDeviceStatus("00", true), "false", false) != 0)
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            for (num3 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num3 != 0); num3--)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            if (num3 == 0)
            {
                return CommunicationStatus.ErrorState;
            }
            // Status is parsed into sc, which is the same object now held in My330_G2, so loop
            // voltage, temperature and unlock status are available for the next write.
            if (!SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, sc))
            {
                MessageBox.Show(sc.ErrorInformation);
                return CommunicationStatus.ErrorState;
            }
            this.My330_G2.LoopVoltage = sc.LoopVoltage;
            this.My330_G2.DeviceTemperature = sc.DeviceTemperature;
            this.My330_G2.UnLockStatus = sc.UnLockStatus;
            return CommunicationStatus.Done;
        }

        /// <summary>
        /// Writes the whole configuration in a fixed order: unlock if needed, user configuration,
        /// custom table when the table switch is 1, then identity. Each step waits for and checks
        /// its reply, and the first failure returns ErrorState. TryWaitForWriteComplete reports
        /// Done at once because all waiting happens here.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            // Resets the shared 202 status before a write.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
            string messageBoxPrompt = "";
            string messageBoxTitle = "";
            string answer = "";
            byte num5 = 0;
            int num4 = 20;
            DateTime now = DateTime.Now;
            // Every write stamps today's date and the current filter level into the model before
            // any command is built.
            this.ConfigDate = now.ToString("yyyyMMdd");
            this.My330_G2.ConfigDate = this.ConfigDate;
            this.My330_G2.MainFilter = (byte)this.FilterLevel;
            FormCommunication.AnswerFrom_9600_Port = "";
            // Unlock is only attempted when the status read during the last read is 1 or 2; other
            // values skip straight to the configuration write.
            if ((num5 = this.My330_G2.UnLockStatus) == 1 || num5 == 2)
            {
                string str5;
                // Password choice: the model's password is used only when it differs both from the
                // stored Module1.Password and from the asterisk literal; in every other case
                // Module1.Password is used.
                if (Operators.CompareString(this.My330_G2.Password, Module1.Password, false) != 0)
                {
                    if (Operators.CompareString(this.My330_G2.Password, "********", false) != 0)
                    {
                        str5 = this.My330_G2.Password;
                    }
                    else
                    {
                        str5 = Module1.Password;
                    }
                }
                else
                {
                    str5 = Module1.Password;
                }
                // An empty password is replaced by a single space before building the unlock
                // command.
                if (Operators.CompareString(str5, "", false) == 0)
                {
                    str5 = " ";
                }
                answer = this.My330_G2.BuildWriteUnLockCommand_08("00", str5, true);
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                num4 = 20;
                // Same two-second poll as the other exchanges, written as a while loop.
                while ((Operators.CompareString(FormCommunication.AnswerFrom_9600_Port, "", false) == 0) && (num4 != 0))
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    num4--;
                }
                if (num4 == 0)
                {
                    return CommunicationStatus.ErrorState;
                }
                messageBoxPrompt = "";
                messageBoxTitle = "";
                if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                {
                    MessageBox.Show(messageBoxPrompt);
                    // A rejected unlock clears the stored password, so the next attempt cannot
                    // reuse it.
                    Module1.Password = "";
                    return CommunicationStatus.ErrorState;
                }
                // A successful unlock stores the password that worked for later writes.
                Module1.Password = str5;
            }
            FormCommunication.AnswerFrom_9600_Port = "";
            answer = "";
            // A false return from the configuration builder aborts the write with ErrorState
            // before anything is sent.
            if (this.My330_G2.BuilWriteUserConfig_330_G2(ref answer, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (num4 == 0)
                {
                    return CommunicationStatus.ErrorState;
                }
                messageBoxPrompt = "";
                messageBoxTitle = "";
                if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                {
                    MessageBox.Show(messageBoxPrompt);
                    return CommunicationStatus.ErrorState;
                }
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            // Table writing first clears the device table with command 54, then writes rows in
            // chunks, verifies the table, and finally sends the row count.
            if (this.My330_G2.CustomTableSwitch == 1)
            {
                FormCommunication.AnswerFrom_9600_Port = "";
                answer = "";
                if (this.My330_G2.BuildHartClearTabel_54(ref answer, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                    for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (num4 == 0)
                    {
                        return CommunicationStatus.ErrorState;
                    }
                    messageBoxPrompt = "";
                    messageBoxTitle = "";
                    if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                    {
                        MessageBox.Show(messageBoxPrompt + " / " + messageBoxTitle);
                        return CommunicationStatus.ErrorState;
                    }
                    string[] messageArray = null;
                    this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                    try
                    {
                        Conversions.ToByte("&H" + messageArray[3]);
                    }
                    catch (Exception)
                    {
                    }
                }
                // flag ends the write loop; flag2 records that the first of two chunks has been
                // sent.
                bool flag = false;
                bool flag2 = false;
                FormCommunication.AnswerFrom_9600_Port = "";
                answer = "";
                // First chunk: up to 25 rows from index 0. Conversions.ToByte throws if the table
                // holds more than 255 rows.
                byte num6 = Conversions.ToByte(this.My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count);
                byte num3 = 0;
                if (num6 > 0x19)
                {
                    num6 = 0x19;
                }
                // Trace with 30 rows: pass one writes 25 rows at 0, recount gives 5 rows at 25 and
                // sets flag2; pass two writes those, the recount repeats the same values and sets
                // flag. With 25 or fewer rows, flag is set after the first pass.
                while (true)
                {
                    FormCommunication.AnswerFrom_9600_Port = "";
                    answer = "";
                    // If the builder returns false, nothing is sent for that pass, but the chunk
                    // bookkeeping below still runs.
                    if (this.My330_G2.BuildHartWriteTabel_53(ref answer, true, this.My330_G2, num3, num6))
                    {
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                        for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        if (num4 == 0)
                        {
                            return CommunicationStatus.ErrorState;
                        }
                        messageBoxPrompt = "";
                        messageBoxTitle = "";
                        if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                        {
                            MessageBox.Show("Error in table " + messageBoxPrompt + " / DeviceStatus = " + messageBoxTitle);
                            return CommunicationStatus.ErrorState;
                        }
                        string[] messageArray = null;
                        this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                    }
                    // The chunk size and start for the next pass are recomputed from the full row
                    // count, so the second chunk always starts at index 25 and carries every
                    // remaining row.
                    num6 = Conversions.ToByte(this.My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count);
                    if (num6 > 0x19)
                    {
                        num6 = (byte)(num6 - 0x19);
                        num3 = 0x19;
                        if (!flag2)
                        {
                            flag2 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                    // Once all chunks are sent, the table is verified by reading the info block
                    // and then the row count is written.
                    if (flag)
                    {
                        FormCommunication.AnswerFrom_9600_Port = "";
                        answer = "";
                        if (this.My330_G2.BuildHartReadInfo_50(ref answer, true))
                        {
                            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                            for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
                            {
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            if (num4 == 0)
                            {
                                return CommunicationStatus.ErrorState;
                            }
                            messageBoxPrompt = "";
                            messageBoxTitle = "";
                            if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                            {
                                MessageBox.Show(messageBoxPrompt + " / " + messageBoxTitle);
                                return CommunicationStatus.ErrorState;
                            }
                            string[] messageArray = null;
                            this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                            try
                            {
                                // Element 9 of the info reply must be 1 for the table to count as
                                // accepted; a missing or unparsable element also returns
                                // ErrorState via the catch.
                                if (Convert.ToUInt16(messageArray[9]) != 1)
                                {
                                    MessageBox.Show("Table not Ok / " + messageBoxTitle);
                                    return CommunicationStatus.ErrorState;
                                }
                            }
                            catch (Exception)
                            {
                                return CommunicationStatus.ErrorState;
                            }
                        }
                        FormCommunication.AnswerFrom_9600_Port = "";
                        answer = "";
                        // The full row count, not the last chunk size, is sent with command 51.
                        num6 = Conversions.ToByte(this.My330_G2.MainCustomTabel.MyCustomTabel.Rows.Count);
                        if (this.My330_G2.BuildHartWriteInfo_51(ref answer, num6, true))
                        {
                            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
                            for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
                            {
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            if (num4 == 0)
                            {
                                return CommunicationStatus.ErrorState;
                            }
                            messageBoxPrompt = "";
                            messageBoxTitle = "";
                            if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
                            {
                                MessageBox.Show(messageBoxPrompt + " / " + messageBoxTitle);
                                return CommunicationStatus.ErrorState;
                            }
                            string[] messageArray = null;
                            this.My330_G2.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref messageArray);
                            try
                            {
                                // Element 2 of the command 51 reply must be 1, otherwise the write
                                // fails with "Table not Ok".
                                if (Convert.ToUInt16(messageArray[2]) != 1)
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
                        // Leaves the chunk loop after verification, whether or not the info
                        // commands could be built.
                        break;
                    }
                }
            }
            FormCommunication.AnswerFrom_9600_Port = "";
            answer = "";
            // Identity is written last; its reply decides the final Done or ErrorState.
            if (this.My330_G2.BuildNewWriteIdentity(ref answer, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(answer, false);
            }
            else
            {
                return CommunicationStatus.ErrorState;
            }
            for (num4 = 20; FormCommunication.AnswerFrom_9600_Port == "" && (num4 != 0); num4--)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            if (num4 == 0)
            {
                return CommunicationStatus.ErrorState;
            }
            messageBoxPrompt = "";
            messageBoxTitle = "";
            if (!this.My330_G2.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref messageBoxPrompt, ref messageBoxTitle))
            {
                MessageBox.Show(messageBoxPrompt);
                return CommunicationStatus.ErrorState;
            }
            return CommunicationStatus.Done;
        }

        /// <summary>
        /// Starts a read by clearing the shared answer and sending command 41 for address "00"; the
        /// reply is consumed by TryReadFromTransmitter. The ReadHistory branch builds a command
        /// with the same arguments as the default.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            FormCommunication.AnswerFrom_9600_Port = "";
            string msg = this.My330_G2.BuildReadDeviceCommand_41("00", "00", true);
            if (Module1.ReadHistory)
            {
                msg = this.My330_G2.BuildReadDeviceCommand_41("00", "00", true);
            }
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(msg, false);
        }

        /// <summary>
        /// Starts the extra identity read by invoking the 202 control form's read-ID handler
        /// directly, then maps the shared 202 status: ComReady gives Done, ComError gives
        /// ErrorState, anything else gives Wait.
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef comInit = Module202.CommunicationStatusDef.ComInit;
            Form202Control.Default.ButtonReadID_Click(null, null);
            comInit = Module202.ComStatus202;
            if (comInit == Module202.CommunicationStatusDef.ComReady)
            {
                return CommunicationStatus.Done;
            }
            if (comInit == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            return CommunicationStatus.Wait;
        }

        /// <summary>
        /// Draws a one-page calibration protocol: a centered title, a label column and a bold value
        /// column built with matching line order, then a nine-point table of input values against
        /// the theoretical 4–20 mA output, with blank columns for measured output and difference,
        /// and date and signature lines.
        /// </summary>
        protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 20f, FontStyle.Bold);
            Font font2 = new Font("Arial", 10f, FontStyle.Regular);
            Font font3 = new Font(font2, FontStyle.Bold);
            string str = "";
            StringFormat format = new StringFormat();
            StringFormat format2 = new StringFormat();
            // All positions are offsets from the page's margin origin.
            float num6 = e.MarginBounds.Left;
            float num5 = e.MarginBounds.Top;
            format.Alignment = StringAlignment.Center;
            format2.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(My.Resources.Resources.Protocol, font, Brushes.Black, e.MarginBounds, format);
            str = My.Resources.Resources.ProductId + "\n" + My.Resources.Resources.Transmitter + "\n" + My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Sensors + "\n" + My.Resources.Resources.LowerRangeValue + "\n" + My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" + My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n" + My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" + My.Resources.Resources.SerialNumber + "\n" + My.Resources.Resources.PONumber + "\n" + My.Resources.Resources.Signature + "\n";
            // Label column. It ends with the Connection label, and two-wire and thermocouple
            // connections get one extra label line that pairs with the resistance or cold junction
            // line in the value column.
            string str6 = My.Resources.Resources.ProductId + "\n" + My.Resources.Resources.Transmitter + "\n" + My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Description + "\n" + My.Resources.Resources.Message + "\n" + My.Resources.Resources.Sensors + "\n" + My.Resources.Resources.LowerRangeValue + "\n" + My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.Connection + "\n";
            switch (My330_G2.MyCompleteSensor.Connection)
            {
                case ConnectionType.TwoWire:
                    str6 = str6 + My.Resources.Resources.WireResistance + "\n";
                    break;

                case ConnectionType.Tc:
                    str6 = str6 + My.Resources.Resources.ColdJunctionTemperature + "\n";
                    break;

                case ConnectionType.ThreeWire:
                case ConnectionType.ForuWire:
                case ConnectionType.Vcc:
                case ConnectionType.Pot:
                    break;

                default:
                    str6 = str6 + "N/A\n";
                    break;
            }
            // Correction labels, appended only when the sensor correction switch is exactly 1; the
            // value column follows the same rule so the lines stay aligned.
            string str8 = My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
            string str7 = My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" + My.Resources.Resources.SerialNumber + "\n" + My.Resources.Resources.PONumber + "\n" + My.Resources.Resources.ConfigurationCounter + "\n" + My.Resources.Resources.OperationalHours + "\n" + My.Resources.Resources.Signature + "\n" + My.Resources.Resources.DateString + "\n";
            str = ((this.My330_G2.SensorCorrectionSwitch != 1) ? str6 + str7 : (str6 + str7 + "\n" + str8));
            e.Graphics.DrawString(str, font2, Brushes.Black, num6, num5 + 50f);
            TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            // Spans and correction values are treated as kelvin, correction values after division
            // by 1000, then converted through the indexer to the unit chosen in settings.
            AbsoluteTemperature temperature = new AbsoluteTemperature((decimal)this.My330_G2.SpanLoFloat, TemperatureUnit.K);
            AbsoluteTemperature temperature2 = new AbsoluteTemperature((decimal)this.My330_G2.SensorCorrectionLoReferenceValue / 1000M, TemperatureUnit.K);
            AbsoluteTemperature temperature3 = new AbsoluteTemperature((decimal)this.My330_G2.SensorCorrectionLoMeasuredValue / 1000M, TemperatureUnit.K);
            AbsoluteTemperature temperature4 = new AbsoluteTemperature((decimal)this.My330_G2.SpanHiFloat, TemperatureUnit.K);
            AbsoluteTemperature temperature5 = new AbsoluteTemperature((decimal)this.My330_G2.SensorCorrectionHiReferenceValue / 1000M, TemperatureUnit.K);
            AbsoluteTemperature temperature6 = new AbsoluteTemperature((decimal)this.My330_G2.SensorCorrectionHiMeasuredValue / 1000M, TemperatureUnit.K);
            // Non-temperature sensors use RangeLower with the sensor's physical name to obtain the
            // unit name.
            PhysicalQuantity quantity = new PhysicalQuantity(this.RangeLower, this.My330_G2.MyCompleteSensor.PhysicallyName);
            string unitName = Settings.Default.CurrentTemperatureUnit;
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            // Chooses how the printed range and correction values are derived. Standard sensors
            // (type below 200, no custom table) use converted temperatures or, for non-temperature
            // sensors, the rounded Range fields with the physical unit. Type 207 and temperature
            // custom tables use converted temperatures. Any other custom table prints the raw
            // float spans with the table's unit name.
            if ((this.My330_G2.SensorType < 200) && (this.My330_G2.CustomTableSwitch == 0))
            {
                if (this.My330_G2.MyCompleteSensor.Temperature)
                {
                    // Spans are rounded to whole numbers and correction values to two decimals in
                    // the display unit.
                    num = (double)Math.Round(temperature[unit], 0);
                    num2 = (double)Math.Round(temperature4[unit], 0);
                    num3 = (double)Math.Round(temperature2[unit], 2);
                    num4 = (double)Math.Round(temperature3[unit], 2);
                    num7 = (double)Math.Round(temperature5[unit], 2);
                    num8 = (double)Math.Round(temperature6[unit], 2);
                }
                else
                {
                    // Correction values stay 0 in this branch and the last one, so they print as 0
                    // when correction is enabled.
                    num = (double)Math.Round(this.RangeLower, 0);
                    num2 = (double)Math.Round(this.RangeUpper, 0);
                    unitName = quantity.Unit.ToString();
                }
            }
            else if (this.My330_G2.SensorType == 207)
            {
                num = (double)Math.Round(temperature[unit], 0);
                num2 = (double)Math.Round(temperature4[unit], 0);
                num3 = (double)Math.Round(temperature2[unit], 2);
                num4 = (double)Math.Round(temperature3[unit], 2);
                num7 = (double)Math.Round(temperature5[unit], 2);
                num8 = (double)Math.Round(temperature6[unit], 2);
            }
            else if (this.My330_G2.MainCustomTabel.IsTemperature)
            {
                num = (double)Math.Round(temperature[unit], 0);
                num2 = (double)Math.Round(temperature4[unit], 0);
                num3 = (double)Math.Round(temperature2[unit], 2);
                num4 = (double)Math.Round(temperature3[unit], 2);
                num7 = (double)Math.Round(temperature5[unit], 2);
                num8 = (double)Math.Round(temperature6[unit], 2);
            }
            else
            {
                num = this.My330_G2.SpanLoFloat;
                num2 = this.My330_G2.SpanHiFloat;
                unitName = this.My330_G2.MyCompleteTabel.UnitName;
            }
            string messageBoxPrompt = "";
            string messageBoxTitle = "";
            // Switch text: code 2 prints UpScale, 1 DownScale, anything else SetToOff, unlike the
            // enum fields, which never represent off.
            if (Conversions.ToByte(this.My330_G2.SensorBreakSwitch) == 2)
            {
                messageBoxPrompt = My.Resources.Resources.UpScale;
            }
            else if (Conversions.ToByte(this.My330_G2.SensorBreakSwitch) == 1)
            {
                messageBoxPrompt = My.Resources.Resources.DownScale;
            }
            else
            {
                messageBoxPrompt = My.Resources.Resources.SetToOff;
            }
            if (Conversions.ToByte(this.My330_G2.SensorSCSwitch) == 2)
            {
                messageBoxTitle = My.Resources.Resources.UpScale;
            }
            else if (Conversions.ToByte(this.My330_G2.SensorSCSwitch) == 1)
            {
                messageBoxTitle = My.Resources.Resources.DownScale;
            }
            else
            {
                messageBoxTitle = My.Resources.Resources.SetToOff;
            }
            string answer = this.My330_G2.ProductID;
            string pONumber = this.My330_G2.PONumber;
            string transmitterName = Module1.transmitterName;
            // The printed transmitter name gets one of two fixed prefixes, depending on whether
            // the name contains "TT".
            if (transmitterName.Contains("TT"))
            {
                transmitterName = "Jaldeto OPTITEMP " + transmitterName;
            }
            else
            {
                transmitterName = "Symeza IPAQ " + transmitterName;
            }
            string completeName = this.My330_G2.MyCompleteSensor.CompleteName;
            str = answer + "\n" + transmitterName + "\n" + this.Tag + "\n" + completeName + "\n" + Convert.ToString(num) + " " + unitName + "\n" + Convert.ToString((object)temperature2) + " " + unitName + "\n" + Convert.ToString((object)temperature3) + " " + unitName + "\n" + Convert.ToString(this.ErrorCorrectionLower) + " " + unitName + "\n" + Convert.ToString(num2) + " " + unitName + "\n" + Convert.ToString(this.ErrorCorrectionUpper) + " " + unitName + "\n" + messageBoxPrompt + "\n" + messageBoxTitle + "\n" + this.SerialNumber + "\n" + pONumber + "\n" + this.UserSign + "\n\n\n";
            // Value column, built line for line in the same order as the label column in str6.
            str6 = answer + "\n" + transmitterName + "\n" + this.My330_G2.Tag + "\n" + this.My330_G2.Descriptor + "\n" + this.My330_G2.Message + "\n" + this.My330_G2.MyCompleteSensor.ComboBoxName + "\n" + Convert.ToString(num) + " " + unitName + "\n" + Convert.ToString(num2) + " " + unitName + "\n";
            // Two-wire loop resistance is stored scaled by 1000 and printed in ohms, e.g. 1500
            // gives 1.5 Ω.
            decimal num11 = ((decimal)this.My330_G2.RTD_2wireLoopResistance) / new decimal(1000);
            switch (My330_G2.MyCompleteSensor.Connection)
            {
                case ConnectionType.TwoWire:
                    str6 = str6 + My.Resources.Resources.TwoWire + "\n" + num11.ToString() + " Ω\n";
                    break;

                case ConnectionType.ThreeWire:
                    str6 = str6 + My.Resources.Resources.ThreeWire + "\n";
                    break;

                case ConnectionType.ForuWire:
                    str6 = str6 + My.Resources.Resources.FourWire + "\n";
                    break;

                case ConnectionType.Tc:
                    str6 = str6 + My.Resources.Resources.TwoWire + "\n";
                    string str12 = "";
                    // Thermocouple cold junction mode: 1 internal, 2 external, 3 fixed with its
                    // value, anything else N/A.
                    switch (Conversions.ToByte(this.My330_G2.CJCSelectType))
                    {
                        case 1:
                            str12 = My.Resources.Resources.CJCInternal;
                            break;

                        case 2:
                            str12 = My.Resources.Resources.CJCExternal;
                            break;

                        case 3:
                            str12 = My.Resources.Resources.CJCFixed + " ";
                            TemperatureUnit unit2 = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                            // The fixed cold junction value is scaled by 1000, treated as kelvin,
                            // converted to the settings unit and formatted with up to two
                            // decimals.
                            string str13 = new AbsoluteTemperature((decimal)this.My330_G2.CJCFixedValue / new decimal(1000), TemperatureUnit.K).ToString("0.##", (IFormatProvider)unit2);
                            TemperatureUnit unit3 = unit2;
                            str12 = str12 + str13 + " " + unit3.ToString();
                            break;

                        default:
                            str12 = "N/A";
                            break;
                    }
                    str6 = str6 + str12 + "\n";
                    break;

                case ConnectionType.Pot:
                    str6 = str6 + "Potentiometer \n";
                    break;

                case ConnectionType.Vcc:
                    str6 = str6 + "Volt \n";
                    break;

                default:
                    str6 = str6 + "N/A\n";
                    break;
            }
            string str10 = Convert.ToString(num3) + " " + unitName + "\n" + Convert.ToString(num4) + " " + unitName + "\n" + Convert.ToString(num7) + " " + unitName + "\n" + Convert.ToString(num8) + " " + unitName + "\n";
            string str9 = messageBoxPrompt + "\n" + messageBoxTitle + "\n" + this.My330_G2.SNBatch + "\n" + this.My330_G2.PONumber + "\n" + this.My330_G2.ConfigurationCounter.ToString() + "\n" + this.My330_G2.RuntimeCounter.ToString() + "\n" + this.My330_G2.ConfigUserSign + "\n" + this.My330_G2.ConfigDate + "\n";
            // The values block uses the same correction switch test as the labels, so both columns
            // have the same number of lines.
            str = ((this.My330_G2.SensorCorrectionSwitch != 1) ? str6 + str9 : (str6 + str9 + "\n" + str10));
            e.Graphics.DrawString(str, font3, Brushes.Black, (float)(num6 + 400f), (float)(num5 + 50f));
            // The test table starts lower when the correction block adds lines above it.
            int y = 400;
            if (this.My330_G2.SensorCorrectionSwitch == 1)
            {
                y = 450;
            }
            e.Graphics.DrawString("_______________________________________________________________________", font2, Brushes.Black, num6, num5 + y);
            e.Graphics.DrawString(My.Resources.Resources.Input + " (" + unitName + ")", font2, Brushes.Black, new RectangleF(num6, num5 + y + 25f, 100f, 200f), format2);
            double num14 = num2;
            double num13 = num;
            // Span of the input column; nine evenly spaced points from the lower to the upper
            // range value are printed.
            decimal num10 = (decimal)(num14 - num13);
            string valueFormat = "";
            // Whole-eighth spans use "0.##", otherwise "0.00". Example: range 0 to 160 gives steps
            // of 20 and "0.##"; range 0 to 100 gives steps of 12.5 and "0.00", printing 0.00,
            // 12.50, 25.00 and so on.
            valueFormat = (Math.Truncate((num10 / new decimal(8))) == (num10 / new decimal(8))) ? "0.##" : "0.00";
            // Each row is 30 units below the previous one, and the input value is lower + span × i
            // / 8.
            for (int i = 0; i <= 8; i++)
            {
                decimal num16 = ((decimal)num13) + (((num10 * (decimal)i) / new decimal(8)));
                str = num16.ToString(valueFormat, (IFormatProvider)unit);
                e.Graphics.DrawString(str, font2, Brushes.Black, new RectangleF(num6, num5 + y + 85f + (i * 30), 100f, 200f), format2);
            }
            e.Graphics.DrawString(My.Resources.Resources.TheoreticalOut + " (mA)", font2, Brushes.Black, new RectangleF(num6 + 150f, num5 + y + 25f, 110f, 200f), format2);
            // Theoretical output covers 16 mA above 4 mA in eighths: 4, 6, 8 … 20.
            num10 = new decimal(16);
            for (int j = 0; j <= 8; j++)
            {
                str = (new decimal(4) + (((num10 * (decimal)j) / new decimal(8)))).ToString("0.##");
                e.Graphics.DrawString(str, font2, Brushes.Black, new RectangleF(num6 + 120f, num5 + y + 85f + (j * 30), 100f, 200f), format2);
            }
            e.Graphics.DrawString(My.Resources.Resources.MeasuredOut + " (mA)", font2, Brushes.Black, new RectangleF(num6 + 300f, num5 + y + 25f, 110f, 200f), format2);
            // Measured output and difference columns get only underscores, leaving blanks to fill
            // in by hand after printing.
            for (int k = 0; k <= 8; k++)
            {
                e.Graphics.DrawString("_________", font2, Brushes.Black, new RectangleF(num6 + 300f, num5 + y + 85f + (k * 30), 100f, 200f), format2);
            }
            e.Graphics.DrawString(My.Resources.Resources.Diff + " (%)", font2, Brushes.Black, new RectangleF(num6 + 450f, num5 + y + 25f, 100f, 200f), format2);
            for (int m = 0; m <= 8; m++)
            {
                e.Graphics.DrawString("_________", font2, Brushes.Black, new RectangleF(num6 + 450f, num5 + y + 85f + (m * 30), 100f, 200f), format2);
            }
            DateTime now = DateTime.Now;
            str = My.Resources.Resources.DateString + "\n\n" + My.Resources.Resources.Signature;
            // Date and signature labels sit 0x1db (475) units below the table start, with the
            // print time and a signature line to their right.
            e.Graphics.DrawString(str, font2, Brushes.Black, num6, num5 + y + 0x1db);
            str = now.ToString() + "\n\n_________________________________";
            e.Graphics.DrawString(str, font3, Brushes.Black, (float)(num6 + 300f), (float)(num5 + y + 0x1db));
        }

        /// <summary>
        /// Polled after InitReadMoreFromTransmitter; when the 202 exchange reports ComReady, copies
        /// the factory identity into the public fields, overwriting values from the main read.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {
            Module202.CommunicationStatusDef comInit = Module202.CommunicationStatusDef.ComInit;
            comInit = Module202.ComStatus202;
            if (comInit == Module202.CommunicationStatusDef.ComReady)
            {
                this.ProductId = Module202.ReadDevice202Factory.Id;
                this.HW = Module202.ReadDevice202Factory.HWVersion;
                this.SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                this.VoNumber = Module202.ReadDevice202Factory.VoNumber;
                this.SoftwareVer = Module202.ReadDevice202Factory.FirmWare;
                return CommunicationStatus.Done;
            }
            if (comInit == Module202.CommunicationStatusDef.ComError)
            {
                return CommunicationStatus.ErrorState;
            }
            return CommunicationStatus.Wait;
        }

        /// <summary>
        /// Reports Done at once because InitWriteToTransmitter already waits for and checks each
        /// reply.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            return CommunicationStatus.Done;
        }

        /// <summary>
        /// Declared order gives DownScale 0 and UpScale 1, which differ from the device switch
        /// codes (1 for down, 2 for up), so casting between them directly would be wrong.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale,
            UpScale
        }
    }
}
